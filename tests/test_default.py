"""Employee jobs on Default.aspx and hqremetomac.aspx, from two computers: the server's own
loopback and a second host whose MAC the server finds in its ARP table."""
import re

import pytest

from conftest import CLI, CLI_IP, CLI_MAC, SRV_EXT, SRV_IP, Browser

WINDOWS = ("Swsb", "Swxb", "Xwsb", "Xwxb")


def second_computer():
    return Browser(CLI, SRV_IP)


def set_windows(site, open_one=None):
    """Every clock window closed (start after end), but open_one, which holds the whole day."""
    for w in WINDOWS:
        start, end = ("00:00", "23:59") if w == open_one else ("23:59", "00:00")
        site.sql("UPDATE Wy_kqsj SET %s1 = @a, %s2 = @b" % (w, w), a="1900-01-01 " + start, b="1900-01-01 " + end)


def post(b, button, box, select, label, name, department):
    page = b.get("/Default.aspx")
    value = page.option_values(select)[page.options(select).index(department)]
    return b.post(page, button, **{box: name, select: value}).text(label)


def request(b, name, department):
    return post(b, "btn_tjsq", "tbx_xm", "ddp_khbm", "Lbl_ts", name, department)


def clock_in(b, name, department):
    return post(b, "btn_kq", "tbx_kh_xm", "ddp_kh_bm", "Lbl_kq_ts", name, department)


@pytest.fixture
def departments(site):
    """Two departments and no staff yet, so each computer may register once."""
    if not site.sql("SELECT ID FROM Wy_bm WHERE bm = '一车间'"):
        for name in ("一车间", "二车间"):
            site.sql("INSERT INTO Wy_bm (bm) VALUES (@bm)", bm=name)
    site.sql("DELETE FROM Wy_user")


def test_internal_addresses_only(site):
    for b, internal in ((second_computer(), True), (Browser(CLI, SRV_EXT), False), (Browser(host="[::1]"), True)):
        page = b.get("/Default.aspx")
        assert page.text("Lbl_ts") == page.text("Lbl_kq_ts") == ("" if internal else "请使用内部网络IP")
        assert ("disabled" in re.search(r'<input[^>]*id="btn_kq"[^>]*>', page.body).group(0)) != internal


def test_registration_request(site, departments):
    local, remote = Browser(), second_computer()
    assert request(remote, "", "一车间") == "姓名不能为空"
    assert request(remote, "赵一", "一车间").startswith("添加数据成功")
    (issh, mac), = site.sql("SELECT Issh, Mac FROM Wy_user WHERE Xm = '赵一'")
    assert issh == "False" and mac and CLI_MAC.replace(":", "-").upper() not in mac
    assert request(remote, "钱二", "二车间") == "添加数据失败。"  # same computer
    assert request(local, "钱二", "二车间") == "获取工作站物理地址失败,无法注册系统"  # loopback: no MAC
    site.sql("UPDATE Wy_user SET Mac = NULL")  # as if the second computer were another one
    assert request(remote, "赵一", "一车间") == "添加数据失败。"  # same name, same department
    assert request(remote, "赵一", "二车间").startswith("添加数据成功")
    assert len(site.sql("SELECT ID FROM Wy_user")) == 2


def test_clock_in(site, departments):
    b = second_computer()
    request(b, "孙三", "二车间")
    set_windows(site, "Swsb")
    assert clock_in(b, "孙三", "二车间") == "请确认姓名与经理修机密码是否匹配"  # not approved
    site.sql("UPDATE Wy_user SET Issh = 1 WHERE Xm = '孙三'")
    site.sql("INSERT INTO Wy_ygkq (yhid, swsb, xm, bm, khn, khy, khxqj) SELECT ID, '2000-01-03 08:00:00', Xm, "
             "'二车间', 2000, 1, '星期一' FROM Wy_user WHERE Xm = '孙三'")  # a day with one punch only
    old = site.sql("SELECT MAX(ID) FROM Wy_ygkq")[0][0]
    assert clock_in(b, "", "二车间") == "姓名不能为空"
    assert clock_in(b, "无名", "二车间") == "请确认姓名与经理修机密码是否匹配"
    assert clock_in(Browser(), "孙三", "二车间") == "请确认姓名与经理修机密码是否匹配"  # other computer
    assert clock_in(b, "孙三", "一车间") == "请确认姓名与经理修机密码是否匹配"
    assert clock_in(b, "孙三", "二车间") == "操作成功"
    set_windows(site, "Swxb")
    assert clock_in(b, "孙三", "二车间") == "操作成功"  # the open record's next field
    rows = site.sql("SELECT swsb IS NOT NULL, swxb IS NOT NULL, xwsb, xm, bm FROM Wy_ygkq WHERE xm = '孙三' AND ID <> @old", old=old)
    assert rows == [["1", "1", "NULL", "孙三", "二车间"]]
    assert site.sql("SELECT swxb, xwsb, xwxb FROM Wy_ygkq WHERE ID = @old", old=old) == [["NULL"] * 3]
    set_windows(site)
    assert clock_in(b, "孙三", "二车间") == "无考勤时间"


def test_unregistered_use_is_counted_and_refused_at_twenty(site, departments):
    b = second_computer()
    request(b, "赵一", "一车间")
    site.sql("UPDATE Wy_user SET Issh = 1, Dlcs = 18 WHERE Xm = '赵一'")
    set_windows(site, "Xwsb")
    assert clock_in(b, "赵一", "一车间") == "操作成功"
    assert clock_in(b, "赵一", "一车间") == "错误次数过多请使用指定电脑登入"
    assert site.sql("SELECT Dlcs FROM Wy_user WHERE Xm = '赵一'") == [["20"]]


def test_visitor_mac_address(site):
    assert second_computer().get("/hqremetomac.aspx").body.startswith(
        "0:%s:%s<" % (CLI_IP, CLI_MAC.replace(":", "-").upper()))
    assert Browser().get("/hqremetomac.aspx").body.startswith("fail:目标IP地址和本地IP地址一样")
