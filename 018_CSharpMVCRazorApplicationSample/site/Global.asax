<%@ Application Inherits="CSharpMVCRazorApplicationSample.MvcApplication" Language="C#" %>
