"""The two library parts: UserDataPager (PagerExample.aspx) and LayerScript (LayerExample.aspx)."""
import json
import os
import re
import subprocess

from conftest import ROOT, Browser

TIPS_PAGE = """<%@ Page Language="C#" AutoEventWireup="true" %>
<script runat="server">
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Request.QueryString["bt"] == null) LayerScript.wmmt("0.8", "1", "500", this);
        else LayerScript.wmmt("0.8", "1", "500", "btn: ['OK']", this);
    }
</script>
<form id="form1" runat="server"></form>"""

# Runs a page's script with layer and jQuery stood in for, hovers over the icon, leaves it, and
# prints the tooltip opened, the close delay and the tooltip closed.
TIPS_RUN = """const vm = require('vm'), seen = [], on = {};
const ctx = vm.createContext({
    layer: { ready: f => f(), tips: (text, el, opts) => (seen.push([text, opts]), 7), close: i => seen.push(i) },
    $: () => ({ hover: f => on.hover = f, mouseleave: f => on.leave = f, attr: name => name }),
    setTimeout: (code, ms) => (seen.push(ms), vm.runInContext(code, ctx)) });
vm.runInContext(require('fs').readFileSync(0, 'utf8'), ctx);
on.hover.call({}); on.leave();
console.log(JSON.stringify(seen));"""


def test_pager_moves_through_the_departments(site):
    site.sql("INSERT INTO Wy_bm (bm) VALUES " + ", ".join("('翻页部%02d')" % k for k in range(12)))
    ids = [r[0] for r in site.sql("SELECT ID FROM Wy_bm ORDER BY ID")]
    last = (len(ids) + 4) // 5
    b = Browser()

    def shows(page, k):
        assert [page.text("Pager_" + l) for l in ("lblCurrentPage", "lblcount", "lbldatanum")] == [str(k), str(last), str(len(ids))]
        grid = re.search(r'id="DepartmentGrid".*?</table>', page.body, re.S).group(0)
        assert re.findall(r"<tr>\s*<td>(\d+)</td>", grid) == ids[5 * (k - 1):5 * k]
        # Previous and first are links only past page 1, next and last only before the last page.
        assert ("Pager$lbtnPrevious" in page.body, "Pager$lbtnNext" in page.body) == (k > 1, k < last)
        return page

    page = shows(b.get("/PagerExample.aspx"), 1)
    page = shows(b.post(page, target="Pager$lbtnNext"), 2)
    shows(Browser().get("/PagerExample.aspx"), 1)  # another visitor's pager moves on its own
    page = shows(b.post(page, target="Pager$lbtnNext"), 3)
    page = shows(b.post(page, target="Pager$lbtnPrevious"), 2)
    page = shows(b.post(page, target="Pager$lbtnLast"), last)
    shows(b.post(page, target="Pager$lbtnFirst"), 1)


def test_layer_example_registers_only_the_first_script(site):
    b = Browser()
    body = b.get("/LayerExample.aspx").body
    scripts = re.findall(r"<script type='text/javascript'>(.*?)</script>", body, re.S)
    assert len(scripts) == 1 and "layer.tips" not in body
    assert re.search(r"layer\.msg\('欢迎使用 (\\u0027|\\')考勤\1 系统', \{\s*time: 3000,\s*offset: '100px'", scripts[0])
    for src in ("/node_modules/jquery/dist/jquery.min.js", "/node_modules/layer-src/dist/layer.js"):
        assert '<script src="%s"></script>' % src in body and b.get(src).status == 200


def test_layer_tooltips_open_and_close(site):
    path = os.path.join(ROOT, "site", "LayerTips.aspx")
    with open(path, "w") as f:
        f.write(TIPS_PAGE)
    try:
        for query in ("", "?bt=1"):  # both overloads of wmmt
            script, = re.findall(r"<script type='text/javascript'>(.*?)</script>", Browser().get("/LayerTips.aspx" + query).body, re.S)
            run = subprocess.run(["node", "-e", TIPS_RUN], input=script, capture_output=True, text=True)
            assert run.returncode == 0, run.stderr
            assert json.loads(run.stdout) == [["btitle", {"tips": [1, "rgba(0,0,0,0.8)"], "time": 0}], 500, 7]
    finally:
        os.remove(path)
