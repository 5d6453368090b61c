<%@ Page Language="C#" AutoEventWireup="true" %>
<%@ Register Src="~/UserDataPager.ascx" TagName="UserDataPager" TagPrefix="uc" %>
<%-- Example: UserDataPager pages the departments of Wy_bm into a GridView, through SqlClient. --%>
<script runat="server">
    protected void Page_Load(object sender, EventArgs e)
    {
        // The pager's own Page_Load runs after this one and binds the first page.
        Pager.OperateID = DepartmentGrid;
        Pager.StrSQL = new System.Data.Entity.Core.EntityClient.EntityConnectionStringBuilder(
            ConfigurationManager.ConnectionStrings["WykqEntities"].ConnectionString).ProviderConnectionString;
        Pager.DataSQL = "SELECT ID, bm FROM Wy_bm ORDER BY ID";
    }
</script>
<!DOCTYPE html>
<html>
<head runat="server"><title>部门分页</title></head>
<body>
    <form id="form1" runat="server">
        <asp:GridView ID="DepartmentGrid" runat="server" />
        <uc:UserDataPager ID="Pager" runat="server" PageNum="5" />
    </form>
</body>
</html>
