<%@ Page Title="Benfit" Language="C#" MasterPageFile="~/Site.Master" Inherits="EBSApp.Benfit" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <asp:Label ID="lblColumn1" runat="server" Text="Benefit Id" /> <asp:TextBox ID="txtBenefitId" runat="server" /><br />
    <asp:Label ID="Label1" runat="server" Text="First Name" /> <asp:TextBox ID="txtFirstName" runat="server" /><br />
    <asp:Label ID="Label5" runat="server" Text="Status" /> <asp:CheckBox ID="ChkStatus" runat="server" /><br />
    <asp:Button ID="Label6" runat="server" Text="Save" />
    <asp:GridView ID="GridView1" runat="server" />
</asp:Content>
