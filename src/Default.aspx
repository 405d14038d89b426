<%@ Page Title="Default" Language="C#" MasterPageFile="~/Site.Master" Inherits="EBSApp.Default" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Default</h2>
</asp:Content>
