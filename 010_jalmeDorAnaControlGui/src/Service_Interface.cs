using System.Security.Principal;
using System.Data;
using System.Collections;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Ana.ValueObject;

namespace jalmeDor.Ana.Control.Gui
{
    /// <summary>
    /// The attribute ties this contract to the named class in Ana.Control.Svc.dll, so both strings
    /// must match that class exactly. Results come back through ref arguments, so the caller must
    /// assign each one before the call. The long return reports the outcome, not the data. Every
    /// member takes p_strHospitlid_chr last.
    /// </summary>
    [ComImport("Ana.Control.Svc.dll", "jalmeDor.Ana.Control.Svc.clsAnaHickeyQuerySvc")]
    public interface Inf_clsAnaHickeyQuerySvc
    {

        /// <summary>
        /// 获得麻醉指征总结项类
        /// </summary>
        /// <param name="objArrListOfHickey"></param>
        /// <param name="p_strHospitlid_chr"></param>
        /// <returns></returns>
        long m_lngGetAllClassifiedHickeyDomain(ref ArrayList objArrListOfHickey, string p_strHospitlid_chr);

        /// <summary>
        /// 获取麻醉指征所有数据
        /// </summary>
        /// <param name="p_dtRecord"></param>
        /// <param name="p_strHospitlid_chr"></param>
        /// <returns></returns>
        long m_lngGetAllAnaHickeySort(ref DataTable p_dtRecord, string p_strHospitlid_chr);

        /// <summary>
        /// 获得无次类的麻醉指征
        /// </summary>
        /// <param name="p_objSortArr"></param>
        /// <param name="p_strHospitlid_chr"></param>
        /// <returns></returns>
        long m_lngGetAllUnclassifiedHickeyServ(ref ArrayList p_objSortArr, string p_strHospitlid_chr);

        /// <summary>
        /// 获得麻醉指征
        /// </summary>
        /// <param name="p_objHickeyArr"></param>
        /// <returns></returns>
        long m_mthGetAllHickey(ref ArrayList p_objHickeyArr, string p_strHospitlid_chr);

        /// <summary>
        /// 获得某次类的所有麻醉指征
        /// </summary>
        /// <param name="p_strHickeySortID"></param>
        /// <param name="p_objHickeyArr"></param>
        /// <param name="p_strHospitlid_chr"></param>
        /// <returns></returns>
        long m_lngGetAllHickeyItemByEventIDServ(string p_strHickeySortID, ref ArrayList p_objHickeyArr, string p_strHospitlid_chr);

        /// <summary>
        /// 搜索麻醉指征
        /// </summary>
        /// <param name="p_strHickeyName"></param>
        /// <param name="p_objHickeyArr"></param>
        /// <param name="p_strHospitlid_chr"></param>
        /// <returns></returns>
        long m_SearchAnaHickeyByName(string p_strHickeyName, ref ArrayList p_objHickeyArr, string p_strHospitlid_chr);

        /// <summary>
        /// 根据次类检索麻醉指征名
        /// </summary>
        /// <param name="arlSort"></param>
        /// <param name="p_dtRecord"></param>
        /// <param name="p_strHospitlid_chr"></param>
        /// <returns></returns>
        long m_lngGetAllAnaHickeyBySort(ArrayList arlSort, ref DataTable p_dtRecord, string p_strHospitlid_chr);

        /// <summary>
        /// 取ge的监测参数
        /// </summary>
        /// <param name="p_dtRecord"></param>
        /// <param name="p_strHospitlid_chr"></param>
        /// <returns></returns>
        long m_lngGetICUGEWaveParam(ref DataTable p_dtRecord, string p_strHospitlid_chr);

        /// <summary>
        /// 取ge监测参数
        /// </summary>
        /// <param name="p_dtRecordT"></param>
        /// <param name="p_dtRecordV"></param>
        /// <param name="p_strHospitlid_chr"></param>
        /// <returns></returns>
        long m_lngGetICUGEParam(ref DataTable p_dtRecordT, ref DataTable p_dtRecordV, string p_strHospitlid_chr);

    }


