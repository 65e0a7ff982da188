using System;
using System.Security.Principal;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Ipd.ValueObject;

namespace jalmeDor.Ipd.Patient.Svc
{
    /// <summary>
    /// 出院记录、调转记录与登记状态的写入(clsBIHTransferSvc 的留观转住院: 原登记出院). No file held this class; it is written from its
    /// caller's calls, over the tables that 226's settlement writes (t_opr_bih_leave, t_opr_bih_transfer, t_opr_bih_register).
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(true)]
    public class clsBihLeaHosSvc : clsMiddleTierBase
    {
        /// <summary>
        /// 新增有效(status_int 1)出院记录; 出院时间为空时取当前时间
        /// </summary>
        [AutoComplete]
        public long InsertBihLeave(IPrincipal p_objPrincipal, clsT_Opr_Bih_Leave_VO objPatientVO, string p_strHjalririaID)
        {
            DateTime dtmOut;
            object objOut = DateTime.TryParse(objPatientVO.m_strOUTHJALRIRIA_DAT, out dtmOut) ? (object)dtmOut : DateTime.Now;
            return clsParameterSqlTool.s_lngExecute(@"insert into t_opr_bih_leave
  (leaveid_chr, registerid_chr, hjalririaid_chr, type_int, outdeptid_chr, outareaid_chr, outbedid_chr, des_vchr, status_int, pstatus_int,
   operatorid_chr, modify_dat, outhjalriria_dat, diagnose_vchr)
values (lpad(to_char(seq_opr_bih_leave.nextval), 12, '0'), ?, ?, ?, ?, ?, ?, ?, 1, ?, ?, sysdate, ?, ?)",
                objPatientVO.m_strREGISTERID_CHR, p_strHjalririaID, objPatientVO.m_strTYPE_INT, objPatientVO.m_strOUTDEPTID_CHR, objPatientVO.m_strOUTAREAID_CHR,
                objPatientVO.m_strOUTBEDID_CHR, objPatientVO.m_strDES_VCHR, objPatientVO.m_intPSTATUS_INT, objPatientVO.m_strOPERATORID_CHR, objOut, objPatientVO.m_strDIAGNOSE_VCHR);
        }

        /// <summary>
        /// 新增调转记录(p_type: t_opr_bih_transfer.type_int, 如 6 出院)
        /// </summary>
        [AutoComplete]
        public long InsertTransfer(IPrincipal p_objPrincipal, string p_srcDeptId, string p_srcAreaId, string p_srcBedId, string p_tgDeptId, string p_tgAreaId, string p_tgBedId,
            string p_type, string p_des, string p_operatorId, string p_registerId, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute(@"insert into t_opr_bih_transfer
  (transferid_chr, hjalririaid_chr, registerid_chr, type_int, sourcedeptid_chr, sourceareaid_chr, sourcebedid_chr, targetdeptid_chr, targetareaid_chr,
   targetbedid_chr, des_vchr, operatorid_chr, modify_dat)
values (lpad(to_char(seq_opr_bih_transfer.nextval), 12, '0'), ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, sysdate)",
                p_strHjalririaID, p_registerId, Convert.ToInt32(p_type), p_srcDeptId, p_srcAreaId, p_srcBedId, p_tgDeptId, p_tgAreaId, p_tgBedId, p_des, p_operatorId);
        }

        /// <summary>
        /// 登记的病人状态(pstatus_int, 如 3 出院)
        /// </summary>
        [AutoComplete]
        public long UpdateRegister(IPrincipal p_objPrincipal, string p_strRegisterID, string p_strPStatus, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute("update t_opr_bih_register set pstatus_int = ?, modify_dat = sysdate where registerid_chr = ? and hjalririaid_chr = ?",
                Convert.ToInt32(p_strPStatus), p_strRegisterID, p_strHjalririaID);
        }

        /// <summary>
        /// 住院医保批复(t_opr_bih_replyyb_gy, 238 病人查询_gy 读取): 一个登记一条, 重复批复时替换
        /// </summary>
        [AutoComplete]
        public long SaveXLHReply_gy(IPrincipal p_objPrincipal, string strRegisterid, string strPatientName, string strInhjalririaNo, string strEmpID, int intOpreatValue, string strBkMsg, string p_strHjalririaID)
        {
            long lngRes = clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_replyyb_gy where registerid_chr = ? and hjalririaid_chr = ?", strRegisterid, p_strHjalririaID);
            return lngRes < 0 ? lngRes : clsParameterSqlTool.s_lngExecute(@"insert into t_opr_bih_replyyb_gy
  (registerid_chr, hjalririaid_chr, patientname_vchr, inpatientid_chr, opercontent_int, backmessage_chr, operatorid_chr, operator_dat)
values (?, ?, ?, ?, ?, ?, ?, sysdate)", strRegisterid, p_strHjalririaID, strPatientName, strInhjalririaNo, intOpreatValue, strBkMsg, strEmpID);
        }

        /// <summary>
        /// 批量医保批复通过(2): dt 为病人表格选中的行(列名为表格列名 Col_registerid, Col_name, Col_inpatientid)
        /// </summary>
        [AutoComplete]
        public long SaveXLHReplyMult_gy(IPrincipal p_objPrincipal, System.Data.DataTable dt, string strEmpID, string strBkMsg, string p_strHjalririaID)
        {
            long lngRes = 0;
            foreach (System.Data.DataRow dr in dt.Rows)
            {
                lngRes = SaveXLHReply_gy(p_objPrincipal, dr["Col_registerid"].ToString(), s_strColumn(dr, "Col_name"), s_strColumn(dr, "Col_inpatientid"), strEmpID, 2, strBkMsg, p_strHjalririaID);
                if (lngRes < 0) break;
            }
            return lngRes;
        }

        /// <summary>
        /// 病种批复(t_opr_bih_disease_repaly, 238 病人查询读取): 一个登记一条, 重复批复时替换
        /// </summary>
        [AutoComplete]
        public long SaveDiseaseReplay(IPrincipal p_objPrincipal, string strRegisterID, string strDiseaseID, string strDiseaseName, string strTypeid_chr, int type_mode, string strEmpID, string strBakmsg, string p_strHjalririaID)
        {
            long lngRes = clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_disease_repaly where registerid_chr = ? and hjalririaid_chr = ?", strRegisterID, p_strHjalririaID);
            return lngRes < 0 ? lngRes : clsParameterSqlTool.s_lngExecute(@"insert into t_opr_bih_disease_repaly
  (repalyid, hjalririaid_chr, registerid_chr, diseaseid_chr, diseaseename_vchr, typeid_chr, type_mode, backmsg_chr, operatorid_chr, recorddat_dat)
values (? || to_char(sysdate, 'yyyymmddhh24miss'), ?, ?, ?, ?, ?, ?, ?, ?, sysdate)", strRegisterID, p_strHjalririaID, strRegisterID, strDiseaseID, strDiseaseName, strTypeid_chr, type_mode, strBakmsg, strEmpID);
        }

        private static string s_strColumn(System.Data.DataRow p_dr, string p_strColumn)
        {
            return p_dr.Table.Columns.Contains(p_strColumn) ? p_dr[p_strColumn].ToString() : "";
        }

        /// <summary>
        /// 预出院(220 床位安排 frmBedAdmin): 作废登记原有的有效出院记录, 新增有效的预出院记录(pstatus_int 0, 病区报表读作 预出院),
        /// 登记 pstatus_int 2 预出院; 病人仍在床上. 是否检查医嘱状态(m_intCheckOrderStatus)的规则不在任何文件中, 此处不查.
        /// </summary>
        [AutoComplete]
        public long PreLeaveHjalriria(IPrincipal p_objPrincipal, clsT_Opr_Bih_Leave_VO objPatientVO, int m_intCheckOrderStatus, string p_strHjalririaID)
        {
            long lngRes = clsParameterSqlTool.s_lngExecute("update t_opr_bih_leave set status_int = 0 where registerid_chr = ? and status_int = 1 and hjalririaid_chr = ?",
                objPatientVO.m_strREGISTERID_CHR, p_strHjalririaID);
            if (lngRes < 0) return lngRes;
            objPatientVO.m_intPSTATUS_INT = 0;
            lngRes = InsertBihLeave(p_objPrincipal, objPatientVO, p_strHjalririaID);
            if (lngRes <= 0) return lngRes;
            return UpdateRegister(p_objPrincipal, objPatientVO.m_strREGISTERID_CHR, "2", p_strHjalririaID);
        }
    }
}
