using System;
using System.Data;
using System.Security.Principal;
using System.EnterpriseServices;
using jalmeDor.Base.Global.Data;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Base.HRPService;

namespace jalmeDor.Ipd.Doctor.Svc
{
    /// <summary>
    /// 住院医嘱服务: 医嘱录入保存新医嘱(m_cmdSave -> clsBIHOrderInputDomain.m_blnAddNew)和医嘱板装入时调用的方法
    /// </summary>
    public partial class clsBIHOrderService
    {
        /// <summary>
        /// 新增一条医嘱(及其计费项目): 新医嘱ID取自序列 seq_bih_orderid; 登记号、病人、当前病区床位未给时取自病人;
        /// 方号未给时取该病人的下一个方号; 开立时间未给时为当前时间
        /// </summary>
        [AutoComplete]
        public long m_lngAddNewOrder(IPrincipal p_objPrincipal, out string p_strRecordID, clsBIHOrder p_objRecord, enmHjalriria p_enmHjalriria, clsBIHPatientInfo objPatient, string p_strHjalririaID)
        {
            p_strRecordID = "";
            if (p_objRecord == null)
            {
                return -1;
            }
            if (objPatient != null)
            {
                if (string.IsNullOrEmpty(p_objRecord.m_strRegisterID)) p_objRecord.m_strRegisterID = objPatient.m_strRegisterID;
                if (string.IsNullOrEmpty(p_objRecord.m_strPatientID)) p_objRecord.m_strPatientID = objPatient.m_strPatientID;
                if (string.IsNullOrEmpty(p_objRecord.m_strCURAREAID_CHR)) p_objRecord.m_strCURAREAID_CHR = objPatient.m_strAreaID;
                if (string.IsNullOrEmpty(p_objRecord.m_strCURBEDID_CHR)) p_objRecord.m_strCURBEDID_CHR = objPatient.m_strBedID;
            }
            return m_lngAddNewOrder(p_objPrincipal, out p_strRecordID, p_objRecord, p_strHjalririaID);
        }

        /// <summary>
        /// 新增一条医嘱
        /// </summary>
        [AutoComplete]
        public long m_lngAddNewOrder(IPrincipal p_objPrincipal, out string p_strRecordID, clsBIHOrder p_objRecord, string p_strHjalririaID)
        {
            p_strRecordID = "";
            if (p_objRecord == null || string.IsNullOrEmpty(p_objRecord.m_strRegisterID))
            {
                return -1;
            }
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery("select seq_bih_orderid.nextval as orderid from dual", out dtbResult);
            if (lngRes <= 0 || dtbResult.Rows.Count == 0)
            {
                return -1;
            }
            string strOrderID = dtbResult.Rows[0]["orderid"].ToString().Trim();
            if (p_objRecord.m_intRecipenNo <= 0)
            {
                lngRes = clsParameterSqlTool.s_lngQuery("select nvl(max(recipeno_int), 0) + 1 as recipeno from t_opr_bih_order where registerid_chr = ? and hjalririaid_chr = ?", out dtbResult, p_objRecord.m_strRegisterID, p_strHjalririaID);
                if (lngRes > 0 && dtbResult.Rows.Count > 0)
                {
                    p_objRecord.m_intRecipenNo = clsIpdDoctorQuery.s_intGet(dtbResult.Rows[0]["recipeno"]);
                }
            }
            if (p_objRecord.m_dtCreatedate == clsBIHOrder.m_dtNullDate)
            {
                p_objRecord.m_dtCreatedate = DateTime.Now;
            }
            if (p_objRecord.m_dtStartDate == clsBIHOrder.m_dtNullDate)
            {
                p_objRecord.m_dtStartDate = p_objRecord.m_dtCreatedate;
            }
            p_objRecord.m_strOrderID = strOrderID;
            lngRes = clsParameterSqlTool.s_lngExecute(clsIpdOrderSql.c_strOrderInsert, clsIpdOrderSql.s_objInsertValues(p_objRecord, p_strHjalririaID));
            if (lngRes > 0 && !string.IsNullOrEmpty(p_objRecord.m_strOrderDicID))
            {
                lngRes = clsParameterSqlTool.s_lngExecute(clsIpdOrderSql.c_strChargeDeptInsert, clsIpdOrderSql.s_objChargeDeptValues(p_objRecord, p_strHjalririaID));
                if (lngRes > 0) lngRes = clsParameterSqlTool.s_lngExecute(clsIpdOrderSql.c_strAttachChargeDeptInsert, clsIpdOrderSql.s_objAttachChargeDeptValues(p_objRecord, p_strHjalririaID));
            }
            if (lngRes > 0)
            {
                p_strRecordID = strOrderID;
            }
            return lngRes;
        }