    /// <summary>
    /// Keep the add, edit and delete signatures in step with the class named in the attribute.
    /// m_lngAddHickeySort passes the parent id by ref. m_lngAddNewAnaHickeySort and
    /// m_lngAddNewAnaHickey hand the new id back through their ref argument, so callers should read
    /// it after a successful call. Several members here have matching parameter lists, such as
    /// m_lngEditHickeySort, m_lngEditAnaHickeySort and m_lngEditAnaSort. Check which one the
    /// service implements before wiring up a caller.
    /// </summary>
    [ComImport("Ana.Control.Svc.dll", "jalmeDor.Ana.Control.Svc.clsAnaHickeySvc")]
    public interface Inf_clsAnaHickeySvc
    {

        /// <summary>
        /// 添加麻醉指征次类
        /// </summary>
        /// <param name="p_strHickeySortID"></param>
        /// <param name="p_strHickeySort_Name"></param>
        /// <param name="p_strHickeySortPID"></param>
        /// <param name="p_strHospitlid_chr"></param>
        /// <returns></returns>
        long m_lngAddHickeySort(string p_strHickeySortID, string p_strHickeySort_Name, ref string p_strHickeySortPID, string p_strHospitlid_chr);

        /// <summary>
        /// 修改麻醉指征次类
        /// </summary>
        /// <param name="p_strHickeySortID"></param>
        /// <param name="p_strHickeySort_Name"></param>
        /// <param name="p_strHickeySortPID"></param>
        /// <param name="p_strHospitlid_chr"></param>
        /// <returns></returns>
        long m_lngEditHickeySort(string p_strHickeySortID, string p_strHickeySort_Name, string p_strHickeySortPID, string p_strHospitlid_chr);

        /// <summary>
        /// 删除麻醉指征次类
        /// </summary>
        /// <param name="p_strHickeySortID"></param>
        /// <param name="p_strHospitlid_chr"></param>
        /// <returns></returns>
        long m_lngDelHickeySort(string p_strHickeySortID, string p_strHospitlid_chr);

        /// <summary>
        /// 编辑麻醉指征次类
        /// </summary>
        /// <param name="p_strHickeySortID"></param>
        /// <param name="p_strHickeySortName"></param>
        /// <param name="p_strHickeySort_PID"></param>
        /// <param name="p_strHospitlid_chr"></param>
        /// <returns></returns>
        long m_lngEditAnaHickeySort(string p_strHickeySortID, string p_strHickeySortName, string p_strHickeySort_PID, string p_strHospitlid_chr);

        /// <summary>
        /// 将一个麻醉指征分到某个次类
        /// </summary>
        /// <param name="p_strHickeyID"></param>
        /// <param name="p_strHickeySortID"></param>
        /// <param name="p_strHospitlid_chr"></param>
        /// <returns></returns>
        long m_lngUpdateAfterHickeyClassify(string p_strHickeyID, string p_strHickeySortID, string p_strHospitlid_chr);

        /// <summary>
        /// 编辑麻醉麻醉指征次类
        /// </summary>
        /// <param name="p_strHickeySortID"></param>
        /// <param name="p_strHickeySortName"></param>
        /// <param name="p_strHickeySort_PID"></param>
        /// <param name="p_strHospitlid_chr"></param>
        /// <returns></returns>
        long m_lngEditAnaSort(string p_strHickeySortID, string p_strHickeySortName, string p_strHickeySort_PID, string p_strHospitlid_chr);

        /// <summary>
        /// 添加新的次类///NEW ADD
        /// </summary>
        /// <param name="p_strHickeySort_PID"></param>
        /// <param name="p_strHickeySortName"></param>
        /// <param name="p_strHickeySortID"></param>
        /// <param name="p_strHospitlid_chr"></param>
        /// <returns></returns>
        long m_lngAddNewAnaHickeySort(string p_strHickeySort_PID, string p_strHickeySortName, ref string p_strHickeySortID, string p_strHospitlid_chr);

