using System;
using System.Collections.Generic;

namespace jalmeDor.Ins.Base
{
    /// <summary>
    /// 医保公共函数（金额转换、舍入、读 Ins.Config.xml、分隔串拆分）
    /// </summary>
    public class clsInsPublic
    {
        /// <summary>
        /// 对象转金额，空或非数值为 0
        /// </summary>
        public static decimal m_decConvertObjToDecimal(object p_obj)
        {
            return jalmeDor.Pub.Utility.clsCommon.ConvertObjToDecimal(p_obj);
        }

        /// <summary>
        /// 四舍五入到 p_intDecimals 位
        /// </summary>
        public static decimal Round(decimal p_dec, int p_intDecimals)
        {
            return jalmeDor.Pub.Utility.clsCommon.Round(p_dec, p_intDecimals);
        }

        /// <summary>
        /// 读配置文件 //parentnode/childnode[@key=key] 的 attribute 属性值，读不到为空串
        /// </summary>
        public static string s_strReadXML(string p_strXMLPath, string p_strParentNode, string p_strChildNode, string p_strKey, string p_strAttribute)
        {
            return jalmeDor.Ins.RENNERO.Gui.XmlReader.s_strReadXML(p_strXMLPath, p_strParentNode, p_strChildNode, p_strKey, p_strAttribute);
        }

        /// <summary>
        /// 按分隔符拆分系统参数值（去空项），如 "0036" 的医保身份类型 ID 列表
        /// </summary>
        public static List<string> s_lstGettoken(string p_str, char p_chrSign)
        {
            List<string> lst = new List<string>();
            if (string.IsNullOrEmpty(p_str))
                return lst;
            foreach (string s in p_str.Split(p_chrSign))
            {
                if (s.Trim() != string.Empty)
                    lst.Add(s.Trim());
            }
            return lst;
        }
    }
}
