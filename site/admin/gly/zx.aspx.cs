/*
 * Logs an administrator out whenever the page loads, then redirects to the admin login page.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class admin_gly_zx : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {

        // Only the admin entry is cleared, so any other session values remain.
        Session["admin"] = null;
        Response.Redirect("/admin/login.aspx");
    }
}
