/*
 * Writes an audit record of a database change. m_mthRemark takes a {n}-style SQL template and the
 * parameter array bound for the real statement and turns them into readable SQL text. It then
 * stores that text with the employee ID, the current time and the hjalriria ID through
 * clsRecordMarkWriter.
 */
using System;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.RecordMark.Utility;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Base.BaseInfo.Svc
{
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(Enabled = true)]
    public class clsRemarkMethodPublic :clsMiddleTierBase
    {
        [AutoComplete]
        public void m_mthRemark(string p_strRemarkSql, IDataParameter[] p_objParamValue, string p_strEmpId, string p_strHjalririaID)
        {
            #region 替换参数
            int p_objParamValueLength = p_objParamValue.Length;
            object[] objValue = new object[p_objParamValueLength];
            object vValue = null;
            for (int i = 0; i < p_objParamValueLength; i++)
            {
                // Strings are wrapped in single quotes, other values are inserted as String.Format
                // renders them, and null becomes an empty string. For example, values ("0001",
                // "Ward", 3) turn "values ({0}, {1}, {2})" into "values ('0001', 'Ward', 3)".
                vValue = p_objParamValue[i].Value;
                if (vValue != null)
                {
                    if (vValue.GetType() == typeof(String))
                    {
                        objValue[i] = "'" + vValue.ToString() + "'";
                    }
                    else
                    {
                        objValue[i] = vValue;
                    }
                }
                else
                {
                    objValue[i] = string.Empty;
                }
            }
            // String.Format throws FormatException when the template names an index at or above
            // the number of parameters, so every template index must be below
            // p_objParamValue.Length.
            p_strRemarkSql = String.Format(p_strRemarkSql, objValue);
            #region 以下为日志纪录，方便日后版本的追踪，以及出现问题时的调试
            // 生成记录清单           
            clsRecordMark_VO objRM = new clsRecordMark_VO();
            objRM.m_strOPERATORID_CHR = p_strEmpId; //操作人;
            // The table record ID is the fixed string "1" in every entry this method writes,
            // whatever table was changed.
            objRM.m_strTABLESEQID_CHR = "1"; //操作记录id;
            objRM.m_strRECORDDETAIL_VCHR = p_strRemarkSql;

            clsRecordMarkWriter objTemp = new clsRecordMarkWriter();
            // The timestamp is the local time at which the entry is built, formatted to the
            // second.
            objRM.m_strOPERATE_DAT = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            objRM.m_strHjalririaId_CHR = p_strHjalririaID;
            objTemp.m_mthAddNewRecord(objRM,p_strHjalririaID);
            objTemp = null;
            #endregion
            #endregion
        }
    }
}
