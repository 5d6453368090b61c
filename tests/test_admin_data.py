"""Admin data pages: departments, clock windows, staff (jcxxsz.aspx) and statistics (tjkq.aspx)."""
import datetime
import html
import re

from conftest import CLI, SRV_IP, Browser

JC, TJ = "/admin/jcxxsz.aspx", "/admin/gly/tjkq.aspx"


def rows(page, grid):
    """Cell texts of the grid's data rows (the pager row left out)."""
    table = re.search(r'<table[^>]*id="%s".*?</table>' % grid, page.body, re.S)
    table = table.group(0) if table else ""
    return [[html.unescape(re.sub(r"<[^>]+>", "", c)).strip() for c in re.findall(r"<td[^>]*>(.*?)</td>", r, re.S)]
            for r in re.findall(r"<tr[^>]*>(.*?)</tr>", table, re.S) if "<td" in r and "<table" not in r]


def test_departments_add_rename_delete_and_refresh(site, admin):
    # The shipped first department is the first row, and its add box is the one way to add more.
    page = admin.get(JC)
    assert [r[0] for r in rows(page, "GridView1")] == ["办公室"]
    row = "GridView1$ctl02$"
    for name, msg in (("  ", "更改失败:部门名称不能为空"), ("办公室", "该货物品牌已存在！"),
                      ("研发部", "研发部添加完成！"), ("部门乙", "部门乙添加完成！")):
        assert admin.post(page, **{row + "txt_cx": name, row + "btn_tj": "添加部门"}).text("Lbl_bm_ts") == msg
    page = admin.post(page, "Btn_sxzt")
    assert page.text("Lbl_bm_ts") == "刷新完成！"
    assert [r[0] for r in rows(page, "GridView1")] == ["办公室", "研发部", "部门乙"]

    row = "GridView1$ctl04$"
    bid = site.sql("SELECT ID FROM Wy_bm WHERE bm = '部门乙'")[0][0]
    bm = lambda: site.sql("SELECT bm FROM Wy_bm WHERE ID = @id", id=bid)
    edit = admin.post(page, target="GridView1", argument="Edit$2")
    assert edit.fields()[row + "ctl00"] == "部门乙"
    update = re.search(r"__doPostBack\(&#39;([^&]+)&#39;,&#39;&#39;\)\">更新", edit.body).group(1)
    for name, msg in (("", "更改失败:部门名称不能为空"), ("研发部", "该货物品牌已存在！")):
        assert admin.post(edit, target=update, **{row + "ctl00": name}).text("Lbl_bm_ts") == msg
    assert bm() == [["部门乙"]]
    assert admin.post(edit, target=update, **{row + "ctl00": "部门丙"}).text("Lbl_bm_ts") == "更改完成！"
    assert bm() == [["部门丙"]]
    gone = admin.post(page, target="GridView1", argument="Delete$2")
    assert gone.text("Lbl_bm_ts") == "删除完成！" and bm() == []

    # Both departments in both tabs of Default.aspx; another computer registers into 研发部.
    emp = Browser(CLI, SRV_IP)
    home = emp.get("/Default.aspx")
    assert home.options("ddp_khbm") == home.options("ddp_kh_bm") == ["办公室", "研发部"]
    reg = emp.post(home, "btn_tjsq", tbx_xm="研发员", ddp_khbm=home.option_values("ddp_khbm")[1])
    assert reg.text("Lbl_ts").startswith("添加数据成功")
    assert "研发员" not in [r[1] for r in rows(gone, "gv_yggl")]
    fresh = admin.post(gone, "Btn_sxzt")
    assert ["研发员", "研发部"] in [r[1:3] for r in rows(fresh, "gv_yggl")]
    assert [r[0] for r in rows(fresh, "GridView1")] == ["办公室", "研发部"]


def test_department_paging(site, admin):
    site.sql("INSERT INTO Wy_bm (bm) VALUES " + ", ".join("('分页部%02d')" % k for k in range(11)))
    names = [r[0] for r in site.sql("SELECT bm FROM Wy_bm ORDER BY ID")]
    page = admin.post(admin.get(JC), target="GridView1", argument="Page$2")
    assert [r[0] for r in rows(page, "GridView1")] == names[10:20]


