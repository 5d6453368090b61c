<%@ Page Language="C#" AutoEventWireup="true" Inherits="admin_adminlogin" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="ajaxToolkit" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>管理员中心</title>
</head>
<body>
    <form id="form1" runat="server">
        <h2>管理员中心</h2>
        <p><asp:Label ID="WelcomeLabel" runat="server"></asp:Label></p>
        <p>
            <a href="jcxxsz.aspx">基础信息设置</a> |
            <a href="zxrjzc.aspx">软件注册</a> |
            <a href="gly/tjkq.aspx">考勤统计</a> |
            <a href="gly/zx.aspx">退出登录</a>
        </p>
        <ajaxToolkit:TabContainer ID="TabContainer1" runat="server" ActiveTabIndex="0"
            OnLoad="TabContainer1_Load" OnActiveTabChanged="TabContainer1_ActiveTabChanged">
            <ajaxToolkit:TabPanel ID="TabPanel1" runat="server" HeaderText="修改密码">
                <ContentTemplate>
                    <table>
                        <tr>
                            <td>原密码：</td>
                            <td><asp:TextBox ID="OldPasswordBox" runat="server" TextMode="Password"></asp:TextBox></td>
                        </tr>
                        <tr>
                            <td>新密码：</td>
                            <td><asp:TextBox ID="NewPasswordBox" runat="server" TextMode="Password"></asp:TextBox></td>
                        </tr>
                        <tr>
                            <td>确认新密码：</td>
                            <td><asp:TextBox ID="ConfirmPasswordBox" runat="server" TextMode="Password"></asp:TextBox></td>
                        </tr>
                        <tr>
                            <td></td>
                            <td><asp:Button ID="btn_xgmm" runat="server" Text="修改密码" OnClick="btn_xgmm_Click" /></td>
                        </tr>
                    </table>
                    <asp:Label ID="PasswordStatusLabel" runat="server" ForeColor="Red"></asp:Label>
                </ContentTemplate>
            </ajaxToolkit:TabPanel>
            <ajaxToolkit:TabPanel ID="TabPanel2" runat="server" HeaderText="修改资料">
                <ContentTemplate>
                    <table>
                        <tr>
                            <td>姓名：</td>
                            <td><asp:TextBox ID="NameBox" runat="server"></asp:TextBox></td>
                        </tr>
                        <tr>
                            <td>邮箱：</td>
                            <td><asp:TextBox ID="tbx_gly_email" runat="server"></asp:TextBox></td>
                        </tr>
                        <tr>
                            <td>登录密码：</td>
                            <td><asp:TextBox ID="ProfileVerifyPasswordBox" runat="server" TextMode="Password"></asp:TextBox></td>
                        </tr>
                        <tr>
                            <td></td>
                            <td><asp:Button ID="Btn_gly_xgzl" runat="server" Text="修改资料" OnClick="Btn_gly_xgzl_Click" /></td>
                        </tr>
                    </table>
                    <asp:Label ID="ProfileStatusLabel" runat="server" ForeColor="Red"></asp:Label>
                </ContentTemplate>
            </ajaxToolkit:TabPanel>
        </ajaxToolkit:TabContainer>
    </form>
</body>
</html>
