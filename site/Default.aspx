<%@ Page Language="C#" AutoEventWireup="true" Inherits="_Default" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="ajaxToolkit" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>员工考勤</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="ScriptManager1" runat="server" />
        <asp:HyperLink ID="HyperLink1" runat="server" NavigateUrl="~/admin/login.aspx" Text="管理员登录" />
        <ajaxToolkit:TabContainer ID="TabContainer1" runat="server">
            <ajaxToolkit:TabPanel ID="TabPanel1" runat="server" HeaderText="添加申请">
                <ContentTemplate>
                    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
                        <ContentTemplate>
                            <asp:Panel ID="Panel1" runat="server">
                                部门：<asp:DropDownList ID="ddp_khbm" runat="server" />
                                姓名：<asp:TextBox ID="tbx_xm" runat="server" />
                                <asp:Button ID="btn_tjsq" runat="server" Text="添加申请" OnClick="btn_tjsq_Click" />
                                <asp:Label ID="Lbl_ts" runat="server" />
                            </asp:Panel>
                        </ContentTemplate>
                    </asp:UpdatePanel>
                    <asp:UpdateProgress ID="UpdateProgress_glydl" runat="server" AssociatedUpdatePanelID="UpdatePanel1">
                        <ProgressTemplate>正在提交……</ProgressTemplate>
                    </asp:UpdateProgress>
                </ContentTemplate>
            </ajaxToolkit:TabPanel>
            <ajaxToolkit:TabPanel ID="TabPanel2" runat="server" HeaderText="考勤">
                <ContentTemplate>
                    <asp:UpdatePanel ID="UpdatePanel2" runat="server">
                        <ContentTemplate>
                            <asp:Panel ID="Panel2" runat="server">
                                部门：<asp:DropDownList ID="ddp_kh_bm" runat="server" />
                                姓名：<asp:TextBox ID="tbx_kh_xm" runat="server" />
                                <asp:Button ID="btn_kq" runat="server" Text="考勤" OnClick="btn_kq_Click" />
                                <asp:Label ID="Lbl_kq_ts" runat="server" />
                            </asp:Panel>
                        </ContentTemplate>
                    </asp:UpdatePanel>
                    <asp:UpdateProgress ID="UpdateProgress1" runat="server" AssociatedUpdatePanelID="UpdatePanel2">
                        <ProgressTemplate>正在提交……</ProgressTemplate>
                    </asp:UpdateProgress>
                </ContentTemplate>
            </ajaxToolkit:TabPanel>
        </ajaxToolkit:TabContainer>
    </form>
</body>
</html>
