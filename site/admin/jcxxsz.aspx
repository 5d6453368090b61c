<%@ Page Language="C#" AutoEventWireup="true" Inherits="admin_jcxxsz" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>基础信息设置</title>
</head>
<body>
    <form id="form1" runat="server">
        <h2>基础信息设置</h2>
        <p><a href="adminlogin.aspx">返回管理首页</a></p>

        <h3>部门管理</h3>
        <asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="False" DataKeyNames="ID"
            AllowPaging="True" PageSize="10"
            OnRowDeleting="GridView1_RowDeleting" OnRowEditing="GridView1_RowEditing"
            OnRowUpdating="GridView1_RowUpdating" OnRowDataBound="GridView1_RowDataBound"
            OnRowCancelingEdit="GridView1_RowCancelingEdit" OnRowCommand="GridView1_RowCommand"
            OnPageIndexChanging="GridView1_PageIndexChanging">
            <Columns>
                <asp:BoundField DataField="bm" HeaderText="部门名称" />
                <asp:CommandField ShowEditButton="True" ShowDeleteButton="True" HeaderText="操作"
                    EditText="编辑" UpdateText="更新" CancelText="取消" DeleteText="删除" />
                <asp:TemplateField HeaderText="添加部门">
                    <ItemTemplate>
                        <asp:TextBox ID="txt_cx" runat="server"></asp:TextBox>
                        <asp:Button ID="btn_tj" runat="server" CommandName="Insert"
                            CommandArgument='<%# Container.DisplayIndex %>' Text="添加部门" />
                    </ItemTemplate>
                </asp:TemplateField>
            </Columns>
        </asp:GridView>
        <asp:Label ID="Lbl_bm_ts" runat="server" ForeColor="Red"></asp:Label>
        <asp:Button ID="Btn_sxzt" runat="server" Text="刷新" OnClick="Btn_sxzt_Click" />

        <h3>考勤时间设置</h3>
        <table>
            <tr>
                <td>上午上班：</td>
                <td><asp:DropDownList ID="ddp_ss_ksa" runat="server"></asp:DropDownList>时<asp:DropDownList ID="ddp_ss_ksb" runat="server"></asp:DropDownList>分</td>
                <td>至</td>
                <td><asp:DropDownList ID="ddp_ss_jsa" runat="server"></asp:DropDownList>时<asp:DropDownList ID="ddp_ss_jsb" runat="server"></asp:DropDownList>分</td>
            </tr>
            <tr>
                <td>上午下班：</td>
                <td><asp:DropDownList ID="ddp_sx_ksa" runat="server"></asp:DropDownList>时<asp:DropDownList ID="ddp_sx_ksb" runat="server"></asp:DropDownList>分</td>
                <td>至</td>
                <td><asp:DropDownList ID="ddp_sx_jsa" runat="server"></asp:DropDownList>时<asp:DropDownList ID="ddp_sx_jsb" runat="server"></asp:DropDownList>分</td>
            </tr>
            <tr>
                <td>下午上班：</td>
                <td><asp:DropDownList ID="ddp_xs_ksa" runat="server"></asp:DropDownList>时<asp:DropDownList ID="ddp_xs_ksb" runat="server"></asp:DropDownList>分</td>
                <td>至</td>
                <td><asp:DropDownList ID="ddp_xs_jsa" runat="server"></asp:DropDownList>时<asp:DropDownList ID="ddp_xs_jsb" runat="server"></asp:DropDownList>分</td>
            </tr>
            <tr>
                <td>下午下班：</td>
                <td><asp:DropDownList ID="ddp_xx_ksa" runat="server"></asp:DropDownList>时<asp:DropDownList ID="ddp_xx_ksb" runat="server"></asp:DropDownList>分</td>
                <td>至</td>
                <td><asp:DropDownList ID="ddp_xx_jsa" runat="server"></asp:DropDownList>时<asp:DropDownList ID="ddp_xx_jsb" runat="server"></asp:DropDownList>分</td>
            </tr>
        </table>
        <asp:Button ID="Btn_szsj" runat="server" Text="保存时间" OnClick="Btn_szsj_Click" />
        <asp:Label ID="Lbl_szsj_ts" runat="server" ForeColor="Red"></asp:Label>

        <h3>员工管理</h3>
        <asp:GridView ID="gv_yggl" runat="server" AutoGenerateColumns="False" DataKeyNames="ID"
            AllowPaging="True" PageSize="10"
            OnRowDeleting="gv_yggl_RowDeleting" OnRowDataBound="gv_yggl_RowDataBound"
            OnRowCommand="gv_yggl_RowCommand" OnPageIndexChanging="gv_yggl_PageIndexChanging">
            <Columns>
                <asp:BoundField DataField="ID" HeaderText="编号" ReadOnly="True" />
                <asp:BoundField DataField="Xm" HeaderText="姓名" />
                <asp:BoundField DataField="bm" HeaderText="部门" />
                <asp:TemplateField HeaderText="审核">
                    <ItemTemplate>
                        <asp:CheckBox ID="Cbx_ygsh" runat="server" Text="审核" AutoPostBack="True"
                            Checked='<%# Eval("Issh") != null && (bool)Eval("Issh") %>'
                            ToolTip='<%# Container.DisplayIndex %>'
                            OnCheckedChanged="Cbx_ygsh_CheckedChanged" />
                    </ItemTemplate>
                </asp:TemplateField>
                <asp:CommandField ShowDeleteButton="True" ButtonType="Link" HeaderText="删除" DeleteText="删除" />
            </Columns>
        </asp:GridView>
    </form>
</body>
</html>
