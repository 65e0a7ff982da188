using System;
using System.Data;
using System.EnterpriseServices;
using System.Xml;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.ValueObject;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Pub.DictionaryTool.Svc
{
    /// <summary>
    /// 检验中心图谱(Inf_clsAtlasForChecksLabServ): 图谱类型 LIBRARY_KNOTYPEFCL, 图谱条目 LIBRARY_KNOITEMFCL, 条目的图片 LIBRARY_KNOPICFCL,
    /// 结果以 XML 返回(根节点下每行一个元素, 属性名大写); 删除时界面给出带编号属性的 XML 元素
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

        /// <summary>
        /// 取条目的图片
        /// </summary>
        [AutoComplete]
        public long m_lngGetAtlasPictureAll(string p_strItemID, string p_strHjalririaID, ref string p_strXML, ref int p_intRows)
        {
            string strSql = @"select t.pictruesid, t.pictruename, t.begindate, t.picpath, t.remark, t.operatorid
  from library_knopicfcl t
 where t.hjalririaid_chr = ? and t.atlasitemid = ?
 order by t.pictruesid";
            return m_lngGetXML(strSql, p_strHjalririaID,
                new string[] { "PICTRUESID", "PICTRUENAME", "BEGINDATE", "PICPATH", "REMARK", "OPERATORID" },
                ref p_strXML, ref p_intRows, p_strItemID);
        }

        [AutoComplete]
        public long m_lngAdd_new_record(clsKnowledgeAtlasTypeForCheckLab p_objType, string p_strID, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute(@"insert into library_knotypefcl (atlastypeid, atlastypename, begindate, parentdeptid, nodeflag, operatorid, hjalririaid_chr)
values (?, ?, ?, ?, '1', ?, ?)", p_strID, p_objType.strAtlasTypeName, s_objDate(p_objType.strBeginDate), p_objType.strParentDeptID, p_objType.strOperatorID, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngModifyType(clsKnowledgeAtlasTypeForCheckLab p_objType, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute("update library_knotypefcl set atlastypename = ?, parentdeptid = ?, operatorid = ? where atlastypeid = ? and hjalririaid_chr = ?",
                p_objType.strAtlasTypeName, p_objType.strParentDeptID, p_objType.strOperatorID, p_objType.strAtlasTypeID, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngDeleteAtlasType(string p_strXML, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute("delete from library_knotypefcl where atlastypeid = ? and hjalririaid_chr = ?", s_strAttribute(p_strXML, "ATLASTYPEID"), p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngAddNewItemrecord(clsKnowledgeAtlasItemForCheckLab p_objItem, string p_strID, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute(@"insert into library_knoitemfcl (atlasitemid, atlastypeid, atlasitemname, begindate, remark, operatorid, hjalririaid_chr)
values (?, ?, ?, ?, ?, ?, ?)", p_strID, p_objItem.strAtlasTypeID, p_objItem.strAtlasItemName, s_objDate(p_objItem.strBeginDate), p_objItem.strRemark, p_objItem.strOperatorID, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngModifyItem(clsKnowledgeAtlasItemForCheckLab p_objItem, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute("update library_knoitemfcl set atlasitemname = ?, atlastypeid = ?, remark = ?, operatorid = ? where atlasitemid = ? and hjalririaid_chr = ?",
                p_objItem.strAtlasItemName, p_objItem.strAtlasTypeID, p_objItem.strRemark, p_objItem.strOperatorID, p_objItem.strAtlasItemID, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngDeleteAtlasItem(string p_strXML, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute("delete from library_knoitemfcl where atlasitemid = ? and hjalririaid_chr = ?", s_strAttribute(p_strXML, "ATLASITEMID"), p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngAddPictureServ(clsKnowledgeAtlasPictruesForCheckLab p_objPicture, string p_strID, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute(@"insert into library_knopicfcl (pictruesid, atlasitemid, pictruename, begindate, picpath, remark, operatorid, hjalririaid_chr)
values (?, ?, ?, ?, ?, ?, ?, ?)", p_strID, p_objPicture.strAtlasItemID, p_objPicture.strPictrueName, s_objDate(p_objPicture.strBeginDate), p_objPicture.strPicPath,
                p_objPicture.strRemark, p_objPicture.strOperatorID, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngModifyPictureServ(clsKnowledgeAtlasPictruesForCheckLab p_objPicture, string p_strID, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute("update library_knopicfcl set pictruename = ?, picpath = ?, remark = ?, operatorid = ? where pictruesid = ? and hjalririaid_chr = ?",
                p_objPicture.strPictrueName, p_objPicture.strPicPath, p_objPicture.strRemark, p_objPicture.strOperatorID, p_strID, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngDeletePicture(string p_strXML, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute("delete from library_knopicfcl where pictruesid = ? and hjalririaid_chr = ?", s_strAttribute(p_strXML, "PICTRUESID"), p_strHjalririaID);
        }

        /// <summary>
        /// 删除条目的全部图片
        /// </summary>
        [AutoComplete]
        public long m_lngDeletePictureByItemID(string p_strHjalririaID, string p_strXML)
        {
            return clsParameterSqlTool.s_lngExecute("delete from library_knopicfcl where atlasitemid = ? and hjalririaid_chr = ?", s_strAttribute(p_strXML, "ATLASITEMID"), p_strHjalririaID);
        }

        private static string s_strAttribute(string p_strXML, string p_strName)
        {
            XmlDocument objDoc = new XmlDocument();
            objDoc.LoadXml(p_strXML);
            return objDoc.DocumentElement.GetAttribute(p_strName).Trim();
        }

        private static object s_objDate(string p_strDate)
        {
            DateTime dtmValue;
            return DateTime.TryParse(p_strDate, out dtmValue) ? (object)dtmValue : DateTime.Now;
        }

        private long m_lngGetXML(string p_strSql, string p_strHjalririaID, string[] p_strColumns, ref string p_strXML, ref int p_intRows, params object[] p_objMore)
        {
            long lngRes = 0;
            p_intRows = 0;
            try
            {
                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] aprmParms = null;
                objHRPServ.CreateDatabaseParameter(1 + p_objMore.Length, out aprmParms);
                aprmParms[0].Value = p_strHjalririaID;
                for (int i = 0; i < p_objMore.Length; i++)
                {
                    aprmParms[i + 1].Value = p_objMore[i];
                }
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
