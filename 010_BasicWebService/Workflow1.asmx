<%@ WebService Class="BasicWebService.Workflow1_WebService" %>
