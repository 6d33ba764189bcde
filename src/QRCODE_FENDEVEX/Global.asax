<%@ Application Codebehind="Global.asax.cs" Inherits="QRCODE_FENDEVEX.MvcApplication" Language="C#" %>
