<%@ Page Title="Contact" Language="C#" MasterPageFile="~/Site.Master" Inherits="EBSApp.Contact" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Contact</h2>
</asp:Content>
