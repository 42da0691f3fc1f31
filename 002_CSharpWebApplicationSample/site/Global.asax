<%@ Application Language="C#" Inherits="CSharpWebApplicationSample.Global" %>
