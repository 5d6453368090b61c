"""Administrator sign-in and sign-out, adminlogin.aspx's password and profile, zxrjzc.aspx."""
from conftest import SRV, Browser, sh


def test_sign_in_and_out(site):
    b = Browser()
    page = b.get("/admin/login.aspx")
    assert b.post(page, "btn_dl", tbx_yhm="admin", tbx_mm="wrong").text("Lbl_ts") == "用户名或密码错误"
    assert b.post(page, "btn_dl", tbx_yhm="admin", tbx_mm="").text("Lbl_ts") == "用户名和密码不能为空"
    assert b.sign_in().location.endswith("/admin/adminlogin.aspx")
    assert "管理员：</b>admin" in b.get("/admin/adminlogin.aspx").body
    assert b.get("/admin/gly/zx.aspx").location == "/admin/login.aspx"
    for path in ("/admin/adminlogin.aspx", "/admin/jcxxsz.aspx", "/admin/gly/tjkq.aspx"):
        assert b.get(path).location.endswith("/admin/login.aspx")


def change_password(b, old, new, confirm):
    page = b.get("/admin/adminlogin.aspx")
    page = b.post(page, "btn_xgmm", OldPasswordBox=old, NewPasswordBox=new, ConfirmPasswordBox=confirm)
    return page.text("PasswordStatusLabel")


def test_change_password(admin):
    assert change_password(admin, "", "n", "n") == "原密码不能为空"
    assert change_password(admin, "admin123", "", "n") == "新密码一不能为空"
    assert change_password(admin, "admin123", "n", "") == "新密码二不能为空"
    assert change_password(admin, "admin123", "n1", "n2") == "新密码请确认两次密码相同"
    assert change_password(admin, "wrong", "n1", "n1") == "您的原密码输入有误"
    try:
        assert change_password(admin, "admin123", "secret9", "secret9") == "密码修改成功，请记住新密码！"
        assert Browser().sign_in("admin123").text("Lbl_ts") == "用户名或密码错误"
        assert Browser().sign_in("secret9").status == 302
    finally:
        change_password(admin, "secret9", "admin123", "admin123")


def test_change_profile(site, admin):
    page = admin.get("/admin/adminlogin.aspx")
    assert admin.post(page, "Btn_gly_xgzl", ProfileVerifyPasswordBox="").text("ProfileStatusLabel") == "登录验证码不可为空"
    assert admin.post(page, "Btn_gly_xgzl", tbx_gly_email="", ProfileVerifyPasswordBox="x").text("ProfileStatusLabel") == "邮箱不能为空"
    page = admin.post(page, "Btn_gly_xgzl", NameBox="王经理", tbx_gly_email="w@corp", ProfileVerifyPasswordBox="wrong")
    assert page.text("ProfileStatusLabel") == "您的登录验证码输入有误"
    page = admin.post(page, "Btn_gly_xgzl", NameBox="王经理", tbx_gly_email="w@corp", ProfileVerifyPasswordBox="admin123")
    assert page.text("ProfileStatusLabel") == "基本资料修改成功"
    assert site.sql("SELECT Xm, Email FROM Wy_admin WHERE Yhm = 'admin'") == [["王经理", "w@corp"]]


def test_registration_page_shows_machine_code_and_stores_code(site):
    site.stop()
    site.start()  # the machine code must show before Default.aspx was ever opened
    b = Browser()
    b.sign_in()
    page = b.get("/admin/zxrjzc.aspx")
    mac = sh("cat", "/sys/class/net/veth0/address", ns=SRV).strip().replace(":", "").upper()
    assert page.text("CodeBox") == mac
    assert b.post(page, "btn_zc", RegistrationCodeBox="").text("StatusLabel") == "您输入的注册码不能为空!"
    assert b.post(page, "btn_zc", RegistrationCodeBox="NOT-A-CODE").text("StatusLabel") == "注册成功!"
    assert site.sql("SELECT zcm FROM Wy_rjzc") == [["NOT-A-CODE"]]
    assert b.get("/admin/zxrjzc.aspx").text("CodeBox") == mac  # still unregistered
