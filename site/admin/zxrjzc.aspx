<%@ Page Language="C#" AutoEventWireup="true" Inherits="RegistrationPage" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>软件注册</title>
</head>
<body>
    <form id="form1" runat="server">
        <h2>软件注册</h2>
        <p><a href="adminlogin.aspx">返回管理首页</a></p>
        <table>
            <tr>
                <td>机器码：</td>
                <td><asp:TextBox ID="CodeBox" runat="server" ReadOnly="True" Width="320px"></asp:TextBox></td>
            </tr>
            <tr>
                <td>注册码：</td>
                <td><asp:TextBox ID="RegistrationCodeBox" runat="server" Width="320px"></asp:TextBox></td>
            </tr>
            <tr>
                <td></td>
                <td><asp:Button ID="btn_zc" runat="server" Text="注册" OnClick="btn_zc_Click" /></td>
            </tr>
        </table>
        <asp:Label ID="StatusLabel" runat="server" ForeColor="Red"></asp:Label>
    </form>
</body>
</html>
