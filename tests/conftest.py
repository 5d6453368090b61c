"""Starts the whole site (SQL Server stand-in, mono-fastcgi-server4, nginx) in a network namespace
of its own with a fresh data file, joined by a veth pair to a second namespace that stands for a
second computer, and gives the tests a browser-like client for WebForms pages."""
import ctypes
import html
import http.cookiejar
import os
import re
import subprocess
import tempfile
import urllib.parse
import urllib.request

import pytest

ROOT = os.path.dirname(os.path.dirname(os.path.abspath(__file__)))
NS = os.environ.get("WYKQ_TEST_NS", "wykq")
SRV, CLI = NS + "_srv", NS + "_cli"
SRV_IP, CLI_IP, CLI_MAC = "10.77.0.1", "10.77.0.2", "02:77:00:00:00:02"
SRV_EXT, CLI_EXT = "198.51.100.1", "198.51.100.2"  # the second computer again, from outside the private ranges
PORT = 8080
SQLPORT = re.search(r"Data Source=127.0.0.1,(\d+)", open(os.path.join(ROOT, "site/Web.config")).read()).group(1)
libc = ctypes.CDLL(None, use_errno=True)


def sh(*cmd, ns=None, **kw):
    return subprocess.run((["ip", "netns", "exec", ns] if ns else []) + list(cmd),
                          check=True, capture_output=True, text=True, **kw).stdout


class netns:
    """Runs the block in a network namespace, so the sockets it opens belong there."""
    def __init__(self, name):
        self.name = name

    def __enter__(self):
        self.back = os.open("/proc/self/ns/net", os.O_RDONLY)
        fd = os.open("/run/netns/" + self.name, os.O_RDONLY)
        assert libc.setns(fd, 0x40000000) == 0
        os.close(fd)

    def __exit__(self, *exc):
        libc.setns(self.back, 0x40000000)
        os.close(self.back)


class NoRedirect(urllib.request.HTTPRedirectHandler):
    def redirect_request(self, *args):
        return None


class Page:
    def __init__(self, path, status, location, body):
        self.path, self.status, self.location, self.body = path, status, location, body

    def text(self, id):
        """Text of the element with this id (a label's span, or a text box's value)."""
        m = re.search(r'<span id="%s"[^>]*>(.*?)</span>' % id, self.body, re.S)
        if m:
            return html.unescape(re.sub("<[^>]+>", "", m.group(1))).strip()
        m = re.search(r'<input[^>]*id="%s"[^>]*>' % id, self.body)
        return html.unescape(re.search(r'value="([^"]*)"', m.group(0)).group(1)) if m else None

    def select(self, name):
        return re.search(r'<select name="%s".*?</select>' % re.escape(name), self.body, re.S).group(0)

    def options(self, name):
        """Texts of a drop-down list's items."""
        return [html.unescape(t).strip() for t in re.findall(r"<option[^>]*>(.*?)</option>", self.select(name), re.S)]

    def option_values(self, name):
        return [html.unescape(v) for v in re.findall(r'<option[^>]*value="([^"]*)"', self.select(name))]

    def fields(self):
        """The values the browser would post: inputs, checked boxes and selected options."""
        values = {}
        for tag in re.findall(r"<input[^>]*>", self.body):
            a = dict(re.findall(r'(\w+)="([^"]*)"', tag))
            if "name" in a and (a.get("type", "text") not in ("submit", "checkbox") or "checked" in a):
                values[a["name"]] = html.unescape(a.get("value", "on" if "checked" in a else ""))
        for name, inner in re.findall(r'<select name="([^"]+)".*?>(.*?)</select>', self.body, re.S):
            opts = re.findall(r'<option([^>]*)value="([^"]*)"', inner)
            chosen = [v for attrs, v in opts if "selected" in attrs] or [v for _, v in opts[:1]]
            if chosen:
                values[name] = html.unescape(chosen[0])
        return values


