"""SQL Server stand-in: the departments it holds, the shipped first one included, show on
Default.aspx, and outlive a restart without the first data being applied twice."""
from conftest import Browser


def test_departments_show_in_both_lists_and_survive_restart(site):
    names = [r[0] for r in site.sql("SELECT bm FROM Wy_bm ORDER BY ID")]
    assert names[0] == "办公室"
    for restart in (False, True):
        if restart:
            site.stop()
            site.start()
        page = Browser().get("/Default.aspx")
        for select in ("ddp_khbm", "ddp_kh_bm"):
            assert page.options(select) == names
