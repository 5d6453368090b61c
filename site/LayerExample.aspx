<%@ Page Language="C#" AutoEventWireup="true" %>
<%-- Example: LayerScript registers a layer message on the page; only its first call in a request emits a script. --%>
<script runat="server">
    protected void Page_Load(object sender, EventArgs e)
    {
        LayerScript.Msg("欢迎使用 '考勤' 系统", "3000", "'100px'", this);
        LayerScript.Tips("这条提示不会出现", "form1", this);
    }
</script>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>layer 示例</title>
    <script src="/node_modules/jquery/dist/jquery.min.js"></script>
    <script src="/node_modules/layer-src/dist/layer.js"></script>
</head>
<body>
    <form id="form1" runat="server"></form>
</body>
</html>
