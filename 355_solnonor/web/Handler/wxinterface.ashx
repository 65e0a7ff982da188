<%@ WebHandler Language="C#" Class="solnonor.Handler.WxInterface" %>
