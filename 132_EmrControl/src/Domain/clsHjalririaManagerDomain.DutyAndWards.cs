using System;
using System.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Emr.IWcf;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Pub.Utility;

namespace EmrControl.Domain
{
    /// <summary>
    /// 104 床位视图 frmBedExplorerWpf 调用的: 医生是否认领(值班), 医生/员工可见的病区
    /// </summary>
    public partial class clsHjalririaManagerDomain
    {
        /// <summary>
        /// 登录医生当前是否有认领(值班)
        /// </summary>
        public bool m_blnDoctorIsOnDuty()
        {
            try
            {
                Inf_clsHjalririaManagerSvc objSvc = clsServiceProxyFactory.Create<Inf_clsHjalririaManagerSvc>();
                return objSvc.m_blnDoctorIsOnDuty(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, this.objPrincipal, clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR);
            }
            catch (Exception ex)
            {
                new clsLogText().LogDetailError(ex);
                return false;
            }
        }

        /// <summary>
        /// 医生所在医生组分配的病区 (失败或无记录时为空数组)
        /// </summary>
        public long m_lngGetAreaByDocID(string p_strEmpID, out clsEmrDept_VO[] p_objResultArr)
        {
            p_objResultArr = new clsEmrDept_VO[] { };
            long lngRes = 0;
            try
            {
                DataTable dtbDept = null;
                Inf_clsHjalririaManagerSvc objSvc = clsServiceProxyFactory.Create<Inf_clsHjalririaManagerSvc>();
                lngRes = objSvc.m_lngGetAreaByDocID(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, this.objPrincipal, p_strEmpID, out dtbDept);
                if (lngRes > 0 && dtbDept != null && dtbDept.Rows.Count > 0)
                {
                    p_objResultArr = this.m_objDeptVOArr(dtbDept);
                }
            }
            catch (Exception ex)
            {
                lngRes = 0;
                new clsLogText().LogDetailError(ex);
            }
            return lngRes;
        }

        /// <summary>
        /// 员工权限范围内的病区 (失败或无记录时为空数组)
        /// </summary>
        public long m_lngGetAreaByEmp(string p_strEmpID, bool p_blnJustInPatient, out clsEmrDept_VO[] p_objResultArr)
        {
            p_objResultArr = new clsEmrDept_VO[] { };
            long lngRes = 0;
            try
            {
                DataTable dtbDept = null;
                Inf_clsHjalririaManagerSvc objSvc = clsServiceProxyFactory.Create<Inf_clsHjalririaManagerSvc>();
                lngRes = objSvc.m_lngGetAreaByEmp(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, this.objPrincipal, p_strEmpID, p_blnJustInPatient, out dtbDept);
                if (lngRes > 0 && dtbDept != null && dtbDept.Rows.Count > 0)
                {
                    p_objResultArr = this.m_objDeptVOArr(dtbDept);
                }
            }
            catch (Exception ex)
            {
                lngRes = 0;
                new clsLogText().LogDetailError(ex);
            }
            return lngRes;
        }
    }
}
