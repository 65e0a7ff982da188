using System.Collections;
using System.Reflection;
using System.Security;
using System.Text;

namespace jalmeDor.Ins.RENNERO.Gui
{
    /// <summary>
    /// 医保请求对象基类: toXML 按 program 报文输出 session_id、function_id 和子类声明的各字符串字段
    /// (按声明顺序, 值做 XML 转义, 空值为空元素). 子类可重写 toXML 自行拼报文.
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
                if (pi.Name == "function_id")
                    continue;
                if (pi.PropertyType == typeof(string))
                {
                    m_mthAppendValue(sb, pi.Name, (string)pi.GetValue(this, null));
                }
                else if (typeof(IEnumerable).IsAssignableFrom(pi.PropertyType))
                {
                    // 明细列表: 每一项一个同名节点, 节点内为该项的各字符串字段
                    IEnumerable items = pi.GetValue(this, null) as IEnumerable;
                    if (items == null) continue;
                    foreach (object item in items)
                    {
                        sb.Append("<" + pi.Name + ">");
                        foreach (PropertyInfo piItem in item.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
                        {
                            if (piItem.PropertyType == typeof(string))
                                m_mthAppendValue(sb, piItem.Name, (string)piItem.GetValue(item, null));
                        }
                        sb.Append("</" + pi.Name + ">");
                    }
                }
            }
            sb.Append("</program>");
            return sb.ToString();
        }

        private static void m_mthAppendValue(StringBuilder sb, string p_strName, string p_strValue)
        {
            sb.Append("<" + p_strName + ">" + SecurityElement.Escape(p_strValue ?? string.Empty) + "</" + p_strName + ">");
        }
    }
}
