<%@ Page Title="User" Language="C#" MasterPageFile="~/Site.Master" Inherits="EBSApp.User" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <asp:Label ID="lblColumn1" runat="server" Text="User Id" /> <asp:TextBox ID="txtuserId" runat="server" /><br />
    <asp:Label ID="Label1" runat="server" Text="Password" /> <asp:TextBox ID="txtPassword" runat="server" /><br />
    <asp:Label ID="Label2" runat="server" Text="Role" />
    <asp:DropDownList ID="ddlRole" runat="server">
        <asp:ListItem Value="1" Text="Admin" /><asp:ListItem Value="2" Text="User" />
    </asp:DropDownList><br />
    <asp:Label ID="Label5" runat="server" Text="Status" /> <asp:CheckBox ID="ChkStatus" runat="server" /><br />
    <asp:Button ID="CmdSave" runat="server" Text="Save" OnClick="CmdSave_Click" />
    <asp:Label ID="LblErrorMsg" runat="server" />
    <asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false" DataKeyNames="AutoID"
        OnRowEditing="GridView1_RowEditing" OnRowUpdating="GridView1_RowUpdating"
        OnRowCancelingEdit="GridView1_RowCancelingEdit" OnRowDeleting="GridView1_RowDeleting">
        <Columns>
            <asp:CommandField ShowEditButton="true" ShowDeleteButton="true" />
            <asp:TemplateField HeaderText="User Id">
                <ItemTemplate><%# Eval("UserId") %></ItemTemplate>
                <EditItemTemplate><asp:TextBox ID="txtUserName" runat="server" Text='<%# Eval("UserId") %>' /></EditItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="Password">
                <ItemTemplate><%# Eval("Password") %></ItemTemplate>
                <EditItemTemplate><asp:TextBox ID="txtPassword" runat="server" Text='<%# Eval("Password") %>' /></EditItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="Role">
                <ItemTemplate><%# Eval("Role") %></ItemTemplate>
                <EditItemTemplate>
                    <asp:DropDownList ID="ddlRole" runat="server" SelectedValue='<%# Eval("Role") %>'>
                        <asp:ListItem Value="1" Text="Admin" /><asp:ListItem Value="2" Text="User" />
                    </asp:DropDownList>
                </EditItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="Status">
                <ItemTemplate><%# Eval("Status") %></ItemTemplate>
                <EditItemTemplate><asp:CheckBox ID="chkEditStatus" runat="server" Checked='<%# Eval("Status") %>' /></EditItemTemplate>
            </asp:TemplateField>
        </Columns>
    </asp:GridView>
</asp:Content>
