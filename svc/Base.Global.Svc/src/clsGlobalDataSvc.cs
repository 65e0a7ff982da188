using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;

using jalmeDor.Base.Global.Data;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Base.Global.Svc
{
    /// <summary>
    /// 业务层：登录及主窗口使用的全局数据(医院、员工、角色、科室、菜单模块等)。
    /// 员工在线状态(t_sys_emponline)。Inf_clsGlobalDataSvc 中电子签名登录的 m_lngGetGlobalEmployeeVO 重载不在此实现(没有调用方说出它的数据)。
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(Enabled = true)]
    public class clsGlobalDataSvc : clsMiddleTierBase
    {
        /// <summary>
        /// 员工表字段
        /// </summary>
        private const string c_strEmployeeColumns = @"select a.empid_chr,
                                                              a.empno_chr,
                                                              a.lastname_vchr,
                                                              a.begindate_dat,
                                                              a.empidcard_chr,
                                                              a.pycode_chr,
                                                              a.wbcode_vchr,
                                                              a.sex_chr,
                                                              a.educationallevel_chr,
                                                              a.maritalstatus_chr,
                                                              a.technicalrank_chr,
                                                              a.technicallevel_chr,
                                                              a.languageability_vchr,
                                                              a.birthdate_dat,
                                                              a.officephone_vchr,
                                                              a.homephone_vchr,
                                                              a.mobile_vchr,
                                                              a.officeaddress_vchr,
                                                              a.officezip_chr,
                                                              a.homeaddress_vchr,
                                                              a.homezip_chr,
                                                              a.email_vchr,
                                                              a.contactname_vchr,
                                                              a.contactphone_vchr,
                                                              a.remark_vchr,
                                                              a.status_int,
                                                              a.deactivate_dat,
                                                              a.shortname_chr,
                                                              a.operatorid_chr,
                                                              a.hasprescriptionright_chr,
                                                              a.haspsychosisprescriptionright_,
                                                              a.hasopiateprescriptionright_chr,
                                                              a.isexpert_chr,
                                                              a.expertfee_mny,
                                                              a.isexternalexpert_chr,
                                                              a.ancestoraddr_vchar,
                                                              a.experience_vchr,
                                                              a.psw_chr,
                                                              a.deptcode_chr,
                                                              a.extendid_vchr,
                                                              a.isemployee_int,
                                                              a.employeeidentity_int,
                                                              a.reservationno_vchr,
                                                              a.hjalririaid_chr
                                                         from t_bse_employee a ";

        /// <summary>
        /// 模块表字段
        /// </summary>
        private const string c_strModuleColumns = @"b.moduleid_chr,
                                                     b.name_vchr,
                                                     b.dllname_vchr,
                                                     b.classname_vchr,
                                                     b.oprname_vchr,
                                                     nvl(b.oprtype_int, 0) oprtype_int,
                                                     nvl(b.isshowshortcut_int, 0) isshowshortcut_int,
                                                     nvl(b.isframe_int, 0) isframe_int,
                                                     nvl(b.ordernum_int, 0) ordernum_int,
                                                     nvl(b.isvisual_int, 1) isvisual_int,
                                                     b.parentid_chr,
                                                     nvl(b.isdynamic, 0) isdynamic,
                                                     b.imagename_vchr,
                                                     b.hjalririaid_chr ";

        public clsGlobalDataSvc()
            : base()
        {
            this.strObjectName = "clsGlobalDataSvc";
        }

        #region 医院
        /// <summary>
        /// 获取当前医院信息
        /// </summary>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="p_objHjalriria">医院信息</param>
        /// <param name="p_blnConvertEnmSucessed">医院缩写(shortcode_vchr)能否转换为enmHjalriria</param>
        /// <returns>1 找到; 0 没有该医院; -1 错误</returns>
        [AutoComplete]
        public long m_lngGetCurrentHjalriria(string p_strHjalririaID, out clsGlobalHjalririaVO p_objHjalriria, out bool p_blnConvertEnmSucessed)
        {
            p_objHjalriria = null;
            p_blnConvertEnmSucessed = false;
            string strSQL = @"select t.hjalririaid_chr,
                                     t.hjalriria_name_chr,
                                     t.hjalriria_realname_chr,
                                     t.hjalriria_no_chr,
                                     t.address_vchr,
                                     t.phone_number_chr,
                                     t.phone_number2_chr,
                                     t.zip_chr,
                                     t.memo_vchr,
                                     t.shortcode_vchr,
                                     t.agencyid,
                                     nvl(t.isbranchcourts_int, 0) isbranchcourts_int
                                from t_bse_hjalririainfo t
                               where t.hjalririaid_chr = ?";
            DataTable dtbResult = null;
            long lngRes = clsParameterSqlTool.s_lngQuery(strSQL, out dtbResult, p_strHjalririaID);
            if (lngRes <= 0 || dtbResult == null)
            {
                return lngRes;
            }
            if (dtbResult.Rows.Count == 0)
            {
                return 0;
            }

            DataRow objRow = dtbResult.Rows[0];
            clsGlobalHjalririaVO objHjalriria = new clsGlobalHjalririaVO();
            objHjalriria.m_strHJALRIRIAID_CHR = objRow["hjalririaid_chr"].ToString().Trim();
            objHjalriria.m_strHJALRIRIA_NAME_CHR = objRow["hjalriria_name_chr"].ToString().Trim();
            objHjalriria.m_strHJALRIRIA_REALNAME_CHR = objRow["hjalriria_realname_chr"].ToString().Trim();
            objHjalriria.m_strHJALRIRIA_NO_CHR = objRow["hjalriria_no_chr"].ToString().Trim();
            objHjalriria.m_strADDRESS_VCHR = objRow["address_vchr"].ToString().Trim();
            objHjalriria.m_strPHONE_NUMBER_CHR = objRow["phone_number_chr"].ToString().Trim();
            objHjalriria.m_strPHONE_NUMBER2_CHR = objRow["phone_number2_chr"].ToString().Trim();
            objHjalriria.m_strZIP_CHR = objRow["zip_chr"].ToString().Trim();
            objHjalriria.m_strMEMO_VCHR = objRow["memo_vchr"].ToString().Trim();
            objHjalriria.m_strShortCode = objRow["shortcode_vchr"].ToString().Trim();
            objHjalriria.m_strAgencyID = objRow["agencyid"].ToString().Trim();
            objHjalriria.m_intISBRANCHCOURTS_INT = Convert.ToInt32(objRow["isbranchcourts_int"]);

            // 医院缩写即医院版本(enmHjalriria的成员名), 不是成员名时保留默认值
            if (objHjalriria.m_strShortCode.Length > 0 && Enum.IsDefined(typeof(enmHjalriria), objHjalriria.m_strShortCode))
            {
                objHjalriria.m_enmHjalriria = (enmHjalriria)Enum.Parse(typeof(enmHjalriria), objHjalriria.m_strShortCode);
                p_blnConvertEnmSucessed = true;
            }

            //衍生版本
            strSQL = @"select deriveverorder_int,
                              parentvershortcode_vchr,
                              derivevershortcode_vchr
                         from t_bse_deriveversion
                        where hjalririaid_chr = ?
                        order by deriveverorder_int";
            lngRes = clsParameterSqlTool.s_lngQuery(strSQL, out dtbResult, p_strHjalririaID);
            if (lngRes > 0 && dtbResult != null)
            {
                foreach (DataRow objVerRow in dtbResult.Rows)
                {
                    clsDeriveVersionVO objVersion = new clsDeriveVersionVO();
                    objVersion.m_intDeriveVerOrder = Convert.ToInt32(objVerRow["deriveverorder_int"]);
                    objVersion.m_strParentVerShortCode = objVerRow["parentvershortcode_vchr"].ToString().Trim();
                    objVersion.m_strDeriveVerShortCode = objVerRow["derivevershortcode_vchr"].ToString().Trim();
                    objHjalriria.m_lstDeriveVersionList.Add(objVersion);
                }
            }

            p_objHjalriria = objHjalriria;
            return 1;
        }

        /// <summary>
        /// 与本院同一组派生版本的医院: 本院, 及版本缩写是本院某个派生版本(t_bse_deriveversion)的医院
        /// </summary>
        [AutoComplete]
        public string[] m_strGetLocalSetHjalririaIdArr(string p_strHjalririaID)
        {
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select t.hjalririaid_chr from t_bse_hjalririainfo t
                               where t.hjalririaid_chr = ?
                                  or t.shortcode_vchr in (select v.derivevershortcode_vchr from t_bse_deriveversion v where v.hjalririaid_chr = ?)
                               order by t.hjalririaid_chr", out dtbResult, p_strHjalririaID, p_strHjalririaID);
            if (lngRes <= 0)
            {
                return null;
            }
            List<string> lstID = new List<string>();
            foreach (DataRow dr in dtbResult.Rows)
            {
                lstID.Add(dr[0].ToString().Trim());
            }
            return lstID.ToArray();
        }

        /// <summary>
        /// 医院的题头与页脚: 名称、全称、地址、电话、邮编、标志图
        /// </summary>
        [AutoComplete]
        public long m_lngGetTitleByHjalririaID(out DataTable p_dtbResult, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select t.hjalriria_name_chr, t.hjalriria_realname_chr, t.address_vchr, t.phone_number_chr, t.zip_chr, t.logoimage
                                from t_bse_hjalririainfo t where t.hjalririaid_chr = ?", out p_dtbResult, p_strHjalririaID);
        }

        /// <summary>
        /// 获取子医院信息(含该医院本身)
        /// </summary>
        /// <param name="p_strHosParentID">上级医院ID</param>
        /// <param name="dtResult">hjalririaid_chr, hjalriria_name_chr</param>
        [AutoComplete]
        public long m_lngGetSubHjalriria(string p_strHosParentID, out DataTable dtResult)
        {
            string strSQL = @"select t.hjalririaid_chr,
                                     t.hjalriria_name_chr
                                from t_bse_hjalririainfo t
                               where t.hjalririaid_chr = ?
                                  or t.parent_hjalririaid_chr = ?
                               order by t.isbranchcourts_int, t.hjalririaid_chr";
            return clsParameterSqlTool.s_lngQuery(strSQL, out dtResult, p_strHosParentID, p_strHosParentID);
        }

        /// <summary>
        /// 医院的分院(parent_hjalririaid_chr 为该医院)
        /// </summary>
        [AutoComplete]
        public long m_lngGetChildHjalriria(string p_strHjalririaID, out List<clsGlobalHjalririaVO> p_lstHjalriria)
        {
            p_lstHjalriria = new List<clsGlobalHjalririaVO>();
            DataTable dtbChild;
            long lngRes = clsParameterSqlTool.s_lngQuery("select t.hjalririaid_chr from t_bse_hjalririainfo t where t.parent_hjalririaid_chr = ? and t.hjalririaid_chr <> ? order by t.hjalririaid_chr",
                out dtbChild, p_strHjalririaID, p_strHjalririaID);
            foreach (DataRow dr in dtbChild.Rows)
            {
                clsGlobalHjalririaVO objChild;
                bool blnConverted;
                if (m_lngGetCurrentHjalriria(dr[0].ToString(), out objChild, out blnConverted) > 0 && objChild != null)
                {
                    p_lstHjalriria.Add(objChild);
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 员工在该医院的密码
        /// </summary>
        [AutoComplete]
        public long m_lngGetEmpPass(string p_strEmpNo, string p_strHosptialId, out string p_strPwd)
        {
            DataTable dtbPwd;
            long lngRes = clsParameterSqlTool.s_lngQuery("select psw_chr from t_bse_employee where empno_chr = ? and hjalririaid_chr = ?", out dtbPwd, p_strEmpNo, p_strHosptialId);
            p_strPwd = dtbPwd.Rows.Count > 0 ? dtbPwd.Rows[0][0].ToString() : string.Empty;
            return lngRes;
        }

        /// <summary>
        /// 获得该账户(员工编号+密码)所在的医院
        /// </summary>
        /// <param name="EmpNo">员工编号</param>
        /// <param name="Psw">密码</param>
        /// <param name="dtResult">hjalririaid_chr, hjalriria_name_chr, isbranchcourts_int</param>
        [AutoComplete]
        public long m_lngGetHjalririaByEmpNo(string EmpNo, string Psw, out DataTable dtResult)
        {
            string strSQL = @"select distinct h.hjalririaid_chr,
                                     h.hjalriria_name_chr,
                                     h.isbranchcourts_int
                                from t_bse_employee e, t_bse_hjalririainfo h
                               where e.hjalririaid_chr = h.hjalririaid_chr
                                 and e.empno_chr = ?
                                 and e.psw_chr = ?
                                 and e.status_int = 1
                               order by h.isbranchcourts_int, h.hjalririaid_chr";
            return clsParameterSqlTool.s_lngQuery(strSQL, out dtResult, EmpNo, Psw);
        }
        #endregion

        #region 员工
        /// <summary>
        /// 按员工编号、密码取员工(不指定医院, 取第一个匹配的账号)
        /// </summary>
        /// <returns>1 找到; 0 员工编号或密码不对; -1 错误</returns>
        [AutoComplete]
        public long m_lngGetGlobalEmployeeVO(string p_strEmpNo, string p_strPassword, out string p_strHjalririaID, out clsGlobalEmployeeVO p_objEmp, out DataTable dtLoginFile)
        {
            string strSQL = c_strEmployeeColumns + @"
                             where a.empno_chr = ?
                               and a.psw_chr = ?
                               and a.status_int = 1
                             order by a.hjalririaid_chr";
            return m_lngGetEmployee(strSQL, new string[] { p_strEmpNo, p_strPassword }, out p_strHjalririaID, out p_objEmp, out dtLoginFile);
        }

        /// <summary>
        /// 按员工编号、密码及医院取有效账号
        /// </summary>
        /// <param name="p_strEmpNo">员工编号</param>
        /// <param name="p_strPassword">密码</param>
        /// <param name="p_strHjalririaId">医院</param>
        /// <param name="strHjalririaID">账号所在医院</param>
        /// <param name="p_objEmp">账号实体</param>
        /// <param name="dtLoginfile">该医院的登录档案记录(t_bse_loginfile)</param>
        /// <returns>1 找到; 0 员工编号或密码不对; -1 错误</returns>
        [AutoComplete]
        public long m_lngGetGlobalEmployeeVOByHjalririaId(string p_strEmpNo, string p_strPassword, string p_strHjalririaId, out string strHjalririaID, out clsGlobalEmployeeVO p_objEmp, out DataTable dtLoginfile)
        {
            string strSQL = c_strEmployeeColumns + @"
                             where a.empno_chr = ?
                               and a.psw_chr = ?
                               and a.status_int = 1
                               and a.hjalririaid_chr = ?";
            return m_lngGetEmployee(strSQL, new string[] { p_strEmpNo, p_strPassword, p_strHjalririaId }, out strHjalririaID, out p_objEmp, out dtLoginfile);
        }

        /// <summary>
        /// 按员工编号及医院取有效账号(不验密码, 切换医院时用)
        /// </summary>
        [AutoComplete]
        public long m_lngGetEmployeeVOByHjalririaId(string p_strEmpNo, string p_strHjalririaId, out clsGlobalEmployeeVO p_objEmp, out DataTable dtLoginfile)
        {
            string strHjalririaID;
            string strSQL = c_strEmployeeColumns + @"
                             where a.empno_chr = ?
                               and a.status_int = 1
                               and a.hjalririaid_chr = ?";
            return m_lngGetEmployee(strSQL, new string[] { p_strEmpNo, p_strHjalririaId }, out strHjalririaID, out p_objEmp, out dtLoginfile);
        }

        /// <summary>
        /// 检查员工密码
        /// </summary>
        [AutoComplete]
        public long m_mthCheckEmployeePassword(string p_strEmpNo, string p_strPassword, string p_strHjalririaId, out bool p_blnIsRight)
        {
            p_blnIsRight = false;
            string strSQL = @"select a.empid_chr
                                from t_bse_employee a
                               where a.empno_chr = ?
                                 and a.psw_chr = ?
                                 and a.status_int = 1
                                 and a.hjalririaid_chr = ?";
            DataTable dtbResult = null;
            long lngRes = clsParameterSqlTool.s_lngQuery(strSQL, out dtbResult, p_strEmpNo, p_strPassword, p_strHjalririaId);
            if (lngRes > 0 && dtbResult != null && dtbResult.Rows.Count > 0)
            {
                p_blnIsRight = true;
            }
            return lngRes;
        }

        /// <summary>
        /// 按员工编号取员工姓名
        /// </summary>
        [AutoComplete]
        public long m_lngGetEmployeeNameByEmpNO(string p_strEmpNo, string p_strHjalririaID, out string p_strName)
        {
            p_strName = string.Empty;
            string strSQL = @"select a.lastname_vchr
                                from t_bse_employee a
                               where a.empno_chr = ?
                                 and a.hjalririaid_chr = ?";
            DataTable dtbResult = null;
            long lngRes = clsParameterSqlTool.s_lngQuery(strSQL, out dtbResult, p_strEmpNo, p_strHjalririaID);
            if (lngRes > 0 && dtbResult != null && dtbResult.Rows.Count > 0)
            {
                p_strName = dtbResult.Rows[0]["lastname_vchr"].ToString().Trim();
            }
            return lngRes;
        }

        /// <summary>
        /// 该员工编号的账号数
        /// </summary>
        [AutoComplete]
        public long m_lngGetCountByEmpNo(string EmpNo, ref int count)
        {
            string strSQL = "select count(1) as cnt from t_bse_employee a where a.empno_chr = ?";
            DataTable dtbResult = null;
            long lngRes = clsParameterSqlTool.s_lngQuery(strSQL, out dtbResult, EmpNo);
            if (lngRes > 0 && dtbResult != null && dtbResult.Rows.Count > 0)
            {
                count = Convert.ToInt32(dtbResult.Rows[0]["cnt"]);
            }
            return lngRes;
        }

        /// <summary>
        /// 员工的角色ID集合
        /// </summary>
        [AutoComplete]
        public long m_lngGetEmpRoles(string empID, string p_strHjalririaID, out IEnumerable<string> p_EmpRoles)
        {
            p_EmpRoles = null;
            clsGlobalRoleVO[] objRoleArr = null;
            long lngRes = m_lngGetRoleEmp(empID, p_strHjalririaID, out objRoleArr);
            if (lngRes > 0 && objRoleArr != null)
            {
                string[] strRoleIDArr = new string[objRoleArr.Length];
                for (int i = 0; i < objRoleArr.Length; i++)
                {
                    strRoleIDArr[i] = objRoleArr[i].m_strROLEID_CHR;
                }
                p_EmpRoles = strRoleIDArr;
            }
            return lngRes;
        }

        /// <summary>
        /// 员工的角色
        /// </summary>
        [AutoComplete]
        public long m_lngGetRoleEmp(string p_strEmpID, string p_strHjalririaID, out clsGlobalRoleVO[] p_objRole)
        {
            p_objRole = null;
            string strSQL = @"select distinct b.roleid_chr,
                                     b.name_vchr,
                                     b.desc_vchr,
                                     b.deptid_chr
                                from t_sys_emprolemap a, t_sys_role b
                               where a.roleid_chr = b.roleid_chr
                                 and a.empid_chr = ?
                                 and a.hjalririaid_chr = ?
                                 and b.hjalririaid_chr = ?
                               order by b.roleid_chr";
            DataTable dtbResult = null;
            long lngRes = clsParameterSqlTool.s_lngQuery(strSQL, out dtbResult, p_strEmpID, p_strHjalririaID, p_strHjalririaID);
            if (lngRes > 0 && dtbResult != null)
            {
                p_objRole = new clsGlobalRoleVO[dtbResult.Rows.Count];
                for (int i = 0; i < dtbResult.Rows.Count; i++)
                {
                    DataRow objRow = dtbResult.Rows[i];
                    p_objRole[i] = new clsGlobalRoleVO();
                    p_objRole[i].m_strROLEID_CHR = objRow["roleid_chr"].ToString().Trim();
                    p_objRole[i].m_strNAME_VCHR = objRow["name_vchr"].ToString().Trim();
                    p_objRole[i].m_strDESC_VCHR = objRow["desc_vchr"].ToString().Trim();
                    p_objRole[i].m_strDEPTID_CHR = objRow["deptid_chr"].ToString().Trim();
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 员工所属用户组(未结束的)
        /// </summary>
        [AutoComplete]
        public long m_lngGetGroupEmp(string p_strEmpID, string p_strHjalririaID, out clsGlobalGroupVO[] p_objGroup)
        {
            p_objGroup = null;
            string strSQL = @"select b.groupid_chr,
                                     b.groupname_vchr,
                                     b.usercode_chr,
                                     nvl(b.sort_int, 0) sort_int,
                                     b.memo_vchr
                                from t_bse_groupemp a, t_bse_groupdesc b
                               where a.groupid_chr = b.groupid_chr
                                 and a.empid_chr = ?
                                 and a.hjalririaid_chr = ?
                                 and b.hjalririaid_chr = ?
                                 and a.end_dat is null
                               order by b.sort_int, b.groupid_chr";
            DataTable dtbResult = null;
            long lngRes = clsParameterSqlTool.s_lngQuery(strSQL, out dtbResult, p_strEmpID, p_strHjalririaID, p_strHjalririaID);
            if (lngRes > 0 && dtbResult != null)
            {
                p_objGroup = new clsGlobalGroupVO[dtbResult.Rows.Count];
                for (int i = 0; i < dtbResult.Rows.Count; i++)
                {
                    DataRow objRow = dtbResult.Rows[i];
                    p_objGroup[i] = new clsGlobalGroupVO();
                    p_objGroup[i].m_strGROUPID_CHR = objRow["groupid_chr"].ToString().Trim();
                    p_objGroup[i].m_strGROUPNAME_VCHR = objRow["groupname_vchr"].ToString().Trim();
                    p_objGroup[i].m_strUSERCODE_CHR = objRow["usercode_chr"].ToString().Trim();
                    p_objGroup[i].m_intSORT_INT = Convert.ToInt32(objRow["sort_int"]);
                    p_objGroup[i].m_strMEMO_VCHR = objRow["memo_vchr"].ToString().Trim();
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 员工所属科室。科室类型 inpatientoroutpatient_int: 0 门诊, 1 住院, 2 门诊和住院;
        /// 住院科室即员工可用的病区; 属性 attributeid = '0000002' 为医技(检验)科室。
        /// 默认门诊科室 default_dept_int = 1, 默认住院科室 default_inpatient_dept_int = 1。
        /// </summary>
        [AutoComplete]
        public long m_lngGetDeptEmp(string p_strEmpID, string p_strHjalririaID, out clsGlobalDeptVO[] p_objInDept, out clsGlobalDeptVO[] p_objInArea, out clsGlobalDeptVO[] p_objOutDept, out clsGlobalDeptVO[] p_objLabDept, ref string p_strDefaultIPDID, ref string p_strDefaultIPDName, ref string p_strDefaultOPDID, ref string p_strDefaultOPDName)
        {
            string strNursingUnitID = null;
            string strNursingUnitName = null;
            return m_lngGetDeptEmp(p_strEmpID, p_strHjalririaID, out p_objInDept, out p_objInArea, out p_objOutDept, out p_objLabDept,
                ref p_strDefaultIPDID, ref p_strDefaultIPDName, ref p_strDefaultOPDID, ref p_strDefaultOPDName, ref strNursingUnitID, ref strNursingUnitName);
        }

        /// <summary>
        /// 员工所属科室, 另带默认病区(default_nursing_unit_int = 1)
        /// </summary>
        private long m_lngGetDeptEmp(string p_strEmpID, string p_strHjalririaID, out clsGlobalDeptVO[] p_objInDept, out clsGlobalDeptVO[] p_objInArea, out clsGlobalDeptVO[] p_objOutDept, out clsGlobalDeptVO[] p_objLabDept, ref string p_strDefaultIPDID, ref string p_strDefaultIPDName, ref string p_strDefaultOPDID, ref string p_strDefaultOPDName, ref string p_strNursingUnitID, ref string p_strNursingUnitName)
        {
            p_objInDept = null;
            p_objInArea = null;
            p_objOutDept = null;
            p_objLabDept = null;
            string strSQL = @"select d.deptid_chr,
                                     d.deptname_vchr,
                                     d.shortno_chr,
                                     d.pycode_chr,
                                     d.wbcode_chr,
                                     d.code_vchr,
                                     nvl(d.category_int, 0) category_int,
                                     d.attributeid,
                                     d.parentid,
                                     nvl(d.inpatientoroutpatient_int, 0) inpatientoroutpatient_int,
                                     d.address_vchr,
                                     d.extendid_vchr,
                                     nvl(d.status_int, 1) status_int,
                                     nvl(d.putmed_int, 0) putmed_int,
                                     nvl(m.default_dept_int, 0) default_dept_int,
                                     nvl(m.default_inpatient_dept_int, 0) default_inpatient_dept_int,
                                     nvl(m.default_nursing_unit_int, 0) default_nursing_unit_int
                                from t_bse_deptemp m, t_bse_deptdesc d
                               where m.deptid_chr = d.deptid_chr
                                 and m.empid_chr = ?
                                 and m.hjalririaid_chr = ?
                                 and d.hjalririaid_chr = ?
                               order by d.shortno_chr, d.deptid_chr";
            DataTable dtbResult = null;
            long lngRes = clsParameterSqlTool.s_lngQuery(strSQL, out dtbResult, p_strEmpID, p_strHjalririaID, p_strHjalririaID);
            if (lngRes <= 0 || dtbResult == null)
            {
                return lngRes;
            }

            List<clsGlobalDeptVO> lstIn = new List<clsGlobalDeptVO>();
            List<clsGlobalDeptVO> lstOut = new List<clsGlobalDeptVO>();
            List<clsGlobalDeptVO> lstLab = new List<clsGlobalDeptVO>();
            foreach (DataRow objRow in dtbResult.Rows)
            {
                clsGlobalDeptVO objDept = new clsGlobalDeptVO();
                objDept.m_strDEPTID_CHR = objRow["deptid_chr"].ToString().Trim();
                objDept.m_strDEPTNAME_VCHR = objRow["deptname_vchr"].ToString().Trim();
                objDept.m_strSHORTNO_CHR = objRow["shortno_chr"].ToString().Trim();
                objDept.m_strPYCODE_CHR = objRow["pycode_chr"].ToString().Trim();
                objDept.m_strWBCODE_CHR = objRow["wbcode_chr"].ToString().Trim();
                objDept.m_strCODE_VCHR = objRow["code_vchr"].ToString().Trim();
                objDept.m_intCATEGORY_INT = Convert.ToInt32(objRow["category_int"]);
                objDept.m_strATTRIBUTEID = objRow["attributeid"].ToString().Trim();
                objDept.m_strPARENTID = objRow["parentid"].ToString().Trim();
                objDept.m_intINPATIENTOROUTPATIENT_INT = Convert.ToInt32(objRow["inpatientoroutpatient_int"]);
                objDept.m_strADDRESS_VCHR = objRow["address_vchr"].ToString().Trim();
                objDept.m_strEXTENDID_VCHR = objRow["extendid_vchr"].ToString().Trim();
                objDept.m_intSTATUS_INT = Convert.ToInt32(objRow["status_int"]);
                objDept.m_intPUTMED_INT = Convert.ToInt32(objRow["putmed_int"]);

                if (objDept.m_intINPATIENTOROUTPATIENT_INT == 0 || objDept.m_intINPATIENTOROUTPATIENT_INT == 2)
                {
                    lstOut.Add(objDept);
                }
                if (objDept.m_intINPATIENTOROUTPATIENT_INT == 1 || objDept.m_intINPATIENTOROUTPATIENT_INT == 2)
                {
                    lstIn.Add(objDept);
                }
                if (objDept.m_strATTRIBUTEID == "0000002")
                {
                    lstLab.Add(objDept);
                }
                if (Convert.ToInt32(objRow["default_dept_int"]) == 1)
                {
                    p_strDefaultOPDID = objDept.m_strDEPTID_CHR;
                    p_strDefaultOPDName = objDept.m_strDEPTNAME_VCHR;
                }
                if (Convert.ToInt32(objRow["default_inpatient_dept_int"]) == 1)
                {
                    p_strDefaultIPDID = objDept.m_strDEPTID_CHR;
                    p_strDefaultIPDName = objDept.m_strDEPTNAME_VCHR;
                }
                if (Convert.ToInt32(objRow["default_nursing_unit_int"]) == 1)
                {
                    p_strNursingUnitID = objDept.m_strDEPTID_CHR;
                    p_strNursingUnitName = objDept.m_strDEPTNAME_VCHR;
                }
            }
            p_objInDept = lstIn.ToArray();
            p_objInArea = lstIn.ToArray();
            p_objOutDept = lstOut.ToArray();
            p_objLabDept = lstLab.ToArray();
            return lngRes;
        }

        /// <summary>
        /// 取员工并填充角色、科室、用户组及登录档案
        /// </summary>
        private long m_lngGetEmployee(string p_strSQL, string[] p_strParamArr, out string p_strHjalririaID, out clsGlobalEmployeeVO p_objEmp, out DataTable p_dtbLoginFile)
        {
            p_strHjalririaID = null;
            p_objEmp = null;
            p_dtbLoginFile = new DataTable();

            DataTable dtbResult = null;
            long lngRes = clsParameterSqlTool.s_lngQuery(p_strSQL, out dtbResult, p_strParamArr);
            if (lngRes <= 0 || dtbResult == null)
            {
                return lngRes;
            }
            if (dtbResult.Rows.Count == 0)
            {
                return 0;
            }

            DataRow objRow = dtbResult.Rows[0];
            clsGlobalEmployeeVO objEmp = new clsGlobalEmployeeVO();
            objEmp.m_strEMPID_CHR = objRow["empid_chr"].ToString().Trim();
            objEmp.m_strEMPNO_CHR = objRow["empno_chr"].ToString().Trim();
            objEmp.m_strLASTNAME_VCHR = objRow["lastname_vchr"].ToString().Trim();
            objEmp.m_dtmBEGINDATE_DAT = m_dtmToDate(objRow["begindate_dat"]);
            objEmp.m_strEMPIDCARD_CHR = objRow["empidcard_chr"].ToString().Trim();
            objEmp.m_strPYCODE_CHR = objRow["pycode_chr"].ToString().Trim();
            objEmp.m_strWBCODE_VCHR = objRow["wbcode_vchr"].ToString().Trim();
            objEmp.m_strSEX_CHR = objRow["sex_chr"].ToString().Trim();
            objEmp.m_strEDUCATIONALLEVEL_CHR = objRow["educationallevel_chr"].ToString().Trim();
            objEmp.m_strMARITALSTATUS_CHR = objRow["maritalstatus_chr"].ToString().Trim();
            objEmp.m_strTECHNICALRANK_CHR = objRow["technicalrank_chr"].ToString().Trim();
            objEmp.m_strTECHNICALLEVEL_CHR = objRow["technicallevel_chr"].ToString().Trim();
            objEmp.m_strLANGUAGEABILITY_VCHR = objRow["languageability_vchr"].ToString().Trim();
            objEmp.m_dtmBIRTHDATE_DAT = m_dtmToDate(objRow["birthdate_dat"]);
            objEmp.m_strOFFICEPHONE_VCHR = objRow["officephone_vchr"].ToString().Trim();
            objEmp.m_strHOMEPHONE_VCHR = objRow["homephone_vchr"].ToString().Trim();
            objEmp.m_strMOBILE_VCHR = objRow["mobile_vchr"].ToString().Trim();
            objEmp.m_strOFFICEADDRESS_VCHR = objRow["officeaddress_vchr"].ToString().Trim();
            objEmp.m_strOFFICEZIP_CHR = objRow["officezip_chr"].ToString().Trim();
            objEmp.m_strHOMEADDRESS_VCHR = objRow["homeaddress_vchr"].ToString().Trim();
            objEmp.m_strHOMEZIP_CHR = objRow["homezip_chr"].ToString().Trim();
            objEmp.m_strEMAIL_VCHR = objRow["email_vchr"].ToString().Trim();
            objEmp.m_strCONTACTNAME_VCHR = objRow["contactname_vchr"].ToString().Trim();
            objEmp.m_strCONTACTPHONE_VCHR = objRow["contactphone_vchr"].ToString().Trim();
            objEmp.m_strREMARK_VCHR = objRow["remark_vchr"].ToString().Trim();
            objEmp.m_intSTATUS_INT = m_intToInt(objRow["status_int"]);
            objEmp.m_strDEACTIVATE_DAT = objRow["deactivate_dat"].ToString().Trim();
            objEmp.m_strSHORTNAME_CHR = objRow["shortname_chr"].ToString().Trim();
            objEmp.m_strOPERATORID_CHR = objRow["operatorid_chr"].ToString().Trim();
            objEmp.m_strHASPRESCRIPTIONRIGHT_CHR = objRow["hasprescriptionright_chr"].ToString().Trim();
            objEmp.m_strHASPSYCHOSISPRESCRIPTIONRIGHT_ = objRow["haspsychosisprescriptionright_"].ToString().Trim();
            objEmp.m_strHASOPIATEPRESCRIPTIONRIGHT_CHR = objRow["hasopiateprescriptionright_chr"].ToString().Trim();
            objEmp.m_strISEXPERT_CHR = objRow["isexpert_chr"].ToString().Trim();
            objEmp.m_fltEXPERTFEE_MNY = objRow["expertfee_mny"] == DBNull.Value ? 0 : Convert.ToSingle(objRow["expertfee_mny"]);
            objEmp.m_strISEXTERNALEXPERT_CHR = objRow["isexternalexpert_chr"].ToString().Trim();
            objEmp.m_strANCESTORADDR_VCHAR = objRow["ancestoraddr_vchar"].ToString().Trim();
            objEmp.m_strEXPERIENCE_VCHR = objRow["experience_vchr"].ToString().Trim();
            objEmp.m_strPSW_CHR = objRow["psw_chr"].ToString().Trim();
            objEmp.m_strDEPTCODE_CHR = objRow["deptcode_chr"].ToString().Trim();
            objEmp.m_strEXTENDID_VCHR = objRow["extendid_vchr"].ToString().Trim();
            objEmp.m_intISEMPLOYEE_INT = m_intToInt(objRow["isemployee_int"]);
            objEmp.m_intEMPLOYEEIDENTITY_INT = m_intToInt(objRow["employeeidentity_int"]);
            objEmp.m_strRESERVATIONNO_VCHR = objRow["reservationno_vchr"].ToString().Trim();
            objEmp.m_strHJALRIRIAID = objRow["hjalririaid_chr"].ToString().Trim();

            string strHjalririaID = objEmp.m_strHJALRIRIAID;

            //角色; 拥有管理员角色的为超级用户
            clsGlobalRoleVO[] objRoleArr = null;
            m_lngGetRoleEmp(objEmp.m_strEMPID_CHR, strHjalririaID, out objRoleArr);
            objEmp.m_objRole = objRoleArr;
            if (objRoleArr != null)
            {
                foreach (clsGlobalRoleVO objRole in objRoleArr)
                {
                    if (objRole.m_strROLEID_CHR.Trim() == clsRole_VO.s_strAdminRoleID.Trim())
                    {
                        objEmp.blAdministrator = true;
                        break;
                    }
                }
            }

            //科室
            clsGlobalDeptVO[] objInDept = null;
            clsGlobalDeptVO[] objInArea = null;
            clsGlobalDeptVO[] objOutDept = null;
            clsGlobalDeptVO[] objLabDept = null;
            string strIPDID = string.Empty;
            string strIPDName = string.Empty;
            string strOPDID = string.Empty;
            string strOPDName = string.Empty;
            string strNursingUnitID = string.Empty;
            string strNursingUnitName = string.Empty;
            m_lngGetDeptEmp(objEmp.m_strEMPID_CHR, strHjalririaID, out objInDept, out objInArea, out objOutDept, out objLabDept,
                ref strIPDID, ref strIPDName, ref strOPDID, ref strOPDName, ref strNursingUnitID, ref strNursingUnitName);
            objEmp.m_objInDept = objInDept;
            objEmp.m_objInArea = objInArea;
            objEmp.m_objOutDept = objOutDept;
            objEmp.m_objLabDept = objLabDept;
            objEmp.m_strDefaultIPDID = strIPDID;
            objEmp.m_strDefaultIPDName = strIPDName;
            objEmp.m_strDefaultOPDID = strOPDID;
            objEmp.m_strDefaultOPDName = strOPDName;
            objEmp.m_strDefaultNursingUnitID = strNursingUnitID;
            objEmp.m_strDefaultNursingUnitName = strNursingUnitName;

            //用户组
            clsGlobalGroupVO[] objGroupArr = null;
            m_lngGetGroupEmp(objEmp.m_strEMPID_CHR, strHjalririaID, out objGroupArr);
            objEmp.m_objGroup = objGroupArr;

            //登录档案
            string strSQL = @"select moduleid_chr,
                                     name_vchr,
                                     value_vchr,
                                     parentid_chr,
                                     parentpath_vchr
                                from t_bse_loginfile
                               where hjalririaid_chr = ?";
            DataTable dtbLoginFile = null;
            if (clsParameterSqlTool.s_lngQuery(strSQL, out dtbLoginFile, strHjalririaID) > 0 && dtbLoginFile != null)
            {
                p_dtbLoginFile = dtbLoginFile;
            }

            p_strHjalririaID = strHjalririaID;
            p_objEmp = objEmp;
            return 1;
        }
        #endregion

        #region 菜单模块与工具栏
        /// <summary>
        /// 员工的角色所能使用的模块
        /// </summary>
        [AutoComplete]
        public long m_lngGetModuleEmp(string strEmpID, string p_strHjalririaID, out clsModule[] arrModule)
        {
            string strSQL = "select distinct " + c_strModuleColumns + @"
                                from t_sys_emprolemap a, t_sys_rolemodulemap c, t_sys_module b
                               where a.roleid_chr = c.roleid_chr
                                 and c.moduleid_chr = b.moduleid_chr
                                 and a.empid_chr = ?
                                 and a.hjalririaid_chr = ?
                                 and c.hjalririaid_chr = ?
                                 and b.hjalririaid_chr = ?
                               order by b.moduleid_chr";
            return m_lngGetModule(strSQL, out arrModule, strEmpID, p_strHjalririaID, p_strHjalririaID, p_strHjalririaID);
        }

        /// <summary>
        /// 医院的全部模块
        /// </summary>
        [AutoComplete]
        public long m_lngGetAllSysModule(string p_strHjalririaID, out clsModule[] arrModule)
        {
            string strSQL = "select " + c_strModuleColumns + @"
                                from t_sys_module b
                               where b.hjalririaid_chr = ?
                               order by b.moduleid_chr";
            return m_lngGetModule(strSQL, out arrModule, p_strHjalririaID);
        }

        private long m_lngGetModule(string p_strSQL, out clsModule[] arrModule, params string[] p_strParamArr)
        {
            arrModule = null;
            DataTable dtbResult = null;
            long lngRes = clsParameterSqlTool.s_lngQuery(p_strSQL, out dtbResult, p_strParamArr);
            if (lngRes > 0 && dtbResult != null)
            {
                arrModule = new clsModule[dtbResult.Rows.Count];
                for (int i = 0; i < dtbResult.Rows.Count; i++)
                {
                    DataRow objRow = dtbResult.Rows[i];
                    arrModule[i] = new clsModule();
                    arrModule[i].m_strModuleID = objRow["moduleid_chr"].ToString().Trim();
                    arrModule[i].m_strModuleName = objRow["name_vchr"].ToString().Trim();
                    arrModule[i].m_strParentID = objRow["parentid_chr"].ToString().Trim();
                    arrModule[i].m_intOrderNum = Convert.ToInt32(objRow["ordernum_int"]);
                    arrModule[i].m_strDllName = objRow["dllname_vchr"].ToString().Trim();
                    arrModule[i].m_strClassName = objRow["classname_vchr"].ToString().Trim();
                    arrModule[i].m_strOprName = objRow["oprname_vchr"].ToString().Trim();
                    arrModule[i].m_intOprType = Convert.ToInt32(objRow["oprtype_int"]);
                    arrModule[i].m_intIsShowShortCut = Convert.ToInt32(objRow["isshowshortcut_int"]);
                    arrModule[i].m_intIsFrame = Convert.ToInt32(objRow["isframe_int"]);
                    arrModule[i].ISVISUAL_INT = Convert.ToInt32(objRow["isvisual_int"]);
                    arrModule[i].m_intIsDynamic = Convert.ToInt32(objRow["isdynamic"]);
                    arrModule[i].m_strImgIndex = objRow["imagename_vchr"].ToString().Trim();
                    arrModule[i].m_strHjalririaId_CHR = objRow["hjalririaid_chr"].ToString().Trim();
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 主窗口工具栏按钮(t_sys_toolbar, 按 ordernum_int 排序)
        /// </summary>
        [AutoComplete]
        public long lngGetToolBarButtons(IPrincipal p_objUser_Principal, out clsToolbar_Button_VO[] objToolbar_Buttons)
        {
            objToolbar_Buttons = null;
            string strSQL = @"select toolbarid_chr,
                                     text_vchr,
                                     oprname_vchr,
                                     dllname_vchr,
                                     classname_vchr,
                                     nvl(imageidx_int, -1) imageidx_int,
                                     nvl(ordernum_int, -1) ordernum_int,
                                     nvl(oprtype_int, -1) oprtype_int
                                from t_sys_toolbar
                               order by ordernum_int, toolbarid_chr";
            DataTable dtbResult = null;
            long lngRes = clsParameterSqlTool.s_lngQuery(strSQL, out dtbResult);
            if (lngRes > 0 && dtbResult != null)
            {
                objToolbar_Buttons = new clsToolbar_Button_VO[dtbResult.Rows.Count];
                for (int i = 0; i < dtbResult.Rows.Count; i++)
                {
                    DataRow objRow = dtbResult.Rows[i];
                    objToolbar_Buttons[i] = new clsToolbar_Button_VO();
                    objToolbar_Buttons[i].strToolbar_Button_ID = objRow["toolbarid_chr"].ToString().Trim();
                    objToolbar_Buttons[i].strToolbar_Button_Text = objRow["text_vchr"].ToString().Trim();
                    objToolbar_Buttons[i].strOperation_Name = objRow["oprname_vchr"].ToString().Trim();
                    objToolbar_Buttons[i].strDLL_Full_Path = objRow["dllname_vchr"].ToString().Trim();
                    objToolbar_Buttons[i].strClass_Namespace = objRow["classname_vchr"].ToString().Trim();
                    objToolbar_Buttons[i].intToolbar_Button_ImmageIdx = Convert.ToInt32(objRow["imageidx_int"]);
                    objToolbar_Buttons[i].intToolbar_Button_Idx = Convert.ToInt32(objRow["ordernum_int"]);
                    objToolbar_Buttons[i].intOperation_Type = Convert.ToInt32(objRow["oprtype_int"]);
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 报表(SRD)所在PBL的目录; 没有设置时为空, 调用方使用公用目录
        /// </summary>
        [AutoComplete]
        public string lngGetSourceOfPbl(string strHjalririaId, string p_strSrdName)
        {
            string strPath = string.Empty;
            string strSQL = @"select pblpath_vchr
                                from t_sys_pblsource
                               where srdname_vchr = ?
                                 and hjalririaid_chr = ?";
            DataTable dtbResult = null;
            long lngRes = clsParameterSqlTool.s_lngQuery(strSQL, out dtbResult, p_strSrdName, strHjalririaId);
            if (lngRes > 0 && dtbResult != null && dtbResult.Rows.Count > 0)
            {
                strPath = dtbResult.Rows[0]["pblpath_vchr"].ToString().Trim();
            }
            return strPath;
        }
        #endregion

        #region 病人卡
        /// <summary>
        /// 医院的结算卡种类 (paycardtype_int, paycarddesc_vchr)
        /// </summary>
        [AutoComplete]
        public long m_lngGetPatientExtendCardType(string p_strHjalririaID, out DataTable p_dtbResult)
        {
            string strSQL = @"select t.paycardtype_int,
                                     t.paycarddesc_vchr
                                from t_bse_paycardtype t
                               where t.hjalririaid_chr = ?
                               order by t.paycardtype_int";
            return clsParameterSqlTool.s_lngQuery(strSQL, out p_dtbResult, p_strHjalririaID);
        }

        /// <summary>
        /// 通过身份证或额外的卡号查找病人就诊卡号
        /// </summary>
        /// <param name="p_blnIsIdCard">true 按身份证号查找; false 按额外卡(卡类型+卡号)查找</param>
        /// <param name="p_intExtendCardType">额外卡类型</param>
        /// <param name="p_strExtendCardNo">身份证号或额外卡号</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="p_strPatientCard">病人就诊卡号(取第一条)</param>
        /// <returns>找到的记录数; -1 错误</returns>
        [AutoComplete]
        public long m_lngGetPatientCardByExtendCard(bool p_blnIsIdCard, int p_intExtendCardType, string p_strExtendCardNo, string p_strHjalririaID, out string p_strPatientCard)
        {
            p_strPatientCard = string.Empty;
            long lngRes = 0;
            string strSQL = null;
            clsHRPTableService objHRPSvc = null;
            try
            {
                objHRPSvc = new clsHRPTableService();
                IDataParameter[] objParamArr = null;
                if (p_blnIsIdCard)
                {
                    strSQL = @"select b.patientcardid_chr
                                 from t_bse_patient a, t_bse_patientcard b
                                where a.patientid_chr = b.patientid_chr
                                  and a.idcard_chr = ?
                                  and b.status_int = 1
                                  and a.hjalririaid_chr = ?
                                  and b.hjalririaid_chr = ?
                                order by b.patientcardid_chr";
                    objHRPSvc.CreateDatabaseParameter(3, out objParamArr);
                    objParamArr[0].Value = p_strExtendCardNo;
                    objParamArr[1].Value = p_strHjalririaID;
                    objParamArr[2].Value = p_strHjalririaID;
                }
                else
                {
                    strSQL = @"select b.patientcardid_chr
                                 from t_bse_patientcardtype a, t_bse_patientcard b
                                where a.patientid_chr = b.patientid_chr
                                  and a.paycardtype_int = ?
                                  and a.paycardno_vchr = ?
                                  and b.status_int = 1
                                  and a.hjalririaid_chr = ?
                                  and b.hjalririaid_chr = ?
                                order by b.patientcardid_chr";
                    objHRPSvc.CreateDatabaseParameter(4, out objParamArr);
                    objParamArr[0].Value = p_intExtendCardType;
                    objParamArr[1].Value = p_strExtendCardNo;
                    objParamArr[2].Value = p_strHjalririaID;
                    objParamArr[3].Value = p_strHjalririaID;
                }
                DataTable dtbResult = new DataTable();
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, ref dtbResult, objParamArr);
                if (lngRes > 0 && dtbResult != null)
                {
                    lngRes = dtbResult.Rows.Count;
                    if (lngRes > 0)
                    {
                        p_strPatientCard = dtbResult.Rows[0]["patientcardid_chr"].ToString().Trim();
                    }
                }
            }
            catch (Exception objEx)
            {
                lngRes = -1;
                new clsLogText().LogError(objEx);
            }
            finally
            {
                if (objHRPSvc != null)
                {
                    objHRPSvc.Dispose();
                    objHRPSvc = null;
                }
            }
            return lngRes;
        }
        #endregion

        /// <summary>
        /// 记录客户端异常(写入中间层的错误日志)
        /// </summary>
        [AutoComplete]
        public long m_mthLogError(string p_strEx)
        {
            new clsLogText().LogError(p_strEx);
            return 1;
        }

        #region 在线状态
        /// <summary>
        /// 员工活动: 记为在线(status_int 1)及最近活动时间
        /// </summary>
        [AutoComplete]
        public long m_lngActiveOnlin(string strEmpId, string strHjalririaId, DateTime dtActiveDat)
        {
            long lngAffected;
            long lngRes = clsParameterSqlTool.s_lngExecute("update t_sys_emponline set status_int = 1, active_dat = ? where empid_chr = ? and hjalririaid_chr = ?",
                out lngAffected, dtActiveDat, strEmpId, strHjalririaId);
            if (lngRes > 0 && lngAffected == 0)
            {
                lngRes = clsParameterSqlTool.s_lngExecute("insert into t_sys_emponline (empid_chr, hjalririaid_chr, active_dat, status_int) values (?, ?, ?, 1)",
                    strEmpId, strHjalririaId, dtActiveDat);
            }
            return lngRes;
        }

        /// <summary>
        /// 员工是否在线: "1" 在线, "0" 不在线
        /// </summary>
        [AutoComplete]
        public void m_mthCheckOnlineStatus(string strEmpId, string strHjalririaId, out string strStatus)
        {
            DataTable dtb;
            clsParameterSqlTool.s_lngQuery("select status_int from t_sys_emponline where empid_chr = ? and hjalririaid_chr = ?", out dtb, strEmpId, strHjalririaId);
            strStatus = dtb != null && dtb.Rows.Count > 0 && Convert.ToString(dtb.Rows[0][0]) == "1" ? "1" : "0";
        }

        /// <summary>
        /// 员工退出: 记为不在线
        /// </summary>
        [AutoComplete]
        public long m_lngLoginOff(string strEmpId, string strHjalririaId)
        {
            return clsParameterSqlTool.s_lngExecute("update t_sys_emponline set status_int = 0 where empid_chr = ? and hjalririaid_chr = ?", strEmpId, strHjalririaId);
        }
        #endregion

        #region 工具

        private static DateTime m_dtmToDate(object p_objValue)
        {
            if (p_objValue == null || p_objValue == DBNull.Value)
            {
                return DateTime.MinValue;
            }
            return Convert.ToDateTime(p_objValue);
        }

        private static int m_intToInt(object p_objValue)
        {
            if (p_objValue == null || p_objValue == DBNull.Value)
            {
                return 0;
            }
            return Convert.ToInt32(p_objValue);
        }
        #endregion
    }
}
