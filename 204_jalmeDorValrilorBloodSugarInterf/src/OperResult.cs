using System;
using System.Data;
using System.Text;

namespace jalmeDor.Valrilor.BloodSugarInterface.Ctl
{
    /// <summary>
    /// 接口调用结果：成功标志、错误信息、返回数据，并转成出参XML
    /// </summary>
    public class OperResult
    {
        /// <summary>是否成功</summary>
        public bool IsSuccess = false;
        /// <summary>错误信息</summary>
        public string ErrorMessage = string.Empty;
        /// <summary>返回数据</summary>
        public DataTable Data = null;

        /// <summary>
        /// 出参XML（结果＋数据行）
        /// </summary>
        public string ToXml()
        {
            StringBuilder objSb = new StringBuilder();
            objSb.AppendLine("<response>");
            m_mthAppendResult(objSb);
            objSb.AppendLine("<data>");
            objSb.Append(XmlConverter.DataTableToXml(Data));
            objSb.AppendLine("</data>");
            objSb.AppendLine("</response>");
            return objSb.ToString();
        }

        /// <summary>
        /// 出参XML（仅结果）
        /// </summary>
        public string ResToXml()
        {
            StringBuilder objSb = new StringBuilder();
            objSb.AppendLine("<response>");
            m_mthAppendResult(objSb);
            objSb.AppendLine("</response>");
            return objSb.ToString();
        }

        private void m_mthAppendResult(StringBuilder p_objSb)
        {
            p_objSb.AppendLine("<resultCode>" + (IsSuccess ? "1" : "0") + "</resultCode>");
            p_objSb.AppendLine("<resultMsg><![CDATA[" + ErrorMessage + "]]></resultMsg>");
        }
    }
}
