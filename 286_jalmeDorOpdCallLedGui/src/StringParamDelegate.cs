namespace jalmeDor.Opd.Call.Led.Gui
{
    /// <summary>
    /// 单字符串参数的异步委托（叫号语音异步调用的回调中取回）
    /// </summary>
    public delegate void StringParamDelegate(string p_strText);
}
