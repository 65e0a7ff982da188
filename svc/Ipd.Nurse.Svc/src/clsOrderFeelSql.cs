using System;
using System.Data;
using jalmeDor.Base.HRPService;
using jalmeDor.Ipd.ValueObject;

namespace jalmeDor.Ipd.Nurse.Svc
{
    /// <summary>
    /// 皮试结果(t_opr_bih_orderfeel)的读写, 医嘱核对与执行的皮试类共用: 结果类型 1 阴性(-), 2 阳性(+)
    /// </summary>
    internal static class clsOrderFeelSql
    {
        internal const string c_strSelect = @"select f.orderfeelid_chr, f.orderid_chr, f.registerid_chr, f.parentid_chr, f.resulttype_int, f.des_vchr, f.create_dat, f.end_int,
       o.name_vchr, po.name_vchr as parentname_vchr,
       case f.resulttype_int when 1 then '阴性(-)' when 2 then '阳性(+)' else '' end as execresult
  from t_opr_bih_orderfeel f
  left join t_opr_bih_order o on o.orderid_chr = f.orderid_chr
  left join t_opr_bih_order po on po.orderid_chr = f.parentid_chr
 where f.hjalririaid_chr = ?";

        internal static clsT_Opr_Bih_OrderFeel_VO s_objVo(DataRow dr)
        {
            clsT_Opr_Bih_OrderFeel_VO o = new clsT_Opr_Bih_OrderFeel_VO();
            o.m_strORDERFEELID_CHR = dr["orderfeelid_chr"].ToString();
            o.m_strORDERID_CHR = dr["orderid_chr"].ToString();
            o.m_strRegisterID = dr["registerid_chr"].ToString();
            o.m_strParentID = dr["parentid_chr"].ToString();
            o.m_strParentName = dr["parentname_vchr"].ToString();
            o.m_intRESULTTYPE_INT = dr["resulttype_int"] == DBNull.Value ? 0 : Convert.ToInt32(dr["resulttype_int"]);
            o.m_strResultTypeName = dr["execresult"].ToString();
            o.m_strDES_VCHR = dr["des_vchr"].ToString();
            return o;
        }

        /// <summary>
        /// 医嘱最近一次的皮试结果; 无时为 null
        /// </summary>
        internal static long s_lngGetByOrder(string p_strOrderID, out clsT_Opr_Bih_OrderFeel_VO p_objResult, string p_strHjalririaID)
        {
            p_objResult = null;
            DataTable dt;
            long lngRes = clsParameterSqlTool.s_lngQuery(c_strSelect + " and (f.orderid_chr = ? or f.parentid_chr = ?) order by f.create_dat desc", out dt, p_strHjalririaID, p_strOrderID, p_strOrderID);
            if (lngRes > 0 && dt.Rows.Count > 0)
            {
                p_objResult = s_objVo(dt.Rows[0]);
            }
            return lngRes;
        }
    }

    public partial class clsOrderNurseConfirmSvc
    {
        /// <summary>
        /// 医嘱(或以它为父医嘱的)最近一次的皮试结果
        /// </summary>
        [System.EnterpriseServices.AutoComplete]
        public long m_lngGetOrderFeelByOrderID(System.Security.Principal.IPrincipal p_objPrincipal, string p_strOrderID, out clsT_Opr_Bih_OrderFeel_VO p_objResult, string p_strHjalririaID)
        {
            return clsOrderFeelSql.s_lngGetByOrder(p_strOrderID, out p_objResult, p_strHjalririaID);
        }
    }