class Browser:
    """A visitor with its own cookies, from the namespace and host given."""
    def __init__(self, ns=SRV, host="127.0.0.1"):
        self.ns, self.base = ns, "http://%s:%d" % (host, PORT)
        self.opener = urllib.request.build_opener(
            NoRedirect, urllib.request.HTTPCookieProcessor(http.cookiejar.CookieJar()))

    def open(self, path, data=None):
        with netns(self.ns):
            try:
                r = self.opener.open(self.base + path, data, timeout=120)
            except urllib.error.HTTPError as e:
                r = e
            body = r.read().decode("utf-8")
        page = Page(path, r.status, r.headers.get("Location"), body)
        assert "Application Exception" not in body and "Server Error" not in body, body[:3000]
        return page

    def get(self, path):
        return self.open(path)

    def post(self, page, button=None, target="", argument="", **fields):
        """Posts page's form back as a click on button, or as __doPostBack(target, argument)."""
        values = page.fields()
        values.update(__EVENTTARGET=target, __EVENTARGUMENT=argument)
        for name, value in fields.items():
            if value is None:
                values.pop(name, None)
            else:
                values[name] = value
        if button:
            values[button] = re.search(r'name="%s" value="([^"]*)"' % re.escape(button), page.body).group(1)
        action = html.unescape(re.search(r'<form[^>]*action="([^"]*)"', page.body).group(1))
        return self.open(urllib.parse.urljoin(page.path, action), urllib.parse.urlencode(values).encode())

    def sign_in(self, password="admin123"):
        page = self.get("/admin/login.aspx")
        return self.post(page, "btn_dl", tbx_yhm="admin", tbx_mm=password)


class Site:
    def __init__(self, tmp):
        self.env = dict(os.environ, WYKQ_DATA=os.path.join(tmp, "wykq.db"), WYKQ_RUN=os.path.join(tmp, "run"),
                        WYKQ_HOST="0.0.0.0", WYKQ_PORT=str(PORT), WYKQ_FCGI_PORT="19000")
        self.sql_exe = os.path.join(tmp, "sql.exe")
        sh("mcs", "-r:System.Data", "-out:" + self.sql_exe, os.path.join(ROOT, "tests/sql.cs"))

    def start(self):
        sh("bash", os.path.join(ROOT, "run.sh"), "start", ns=SRV, env=self.env)

    def stop(self):
        sh("bash", os.path.join(ROOT, "run.sh"), "stop", env=self.env)

    def sql(self, text, **params):
        """Rows of a SQL text run through SqlClient and the SQL Server stand-in."""
        args = [a for k, v in params.items() for a in ("@" + k, str(v))]
        out = sh("mono", self.sql_exe, SQLPORT, text, *args, ns=SRV)
        return [line.split("|") for line in out.splitlines()]


@pytest.fixture(scope="session")
def site():
    for ns in (SRV, CLI):
        subprocess.run(["ip", "netns", "del", ns], capture_output=True)
        sh("ip", "netns", "add", ns)
        sh("ip", "link", "set", "lo", "up", ns=ns)
    sh("ip", "link", "add", "veth0", "netns", SRV, "type", "veth", "peer", "name", "veth1", "netns", CLI)
    sh("ip", "link", "set", "veth1", "address", CLI_MAC, ns=CLI)
    for ns, dev, ip in ((SRV, "veth0", SRV_IP), (CLI, "veth1", CLI_IP), (SRV, "veth0", SRV_EXT), (CLI, "veth1", CLI_EXT)):
        sh("ip", "addr", "add", ip + "/24", "dev", dev, ns=ns)
        sh("ip", "link", "set", dev, "up", ns=ns)
    with tempfile.TemporaryDirectory() as tmp:
        s = Site(tmp)
        s.start()
        try:
            yield s
        finally:
            s.stop()
            for ns in (SRV, CLI):
                subprocess.run(["ip", "netns", "del", ns], capture_output=True)


@pytest.fixture
def admin(site):
    """A browser signed in as the default administrator."""
    b = Browser()
    b.sign_in()
    return b
