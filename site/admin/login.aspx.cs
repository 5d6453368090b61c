/*
 * Logs an administrator in. The password is passed through webncxk_class.Encrypt and compared with
 * the mm value of the Wy_admin row that has the same Yhm. On a match the entity goes into
 * Session["admin"] and the browser is sent to adminlogin.aspx.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

public partial class admin_login : System.Web.UI.Page
{
    WykqModel.WykqEntities Entity = new WykqModel.WykqEntities();

    protected HtmlForm form1;
    protected TextBox tbx_yhm;
    protected TextBox tbx_mm;
    protected Button btn_dl;
    protected Label Lbl_ts;

    //管理员登录
    protected void btn_dl_Click(object sender, EventArgs e)
    {
        string yhm = tbx_yhm.Text.Trim();
        // Both fields are trimmed before checking, and the password is encrypted trimmed, so outer
        // spaces are never part of what gets compared.
        if (yhm == string.Empty || tbx_mm.Text.Trim() == string.Empty)
        {
            Lbl_ts.Text = "用户名和密码不能为空";
            return;
        }
        string mm = webncxk_class.Encrypt(tbx_mm.Text.Trim(), webncxk_class.salt, webncxk_class.jmmy);
        WykqModel.Wy_admin admin = Entity.Wy_admin.Where(a => a.Yhm == yhm && a.mm == mm).FirstOrDefault();
        if (admin == null)
        {
            Lbl_ts.Text = "用户名或密码错误";
            return;
        }
        Session["admin"] = admin;
        Response.Redirect("adminlogin.aspx");
    }
}
