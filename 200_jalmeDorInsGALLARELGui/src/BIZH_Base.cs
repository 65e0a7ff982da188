using System.Reflection;
using System.Security;
using System.Text;

namespace jalmeDor.Ins.GALLAREL.Gui
{
    /// <summary>
    /// 医保请求对象基类：toXML 按 program 报文输出 session_id、function_id 和子类声明的各字段（按声明顺序，值做 XML 转义，空值为空元素）。
    /// </summary>
    public abstract class BIZH_Base
    {
        /// <summary>
        /// 医保登录会话号
        /// </summary>
        public string session_id { get; set; }

        /// <summary>
        /// 功能号
        /// </summary>
        public abstract string function_id { get; set; }

        public virtual string toXML()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
            sb.Append("<program>");
            sb.Append("<session_id>" + SecurityElement.Escape(session_id ?? string.Empty) + "</session_id>");
            sb.Append("<function_id>" + SecurityElement.Escape(function_id ?? string.Empty) + "</function_id>");
            foreach (PropertyInfo pi in GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
            {
                if (pi.Name == "function_id" || pi.PropertyType != typeof(string))
                    continue;
                string strValue = (string)pi.GetValue(this, null);
                sb.Append("<" + pi.Name + ">" + SecurityElement.Escape(strValue ?? string.Empty) + "</" + pi.Name + ">");
            }
            sb.Append("</program>");
            return sb.ToString();
        }
    }
}