def test_clock_windows_saved_and_used_by_clock_in(site, admin):
    page = admin.get(JC)
    for pairs, hours in (("ss_ks ss_js sx_ks sx_js", range(12)), ("xs_ks xs_js xx_ks xx_js", range(12, 24))):
        for p in pairs.split():
            assert page.options("ddp_%sa" % p) == [str(h) for h in hours]
            assert page.options("ddp_%sb" % p) == [str(m) for m in range(60)]
    # A window from the start to the end of the current hour, in the list pair that can hold it.
    h = datetime.datetime.now().hour
    am, pm = (h, 13) if h < 12 else (8, h)
    times = dict(ss_ks=(am, 0), ss_js=(am, 59), sx_ks=(10, 11), sx_js=(11, 12),
                 xs_ks=(pm, 0), xs_js=(pm, 59), xx_ks=(20, 21), xx_js=(22, 23))
    chosen = {"ddp_%s%s" % (k, ab): str(v[n]) for k, v in times.items() for n, ab in enumerate("ab")}
    assert admin.post(page, "Btn_szsj", **chosen).text("Lbl_szsj_ts") == "设置成功！"
    stored = site.sql("SELECT TOP 1 Swsb1, Swsb2, Swxb1, Swxb2, Xwsb1, Xwsb2, Xwxb1, Xwxb2 FROM Wy_kqsj ORDER BY ID")[0]
    assert [tuple(map(int, re.search(r"(\d+):(\d+):\d+$", v).groups())) for v in stored] == list(times.values())
    assert chosen.items() <= admin.get(JC).fields().items()

    site.sql("UPDATE Wy_user SET Mac = NULL")  # one registration a computer: free this client's
    emp = Browser(CLI, SRV_IP)
    reg = emp.post(emp.get("/Default.aspx"), "btn_tjsq", tbx_xm="打卡员")
    assert reg.text("Lbl_ts").startswith("添加数据成功")
    site.sql("UPDATE Wy_user SET Issh = 1 WHERE Xm = '打卡员'")
    assert emp.post(reg, "btn_kq", tbx_kh_xm="打卡员").text("Lbl_kq_ts") == "操作成功"
    col = "swsb" if h < 12 else "xwsb"
    assert site.sql("SELECT COUNT(*) FROM Wy_ygkq WHERE xm = '打卡员' AND %s IS NOT NULL" % col) == [["1"]]


def test_staff_grid_approval_and_delete(site, admin):
    site.sql("INSERT INTO Wy_bm (bm) VALUES ('人事部'); INSERT INTO Wy_user (Xm, Bmid, Issh) "
             "SELECT '员工丙', ID, 0 FROM Wy_bm WHERE bm = '人事部' UNION ALL SELECT '员工丁', ID, 1 FROM Wy_bm WHERE bm = '人事部'")
    page = admin.get(JC)
    staff = {r[1]: (n, r) for n, r in enumerate(rows(page, "gv_yggl"))}
    (i, c), (j, d) = staff["员工丙"], staff["员工丁"]
    assert c[2] == d[2] == "人事部"
    box = "gv_yggl$ctl%02d$Cbx_ygsh" % (i + 2)
    assert box not in page.fields() and "gv_yggl$ctl%02d$Cbx_ygsh" % (j + 2) in page.fields()
    issh = lambda: site.sql("SELECT Issh FROM Wy_user WHERE ID = @id", id=c[0])[0][0]
    on = admin.post(page, target=box, **{box: "on"})
    assert issh() == "True" and "审核状态修改成功" in on.body
    admin.post(on, target=box, **{box: None})
    assert issh() == "False"

    link = re.search(r"<a[^>]*gv_yggl&#39;,&#39;Delete\$%d[^>]*>" % i, page.body).group(0)
    assert "return confirm(" in link
    gone = admin.post(page, target="gv_yggl", argument="Delete$%d" % i)
    assert gone.text("Lbl_bm_ts") == "删除员工完成！" and "员工丙" not in [r[1] for r in rows(gone, "gv_yggl")]
    assert site.sql("SELECT COUNT(*) FROM Wy_user WHERE Xm IN ('员工丙', '员工丁')") == [["1"]]


