<%@ Page Title="About" Language="C#" MasterPageFile="~/Site.Master" Inherits="EBSApp.About" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>About</h2>
</asp:Content>
