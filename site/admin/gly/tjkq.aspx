<%@ Page Language="C#" AutoEventWireup="true" Inherits="admin_gly_tjkq" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>考勤统计</title>
    <script src="/node_modules/jquery/dist/jquery.min.js"></script>
    <script src="/node_modules/print-this/printThis.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <h2>考勤统计</h2>
        <p><a href="../adminlogin.aspx">返回管理首页</a></p>
        <p>
            年份：<asp:DropDownList ID="YearDropDown" runat="server"></asp:DropDownList>
            月份：<asp:DropDownList ID="MonthDropDown" runat="server">
                <asp:ListItem Value="全部">全部</asp:ListItem>
                <asp:ListItem Value="1">1</asp:ListItem>
                <asp:ListItem Value="2">2</asp:ListItem>
                <asp:ListItem Value="3">3</asp:ListItem>
                <asp:ListItem Value="4">4</asp:ListItem>
                <asp:ListItem Value="5">5</asp:ListItem>
                <asp:ListItem Value="6">6</asp:ListItem>
                <asp:ListItem Value="7">7</asp:ListItem>
                <asp:ListItem Value="8">8</asp:ListItem>
                <asp:ListItem Value="9">9</asp:ListItem>
                <asp:ListItem Value="10">10</asp:ListItem>
                <asp:ListItem Value="11">11</asp:ListItem>
                <asp:ListItem Value="12">12</asp:ListItem>
            </asp:DropDownList>
            部门：<asp:DropDownList ID="DepartmentDropDown" runat="server"></asp:DropDownList>
            姓名：<asp:TextBox ID="NameTextBox" runat="server"></asp:TextBox>
            <asp:Button ID="Btn_cx" runat="server" Text="查询" OnClick="Btn_cx_Click" />
            <asp:Button ID="Btn_cx_dy" runat="server" Text="打印" OnClick="Btn_cx_dy_Click" />
        </p>
        <div id="printArea">
            <asp:GridView ID="AttendanceGrid" runat="server" AutoGenerateColumns="False"
                AllowPaging="True" PageSize="10" OnPageIndexChanging="gv_ygkq_PageIndexChanging">
                <Columns>
                    <asp:BoundField DataField="xu" HeaderText="序号" />
                    <asp:BoundField DataField="xm" HeaderText="姓名" />
                    <asp:BoundField DataField="bm" HeaderText="部门" />
                    <asp:BoundField DataField="khn" HeaderText="年份" />
                    <asp:BoundField DataField="yd" HeaderText="月份" />
                    <asp:BoundField DataField="swsb" HeaderText="上午上班" />
                    <asp:BoundField DataField="swxb" HeaderText="上午下班" />
                    <asp:BoundField DataField="xwsb" HeaderText="下午上班" />
                    <asp:BoundField DataField="xwxb" HeaderText="下午下班" />
                </Columns>
            </asp:GridView>
        </div>
    </form>
</body>
</html>
