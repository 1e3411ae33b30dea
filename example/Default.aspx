<%@ Page Language="C#" %>
<%@ Import Namespace="Calsarex.Authorize" %>
<%= CheckReg.IsReg(Request["code"]) %>
<%= CheckReg.IsReg() %>
<%= CheckReg.IsRegSystemRedirect() %>
<%= CheckReg.CheckCode() %>
