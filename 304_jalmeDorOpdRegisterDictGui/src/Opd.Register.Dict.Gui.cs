/*
 * Declares the client-side contracts for five services: department and staff lookups, insurance
 * company, plan and copay records, doctor schedule queries, and doctor day and week plan
 * maintenance. Each interface carries a ComImport attribute naming the same assembly file and a
 * service class name. Results come back through out parameters, and most members also return a
 * long; m_bnlCheckPlanByDatePerio returns bool instead. Nearly every member takes a hjalriria ID
 * string, and most take the caller's IPrincipal as the first argument.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Resources;
using System.Security.Principal;
using System.Windows.Forms;

using jalmeDor;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Data;
using jalmeDor.Opd.Base.Gui;
using jalmeDor.Opd.Control;
using jalmeDor.Pub.Utility;
using jalmeDor.Opd.ValueObject;

namespace jalmeDor.Opd.Register.Dict.Gui
{
    /// <summary>
    /// Doctor profile service whose reads return untyped DataTables, so column names and types are
    /// not fixed by this contract.
    /// </summary>
    [ComImport("Opd.Register.Dict.Svc.dll", "jalmeDor.Opd.Register.Dict.Svc.clsDoctoradvantageSvc")]
    public interface Inf_clsDoctoradvantageSvc
    {
        /// <summary>
        /// None of these members take an IPrincipal, unlike the other contracts here, so callers
        /// pass only IDs and the hjalriria ID.
        /// </summary>
        long m_lngGetDoctorInformByDepid(string deptid, string p_strHjalririaID, out DataTable doctor);
        long m_lngGetDepidByEmpid(string strempid, string p_strHjalririaID, out DataTable emp);
        long m_lngGetDoctorInfomantion(string doctorid, string p_strHjalririaID, out DataTable DoctorIn);
        /// <summary>
        /// p_strKey and empid are adjacent strings ahead of the hjalriria ID, and intType comes
        /// last, after the out table; no set of values for intType is declared here.
        /// </summary>
        long m_lngGetDoctorinformByid(string p_strKey, string empid, string p_strHjalririaID, out DataTable doctorInf, int intType);
        /// <summary>
        /// Five strings in a row and no out parameter; the advantage text, employee number, work
        /// time and back message are told apart only by position, with the hjalriria ID last.
        /// </summary>
        long m_lngUpdateDoctorInform(string strDoctoradvantage, string strempno, string strWorkTime, string strBackMsg, string p_strHjalririaID);
    }

    /// <summary>
    /// Shared base lookups for departments, employees, units, usages and streets, mostly returning
    /// value-object arrays rather than tables.
    /// </summary>
    [ComImport("Opd.Register.Dict.Svc.dll", "jalmeDor.Opd.Register.Dict.Svc.clsGetBase")]
    public interface Inf_clsGetBase
    {
        long m_lngGetDeptList(IPrincipal p_objPrincipal, string p_strDeptId, string p_strHjalririaID, out clsDepartmentVO[] p_objDeptVOArr);
        /// <summary>
        /// p_strHjalririaId and p_strHjalririaID differ only in case and are both strings, so only
        /// their position tells them apart.
        /// </summary>
        long m_lngGetAllDeptByEmpId(string p_strHjalririaId, string strEmpid, string p_strHjalririaID, out List<clsDepartmentVO> p_lstAllDept);
        long m_lngGetEmployeeList(IPrincipal p_objPrincipal, string strEmpID, string strDepID, string p_strHjalririaID, out clsEmployeeVO[] objResult);
        long m_lngGetOPDeptForPlan(IPrincipal p_objPrincipal, string p_strHjalririaID, out DataTable dt);
        long lng_getChildrenDep(IPrincipal p_objPrincipal, string strDepID, string p_strHjalririaID, out clsDepartmentVO[] objDep);
        long m_lngFindAllUnit(IPrincipal p_objPrincipal, string p_strHjalririaID, out clsUnit_VO[] p_objResultArr);
        /// <summary>
        /// Unlike its neighbours, the extra string strEx follows the out array, so a positional
        /// call must put it last.
        /// </summary>
        long m_lngFindAllUsage(IPrincipal p_objPrincipal, string p_strHjalririaID, out clsUsageType_VO[] p_objResultArr, string strEx);
        long m_lngFindAllORDERIDFromT_bse_nurseorder(IPrincipal p_objPrincipal, string p_strHjalririaID, out clsUsageType_VO[] p_objResultArr);
        long m_lngFindAllUsageSet(IPrincipal p_objPrincipal, string p_strHjalririaID, out clsUsageType_VO[] p_objResultArr);

        long m_lngGetAllStreetInfo(IPrincipal p_objPrincipal, string p_strHjalririaID,out DataTable p_dtbResult);
        /// <summary>
        /// Reports through an out bool whether the street ID is in use, rather than returning a
        /// table.
        /// </summary>
        long m_lngRegisterStreetIsUse(IPrincipal p_objPrincipal, string p_strStreetID, string p_strHjalririaID, out bool p_blnIsUse);
    }

    /// <summary>
    /// Insurance records in three groups (company, plan, copay), each with list, add, modify and
    /// delete members that take or return the matching value object; adds hand the new record ID
    /// back through an out string.
    /// </summary>
    [ComImport("Opd.Register.Dict.Svc.dll", "jalmeDor.Opd.Register.Dict.Svc.clsOPChargeInsSvc")]
    public interface Inf_clsOPChargeInsSvc
    {
        long m_lngGetINSCOMPANYDataArr(IPrincipal p_objPrincipal, string p_strHjalririaID, out clsInsCompany_VO[] p_objResultArr);
        /// <summary>
        /// In the company and plan adds the record comes before the hjalriria ID, while
        /// m_lngAddNewINSCOPAY puts the hjalriria ID first; the record and the string differ in
        /// type, so a swap fails to compile rather than passing silently.
        /// </summary>
        long m_lngAddNewINSCOMPANYD(IPrincipal p_objPrincipal, clsInsCompany_VO p_objRecord, string p_strHjalririaID, out string p_strRecordID);
        /// <summary>
        /// All three modify members take the hjalriria ID before the record and have no out value;
        /// the deletes take the record ID and the hjalriria ID, two strings whose order the
        /// compiler cannot check.
        /// </summary>
        long m_lngModifyINSCOMPANYD(IPrincipal p_objPrincipal, string p_strHjalririaID, clsInsCompany_VO objResult);
        long m_lngINSCOMPANYDel(IPrincipal p_objPrincipal, string strID, string p_strHjalririaID);
        long m_lngGetINSPLANDataArr(IPrincipal p_objPrincipal, string p_strHjalririaID, out clsInsPlan_VO[] p_objResultArr);
        long m_lngAddNewINSPLAN(IPrincipal p_objPrincipal, clsInsPlan_VO p_objRecord, string p_strHjalririaID, out string p_strRecordID);
        long m_lngModifyINSPLAN(IPrincipal p_objPrincipal, string p_strHjalririaID, clsInsPlan_VO objResult);
        long m_lngDelINSPLAN(IPrincipal p_objPrincipal, string strID, string p_strHjalririaID);
        long m_lngGetINSCOPAYataArr(IPrincipal p_objPrincipal, string p_strHjalririaID, out clsInsPay_VO[] p_objResultArr);
        long m_lngAddNewINSCOPAY(IPrincipal p_objPrincipal, string p_strHjalririaID, clsInsPay_VO p_objRecord, out string p_strRecordID);
        long m_lngModifyINSCOPAY(IPrincipal p_objPrincipal, string p_strHjalririaID, clsInsPay_VO objResult);
        long m_lngDelINSCOPAY(IPrincipal p_objPrincipal, string strID, string p_strHjalririaID);
    }

    /// <summary>
    /// Schedule lookups: plans by date, week or doctor, plus the departments, doctors, registration
    /// types and patient types used with them.
    /// </summary>
    [ComImport("Opd.Register.Dict.Svc.dll", "jalmeDor.Opd.Register.Dict.Svc.clsOPDoctorPlanQuerySvc")]
    public interface Inf_clsOPDoctorPlanQuerySvc
    {
        long m_lngGetPlanByDateAndDep(IPrincipal p_objPrincipal, string strDate, string strDepID, string p_strHjalririaID, out clsOPDoctorPlan_VO[] objPlan);
        /// <summary>
        /// This overload adds an enmHjalriria and a second hjalriria string and returns a DataTable
        /// instead of plan objects. Adding or reordering string parameters on either overload can
        /// change which one a call binds to.
        /// </summary>
        long m_lngGetPlanByDateAndDep(IPrincipal p_objPrincipal, string p_strDate, string strDepID, string strHjalririaId, enmHjalriria p_enmHjalriria, string p_strHjalririaID, out DataTable dtbResult);
        long m_lngGetPlanByDateAndDepAll(IPrincipal p_objPrincipal, string strDate, string p_strHjalririaID, out clsOPDoctorPlan_VO[] objPlan);
        /// <summary>
        /// strDate, strPerio and strDocID are three adjacent strings, and the matching plan comes
        /// back as a single object rather than an array.
        /// </summary>
        long m_lngGetDocPlan(IPrincipal p_objPrincipal, string strDate, string strPerio, string strDocID, string p_strHjalririaID, out clsOPDoctorPlan_VO objPlan);
        long m_lngGetPlanByday(IPrincipal p_objPrincipal, string p_strDate, string strHjalririaId, string p_strHjalririaID, enmHjalriria p_enmHjalriria, out clsOPDoctorPlan_VO[] p_objResult);
        /// <summary>
        /// The out array sits between the inputs; strHosID and p_strHjalririaID both come after it
        /// and are told apart only by position.
        /// </summary>
        long m_lngGetOPDoctorList(IPrincipal p_objPrincipal, string strDate, string strPerio, string strDepID, string strRegType, out clsEmployeeVO[] objDoctor, string strHosID, string p_strHjalririaID);
        long m_lngGetOPDoctorListForReg(IPrincipal p_objPrincipal, string strDepID, string strHjalririaId, string p_strHjalririaID, out clsEmployeeVO[] objDoctor);
        /// <summary>
        /// Takes strHosID after the out array and has no p_strHjalririaID, unlike
        /// m_lngGetOPDoctorList with the same date and period inputs.
        /// </summary>
        long m_lngGetOPDeptListByDate(IPrincipal p_objPrincipal, string strDate, string strPerio, out clsDepartmentVO[] objDep, string strHosID);
        /// <summary>
        /// Returns bool directly, so there is no out value and no long result to check.
        /// </summary>
        bool m_bnlCheckPlanByDatePerio(IPrincipal p_objPrincipal, string strDate, string strPerio, string p_strHjalririaID);
        long m_lngGetOPDeptListByWeek(IPrincipal p_objPrincipal, string strWeek, string p_strHjalririaID, out clsDepartmentVO[] objDep);
        long m_lngGetPlanByWeekAndDep(IPrincipal p_objPrincipal, string strWeek, string strDepID, string p_strHjalririaID, out clsOPDoctorWkPlan_VO[] objPlan);
        long m_lngGetPlanByWeekAndDepAll(IPrincipal p_objPrincipal, string strWeek, string p_strHjalririaID, out clsOPDoctorWkPlan_VO[] objPlan);
        /// <summary>
        /// Overloaded by a DateTime range version below that returns a DataTable; string arguments
        /// bind to this one, DateTime arguments to the other.
        /// </summary>
        long m_lngGetDocWeekPlan(IPrincipal p_objPrincipal, string strWeek, string strPerio, string strDocID, string p_strHjalririaID, out clsOPDoctorWkPlan_VO objPlan);
        long m_lngGetRegType(IPrincipal p_objPrincipal, string p_strHjalririaID, out clsRegisterType_VO[] objResult);
        long m_lngGetDept(IPrincipal p_objPrincipal, string p_strHjalririaID, out DataTable dtbResult);
        long m_lngGetEmployee(IPrincipal p_objPrincipal, string p_strHjalririaID, out DataTable dtbResult);
        long m_lngGetEmployeeNo(IPrincipal p_objPrincipal, string p_strHjalririaID, out DataTable dtbResult);
        /// <summary>
        /// Receives only strHjalririaId, with no p_strHjalririaID, and its date parameter is named
        /// date rather than strDate.
        /// </summary>
        long m_lngGetOPDeptList(IPrincipal p_objPrincipal, string date, string strPerio, string strHjalririaId, out clsDepartmentVO[] objDep);
        long m_mthGetDepartment(IPrincipal p_objPrincipal, string strPatientID, string strEx, string p_strHjalririaID, out clsDepartmentVO[] objDep);
        /// <summary>
        /// The out table comes before the two hjalriria strings, so argument order differs from most
        /// members here.
        /// </summary>
        long m_lngGetDefaultDept(string strEmpID, out DataTable dtRecord, string strHosID, string p_strHjalririaID);
        long m_lngGetPatType(IPrincipal objPri, string p_strHjalririaID, out clsPatientType_VO[] clsResult);
        long m_lngGetExpertDepartment(string ParentDeptID, string p_strHjalririaID, out DataTable dtRecord);

        /// <summary>
        /// strHjalririaId and p_strHjalririaID are separate strings with no type to tell them apart,
        /// so a swap compiles silently.
        /// </summary>
        long m_lngGetDoctorListByRegNOType(
            string DeptID,
            string RegisterTypeID,
            string strHjalririaId,
            string p_strHjalririaID,
            out clsEmployeeVO[] objDoctor);
        /// <summary>
        /// Takes a DateTime range instead of a week string and returns a DataTable rather than one
        /// plan object.
        /// </summary>
        long m_lngGetDocWeekPlan(IPrincipal p_objPrincipal, DateTime datFrom, DateTime datTo, string p_strHjalririaID, out DataTable dtDoctorList);

        /// <summary>
        /// 根据科室名称得到特需门诊号源
        /// </summary>
        /// <param name="dtResult">返回号源结果集</param>
        long m_lngGetClinicByDept(
            string strDeptName,
            string p_strHjalririaID,
            out DataTable dtResult);

        /// <summary>
        /// Returns its result in an untyped Hashtable, so keys and value types are not fixed by
        /// this contract and callers must cast.
        /// </summary>
        long m_lngGetOrderIdAndFee(
            string p_strEmpID,
            string p_strPlanDate,
            string p_strHjalririaID,
            out Hashtable hstInfo);

        /// <summary>
        /// Unlike the date-based plan lookups, no date is passed here, only the employee and
        /// hjalriria IDs.
        /// </summary>
        long m_lngGetDocPlanInWeek(IPrincipal p_objPrincipal,
                                                string strDocID,//员工ID
                                                string p_strHjalririaID,//院区ID
                                                out clsOPDoctorPlan_VO objPlan);

        /// <summary>
        /// Looks up one plan by plan ID; its hjalriria parameter is spelled p_strHjalririaId and is
        /// the only other string argument.
        /// </summary>
        long m_lngGetDoctorPlanByPlanId(IPrincipal p_objPrincipal,
                                            string p_strDoctorPlanId,
                                            string p_strHjalririaId,
                                            out clsOPDoctorPlan_VO p_objOpDoctorPlanVo);

        /// <summary>
        /// Takes only the department ID and hjalriria ID, with no IPrincipal or registration type,
        /// unlike m_lngGetDoctorListByRegNOType which also returns clsEmployeeVO[].
        /// </summary>
        long m_lngGetDoctorListSZYB(string DeptID,
                                                  string p_strHjalririaID,//院区ID
                                                  out clsEmployeeVO[] objDoctor);

    }

    /// <summary>
    /// Maintains doctor plans: day and week plans with add, update and delete, bulk creation over a
    /// date range, applying a week plan, and plan-time settings.
    /// </summary>
    [ComImport("Opd.Register.Dict.Svc.dll", "jalmeDor.Opd.Register.Dict.Svc.clsOPDoctorPlanSvc")]
    public interface Inf_clsOPDoctorPlanSvc
    {
        /// <summary>
        /// These three readers take a plan value object as the filter and no IPrincipal, and return
        /// a DataTable.
        /// </summary>
        long m_lngGetCurrentDayPlanForDoctor(clsOPDoctorPlan_VO objPlan, string p_strHjalririaID, out DataTable dtResult);
        long m_lngGetCurrentDayPlanForSetting(clsOPDoctorPlan_VO objPlan, string p_strHjalririaID, out DataTable dtResult);
        long m_lngGetWeekPlanForDoctor(clsOPDoctorWkPlan_VO objPlan, string p_strHjalririaID, out DataTable dtResult);
        /// <summary>
        /// Adds put the hjalriria ID before the plan object and return the new record ID, while
        /// updates put it after the plan object; since the types differ, a mix-up fails to compile.
        /// </summary>
        long m_lngDoAddNewDayPlan(IPrincipal p_objPrincipal, string p_strHjalririaID, clsOPDoctorPlan_VO objPlan, out string p_strRecordID);
        long m_lngDoUpdDayPlanByID(IPrincipal p_objPrincipal, clsOPDoctorPlan_VO objPlan, string p_strHjalririaID);
        long m_lngDeleteDayPlanByID(IPrincipal p_objPrincipal, string strPlanID, string p_strHjalririaID);
        long m_lngDoAddNewWeekPlan(IPrincipal p_objPrincipal, string p_strHjalririaID, clsOPDoctorWkPlan_VO objPlan, out string p_strRecordID);
        long m_lngDoUpdWeekPlanByID(IPrincipal p_objPrincipal, clsOPDoctorWkPlan_VO objPlan, string p_strHjalririaID);
        long m_lngDeleteWeekPlanByID(IPrincipal p_objPrincipal, string strPlanID, string p_strHjalririaID);
        /// <summary>
        /// startDate and endDate are both DateTime, and strEmp and strDeptID both strings, so
        /// swapping either pair compiles and runs with the wrong inputs.
        /// </summary>
        long m_lngCreatePlan(IPrincipal p_objPrincipal, DateTime startDate, DateTime endDate, string strEmp, string strDeptID, string p_strHjalririaID);
        /// <summary>
        /// Same arguments as m_lngCreatePlan plus strPlanPeriod, placed just before the hjalriria
        /// ID; both are strings, so keep that order.
        /// </summary>
        long m_lngCreatePlanWithDoctor(IPrincipal p_objPrincipal, DateTime startDate, DateTime endDate, string strEmp, string strDeptID, string strPlanPeriod, string p_strHjalririaID);
        long m_lngAppWeek(IPrincipal p_objPrincipal, clsOPDoctorWkPlan_VO objPlan, string p_strHjalririaID);
        long m_lngGetPlanTime(IPrincipal p_objPrincipal, string p_strHjalririaID, out DataTable dtPlanTime);
        /// <summary>
        /// flag is a plain int with no values defined here, and the time object comes before the
        /// hjalriria ID.
        /// </summary>
        long m_lngUpdatePlanTime(IPrincipal p_objPrincipal, clsOPDoctorPlanTime_VO objTime, int flag, string p_strHjalririaID);
    }
}
