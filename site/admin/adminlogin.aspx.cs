/*
 * Serves the admin account page, which only the logged-in session user named admin may stay on. It
 * shows that user's username and name, and lets them change their password or their name and
 * email. Both change handlers re-read the admin row by the session username. Each encrypts a typed
 * password with the shared salt and key and compares it with the stored mm before writing. The
 * write happens inside a transaction, and any exception becomes a generic failure message in the
 * status label.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Linq;
using System.Transactions;

public partial class admin_adminlogin : System.Web.UI.Page
{
    /// <summary>
    /// One context per page instance, and both handlers query and save Wy_admin rows through it.
    /// SaveChanges writes whatever was changed on the entities it returned.
    /// </summary>
    WykqModel.WykqEntities Entity = new WykqModel.WykqEntities();
  webncxk_class js = new webncxk_class();
    protected void Page_Load(object sender, EventArgs e)
    {
        // A missing session object, or any username other than admin, sends the request back to
        // login.
        WykqModel.Wy_admin u = Session["admin"] as WykqModel.Wy_admin;
        if (u == null)
        {
            Response.Redirect("login.aspx");
            return;
        }             //如果没登陆跳转到登陆页面
        else if (u.Yhm != "admin" )
        {
            Response.Redirect("login.aspx");
            return;
        }

        // The welcome text is rebuilt on every request, postbacks included.
        WelcomeLabel.Text = "<b>" + "管理员：" + "</b>" + u.Yhm + "     " + "<b>" + "姓名：" + "</b>" + u.Xm;


        // The profile boxes are filled only on first load, so text the user typed survives the
        // postback that runs the save handler.
        if (!IsPostBack)
        {
            NameBox.Text = u.Xm;
            tbx_gly_email.Text = u.Email;
        }
    }



    protected void btn_xgmm_Click(object sender, EventArgs e)
    {

        if (OldPasswordBox.Text.Trim() == string.Empty)
        {
            PasswordStatusLabel.Text = "原密码不能为空";
            return;
        }
        if (NewPasswordBox.Text.Trim() == string.Empty)
        {
            PasswordStatusLabel.Text = "新密码一不能为空";
            return;
        }
        if (ConfirmPasswordBox.Text.Trim() == string.Empty)
        {
            PasswordStatusLabel.Text = "新密码二不能为空";
            return;
        }
        // The comparison uses trimmed text, and the same trimmed value is what gets encrypted and
        // stored.
        if (NewPasswordBox.Text.Trim() != ConfirmPasswordBox.Text.Trim())
        {
            PasswordStatusLabel.Text = "新密码请确认两次密码相同";
            return;
        }       

        try
        {
            WykqModel.Wy_admin u = Session["admin"] as WykqModel.Wy_admin;
            string glyyhm = u.Yhm;
            // This is a deferred query, so each First call below runs it again. If no row matches,
            // First throws, and control lands in the catch.
            var glyJL = from ff in Entity.Wy_admin
                        where ff.Yhm == glyyhm
                        select ff;

            // mm holds the encrypted form, so the typed old password is encrypted the same way
            // before comparing.
            string xmm = webncxk_class.Encrypt(OldPasswordBox.Text.Trim(), webncxk_class.salt, webncxk_class.jmmy);
            if (glyJL.First().mm != xmm)
            {
                PasswordStatusLabel.Text = "您的原密码输入有误";
                return;

            }

            // Unless Complete is reached, the scope rolls back on dispose. An exception from
            // SaveChanges therefore leaves the row unchanged and ends in the catch.
            using (TransactionScope ts = new TransactionScope())
            {
                glyJL.First().mm = webncxk_class.Encrypt(NewPasswordBox.Text.Trim(), webncxk_class.salt, webncxk_class.jmmy);

                Entity.SaveChanges();

                ts.Complete();
                PasswordStatusLabel.Text = "密码修改成功，请记住新密码！";
            }
        }
        catch
        {
            PasswordStatusLabel.Text = "密码修改未成功，请重新修改或联系管理员";
        }
    }
    protected void TabContainer1_Load(object sender, EventArgs e)
    {

    }
    protected void TabContainer1_ActiveTabChanged(object sender, EventArgs e)
    {

    }
    protected void Btn_gly_xgzl_Click(object sender, EventArgs e)
    {
        if (ProfileVerifyPasswordBox.Text.Trim() == string.Empty)
        {
            ProfileStatusLabel.Text = "登录验证码不可为空";
            return;
        }
        if (NameBox.Text.Trim() == string.Empty)
        {
            ProfileStatusLabel.Text = "新密码一不能为空";
            return;
        }
        if (tbx_gly_email.Text.Trim() == string.Empty)
        {
            ProfileStatusLabel.Text = "邮箱不能为空";
            return;
        }

        try
        {
            WykqModel.Wy_admin u = Session["admin"] as WykqModel.Wy_admin;
            string glyyhm = u.Yhm;
            var glyJL = from ff in Entity.Wy_admin
                        where ff.Yhm == glyyhm
                        select ff;

            // The profile change follows the same check as the password change: the encrypted
            // typed password must equal the stored mm before anything is written.
            string xmm = webncxk_class.Encrypt(ProfileVerifyPasswordBox.Text.Trim(), webncxk_class.salt, webncxk_class.jmmy);
            if (glyJL.First().mm != xmm)
            {
                ProfileStatusLabel.Text = "您的登录验证码输入有误";
                return;

            }

            using (TransactionScope ts = new TransactionScope())
            {
                // Both First calls rerun the query, but the context hands back the instance it
                // already tracks. Name and email are therefore set on one object and saved
                // together.
                glyJL.First().Xm = NameBox.Text.Trim();
                glyJL.First().Email = tbx_gly_email.Text.Trim();
                Entity.SaveChanges();

                ts.Complete();
                ProfileStatusLabel.Text = "基本资料修改成功";
            }
        }
        catch
        {

            ProfileStatusLabel.Text = "基本资料修改未成功，请重新修改或联系管理员";
        }
    }
}
