<%@ WebService Language="C#" Class="RenriRo.MES.Server.System.Service, RenriRo.MES.Server.System" %>
