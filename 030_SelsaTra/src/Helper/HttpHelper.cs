namespace SelsaTra.Helper
{
    /// <summary>
    /// post数据模式
    /// </summary>
    public enum PostDataType
    {

        /// <summary>
        /// Members take ordinals 0, 1, 2 in declared order, so reordering them changes any stored
        /// or cast values.
        /// </summary>
        String,
        Byte,
        FilePath
    }

    /// <summary>
    /// 指定请求类型
    /// </summary>
    public enum EnumHttpVerb
    {
        GET,
        POST,
        PUT,
        DELETE
    }

    /// <summary>
    /// 返回cookie数据内容形式
    /// </summary>
    public enum ResultCookieType
    {
        String,
        CookieCollection
    }

    /// <summary>
    /// 指定返回数据类型
    /// </summary>
    public enum ResultType
    {
        String,
        Byte
    }
}
