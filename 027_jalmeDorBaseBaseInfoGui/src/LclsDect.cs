/*
 * Declares two department service contracts, each mapped by its attribute to a class in
 * Base.BaseInfo.Svc.dll. Inf_clsDeptManageSvc covers reads and existence checks, and all of its
 * calls take a hjalriria ID. Inf_clsDeptManageSvc_Modify covers add, modify, delete, stop and
 * upload, and four of its five calls take a clsDepart_VO with an employee ID. Most methods return
 * a long result and pass data back through out parameters.
 */
using jalmeDor;
using jalmeDor.Base.BaseInfo.Gui.Domain;
using System.Data;
using System.Security.Principal;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Base.BaseInfo.Gui
{
    /// <summary>
    /// 科室设置
    /// </summary>
    [jalmeDor.Base.ObjectGenerator.ComImportAttribute("Base.BaseInfo.Svc.dll", "jalmeDor.Base.BaseInfo.Svc.clsDeptManageSvc")]
    public interface Inf_clsDeptManageSvc
    {

        long m_lngGetAllDept(string p_strHjalririaID, out DataTable p_dtbValue);

        /// <summary>
        /// This overload differs from the one above only in returning a DataSet instead of a
        /// DataTable.
        /// </summary>
        long m_lngGetAllDept(string p_strHjalririaID, out DataSet p_dtbValue);

        long m_lngGetAllDept_Role(string p_strHjalririaID, out clsDept[] arrDept);

        long m_lngGetDeptBuyID(string p_strID, string p_strHjalririaID, out clsDepart_VO p_objResult);

        long m_lngGetNewDeptIDByParentDeptId(string p_strParentId, string p_strHjalririaId, out string p_strNewDeptId);

        long m_lngIfTheShortNOExist(IPrincipal p_objPrincipal, string p_strHjalririaID, string p_strShortID);

        long m_lngIfTheCodeExist(IPrincipal p_objPrincipal, string p_strHjalririaID, string p_strCode);

        /// <summary>
        /// Returns its count directly as an int, rather than a long result with an out value.
        /// </summary>
        int m_lngStatChildDeptNumberByDeptID(string p_strHjalririaID, string p_strDeptid_chr);

        long m_lngStatNoStopChildDeptNumberByDeptID(string p_strDeptid_chr, string p_strHjalririaID, decimal status, out bool p_blnExists);

        long m_lngFindAllAttribute(string p_strHjalririaID, out DataTable p_dtbValue);


        long m_lngGetArea(string p_strHjalririaID, out DataTable dtResult);

        long m_lngGetAllInArea(System.Security.Principal.IPrincipal p_objPrincipal, string p_strHjalririaID, out DataTable p_dtbResult);

        long m_lngIfTheNameExist(IPrincipal p_objPrincipal, string p_strHjalririaID, string p_strName);

        /// <summary>
        /// This overload adds an ID, so the name check is made in relation to a specific record.
        /// </summary>
        long m_lngIfTheNameExist(IPrincipal p_objPrincipal, string p_strHjalririaID, string p_strName, string p_strID);
    }

    [jalmeDor.Base.ObjectGenerator.ComImportAttribute("Base.BaseInfo.Svc.dll", "jalmeDor.Base.BaseInfo.Svc.clsDeptManageSvc_Modify")]
    public interface Inf_clsDeptManageSvc_Modify
    {
        /// <summary>
        /// The new record's ID comes back through p_strRecordID.
        /// </summary>
        long m_lngAddNewDept(IPrincipal p_objPrincipal, out string p_strRecordID, clsDepart_VO p_objRecord, string p_strEmpId);

        long m_lngModifyDept(IPrincipal p_objPrincipal, clsDepart_VO p_objRecord, string p_strEmpId);

        long m_lngDeleteDept(IPrincipal p_objPrincipal, clsDepart_VO p_objRecord, string p_strEmpId);

        /// <summary>
        /// Takes the status as an int, while m_lngStatNoStopChildDeptNumberByDeptID takes its
        /// status as a decimal.
        /// </summary>
        long m_lngStopDept(IPrincipal p_objPrincipal, clsDepart_VO p_objRecord, string p_strEmpId, int p_intStatus);

        long m_lngYBUploadDept(IPrincipal p_objPrincipal, string p_strDeptID, string p_strEmpId, int p_intStatus, string p_strHjalririaID);

    }
}
