<%@ Page Language="C#" AutoEventWireup="true" Inherits="hqremetomac" %>
<form id="form1" runat="server">
</form>
