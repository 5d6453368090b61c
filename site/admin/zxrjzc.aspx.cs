/*
 * Shows the software registration state to the admin user and lets them store a registration code.
 * On first load it gets a machine code from JS.LicheckTION, caching it in application state. The
 * software counts as registered when the single Wy_rjzc row's zcm equals that machine code
 * encrypted with the shared salt and key, and then the code box and button are locked. Otherwise
 * the machine code is displayed, and the click handler writes the typed code into zcm.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class RegistrationPage : System.Web.UI.Page
{
    WykqModel.WykqEntities Entity = new WykqModel.WykqEntities();
    webncxk_class JS = new webncxk_class();


    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            WykqModel.Wy_admin u = Session["admin"] as WykqModel.Wy_admin;
            if (u == null)
            {
                Response.Redirect("login.aspx");
            }
            else if (u.Yhm != "admin")
            {
                Response.Redirect("login.aspx");
            }

            if (!IsPostBack)
            {
                // Application["c"] is computed on first use and then shared by every later request
                // and user. The assignment inside the null-coalescing expression stores the value
                // and also yields it.
                string SqmClools = (Application["c"] ?? (Application["c"] = JS.LicheckTION())).ToString();
                var regList = from ss in Entity.Wy_rjzc select ss;
                // Exactly one registration row is expected, and zero or several rows send the user
                // to login.
                if (regList.Count() == 0 || regList.Count() >= 2)
                {
                    Response.Redirect("login.aspx");
                }
                if (regList.First().jqm == null || regList.First().zcm == null)
                {
                    Response.Redirect("login.aspx");
                }
                string ZCM = regList.First().zcm.Trim();
                // For machine code M, registration holds only if the stored zcm equals Encrypt(M,
                // salt, jmmy).
                if (ZCM == webncxk_class.Encrypt(SqmClools, webncxk_class.salt, webncxk_class.jmmy))
                {
                    RegistrationCodeBox.ReadOnly = true;
                    btn_zc.Enabled = false;
                    StatusLabel.Text = "软件已经注册成功，程序将正常运行";
                    return;
                }

                //获取机器码
                CodeBox.Text = SqmClools;
                return;
            }


        }
        catch
        {
            Response.Redirect("login.aspx");
        }
    }

    //执行操作
    protected void btn_zc_Click(object sender, EventArgs e)
    {
        try
        {
            var regList = from ss in Entity.Wy_rjzc select ss;

            // Whitespace-only input trims to empty and is rejected. The trimmed code is saved as
            // typed, and the next first load checks it against the encrypted machine code.
            string zcm = RegistrationCodeBox.Text.Trim() == string.Empty ? "" : RegistrationCodeBox.Text.Trim();
            if (zcm == "")
            {
                StatusLabel.Text = "您输入的注册码不能为空!";
                return;
            }
            // If the table is empty, First throws, and the exception message is shown in the
            // status label.
            regList.First().zcm = zcm;
            Entity.SaveChanges();
            StatusLabel.Text = "注册成功!";

        }
        catch (Exception ex)
        {
            StatusLabel.Text = ex.Message;
        }

    }
}
