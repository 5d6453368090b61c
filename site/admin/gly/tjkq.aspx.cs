/*
 * Serves an admin-only attendance statistics page. Page_Load turns away any session that is not
 * the admin account and, on the first request, fills the year and department lists. The query
 * button reads name, year, month and department from the controls and picks one of eight filter
 * combinations over the Wy_ygkq records. It groups the matches by xm, writes one summary row per
 * group into the table built by CreateStatisticsTable, and binds that table to AttendanceGrid.
 * Paging reruns the same query from whatever the controls hold then, and failures are shown by
 * writing the exception message into NameTextBox.
 */
using System;
using System.Linq;
using System.Data;
using System.Web.UI.WebControls;

public partial class admin_gly_tjkq : System.Web.UI.Page
{
    /// <summary>
    /// Entity context used by every query on the page; Web Forms builds a new page instance per
    /// request, so each request gets its own context.
    /// </summary>
    private WykqModel.WykqEntities db = new WykqModel.WykqEntities();
    private webncxk_class func = new webncxk_class();

    /// <summary>
    /// Runs the login check on every request, postbacks included, before any control setup.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {

        // The session value must be a Wy_admin; a missing entry or another type gives null and is
        // sent to the login page.
        WykqModel.Wy_admin u = Session["admin"] as WykqModel.Wy_admin;
        if (u == null)
        {
            // Response.Redirect with only a URL ends the current response, so the code below does
            // not run for rejected users.
            Response.Redirect("~/admin/login.aspx");
        }
        else if (u.Yhm != "admin")
        {
            // A logged-in user counts as the page's admin only when Yhm is exactly "admin"; any
            // other account is sent back to login as well.
            Response.Redirect("~/admin/login.aspx");
        }

