<%@ Page Language="C#" AutoEventWireup="true" Inherits="admin_login" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>管理员登录</title>
</head>
<body>
    <form id="form1" runat="server">
        <h2>管理员登录</h2>
        <table>
            <tr>
                <td>用户名：</td>
                <td><asp:TextBox ID="tbx_yhm" runat="server"></asp:TextBox></td>
            </tr>
            <tr>
                <td>密码：</td>
                <td><asp:TextBox ID="tbx_mm" runat="server" TextMode="Password"></asp:TextBox></td>
            </tr>
            <tr>
                <td></td>
                <td><asp:Button ID="btn_dl" runat="server" Text="登录" OnClick="btn_dl_Click" /></td>
            </tr>
        </table>
        <asp:Label ID="Lbl_ts" runat="server" ForeColor="Red"></asp:Label>
    </form>
</body>
</html>
