"""Issue "The two library parts": UserDataPager (PagerExample.aspx) and layeriujq (LayerExample.aspx)."""
import re

from conftest import Browser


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
        assert ("Pager$lbtnForward" in page.body, "Pager$lbtnBackwards" in page.body) == (k > 1, k < last)
        return page

    page = shows(b.get("/PagerExample.aspx"), 1)
    page = shows(b.post(page, target="Pager$lbtnBackwards"), 2)
    page = shows(b.post(page, target="Pager$lbtnForward"), 1)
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
