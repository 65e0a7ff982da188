using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Emr.ValueObject;

namespace jalmeDor.Emr.DataEngine.Svc
{
    /// <summary>
    /// 专科病历 (数据共享): 表单类型与其项目 (119 表单元素导入的 t_emr_inpatmedrec_type / _item), 病人的专科病历记录与其各项内容
    /// (inpatmedrec / inpatmedrec_item, 记录以 就诊 + 记录时间 为键, status 0 在用)。返回值 &gt;0 成功
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsInpatMedRecServ : clsMiddleTierBase
    {
        [AutoComplete]
        public long m_lngGetAllFormID(string p_strHjalririaID, out clsInpatMedRec_Type[] p_tmpItemArr)
        {
            DataTable dtbValue;
            long lngRes = clsParameterSqlTool.s_lngQuery("select typeid_chr, typename_vchr from t_emr_inpatmedrec_type where hjalririaid_chr = ? order by typeid_chr",
                out dtbValue, p_strHjalririaID);
            List<clsInpatMedRec_Type> lstType = new List<clsInpatMedRec_Type>();
            foreach (DataRow dr in dtbValue.Rows)
            {
                lstType.Add(new clsInpatMedRec_Type { m_strTypeID = dr["typeid_chr"].ToString(), m_strTypeName = dr["typename_vchr"].ToString() });
            }
            p_tmpItemArr = lstType.ToArray();
            return lngRes;
        }

        /// <summary>
        /// 按类型号取类型名称
        /// </summary>
        [AutoComplete]
        public long m_lngGetTypeName(string p_strHjalririaID, IPrincipal p_objPrincipal, ref clsInpatMedRec_Type p_objContent)
        {
            if (p_objContent == null)
                return -1;
            DataTable dtbValue;
            long lngRes = clsParameterSqlTool.s_lngQuery("select typename_vchr from t_emr_inpatmedrec_type where hjalririaid_chr = ? and typeid_chr = ?",
                out dtbValue, p_strHjalririaID, p_objContent.m_strTypeID);
            if (dtbValue.Rows.Count > 0)
                p_objContent.m_strTypeName = dtbValue.Rows[0]["typename_vchr"].ToString();
            return lngRes;
        }

        [AutoComplete]
        public long m_lngGetType_ItemRecord(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strTypeID, out clsInpatMedRec_Type_Item[] p_tmpItemArr)
        {
            DataTable dtbValue;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select typeid_chr, itemid_chr, itemname_vchr, itemtype_vchr, index_int, cantemplate_int
  from t_emr_inpatmedrec_type_item where hjalririaid_chr = ? and typeid_chr = ? order by index_int, itemid_chr", out dtbValue, p_strHjalririaID, p_strTypeID);
            List<clsInpatMedRec_Type_Item> lstItem = new List<clsInpatMedRec_Type_Item>();
            foreach (DataRow dr in dtbValue.Rows)
            {
                lstItem.Add(new clsInpatMedRec_Type_Item { m_strTypeID = dr["typeid_chr"].ToString(), m_strItemID = dr["itemid_chr"].ToString(),
                    m_strItemName = dr["itemname_vchr"].ToString(), m_strItemType = dr["itemtype_vchr"].ToString(), m_strIndex = dr["index_int"].ToString(),
                    m_blnCanTemplate = dr["cantemplate_int"].ToString() == "1" });
            }
            p_tmpItemArr = lstItem.ToArray();
            return lngRes;
        }

        /// <summary>
        /// 此次就诊在用的各份专科病历 (带类型名称), 按记录时间
        /// </summary>
        [AutoComplete]
        public long m_lngGetPatientAllMainRecord(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strRegisterID, ref clsInpatMedRecContent[] p_objContentArr)
        {
            DataTable dtbValue;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select a.registerid_chr, a.typeid, a.opendate, a.createdate, a.createuserid, t.typename_vchr
  from inpatmedrec a
  left join t_emr_inpatmedrec_type t on t.typeid_chr = a.typeid and t.hjalririaid_chr = a.hjalririaid_chr
 where a.hjalririaid_chr = ? and a.registerid_chr = ? and a.status = 0 order by a.opendate", out dtbValue, p_strHjalririaID, p_strRegisterID);
            List<clsInpatMedRecContent> lstContent = new List<clsInpatMedRecContent>();
            foreach (DataRow dr in dtbValue.Rows)
            {
                lstContent.Add(new clsInpatMedRecContent { m_strRegisterID = dr["registerid_chr"].ToString(), m_strTypeID = dr["typeid"].ToString(),
                    m_dtmOpenDate = Convert.ToDateTime(dr["opendate"]), m_dtmCreateDate = dr["createdate"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(dr["createdate"]),
                    m_strCreateUserID = dr["createuserid"].ToString(), m_strTypeName = dr["typename_vchr"].ToString() });
            }
            p_objContentArr = lstContent.ToArray();
            return lngRes;
        }

        private static long s_lngGetItems(string p_strHjalririaID, string p_strTypeID, string p_strRegisterID, DateTime? p_dtmOpenDate, string p_strItemID, out List<clsInpatMedRec_Item> p_lstItem)
        {
            List<object> lstValue = new List<object> { p_strHjalririaID, p_strTypeID, p_strRegisterID };
            string strWhere = "";
            if (p_dtmOpenDate.HasValue)
            {
                strWhere += " and a.opendate = ?";
                lstValue.Add(p_dtmOpenDate.Value);
            }
            if (p_strItemID != null)
            {
                strWhere += " and b.itemid = ?";
                lstValue.Add(p_strItemID);
            }
            DataTable dtbValue;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select b.itemid, b.itemcontent, b.itemcontentxml, i.itemname_vchr
  from inpatmedrec a
  join inpatmedrec_item b on b.registerid_chr = a.registerid_chr and b.opendate = a.opendate and b.hjalririaid_chr = a.hjalririaid_chr
  left join t_emr_inpatmedrec_type_item i on i.typeid_chr = a.typeid and i.itemid_chr = b.itemid and i.hjalririaid_chr = a.hjalririaid_chr
 where a.hjalririaid_chr = ? and a.typeid = ? and a.registerid_chr = ? and a.status = 0" + strWhere + @"
 order by a.opendate desc, i.index_int", out dtbValue, lstValue.ToArray());
            p_lstItem = new List<clsInpatMedRec_Item>();
            foreach (DataRow dr in dtbValue.Rows)
            {
                p_lstItem.Add(new clsInpatMedRec_Item { m_strItemID = dr["itemid"].ToString(), m_strItemName = dr["itemname_vchr"].ToString(),
                    m_strItemContent = dr["itemcontent"].ToString(), m_strItemContentXml = dr["itemcontentxml"].ToString() });
            }
            return lngRes;
        }

        /// <summary>
        /// 一份专科病历 (类型 + 就诊 + 记录时间) 的各项内容
        /// </summary>
        [AutoComplete]
        public long m_lngGetItemRecord(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strTypeID, string p_strRegisterID, DateTime p_dtmOpenDate, ref clsInpatMedRec_Item[] p_objItemContentArr)
        {
            List<clsInpatMedRec_Item> lstItem;
            long lngRes = s_lngGetItems(p_strHjalririaID, p_strTypeID, p_strRegisterID, p_dtmOpenDate, null, out lstItem);
            p_objItemContentArr = lstItem.ToArray();
            return lngRes;
        }

        /// <summary>
        /// 此次就诊该类型最近一份专科病历的某一项
        /// </summary>
        [AutoComplete]
        public long m_lngGetOneItemValue(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strTypeID, string p_strRegisterID, string p_strItemID, ref clsInpatMedRec_Item p_objContent)
        {
            List<clsInpatMedRec_Item> lstItem;
            long lngRes = s_lngGetItems(p_strHjalririaID, p_strTypeID, p_strRegisterID, null, p_strItemID, out lstItem);
            p_objContent = lstItem.Count > 0 ? lstItem[0] : null;
            return lngRes;
        }
    }
}