        /// <summary>
        /// 指征移动后
        /// </summary>
        /// <param name="p_strHickeyID"></param>
        /// <param name="p_strHospitlid_chr"></param>
        /// <returns></returns>
        long m_lngUpdateHickeySortAfterDelServ(string p_strHickeyID, string p_strHospitlid_chr);

        /// <summary>
        /// 删除麻醉指征次类
        /// </summary>
        /// <param name="p_strHickeySortID"></param>
        /// <param name="p_strHospitlid_chr"></param>
        /// <returns></returns>
        long m_lngDelAnaHickeySort(string p_strHickeySortID, string p_strHospitlid_chr);

        /// <summary>
        /// 添加新类型的麻醉指征
        /// </summary>
        /// <param name="p_strHickeySort_ID"></param>
        /// <param name="p_strHickeyName"></param>
        /// <param name="p_strHickeyKey"></param>
        /// <param name="p_strHickeyID"></param>
        /// <param name="p_strHospitlid_chr"></param>
        /// <returns></returns>
        long m_lngAddNewAnaHickey(string p_strHickeySort_ID, string p_strHickeyName, string p_strHickeyKey, ref string p_strHickeyID, string p_strHospitlid_chr);

        /// <summary>
        /// 编辑类型的麻醉指征
        /// </summary>
        /// <param name="p_strHickeyID"></param>
        /// <param name="p_strHickeyName"></param>
        /// <param name="p_strHickeySort_ID"></param>
        /// <param name="p_strHospitlid_chr"></param>
        /// <returns></returns>
        long m_lngEditAnaHickey(string p_strHickeyID, string p_strHickeyName, string p_strHickeySort_ID, string p_strHospitlid_chr);

        /// <summary>
        /// 删除类型的麻醉指征
        /// </summary>
        /// <param name="p_strHickeyID"></param>
        /// <param name="p_strHospitlid_chr"></param>
        /// <returns></returns>
        long m_lngDelAnaHickey(string p_strHickeyID, string p_strHospitlid_chr);



    }


    /// <summary>
    /// Each member takes the caller's IPrincipal first and p_strHospitlid_chr last. Results come
    /// through out DataTable arguments, which the service must assign before returning.
    /// m_lngGetAllDeptInfo is overloaded, so adding a member with the same parameter types in the
    /// same order would not compile.
    /// </summary>
    [ComImport("Ana.Control.Svc.dll", "jalmeDor.Ana.Control.Svc.clsHjalririaManagerService")]
    public interface Inf_clsHjalririaManagerService
    {

        /// <summary>
        /// This differs from the next member only by name, so each name must map to the matching
        /// service method.
        /// </summary>
        long m_lngGetAllAttributeDeptInfo(IPrincipal p_objPrincipal, out DataTable p_dtbValue, string p_strHospitlid_chr);
        long m_lngGetAllDeptInfo(IPrincipal p_objPrincipal, out DataTable p_dtbValue, string p_strHospitlid_chr);
        long m_lngGetAllInDept(IPrincipal p_objPrincipal, out DataTable p_dtbResult, string p_strHospitlid_chr);
        /// <summary>
        /// The attribute id argument narrows the departments returned, unlike the unfiltered
        /// m_lngGetAllDeptInfo above.
        /// </summary>
        long m_lngGetAllDeptInfoByAttributeid(IPrincipal p_objPrincipal, string p_strAttributeid, out DataTable p_dtbValue, string p_strHospitlid_chr);

        /// <summary>
        /// 按科室属性 取科室信息
        /// </summary>
        /// <param name="p_strAttributeid">科室属性</param>
        /// <param name="p_intInOrOut">住院还是门诊</param>
        /// <param name="p_dtbValue">返回的datatable</param>
        /// <returns></returns>
        /// <remarks>
        /// 2008年12月20日 10:58
        /// </remarks>
        long m_lngGetAllDeptInfo(IPrincipal p_objPrincipal, string p_strAttributeid, int p_intInOrOut, out DataTable p_dtbValue, string p_strHospitlid_chr);


