<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserDataPager" %>
共<asp:Label ID="lbldatanum" runat="server" />条记录，每页<asp:Label ID="lblnum" runat="server" />条，
第<asp:Label ID="lblCurrentPage" runat="server" />/<asp:Label ID="lblcount" runat="server" />页
<asp:LinkButton ID="lbtnFirst" runat="server" Text="首页" Enabled="false" OnClick="lbtnFirst_Click" />
<asp:LinkButton ID="lbtnPrevious" runat="server" Text="上一页" Enabled="false" OnClick="lbtnPrevious_Click" />
<asp:LinkButton ID="lbtnNext" runat="server" Text="下一页" OnClick="lbtnNext_Click" />
<asp:LinkButton ID="lbtnLast" runat="server" Text="末页" OnClick="lbtnLast_Click" />
