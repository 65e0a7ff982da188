/*
 * Packs method arguments into bytes and back with BinaryFormatter, for InfInvoker's byte-array
 * parameters. CreateWcfInvokeParams serializes the whole argument array as one object.
 * DeserializeObject restores it on the receiving side, and the local proxy also uses it on
 * returned out-parameter bytes. Null input returns null in both directions.
 */
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;

namespace jalmeDor.Base.ObjectGenerator
{
    /// <summary>
    /// 类名:clsWcfParamsUtil
    /// 功能描述: 对WCF方法的参数进行序列化与反序列化处理，供调用的方法处理
    /// </summary>
    public static class clsWcfParamsUtil
    {
        /// <summary>
        /// 创建WCF参数（字节数组）
        /// </summary>
        /// <param name="para"></param>
        /// <returns></returns>
        public static byte[] CreateWcfInvokeParams(params object[] para)
        {
            // Because of params, passing an existing object[] serializes that array itself, not an
            // array that wraps it.
            return SerializeObject(para);
        }


        /// <summary>
        /// 把任意的类或对象序列到字节数组
        /// </summary>
        /// <param name="obj">类或对象</param>
        /// <returns>序列后返回的字节数组</returns>
        public static byte[] SerializeObject(object obj)
        {
            // Null in gives null out, so the matching deserialize call also returns null.
            if (obj == null)
            {
                return null;
            }
            MemoryStream memStream = new MemoryStream();
            BinaryFormatter binformatter = new BinaryFormatter();
            memStream.GetBuffer();
            binformatter.Serialize(memStream, obj);
            memStream.Position = 0;
            // GetBuffer returns the stream's internal array. Its length is the stream's capacity,
            // which can exceed the serialized bytes and leave trailing zeros, but deserialization
            // reads only the graph at the front.
            byte[] buffer = memStream.GetBuffer();
            //取出数据
            memStream.Read(buffer, 0, buffer.Length);
            memStream.Close();
            memStream = null;
            binformatter = null;
            return buffer;
        }

        /// <summary>
        ///  把已序列化的字节数组类型反序列成相应的  类或对象。
        /// </summary>
        /// <param name="bytes">字节数组</param>
        /// <returns>任意类或对象</returns>
        public static object DeserializeObject(byte[] bytes)
        {
            object obj = null;
            // Null bytes give null, and the fake proxy turns that into zero out arguments.
            if (bytes == null)
            {
                return obj;
            }

            MemoryStream memStream = new MemoryStream(bytes);
            memStream.Position = 0;
            BinaryFormatter binformatter = new BinaryFormatter();
            // All types in the graph must be resolvable in this process, or Deserialize throws.
            obj = binformatter.Deserialize(memStream);
            memStream.Close();
            memStream = null;
            binformatter = null;
            return obj;
        }
    }

}