        /// <summary>
        /// p_blnJustInPatient is passed straight to the service, which decides what it filters.
        /// </summary>
        long m_lngGetAreaByEmp(IPrincipal p_objPrincipal, string p_strEmpID, bool p_blnJustInPatient, out DataTable p_dtbValue, string p_strHospitlid_chr);

        /// <summary>
        /// Unlike m_lngGetAreaByEmp, this has no in-patient flag.
        /// </summary>
        long m_lngGetAreaByDocID(IPrincipal p_objPrincipal, string p_strEmpID, out DataTable p_dtbValue, string p_strHospitlid_chr);


        /// <summary>
        /// 根据医师ID来取得科室
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strEmpID"></param>
        /// <param name="p_blnJustInPatient"></param>
        /// <param name="p_dtbValue"></param>
        /// <returns></returns>
        long m_lngGetDeptByEmp(IPrincipal p_objPrincipal, string p_strEmpID, bool p_blnJustInPatient, out DataTable p_dtbValue, string p_strHospitlid_chr);

        /// <summary>
        /// The leading bool and the missing employee id are what tell this overload apart from the
        /// one above. Keep that order if either signature changes.
        /// </summary>
        long m_lngGetDeptByEmp(bool m_blnBA, IPrincipal p_objPrincipal, out DataTable p_dtbValue, string p_strHospitlid_chr);


        /// <summary>
        /// 根据医师ID来取得科室(走科室树)
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strEmpID"></param>
        /// <param name="p_dtbValue"></param>
        /// <returns></returns>
        long m_lngGetTBDeptByEmp(IPrincipal p_objPrincipal, string p_strEmpID, out DataTable p_dtbValue, string p_strHospitlid_chr);

        /// <summary>
        /// Takes an employee id, like the by-employee lookups above.
        /// </summary>
        long m_lngGetDocGroupInfo(IPrincipal p_objPrincipal, string p_strEmployeeID, out DataTable p_dtbValue, string p_strHospitlid_chr);

        /// <summary>
        /// The columns of the returned table depend wholly on the SQL text passed in, so readers
        /// must match the query they sent.
        /// </summary>
        long m_lngGetData(IPrincipal p_objPrincipal, string p_strSQL, out DataTable p_dtbRecord, string p_strHospitlid_chr);
    }



    /// <summary>
    /// Same binding rule as the other service contracts: the attribute strings must name the
    /// implementing class.
    /// </summary>
    [ComImport("Ana.Control.Svc.dll", "jalmeDor.Ana.Control.Svc.clsPatientListQuerySvc")]
    public interface Inf_clsPatientListQuerySvc
    {
        /// <summary>
        /// 按 Param 指定的条件取 patientlist 
        /// </summary>
        /// <param name="p_strColumnName"></param>
        /// <param name="p_strValue"></param>
        /// <param name="p_dtValue"></param>
        /// <returns></returns>
        long m_lngGetPatientInfo(string p_strColumnName, string p_strValue, out DataTable p_dtValue, string p_strHospitlid_chr);

        /// <summary>
        /// Matches come back as an array, so callers should not assume exactly one entry.
        /// </summary>
        long m_lngFindPatientInfoByInpatientID(string p_strInpatientID, enmHjalriria p_enmHjalriria, out clsPatient_VO[] p_objPatientInfoArr, string p_strHospitlid_chr);

        /// <summary>
        /// Looks up by card number and returns an array like the in-patient lookup, so the same
        /// handling applies.
        /// </summary>
        long m_lngGetPatientInfoByCardNO(string p_strPatientCard, enmHjalriria p_enmHjalriria, out clsPatient_VO[] p_objPatientInfoArr, string p_strHospitlid_chr);

    }


}
