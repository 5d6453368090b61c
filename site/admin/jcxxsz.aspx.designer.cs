// Control declarations for the markup of this page.
public partial class admin_jcxxsz
{
    protected global::System.Web.UI.WebControls.GridView GridView1;
    protected global::System.Web.UI.WebControls.Label Lbl_bm_ts;
    protected global::System.Web.UI.WebControls.DropDownList ddp_ss_ksa;
    protected global::System.Web.UI.WebControls.DropDownList ddp_ss_ksb;
    protected global::System.Web.UI.WebControls.DropDownList ddp_ss_jsa;
    protected global::System.Web.UI.WebControls.DropDownList ddp_ss_jsb;
    protected global::System.Web.UI.WebControls.DropDownList ddp_sx_ksa;
    protected global::System.Web.UI.WebControls.DropDownList ddp_sx_ksb;
    protected global::System.Web.UI.WebControls.DropDownList ddp_sx_jsa;
    protected global::System.Web.UI.WebControls.DropDownList ddp_sx_jsb;
    protected global::System.Web.UI.WebControls.DropDownList ddp_xs_ksa;
    protected global::System.Web.UI.WebControls.DropDownList ddp_xs_ksb;
    protected global::System.Web.UI.WebControls.DropDownList ddp_xs_jsa;
    protected global::System.Web.UI.WebControls.DropDownList ddp_xs_jsb;
    protected global::System.Web.UI.WebControls.DropDownList ddp_xx_ksa;
    protected global::System.Web.UI.WebControls.DropDownList ddp_xx_ksb;
    protected global::System.Web.UI.WebControls.DropDownList ddp_xx_jsa;
    protected global::System.Web.UI.WebControls.DropDownList ddp_xx_jsb;
    protected global::System.Web.UI.WebControls.Label Lbl_szsj_ts;
    protected global::System.Web.UI.WebControls.GridView gv_yggl;
}
