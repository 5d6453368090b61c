// Stand-in for AjaxControlToolkit's TabContainer and TabPanel (the toolkit is not served by NuGet
// here). It renders every panel under its header, so each tab's controls can be reached without
// the toolkit's client script; ActiveTabIndex only marks the active header.
using System;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace AjaxControlToolkit
{
    [ParseChildren(false), PersistChildren(true)]
    public class TabContainer : WebControl
    {
        public event EventHandler ActiveTabChanged;

        public int ActiveTabIndex
        {
            get { return (int)(ViewState["ActiveTabIndex"] ?? 0); }
            set
            {
                if (value == ActiveTabIndex) return;
                ViewState["ActiveTabIndex"] = value;
                // In this stub, setting a different index raises ActiveTabChanged at once and
                // accepts any value. The toolkit checks the index against its tabs and raises the
                // event only from postback data when the client switches tabs.
                if (ActiveTabChanged != null) ActiveTabChanged(this, EventArgs.Empty);
            }
        }

        protected override HtmlTextWriterTag TagKey
        {
            get { return HtmlTextWriterTag.Div; }
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            int index = 0;
            foreach (Control child in Controls)
            {
                TabPanel panel = child as TabPanel;
                if (panel == null) { child.RenderControl(writer); continue; }
                writer.AddAttribute(HtmlTextWriterAttribute.Class, index++ == ActiveTabIndex ? "ajax__tab_header ajax__tab_active" : "ajax__tab_header");
                writer.RenderBeginTag(HtmlTextWriterTag.H3);
                writer.WriteEncodedText(panel.HeaderText);
                writer.RenderEndTag();
                panel.RenderControl(writer);
            }
        }
    }

    [ParseChildren(true), PersistChildren(false)]
    public class TabPanel : WebControl
    {
        public string HeaderText { get; set; }

        [PersistenceMode(PersistenceMode.InnerProperty), TemplateInstance(TemplateInstance.Single)]
        public ITemplate ContentTemplate { get; set; }

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            if (ContentTemplate != null) ContentTemplate.InstantiateIn(this);
        }

        protected override HtmlTextWriterTag TagKey
        {
            get { return HtmlTextWriterTag.Div; }
        }
    }
}
