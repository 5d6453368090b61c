/*
 * Serves the attendance page. One tab registers a worker as a Wy_user row holding the department,
 * the name and the encrypted MAC of the requesting machine, with Issh false. The other tab writes
 * the current time into one of four daily slots of a Wy_ygkq row. Page_Load runs on every request
 * and caches webClass.LicheckTION() in Application["c"]; btn_kq_Click later encrypts that value
 * and compares it with Wy_rjzc. Both handlers get the client MAC from GetClientMac and share the
 * page's single WykqEntities context, so entities fetched during a request stay tracked until
 * SaveChanges.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Net.NetworkInformation;
using System.Transactions;
using System.Data;
using System.Web.UI.HtmlControls;
using System.Security.Cryptography;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Data.Common;
using System.Web.Security;
using System.Web.SessionState;
using System.Media;
using System.Text.RegularExpressions;
using System.Runtime.InteropServices;
using AjaxControlToolkit;
using WykqModel;






public partial class _Default : System.Web.UI.Page
{
    private WykqEntities entities = new WykqEntities();
    private webncxk_class webClass = new webncxk_class();

    protected HyperLink HyperLink1;
    protected ScriptManager ScriptManager1;
    protected DropDownList ddp_khbm;
    protected TextBox tbx_xm;
    protected Button btn_tjsq;
    protected Label Lbl_ts;
    protected Panel Panel1;
    protected UpdatePanel UpdatePanel1;
    protected UpdateProgress UpdateProgress_glydl;
    protected TabPanel TabPanel1;
    protected DropDownList ddp_kh_bm;
    protected TextBox tbx_kh_xm;
    protected Button btn_kq;
    protected Label Lbl_kq_ts;
    protected Panel Panel2;
    protected UpdatePanel UpdatePanel2;
    protected UpdateProgress UpdateProgress1;
    protected TabPanel TabPanel2;
    protected TabContainer TabContainer1;
    protected HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            // Application state is shared by all requests. If LicheckTION throws, the empty catch
            // leaves the key null, so the call is tried again on the next request, and until then
            // btn_kq_Click answers with its missing-MAC message.
            if (Application["c"] == null)
            {
                Application["c"] = webClass.LicheckTION();
            }
        }
        catch
        {
        }
        // This runs on postbacks too, so the second tab (index 1) is made active on every request.
        TabContainer1.ActiveTabIndex = 1;
        // Label text, button state and dropdown items are set only on the first load; on postbacks
        // they come back from view state.
        if (!IsPostBack)
        {
            if (IsInternalAddress())
            {
                Lbl_ts.Text = "";
                Lbl_kq_ts.Text = "";
                btn_kq.Enabled = true;
                btn_tjsq.Enabled = true;
            }
            else
            {
                Lbl_ts.Text = "请使用内部网络IP";
                Lbl_kq_ts.Text = "请使用内部网络IP";
                btn_kq.Enabled = false;
                btn_tjsq.Enabled = false;
            }
            try
            {
                // Both dropdowns show the department name bm and post back its id, which both
                // click handlers parse with int.Parse.
                IQueryable<Wy_bm> l = entities.Wy_bm;
                //添加申请
                ddp_khbm.DataSource = l;
                ddp_khbm.DataTextField = "bm";
                ddp_khbm.DataValueField = "id";
                ddp_khbm.DataBind();

                //考勤申请

                ddp_kh_bm.DataSource = l;
                ddp_kh_bm.DataTextField = "bm";
                ddp_kh_bm.DataValueField = "id";
                ddp_kh_bm.DataBind();
            }
            catch
            {
                Lbl_ts.Text = Lbl_kq_ts.Text = "系统内部错误，请联系管理员";
                btn_kq.Enabled = btn_tjsq.Enabled = false;
            }
        }
    }

    private bool IsInternalAddress()
    {
        string ip = Request.ServerVariables["REMOTE_ADDR"];
        //内网IPv4（10.x、172.16-31.x、192.168.x、127.x）或IPv6本机地址::1
        Regex rex = new Regex(@"^(10|127|192\.168|172\.(1[6-9]|2\d|3[01]))\.", RegexOptions.IgnoreCase | RegexOptions.Multiline);
        Regex rex2 = new Regex(@"^::1$", RegexOptions.IgnoreCase | RegexOptions.Multiline);
        if ((!rex.IsMatch(ip)) && (!rex2.IsMatch(ip)))
            return false;
        return true;
    }
    protected void btn_kq_Click(object sender, EventArgs e)
    {
        try
        {
            string mac = GetClientMac();
            // The MAC is encrypted the same way as in btn_tjsq_Click so that it can be compared
            // with the stored Mac column.
            mac = webncxk_class.Encrypt(mac, webncxk_class.salt, webncxk_class.jmmy);
            // The first Wy_kqsj row supplies the eight window bounds. An empty table, or any bound
            // left null, throws and ends in the outer catch.
            Wy_kqsj kq = entities.Wy_kqsj.First();
            // Each bound becomes minutes since midnight (08:30 gives 8*60+30 = 510), so windows
            // compare as integers and seconds are ignored.
            int swsb_1 = kq.Swsb1.Value.Hour * 60 + kq.Swsb1.Value.Minute;
            int swsb_2 = kq.Swsb2.Value.Hour * 60 + kq.Swsb2.Value.Minute;
            int swxb_1 = kq.Swxb1.Value.Hour * 60 + kq.Swxb1.Value.Minute;
            int swxb_2 = kq.Swxb2.Value.Hour * 60 + kq.Swxb2.Value.Minute;
            int xwsb_1 = kq.Xwsb1.Value.Hour * 60 + kq.Xwsb1.Value.Minute;
            int xwsb_2 = kq.Xwsb2.Value.Hour * 60 + kq.Xwsb2.Value.Minute;
            int xwxb_1 = kq.Xwxb1.Value.Hour * 60 + kq.Xwxb1.Value.Minute;
            int xwxb_2 = kq.Xwxb2.Value.Hour * 60 + kq.Xwxb2.Value.Minute;
            DateTime t = DateTime.Now;
            int nowt = t.Hour * 60 + t.Minute;
            string bm = ddp_kh_bm.SelectedItem.Text.Trim();
            int bmid = int.Parse(ddp_kh_bm.SelectedValue);
            string xm = tbx_kh_xm.Text.Trim();
            if (xm == string.Empty)
            {
                Lbl_kq_ts.Text = "姓名不能为空";
                return;
            }
            // Only rows with Issh true match, and btn_tjsq_Click always creates rows with Issh
            // false, so a newly registered worker cannot clock in until that flag is set.
            IQueryable<Wy_user> u_ry = entities.Wy_user.Where(g => g.Bmid == bmid && g.Xm == xm && g.Mac == mac && g.Issh == true);
            if (u_ry.Count() == 0)
            {
                Lbl_kq_ts.Text = " 请确认姓名与经理修机密码是否匹配 ";
                return;
            }
            // A mismatch does not stop the clock-in by itself. It adds one to the user's Dlcs, and
            // the clock-in is refused only once Dlcs reaches 20. A null Application["c"], an empty
            // Wy_rjzc table or a failed save all end in this catch.
            try
            {
                //查询验证的MAC
                string ip = Application["c"].ToString();
                string macm = webncxk_class.Encrypt(ip, webncxk_class.salt, webncxk_class.jmmy);
                string mac2 = entities.Wy_rjzc.First().zcm.Trim();
                if (mac2 != macm)
                {
                    // Each First() runs the query again, but the ObjectContext hands back the
                    // entity it already tracks, so the value set here is the one SaveChanges
                    // writes.
                    if (u_ry.First().Dlcs == null)
                    {
                        u_ry.First().Dlcs = 1;
                    }
                    else { u_ry.First().Dlcs = u_ry.First().Dlcs + 1; }
                    // This save is outside any TransactionScope, so the raised counter stays even
                    // if the clock-in below fails.
                    entities.SaveChanges();
                    if (u_ry.First().Dlcs >= 20 && u_ry.First().Dlcs != null)
                    {
                        Lbl_kq_ts.Text = " 错误次数过多请使用指定电脑登入 ";
                        return;
                    }
                }
            }
            catch
            {
                Lbl_kq_ts.Text = "未获得系统验证MAC，请使用指定电脑重试";
                return;
            }
            int id = u_ry.First().ID;//当前用户ID
            DateTime today = t.Date;//只补当天的记录
            // A row is open when at least one slot is stamped today or later and at least one slot
            // is still null. A row with all four slots filled no longer matches, so the next
            // clock-in creates a new row.
            IQueryable<Wy_ygkq> UY_KQSJ = entities.Wy_ygkq.Where(g => g.yhid == id && (g.swsb >= today || g.swxb >= today || g.xwsb >= today || g.xwxb >= today) && (g.swsb == null || g.swxb == null || g.xwsb == null || g.xwxb == null));
            //记录当前的星期
            string xqj = "";
            switch (t.DayOfWeek)
            {
                case DayOfWeek.Monday: xqj = "星期一"; break;
                case DayOfWeek.Tuesday: xqj = "星期二"; break;
                case DayOfWeek.Wednesday: xqj = "星期三"; break;
                case DayOfWeek.Thursday: xqj = "星期四"; break;
                case DayOfWeek.Friday: xqj = "星期五"; break;
                case DayOfWeek.Saturday: xqj = "星期六"; break;
                case DayOfWeek.Sunday: xqj = "星期日"; break;

            }
            //如果当天没有未填满的考勤记录
            if (UY_KQSJ.Count() == 0)
            {
                using (TransactionScope ts = new TransactionScope())
                {
                    // Windows are tested in this order with both ends included, so where windows
                    // overlap the earlier one wins. A time outside every window saves nothing, and
                    // the scope is disposed without Complete.
                    if (swsb_1 <= nowt && nowt <= swsb_2)
                    {
                        //上午上班
                        Wy_ygkq kqq = new Wy_ygkq() { yhid = id, swsb = t, xm = xm, bm = bm, khn = t.Year, khy = t.Month, khxqj = xqj };
                        entities.Wy_ygkq.AddObject(kqq);
                        entities.SaveChanges();
                        ts.Complete();
                        Lbl_kq_ts.Text = "操作成功";
                    }
                    else if (swxb_1 <= nowt && nowt <= swxb_2)
                    {
                        //上午下班
                        Wy_ygkq kqq = new Wy_ygkq() { yhid = id, swxb = t, xm = xm, bm = bm, khn = t.Year, khy = t.Month, khxqj = xqj };
                        entities.Wy_ygkq.AddObject(kqq);
                        entities.SaveChanges();
                        ts.Complete();
                        Lbl_kq_ts.Text = "操作成功";
                    }
                    else if (xwsb_1 <= nowt && nowt <= xwsb_2)
                    {
                        //下午上班
                        Wy_ygkq kqq = new Wy_ygkq() { yhid = id, xwsb = t, xm = xm, bm = bm, khn = t.Year, khy = t.Month, khxqj = xqj };
                        entities.Wy_ygkq.AddObject(kqq);
                        entities.SaveChanges();
                        ts.Complete();
                        Lbl_kq_ts.Text = "操作成功";
                    }
                    else if (xwxb_1 <= nowt && nowt <= xwxb_2)
                    {
                        //下午下班
                        Wy_ygkq kqq = new Wy_ygkq() { yhid = id, xwxb = t, xm = xm, bm = bm, khn = t.Year, khy = t.Month, khxqj = xqj };
                        entities.Wy_ygkq.AddObject(kqq);
                        entities.SaveChanges();
                        ts.Complete();
                        Lbl_kq_ts.Text = "操作成功";
                    }
                    else
                    {
                        Lbl_kq_ts.Text = "无考勤时间";
                    }
                }
            }
            else
            {
                using (TransactionScope ts = new TransactionScope())
                {
                    // An already stamped slot is overwritten, so two clock-ins in the same window
                    // keep only the later time.
                    if (swsb_1 <= nowt && nowt <= swsb_2)
                    {
                        //上午上班
                        UY_KQSJ.First().swsb = t;
                        entities.SaveChanges();
                        ts.Complete();
                        Lbl_kq_ts.Text = "操作成功";


                    }
                    else if (swxb_1 <= nowt && nowt <= swxb_2)
                    {
                        //上午下班
                        UY_KQSJ.First().swxb = t;
                        entities.SaveChanges();
                        ts.Complete();
                        Lbl_kq_ts.Text = "操作成功";
                    }
                    else if (xwsb_1 <= nowt && nowt <= xwsb_2)
                    {
                        //下午上班
                        UY_KQSJ.First().xwsb = t;
                        entities.SaveChanges();
                        ts.Complete();
                        Lbl_kq_ts.Text = "操作成功";
                    }
                    else if (xwxb_1 <= nowt && nowt <= xwxb_2)
                    {
                        //下午下班
                        UY_KQSJ.First().xwxb = t;
                        entities.SaveChanges();
                        ts.Complete();
                        Lbl_kq_ts.Text = "操作成功";
                    }
                    else
                    {
                        Lbl_kq_ts.Text = "无考勤时间";
                    }
                }
            }

        }


        catch
        {
            // Reached on parse failures, missing window times and failed saves. A scope left
            // without Complete rolls back its insert or update.
            Lbl_kq_ts.Text = "发生未知错误";
        }


    }
    protected void btn_tjsq_Click(object sender, EventArgs e)
    {
        if (tbx_xm.Text.Trim() == string.Empty)
        {
            Lbl_ts.Text = "姓名不能为空";
            return;
        }
        string xm = tbx_xm.Text.Trim();
        string bm = ddp_khbm.SelectedItem.Text.Trim();
        int id = int.Parse(ddp_khbm.SelectedItem.Value);
        string mac = GetClientMac();
        // An empty MAC stops registration before anything is stored. It comes from a nonzero
        // SendARP result or from any exception inside GetClientMac.
        if (mac == string.Empty)
        {
            Lbl_ts.Text = "获取工作站物理地址失败,无法注册系统";
            return;
        }
        mac = webncxk_class.Encrypt(mac, webncxk_class.salt, webncxk_class.jmmy);
        try
        {
            // && binds tighter than ||, so the insert is refused when the same name exists in this
            // department or when the MAC is registered to anyone at all. For example, a second
            // worker on an already registered machine gets the failure text.
            IQueryable<Wy_user> u_ry = entities.Wy_user.Where(g => g.Bmid == id && g.Xm == xm || g.Mac == mac);
            if (u_ry.Count() == 0)
            {
                using (TransactionScope ts = new TransactionScope())
                {
                    Wy_user wy_User = new Wy_user() { Bmid = id, Xm = xm, Mac = mac, Issh = false };
                    entities.Wy_user.AddObject(wy_User);
                    entities.SaveChanges();
                    ts.Complete();
                    Lbl_ts.Text = "添加数据成功，请通知经理机经理修改权限后方可使用考勤";
                }
            }
            else
            {
                Lbl_ts.Text = "添加数据失败。";
            }
        }
        catch (Exception ex)
        {
            Lbl_ts.Text = "系统内部错误，请联系管理员"+ex.Message;
        }
    }

    /// <summary>
    /// Uses the Windows SendARP call to resolve the client's IPv4 address to a MAC. ARP reaches
    /// only hosts on the server's own network segment. The result is six hyphen-separated
    /// upper-case hex pairs, or an empty string on any failure.
    /// </summary>
    private string GetClientMac()
    {
        try
        {
            string CliIP = Request.UserHostAddress;
            Int32 ldest = inet_addr(CliIP.Trim());        //目的ip 
            Int64 macinfo = new Int64();
            Int32 len = 6;
            int res = SendARP(ldest, 0, ref macinfo, ref len);
            if (res != 0)
            {
                return string.Empty;
            }
            // On Windows the Int64 holds the MAC's first byte in its lowest byte, so hex
            // formatting prints the pairs backwards and drops leading zeros. For example,
            // 00-1A-2B-3C-4D-5E prints as 5E4D3C2B1A00, and a MAC ending in 0E prints only 11
            // digits until it is padded here.
            string mac_src = macinfo.ToString("X");
            while (mac_src.Length < 12)
            {
                mac_src = mac_src.Insert(0, "0");
            }
            string mac_dest = "";
            // Takes the pairs at offsets 0, 2, … 10 and puts each in front of what has been built
            // so far, with a hyphen before every pair except the last. This reverses them:
            // 5E4D3C2B1A00 becomes 00-1A-2B-3C-4D-5E.
            for (int i = 0; i < 11; i++)
            {
                if (0 == (i % 2))
                {
                    if (i == 10)
                    {
                        mac_dest = mac_dest.Insert(0, mac_src.Substring(i, 2));
                    }
                    else
                    {
                        mac_dest = "-" + mac_dest.Insert(0, mac_src.Substring(i, 2));
                    }
                }
            }
            return mac_dest;
        }
        catch
        {
            return string.Empty;
        }
    }
    [DllImport("Iphlpapi.dll", EntryPoint = "SendARP")]
    private static extern int SendARP(Int32 dest, Int32 host, ref Int64 mac, ref Int32 len);

    [DllImport("Ws2_32.dll", EntryPoint = "inet_addr")]
    private static extern Int32 inet_addr(string ip);

}
