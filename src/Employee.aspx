<%@ Page Title="Employee" Language="C#" MasterPageFile="~/Site.Master" Inherits="EBSApp.Employee" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <asp:Label ID="lblColumn1" runat="server" Text="Employee Id" /> <asp:TextBox ID="txtColumn1" runat="server" /><br />
    <asp:Label ID="Label1" runat="server" Text="First Name" /> <asp:TextBox ID="txtFirstName" runat="server" /><br />
    <asp:Label ID="Label2" runat="server" Text="Last Name" /> <asp:TextBox ID="txtLastName" runat="server" /><br />
    <asp:Label ID="Label3" runat="server" Text="Email" /> <asp:TextBox ID="txtEmail" runat="server" /><br />
    <asp:Label ID="Label4" runat="server" Text="Phone No" /> <asp:TextBox ID="txtPhoneNo" runat="server" /><br />
    <asp:Label ID="Label5" runat="server" Text="Status" /> <asp:CheckBox ID="ChkStatus" runat="server" /><br />
    <asp:Button ID="Label6" runat="server" Text="Save" />
    <asp:GridView ID="GridView1" runat="server" />
</asp:Content>
