<%@ Page Language="C#" AutoEventWireup="true" Inherits="admin_gly_zx" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>注销</title>
</head>
<body>
    <form id="form1" runat="server">
    </form>
</body>
</html>
