"""SQL Server stand-in: departments put in through it show on Default.aspx and outlive a restart."""
from conftest import Browser


def test_departments_show_in_both_lists_and_survive_restart(site):
    for name in ("生产部", "财务部"):
        site.sql("INSERT INTO Wy_bm (bm) VALUES (@bm)", bm=name)
    for restart in (False, True):
        if restart:
            site.stop()
            site.start()
        page = Browser().get("/Default.aspx")
        for select in ("ddp_khbm", "ddp_kh_bm"):
            assert {"生产部", "财务部"} <= set(page.options(select))
