<%@ Application Inherits="solnonor.MvcApplication" Language="C#" %>
