"""The build: the pages answer through the real host; admin pages send visitors to sign in."""
from conftest import Browser


def test_pages_answer_and_admin_pages_redirect(site):
    b = Browser()
    page = b.get("/Default.aspx")
    assert page.status == 200 and "添加申请" in page.body and "考勤" in page.body
    assert 'id="btn_tjsq"' in page.body and 'id="btn_kq"' in page.body
    assert b.get("/hqremetomac.aspx").status == 200
    assert b.get("/WebClient_anti.aspx").status == 200
    for path in ("/admin/adminlogin.aspx", "/admin/jcxxsz.aspx", "/admin/zxrjzc.aspx",
                 "/admin/gly/tjkq.aspx", "/admin/gly/zx.aspx"):
        page = b.get(path)
        assert page.status == 302 and page.location.endswith("/admin/login.aspx"), path
