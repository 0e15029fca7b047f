<%@ Application Inherits="API.Global" Language="C#" %>
