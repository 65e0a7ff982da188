/*
 * Fetches department, area and doctor-group tables from the hjalriria manager service for the
 * patient-selection form. Each method creates its own service proxy, hands a new DataTable to the
 * call as an out argument and returns the table the service assigns to it. The methods share no
 * state, so they can be called in any order. The service's long result code is dropped, so callers
 * get only the table.
 */
using jalmeDor.Base.ObjectGenerator;
using System.Windows.Forms;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Ana.Control.Gui
{
    /// <summary>
    /// 核选病人的选择窗体上显示科室、区域等内容的获取数据的服务类，该显示由Base窗体显示
    /// </summary>
    public class clsPatientSelectedBaseInfoDomain : jalmeDor.Base.Gui.clsDomainController_Base
    {
        /// <summary>
        /// 通过属性获取科室
        /// </summary>
        /// <param name="p_strAttributeid">外部属性</param>
        /// <returns>科室数据表</returns>
        internal System.Data.DataTable m_dtbGetDeptData(string p_strAttributeid)
        {
            System.Data.DataTable objTable = new System.Data.DataTable();
            Inf_clsHjalririaManagerService objRemoting = clsServiceProxyFactory.Create<Inf_clsHjalririaManagerService>();
            // The attribute ID 0000000 selects the call that lists departments across all
            // attributes. Any other ID is passed to the per-attribute department call together
            // with the constant 1.
            if (p_strAttributeid == "0000000")
            {
                objRemoting.m_lngGetAllAttributeDeptInfo(null, out objTable, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            else
            {
                objRemoting.m_lngGetAllDeptInfo((System.Security.Principal.IPrincipal)null, p_strAttributeid, 1, out objTable, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            // objTable is whichever table the chosen service call assigned through its out
            // parameter.
            return objTable;
        }

        /// <summary>
        /// 根据医生代码获取区域
        /// </summary>
        /// <param name="p_strEmpID">医生代码</param>
        /// <returns>区域数据表</returns>
        internal System.Data.DataTable m_dtbGetAreaDataByEmp(string p_strEmpID, bool p_blnJustInPatient)
        {
            System.Data.DataTable objTable = new System.Data.DataTable();
            Inf_clsHjalririaManagerService objRemoting = clsServiceProxyFactory.Create<Inf_clsHjalririaManagerService>();
            // Every query in this class sends a null principal and is limited to the current
            // global hjalriria ID.
            objRemoting.m_lngGetAreaByEmp(null, p_strEmpID, p_blnJustInPatient, out objTable, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return objTable;
        }

        /// <summary>
        /// 根据医生ID获得科室信息
        /// </summary>
        /// <param name="p_strEmpID">医生代码</param>
        /// <returns>科室数据表</returns>
        internal System.Data.DataTable m_dtbGetDeptDataByEmp(string p_strEmpID, bool p_blnJustInPatient)
        {
            System.Data.DataTable objTable = new System.Data.DataTable();
            Inf_clsHjalririaManagerService objRemoting = clsServiceProxyFactory.Create<Inf_clsHjalririaManagerService>();
            // This service overload takes the principal first and then the employee ID, unlike the
            // flag-first overload used by the bool-only method below.
            objRemoting.m_lngGetDeptByEmp((System.Security.Principal.IPrincipal)null, p_strEmpID, p_blnJustInPatient, out objTable, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return objTable;
        }

        /// <summary>
        /// 根据医生ID获得科室信息>
        /// </summary>
        /// <param name="p_strEmpID">医生代码></param>
        /// <returns>科室数据表</returns>
        internal System.Data.DataTable m_dtbGetDeptDataTBByEmp(string p_strEmpID)
        {
            System.Data.DataTable objTable = new System.Data.DataTable();
            Inf_clsHjalririaManagerService objRemoting = clsServiceProxyFactory.Create<Inf_clsHjalririaManagerService>();
            objRemoting.m_lngGetTBDeptByEmp(null, p_strEmpID, out objTable, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return objTable;
        }

        /// <summary>
        /// Overload that takes no employee ID, only m_blnBA, and calls the service's
        /// m_lngGetDeptByEmp overload whose first argument is that flag and whose second is the
        /// principal.
        /// </summary>
        internal System.Data.DataTable m_dtbGetDeptDataByEmp(bool m_blnBA)
        {
            System.Data.DataTable objTable = new System.Data.DataTable();
            Inf_clsHjalririaManagerService objRemoting = clsServiceProxyFactory.Create<Inf_clsHjalririaManagerService>();
            objRemoting.m_lngGetDeptByEmp(m_blnBA, (System.Security.Principal.IPrincipal)null, out objTable, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return objTable;
        }

        /// <summary>
        /// 根据医生ID获取区域
        /// </summary>
        /// <param name="p_strEmpID">医生代码</param>
        /// <returns>区域数据表</returns>
        internal System.Data.DataTable m_dtbGetAreaByDocID(string p_strEmpID)
        {
            System.Data.DataTable objTable = new System.Data.DataTable();
            Inf_clsHjalririaManagerService objRemoting = clsServiceProxyFactory.Create<Inf_clsHjalririaManagerService>();
            objRemoting.m_lngGetAreaByDocID(null, p_strEmpID, out objTable, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return objTable;
        }

        /// <summary>
        /// 根据医生代码获取医生组
        /// </summary>
        /// <param name="p_strEmpID">医生代码</param>
        /// <returns>医生组名</returns>
        internal System.Data.DataTable m_dtbGetDocGroupInfo(string p_strEmpID)
        {
            System.Data.DataTable objTable = new System.Data.DataTable();
            Inf_clsHjalririaManagerService objRemoting = clsServiceProxyFactory.Create<Inf_clsHjalririaManagerService>();
            objRemoting.m_lngGetDocGroupInfo(null, p_strEmpID, out objTable, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return objTable;
        }
    }
}
