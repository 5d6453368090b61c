// Control declarations for the markup of this page.
public partial class admin_gly_tjkq
{
    protected global::System.Web.UI.WebControls.DropDownList YearDropDown;
    protected global::System.Web.UI.WebControls.DropDownList MonthDropDown;
    protected global::System.Web.UI.WebControls.DropDownList DepartmentDropDown;
    protected global::System.Web.UI.WebControls.TextBox NameTextBox;
    protected global::System.Web.UI.WebControls.GridView AttendanceGrid;
}
