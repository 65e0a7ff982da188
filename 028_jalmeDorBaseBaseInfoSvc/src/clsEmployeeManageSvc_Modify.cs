using System;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Base.BaseInfo.Svc
{
    /// <summary>
    /// 员工维护的写操作(027 员工管理): 员工资料(t_bse_employee, 签名与指纹 t_bse_empsign)、员工所属科室(t_bse_deptemp)、员工角色(t_sys_emprolemap)
    /// </summary>
    [ObjectPooling(true), Transaction(System.EnterpriseServices.TransactionOption.Supported)]
    public class clsEmployeeManageSvc_Modify : jalmeDor.Base.MiddleTier.clsMiddleTierBase
    {
        private const string c_strEmpColumns = @"empno_chr = ?, lastname_vchr = ?, firstname_vchr = ?, begindate_dat = ?, empidcard_chr = ?, pycode_chr = ?, wbcode_vchr = ?,
       sex_chr = ?, educationallevel_chr = ?, maritalstatus_chr = ?, technicalrank_chr = ?, technicallevel_chr = ?, languageability_vchr = ?,
       birthdate_dat = ?, officephone_vchr = ?, homephone_vchr = ?, mobile_vchr = ?, officeaddress_vchr = ?, officezip_chr = ?, homeaddress_vchr = ?,
       homezip_chr = ?, email_vchr = ?, contactname_vchr = ?, contactphone_vchr = ?, remark_vchr = ?, status_int = ?, deactivate_dat = ?,
       shortname_chr = ?, operatorid_chr = ?, hasprescriptionright_chr = ?, haspsychosisprescriptionright_ = ?, hasopiateprescriptionright_chr = ?,
       isexpert_chr = ?, isexternalexpert_chr = ?, ancestoraddr_vchar = ?, experience_vchr = ?, psw_chr = ?, deptcode_chr = ?,
       employeeidentity_int = ?, reservationno_vchr = ?, ghrule_vchr = ?";

        /// <summary>
        /// 新员工: 工号在本院已有时不增加, 返回 -1
        /// </summary>
        [AutoComplete]
        public long m_lngAddNewEmp(IPrincipal p_objPrincipal, out string p_strRecordID, clsEmployee_VO p_objRecord, string p_strEmpId)
        {
            return m_lngAddNewEmp(p_objPrincipal, out p_strRecordID, p_objRecord, p_strEmpId, string.Empty);
        }

        [AutoComplete]
        public long m_lngAddNewEmp(IPrincipal p_objPrincipal, out string p_strRecordID, clsEmployee_VO p_objRecord, string p_strEmpId, string p_strGhRule)
        {
            p_strRecordID = string.Empty;
            DataTable dtbResult;
            clsParameterSqlTool.s_lngQuery("select empid_chr from t_bse_employee where empno_chr = ? and hjalririaid_chr = ?", out dtbResult, p_objRecord.m_strEMPNO_CHR.Trim(), p_objRecord.m_strHjalririaId_CHR);
            if (dtbResult.Rows.Count > 0)
            {
                return -1;
            }
            string strEmpID;
            long lngRes = new clsHRPTableService().lngGenerateID(7, "empid_chr", "t_bse_employee", out strEmpID);
            if (lngRes <= 0)
            {
                return -1;
            }
            lngRes = clsParameterSqlTool.s_lngExecute("insert into t_bse_employee (empid_chr, hjalririaid_chr, empno_chr, isemployee_int) values (?, ?, ?, 1)", strEmpID, p_objRecord.m_strHjalririaId_CHR, p_objRecord.m_strEMPNO_CHR.Trim());
            if (lngRes > 0)
            {
                p_objRecord.m_strEMPID_CHR = strEmpID;
                lngRes = m_lngModifyEmp(p_objPrincipal, p_objRecord, p_strEmpId, p_strGhRule);
            }
            if (lngRes > 0)
            {
                p_strRecordID = strEmpID;
            }
            return lngRes;
        }

        [AutoComplete]
        public long m_lngModifyEmp(IPrincipal p_objPrincipal, clsEmployee_VO p_objRecord, string p_strEmpId)
        {
            DataTable dtbResult;
            clsParameterSqlTool.s_lngQuery("select ghrule_vchr from t_bse_employee where empid_chr = ? and hjalririaid_chr = ?", out dtbResult, p_objRecord.m_strEMPID_CHR, p_objRecord.m_strHjalririaId_CHR);
            return m_lngModifyEmp(p_objPrincipal, p_objRecord, p_strEmpId, dtbResult.Rows.Count > 0 ? dtbResult.Rows[0][0].ToString() : string.Empty);
        }

        /// <summary>
        /// 改员工资料; 删除员工是把状态改为 -1 并记停用时间。签名与指纹图片在 t_bse_empsign
        /// </summary>
        [AutoComplete]
        public long m_lngModifyEmp(IPrincipal p_objPrincipal, clsEmployee_VO p_objRecord, string p_strEmpId, string p_strGhRule)
        {
            clsEmployee_VO e = p_objRecord;
            long lngRes = clsParameterSqlTool.s_lngExecute("update t_bse_employee set " + c_strEmpColumns + " where empid_chr = ? and hjalririaid_chr = ?",
                e.m_strEMPNO_CHR.Trim(), e.m_strLASTNAME_VCHR, e.m_strFIRSTNAME_VCHR, s_objDate(e.m_strBEGINDATE_DAT), e.m_strEMPIDCARD_CHR, e.m_strPYCODE_CHR, e.m_strWBCODE_VCHR,
                e.m_strSEX_CHR, e.m_strEDUCATIONALLEVEL_CHR, e.m_strMARITALSTATUS_CHR, e.m_strTECHNICALRANK_CHR, e.m_strTECHNICALLEVEL_CHR, e.m_strLANGUAGEABILITY_VCHR,
                s_objDate(e.m_strBIRTHDATE_DAT), e.m_strOFFICEPHONE_VCHR, e.m_strHOMEPHONE_VCHR, e.m_strMOBILE_VCHR, e.m_strOFFICEADDRESS_VCHR, e.m_strOFFICEZIP_CHR, e.m_strHOMEADDRESS_VCHR,
                e.m_strHOMEZIP_CHR, e.m_strEMAIL_VCHR, e.m_strCONTACTNAME_VCHR, e.m_strCONTACTPHONE_VCHR, e.m_strREMARK_VCHR, e.m_intSTATUS_INT, s_objDate(e.m_strDEACTIVATE_DAT),
                e.m_strSHORTNAME_CHR, e.m_strOPERATORID_CHR, e.m_strHASPRESCRIPTIONRIGHT_CHR, e.m_strHASPSYCHOSISPRESCRIPTIONRIGHT_, e.m_strHASOPIATEPRESCRIPTIONRIGHT_CHR,
                e.m_strISEXPERT_CHR, e.m_strISEXTERNALEXPERT_CHR, e.m_strANCESTORADDR_VCHAR, e.m_strEXPERIENCE_VCHR, e.m_strPSW_CHR, e.m_strDEPTCODE_CHR,
                e.m_intEMPLOYEEIDENTITY_INT, e.m_strReserveNo, p_strGhRule, e.m_strEMPID_CHR, e.m_strHjalririaId_CHR);
            if (lngRes > 0 && (e.m_bytSign != null || e.m_bytFingerprint != null || e.m_byteFinger != null))
            {
                clsParameterSqlTool.s_lngExecute("delete from t_bse_empsign where empid_chr = ? and hjalririaid_chr = ?", e.m_strEMPID_CHR, e.m_strHjalririaId_CHR);
                lngRes = clsParameterSqlTool.s_lngExecute("insert into t_bse_empsign (empid_chr, hjalririaid_chr, sign_grp, fingerprint_grp, fingerprint_dta) values (?, ?, ?, ?, ?)",
                    e.m_strEMPID_CHR, e.m_strHjalririaId_CHR, e.m_bytSign, e.m_bytFingerprint, e.m_byteFinger);
            }
            return lngRes;
        }

        /// <summary>
        /// 员工加入一个科室
        /// </summary>
        [AutoComplete]
        public long m_lngAddNewDeptEmp(IPrincipal p_objPrincipal, clsEmployeeDeptMap_VO p_objRecord)
        {
            return clsParameterSqlTool.s_lngExecute("insert into t_bse_deptemp (empid_chr, deptid_chr, hjalririaid_chr, begin_dat, operatorid_chr, empkind_chr) values (?, ?, ?, sysdate, ?, ?)",
                p_objRecord.empid_chr, p_objRecord.deptid_chr, p_objRecord.m_strHjalririaId_CHR, p_objRecord.operatorid_chr, p_objRecord.empkind_chr);
        }

        /// <summary>
        /// 员工移出一个科室
        /// </summary>
        [AutoComplete]
        public long m_lngDeleteDeptEmp(IPrincipal p_objPrincipal, clsEmployeeDeptMap_VO p_objRecord)
        {
            return clsParameterSqlTool.s_lngExecute("delete from t_bse_deptemp where empid_chr = ? and deptid_chr = ? and hjalririaid_chr = ?",
                p_objRecord.empid_chr, p_objRecord.deptid_chr, p_objRecord.m_strHjalririaId_CHR);
        }

        /// <summary>
        /// 设默认科室: status_int 1 默认科室, 2 默认住院科室, 3 默认护理单元; 该员工的其他科室同时取消此默认
        /// </summary>
        [AutoComplete]
        public long m_lngSetDefDepartment(IPrincipal p_objPrincipal, string p_strEmployeeID, string p_strDepID, int status_int, string p_strHjalririaID)
        {
            string strColumn = status_int == 1 ? "default_dept_int" : (status_int == 2 ? "default_inpatient_dept_int" : "default_nursing_unit_int");
            return clsParameterSqlTool.s_lngExecute("update t_bse_deptemp set " + strColumn + " = case when deptid_chr = ? then 1 else 0 end where empid_chr = ? and hjalririaid_chr = ?",
                p_strDepID, p_strEmployeeID, p_strHjalririaID);
        }

        /// <summary>
        /// 员工加入一个角色, p_strRecordID 为新的 mapid_chr
        /// </summary>
        [AutoComplete]
        public long m_lngAddnewRolemap(IPrincipal p_objPrincipal, clsT_SYS_EMPROLEMAP p_objT_SYS_EMPROLEMAP, out string p_strRecordID, string p_strEmpId)
        {
            p_strRecordID = string.Empty;
            string strMapID;
            long lngRes = new clsHRPTableService().lngGenerateID(7, "mapid_chr", "t_sys_emprolemap", out strMapID);
            if (lngRes <= 0)
            {
                return -1;
            }
            lngRes = clsParameterSqlTool.s_lngExecute("insert into t_sys_emprolemap (mapid_chr, hjalririaid_chr, empid_chr, roleid_chr, typeid_chr) values (?, ?, ?, ?, ?)",
                strMapID, p_objT_SYS_EMPROLEMAP.m_strHjalririaId_CHR, p_objT_SYS_EMPROLEMAP.m_strEMPID_CHR, p_objT_SYS_EMPROLEMAP.m_strROLEID_CHR, p_objT_SYS_EMPROLEMAP.m_strTYPEID_CHR);
            if (lngRes > 0)
            {
                p_strRecordID = strMapID;
            }
            return lngRes;
        }

        /// <summary>
        /// 员工退出一个角色
        /// </summary>
        [AutoComplete]
        public long m_lngDeleterolemap(IPrincipal p_objPrincipal, clsT_SYS_EMPROLEMAP p_objmap, string p_strEmpId, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute("delete from t_sys_emprolemap where mapid_chr = ? and hjalririaid_chr = ?", p_objmap.m_strMAPID_CHR, p_strHjalririaID);
        }

        /// <summary>
        /// 员工加入一个专业组
        /// </summary>
        [AutoComplete]
        public long m_lngAddNewGroupEmp(IPrincipal p_objPrincipal, out string p_strRecordID, clsT_BSE_GROUPEMP p_objRecord, string p_strEmpId)
        {
            p_strRecordID = string.Empty;
            return clsParameterSqlTool.s_lngExecute("insert into t_bse_groupemp (empid_chr, groupid_chr, hjalririaid_chr) values (?, ?, ?)",
                p_objRecord.m_strEMPID_CHR, p_objRecord.m_strGROUPID_CHR, p_objRecord.m_strHjalririaId_CHR);
        }

        /// <summary>
        /// 员工退出专业组: 记结束时间(组员只取没有结束时间的)
        /// </summary>
        [AutoComplete]
        public long m_lngResDelGroupEmp(string EmpID, string GroupID, string p_strEmpId, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute("update t_bse_groupemp set end_dat = sysdate where empid_chr = ? and groupid_chr = ? and hjalririaid_chr = ? and end_dat is null",
                EmpID, GroupID, p_strHjalririaID);
        }

        /// <summary>
        /// 界面以当前区域格式存的日期文本; 空为 null
        /// </summary>
        private static object s_objDate(string p_strDate)
        {
            DateTime dtmValue;
            if (string.IsNullOrEmpty(p_strDate) || !DateTime.TryParse(p_strDate, out dtmValue))
            {
                return null;
            }
            return dtmValue;
        }

        /// <summary>
        /// 删除员工的签名(intDeleqm 0)或指纹图片(1)
        /// </summary>
        [AutoComplete]
        public long m_lngDeleteImg(IPrincipal p_objPrincipal, string strEmpID, int intDeleqm, string p_strEmpId, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute("update t_bse_empsign set " + (intDeleqm == 0 ? "sign_grp" : "fingerprint_grp") + " = null where empid_chr = ? and hjalririaid_chr = ?",
                strEmpID, p_strHjalririaID);
        }

        /// <summary>
        /// 医执人员上传成功后存其执业类别等(界面下拉框的序号)、行政科室负责人、上传标志(1 已上传, 0 未)与岗位状态; strEmpID 为工号
        /// </summary>
        [AutoComplete]
        public long m_lngSaveBseEmployee(string strEmpID, string ZYLB, string ZYZGLB, string ZYJSZWZG, string ZYJSZC, string XZKSFZR, string YGUPLOAD, string p_strHjalririaid, string strGwzt)
        {
            return clsParameterSqlTool.s_lngExecute(@"update t_bse_employee set zylb_chr = ?, zyzglb_chr = ?, zyjszwzg_chr = ?, zyjszc_chr = ?, xzksfzr_chr = ?,
       ygupload_chr = ?, gwzt_chr = ? where empno_chr = ? and hjalririaid_chr = ?", ZYLB, ZYZGLB, ZYJSZWZG, ZYJSZC, XZKSFZR, YGUPLOAD, strGwzt, strEmpID, p_strHjalririaid);
        }

        /// <summary>
        /// 员工绑定数字证书(证书序列号存于 digitalsign_dta): 1 成功; 该证书已由本院其他员工绑定时 -9
        /// </summary>
        [AutoComplete]
        public long m_lngLinkDigitalSign(IPrincipal p_objPrincipal, string strEmpID, string strKey, string p_strEmpId, string p_strHjalririaID)
        {
            DataTable dtbOther;
            long lngRes = clsParameterSqlTool.s_lngQuery("select empid_chr from t_bse_employee where digitalsign_dta = convert_to(?, 'UTF8') and empid_chr <> ? and hjalririaid_chr = ?",
                out dtbOther, strKey, strEmpID, p_strHjalririaID);
            if (lngRes <= 0)
            {
                return lngRes;
            }
            if (dtbOther.Rows.Count > 0)
            {
                return -9;
            }
            long lngAffected;
            lngRes = clsParameterSqlTool.s_lngExecute("update t_bse_employee set digitalsign_dta = convert_to(?, 'UTF8') where empid_chr = ? and hjalririaid_chr = ?",
                out lngAffected, strKey, strEmpID, p_strHjalririaID);
            return lngRes > 0 && lngAffected > 0 ? 1 : -1;
        }
    }
}
