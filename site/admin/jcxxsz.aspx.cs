/*
 * Serves an admin page that edits three kinds of records: departments (Wy_bm) in GridView1, staff
 * (Wy_user, joined to their department name) in gv_yggl, and eight time-of-day values kept on the
 * first Wy_kqsj row. Page_Load admits only a session Wy_admin whose Yhm is "admin". On the first
 * request it binds both grids and fills the hour and minute drop-down pairs. Each handler reads
 * and writes through the shared db context and saves inside a TransactionScope. Because the grids
 * are bound in code, every paging, edit or data change ends by calling BindData or BindYgxx again,
 * and results are reported through Lbl_bm_ts, Lbl_szsj_ts or the checkbox text.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Transactions;
using System.Data.Entity.Core.Objects;
using WykqModel;
public partial class admin_jcxxsz : System.Web.UI.Page
{
    /// <summary>
    /// One context per page instance, so every handler in a request loads and saves entities
    /// through the same object.
    /// </summary>
    private WykqEntities db = new WykqEntities();
    /// <summary>
    /// Its sw, xw and fz calls supply the drop-down items in Page_Load.
    /// </summary>
    webncxk_class wnc = new webncxk_class();
    protected void Page_Load(object sender, EventArgs e)
    {

        // Access requires a Wy_admin object under the "admin" session key, and its user name must
        // be exactly "admin". Anything else is sent to the login page.
        Wy_admin wy_admin_model = Session["admin"] as Wy_admin;
        if (wy_admin_model == null)//如果session中不存在需要厚的内容，则强制跳转至登录界面
        {
            Response.Redirect("login.aspx");
        }
        else if (wy_admin_model.Yhm != "admin")
        {
            Response.Redirect("login.aspx");
        }

        // Binding and list filling happen only on the first GET. Postbacks rely on view state, so
        // re-adding the items here would duplicate them.
        if (!IsPostBack)
        {
            BindData();  //调用自定义函数进行数据绑定

            BindYgxx();
            //绑定上下班类型列表
            foreach (string  item in wnc.sw())
	        {
                // The "a" lists are the ones later set to and read as hours. Items from sw fill
                // the four lists starting with ddp_ss/ddp_sx.
                ddp_ss_jsa.Items.Add(item);
                ddp_ss_ksa.Items.Add(item);
                ddp_sx_ksa.Items.Add(item);
                ddp_sx_jsa.Items.Add(item);
	        }
            foreach (string item in wnc.xw())
            {
                // Items from xw fill the hour lists of the four ddp_xs/ddp_xx pairs.
                ddp_xs_jsa.Items.Add(item);
                ddp_xs_ksa.Items.Add(item);
                ddp_xx_ksa.Items.Add(item);
                ddp_xx_jsa.Items.Add(item);
            }
            foreach (string item in wnc.fz())
            {
                // Items from fz fill all eight "b" lists, which hold minutes.
                ddp_ss_jsb.Items.Add(item);
                ddp_ss_ksb.Items.Add(item);
                ddp_sx_ksb.Items.Add(item);
                ddp_sx_jsb.Items.Add(item);
                ddp_xs_jsb.Items.Add(item);
                ddp_xs_ksb.Items.Add(item);
                ddp_xx_ksb.Items.Add(item);
                ddp_xx_jsb.Items.Add(item);
            }
            // Setting a list's Text selects the item with that value. A stored 08:05 selects "5"
            // in the minute list and "8" in the hour list. An empty table, a null time or a value
            // not in a list throws here, and the catch leaves the remaining lists on their first
            // item.
            try
            {
                Wy_kqsj wy_kqsj_one = db.Wy_kqsj.First();
                ddp_ss_jsb.Text = wy_kqsj_one.Swsb2.Value.Minute.ToString();
                ddp_ss_ksb.Text = wy_kqsj_one.Swsb1.Value.Minute.ToString();
                ddp_sx_ksb.Text = wy_kqsj_one.Swxb1.Value.Minute.ToString();
                ddp_sx_jsb.Text = wy_kqsj_one.Swxb2.Value.Minute.ToString();
                ddp_xs_jsb.Text = wy_kqsj_one.Xwsb2.Value.Minute.ToString();
                ddp_xs_ksb.Text = wy_kqsj_one.Xwsb1.Value.Minute.ToString();
                ddp_xx_ksb.Text = wy_kqsj_one.Xwxb1.Value.Minute.ToString();
                ddp_xx_jsb.Text = wy_kqsj_one.Xwxb2.Value.Minute.ToString();
                ddp_ss_jsa.Text = wy_kqsj_one.Swsb2.Value.Hour.ToString();
                ddp_ss_ksa.Text = wy_kqsj_one.Swsb1.Value.Hour.ToString();
                ddp_sx_ksa.Text = wy_kqsj_one.Swxb1.Value.Hour.ToString();
                ddp_sx_jsa.Text = wy_kqsj_one.Swxb2.Value.Hour.ToString();
                ddp_xs_jsa.Text = wy_kqsj_one.Xwsb2.Value.Hour.ToString();
                ddp_xs_ksa.Text = wy_kqsj_one.Xwsb1.Value.Hour.ToString();
                ddp_xx_ksa.Text = wy_kqsj_one.Xwxb1.Value.Hour.ToString();
                ddp_xx_jsa.Text = wy_kqsj_one.Xwxb2.Value.Hour.ToString();
            }
            catch { }

        }
    }
    
    /// <summary>
    /// 删除控制
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void GridView1_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        try
        {
            // DataKeys holds the row's ID as declared on the grid. First throws if the row has
            // already gone, and the catch reports that on the label.
            int id = int.Parse(GridView1.DataKeys[e.RowIndex].Value.ToString());
            Wy_bm wy_bm_one = db.Wy_bm.Where(n => n.ID == id).First();
            // SaveChanges runs inside the scope, and leaving it without Complete() rolls the
            // delete back. The grid is rebound once the scope has ended, so the row drops out.
            using (TransactionScope ts = new TransactionScope())
            {
                db.DeleteObject(wy_bm_one);
                db.SaveChanges();
                ts.Complete();
                Lbl_bm_ts.Text = "删除完成！";
            }
            BindData();
        }
        catch (Exception ex)
        {
            Lbl_bm_ts.Text = "操作失败！错误信息：" + ex.Message;

        }

    }
    /// <summary>
    /// 编辑控制
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void GridView1_RowEditing(object sender, GridViewEditEventArgs e)
    {
        // Setting EditIndex alone changes nothing visible. The rebind is what renders that row
        // with text boxes.
        GridView1.EditIndex = e.NewEditIndex;
        BindData();

    }
  
    /// <summary>
    /// 如何正式绑定数据
    /// </summary>
    private void BindData()
    {
        //将表示层数据模型的ddlproduct实例对象绑定到GridView1的datasource属性，并调用databind方法将其数据绑定到gridview
        try
        {
            var ddlproduct = db.Wy_bm;
            // Mono's GridView pages only an ICollection and does not read an ObjectQuery through its
            // IListSource, so the rows are listed here (also in BindYgxx).
            GridView1.DataSource = ddlproduct.ToList();
            GridView1.DataBind();
        }
        catch { }
    }
    /// <summary>
    /// 绑定员工信息管理列表
    /// </summary>
    private void BindYgxx()
    {
        try
        {

            // Inner join on Bmid = ID, so a staff member whose Bmid matches no department is not
            // listed. The anonymous property names are the field names the grid's columns bind to.
            var ddlproduct = from a in db.Wy_user//员工的个人信息
                             from b in db.Wy_bm//员工对应的部门的部门名称
                             where a.Bmid == b.ID
                             select new
                             {
                                 ID = a.ID,
                                 Xm = a.Xm,
                                 bm = b.bm,
                                 Issh = a.Issh
                             };
            gv_yggl.DataSource = ddlproduct.ToList();
            gv_yggl.DataBind();
        }
        catch { }
    }


    /// <summary>
    /// 修改操作
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void GridView1_RowUpdating(object sender, GridViewUpdateEventArgs e)
    {
        try
        {
            string id = GridView1.DataKeys[e.RowIndex].Value.ToString(); //获取对应行数据的主键的字段值

            int ID = int.Parse(id);
            // In edit mode the first column's first control is its TextBox. The name is trimmed
            // before both the empty check and the duplicate check.
            string bmmc = ((TextBox)GridView1.Rows[e.RowIndex].Cells[0].Controls[0]).Text.Trim();
            if (bmmc == string.Empty)
            {
                Lbl_bm_ts.Text = "更改失败:部门名称不能为空";
                return;
            }
            
                var a = from Wy_bm_one in db.Wy_bm
                        where Wy_bm_one.bm == bmmc
                        select Wy_bm_one;
                // The duplicate check counts every row with this name, including the row being
                // edited. Saving a row under its unchanged name therefore takes the else branch.
                if (a.Count() == 0)
                {
                    using (TransactionScope ts = new TransactionScope())
                    {
                        db.Wy_bm.Where(n => n.ID == ID).First().bm = bmmc;
                        db.SaveChanges();
                        ts.Complete();
                        Lbl_bm_ts.Text = "更改完成！";
                        // EditIndex is reset, and the grid is rebound once the scope has ended.
                        GridView1.EditIndex = -1;
                    }
                    BindData();
                }
                else
                {
                    Lbl_bm_ts.Text = "该货物品牌已存在！";
                }
        }
        catch (Exception ex)
        {
            Lbl_bm_ts.Text = "操作失败！错误信息：" + ex.Message;
        }
    }
    protected void GridView1_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        


    }
    protected void GridView1_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
    {
        // Leaving edit mode requires EditIndex -1 and a rebind so the row shows as read-only
        // again.
        GridView1.EditIndex = -1;
        BindData();
       
    }
    protected void Btn_sxzt_Click(object sender, EventArgs e)
    {
        // Reloads both grids from the database without changing paging or edit state.
        BindData();
        BindYgxx();
        Lbl_bm_ts.Text = "刷新完成！";
    }
    protected void GridView1_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        if (e.CommandName == "Insert")
        {
            // For the "Insert" command the row index arrives in CommandArgument, and the new name
            // is read from that row's txt_cx box.
            int gvrow = int.Parse(e.CommandArgument.ToString());//获取新数据时间要操作的行

            int ID = int.Parse(GridView1.DataKeys[gvrow].Value.ToString());
            TextBox tb_cx = (TextBox)GridView1.Rows[gvrow].FindControl("txt_cx");
            String bmmc = tb_cx.Text.Trim();//获取用户输入的部门名称
            if (tb_cx.Text.Trim() == string.Empty)//判空
            {
                Lbl_bm_ts.Text = "更改失败:部门名称不能为空";
                return;
            }

            var a = from Wy_bm_one in db.Wy_bm
                    where Wy_bm_one.bm == bmmc
                    select Wy_bm_one;

            // A new department is added only when no existing row has the same trimmed name.
            if (a.Count() == 0)
            {
                using (TransactionScope ts = new TransactionScope())
                {
                    // Only the name is set. The new row shows up after the rebind below.
                    Wy_bm Wy_bm_one_insert = new Wy_bm() { bm = bmmc };
                    db.Wy_bm.AddObject(Wy_bm_one_insert);
                    db.SaveChanges();
                    ts.Complete();
                    Lbl_bm_ts.Text = bmmc + "添加完成！";
                }
                BindData();
            }
            else
            {
                Lbl_bm_ts.Text = "该货物品牌已存在！";
            }
        }
    }
    protected void GridView1_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        // Paging must rebind, because the grid's data comes only from BindData.
        GridView1.PageIndex = e.NewPageIndex;
        BindData();      
       
    }
    protected void Btn_szsj_Click(object sender, EventArgs e)
    {
        try
        {
            // All eight times are stored on the first Wy_kqsj row. An empty table makes First
            // throw, and the error message is shown.
            Wy_kqsj wy_kqsj_one = db.Wy_kqsj.First();
            // Each time is built as today's date plus minutes plus hours. Hour "8" with minute
            // "30" gives today 08:30, and Page_Load reads back only Hour and Minute.
            DateTime dt = DateTime.Now.Date;
            using (TransactionScope ts = new TransactionScope())
            {
                
                wy_kqsj_one.Swsb2 = dt.AddMinutes(double.Parse(ddp_ss_jsb.Text)).AddHours(double.Parse(ddp_ss_jsa.Text));
                wy_kqsj_one.Swsb1 = dt.AddMinutes(double.Parse(ddp_ss_ksb.Text)).AddHours(double.Parse(ddp_ss_ksa.Text));
                wy_kqsj_one.Swxb1 = dt.AddMinutes(double.Parse(ddp_sx_ksb.Text)).AddHours(double.Parse(ddp_sx_ksa.Text));
                wy_kqsj_one.Swxb2 = dt.AddMinutes(double.Parse(ddp_sx_jsb.Text)).AddHours(double.Parse(ddp_sx_jsa.Text));
                wy_kqsj_one.Xwsb2 = dt.AddMinutes(double.Parse(ddp_xs_jsb.Text)).AddHours(double.Parse(ddp_xs_jsa.Text));
                wy_kqsj_one.Xwsb1 = dt.AddMinutes(double.Parse(ddp_xs_ksb.Text)).AddHours(double.Parse(ddp_xs_ksa.Text));
                wy_kqsj_one.Xwxb1 = dt.AddMinutes(double.Parse(ddp_xx_ksb.Text)).AddHours(double.Parse(ddp_xx_ksa.Text));
                wy_kqsj_one.Xwxb2 = dt.AddMinutes(double.Parse(ddp_xx_jsb.Text)).AddHours(double.Parse(ddp_xx_jsa.Text));
                db.SaveChanges();
                ts.Complete(); 
                Lbl_szsj_ts.Text = "设置成功！";
            }
        }
        catch (Exception ex)
        {
            Lbl_szsj_ts.Text = "操作失败！错误信息：" + ex.Message;
        }
    }
    /// <summary>
    /// 删除员工
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void gv_yggl_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        try
        {
            using (TransactionScope ts = new TransactionScope())
            {
                // The staff key is parsed as long here, unlike the int IDs used elsewhere.
                long id = long.Parse(gv_yggl.DataKeys[e.RowIndex].Value.ToString());
                Wy_user wy_user_one = db.Wy_user.Where(n => n.ID == id).First();
                db.Wy_user.DeleteObject(wy_user_one);
                db.SaveChanges();
                ts.Complete();
                Lbl_bm_ts.Text = "删除员工完成！";
            }
            // The list is rebound once the scope has ended (a completed scope refuses new work), so
            // the deleted staff member drops out of view at once.
            BindYgxx();
        }
        catch
        {
            // Any failure, including a missing row or a refused delete, shows this fixed message
            // rather than the exception text.
            Lbl_bm_ts.Text = "该员工处于错误状态，目前只能到数据库中进行处理";
        }
    }
    protected void gv_yggl_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        // Header, footer and pager rows are skipped. Only data rows have the delete link in cell
        // 4.
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            //遍历Gridview中所有的行，在删除按钮上增加属性   
            ((LinkButton)e.Row.Cells[4].Controls[0]).Attributes.Add
                ("onclick", "return confirm('是否确定删除这条信息？');");
        }
    }
    protected void gv_yggl_RowCommand(object sender, GridViewCommandEventArgs e)
    {
    }
    /// <summary>
    /// 更改员工的审核状态
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void Cbx_ygsh_CheckedChanged(object sender, EventArgs e)
    {
        // The checkbox that raised the event carries its grid row index in ToolTip. That index is
        // relative to the current page, as DataKeys is.
        CheckBox ddlb = sender as CheckBox;
        try
        {
            int row = int.Parse(ddlb.ToolTip);//获取改变状态的行数
            int id = int.Parse(gv_yggl.DataKeys[row].Value.ToString());//参见修改的id
            bool isok = ddlb.Checked;//参看是否改为审核状态
            Wy_user wy_user_one = db.Wy_user.Where(n => n.ID == id).First();
            using (TransactionScope ts = new TransactionScope())
            {
                // Checked maps directly onto Issh: checked sets it true, unchecked sets it false.
                wy_user_one.Issh = isok;
                db.SaveChanges();
                ts.Complete();
                // The outcome is written into the checkbox's own text, not a label, so it appears
                // next to the row that changed.
                ddlb.Text = "审核状态修改成功";
            }
        }
        catch
        {
            ddlb.Text = "修改失败";
        }
    }

    protected void gv_yggl_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        // Same rebinding rule as GridView1: set the page, then reload the staff list.
        gv_yggl.PageIndex = e.NewPageIndex;
        BindYgxx();
    }
}