        /// <summary>
        /// 病人的就诊卡号(t_bse_patientcard 有效卡); 无卡时为空
        /// </summary>
        [AutoComplete]
        public long m_lngGetCardIDByID(IPrincipal p_objPrincipal, string p_strPatientID, out string p_strCardID, string p_strHjalririaID)
        {
            p_strCardID = "";
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery("select patientcardid_chr from t_bse_patientcard where patientid_chr = ? and hjalririaid_chr = ? and (status_int is null or status_int <> 0)", out dtbResult, p_strPatientID, p_strHjalririaID);
            if (lngRes > 0 && dtbResult.Rows.Count > 0)
            {
                p_strCardID = dtbResult.Rows[0]["patientcardid_chr"].ToString().Trim();
            }
            return lngRes;
        }

        /// <summary>
        /// 医嘱字典的医嘱类型(t_bse_bih_orderdic.ordercateid_chr); 无行时为空串
        /// </summary>
        [AutoComplete]
        public long m_lngGetOrderCateIDByOrderdiciID(IPrincipal p_objPrincipal, string p_strOrderID, out string p_strOrderCateID, string p_strHjalririaID)
        {
            p_strOrderCateID = "";
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery("select ordercateid_chr from t_bse_bih_orderdic where orderdicid_chr = ? and hjalririaid_chr = ?", out dtbResult, p_strOrderID, p_strHjalririaID);
            if (lngRes > 0 && dtbResult.Rows.Count > 0)
            {
                p_strOrderCateID = dtbResult.Rows[0]["ordercateid_chr"].ToString().Trim();
            }
            return lngRes;
        }

        /// <summary>
        /// 全部医嘱类型(t_aid_bih_ordercate), 按排列序号
        /// </summary>
        [AutoComplete]
        public long m_lngGetOrderCate(IPrincipal p_objPrincipal, out clsBIHOrderCate[] arrCate, string p_strHjalririaID)
        {
            arrCate = new clsBIHOrderCate[0];
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select ordercateid_chr, name_chr, des_vchr, sourcetable_vchr, tablepk_vchr, dllname_vchr, classname_vchr, opradd_vchr
  from t_aid_bih_ordercate
 where hjalririaid_chr = ?
 order by orderseq_int, ordercateid_chr", out dtbResult, p_strHjalririaID);
            if (lngRes > 0)
            {
                arrCate = new clsBIHOrderCate[dtbResult.Rows.Count];
                for (int i = 0; i < arrCate.Length; i++)
                {
                    DataRow dr = dtbResult.Rows[i];
                    arrCate[i] = new clsBIHOrderCate();
                    arrCate[i].m_strOrderCateID = dr["ordercateid_chr"].ToString().Trim();
                    arrCate[i].m_strName = dr["name_chr"].ToString().Trim();
                    arrCate[i].m_strDes = dr["des_vchr"].ToString().Trim();
                    arrCate[i].m_strSourceTable = dr["sourcetable_vchr"].ToString().Trim();
                    arrCate[i].m_strTABLEPK_VCHR = dr["tablepk_vchr"].ToString().Trim();
                    arrCate[i].m_strDLLNAME_VCHR = dr["dllname_vchr"].ToString().Trim();
                    arrCate[i].m_strCLASSNAME_VCHR = dr["classname_vchr"].ToString().Trim();
                    arrCate[i].m_strOPRADD_VCHR = dr["opradd_vchr"].ToString().Trim();
                }
            }
            return lngRes;
        }
    }
}
