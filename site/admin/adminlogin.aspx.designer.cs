// Control declarations for the markup of this page.
public partial class admin_adminlogin
{
    protected global::System.Web.UI.WebControls.Label WelcomeLabel;
    protected global::System.Web.UI.WebControls.TextBox OldPasswordBox;
    protected global::System.Web.UI.WebControls.TextBox NewPasswordBox;
    protected global::System.Web.UI.WebControls.TextBox ConfirmPasswordBox;
    protected global::System.Web.UI.WebControls.Label PasswordStatusLabel;
    protected global::System.Web.UI.WebControls.TextBox NameBox;
    protected global::System.Web.UI.WebControls.TextBox tbx_gly_email;
    protected global::System.Web.UI.WebControls.TextBox ProfileVerifyPasswordBox;
    protected global::System.Web.UI.WebControls.Label ProfileStatusLabel;
}
