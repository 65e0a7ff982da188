using System.Data;
using jalmeDor;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;
using jalmeDor.Emr.IWcf;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Emr.ValueObject;
using System.Security.Principal;

namespace jalmeDor.Emr.Control
{
    /// <summary>
    /// 患者选择基本信息数据处理类 (Emr.Control's own copy, as 010/132/264 each hold theirs;
    /// taken from 132 EmrControl's, plus m_objGetBedCodeByRegisterId)
    /// </summary>
    public class clsPatientSelectedBaseInfoDomain
    {
        #region 获取病人
        /// <summary>
        /// 通过住院ID查找患者信息
        /// </summary>
        /// <returns></returns>
        internal clsEmrInBedPatient_VO m_objGetEMRPatientByInPatientID(string p_strInPatientID)
        {
            // Each method here creates its own service proxy and passes the global hjalriria ID,
            // with null as the second argument.
            clsEmrInBedPatient_VO l_objEmrInBedPatient = null;
            //调用wcf
            Inf_clsHjalririaManagerSvc l_svcMngSvc = clsServiceProxyFactory.Create<Inf_clsHjalririaManagerSvc>();
            // A result above zero means the patient was found; any other result returns null, so
            // callers must handle null.
            long l_lngRes = l_svcMngSvc.m_lngGetPatinetByInPatientID(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null,p_strInPatientID,out l_objEmrInBedPatient);
            if (l_lngRes > 0) 
                return l_objEmrInBedPatient;
            return null;
        }
        /// <summary>
        /// 通过登记号查找住院患者信息
        /// </summary>
        /// <param name="p_strRegisterID"></param>
        /// <returns></returns>
        internal clsEmrInBedPatient_VO m_objGetEMRPatientByRegisterID(string p_strRegisterID)
        {
            clsEmrInBedPatient_VO l_objEmrInBedPatient = null;
            //调用wcf
            Inf_clsHjalririaManagerSvc l_svcMngSvc = clsServiceProxyFactory.Create<Inf_clsHjalririaManagerSvc>();
            long l_lngRes = l_svcMngSvc.m_lngGetPatinetByRegisterID(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, p_strRegisterID, out l_objEmrInBedPatient);
            if (l_lngRes > 0)
                return l_objEmrInBedPatient;
            return null;
        }
        /// <summary>
        /// 查找详细住院病人信息，仅限住院系统
        /// </summary>
        /// <param name="p_strRegisterID"></param>
        /// <returns></returns>
        internal clsEmrPatient_VO m_objGetDetailPatientInfo(string p_strRegisterID)
        {
            clsEmrPatient_VO l_objPatient = null;
            //调用wcf
            Inf_clsHjalririaManagerSvc l_svcMngSvc = clsServiceProxyFactory.Create<Inf_clsHjalririaManagerSvc>();
            long l_lngRes = 0;
            // Only the CaldetorOutpatient hjalriria passes the extra true flag to the detail
            // lookup.
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.CaldetorOutpatient)
            {//该门诊是取医保接口或者HIS的方法
                l_lngRes = l_svcMngSvc.m_lngGetPatientInfoDetail(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, p_strRegisterID, out l_objPatient, true);
            }
            else
            {
                l_lngRes = l_svcMngSvc.m_lngGetPatientInfoDetail(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, p_strRegisterID, out l_objPatient);
            }
            if (l_lngRes > 0)
                return l_objPatient;
            return null;
        }

