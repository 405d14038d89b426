<%@ Page Title="WebForm1" Language="C#" MasterPageFile="~/Site.Master" Inherits="EBSApp.WebForm1" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>WebForm1</h2>
</asp:Content>