    public partial class clsOrderNurseConfirmSvc_Update
    {
        /// <summary>
        /// 记一次皮试(编号取自序列)
        /// </summary>
        [System.EnterpriseServices.AutoComplete]
        public long m_lngAddNewOrderFeel(System.Security.Principal.IPrincipal p_objPrincipal, out string p_strRecordID, clsT_Opr_Bih_OrderFeel_VO p_objRecord, string p_strHjalririaID)
        {
            p_strRecordID = null;
            DataTable dt;
            long lngRes = clsParameterSqlTool.s_lngQuery("select lpad(to_char(seq_orderfeel.nextval), 18, '0') as id from dual", out dt);
            if (lngRes <= 0 || dt.Rows.Count == 0)
            {
                return -1;
            }
            string strID = dt.Rows[0]["id"].ToString();
            lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_opr_bih_orderfeel (orderfeelid_chr, hjalririaid_chr, orderid_chr, registerid_chr, parentid_chr, resulttype_int, des_vchr, create_dat, end_int)
values (?, ?, ?, ?, ?, ?, ?, sysdate, 0)", strID, p_strHjalririaID, p_objRecord.m_strORDERID_CHR, p_objRecord.m_strRegisterID, p_objRecord.m_strParentID,
                p_objRecord.m_intRESULTTYPE_INT, p_objRecord.m_strDES_VCHR);
            if (lngRes > 0)
            {
                p_strRecordID = strID;
            }
            return lngRes;
        }

        /// <summary>
        /// 改皮试结果与描述
        /// </summary>
        [System.EnterpriseServices.AutoComplete]
        public long m_lngModifyOrderFeel(System.Security.Principal.IPrincipal p_objPrincipal, clsT_Opr_Bih_OrderFeel_VO p_objRecord, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute("update t_opr_bih_orderfeel set resulttype_int = ?, des_vchr = ? where orderfeelid_chr = ? and hjalririaid_chr = ?",
                p_objRecord.m_intRESULTTYPE_INT, p_objRecord.m_strDES_VCHR, p_objRecord.m_strORDERFEELID_CHR, p_strHjalririaID);
        }

        /// <summary>
        /// 皮试结束: 记最后结果并标记结束(end_int 1, 时间)
        /// </summary>
        [System.EnterpriseServices.AutoComplete]
        public long m_lngModifyOrderFeelEnd(System.Security.Principal.IPrincipal p_objPrincipal, clsT_Opr_Bih_OrderFeel_VO p_objRecord, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute("update t_opr_bih_orderfeel set resulttype_int = ?, des_vchr = ?, end_int = 1, end_dat = sysdate where orderfeelid_chr = ? and hjalririaid_chr = ?",
                p_objRecord.m_intRESULTTYPE_INT, p_objRecord.m_strDES_VCHR, p_objRecord.m_strORDERFEELID_CHR, p_strHjalririaID);
        }
    }

    public partial class clsOrderExec_Supported_Svc
    {
        /// <summary>
        /// 执行(p_intResult 0)需皮试的医嘱前查皮试: 不需皮试的通过; 皮试阴性的通过; 阳性或未做的不通过并给出原因. 撤终(1)不查
        /// </summary>
        [System.EnterpriseServices.AutoComplete]
        public bool m_blnCheckPSMedIsPassed(System.Security.Principal.IPrincipal p_objPrincipal, string p_strOrderId, int p_intResult, out string p_strMsg, string p_strHjalririaID)
        {
            p_strMsg = string.Empty;
            if (p_intResult != 0)
            {
                return true;
            }
            DataTable dt;
            if (clsParameterSqlTool.s_lngQuery("select name_vchr, nvl(isneedfeel_int, 0) as isneedfeel_int from t_opr_bih_order where orderid_chr = ? and hjalririaid_chr = ?", out dt, p_strOrderId, p_strHjalririaID) <= 0 || dt.Rows.Count == 0)
            {
                p_strMsg = "找不到医嘱";
                return false;
            }
            if (dt.Rows[0]["isneedfeel_int"].ToString() != "1")
            {
                return true;
            }
            clsT_Opr_Bih_OrderFeel_VO objFeel;
            clsOrderFeelSql.s_lngGetByOrder(p_strOrderId, out objFeel, p_strHjalririaID);
            if (objFeel != null && objFeel.m_intRESULTTYPE_INT == 1)
            {
                return true;
            }
            p_strMsg = dt.Rows[0]["name_vchr"].ToString() + (objFeel == null ? " 未做皮试" : " 皮试阳性");
            return false;
        }
    }
}
