/*
 * Pages the result of one SQL query into a GridView or DataList, with first, previous, next and
 * last link buttons and labels for page count, current page, page size and row count. PageView
 * runs the whole query, wraps its rows in pds at the requested page and binds the target control.
 * Page_Load calls it for page 0 on the first request and for the ViewState page on postback, so
 * pds already holds the right page when a button handler moves from it. StrSQL, DataSQL and
 * OperateID must be set before Page_Load runs.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

/// <summary>
/// Shows a query's rows page by page in a GridView or DataList. Each instance has its own pds; the
/// page shown is kept in ViewState, and a postback refills pds at that page before the click
/// handlers read it.
/// </summary>
public class UserDataPager : System.Web.UI.UserControl
{

    //创建SqlConnection和PagedDataSource对象
    private PagedDataSource pds = new PagedDataSource();
    /// <summary>
    /// A new connection is created on every PageView call and closed before that call returns.
    /// </summary>
    private SqlConnection con;

    protected Label lbldatanum;
    protected Label lblnum;
    protected Label lblCurrentPage;
    protected Label lblcount;
    protected LinkButton lbtnFirst;
    protected LinkButton lbtnPrevious;
    protected LinkButton lbtnNext;
    protected LinkButton lbtnLast;

    //操作的对象
    private object _OperateID = null;
    /// <summary>
    /// Binding happens only when the runtime type name is exactly GridView or DataList; any other
    /// object is paged but never bound, and null makes PageView throw.
    /// </summary>
    public object OperateID
    {
        get { return _OperateID; }
        set { _OperateID = value; }
    }

    //每页显示的记录数
    private int _PageNum = 5;
    public int PageNum
    {
        get { return _PageNum; }
        set { _PageNum = value; }
    }

    //数据库连接
    private string _StrSQL = "";
    /// <summary>
    /// Passed to SqlConnection, so it holds the connection string rather than a query.
    /// </summary>
    public string StrSQL
    {
        get { return _StrSQL; }
        set { _StrSQL = value; }
    }
    //查询语句
    private string _DataSQL = "";
    /// <summary>
    /// Run in full on every PageView call; paging then happens in memory over all the rows it
    /// returns.
    /// </summary>
    public string DataSQL
    {
        get { return _DataSQL; }
        set { _DataSQL = value; }
    }

    #region 分页方法
    private void PageView(int Current)
    {
        //获取OperateID的类型名称 如果是GridView或DataList的话就绑定，否则不绑定
        string ControlType = _OperateID.GetType().ToString();
        // Keeps the text after the last dot, e.g. System.Web.UI.WebControls.GridView gives
        // GridView; a subclass of either control yields its own name and is not bound.
        ControlType = ControlType.Substring(ControlType.LastIndexOf(".") + 1, ControlType.Length - 1 - ControlType.LastIndexOf("."));


        //连接数据库
        con = new SqlConnection(_StrSQL);

        //设置PagedDataSource（分页数据源）参数
        pds.AllowPaging = true; //启用分页
        pds.PageSize = _PageNum; //每页显示的数据行数
        pds.CurrentPageIndex = Current;//设置当前所在页
        ViewState["CurrentPageIndex"] = Current;//记住本实例的当前页，回发时据此重建
        // Opened outside the try, so a failed Open leaves nothing for the finally block to close.
        con.Open();
        try
        {
            SqlDataAdapter sda = new SqlDataAdapter(_DataSQL, con);
            DataSet ds = new DataSet();
            sda.Fill(ds);
            // Only the first table of the DataSet is paged.
            pds.DataSource = ds.Tables[0].DefaultView;

            lblcount.Text = pds.PageCount.ToString();   //总页数
            lblCurrentPage.Text = (pds.CurrentPageIndex + 1).ToString(); //当前页数
            lblnum.Text = _PageNum.ToString();//每页记录数

            lbldatanum.Text = ds.Tables[0].Rows.Count.ToString();

            //判断按钮是否可用
            if (pds.PageCount > 1)
            {
                // Next and Last depend only on the page count here; the click handlers adjust them
                // for the first or last page, and First and Previous keep their state unless a
                // handler changes them.
                lbtnNext.Enabled = true;
                lbtnLast.Enabled = true;
            }
            else
            {
                lbtnNext.Enabled = false;
                lbtnLast.Enabled = false;
            }

            //绑定控件
            if (ControlType == "GridView")
            {
                ((GridView)_OperateID).DataSource = pds;//绑定数据源对象
                ((GridView)_OperateID).DataBind();//数据绑定
            }
            else if (ControlType == "DataList")
            {
                ((DataList)_OperateID).DataSource = pds;//绑定数据源对象
                ((DataList)_OperateID).DataBind();//数据绑定
            }
        }
        finally
        {
            //释放资源
            con.Close();
        }

    }
    #endregion

    protected void Page_Load(object sender, EventArgs e)
    {
        // A postback first shows this instance's page again, and the click handlers then rebind
        // the page they move to.
        if (!Page.IsPostBack)
        {
            //加载第一页数据
            PageView(0);
        }
        else
        {
            // Needs the value PageView stored on the earlier request; it sets
            // pds.CurrentPageIndex, which the click handlers then read.
            PageView((int)ViewState["CurrentPageIndex"]);
        }

    }

    #region 开始页
    protected void lbtnFirst_Click(object sender, EventArgs e)
    {
        //设置当前页为第1页
        pds.CurrentPageIndex = 0;
        PageView(pds.CurrentPageIndex);//绑定当前页

        //判断按钮是否可用
        lbtnFirst.Enabled = false;
        lbtnPrevious.Enabled = false;
        lbtnNext.Enabled = true;
        lbtnLast.Enabled = true;

    }
    #endregion

    #region 上一页
    protected void lbtnPrevious_Click(object sender, EventArgs e)
    {
        // On page 0 the click does nothing.
        if (pds.CurrentPageIndex > 0)
        {
            pds.CurrentPageIndex = pds.CurrentPageIndex - 1;
            PageView(pds.CurrentPageIndex);//绑定当前页

            //判断按钮是否可用
            lbtnNext.Enabled = true;
            lbtnLast.Enabled = true;

            if (pds.CurrentPageIndex == 0)
            {
                lbtnPrevious.Enabled = false;
                lbtnFirst.Enabled = false;
            }

        }

    }
    #endregion

    #region 下一页
    protected void lbtnNext_Click(object sender, EventArgs e)
    {
        // Example: 12 rows at PageNum 5 give PageCount 3, so pages 0 to 2; Next from page 1 goes
        // to page 2 and then disables Next and Last.
        if (pds.CurrentPageIndex < pds.PageCount - 1)
        {
            lbtnFirst.Enabled = true;
            lbtnPrevious.Enabled = true;

            pds.CurrentPageIndex = pds.CurrentPageIndex + 1;
            PageView(pds.CurrentPageIndex);//绑定当前页

            if (pds.CurrentPageIndex == pds.PageCount - 1)
            {
                lbtnNext.Enabled = false;
                lbtnLast.Enabled = false;
            }

        }

    }
    #endregion

    #region 末页
    protected void lbtnLast_Click(object sender, EventArgs e)
    {
        //设置当前页为最后一页
        pds.CurrentPageIndex = pds.PageCount - 1;
        // PageCount is known here because Page_Load has already refilled pds for this request.
        PageView(pds.CurrentPageIndex);//绑定当前页

        //判断按钮是否可用
        lbtnLast.Enabled = false;
        lbtnNext.Enabled = false;
        lbtnFirst.Enabled = true;
        lbtnPrevious.Enabled = true;
    }
    #endregion
}
