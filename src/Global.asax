<%@ Application Language="C#" Inherits="EBSApp.Global" %>