def kq(xm, bm, year, month, *clocks):
    """A Wy_ygkq row's VALUES text; clocks are 1/0 for swsb, swxb, xwsb, xwxb."""
    t = ", ".join("'%d-%02d-01 08:00:00'" % (year, month) if c else "NULL" for c in clocks)
    return "(0, %s, '%s', '%s', %d, %d)" % (t, xm, bm, year, month)


def test_attendance_statistics_filters(site, admin):
    y = datetime.date.today().year - 1
    site.sql("INSERT INTO Wy_bm (bm) VALUES ('统计一部'), ('统计二部'); "
             "INSERT INTO Wy_ygkq (yhid, swsb, swxb, xwsb, xwxb, xm, bm, khn, khy) VALUES "
             + ", ".join((kq("统计甲", "统计一部", y, 3, 1, 1, 1, 1), kq("统计甲", "统计一部", y, 3, 1, 0, 0, 0),
                          kq("统计甲", "统计一部", y, 4, 1, 1, 0, 0), kq("统计乙", "统计二部", y, 3, 0, 0, 0, 1),
                          kq("统计甲", "统计一部", y + 1, 3, 1, 1, 1, 1))))
    page = admin.get(TJ)
    a_all = ["统计甲", "统计一部", str(y), "全部", "3天", "2天", "1天", "1天"]
    b_all = ["统计乙", "统计二部", str(y), "全部", "0天", "0天", "0天", "1天"]
    a3, b3 = a_all[:3] + ["3", "2天", "1天", "1天", "1天"], b_all[:3] + ["3"] + b_all[4:]
    for name, month, dept, want in (
            ("", "全部", "统计一部", [a_all]), ("", "全部", "全部", [a_all, b_all]),
            ("", "3", "统计一部", [a3]), ("", "3", "全部", [a3, b3]),
            ("统计甲", "全部", "统计一部", [a_all]), ("统计甲", "全部", "全部", [a_all]),
            ("统计乙", "3", "统计二部", [b3]), ("统计甲", "4", "全部", [a_all[:3] + ["4", "1天", "1天", "0天", "0天"]]),
            ("统计甲", "全部", "统计二部", []), ("", "5", "统计一部", [])):
        got = admin.post(page, "Btn_cx", YearDropDown=str(y), MonthDropDown=month, DepartmentDropDown=dept, NameTextBox=name)
        assert sorted(r[1:] for r in rows(got, "AttendanceGrid")) == sorted(want), (name, month, dept)


def test_attendance_paging_and_print(site, admin):
    y = datetime.date.today().year
    site.sql("INSERT INTO Wy_bm (bm) VALUES ('统计分页部'); INSERT INTO Wy_ygkq (yhid, swsb, swxb, xwsb, xwxb, xm, bm, khn, khy) VALUES "
             + ", ".join(kq("分页员%02d" % k, "统计分页部", y, 1, 1, 0, 0, 0) for k in range(11)))
    first = admin.post(admin.get(TJ), "Btn_cx", DepartmentDropDown="统计分页部")
    second = admin.post(first, target="AttendanceGrid", argument="Page$2")
    one, two = rows(first, "AttendanceGrid"), rows(second, "AttendanceGrid")
    assert len(one) == 10 and [r[0] for r in two] == ["11"]
    assert sorted(r[1] for r in one + two) == ["分页员%02d" % k for k in range(11)]

    printed = admin.post(second, "Btn_cx_dy")
    assert "<script type='text/javascript'>$('#printArea').printThis();</script>" in printed.body
    assert re.search(r'<div id="printArea">\s*<div>\s*<table[^>]*id="AttendanceGrid"', printed.body)
    for src in ("/node_modules/jquery/dist/jquery.min.js", "/node_modules/print-this/printThis.js"):
        assert '<script src="%s"></script>' % src in printed.body and admin.get(src).status == 200
