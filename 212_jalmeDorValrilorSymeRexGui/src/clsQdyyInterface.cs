/*
 * Serializes objects to indented JSON with Json.NET, optionally encrypting the text through a
 * native routine, and deserializes replies. Each helper catches exceptions, logs them and returns
 * a fallback value instead of throwing.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using jalmeDor.Pub.Utility;
using jalmeDor.Valrilor.SymeRex.ValueObject;

namespace jalmeDor.Valrilor.SymeRex.Gui
{
    public class clsQdyyInterface
    {
        /// <summary>
        /// A native stdcall export loaded from umstools.dll in a QDYY folder. It writes its result
        /// into the caller's StringBuilder and returns 0 on success.
        /// </summary>
        [DllImport("QDYY\\umstools.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern int umsEncrypt(string input, StringBuilder output);
        public static bool s_umsEncrypt(string input, StringBuilder output)
        {
            bool IsSuccess = false;
            try
            {
                int m_intRet = umsEncrypt(input, output);
                if (m_intRet == 0)
                {
                    IsSuccess = true;
                }
            }
            catch (Exception objEx)
            {
                clsLogText LogInfo = new clsLogText();
                LogInfo.LogError(objEx);
                return false;
            }
            return IsSuccess;
        }

        public static string SerializeObjectWithEncrypt(object obj)
        {
            try
            {
                string json = JsonConvert.SerializeObject(obj, Formatting.Indented);
                // The output buffer starts with a capacity of 10,240 characters, and the native
                // routine writes into it.
                StringBuilder encryStr = new StringBuilder(1024 * 10);

                if (s_umsEncrypt(json, encryStr))
                {
                    return encryStr.ToString();
                }
                else
                {
                    return "";
                }
            }
            catch (Exception objEx)
            {
                clsLogText LogInfo = new clsLogText();
                LogInfo.LogError(objEx);
                return "";
            }
        }

        public static string SerializeObject(object obj)
        {
            try
            {
                return JsonConvert.SerializeObject(obj, Formatting.Indented);
            }
            catch (Exception objEx)
            {
                clsLogText LogInfo = new clsLogText();
                LogInfo.LogError(objEx);
                return "";
            }
        }

        public static T DeserializeObject<T>(string json)
        {
            try
            {
                return JsonConvert.DeserializeObject<T>(json);
            }
            catch (Exception objEx)
            {
                clsLogText LogInfo = new clsLogText();
                LogInfo.LogError(objEx);
                // Invalid JSON gives default(T), which is null for the reference types the callers
                // use.
                return default(T);
            }
        }
    }
}
