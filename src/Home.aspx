<%@ Page Title="Home" Language="C#" MasterPageFile="~/Site.Master" Inherits="EBSApp.Home" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Home</h2>
</asp:Content>