        // Lists are filled only on the first GET, so a postback keeps what the user selected.
        if (!IsPostBack)
        {
            // Offers only the current year N and the year before it, with N preselected; the query
            // later runs int.Parse on this text.
            YearDropDown.Items.Clear();
            YearDropDown.Items.Add(DateTime.Now.Year.ToString());
            YearDropDown.Items.Add((DateTime.Now.Year-1).ToString());
            YearDropDown.Text = DateTime.Now.Year.ToString();

            // "全部" is always the first entry; the query code compares the department text to this
            // literal to decide whether to filter by department.
            DepartmentDropDown.Items.Clear();
            DepartmentDropDown.Items.Add("全部");

            // If reading Wy_bm throws, the error is swallowed. The list then keeps "全部" and any
            // departments added before the failure, and "全部" stays selected because it is the
            // first item.
            try
            {
                var zz = db.Wy_bm;
                foreach (var k in zz)
                {
                    DepartmentDropDown.Items.Add(k.bm);
                }
                DepartmentDropDown.Text = "全部";
            }
            catch 
            {
            }
        }

    }

    private void gvshow(IQueryable<WykqModel.Wy_ygkq> tj)
    {
    }

    /// <summary>
    /// Also called with null arguments from the paging handler, so it reads only controls and
    /// fields, never sender or e.
    /// </summary>
    protected void Btn_cx_Click(object sender, EventArgs e)
    {
        try
        {
            DataTable dt;
            // This starting query is replaced in every branch below. It is only there so jhspArr
            // has a type before the branches assign it.
            var jhspArr = from n in db.Wy_ygkq select n;
            var _xm = NameTextBox.Text.Trim();
            // A year text that is not a number throws here and lands in the outer catch, which
            // shows the message in the name box and leaves the grid unchanged.
            var _nf = int.Parse(YearDropDown.Text.Trim());
            // Defaults to 0 when the month text does not parse, for example "全部". The branches
            // that use _yf all require the month to be something other than "全部".
            var _yf = 0;
            try
            {
                _yf = int.Parse(MonthDropDown.Text.Trim());
            }
            catch { }
            // Compared against the literal "全部" in every branch; any other text is used as an
            // exact match on the bm column.
            var _bm = DepartmentDropDown.Text.Trim();

            DataRow dr;
            // An empty trimmed name means all people. Otherwise the name is an exact match on xm.
            // Inside each half, the four month/department tests are mutually exclusive and
            // together cover every case, so exactly one branch runs per click.
            if (_xm == String.Empty)
            {
                // Whole year for one department: filters by year and department only, and the
                // month column shows "全部".
                if (MonthDropDown.Text.Trim() == "全部" && _bm != "全部")
                {
                    // Deferred query: nothing is sent to the database until Count() and the
                    // grouping below enumerate it.
                    jhspArr = from n in db.Wy_ygkq
                              where n.khn == _nf
                              where n.bm == _bm
                              select n;
                    try
                    {
                        // Count() issues its own query. When it is 0 the grid is bound to null so
                        // earlier results disappear; otherwise the grouped query runs again as a
                        // separate round trip.
                        if (jhspArr.Count() == 0)
                        {
                            this.AttendanceGrid.DataSource = null;
                            this.AttendanceGrid.DataBind();
                        }
                        else
                        {
                            // A fresh table is built on every query, so rows never build up across
                            // clicks or page changes.
                            dt = CreateStatisticsTable();
                            // One group per distinct xm. All statistics in a row come from the
                            // records sharing that value.
                            var zz = from n in jhspArr
                                     group n by n.xm into g
                                     select g;

                            // CreateStatisticsTable returns null only if building the table
                            // failed. Then the grid is left as it was and the error already sits
                            // in the name box.
                            if (dt != null)
                            {
                                // Serial number starts at 1 and follows the order in which the
                                // groups come back, which the query does not sort.
                                int i = 1;
                                foreach (var dtRow in zz)
                                {
                                    dr = dt.NewRow();
                                    dr["xu"] = i;
                                    dr["xm"] = dtRow.Key;
                                    // Department and year are read from the group's first record.
                                    // When the department is not filtered, a person with records
                                    // in several departments shows whichever one comes first.
                                    dr["bm"] = dtRow.First().bm;
                                    dr["khn"] = dtRow.First().khn.ToString();
                                    // No month filter applies here, so the month cell shows "全部"
                                    // and is not read from a record.
                                    dr["yd"] = "全部";
                                    // Each of the four counts is the number of the person's
                                    // records where that field is non-null, with "天" appended.
                                    // Example: 5 records with swsb set on 3 give "3天".
                                    dr["swsb"] = dtRow.Count(r => r.swsb != null) + "天";
                                    dr["swxb"] = dtRow.Count(r => r.swxb != null) + "天";
                                    dr["xwsb"] = dtRow.Count(r => r.xwsb != null) + "天";
                                    dr["xwxb"] = dtRow.Count(r => r.xwxb != null) + "天";
                                    dt.Rows.Add(dr);
                                    i++;
                                }
                                // Binding the DefaultView lets AttendanceGrid page through the
                                // whole table, using the PageIndex set by the paging handler.
                                this.AttendanceGrid.DataSource = dt.DefaultView;
                                this.AttendanceGrid.DataBind();

                            }
                        }
                    }
                    catch (Exception ec)
                    {
                        // The message replaces the name box text, so the next query or page change
                        // reads that message as the name filter unless the user clears it.
                        NameTextBox.Text = ec.Message;
                        this.AttendanceGrid.DataSource = null;
                        this.AttendanceGrid.DataBind();
                    }
                }
                // Whole year, all departments: the widest query, filtered only by year.
                if (MonthDropDown.Text.Trim() == "全部" && _bm == "全部")
                {
                    // With no department filter, a person's group can span several departments;
                    // see the First() lookups below.
                    jhspArr = from n in db.Wy_ygkq
                              where n.khn == _nf
                              select n;
                    try
                    {
                        if (jhspArr.Count() == 0)
                        {
                            this.AttendanceGrid.DataSource = null;
                            this.AttendanceGrid.DataBind();
                        }
                        else
                        {
                            dt = CreateStatisticsTable();
                            var zz = from n in jhspArr
                                     group n by n.xm into g
                                     select g;

                            if (dt != null)
                            {
                                int i = 1;
                                foreach (var dtRow in zz)
                                {
                                    dr = dt.NewRow();
                                    dr["xu"] = i;
                                    dr["xm"] = dtRow.Key;
                                    dr["bm"] = dtRow.First().bm;
                                    dr["khn"] = dtRow.First().khn.ToString();
                                    dr["yd"] = "全部";
                                    dr["swsb"] = dtRow.Count(r => r.swsb != null) + "天";
                                    dr["swxb"] = dtRow.Count(r => r.swxb != null) + "天";
                                    dr["xwsb"] = dtRow.Count(r => r.xwsb != null) + "天";
                                    dr["xwxb"] = dtRow.Count(r => r.xwxb != null) + "天";
                                    dt.Rows.Add(dr);
                                    i++;
                                }
                                this.AttendanceGrid.DataSource = dt.DefaultView;
                                this.AttendanceGrid.DataBind();

                            }
                        }
                    }
                    catch (Exception ec)
                    {
                        NameTextBox.Text = ec.Message;
                        this.AttendanceGrid.DataSource = null;
                        this.AttendanceGrid.DataBind();
                    }
                }

                // One month in one department: the month dropdown text must have parsed into _yf
                // for the khy filter to match.
                if (MonthDropDown.Text.Trim() != "全部" && _bm != "全部")
                {
                    // Year, month and department all narrow the records before grouping.
                    jhspArr = from n in db.Wy_ygkq
                              where n.khn == _nf
                              where n.khy == _yf
                              where n.bm == _bm
                              select n;
                    try
                    {
                        if (jhspArr.Count() == 0)
                        {
                            this.AttendanceGrid.DataSource = null;
                            this.AttendanceGrid.DataBind();
                        }
                        else
                        {
                            dt = CreateStatisticsTable();
                            var zz = from n in jhspArr
                                     group n by n.xm into g
                                     select g;

                            if (dt != null)
                            {
                                int i = 1;
                                foreach (var dtRow in zz)
                                {
                                    dr = dt.NewRow();
                                    dr["xu"] = i;
                                    dr["xm"] = dtRow.Key;
                                    dr["bm"] = dtRow.First().bm;
                                    dr["khn"] = dtRow.First().khn.ToString();
                                    // The month cell shows the first record's khy. Because every
                                    // record here matches _yf, this equals the selected month.
                                    dr["yd"] = dtRow.First().khy.ToString();
                                    dr["swsb"] = dtRow.Count(r => r.swsb != null) + "天";
                                    dr["swxb"] = dtRow.Count(r => r.swxb != null) + "天";
                                    dr["xwsb"] = dtRow.Count(r => r.xwsb != null) + "天";
                                    dr["xwxb"] = dtRow.Count(r => r.xwxb != null) + "天";
                                    dt.Rows.Add(dr);
                                    i++;
                                }
                                this.AttendanceGrid.DataSource = dt.DefaultView;
                                this.AttendanceGrid.DataBind();

                            }
                        }
                    }
                    catch (Exception ec)
                    {
                        NameTextBox.Text = ec.Message;
                        this.AttendanceGrid.DataSource = null;
                        this.AttendanceGrid.DataBind();
                    }
                }
                // One month across all departments.
                if (MonthDropDown.Text.Trim() != "全部" && _bm == "全部")
                {
                    jhspArr = from n in db.Wy_ygkq
                              where n.khn == _nf
                              where n.khy == _yf
                              select n;
                    try
                    {
                        if (jhspArr.Count() == 0)
                        {
                            this.AttendanceGrid.DataSource = null;
                            this.AttendanceGrid.DataBind();
                        }
                        else
                        {
                            dt = CreateStatisticsTable();
                            var zz = from n in jhspArr
                                     group n by n.xm into g
                                     select g;

                            if (dt != null)
                            {
                                int i = 1;
                                foreach (var dtRow in zz)
                                {
                                    dr = dt.NewRow();
                                    dr["xu"] = i;
                                    dr["xm"] = dtRow.Key;
                                    dr["bm"] = dtRow.First().bm;
                                    dr["khn"] = dtRow.First().khn.ToString();
                                    dr["yd"] = dtRow.First().khy.ToString();
                                    dr["swsb"] = dtRow.Count(r => r.swsb != null) + "天";
                                    dr["swxb"] = dtRow.Count(r => r.swxb != null) + "天";
                                    dr["xwsb"] = dtRow.Count(r => r.xwsb != null) + "天";
                                    dr["xwxb"] = dtRow.Count(r => r.xwxb != null) + "天";
                                    dt.Rows.Add(dr);
                                    i++;
                                }
                                this.AttendanceGrid.DataSource = dt.DefaultView;
                                this.AttendanceGrid.DataBind();

                            }
                        }
                    }
                    catch (Exception ec)
                    {
                        NameTextBox.Text = ec.Message;
                        this.AttendanceGrid.DataSource = null;
                        this.AttendanceGrid.DataBind();
                    }
                }
            }
            else
            {
                // Name-filtered counterpart of the whole-year, single-department case.
                if (MonthDropDown.Text.Trim() == "全部" && _bm != "全部")
                {
                    // The exact match on xm means the grouping below yields at most one group, so
                    // the grid has at most one row.
                    jhspArr = from n in db.Wy_ygkq
                              where n.khn == _nf
                              where n.bm == _bm
                              where n.xm == _xm
                              select n;
                    try
                    {
                        if (jhspArr.Count() == 0)
                        {
                            this.AttendanceGrid.DataSource = null;
                            this.AttendanceGrid.DataBind();
                        }
                        else
                        {
                            dt = CreateStatisticsTable();
                            // Grouping is kept so the row-building code is the same as in the
                            // unnamed branches.
                            var zz = from n in jhspArr
                                     group n by n.xm into g
                                     select g;

                            if (dt != null)
                            {
                                int i = 1;
                                foreach (var dtRow in zz)
                                {
                                    dr = dt.NewRow();
                                    dr["xu"] = i;
                                    dr["xm"] = dtRow.Key;
                                    dr["bm"] = dtRow.First().bm;
                                    dr["khn"] = dtRow.First().khn.ToString();
                                    dr["yd"] = "全部";
                                    dr["swsb"] = dtRow.Count(r => r.swsb != null) + "天";
                                    dr["swxb"] = dtRow.Count(r => r.swxb != null) + "天";
                                    dr["xwsb"] = dtRow.Count(r => r.xwsb != null) + "天";
                                    dr["xwxb"] = dtRow.Count(r => r.xwxb != null) + "天";
                                    dt.Rows.Add(dr);
                                    i++;
                                }
                                this.AttendanceGrid.DataSource = dt.DefaultView;
                                this.AttendanceGrid.DataBind();

                            }
                        }
                    }
                    catch (Exception ec)
                    {
                        NameTextBox.Text = ec.Message;
                        this.AttendanceGrid.DataSource = null;
                        this.AttendanceGrid.DataBind();
                    }
                }
                // Name-filtered whole-year query across all departments; the single row may draw
                // its department from any of the person's records.
                if (MonthDropDown.Text.Trim() == "全部" && _bm == "全部")
                {
                    jhspArr = from n in db.Wy_ygkq
                              where n.khn == _nf
                              where n.xm == _xm
                              select n;
                    try
                    {
                        if (jhspArr.Count() == 0)
                        {
                            this.AttendanceGrid.DataSource = null;
                            this.AttendanceGrid.DataBind();
                        }
                        else
                        {
                            dt = CreateStatisticsTable();
                            var zz = from n in jhspArr
                                     group n by n.xm into g
                                     select g;

                            if (dt != null)
                            {
                                int i = 1;
                                foreach (var dtRow in zz)
                                {
                                    dr = dt.NewRow();
                                    dr["xu"] = i;
                                    dr["xm"] = dtRow.Key;
                                    dr["bm"] = dtRow.First().bm;
                                    dr["khn"] = dtRow.First().khn.ToString();
                                    dr["yd"] = "全部";
                                    dr["swsb"] = dtRow.Count(r => r.swsb != null) + "天";
                                    dr["swxb"] = dtRow.Count(r => r.swxb != null) + "天";
                                    dr["xwsb"] = dtRow.Count(r => r.xwsb != null) + "天";
                                    dr["xwxb"] = dtRow.Count(r => r.xwxb != null) + "天";
                                    dt.Rows.Add(dr);
                                    i++;
                                }
                                this.AttendanceGrid.DataSource = dt.DefaultView;
                                this.AttendanceGrid.DataBind();

                            }
                        }
                    }
                    catch (Exception ec)
                    {
                        NameTextBox.Text = ec.Message;
                        this.AttendanceGrid.DataSource = null;
                        this.AttendanceGrid.DataBind();
                    }
                }

                // Narrowest query: year, month, department and name all fixed.
                if (MonthDropDown.Text.Trim() != "全部" && _bm != "全部")
                {
                    jhspArr = from n in db.Wy_ygkq
                              where n.khn == _nf
                              where n.khy == _yf
                              where n.bm == _bm
                              where n.xm == _xm
                              select n;
                    try
                    {
                        if (jhspArr.Count() == 0)
                        {
                            this.AttendanceGrid.DataSource = null;
                            this.AttendanceGrid.DataBind();
                        }
                        else
                        {
                            dt = CreateStatisticsTable();

                            var zz = from n in jhspArr
                                     group n by n.xm into g
                                     select g;

                            if (dt != null)
                            {
                                int i = 1;
                                foreach (var dtRow in zz)
                                {
                                    dr = dt.NewRow();
                                    dr["xu"] = i;
                                    dr["xm"] = dtRow.Key;
                                    dr["bm"] = dtRow.First().bm;
                                    dr["khn"] = dtRow.First().khn.ToString();
                                    dr["yd"] = dtRow.First().khy.ToString();
                                    dr["swsb"] = dtRow.Count(r => r.swsb != null) + "天";
                                    dr["swxb"] = dtRow.Count(r => r.swxb != null) + "天";
                                    dr["xwsb"] = dtRow.Count(r => r.xwsb != null) + "天";
                                    dr["xwxb"] = dtRow.Count(r => r.xwxb != null) + "天";
                                    dt.Rows.Add(dr);
                                    i++;
                                }
                                this.AttendanceGrid.DataSource = dt.DefaultView;
                                this.AttendanceGrid.DataBind();

                            }
                        }
                    }
                    catch (Exception ec)
                    {
                        NameTextBox.Text = ec.Message;
                        this.AttendanceGrid.DataSource = null;
                        this.AttendanceGrid.DataBind();
                    }
                }
                // Name and month fixed, department open.
                if (MonthDropDown.Text.Trim() != "全部" && _bm == "全部")
                {
                    jhspArr = from n in db.Wy_ygkq
                              where n.khn == _nf
                              where n.khy == _yf
                              where n.xm == _xm
                              select n;
                    try
                    {
                        if (jhspArr.Count() == 0)
                        {
                            this.AttendanceGrid.DataSource = null;
                            this.AttendanceGrid.DataBind();
                        }
                        else
                        {
                            dt = CreateStatisticsTable();
                            var zz = from n in jhspArr
                                     group n by n.xm into g
                                     select g;

                            if (dt != null)
                            {
                                int i = 1;
                                foreach (var dtRow in zz)
                                {
                                    dr = dt.NewRow();
                                    dr["xu"] = i;
                                    dr["xm"] = dtRow.Key;
                                    dr["bm"] = dtRow.First().bm;
                                    dr["khn"] = dtRow.First().khn.ToString();
                                    dr["yd"] = dtRow.First().khy.ToString();
                                    dr["swsb"] = dtRow.Count(r => r.swsb != null) + "天";
                                    dr["swxb"] = dtRow.Count(r => r.swxb != null) + "天";
                                    dr["xwsb"] = dtRow.Count(r => r.xwsb != null) + "天";
                                    dr["xwxb"] = dtRow.Count(r => r.xwxb != null) + "天";
                                    dt.Rows.Add(dr);
                                    i++;
                                }
                                this.AttendanceGrid.DataSource = dt.DefaultView;
                                this.AttendanceGrid.DataBind();

                            }
                        }
                    }
                    catch (Exception ec)
                    {
                        NameTextBox.Text = ec.Message;
                        this.AttendanceGrid.DataSource = null;
                        this.AttendanceGrid.DataBind();
                    }
                }
            }
        }
        catch (Exception ee)
        {
            // Reached mainly when the year text does not parse. Unlike the inner catches, the grid
            // is not cleared, so the previous results stay visible.
            NameTextBox.Text = ee.Message;
        }
    }

    /// <summary>
    /// Builds the empty nine-column table that Btn_cx_Click fills. The column names must match the
    /// keys that code writes, because DataRow's indexer throws on an unknown name, and that error
    /// would land in the caller's catch.
    /// </summary>
    private DataTable CreateStatisticsTable()
    {
        try
        {

            // The table name is only a label and nothing else on this page reads it.
            DataTable dtable = new DataTable("data");
            DataColumn dcolumn = new DataColumn();

            // Only the serial column is numeric. Every other column, khn and yd included, is a
            // string so it can hold text such as "全部" or counts with "天" appended.
            dcolumn.DataType = System.Type.GetType("System.Int32");
            dcolumn.ColumnName = "xu";
            dcolumn.Caption = "序号";
            dtable.Columns.Add(dcolumn);

            dcolumn = new DataColumn();
            dcolumn.DataType = System.Type.GetType("System.String");
            dcolumn.ColumnName = "xm";
            dcolumn.Caption = "姓名";
            dtable.Columns.Add(dcolumn);

            dcolumn = new DataColumn();
            dcolumn.DataType = System.Type.GetType("System.String");
            dcolumn.ColumnName = "bm";
            dcolumn.Caption = "部门";
            dtable.Columns.Add(dcolumn);

            dcolumn = new DataColumn();
            dcolumn.DataType = System.Type.GetType("System.String");
            dcolumn.ColumnName = "swsb";
            dcolumn.Caption = "上午上班";
            dtable.Columns.Add(dcolumn);

            dcolumn = new DataColumn();
            dcolumn.DataType = System.Type.GetType("System.String");
            dcolumn.ColumnName = "swxb";
            dcolumn.Caption = "上午下班";
            dtable.Columns.Add(dcolumn);

            dcolumn = new DataColumn();
            dcolumn.DataType = System.Type.GetType("System.String");
            dcolumn.ColumnName = "xwsb";
            dcolumn.Caption = "下午上班";
            dtable.Columns.Add(dcolumn);

            dcolumn = new DataColumn();
            dcolumn.DataType = System.Type.GetType("System.String");
            dcolumn.ColumnName = "xwxb";
            dcolumn.Caption = "下午下班";
            dtable.Columns.Add(dcolumn);

            dcolumn = new DataColumn();
            dcolumn.DataType = System.Type.GetType("System.String");
            dcolumn.ColumnName = "khn";
            dcolumn.Caption = "年份";
            dtable.Columns.Add(dcolumn);

            dcolumn = new DataColumn();
            dcolumn.DataType = System.Type.GetType("System.String");
            dcolumn.ColumnName = "yd";
            dcolumn.Caption = "月份";
            dtable.Columns.Add(dcolumn);

            return dtable;

        }
        catch (Exception e)
        {
            // Reports the failure the same way as the query code and returns null, which makes
            // every caller skip binding.
            NameTextBox.Text = e.Message;
            return null;
        }
    }

    /// <summary>
    /// Paging handler for AttendanceGrid: the grid holds no data across postbacks, so each page
    /// change rebuilds the table.
    /// </summary>
    protected void gv_ygkq_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        // Must be set before the rebind so DataBind shows the requested page of the rebuilt table.
        this.AttendanceGrid.PageIndex = e.NewPageIndex;
        // Reruns the query with the controls' current values; if the user changed a filter without
        // clicking query, the new page comes from the new filter.
        this.Btn_cx_Click(null, null);
    }


    protected void Btn_cx_dy_Click(object sender, EventArgs e)
    {
        // Passes the element id "printArea" and this page to LayerScript.print; the markup region
        // with that id is what gets printed.
        LayerScript.print("printArea", this);
    }
}
