<%@ WebHandler Language="C#" Class="solnonor.Handler.WxHisFilterInterface" %>
