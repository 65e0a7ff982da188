<%@ WebHandler Language="C#" Class="solnonor.Handler.WxObdaTroInterFace_0000966" %>
