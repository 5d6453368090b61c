// Control declarations for the markup of this page.
public partial class RegistrationPage
{
    protected global::System.Web.UI.WebControls.TextBox CodeBox;
    protected global::System.Web.UI.WebControls.TextBox RegistrationCodeBox;
    protected global::System.Web.UI.WebControls.Button btn_zc;
    protected global::System.Web.UI.WebControls.Label StatusLabel;
}