        /// <summary>
        /// 获取指定专科的科室信息
        /// </summary>
        /// <returns>p_strAttributeid:科室专科属性,为"" 则为全部科室,0000000则为非专科的科室,0600000为儿科 </returns>
        public DataTable m_dtbGetDeptData(string p_strAttributeid)
        {
            // The out argument replaces this table, and the table is returned whatever the result
            // code is.
            DataTable l_dtbEmrDept = new DataTable();
            //调用wcf
            Inf_clsHjalririaManagerSvc l_svcMngSvc = clsServiceProxyFactory.Create<Inf_clsHjalririaManagerSvc>();
            long l_lngRes = 0;            
            //属性为0000000时,取科室信息为所有有专科属性的病区
            if (p_strAttributeid == "0000000")
                l_lngRes = l_svcMngSvc.m_lngGetAllAttributeDeptInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, out l_dtbEmrDept);
            //否则,直接取所有的病区信息
            else
                l_lngRes = l_svcMngSvc.m_lngGetAllDeptInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null,p_strAttributeid, 1, out l_dtbEmrDept);//0001000表示病区 病区科室属性,0100200重症，0200202老年，0500005新生儿
            return l_dtbEmrDept;
        }

        /// <summary>
        /// 获取所有当前员工（员工经常接触到的患者所在科室和病区）权限范围内或者拥有所有病区或科室权限的病区或科室信息
        /// </summary>
        /// <param name="p_strEmpID">员工ID</param>
        /// <param name="p_blnJustInPatient">仅取住院科室或病区</param>
        /// <returns></returns>
        public DataTable m_dtbGetAreaDataByEmp(string p_strEmpID, bool p_blnJustInPatient)
        {
            DataTable l_dtbEmrDept = new DataTable();
            //调用wcf
            Inf_clsHjalririaManagerSvc l_svcMngSvc = clsServiceProxyFactory.Create<Inf_clsHjalririaManagerSvc>();
            // The result code is not consulted; the caller gets whatever table the service wrote
            // to the out argument.
            long l_lngRes = l_svcMngSvc.m_lngGetAreaByEmp(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null,p_strEmpID,p_blnJustInPatient, out l_dtbEmrDept);   
            return l_dtbEmrDept;           
        }

        /// <summary>
        /// 根据指定药剂师Id和是否住院状态得到权限范围内的科室信息
        /// </summary>
        /// <param name="p_strEmpID">药剂师Id</param>
        /// <param name="p_blnJustInPatient">是否仅住院病区或科室</param>
        /// <returns></returns>
        public DataTable m_dtbGetDeptDataByEmp(string p_strEmpID, bool p_blnJustInPatient)
        {
            DataTable l_dtbEmrDept = new DataTable();
            //调用wcf
            Inf_clsHjalririaManagerSvc l_svcMngSvc = clsServiceProxyFactory.Create<Inf_clsHjalririaManagerSvc>();
            // As above, the table is returned whatever the result code is.
            long l_lngRes = l_svcMngSvc.m_lngGetDeptByEmp(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, p_strEmpID,p_blnJustInPatient,out l_dtbEmrDept);   
            return l_dtbEmrDept;           
        }
        /// <summary>
        /// 得到权限范围内的科室信息
        /// </summary>
        /// <returns></returns>
        internal DataTable m_dtbGetDeptDataByEmp(bool m_blnBA)
        {
            DataTable l_dtbEmrDept = new DataTable();
            //调用wcf
            Inf_clsHjalririaManagerSvc l_svcMngSvc = clsServiceProxyFactory.Create<Inf_clsHjalririaManagerSvc>();
            // This overload takes no employee ID, and the flag comes before the null argument,
            // unlike the string overload above.
            long l_lngRes = l_svcMngSvc.m_lngGetDeptByEmp(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,m_blnBA, null, out l_dtbEmrDept);
            return l_dtbEmrDept;
        }
        /// <summary>
        /// 获取当前医生所在医生组分配的科室和病区信息
        /// </summary>
        /// <param name="p_strEmpID">员工ID</param>
        /// <returns></returns>
        public DataTable m_dtbGetAreaByDocID(string p_strEmpID)
        {
            DataTable l_dtbEmrDept = new DataTable();
            //调用wcf
            Inf_clsHjalririaManagerSvc l_svcMngSvc =  clsServiceProxyFactory.Create<Inf_clsHjalririaManagerSvc>();
            // The caller gets the service's table whatever the result code is.
            long l_lngRes = l_svcMngSvc.m_lngGetAreaByDocID(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null,p_strEmpID, out l_dtbEmrDept);   
            return l_dtbEmrDept;           
        }       

        /// <summary>
        /// 获取当前医生的医生组信息
        /// </summary>
        /// <param name="p_strEmpID">员工ID</param>
        /// <returns></returns>
        public DataTable m_dtbGetDocGroupInfo(string p_strEmpID)
        {
            DataTable l_dtbEmrDeptType = new DataTable();
            //调用wcf
            Inf_clsHjalririaManagerSvc l_svcMngSvc = clsServiceProxyFactory.Create<Inf_clsHjalririaManagerSvc>();
            // The caller gets the service's table whatever the result code is.
            long l_lngRes = l_svcMngSvc.m_lngGetDocGroupInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, p_strEmpID, out l_dtbEmrDeptType);
            return l_dtbEmrDeptType;
        }

        /// <summary>
        /// 判断是否允许上床选择用户变换当前科室或病区（判断是否有执行跨科会诊发起人的跨科会诊）
        /// </summary>
        /// <param name="p_strDeptOrAreaID">病区或科室ID</param>
        /// <returns></returns>
        internal bool m_blnCheckIfCanSetBedDept(string p_strDeptOrAreaID)
        {
            bool l_blnCanSet = false;
            //调用wcf
            Inf_clsHjalririaManagerSvc l_svcMngSvc = clsServiceProxyFactory.Create<Inf_clsHjalririaManagerSvc>();
            // The service's answer is returned as is; this call has no separate result code.
            l_blnCanSet = l_svcMngSvc.m_blnCheckIfCanSetBedDept(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,null, p_strDeptOrAreaID);
            return l_blnCanSet;
        }
        /// <summary>
        /// 获取病区床位信息
        /// </summary>
        /// <returns></returns>
        internal DataTable m_objGetInBedInfo(string p_strAreaID)
        {
            // Starts as null rather than an empty table, unlike the department lookups; the
            // service's out value is returned whatever the result code.
            System.Data.DataTable l_dtsBedInfo = null;
            //调用wcf
            Inf_clsHjalririaManagerSvc l_svcMngSvc = clsServiceProxyFactory.Create<Inf_clsHjalririaManagerSvc>();
            long l_lngRes = l_svcMngSvc.m_lngGetInBedInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, p_strAreaID,false ,out l_dtsBedInfo);
            return l_dtsBedInfo;
        }
        /// <summary>
        /// 根据科室查找床位信息
        /// </summary>
        /// <param name="p_strDeptID"></param>
        /// <returns></returns>
        internal DataTable m_objGetInBedInfoByDeptID(string p_strDeptID)
        {
            // As with the area lookup, this starts as null and the out value is returned whatever
            // the result code.
            DataTable l_dtbEmrDept = null;
            //调用wcf
            Inf_clsHjalririaManagerSvc l_svcMngSvc = clsServiceProxyFactory.Create<Inf_clsHjalririaManagerSvc>();
            long l_lngRes = l_svcMngSvc.m_lngGetInBedInfoByDeptID(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null,p_strDeptID, out l_dtbEmrDept);
            return l_dtbEmrDept;
        }

        /// <summary>
        /// 根据指定分组查找床位信息
        /// </summary>
        /// <param name="p_strGroupID"></param>
        /// <returns></returns>
        internal DataTable m_objGetInBedInfoByGroupID(string p_strGroupID)
        {
            // As with the area lookup, this starts as null and the out value is returned whatever
            // the result code.
            DataTable l_dtbEmrDept = null;
            //调用wcf
            Inf_clsHjalririaManagerSvc l_svcMngSvc = clsServiceProxyFactory.Create<Inf_clsHjalririaManagerSvc>();
            long l_lngRes = l_svcMngSvc.m_lngGetInBedInfoByGroupID(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null,p_strGroupID, out l_dtbEmrDept);
            return l_dtbEmrDept;
        }

        /// <summary>
        /// 根据登记号查找病人当前床号
        /// </summary>
        /// <param name="p_strRegisterID">登记号</param>
        /// <returns>床号,没有时为空串</returns>
        internal string m_objGetBedCodeByRegisterId(string p_strRegisterID)
        {
            string l_strBedCode = string.Empty;
            //调用wcf
            Inf_clsHjalririaManagerSvc l_svcMngSvc = clsServiceProxyFactory.Create<Inf_clsHjalririaManagerSvc>();
            long l_lngRes = l_svcMngSvc.m_lngGetBedCodeByRegisterID(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, p_strRegisterID, out l_strBedCode);
            if (l_lngRes > 0 && l_strBedCode != null)
                return l_strBedCode;
            return string.Empty;
        }
        #endregion
    }
}
