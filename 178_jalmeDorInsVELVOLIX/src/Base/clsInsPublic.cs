using System;

namespace jalmeDor.Ins.Base
{
    /// <summary>
    /// 医保公共函数（金额转换、舍入、读 Ins.Config.xml）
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
    }
}
