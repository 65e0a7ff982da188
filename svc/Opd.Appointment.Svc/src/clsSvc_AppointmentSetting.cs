using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;

using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;

namespace jalmeDor.Opd.Appointment.Svc
{
    /// <summary>
    /// 业务层：预约科室设置 (可预约的门诊科室 t_opr_reservedept)
    /// 调用者: Opd.Appointment.Gui (clsDcl_AppointmentDeptSetting)
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(Enabled = true)]
    public class clsSvc_AppointmentDeptSetting_Query : clsMiddleTierBase
    {
        public clsSvc_AppointmentDeptSetting_Query()
            : base()
        {
            this.strObjectName = "clsSvc_AppointmentDeptSetting_Query";
        }

        /// <summary>
        /// 在用门诊科室, 分未设为预约科室的与已设的: deptid, deptcode, deptname, pycode
        /// </summary>
        [AutoComplete]
        public long m_lngGetReserveDept(string p_strHjalririaID, out DataTable p_dtbNotSet, out DataTable p_dtbSet)
        {
            p_dtbSet = new DataTable();
            string strSQL = @"select a.deptid_chr as deptid, a.code_vchr as deptcode, a.deptname_vchr as deptname, a.pycode_chr as pycode
                                from t_bse_deptdesc a
                               where a.hjalririaid_chr = ? and a.status_int = 1
                                 and (a.inpatientoroutpatient_int is null or a.inpatientoroutpatient_int <> 1)
                                 and {0} exists (select 1 from t_opr_reservedept r where r.deptid_chr = a.deptid_chr and r.hjalririaid_chr = a.hjalririaid_chr)
                               order by a.code_vchr";
            long lngRes = clsParameterSqlTool.s_lngQuery(string.Format(strSQL, "not"), out p_dtbNotSet, p_strHjalririaID);
            if (lngRes > 0)
                lngRes = clsParameterSqlTool.s_lngQuery(string.Format(strSQL, ""), out p_dtbSet, p_strHjalririaID);
            return lngRes;
        }
    }

    /// <summary>
    /// 业务层：预约科室设置的增删
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(Enabled = true)]
    public class clsSvc_AppointmentDeptSetting_Update : clsMiddleTierBase
    {
        public clsSvc_AppointmentDeptSetting_Update()
            : base()
        {
            this.strObjectName = "clsSvc_AppointmentDeptSetting_Update";
        }

        [AutoComplete]
        public long m_lngAddReserveDept(string p_strHjalririaID, List<string> p_lstDeptId)
        {
            long lngRes = 1;
            foreach (string strDeptId in p_lstDeptId)
            {
                lngRes = clsParameterSqlTool.s_lngExecute("insert into t_opr_reservedept (deptid_chr, hjalririaid_chr) values (?, ?) on conflict do nothing", strDeptId, p_strHjalririaID);
                if (lngRes <= 0)
                    break;
            }
            return lngRes;
        }

        [AutoComplete]
        public long m_lngDeleteReserveDept(string p_strHjalririaID, List<string> p_lstDeptId)
        {
            long lngRes = 1;
            foreach (string strDeptId in p_lstDeptId)
            {
                lngRes = clsParameterSqlTool.s_lngExecute("delete from t_opr_reservedept where deptid_chr = ? and hjalririaid_chr = ?", strDeptId, p_strHjalririaID);
                if (lngRes <= 0)
                    break;
            }
            return lngRes;
        }
    }

    /// <summary>
    /// 业务层：医生预约号设置 (医生为各预约单位留的号 t_opr_doctreservenosetting, 设置中列出的医生 t_opr_reservenosettingdoct)、
    /// 预约单位 (t_opr_reservecompany) 与导出的字典
    /// 调用者: Opd.Appointment.Gui (clsDcl_AppointmentNoSetting)
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(Enabled = true)]
    public class clsSvc_DoctReserveNoSettingQuery : clsMiddleTierBase
    {
        public clsSvc_DoctReserveNoSettingQuery()
            : base()
        {
            this.strObjectName = "clsSvc_DoctReserveNoSettingQuery";
        }

        /// <summary>
        /// 预约单位: companyid_chr, companyname_vchr, ordernoflag_chr, pycode_vchr, wbcode_vchr, isstop_int (p_blnIsContainStop 时含停用的)
        /// </summary>
        [AutoComplete]
        public long m_lngGetReserveCompany(bool p_blnIsContainStop, string p_strHjalririaID, out DataTable p_dtbResult)
        {
            return clsParameterSqlTool.s_lngQuery(@"select a.companyid_chr, a.companyname_vchr, a.ordernoflag_vchr as ordernoflag_chr, a.pycode_vchr, a.wbcode_vchr,
                                                           nvl(a.stop_int, 0) as isstop_int
                                                      from t_opr_reservecompany a
                                                     where a.hjalririaid_chr = ?" + (p_blnIsContainStop ? "" : " and nvl(a.stop_int, 0) = 0") + @"
                                                     order by a.companyid_chr", out p_dtbResult, p_strHjalririaID);
        }

        /// <summary>
        /// 门诊医生 (有处方权的在用员工): empid_chr, empno_chr, lastname_vchr, pycode_chr
        /// </summary>
        [AutoComplete]
        public long m_lngGetOutPatDoct(string p_strHjalririaID, out DataTable p_dtbDoct)
        {
            return clsParameterSqlTool.s_lngQuery(@"select a.empid_chr, a.empno_chr, a.lastname_vchr, a.pycode_chr from t_bse_employee a
                                                     where a.hjalririaid_chr = ? and a.status_int = 1 and a.hasprescriptionright_chr = '1' order by a.empno_chr",
                out p_dtbDoct, p_strHjalririaID);
        }

        /// <summary>
        /// 设置中列出的医生
        /// </summary>
        [AutoComplete]
        public long m_lngGetReserveNoSettingDoct(string p_strHjalririaID, out jalmeDor.Base.ValueObject.clsEmployee[] p_objOutPatDoctVO)
        {
            p_objOutPatDoctVO = new jalmeDor.Base.ValueObject.clsEmployee[0];
            DataTable dt;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select e.empid_chr, e.empno_chr, e.lastname_vchr, e.pycode_chr, e.technicalrank_chr
                                                             from t_opr_reservenosettingdoct d, t_bse_employee e
                                                            where d.empid_chr = e.empid_chr and d.hjalririaid_chr = e.hjalririaid_chr and d.hjalririaid_chr = ?
                                                            order by e.empno_chr", out dt, p_strHjalririaID);
            if (lngRes <= 0)
                return lngRes;
            List<jalmeDor.Base.ValueObject.clsEmployee> lst = new List<jalmeDor.Base.ValueObject.clsEmployee>();
            foreach (DataRow dr in dt.Rows)
            {
                jalmeDor.Base.ValueObject.clsEmployee objEmp = new jalmeDor.Base.ValueObject.clsEmployee();
                objEmp.m_strEmpID = dr["empid_chr"].ToString().Trim();
                objEmp.m_strEmpNo = dr["empno_chr"].ToString().Trim();
                objEmp.m_strEmpName = dr["lastname_vchr"].ToString().Trim();
                objEmp.m_strEmpPyCode = dr["pycode_chr"].ToString().Trim();
                objEmp.m_strTechnicalRank = dr["technicalrank_chr"].ToString().Trim();
                lst.Add(objEmp);
            }
            p_objOutPatDoctVO = lst.ToArray();
            return lngRes;
        }

        /// <summary>
        /// 医生为各预约单位留的号: empid_chr, companyid_chr, reserveno_vchr
        /// </summary>
        [AutoComplete]
        public long m_lngGetDoctReserveNoSetting(string p_strHjalririaID, out DataTable p_dtbResult)
        {
            return clsParameterSqlTool.s_lngQuery("select a.empid_chr, a.companyid_chr, a.reserveno_vchr from t_opr_doctreservenosetting a where a.hjalririaid_chr = ? order by a.empid_chr, a.companyid_chr",
                out p_dtbResult, p_strHjalririaID);
        }

        /// <summary>
        /// 订单号标记已被某预约单位用了时为 true
        /// </summary>
        [AutoComplete]
        public bool m_blnIsExistOrderNoFlag(string p_strOrderNoFlag, string p_strHjalririaID)
        {
            DataTable dt;
            long lngRes = clsParameterSqlTool.s_lngQuery("select 1 from t_opr_reservecompany a where a.ordernoflag_vchr = ? and a.hjalririaid_chr = ?", out dt, p_strOrderNoFlag, p_strHjalririaID);
            return lngRes > 0 && dt.Rows.Count > 0;
        }

        /// <summary>
        /// 导出: 时段内出诊计划与该单位在各医生处留的号
        /// </summary>
        [AutoComplete]
        public long m_lngGetPlanDictForExport(string p_strCompanyId, DateTime p_dtStart, DateTime p_dtEnd, string p_strHjalririaID, out DataTable p_dtbResult)
        {
            return clsParameterSqlTool.s_lngQuery(@"select p.opdrplanid_chr, to_char(p.plandate_dat, 'yyyy-mm-dd') as plandate, p.planperiod_chr, p.starttime_chr, p.endtime_chr,
                                                           p.opdcotor_chr as empid_chr, e.lastname_vchr, p.opdept_chr as deptid_chr, d.deptname_vchr, p.maxdiagtimes_int,
                                                           s.companyid_chr, s.reserveno_vchr
                                                      from t_opr_opdoctorplan p
                                                      join t_opr_doctreservenosetting s on s.empid_chr = p.opdcotor_chr and s.hjalririaid_chr = p.hjalririaid_chr and s.companyid_chr = ?
                                                      left join t_bse_employee e on e.empid_chr = p.opdcotor_chr and e.hjalririaid_chr = p.hjalririaid_chr
                                                      left join t_bse_deptdesc d on d.deptid_chr = p.opdept_chr and d.hjalririaid_chr = p.hjalririaid_chr
                                                     where p.hjalririaid_chr = ? and p.status_int = 1
                                                       and p.plandate_dat between to_date(?, 'yyyy-mm-dd') and to_date(?, 'yyyy-mm-dd')
                                                     order by p.plandate_dat, p.planperiod_chr, p.opdcotor_chr", out p_dtbResult, p_strCompanyId, p_strHjalririaID,
                p_dtStart.ToString("yyyy-MM-dd"), p_dtEnd.ToString("yyyy-MM-dd"));
        }

        /// <summary>
        /// 导出: 可预约科室
        /// </summary>
        [AutoComplete]
        public long m_lngGetDeptDictForExport(string p_strHjalririaID, out DataTable p_dtbResult)
        {
            return clsParameterSqlTool.s_lngQuery(@"select a.deptid_chr, a.code_vchr, a.deptname_vchr, a.pycode_chr from t_bse_deptdesc a, t_opr_reservedept r
                                                     where a.deptid_chr = r.deptid_chr and a.hjalririaid_chr = r.hjalririaid_chr and a.hjalririaid_chr = ? order by a.code_vchr",
                out p_dtbResult, p_strHjalririaID);
        }

        /// <summary>
        /// 导出: 设置中列出的医生及其默认科室
        /// </summary>
        [AutoComplete]
        public long m_lngGetDocDictForExport(string p_strHjalririaID, out DataTable p_dtbResult)
        {
            return clsParameterSqlTool.s_lngQuery(@"select e.empid_chr, e.empno_chr, e.lastname_vchr, e.technicalrank_chr,
                                                           (select min(t.deptid_chr) from t_bse_deptemp t where t.empid_chr = e.empid_chr and t.hjalririaid_chr = e.hjalririaid_chr) as deptid_chr
                                                      from t_opr_reservenosettingdoct d, t_bse_employee e
                                                     where d.empid_chr = e.empid_chr and d.hjalririaid_chr = e.hjalririaid_chr and d.hjalririaid_chr = ?
                                                     order by e.empno_chr", out p_dtbResult, p_strHjalririaID);
        }
    }

    /// <summary>
    /// 业务层：医生预约号设置与预约单位的增删改
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(Enabled = true)]
    public class clsSvc_DoctReserveNoSetting : clsMiddleTierBase
    {
        public clsSvc_DoctReserveNoSetting()
            : base()
        {
            this.strObjectName = "clsSvc_DoctReserveNoSetting";
        }

        /// <summary>
        /// 保存各医生为各单位留的号: 新行插入, 改过的行更新 (empid_chr, companyid_chr, reserveno_vchr)
        /// </summary>
        [AutoComplete]
        public long m_lngSaveDoctReserveNoSetting(string p_strHjalririaID, DataTable p_dtbInsert, DataTable p_dtbUpdate)
        {
            long lngRes = 1;
            foreach (DataRow dr in p_dtbInsert.Rows)
            {
                lngRes = clsParameterSqlTool.s_lngExecute("insert into t_opr_doctreservenosetting (empid_chr, companyid_chr, reserveno_vchr, hjalririaid_chr) values (?, ?, ?, ?)",
                    dr["empid_chr"].ToString(), dr["companyid_chr"].ToString(), dr["reserveno_vchr"].ToString(), p_strHjalririaID);
                if (lngRes <= 0)
                    return lngRes;
            }
            foreach (DataRow dr in p_dtbUpdate.Rows)
            {
                lngRes = clsParameterSqlTool.s_lngExecute("update t_opr_doctreservenosetting set reserveno_vchr = ? where empid_chr = ? and companyid_chr = ? and hjalririaid_chr = ?",
                    dr["reserveno_vchr"].ToString(), dr["empid_chr"].ToString(), dr["companyid_chr"].ToString(), p_strHjalririaID);
                if (lngRes <= 0)
                    return lngRes;
            }
            return lngRes;
        }

        [AutoComplete]
        public long m_lngAddDoctReserveNoSetting(string p_strEmpId, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute("insert into t_opr_reservenosettingdoct (empid_chr, hjalririaid_chr) values (?, ?) on conflict do nothing", p_strEmpId, p_strHjalririaID);
        }

        /// <summary>
        /// 从设置中去掉医生 (及其留号)
        /// </summary>
        [AutoComplete]
        public long m_lngDeleteDoctReserveNoSetting(string p_strEmpId, string p_strHjalririaID)
        {
            long lngRes = clsParameterSqlTool.s_lngExecute("delete from t_opr_doctreservenosetting where empid_chr = ? and hjalririaid_chr = ?", p_strEmpId, p_strHjalririaID);
            if (lngRes > 0)
                lngRes = clsParameterSqlTool.s_lngExecute("delete from t_opr_reservenosettingdoct where empid_chr = ? and hjalririaid_chr = ?", p_strEmpId, p_strHjalririaID);
            return lngRes;
        }

        [AutoComplete]
        public long m_lngAddReserveCompany(string p_strCompanyName, string p_strOrderNoFlag, string p_strPyCode, string p_strWbCode, int p_intStop, string p_strHjalririaID, out string p_strCompanyId)
        {
            p_strCompanyId = string.Empty;
            DataTable dt;
            long lngRes = clsParameterSqlTool.s_lngQuery("select lpad(to_char(seq_opr_reservecompany.nextval), 4, '0') as id from dual", out dt);
            if (lngRes <= 0 || dt.Rows.Count == 0)
                return lngRes;
            string strId = dt.Rows[0]["id"].ToString();
            lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_opr_reservecompany (companyid_chr, companyname_vchr, ordernoflag_vchr, pycode_vchr, wbcode_vchr, stop_int, hjalririaid_chr)
                                                         values (?, ?, ?, ?, ?, ?, ?)", strId, p_strCompanyName, p_strOrderNoFlag, p_strPyCode, p_strWbCode, (decimal)p_intStop, p_strHjalririaID);
            if (lngRes > 0)
                p_strCompanyId = strId;
            return lngRes;
        }

        [AutoComplete]
        public long m_lngUpdateReserveCompany(string p_strCompanyId, string p_strCompanyName, string p_strOrderNoFlag, string p_strPyCode, string p_strWbCode, int p_intStop, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute(@"update t_opr_reservecompany set companyname_vchr = ?, ordernoflag_vchr = ?, pycode_vchr = ?, wbcode_vchr = ?, stop_int = ?
                                                       where companyid_chr = ? and hjalririaid_chr = ?", p_strCompanyName, p_strOrderNoFlag, p_strPyCode, p_strWbCode, (decimal)p_intStop,
                p_strCompanyId, p_strHjalririaID);
        }

        /// <summary>
        /// 删除预约单位 (及医生为它留的号)
        /// </summary>
        [AutoComplete]
        public long m_lngDeleteReserveCompany(string p_strCompanyId, string p_strHjalririaID)
        {
            long lngRes = clsParameterSqlTool.s_lngExecute("delete from t_opr_doctreservenosetting where companyid_chr = ? and hjalririaid_chr = ?", p_strCompanyId, p_strHjalririaID);
            if (lngRes > 0)
                lngRes = clsParameterSqlTool.s_lngExecute("delete from t_opr_reservecompany where companyid_chr = ? and hjalririaid_chr = ?", p_strCompanyId, p_strHjalririaID);
            return lngRes;
        }
    }
}
