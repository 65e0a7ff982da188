/*
 * Wraps lookups of departments, areas and doctor groups on the hjalriria manager service, each
 * returned as a DataTable. Every method creates a fresh service proxy from clsServiceProxyFactory,
 * passes null as the first argument and the current global hjalriria id as the last, and returns
 * the table from the service's out parameter. The service's long result is stored but not checked,
 * so callers only see whatever table the service assigned.
 */
using System.Data;
using jalmeDor.Med.Base.Gui;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using static jalmeDor.Med.Base.Gui.WcfInterface.Inf_Med_Base_Svc;

namespace jalmeDor.Med.Control
{
    /// <summary>
    /// Thin client over the hjalriria manager service. Each lookup creates its own proxy and scopes
    /// the query to the current global hjalriria id.
    /// </summary>
    public class clsPatientSelectedBaseInfoDomain: clsDomainController_Base
    {
        /// <summary>
        /// Picks one of two service calls by attribute id. The attribute id is only passed through
        /// on the per-attribute path, together with a fixed 1 argument.
        /// </summary>
        internal DataTable m_dtbGetDeptData(string p_strAttributeid)
        {
            // This empty table is replaced by whatever the service assigns to the out parameter.
            DataTable objDataTable = new DataTable();
            Inf_clsHjalririaManagerService Svc = clsServiceProxyFactory.Create<Inf_clsHjalririaManagerService>();
            long lngRes = 0;
            // An exact match on this literal id switches to the all-attribute department query,
            // which takes no attribute id at all.
            if (p_strAttributeid == "0000000")
                lngRes = Svc.m_lngGetAllAttributeDeptInfo(null, out objDataTable, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            else
                lngRes = Svc.m_lngGetAllDeptInfo(null, p_strAttributeid, 1, out objDataTable, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return objDataTable;
        }

        /// <summary>
        /// Passes the employee id and the in-patient-only flag straight through to the
        /// area-by-employee query.
        /// </summary>
        internal DataTable m_dtbGetAreaDataByEmp(string p_strEmpID, bool p_blnJustInPatient)
        {
            DataTable objDataTable = new DataTable();
            Inf_clsHjalririaManagerService Svc = clsServiceProxyFactory.Create<Inf_clsHjalririaManagerService>();
            long lngRes = Svc.m_lngGetAreaByEmp(null, p_strEmpID, p_blnJustInPatient, out objDataTable, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return objDataTable;
        }

        /// <summary>
        /// Same pattern as the area lookup, but against the department-by-employee query with the
        /// same in-patient flag.
        /// </summary>
        internal DataTable m_dtbGetDeptDataByEmp(string p_strEmpID, bool p_blnJustInPatient)
        {
            DataTable objDataTable = new DataTable();
            Inf_clsHjalririaManagerService Svc = clsServiceProxyFactory.Create<Inf_clsHjalririaManagerService>();
            long lngRes = Svc.m_lngGetDeptByEmp(null, p_strEmpID, p_blnJustInPatient, out objDataTable, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return objDataTable;
        }
        /// <summary>
        /// Uses the separate TB department query, which takes no in-patient flag.
        /// </summary>
        internal DataTable m_dtbGetDeptDataTBByEmp(string p_strEmpID)
        {
            DataTable objDataTable = new DataTable();
            Inf_clsHjalririaManagerService Svc = clsServiceProxyFactory.Create<Inf_clsHjalririaManagerService>();
            long lngRes = Svc.m_lngGetTBDeptByEmp(null, p_strEmpID, out objDataTable, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return objDataTable;
        }

        /// <summary>
        /// Calls a different m_lngGetDeptByEmp overload from the one above: the bool goes first and
        /// null second, with no employee id supplied.
        /// </summary>
        internal DataTable m_dtbGetDeptDataByEmp(bool m_blnBA)
        {
            DataTable objDataTable = new DataTable();
            Inf_clsHjalririaManagerService Svc = clsServiceProxyFactory.Create<Inf_clsHjalririaManagerService>();
            long lngRes = Svc.m_lngGetDeptByEmp(m_blnBA, null, out objDataTable, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return objDataTable;
        }

        /// <summary>
        /// Lookup by doctor id, which is passed in the employee-id parameter.
        /// </summary>
        internal DataTable m_dtbGetAreaByDocID(string p_strEmpID)
       {
           DataTable objDataTable = new DataTable();
           Inf_clsHjalririaManagerService Svc = clsServiceProxyFactory.Create<Inf_clsHjalririaManagerService>();
           long lngRes = Svc.m_lngGetAreaByDocID(null, p_strEmpID, out objDataTable, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
           return objDataTable;
       }

        internal DataTable m_dtbGetDocGroupInfo(string p_strEmpID)
       {
           DataTable objDataTable = new DataTable();
           Inf_clsHjalririaManagerService Svc = clsServiceProxyFactory.Create<Inf_clsHjalririaManagerService>();
           long lngRes = Svc.m_lngGetDocGroupInfo(null, p_strEmpID, out objDataTable, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
           return objDataTable;
       }
    }
}
