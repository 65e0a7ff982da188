using System;
using System.Data;
using System.EnterpriseServices;
using System.Xml;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Pub.DictionaryTool.Svc
{
    /// <summary>
    /// 检验中心图谱(Inf_clsAtlasForChecksLabServ): 图谱类型 LIBRARY_KNOTYPEFCL, 图谱条目 LIBRARY_KNOITEMFCL,
    /// 结果以 XML 返回(根节点下每行一个元素, 属性名大写)
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsAtlasForChecksLabServ : clsMiddleTierBase
    {
        /// <summary>
        /// 取本院全部图谱类型
        /// </summary>
        [AutoComplete]
        public long m_lngGetAtlasTypeAll(ref string p_strXML, string p_strHjalririaID, ref int p_intRows)
        {
            string strSql = @"select t.atlastypeid, t.atlastypename, t.begindate, t.parentdeptid, t.nodeflag, t.operatorid
  from library_knotypefcl t
 where t.hjalririaid_chr = ?
 order by t.atlastypeid";
            return m_lngGetXML(strSql, p_strHjalririaID,
                new string[] { "ATLASTYPEID", "ATLASTYPENAME", "BEGINDATE", "PARENTDEPTID", "NODEFLAG", "OPERATORID" },
                ref p_strXML, ref p_intRows);
        }

        /// <summary>
        /// 取本院全部图谱条目
        /// </summary>
        [AutoComplete]
        public long m_lngGetAtlasItemAll(string p_strHjalririaID, ref string p_strXML, ref int p_intRows)
        {
            string strSql = @"select t.atlasitemid, t.atlastypeid, t.atlasitemname, t.begindate, t.remark
  from library_knoitemfcl t
 where t.hjalririaid_chr = ?
 order by t.atlasitemid";
            return m_lngGetXML(strSql, p_strHjalririaID,
                new string[] { "ATLASITEMID", "ATLASTYPEID", "ATLASITEMNAME", "BEGINDATE", "REMARK" },
                ref p_strXML, ref p_intRows);
        }

        private long m_lngGetXML(string p_strSql, string p_strHjalririaID, string[] p_strColumns, ref string p_strXML, ref int p_intRows)
        {
            long lngRes = 0;
            p_intRows = 0;
            try
            {
                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] aprmParms = null;
                objHRPServ.CreateDatabaseParameter(1, out aprmParms);
                aprmParms[0].Value = p_strHjalririaID;
                DataTable dtbValue = null;
                lngRes = objHRPServ.lngGetDataTableWithParameters(p_strSql, ref dtbValue, aprmParms);
                if (lngRes > 0 && dtbValue != null)
                {
                    XmlDocument objDoc = new XmlDocument();
                    XmlElement objRoot = objDoc.CreateElement("Main");
                    objDoc.AppendChild(objRoot);
                    foreach (DataRow dr in dtbValue.Rows)
                    {
                        XmlElement objRow = objDoc.CreateElement("Row");
                        foreach (string strColumn in p_strColumns)
                        {
                            object objValue = dr[strColumn.ToLower()];
                            string strValue;
                            if (objValue == DBNull.Value)
                                strValue = "";
                            else if (objValue is DateTime)
                                strValue = ((DateTime)objValue).ToString("yyyy-MM-dd HH:mm:ss");
                            else
                                strValue = objValue.ToString().Trim();
                            objRow.SetAttribute(strColumn, strValue);
                        }
                        objRoot.AppendChild(objRow);
                    }
                    p_strXML = objDoc.OuterXml;
                    p_intRows = dtbValue.Rows.Count;
                }
            }
            catch (Exception objEx)
            {
                lngRes = -1;
                new clsLogText().LogError(objEx);
            }
            return lngRes;
        }
    }
}
