<%@ Application Inherits="CyneLia.WebApiApplication" Language="C#" %>
