using System;
using System.Data;
using System.Security.Principal;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Ipd.ValueObject;

namespace jalmeDor.Ipd.Doctor.Dict.Svc
{
    /// <summary>
    /// 诊疗项目组套的保存与删除(227 Inf_clsDoctorAdviceSvc, 诊疗项目组套维护 frmGroupManager 的保存、删除)
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(true)]
    public class clsDoctorAdviceSvc : clsMiddleTierBase
    {
        /// <summary>
        /// 保存组套: 组套ID为空时新增(ID 取自 seq_ordergroupid, 创建人与时间), 否则修改组套属性; 明细全部换为 m_objGroupVoList(可为 null).
        /// 同方的明细以方中第一条(m_intIFPARENTID_INT 1)为父
        /// </summary>
        [AutoComplete]
        public long m_lngSaveOrderGroupDetailNew(IPrincipal p_objPrincipal, clsT_aid_bih_ordergroup_VO p_objRecord,
            clsT_aid_bih_ordergroup_detail_VO[] m_objGroupVoList, string p_strHjalririaID)
        {
            long lngRes;
            string strGroupID = p_objRecord.m_strGROUPID_CHR;
            if (string.IsNullOrEmpty(strGroupID))
            {
                DataTable dtbID;
                lngRes = clsParameterSqlTool.s_lngQuery("select lpad(to_char(seq_ordergroupid.nextval), 10, '0') from dual", out dtbID);
                if (lngRes <= 0 || dtbID.Rows.Count == 0) return -1;
                strGroupID = dtbID.Rows[0][0].ToString();
                lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_aid_bih_ordergroup
  (groupid_chr, hjalririaid_chr, name_chr, des_vchr, creatorid_chr, createdate_dat, usercode_vchr, areaid_vchr, sharetype_int,
   wbcode_chr, pycode_chr, issamerecipeno_int, ordercateid_chr)
values (?, ?, ?, ?, ?, sysdate, ?, ?, ?, ?, ?, ?, ?)",
                    strGroupID, p_strHjalririaID, p_objRecord.m_strNAME_CHR, p_objRecord.m_strDES_VCHR, p_objRecord.m_strCREATORID_CHR,
                    p_objRecord.m_strUSERCODE_VCHR, p_objRecord.m_strAREAID_VCHR, p_objRecord.m_intSHARETYPE_INT, p_objRecord.m_strWBCODE_CHR,
                    p_objRecord.m_strPYCODE_CHR, p_objRecord.m_intISSAMERECIPENO_INT, p_objRecord.m_strOrderCateId);
            }
            else
            {
                lngRes = clsParameterSqlTool.s_lngExecute(@"update t_aid_bih_ordergroup
   set name_chr = ?, des_vchr = ?, usercode_vchr = ?, areaid_vchr = ?, sharetype_int = ?, wbcode_chr = ?, pycode_chr = ?,
       issamerecipeno_int = ?, ordercateid_chr = ?
 where groupid_chr = ?
   and hjalririaid_chr = ?", p_objRecord.m_strNAME_CHR, p_objRecord.m_strDES_VCHR, p_objRecord.m_strUSERCODE_VCHR, p_objRecord.m_strAREAID_VCHR,
                    p_objRecord.m_intSHARETYPE_INT, p_objRecord.m_strWBCODE_CHR, p_objRecord.m_strPYCODE_CHR, p_objRecord.m_intISSAMERECIPENO_INT,
                    p_objRecord.m_strOrderCateId, strGroupID, p_strHjalririaID);
                if (lngRes > 0)
                {
                    lngRes = clsParameterSqlTool.s_lngExecute("delete from t_aid_bih_ordergroup_detail where groupid_chr = ? and hjalririaid_chr = ?", strGroupID, p_strHjalririaID);
                }
            }
            if (lngRes <= 0 || m_objGroupVoList == null) return lngRes;

            string strParentID = "";
            int intParentRecipe = int.MinValue;
            foreach (clsT_aid_bih_ordergroup_detail_VO objItem in m_objGroupVoList)
            {
                DataTable dtbID;
                lngRes = clsParameterSqlTool.s_lngQuery("select lpad(to_char(seq_ordergroupdetailid.nextval), 12, '0') from dual", out dtbID);
                if (lngRes <= 0 || dtbID.Rows.Count == 0) return -1;
                string strDetailID = dtbID.Rows[0][0].ToString();
                if (objItem.m_intIFPARENTID_INT == 1 || objItem.m_intRecipenNo != intParentRecipe)
                {
                    strParentID = strDetailID;
                    intParentRecipe = objItem.m_intRecipenNo;
                }
                lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_aid_bih_ordergroup_detail
  (detailid_chr, groupid_chr, hjalririaid_chr, orderdicid_chr, name_vchr, freqid_chr, dosage_dec, dosageunit_chr, use_dec, useunit_chr,
   get_dec, getunit_chr, dosetype_chr, entrust_vchr, isrich_int, parentid_chr, ifparentid_int, executetype_int, outgetmeddays_int,
   attachtimes_int, sampleid_vchr, partid_vchr, recipeno_int, ratetype_int, isneedfeel, singleamount_dec, exetimes_vchr, remark_vchr)
values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)",
                    strDetailID, strGroupID, p_strHjalririaID, objItem.m_strORDERDICID_CHR, objItem.m_strOrderdicName, objItem.m_strFREQID_CHR,
                    (decimal)objItem.m_fltDOSAGE_DEC, objItem.m_strDOSAGEUNIT_CHR, (decimal)objItem.m_fltUSE_DEC, objItem.m_strUSEUNIT_CHR,
                    (decimal)objItem.m_fltGET_DEC, objItem.m_strGETUNIT_CHR, objItem.m_strDOSETYPE_CHR, objItem.m_strENTRUST_VCHR, objItem.m_intISRICH_INT,
                    strParentID, objItem.m_intIFPARENTID_INT, objItem.m_intEXECUTETYPE_INT, objItem.m_intOUTGETMEDDAYS_INT, objItem.m_intATTACHTIMES_INT,
                    objItem.m_strSAMPLEID_VCHR, objItem.m_strPARTID_VCHR, objItem.m_intRecipenNo, objItem.m_intRateType, objItem.m_intISNEEDFEEL,
                    objItem.m_dmlOneUse, objItem.m_strExecTime, objItem.m_strRemark);
                if (lngRes <= 0) return lngRes;
            }
            return lngRes;
        }

        /// <summary>
        /// 删除组套及其明细
        /// </summary>
        [AutoComplete]
        public long m_lngDeleteOrderGroup(IPrincipal p_objPrincipal, string p_strID, string p_strHjalririaID)
        {
            long lngRes = clsParameterSqlTool.s_lngExecute("delete from t_aid_bih_ordergroup_detail where groupid_chr = ? and hjalririaid_chr = ?", p_strID, p_strHjalririaID);
            if (lngRes <= 0) return lngRes;
            return clsParameterSqlTool.s_lngExecute("delete from t_aid_bih_ordergroup where groupid_chr = ? and hjalririaid_chr = ?", p_strID, p_strHjalririaID);
        }
    }
}
