using System;
using Newtonsoft.Json;

/// <summary>
/// Json 序列化(Newtonsoft.Json)
/// </summary>
public static class JsonHelper
{
    /// <summary>
    /// 对象转 Json 文本
    /// </summary>
    public static string SerializeObject(object obj)
    {
        return JsonConvert.SerializeObject(obj);
    }

    /// <summary>
    /// Json 文本转对象；文本为空或无法解析时返回 default(T)
    /// </summary>
    public static T DeserializeObject<T>(string json)
    {
        if (string.IsNullOrEmpty(json))
        {
            return default(T);
        }
        try
        {
            return JsonConvert.DeserializeObject<T>(json);
        }
        catch (JsonException)
        {
            return default(T);
        }
    }
}
