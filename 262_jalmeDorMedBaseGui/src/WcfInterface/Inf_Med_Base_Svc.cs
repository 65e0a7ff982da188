/*
 * Declares a set of nested interfaces inside one container class that holds no state. Each
 * interface mirrors the method list of one service class, and an attribute on the interface names
 * that class by assembly file and full class name. Code that uses these interfaces calls members
 * through a reference typed as the interface. Results come back through a return value, usually
 * long, and through out and ref parameters that carry DataTables, value-object arrays, strings,
 * flags and numbers. Almost every member ends with a string p_strHjalririaID, so callers have to
 * thread that value through every call. The interfaces share no state and require no order of
 * calls among themselves.
 */
using System;
using System.Security.Principal;
using System.Data;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using jalmeDor.Med.ValueObject;
using clsImpExpType_VO = com.obsania.jalmeDor.ValueObject.clsImpExpType_VO;
using clsMedStorageOrd_VO = com.obsania.jalmeDor.ValueObject.clsMedStorageOrd_VO;

namespace jalmeDor.Med.Base.Gui.WcfInterface
{
    /// <summary>
    /// Has no fields and no behaviour of its own; it only groups the nested interfaces, which
    /// outside code names as Inf_Med_Base_Svc.Inf_clsMedicineSvc and so on. C# resolves a nested
    /// type through the enclosing type's name, so using any interface here never requires an
    /// instance of this class. Each nested interface is a separate type, even where two of them
    /// declare identical members.
    /// </summary>
    public class Inf_Med_Base_Svc
    {
        /// <summary>
        /// Empty because the class has no fields to set, so every instance is identical. Creating
        /// one has no effect on the nested interfaces, which exist independently of any instance.
        /// </summary>
        public Inf_Med_Base_Svc()
        {
        }

        //项目 : Med.Base.Svc.dll
        //生成类: jalmeDor.Med.Base.Svc.clsMedicineGradeSupported_Svc

        //接口清单:
        //1			long m_lngGetSysRole(out DataTable p_dtRecord, string p_strHjalririaID);
        //2			long m_lngGetMedicineGrade(out DataTable p_dtRecord, string p_strHjalririaID);
        //3			long m_lngGetMedGradDefRoleInfo(out DataTable p_dtRecord, string p_strHjalririaID);
        //4			long m_lngGetTechnicalLevel(string p_strRoleID, out DataTable p_dtResult, string p_strHjalririaID);
        [jalmeDor.Base.ObjectGenerator.ComImportAttribute("Med.Base.Svc.dll", "jalmeDor.Med.Base.Svc.clsMedicineGradeSupported_Svc")]
        public interface Inf_clsMedicineGradeSupported_Svc
        {
            /// <summary>
            /// The result table comes back through an out parameter. C# requires the implementation
            /// to assign it, so whatever the caller's variable held before the call is replaced.
            /// The long return value is the only other result. This shape recurs throughout the
            /// file: a long return, one out DataTable and the trailing string.
            /// </summary>
            long m_lngGetSysRole(out DataTable p_dtRecord, string p_strHjalririaID);
            long m_lngGetMedicineGrade(out DataTable p_dtRecord, string p_strHjalririaID);
            /// <summary>
            /// Same shape as the two members above. The three reads differ only in which table they
            /// return, so a caller that needs all three makes three separate calls, and the results
            /// have no shared lifetime.
            /// </summary>
            long m_lngGetMedGradDefRoleInfo(out DataTable p_dtRecord, string p_strHjalririaID);
            /// <summary>
            /// Here the input role id comes before the out table, while the earlier members of this
            /// interface put the out table first. Positional call sites must follow each member's
            /// own order, because the compiler only catches a mismatch when the argument types
            /// differ.
            /// </summary>
            long m_lngGetTechnicalLevel(string p_strRoleID, out DataTable p_dtResult, string p_strHjalririaID);
        }


        //项目 : Med.Base.Svc.dll
        //生成类: jalmeDor.Med.Base.Svc.clsMedicineGradeSvc

        //接口清单:
        //1			long m_lngAddModifyMedGradeInfo(jalmeDor.Med.ValueObject.clsMedicineGrade_VO p_objMedicineGradeVO, string p_strHjalririaID);
        //2			long m_lngDeleteMedGradeInfo(string p_strMedGradeCode, string p_strHjalririaID);
        //3			long m_lngAddMedGradeDefRole(jalmeDor.Med.ValueObject.clsMedGradeDefRole_VO[] p_objMedGradeDefRoleVOArr, string p_strHjalririaID);
        //4			long m_lngDeleteMedGradeDefRole(jalmeDor.Med.ValueObject.clsMedGradeDefRole_VO[] p_objMedGradeDefRoleVOArr, string p_strHjalririaID);
        //5			long m_lngDelRoleTechnicalLevel(string p_strRoleID, string p_strHjalririaID);
        //6			long m_lngAddRoleTechnicalLevel(string p_strRoleID, List<string> p_lstTechName, string p_strHjalririaID);
        [jalmeDor.Base.ObjectGenerator.ComImportAttribute("Med.Base.Svc.dll", "jalmeDor.Med.Base.Svc.clsMedicineGradeSvc")]
        public interface Inf_clsMedicineGradeSvc
        {
            /// <summary>
            /// One entry point covers both adding and modifying a grade. The signature passes no
            /// add-or-modify flag: only the clsMedicineGrade_VO and the trailing string reach the
            /// implementation, so a caller cannot choose the branch through any other argument.
            /// </summary>
            long m_lngAddModifyMedGradeInfo(clsMedicineGrade_VO p_objMedicineGradeVO, string p_strHjalririaID);
            /// <summary>
            /// Deletion is keyed by a grade code string alone rather than by the value object used
            /// for adding. A caller therefore passes the code as text, and deleting needs no full
            /// VO.
            /// </summary>
            long m_lngDeleteMedGradeInfo(string p_strMedGradeCode, string p_strHjalririaID);
            /// <summary>
            /// Add and delete each take a whole clsMedGradeDefRole_VO array in one call. A caller
            /// batches every row into a single array rather than calling once per row, and it gets
            /// back one long for the whole batch, not one per row.
            /// </summary>
            long m_lngAddMedGradeDefRole(clsMedGradeDefRole_VO[] p_objMedGradeDefRoleVOArr, string p_strHjalririaID);
            long m_lngDeleteMedGradeDefRole(clsMedGradeDefRole_VO[] p_objMedGradeDefRoleVOArr, string p_strHjalririaID);
            /// <summary>
            /// This member removes technical levels by role id only, with no list of names. It
            /// pairs with m_lngAddRoleTechnicalLevel below, and the interface has no single-name
            /// update. One way to replace a role's levels is therefore to call this member first
            /// and then the add member with the full list.
            /// </summary>
            long m_lngDelRoleTechnicalLevel(string p_strRoleID, string p_strHjalririaID);
            /// <summary>
            /// Names arrive as a List&lt;string&gt; rather than an array or a VO. The role id comes
            /// first and the list second, both before the trailing string. A caller can pass the
            /// list it already built without converting it.
            /// </summary>
            long m_lngAddRoleTechnicalLevel(string p_strRoleID, List<string> p_lstTechName, string p_strHjalririaID);
        }


        //项目 : Med.Base.Svc.dll
        //生成类: jalmeDor.Med.Base.Svc.clsRankOperateSupported_Svc

        //接口清单:
        //1			int m_intGetSysSetting(string p_setID, string p_strHjalririaID);
        //2			long m_lngGetRoleGradeMedicineInfo(string p_strEmpID, out DataTable p_dtRecord, string p_strHjalririaID);
        //3			long m_lngGetRoleMgrdcode(string p_strEmpID, out DataTable p_dtMgrdcode, string p_strHjalririaID);
        [jalmeDor.Base.ObjectGenerator.ComImportAttribute("Med.Base.Svc.dll", "jalmeDor.Med.Base.Svc.clsRankOperateSupported_Svc")]
        public interface Inf_clsRankOperateSupported_Svc
        {
            /// <summary>
            /// Unlike the long-returning members, this one returns the setting directly as an int.
            /// There is no separate status value, and the int itself is the whole result.
            /// Inf_clsMedicineSvc2.m_lngGetSysSetting exposes a setting the other way: an out int
            /// behind a long return.
            /// </summary>
            int m_intGetSysSetting(string p_setID, string p_strHjalririaID);
            /// <summary>
            /// Both members of this pair are keyed by the same employee id string and fill one out
            /// DataTable each. They differ only in the table they hand back.
            /// </summary>
            long m_lngGetRoleGradeMedicineInfo(string p_strEmpID, out DataTable p_dtRecord, string p_strHjalririaID);
            long m_lngGetRoleMgrdcode(string p_strEmpID, out DataTable p_dtMgrdcode, string p_strHjalririaID);
        }


        //项目 : Med.Base.Svc.dll
        //生成类: jalmeDor.Med.Base.Svc.clsAlias_Svc

        //接口清单:
        //1			long m_lngAddAlias(clsAlias_VO p_objVO, string p_strHjalririaID);
        //2			long m_lngAddAlias(clsAlias_VO p_objVO, bool p_blnSendMsg, string p_strHjalririaID);
        //3			long m_lngDeleteAlias(clsAlias_VO p_objVO, string p_strHjalririaID);
        //4			long m_lngUpdateAlias(clsAlias_VO p_objVO, string p_strId, string p_strName, int p_intFlag, string p_strHjalririaID);
        //5			long m_lngUpdateAlias(clsAlias_VO p_objVO, string p_strId, string p_strName, int p_intFlag, bool p_blnSendMsg, string p_strHjalririaID);
        //6			long m_lngAddOrderAlias(clsAlias_VO p_objVO, string p_strHjalririaID);
        //7			long m_lngAddOrderAlias2(clsAlias_VO p_objVO, string p_strHjalririaID);
        //8			long m_lngDeleteOrderAlias(clsAlias_VO p_objVO, string p_strHjalririaID);
        //9			long m_lngUpdateOrderAlias(clsAlias_VO p_objVO, string p_strId, string p_strName, string p_strHjalririaID);
        [jalmeDor.Base.ObjectGenerator.ComImportAttribute("Med.Base.Svc.dll", "jalmeDor.Med.Base.Svc.clsAlias_Svc")]
        public interface Inf_clsAlias_Svc
        {
            /// <summary>
            /// Overloaded with the next member. This form has one parameter after the VO, and the
            /// next form has two, with a bool in the middle. A call that passes true or false
            /// between the VO and the trailing string binds to the other overload, and a call
            /// without it binds here.
            /// </summary>
            long m_lngAddAlias(clsAlias_VO p_objVO, string p_strHjalririaID);
            long m_lngAddAlias(clsAlias_VO p_objVO, bool p_blnSendMsg, string p_strHjalririaID);
            /// <summary>
            /// Delete takes only the VO. Update, below, takes the VO plus separate id and name
            /// strings, so the identifying values reach the two members in different ways.
            /// </summary>
            long m_lngDeleteAlias(clsAlias_VO p_objVO, string p_strHjalririaID);
            /// <summary>
            /// Update passes the VO plus an id, a name and an int flag as separate arguments. The
            /// overload below adds a bool before the trailing string. A six-argument call reaches
            /// that overload, and the five-argument call reaches this one.
            /// </summary>
            long m_lngUpdateAlias(clsAlias_VO p_objVO, string p_strId, string p_strName, int p_intFlag, string p_strHjalririaID);
            long m_lngUpdateAlias(clsAlias_VO p_objVO, string p_strId, string p_strName, int p_intFlag, bool p_blnSendMsg, string p_strHjalririaID);
            /// <summary>
            /// m_lngAddOrderAlias and m_lngAddOrderAlias2 have identical parameter lists, so they
            /// cannot be overloads and differ only by name. Switching a call site from one to the
            /// other compiles either way, and the compiler gives no hint that behaviour may differ.
            /// </summary>
            long m_lngAddOrderAlias(clsAlias_VO p_objVO, string p_strHjalririaID);
            long m_lngAddOrderAlias2(clsAlias_VO p_objVO, string p_strHjalririaID);
            long m_lngDeleteOrderAlias(clsAlias_VO p_objVO, string p_strHjalririaID);
            /// <summary>
            /// The order-alias update has no int flag, unlike m_lngUpdateAlias. The two updates
            /// therefore cannot be swapped by renaming the call alone; the argument list must
            /// change too.
            /// </summary>
            long m_lngUpdateOrderAlias(clsAlias_VO p_objVO, string p_strId, string p_strName, string p_strHjalririaID);
        }


        //项目 : Med.Base.Svc.dll
        //生成类: jalmeDor.Med.Base.Svc.clsAlias_SupportedSvc

        //接口清单:
        //1			long m_lngGetTableMedicineList(ref DataTable p_dtMedicineList, string p_strHjalririaID);
        //2			long m_lngGetTableMedicineListForAlias(ref DataTable p_dtMedicineList, string p_strHjalririaID);
        //3			long m_lngGetTableAliasList(string p_strKey, int p_intBy, ref DataTable p_dtAliasList, string p_strHjalririaID);
        //4			long m_lngGetVOAliasList(string p_strKey, int p_intBy, out clsAlias_VO[] p_objAliasVO, string p_strHjalririaID);
        //5			bool m_blnQueryByIndex(string p_strAId, string p_strAName, int p_intAFlag, string p_strHjalririaID);
        //6			long m_lngGetTableOrderAliasList(string p_strKey, int p_intBy, ref DataTable p_dtAliasList, string p_strHjalririaID);
        //7			long m_lngGetVOOrderAliasList(string p_strKey, int p_intBy, out clsAlias_VO[] p_objAliasVO, string p_strHjalririaID);
        //8			bool m_blnQueryOrderByIndex(string p_strAId, string p_strAName, string p_strHjalririaID);
        //9			long m_lngGetTableOrderList(ref DataTable p_dtOrderList, string p_strHjalririaID);
        [jalmeDor.Base.ObjectGenerator.ComImportAttribute("Med.Base.Svc.dll", "jalmeDor.Med.Base.Svc.clsAlias_SupportedSvc")]
        public interface Inf_clsAlias_SupportedSvc
        {
            /// <summary>
            /// The table is passed by ref, not out. The caller must assign the variable before the
            /// call, for example DataTable dt = null; or an existing table. The implementation may
            /// read that reference, and it may also replace it, in which case the caller's variable
            /// ends up pointing at the new table.
            /// </summary>
            long m_lngGetTableMedicineList(ref DataTable p_dtMedicineList, string p_strHjalririaID);
            long m_lngGetTableMedicineListForAlias(ref DataTable p_dtMedicineList, string p_strHjalririaID);
            /// <summary>
            /// The same key-and-int pair drives this table form and the VO-array form in the next
            /// member. The table form uses ref and the array form uses out, so only the table form
            /// needs a variable assigned before the call.
            /// </summary>
            long m_lngGetTableAliasList(string p_strKey, int p_intBy, ref DataTable p_dtAliasList, string p_strHjalririaID);
            long m_lngGetVOAliasList(string p_strKey, int p_intBy, out clsAlias_VO[] p_objAliasVO, string p_strHjalririaID);
            /// <summary>
            /// Returns bool directly, with no long status, so true or false is the whole result.
            /// The id, name and int flag go in as three separate arguments rather than as a
            /// clsAlias_VO.
            /// </summary>
            bool m_blnQueryByIndex(string p_strAId, string p_strAName, int p_intAFlag, string p_strHjalririaID);
            long m_lngGetTableOrderAliasList(string p_strKey, int p_intBy, ref DataTable p_dtAliasList, string p_strHjalririaID);
            long m_lngGetVOOrderAliasList(string p_strKey, int p_intBy, out clsAlias_VO[] p_objAliasVO, string p_strHjalririaID);
            /// <summary>
            /// The order-alias variant drops the int flag and takes only the id and name strings.
            /// It mirrors m_lngUpdateOrderAlias, which also has no flag.
            /// </summary>
            bool m_blnQueryOrderByIndex(string p_strAId, string p_strAName, string p_strHjalririaID);
            /// <summary>
            /// Like the other ref-table members of this interface, it needs an assigned variable
            /// before the call. It takes no key or int, so it always returns one fixed list.
            /// </summary>
            long m_lngGetTableOrderList(ref DataTable p_dtOrderList, string p_strHjalririaID);
        }


        //项目 : Med.Base.Svc.dll
        //生成类: jalmeDor.Med.Base.Svc.clsHjalririaManagerService

        //接口清单:
        //1			long m_lngGetAllAttributeDeptInfo(IPrincipal p_objPrincipal, out DataTable p_dtbValue, string p_strHjalririaID);
        //2			long m_lngGetAllDeptInfo(IPrincipal p_objPrincipal, out DataTable p_dtbValue, string p_strHjalririaID);
        //3			long m_lngGetAllInDept(IPrincipal p_objPrincipal, out DataTable p_dtbResult, string p_strHjalririaID);
        //4			long m_lngGetAllDeptInfoByAttributeid(IPrincipal p_objPrincipal, string p_strAttributeid, out DataTable p_dtbValue, string p_strHjalririaID);
        //5			long m_lngGetAllDeptInfo(IPrincipal p_objPrincipal, string p_strAttributeid, int p_intInOrOut, out DataTable p_dtbValue, string p_strHjalririaID);
        //6			long m_lngGetAreaByEmp(IPrincipal p_objPrincipal, string p_strEmpID, bool p_blnJustInPatient, out DataTable p_dtbValue, string p_strHjalririaID);
        //7			long m_lngGetAreaByDocID(IPrincipal p_objPrincipal, string p_strEmpID, out DataTable p_dtbValue, string p_strHjalririaID);
        //8			long m_lngGetDeptByEmp(IPrincipal p_objPrincipal, string p_strEmpID, bool p_blnJustInPatient, out DataTable p_dtbValue, string p_strHjalririaID);
        //9			long m_lngGetDeptByEmp(bool m_blnBA, IPrincipal p_objPrincipal, out DataTable p_dtbValue, string p_strHjalririaID);
        //10			long m_dtbGetHjalririaByEmp(out DataTable p_dtbValue, string p_strHjalririaID);
        //11			long m_lngGetTBDeptByEmp(IPrincipal p_objPrincipal, string p_strEmpID, out DataTable p_dtbValue, string p_strHjalririaID);
        //12			long m_lngGetDocGroupInfo(IPrincipal p_objPrincipal, string p_strEmployeeID, out DataTable p_dtbValue, string p_strHjalririaID);
        //13			long m_lngGetData(System.Security.Principal.IPrincipal p_objPrincipal, string p_strSQL, out DataTable p_dtbRecord);
        [jalmeDor.Base.ObjectGenerator.ComImportAttribute("Med.Base.Svc.dll", "jalmeDor.Med.Base.Svc.clsHjalririaManagerService")]
        public interface Inf_clsHjalririaManagerService
        {
            /// <summary>
            /// Every member of this interface takes an IPrincipal except m_dtbGetHjalririaByEmp.
            /// Despite its dtb prefix, that member returns long and hands its table back through
            /// the out parameter.
            /// </summary>
            long m_lngGetAllAttributeDeptInfo(IPrincipal p_objPrincipal, out DataTable p_dtbValue, string p_strHjalririaID);
            /// <summary>
            /// Overloaded with the five-argument m_lngGetAllDeptInfo below, which adds an attribute
            /// id string and an int before the out table. This three-argument form is chosen when
            /// only the principal, the out table and the trailing string are passed.
            /// </summary>
            long m_lngGetAllDeptInfo(IPrincipal p_objPrincipal, out DataTable p_dtbValue, string p_strHjalririaID);
            long m_lngGetAllInDept(IPrincipal p_objPrincipal, out DataTable p_dtbResult, string p_strHjalririaID);
            /// <summary>
            /// The attribute id is passed here alone. The second m_lngGetAllDeptInfo overload takes
            /// the same attribute id plus an int, so the two members can be chosen by whether that
            /// int is needed.
            /// </summary>
            long m_lngGetAllDeptInfoByAttributeid(IPrincipal p_objPrincipal, string p_strAttributeid, out DataTable p_dtbValue, string p_strHjalririaID);
            long m_lngGetAllDeptInfo(IPrincipal p_objPrincipal, string p_strAttributeid, int p_intInOrOut, out DataTable p_dtbValue, string p_strHjalririaID);
            /// <summary>
            /// m_lngGetAreaByEmp and the first m_lngGetDeptByEmp share one parameter shape:
            /// principal, employee id, a bool, the out table, then the trailing string. Their
            /// arguments are therefore interchangeable at the call site, and only the member name
            /// decides the result.
            /// </summary>
            long m_lngGetAreaByEmp(IPrincipal p_objPrincipal, string p_strEmpID, bool p_blnJustInPatient, out DataTable p_dtbValue, string p_strHjalririaID);
            long m_lngGetAreaByDocID(IPrincipal p_objPrincipal, string p_strEmpID, out DataTable p_dtbValue, string p_strHjalririaID);
            long m_lngGetDeptByEmp(IPrincipal p_objPrincipal, string p_strEmpID, bool p_blnJustInPatient, out DataTable p_dtbValue, string p_strHjalririaID);
            /// <summary>
            /// This overload puts a bool first and has no employee id, so it differs from the one
            /// above in both arity and parameter order. A call that starts with a bool binds here,
            /// and a call that starts with the principal binds above.
            /// </summary>
            long m_lngGetDeptByEmp(bool m_blnBA, IPrincipal p_objPrincipal, out DataTable p_dtbValue, string p_strHjalririaID);
            long m_dtbGetHjalririaByEmp(out DataTable p_dtbValue, string p_strHjalririaID);
            /// <summary>
            /// Same parameter shape as m_lngGetAreaByDocID: principal, one employee id string, the
            /// out table and the trailing string. It has no bool.
            /// </summary>
            long m_lngGetTBDeptByEmp(IPrincipal p_objPrincipal, string p_strEmpID, out DataTable p_dtbValue, string p_strHjalririaID);
            long m_lngGetDocGroupInfo(IPrincipal p_objPrincipal, string p_strEmployeeID, out DataTable p_dtbValue, string p_strHjalririaID);
            /// <summary>
            /// The only member here without the trailing p_strHjalririaID. It takes the principal,
            /// a string and the out table, so a call pattern that always appends that string as the
            /// last argument does not fit it.
            /// </summary>
            long m_lngGetData(System.Security.Principal.IPrincipal p_objPrincipal, string p_strSQL, out DataTable p_dtbRecord);
        }


        //项目 : Med.Base.Svc.dll
        //生成类: jalmeDor.Med.Base.Svc.clsHISMedTypeManageSvc

        //接口清单:
        //1			long m_lngGetMedTypeInfo(IPrincipal p_objPrincipal, out clsHISMedType_VO[] p_objResultArr, string strMainID, string p_strHjalririaID);
        //2			long m_lngModify(IPrincipal p_objPrincipal, clsHISMedType_VO p_objRecord, string p_strHjalririaID);
        //3			long m_lngAddNew(IPrincipal p_objPrincipal, clsHISMedType_VO objTD_VO, out clsHISMedType_VO objTD_VOReturn, string p_strHjalririaID);
        //4			long m_lngDelete(IPrincipal p_objPrincipal, clsHISMedType_VO p_objRecord, string p_strHjalririaID);
        //5			long m_lngGetMedTypeZhuJiMaById(IPrincipal p_objPrincipal, out bool blnHasThisZhujima, string p_strZhuJiMa, string p_strHjalririaID);
        //6			long m_lngCheckMedTypeIsHasSubById(IPrincipal p_objPrincipal, out bool blnHasSubNode, string m_strPHARMAID_CHR, string p_strHjalririaID);
        [jalmeDor.Base.ObjectGenerator.ComImportAttribute("Med.Base.Svc.dll", "jalmeDor.Med.Base.Svc.clsHISMedTypeManageSvc")]
        public interface Inf_clsHISMedTypeManageSvc
        {
            /// <summary>
            /// strMainID comes after the out array rather than before it. Positional calls must put
            /// the out argument second, and a call that treats the string as the first input will
            /// not compile.
            /// </summary>
            long m_lngGetMedTypeInfo(IPrincipal p_objPrincipal, out clsHISMedType_VO[] p_objResultArr, string strMainID, string p_strHjalririaID);
            long m_lngModify(IPrincipal p_objPrincipal, clsHISMedType_VO p_objRecord, string p_strHjalririaID);
            /// <summary>
            /// Adding returns a second VO through objTD_VOReturn, separate from the objTD_VO passed
            /// in. Callers that need values produced during the insert read them from the returned
            /// object.
            /// </summary>
            long m_lngAddNew(IPrincipal p_objPrincipal, clsHISMedType_VO objTD_VO, out clsHISMedType_VO objTD_VOReturn, string p_strHjalririaID);
            long m_lngDelete(IPrincipal p_objPrincipal, clsHISMedType_VO p_objRecord, string p_strHjalririaID);
            /// <summary>
            /// Both checks in this pair report through an out bool that sits before the input
            /// string, which reverses the usual input-then-out order in this file. The long return
            /// and the bool are separate results, and the caller needs both.
            /// </summary>
            long m_lngGetMedTypeZhuJiMaById(IPrincipal p_objPrincipal, out bool blnHasThisZhujima, string p_strZhuJiMa, string p_strHjalririaID);
            long m_lngCheckMedTypeIsHasSubById(IPrincipal p_objPrincipal, out bool blnHasSubNode, string m_strPHARMAID_CHR, string p_strHjalririaID);
        }


        //项目 : Med.Base.Svc.dll
        //生成类: jalmeDor.Med.Base.Svc.clsImpExpTypeSvc

        //接口清单:
        //1			long m_lngGetMaxCode(ref string MaxCode, string p_strHjalririaID);
        //2			long m_lngGetAllType(out clsImpExpType_VO[] objTypes, string p_strHjalririaID);
        //3			long m_lngInsertData(clsImpExpType_VO objVO, string p_strHjalririaID);
        //4			long m_lnglsvSave(IPrincipal p_objPrincipal, clsImpExpType_VO[] objVO, string p_strHjalririaID);
        //5			long m_lngUpdate(clsImpExpType_VO objVO, string oldCode, string p_strHjalririaID);
        //6			long m_lngUpdateStatus(int Status, string Typecode, string p_strHjalririaID);
        [jalmeDor.Base.ObjectGenerator.ComImportAttribute("Med.Base.Svc.dll", "jalmeDor.Med.Base.Svc.clsImpExpTypeSvc")]
        public interface Inf_clsImpExpTypeSvc
        {
            /// <summary>
            /// MaxCode is ref, so the caller must assign it before the call, even if only to null.
            /// The caller then reads the result back from the same variable afterwards.
            /// </summary>
            long m_lngGetMaxCode(ref string MaxCode, string p_strHjalririaID);
            /// <summary>
            /// clsImpExpType_VO in these members resolves through the using alias at the top of the
            /// file. It therefore names the aliased value-object type rather than any same-named
            /// type brought in by the plain ValueObject namespace import.
            /// </summary>
            long m_lngGetAllType(out clsImpExpType_VO[] objTypes, string p_strHjalririaID);
            long m_lngInsertData(clsImpExpType_VO objVO, string p_strHjalririaID);
            /// <summary>
            /// m_lnglsvSave takes an array plus an IPrincipal, while the single-item insert and
            /// update take neither. Saving several rows at once goes through this member only.
            /// </summary>
            long m_lnglsvSave(IPrincipal p_objPrincipal, clsImpExpType_VO[] objVO, string p_strHjalririaID);
            /// <summary>
            /// The old code is passed apart from the VO, so objVO and oldCode can carry different
            /// codes in the same call. A caller keeps the previous code itself, because the
            /// signature does not return it.
            /// </summary>
            long m_lngUpdate(clsImpExpType_VO objVO, string oldCode, string p_strHjalririaID);
            /// <summary>
            /// Takes an int status and a string code and no VO. Changing status therefore does not
            /// require building a full clsImpExpType_VO.
            /// </summary>
            long m_lngUpdateStatus(int Status, string Typecode, string p_strHjalririaID);
        }


        //项目 : Med.Base.Svc.dll
        //生成类: jalmeDor.Med.Base.Svc.clsMedicineSvc

        //接口清单:
        //1			long m_lngGetMed(IPrincipal p_objPrincipal, string storageID, out DataTable dtbResult, string p_strHjalririaID);
        //2			long m_lngGetMedType(IPrincipal p_objPrincipal, out DataTable dtbResult, string p_strHjalririaID);
        //3			long m_lngSetStorage(IPrincipal p_objPrincipal, string MedID, int p_ing, string p_strHjalririaID);
        //4			long m_lngCheckIsUse(IPrincipal p_objPrincipal, string helpCode, out DataTable dt, string p_strHjalririaID);
        //5			long m_lngGetMetDgList(IPrincipal p_objPrincipal, string[] medType, out DataTable dtbResult, bool p_blSTOP, int intHjalriria, string p_strHjalririaID);
        //6			long m_lngSaveed(IPrincipal p_objPrincipal, string p_strType, DataTable SaveDtb, List<clsAlias_VO> objAliasVoList, out string newID, out string newItemID, int isInsertItem, string strEmpID, bool isInsertIntoChangPrice, string strStorageID, string p_strHjalririaID);
        //7			long m_lngGetItemID(IPrincipal p_objPrincipal, string strMedid, out string stritemID, string p_strHjalririaID);
        //8			long m_lngModify(IPrincipal p_objPrincipal, string p_strType, DataTable dtbSave, List<clsAlias_VO> objAliasVoList, int isInsertItem, string strEmpID, bool blnUpdatePubExp, string p_strUpdateDsRetailprice, int intHjalriria, string p_strHjalririaID);
        //9			long m_lngDoAddNewMedicine(IPrincipal p_objPrincipal, clsMedicine_VO p_objMed, string p_strHjalririaID);
        //10			long m_lngDoUpdMedicineByID(IPrincipal obj_Principal, clsMedicine_VO objMed, string OldID, string p_strHjalririaID);
        //11			long m_lngDeleteMedicineByID(IPrincipal obj_Principal, string strID, bool isDeleItem, string strEmpID, string p_strHjalririaID);
        //12			long m_lngDeleteMedByID(IPrincipal obj_Principal, string strID, string p_strHjalririaID);
        //13			long m_lngFindMedicineByID(IPrincipal p_objPrincipal, string strMedID, out clsMedicine_VO[] p_objResultArr, string p_strHjalririaID);
        //14			long m_lngFindMedicineByAny(IPrincipal p_objPrincipal, string strSubSQL, out clsMedicine_VO[] p_objResultArr, string p_strHjalririaID);
        //15			long m_lngDoAddNewMedicineType(IPrincipal obj_Principal, clsMedicineType_VO objMedType, string p_strHjalririaID);
        //16			long m_lngDoUpdMedicineTypeByID(IPrincipal obj_Principal, clsMedicineType_VO objMed, string OldID, string p_strHjalririaID);
        //17			long m_lngFindMedicineTypeByID(IPrincipal p_objPrincipal, string strMedTypeID, out clsMedicineType_VO[] p_objResultArr, string p_strHjalririaID);
        //18			long m_lngFindAllMedicineType(IPrincipal p_objPrincipal, out clsMedicineType_VO[] p_objResultArr, string p_strHjalririaID);
        //19			long m_lngFindAllMeicinePrep(IPrincipal p_objPrincipal, out clsMedicinePrepType_VO[] p_objResultArr, string p_strHjalririaID);
        //20			long m_lngGetMedicine(IPrincipal p_objPrincipal, out DataTable dtbResult, string p_strHjalririaID);
        //21			long m_lngFindAllBase(IPrincipal p_objPrincipal, out DataTable dtUnit, out DataTable dtMeicinePrep, out DataTable dtuse, out DataTable dtFreq, out DataTable dtvendor, out DataTable dtmedtype, out DataTable dtItemextype, out DataTable dtItemextype1, out DataTable dtItemextype3, out DataTable dtItemextype4, out DataTable dtZALRANEXTYPE, out DataTable dtItemextype5, out DataTable dtPharMatype, out bool Isuse, out DataTable dtCATEID1, out DataTable dtMedicineGrade, out DataTable dtMSort, string p_strHjalririaID);
        //22			long m_lngGetAllBihCate(IPrincipal p_objPrincipal, out DataTable tb, string p_strHjalririaID);
        //23			long m_lngGetAllMed(IPrincipal p_objPrincipal, out DataTable tb, string p_strHjalririaID);
        //24			long m_lngModifyMEDICINESTDID(IPrincipal p_objPrincipal, string medID, string id, string IDname, string p_strHjalririaID);
        //25			long m_lngSetMedicineInvalid(IPrincipal p_objPrincipal, string p_strMedicineID, string p_strHjalririaID);
        //26			long m_lngSaveStandardYear(IPrincipal p_objPrincipal, string p_strMedicineID, string p_strYear, string p_strHjalririaID);
        //27			long m_lngSaveItemAlias(byte isAddNew, List<clsAlias_VO> objAlias_VoList, string p_strHjalririaID);
        //28			long m_lngGetGrossprofitrate(IPrincipal p_objPrincipal, string p_strMedicineTypeID, out double p_douGrossprofitrate, string p_strHjalririaID);
        //29			long m_lngCheckIfHasStorage(IPrincipal p_objPrincipal, string p_strMedicineID, out bool p_blnHasStorage, string p_strHjalririaID);
        //30			long m_lngCheckIfHasUsed(string p_strMedicineID, out bool p_blnHasUsed, string p_strHjalririaID);
        //31			long m_lngCheckExistSameMedicine(IPrincipal p_objPrincipal, string p_strMedicineID, string p_strAssistCode, string p_strMedicineSpec, string p_strProductor, out bool p_blnExistSameMedicine, string p_strHjalririaID);
        //32			long m_lngCheckExistSameCodeMedicine(IPrincipal p_objPrincipal, string p_strSameCode, out bool p_blnExistSameMedicine, string p_strHjalririaID);
        //33			long m_lngCheckExistSameCodeMedicine(IPrincipal p_objPrincipal, string p_strMedicineID, string p_strSameCode, out bool p_blnExistSameMedicine, string p_strHjalririaID);
        //34			long m_lngGetManufacturer(IPrincipal p_objPrincipal, out DataTable p_dtbVendor, string p_strHjalririaID);
        //35			long m_lngGetProvider(IPrincipal p_objPrincipal, out DataTable p_dtbProvider, string p_strHjalririaID);
        //36			long m_lngCheckExistDiffPrice(IPrincipal p_objPrincipal, string p_strMedicineID, double p_dblPrice, out bool p_blnDeffPrice, string p_strHjalririaID);
        //37			long m_lngGetTopPriceInfo(IPrincipal p_objPrincipal, out DataTable p_dtbTopPriceInfo, string p_strHjalririaID);
        //38			long m_lngGetMetSortList(IPrincipal p_objPrincipal, int[] medType, out DataTable dtbResult, bool p_blSTOP, int intHjalriria, string p_strHjalririaID);
        //39			long m_lngGetMedAGrade(out DataTable p_dtbResult, string p_strHjalririaID);
        //40			long m_lngGetChargeItemCat(out DataTable p_dtbResult, string p_strHjalririaID);
        //41			long m_lngGetMedicineType(out DataTable p_dtbResult, string p_strHjalririaID);
        //42			long m_lngGetChargemderla(out DataTable p_dtbResult, string p_strHjalririaID);
        //43			long m_lngSaveChargemderla(string p_strChargeItemID_OLD, string p_strMedTypeID_OLD, string p_strChargeItemID, string p_strMedTypeID, string p_strHjalririaID);
        //44			long m_lngCheckGroupMedicine(IPrincipal p_objPrincipal, int p_intType, string p_strMedicineCode, string p_strHjalririaID, out DataTable p_dtbHospInfo);
        //45			long m_lngCheckExistSameNameMedicine(IPrincipal p_objPrincipal, string p_strSameName, out bool p_blnExistSameMedicine, string p_strHjalririaID);
        //46			long m_lngCheckExistSameNameMedicine(IPrincipal p_objPrincipal, string p_strMedicineID, string p_strSameName, out bool p_blnExistSameMedicine, string p_strHjalririaID);
        [jalmeDor.Base.ObjectGenerator.ComImportAttribute("Med.Base.Svc.dll", "jalmeDor.Med.Base.Svc.clsMedicineSvc")]
        public interface Inf_clsMedicineSvc
        {
            /// <summary>
            /// This member and several others are declared in both Inf_clsMedicineSvc and
            /// Inf_clsMedicineSvc2 with identical signatures. The two interfaces are still
            /// unrelated types: a reference typed as one cannot be used as the other, and editing
            /// one declaration does not change the other.
            /// </summary>
            long m_lngGetMed(IPrincipal p_objPrincipal, string storageID, out DataTable dtbResult, string p_strHjalririaID);
            long m_lngGetMedType(IPrincipal p_objPrincipal, out DataTable dtbResult, string p_strHjalririaID);
            /// <summary>
            /// The int p_ing goes in with the medicine id. Nothing comes back but the long, so any
            /// effect of the call can only be confirmed through a later read.
            /// </summary>
            long m_lngSetStorage(IPrincipal p_objPrincipal, string MedID, int p_ing, string p_strHjalririaID);
            long m_lngCheckIsUse(IPrincipal p_objPrincipal, string helpCode, out DataTable dt, string p_strHjalririaID);
            /// <summary>
            /// This version takes an extra int intHjalriria after the bool, which the
            /// Inf_clsMedicineSvc2 version lacks. Moving a call between the two interfaces means
            /// adding or dropping that argument.
            /// </summary>
            long m_lngGetMetDgList(IPrincipal p_objPrincipal, string[] medType, out DataTable dtbResult, bool p_blSTOP, int intHjalriria, string p_strHjalririaID);
            /// <summary>
            /// Saving returns two ids, newID and newItemID, through out strings. This version also
            /// takes a List&lt;clsAlias_VO&gt;, which the Inf_clsMedicineSvc2 form does not. It has
            /// eleven parameters, and after the two outs comes an int, string, bool, string
            /// sequence that positional calls must match exactly.
            /// </summary>
            long m_lngSaveed(IPrincipal p_objPrincipal, string p_strType, DataTable SaveDtb, List<clsAlias_VO> objAliasVoList, out string newID, out string newItemID, int isInsertItem, string strEmpID, bool isInsertIntoChangPrice, string strStorageID, string p_strHjalririaID);
            long m_lngGetItemID(IPrincipal p_objPrincipal, string strMedid, out string stritemID, string p_strHjalririaID);
            /// <summary>
            /// Modify takes ten arguments here: principal, type, table, alias list, int, employee
            /// string, bool, retail-price string, int, then the trailing string. The
            /// Inf_clsMedicineSvc2 form takes only six, so the two are not interchangeable.
            /// </summary>
            long m_lngModify(IPrincipal p_objPrincipal, string p_strType, DataTable dtbSave, List<clsAlias_VO> objAliasVoList, int isInsertItem, string strEmpID, bool blnUpdatePubExp, string p_strUpdateDsRetailprice, int intHjalriria, string p_strHjalririaID);
            long m_lngDoAddNewMedicine(IPrincipal p_objPrincipal, clsMedicine_VO p_objMed, string p_strHjalririaID);
            /// <summary>
            /// OldID travels beside the VO, so an update can carry a changed id inside objMed while
            /// OldID names the record as it was.
            /// </summary>
            long m_lngDoUpdMedicineByID(IPrincipal obj_Principal, clsMedicine_VO objMed, string OldID, string p_strHjalririaID);
            /// <summary>
            /// There are two delete members. m_lngDeleteMedicineByID takes a bool and an employee
            /// id string besides the id, while m_lngDeleteMedByID takes only the id. The signatures
            /// give no other link between them.
            /// </summary>
            long m_lngDeleteMedicineByID(IPrincipal obj_Principal, string strID, bool isDeleItem, string strEmpID, string p_strHjalririaID);
            long m_lngDeleteMedByID(IPrincipal obj_Principal, string strID, string p_strHjalririaID);
            long m_lngFindMedicineByID(IPrincipal p_objPrincipal, string strMedID, out clsMedicine_VO[] p_objResultArr, string p_strHjalririaID);
            long m_lngFindMedicineByAny(IPrincipal p_objPrincipal, string strSubSQL, out clsMedicine_VO[] p_objResultArr, string p_strHjalririaID);
            long m_lngDoAddNewMedicineType(IPrincipal obj_Principal, clsMedicineType_VO objMedType, string p_strHjalririaID);
            long m_lngDoUpdMedicineTypeByID(IPrincipal obj_Principal, clsMedicineType_VO objMed, string OldID, string p_strHjalririaID);
            long m_lngFindMedicineTypeByID(IPrincipal p_objPrincipal, string strMedTypeID, out clsMedicineType_VO[] p_objResultArr, string p_strHjalririaID);
            long m_lngFindAllMedicineType(IPrincipal p_objPrincipal, out clsMedicineType_VO[] p_objResultArr, string p_strHjalririaID);
            long m_lngFindAllMeicinePrep(IPrincipal p_objPrincipal, out clsMedicinePrepType_VO[] p_objResultArr, string p_strHjalririaID);
            long m_lngGetMedicine(IPrincipal p_objPrincipal, out DataTable dtbResult, string p_strHjalririaID);
            /// <summary>
            /// Returns sixteen DataTables and one bool through seventeen out parameters, for
            /// nineteen parameters in all once the principal and the trailing string are counted.
            /// The Inf_clsMedicineSvc2 version lacks the final dtMSort, giving fifteen tables and
            /// eighteen parameters. A call written for one version does not compile against the
            /// other.
            /// </summary>
            long m_lngFindAllBase(IPrincipal p_objPrincipal, out DataTable dtUnit, out DataTable dtMeicinePrep, out DataTable dtuse, out DataTable dtFreq, out DataTable dtvendor, out DataTable dtmedtype, out DataTable dtItemextype, out DataTable dtItemextype1, out DataTable dtItemextype3, out DataTable dtItemextype4, out DataTable dtZALRANEXTYPE, out DataTable dtItemextype5, out DataTable dtPharMatype, out bool Isuse, out DataTable dtCATEID1, out DataTable dtMedicineGrade, out DataTable dtMSort, string p_strHjalririaID);
            long m_lngGetAllBihCate(IPrincipal p_objPrincipal, out DataTable tb, string p_strHjalririaID);
            long m_lngGetAllMed(IPrincipal p_objPrincipal, out DataTable tb, string p_strHjalririaID);
            long m_lngModifyMEDICINESTDID(IPrincipal p_objPrincipal, string medID, string id, string IDname, string p_strHjalririaID);
            long m_lngSetMedicineInvalid(IPrincipal p_objPrincipal, string p_strMedicineID, string p_strHjalririaID);
            long m_lngSaveStandardYear(IPrincipal p_objPrincipal, string p_strMedicineID, string p_strYear, string p_strHjalririaID);
            /// <summary>
            /// isAddNew is a byte rather than a bool, so any value from 0 to 255 compiles. The
            /// caller passes no IPrincipal here.
            /// </summary>
            long m_lngSaveItemAlias(byte isAddNew, List<clsAlias_VO> objAlias_VoList, string p_strHjalririaID);
            /// <summary>
            /// The rate comes back as an out double alongside the long, so the caller declares a
            /// double variable to receive it.
            /// </summary>
            long m_lngGetGrossprofitrate(IPrincipal p_objPrincipal, string p_strMedicineTypeID, out double p_douGrossprofitrate, string p_strHjalririaID);
            long m_lngCheckIfHasStorage(IPrincipal p_objPrincipal, string p_strMedicineID, out bool p_blnHasStorage, string p_strHjalririaID);
            /// <summary>
            /// Unlike its neighbours, this check takes no IPrincipal: only the medicine id, the out
            /// bool and the trailing string.
            /// </summary>
            long m_lngCheckIfHasUsed(string p_strMedicineID, out bool p_blnHasUsed, string p_strHjalririaID);
            /// <summary>
            /// The four input strings are all of one type, so the compiler cannot catch a swap. The
            /// order is medicine id, assist code, spec, then producer, followed by the out bool.
            /// </summary>
            long m_lngCheckExistSameMedicine(IPrincipal p_objPrincipal, string p_strMedicineID, string p_strAssistCode, string p_strMedicineSpec, string p_strProductor, out bool p_blnExistSameMedicine, string p_strHjalririaID);
            /// <summary>
            /// Overloaded with the next member. A call with one string before the out bool binds
            /// here, for example (principal, code, out flag, id), and a call with two strings, the
            /// medicine id first, binds to the five-argument form.
            /// </summary>
            long m_lngCheckExistSameCodeMedicine(IPrincipal p_objPrincipal, string p_strSameCode, out bool p_blnExistSameMedicine, string p_strHjalririaID);
            long m_lngCheckExistSameCodeMedicine(IPrincipal p_objPrincipal, string p_strMedicineID, string p_strSameCode, out bool p_blnExistSameMedicine, string p_strHjalririaID);
            long m_lngGetManufacturer(IPrincipal p_objPrincipal, out DataTable p_dtbVendor, string p_strHjalririaID);
            long m_lngGetProvider(IPrincipal p_objPrincipal, out DataTable p_dtbProvider, string p_strHjalririaID);
            /// <summary>
            /// The price is a double input placed before the out bool. The result is a flag, not
            /// the differing price.
            /// </summary>
            long m_lngCheckExistDiffPrice(IPrincipal p_objPrincipal, string p_strMedicineID, double p_dblPrice, out bool p_blnDeffPrice, string p_strHjalririaID);
            long m_lngGetTopPriceInfo(IPrincipal p_objPrincipal, out DataTable p_dtbTopPriceInfo, string p_strHjalririaID);
            /// <summary>
            /// Takes int[] rather than the string[] that m_lngGetMetDgList uses. The two list calls
            /// cannot share one type array without converting it.
            /// </summary>
            long m_lngGetMetSortList(IPrincipal p_objPrincipal, int[] medType, out DataTable dtbResult, bool p_blSTOP, int intHjalriria, string p_strHjalririaID);
            /// <summary>
            /// This member and the four that follow take no IPrincipal. Each passes only its table
            /// or strings and the trailing string.
            /// </summary>
            long m_lngGetMedAGrade(out DataTable p_dtbResult, string p_strHjalririaID);
            long m_lngGetChargeItemCat(out DataTable p_dtbResult, string p_strHjalririaID);
            long m_lngGetMedicineType(out DataTable p_dtbResult, string p_strHjalririaID);
            long m_lngGetChargemderla(out DataTable p_dtbResult, string p_strHjalririaID);
            /// <summary>
            /// The four strings share one type, so a swapped old and new pair still compiles. The
            /// order is old charge item id, old type id, new charge item id, new type id.
            /// </summary>
            long m_lngSaveChargemderla(string p_strChargeItemID_OLD, string p_strMedTypeID_OLD, string p_strChargeItemID, string p_strMedTypeID, string p_strHjalririaID);
            /// <summary>
            /// The out table sits after p_strHjalririaID, the only member in this interface where
            /// the trailing string is not last. Positional calls must put the out argument at the
            /// end.
            /// </summary>
            long m_lngCheckGroupMedicine(IPrincipal p_objPrincipal, int p_intType, string p_strMedicineCode, string p_strHjalririaID, out DataTable p_dtbHospInfo);
            /// <summary>
            /// Overloaded like m_lngCheckExistSameCodeMedicine. With one string before the out bool
            /// it binds here, and with a medicine id string added first it binds to the next
            /// member.
            /// </summary>
            long m_lngCheckExistSameNameMedicine(IPrincipal p_objPrincipal, string p_strSameName, out bool p_blnExistSameMedicine, string p_strHjalririaID);
            long m_lngCheckExistSameNameMedicine(IPrincipal p_objPrincipal, string p_strMedicineID, string p_strSameName, out bool p_blnExistSameMedicine, string p_strHjalririaID);
        }


        //项目 : Med.Base.Svc.dll
        //生成类: jalmeDor.Med.Base.Svc.clsMedicineSvc2

        //接口清单:
        //1			long m_mthGetMaterialStorage(IPrincipal p_objPrincipal, out clsStorage_VO[] objStorageArr, string p_strHjalririaID);
        //2			long m_lngCheckIfHasStorage(IPrincipal p_objPrincipal, string p_strMedicineID, out bool p_blnHasStorage, string p_strHjalririaID);
        //3			long m_lngCheckExistSameMedicine(IPrincipal p_objPrincipal, string p_strMedicineID, string p_strAssistCode, string p_strMedicineSpec, string p_strProductor, out bool p_blnExistSameMedicine, string p_strHjalririaID);
        //4			long m_lngGetManufacturer(IPrincipal p_objPrincipal, out DataTable p_dtbVendor, string p_strHjalririaID);
        //5			long m_lngDataForGetCode(IPrincipal p_objPrincipal, out DataTable p_dtbData1, out DataTable p_dtbData2, out DataTable p_dtbData3, string p_strHjalririaID);
        //6			long m_lngGetSeqID(IPrincipal p_objPrincipal, string p_strIDTrim, out string p_strNewID, string p_strHjalririaID);
        //7			long m_lngSetCenterStorageFlag(IPrincipal p_objPrincipal, string p_strMedID, int p_intFlag, string p_strHjalririaID);
        //8			long m_lngGetMedList(IPrincipal p_objPrincipal, out clsMedicine_VO[] p_objResultArr, string p_strHjalririaID);
        //9			long m_lngGetMed(IPrincipal p_objPrincipal, string storageID, out DataTable dtbResult, string p_strHjalririaID);
        //10			long m_lngGetVendor(IPrincipal p_objPrincipal, out clsVendor_VO[] VendorVO, string p_strHjalririaID);
        //11			long m_lngGetVendorName(IPrincipal p_objPrincipal, string vendorID, out string vendorName, string p_strHjalririaID);
        //12			long m_lngGetMedType(IPrincipal p_objPrincipal, out DataTable dtbResult, string p_strHjalririaID);
        //13			long m_lngGetMedTypeArr(IPrincipal p_objPrincipal, out string[] ArrMedTypeName, string[] MedTypeList, string p_strHjalririaID);
        //14			long m_lngGetMedStorage(IPrincipal p_objPrincipal, string strMedID, out DataTable dt, string p_strHjalririaID);
        //15			long m_lngGetMetList(IPrincipal p_objPrincipal, string[] MedTypeList, int p_intFlag, out DataTable objResultArr, string p_strHjalririaID);
        //16			long m_lngSetStorage(IPrincipal p_objPrincipal, string MedID, int p_ing, string p_strHjalririaID);
        //17			long m_lngCheckIsUse(IPrincipal p_objPrincipal, string helpCode, out DataTable dt, string p_strHjalririaID);
        //18			long m_lngGetMetDgList(IPrincipal p_objPrincipal, string[] medType, out DataTable dtbResult, bool p_blSTOP, string p_strHjalririaID);
        //19			long m_lngGetOldMetDgList(IPrincipal p_objPrincipal, string[] medType, out DataTable dtbResult, bool p_blSTOP, string p_strHjalririaID);
        //20			long m_lngSaveed(IPrincipal p_objPrincipal, string p_strType, DataTable SaveDtb, out string newID, out string newItemID, int isInsertItem, string strEmpID, bool isInsertIntoChangPrice, string strStorageID, string p_strHjalririaID);
        //21			long m_lngGetItemID(IPrincipal p_objPrincipal, string strMedid, out string stritemID, string p_strHjalririaID);
        //22			long m_lngGetZALRANEXTYPE(IPrincipal p_objPrincipal, out DataTable dtZALRANEXTYPE, string p_strHjalririaID);
        //23			long m_lngModify(IPrincipal p_objPrincipal, DataTable dtbSave, int isInsertItem, string strEmpID, bool blnUpdatePubExp, string p_strHjalririaID);
        //24			long m_lngGetAllMed(IPrincipal p_objPrincipal, out DataTable tb, out DataTable tbStorage, string p_strHjalririaID);
        //25			long m_lngGetMedByStorageID(IPrincipal p_objPrincipal, string strID, out DataTable tb, string p_strHjalririaID);
        //26			long m_lngAddMedToStorage(IPrincipal p_objPrincipal, DataTable tb, DataTable tb1, string storageID, string p_strHjalririaID);
        //27			long m_lngAddNoeMedToStorage(IPrincipal p_objPrincipal, string storageID, string strMedID, string p_strHjalririaID);
        //28			long m_lngDeleMedToStorage(IPrincipal p_objPrincipal, string storageID, string medID, string p_strHjalririaID);
        //29			long m_lngDoAddNewMedicine(IPrincipal p_objPrincipal, clsMedicine_VO p_objMed, string p_strHjalririaID);
        //30			long m_lngDoUpdMedicineByID(IPrincipal obj_Principal, clsMedicine_VO objMed, string OldID, string p_strHjalririaID);
        //31			long m_lngDeleteMedicineByID(IPrincipal obj_Principal, string strID, bool isDeleItem, string strEmpID, string p_strHjalririaID);
        //32			long m_lngDeleteMedByID(IPrincipal obj_Principal, string strID, string p_strHjalririaID);
        //33			long m_lngFindMedicineByID(IPrincipal p_objPrincipal, string strMedID, out clsMedicine_VO[] p_objResultArr, string p_strHjalririaID);
        //34			long m_lngFindMedicineByAny(IPrincipal p_objPrincipal, string strSubSQL, out clsMedicine_VO[] p_objResultArr, string p_strHjalririaID);
        //35			long m_lngDoAddNewMedicineType(IPrincipal obj_Principal, clsMedicineType_VO objMedType, string p_strHjalririaID);
        //36			long m_lngDoUpdMedicineTypeByID(IPrincipal obj_Principal, clsMedicineType_VO objMed, string OldID, string p_strHjalririaID);
        //37			long m_lngDeleteMedicineTypeByID(IPrincipal obj_Principal, clsMedicineType_VO objMed, string p_strHjalririaID);
        //38			long m_lngFindMedicineTypeByID(IPrincipal p_objPrincipal, string strMedTypeID, out clsMedicineType_VO[] p_objResultArr, string p_strHjalririaID);
        //39			long m_lngFindAllMedicineType(IPrincipal p_objPrincipal, out clsMedicineType_VO[] p_objResultArr, string p_strHjalririaID);
        //40			long m_lngDoAddNewMedUnitAndUnit(IPrincipal p_objPrincipal, clsMedUnitAndUnit p_objMedUnit, string p_strHjalririaID);
        //41			long m_lngDoUpMedUnitAndUnit(IPrincipal p_objPrincipal, clsMedUnitAndUnit p_objMedUnit, string p_strHjalririaID);
        //42			long m_lngDeleteMedUnitAndUnit(IPrincipal obj_Principal, string strMedID, string UnitID, string p_strHjalririaID);
        //43			long m_lngFindAllMedAndUnit(IPrincipal p_objPrincipal, out clsMedUnitAndUnit[] p_objResultArr, string p_strHjalririaID);
        //44			long m_lngFindMedAndUnitByID(IPrincipal p_objPrincipal, string MedID, string BigUnitID, out clsMedUnitAndUnit[] p_objResultArr, string p_strHjalririaID);
        //45			long m_lngFindMedAndUnitByMedID(IPrincipal p_objPrincipal, string MedID, out clsMedUnitAndUnit[] p_objResultArr, string p_strHjalririaID);
        //46			long m_lngDoAddNewUnit(IPrincipal obj_Principal, clsUnit_VO objUnit, string p_strHjalririaID);
        //47			long m_lngDoUpdUnit(IPrincipal obj_Principal, clsUnit_VO objUnit, string OldID, string p_strHjalririaID);
        //48			long m_lngDeleteUnit(IPrincipal obj_Principal, string strUnitID, string p_strHjalririaID);
        //49			long m_lngDoAddNewPrepType(IPrincipal obj_Principal, clsMedicinePrepType_VO p_objMed, string p_strHjalririaID);
        //50			long m_lngDoUpdPrepType(IPrincipal obj_Principal, clsMedicinePrepType_VO objType, string OldID, string p_strHjalririaID);
        //51			long m_lngDeletePrepType(IPrincipal obj_Principal, string strPrepTypeID, string p_strHjalririaID);
        //52			long m_lngFindAllMeicinePrep(IPrincipal p_objPrincipal, out clsMedicinePrepType_VO[] p_objResultArr, string p_strHjalririaID);
        //53			long m_lngFindAllUnit(IPrincipal p_objPrincipal, out clsUnit_VO[] p_objResultArr, string p_strHjalririaID);
        //54			long m_lngGetMedMaxID(IPrincipal p_objPrincipal, out string p_strItemID, string p_strHjalririaID);
        //55			long m_lngMaxID(IPrincipal p_objPrincipal, byte sType, out string p_strItemID, string p_strHjalririaID);
        //56			long m_lngGetItemByID(IPrincipal p_objPrincipal, byte sType, string strID, out string p_strItemName, string p_strHjalririaID);
        //57			void GetMaxLeve(IPrincipal p_objPrincipal, string MedID, out string LevelID, string p_strHjalririaID);
        //58			long m_lngGetUnitArr(IPrincipal p_objPrincipal, out clsUnit_Vo[] p_objResultArr, string p_strHjalririaID);
        //59			long m_lngGetMedicine(IPrincipal p_objPrincipal, out DataTable dtbResult, string p_strHjalririaID);
        //60			long m_lngGetMedAppl(IPrincipal p_objPrincipal, out clsStoreMedAppl_VO[] p_objResultArr, string STORAGEID, string strDate, string p_strHjalririaID);
        //61			long m_lngGetMedApplDeByID(IPrincipal p_objPrincipal, string strID, out DataTable dtbResult, out bool flat, string p_strHjalririaID);
        //62			long m_lngGetDeTailByMedID(IPrincipal p_objPrincipal, string MedID, out DataTable p_objResultArr, string p_strHjalririaID);
        //63			long m_lngChangAndSave(IPrincipal p_objPrincipal, string strMedApplId, clsMedStorageOrd_VO objResult, clsMedStorageOrdDe_VO[] objResultArr, string p_strHjalririaID);
        //64			long m_lngGetMedstroage(IPrincipal p_objPrincipal, string medStroageID, out string medStroageName, string p_strHjalririaID);
        //65			long m_lngFindAllBase(IPrincipal p_objPrincipal, out DataTable dtUnit, out DataTable dtMeicinePrep, out DataTable dtuse, out DataTable dtFreq, out DataTable dtvendor, out DataTable dtmedtype, out DataTable dtItemextype, out DataTable dtItemextype1, out DataTable dtItemextype3, out DataTable dtItemextype4, out DataTable dtZALRANEXTYPE, out DataTable dtItemextype5, out DataTable dtPharMatype, out bool Isuse, out DataTable dtCATEID1, out DataTable dtMedicineGrade, string p_strHjalririaID);
        //66			long m_lngGetAllBihCate(IPrincipal p_objPrincipal, out DataTable tb, string p_strHjalririaID);
        //67			long m_lngGetAllMed(IPrincipal p_objPrincipal, out DataTable tb, string p_strHjalririaID);
        //68			long m_lngModifyMEDICINESTDID(IPrincipal p_objPrincipal, string medID, string id, string IDname, string p_strHjalririaID);
        //69			long m_lngGetAllMedType(IPrincipal p_objPrincipal, out DataTable tb, string p_strHjalririaID);
        //70			long m_lngGetAllstorage(IPrincipal p_objPrincipal, out DataTable tb, string p_strHjalririaID);
        //71			long m_lngInsertStorageData(IPrincipal p_objPrincipal, string strStorageTypeID, string strStorageName, out string newID, string p_strHjalririaID);
        //72			long m_lngModifyStorageData(IPrincipal p_objPrincipal, string p_strStorageTypeID, string p_strStorageName, string p_strStorageID, string p_strHjalririaID);
        //73			long m_lngDeleStorageData(IPrincipal p_objPrincipal, string strID, string p_strHjalririaID);
        //74			long m_lngGetVendorData(IPrincipal p_objPrincipal, string date1, string date2, out DataTable dtord, string strIsBreak, string p_strHjalririaID);
        //75			long m_lngGetReportData(IPrincipal p_objPrincipal, string date1, string date2, out DataTable dtdein, out DataTable dtDeout, string p_strHjalririaID);
        //76			long m_lngGetReportDataOfMonth(IPrincipal p_objPrincipal, out DataTable dtdein, out DataTable dtEN, out DataTable dtCH, out DataTable dtEH, out DataTable dtImport, string startDate, string EndDate, int statusINT, string p_strHjalririaID);
        //77			long m_lngGetReportDataOfMonth(IPrincipal p_objPrincipal, out DataTable dtdein, out DataTable dtENAim, out DataTable dtENNoAim, out DataTable dtCHAim, out DataTable dtCHNoAim, out DataTable dtEHAim, out DataTable dtEHNoAim, out DataTable dtImportAim, out DataTable dtImportNoAim, System.Collections.ArrayList arrList, int statusINT, string p_strHjalririaID);
        //78			long m_lngGetReportDataOfInAndOut(IPrincipal p_objPrincipal, System.Collections.ArrayList arrPrID, string strUpPr, out DataTable dt, string p_strHjalririaID);
        //79			long m_lngGetReportDataOfInAndOutYear(IPrincipal p_objPrincipal, System.Collections.ArrayList arrPrID, out DataTable dt, string p_strHjalririaID);
        //80			long m_lngGetReportDataOfInAndOutDe(IPrincipal p_objPrincipal, System.Collections.ArrayList arrPrID, System.Collections.ArrayList arrUpPrID, string strMedID, int intMedType, out DataTable dt, string p_strHjalririaID);
        //81			long m_lngGetGrossprofitrate(IPrincipal p_objPrincipal, string p_strMedicineTypeID, out double p_douGrossprofitrate, string p_strHjalririaID);
        //82			long m_lngGetSysSetting(IPrincipal p_objPrincipal, string p_strSetID, out int p_intSet, string p_strHjalririaID);
        //83			long m_lngSetMedicineInvalid(IPrincipal p_objPrincipal, string p_strMedicineID, string p_strHjalririaID);
        //84			long m_lngSaveStandardYear(IPrincipal p_objPrincipal, string p_strMedicineID, string p_strYear, string p_strHjalririaID);
        //85			long m_lngSaveItemAlias(byte isAddNew, List<clsAlias_VO> objAlias_VoList, string p_strHjalririaID);
        [jalmeDor.Base.ObjectGenerator.ComImportAttribute("Med.Base.Svc.dll", "jalmeDor.Med.Base.Svc.clsMedicineSvc2")]
        public interface Inf_clsMedicineSvc2
        {
            /// <summary>
            /// Named with the mth prefix, yet it returns long like its neighbours. The storage
            /// records come back as an out clsStorage_VO array rather than a table.
            /// </summary>
            long m_mthGetMaterialStorage(IPrincipal p_objPrincipal, out clsStorage_VO[] objStorageArr, string p_strHjalririaID);
            long m_lngCheckIfHasStorage(IPrincipal p_objPrincipal, string p_strMedicineID, out bool p_blnHasStorage, string p_strHjalririaID);
            long m_lngCheckExistSameMedicine(IPrincipal p_objPrincipal, string p_strMedicineID, string p_strAssistCode, string p_strMedicineSpec, string p_strProductor, out bool p_blnExistSameMedicine, string p_strHjalririaID);
            long m_lngGetManufacturer(IPrincipal p_objPrincipal, out DataTable p_dtbVendor, string p_strHjalririaID);
            /// <summary>
            /// Returns three tables at once through out parameters. The caller must declare all
            /// three variables even if it uses only one.
            /// </summary>
            long m_lngDataForGetCode(IPrincipal p_objPrincipal, out DataTable p_dtbData1, out DataTable p_dtbData2, out DataTable p_dtbData3, string p_strHjalririaID);
            /// <summary>
            /// p_strIDTrim is the input and p_strNewID the out result, so the new id is produced by
            /// the call rather than chosen by the caller.
            /// </summary>
            long m_lngGetSeqID(IPrincipal p_objPrincipal, string p_strIDTrim, out string p_strNewID, string p_strHjalririaID);
            long m_lngSetCenterStorageFlag(IPrincipal p_objPrincipal, string p_strMedID, int p_intFlag, string p_strHjalririaID);
            long m_lngGetMedList(IPrincipal p_objPrincipal, out clsMedicine_VO[] p_objResultArr, string p_strHjalririaID);
            long m_lngGetMed(IPrincipal p_objPrincipal, string storageID, out DataTable dtbResult, string p_strHjalririaID);
            long m_lngGetVendor(IPrincipal p_objPrincipal, out clsVendor_VO[] VendorVO, string p_strHjalririaID);
            long m_lngGetVendorName(IPrincipal p_objPrincipal, string vendorID, out string vendorName, string p_strHjalririaID);
            long m_lngGetMedType(IPrincipal p_objPrincipal, out DataTable dtbResult, string p_strHjalririaID);
            /// <summary>
            /// The out name array comes before the input type list. The two arrays are separate, so
            /// their lengths are not tied by the signature.
            /// </summary>
            long m_lngGetMedTypeArr(IPrincipal p_objPrincipal, out string[] ArrMedTypeName, string[] MedTypeList, string p_strHjalririaID);
            long m_lngGetMedStorage(IPrincipal p_objPrincipal, string strMedID, out DataTable dt, string p_strHjalririaID);
            long m_lngGetMetList(IPrincipal p_objPrincipal, string[] MedTypeList, int p_intFlag, out DataTable objResultArr, string p_strHjalririaID);
            long m_lngSetStorage(IPrincipal p_objPrincipal, string MedID, int p_ing, string p_strHjalririaID);
            long m_lngCheckIsUse(IPrincipal p_objPrincipal, string helpCode, out DataTable dt, string p_strHjalririaID);
            /// <summary>
            /// m_lngGetOldMetDgList has the same parameter list as m_lngGetMetDgList above, so the
            /// two differ only by name. Unlike the Inf_clsMedicineSvc version, neither takes
            /// intHjalriria.
            /// </summary>
            long m_lngGetMetDgList(IPrincipal p_objPrincipal, string[] medType, out DataTable dtbResult, bool p_blSTOP, string p_strHjalririaID);
            long m_lngGetOldMetDgList(IPrincipal p_objPrincipal, string[] medType, out DataTable dtbResult, bool p_blSTOP, string p_strHjalririaID);
            /// <summary>
            /// Ten parameters. It drops the alias list of the Inf_clsMedicineSvc form but keeps the
            /// same two out ids and the int, string, bool, string sequence after them.
            /// </summary>
            long m_lngSaveed(IPrincipal p_objPrincipal, string p_strType, DataTable SaveDtb, out string newID, out string newItemID, int isInsertItem, string strEmpID, bool isInsertIntoChangPrice, string strStorageID, string p_strHjalririaID);
            long m_lngGetItemID(IPrincipal p_objPrincipal, string strMedid, out string stritemID, string p_strHjalririaID);
            long m_lngGetZALRANEXTYPE(IPrincipal p_objPrincipal, out DataTable dtZALRANEXTYPE, string p_strHjalririaID);
            long m_lngModify(IPrincipal p_objPrincipal, DataTable dtbSave, int isInsertItem, string strEmpID, bool blnUpdatePubExp, string p_strHjalririaID);
            /// <summary>
            /// Overloaded with the m_lngGetAllMed further down. This form returns a second out
            /// table, tbStorage, while the other returns only tb, so the number of out arguments
            /// picks the overload.
            /// </summary>
            long m_lngGetAllMed(IPrincipal p_objPrincipal, out DataTable tb, out DataTable tbStorage, string p_strHjalririaID);
            long m_lngGetMedByStorageID(IPrincipal p_objPrincipal, string strID, out DataTable tb, string p_strHjalririaID);
            /// <summary>
            /// Takes two input tables and a storage id. Both tables are plain DataTables, so the
            /// compiler cannot tell them apart if they are swapped.
            /// </summary>
            long m_lngAddMedToStorage(IPrincipal p_objPrincipal, DataTable tb, DataTable tb1, string storageID, string p_strHjalririaID);
            long m_lngAddNoeMedToStorage(IPrincipal p_objPrincipal, string storageID, string strMedID, string p_strHjalririaID);
            long m_lngDeleMedToStorage(IPrincipal p_objPrincipal, string storageID, string medID, string p_strHjalririaID);
            long m_lngDoAddNewMedicine(IPrincipal p_objPrincipal, clsMedicine_VO p_objMed, string p_strHjalririaID);
            long m_lngDoUpdMedicineByID(IPrincipal obj_Principal, clsMedicine_VO objMed, string OldID, string p_strHjalririaID);
            long m_lngDeleteMedicineByID(IPrincipal obj_Principal, string strID, bool isDeleItem, string strEmpID, string p_strHjalririaID);
            long m_lngDeleteMedByID(IPrincipal obj_Principal, string strID, string p_strHjalririaID);
            long m_lngFindMedicineByID(IPrincipal p_objPrincipal, string strMedID, out clsMedicine_VO[] p_objResultArr, string p_strHjalririaID);
            long m_lngFindMedicineByAny(IPrincipal p_objPrincipal, string strSubSQL, out clsMedicine_VO[] p_objResultArr, string p_strHjalririaID);
            long m_lngDoAddNewMedicineType(IPrincipal obj_Principal, clsMedicineType_VO objMedType, string p_strHjalririaID);
            long m_lngDoUpdMedicineTypeByID(IPrincipal obj_Principal, clsMedicineType_VO objMed, string OldID, string p_strHjalririaID);
            long m_lngDeleteMedicineTypeByID(IPrincipal obj_Principal, clsMedicineType_VO objMed, string p_strHjalririaID);
            long m_lngFindMedicineTypeByID(IPrincipal p_objPrincipal, string strMedTypeID, out clsMedicineType_VO[] p_objResultArr, string p_strHjalririaID);
            long m_lngFindAllMedicineType(IPrincipal p_objPrincipal, out clsMedicineType_VO[] p_objResultArr, string p_strHjalririaID);
            long m_lngDoAddNewMedUnitAndUnit(IPrincipal p_objPrincipal, clsMedUnitAndUnit p_objMedUnit, string p_strHjalririaID);
            long m_lngDoUpMedUnitAndUnit(IPrincipal p_objPrincipal, clsMedUnitAndUnit p_objMedUnit, string p_strHjalririaID);
            /// <summary>
            /// Deletes a medicine-unit link by two strings, the medicine id and the unit id, while
            /// add and update take a clsMedUnitAndUnit. A caller holding the object must pass its
            /// ids separately.
            /// </summary>
            long m_lngDeleteMedUnitAndUnit(IPrincipal obj_Principal, string strMedID, string UnitID, string p_strHjalririaID);
            long m_lngFindAllMedAndUnit(IPrincipal p_objPrincipal, out clsMedUnitAndUnit[] p_objResultArr, string p_strHjalririaID);
            /// <summary>
            /// Looks up by medicine id and a second id together. The next member takes the medicine
            /// id alone, and both return arrays.
            /// </summary>
            long m_lngFindMedAndUnitByID(IPrincipal p_objPrincipal, string MedID, string BigUnitID, out clsMedUnitAndUnit[] p_objResultArr, string p_strHjalririaID);
            long m_lngFindMedAndUnitByMedID(IPrincipal p_objPrincipal, string MedID, out clsMedUnitAndUnit[] p_objResultArr, string p_strHjalririaID);
            long m_lngDoAddNewUnit(IPrincipal obj_Principal, clsUnit_VO objUnit, string p_strHjalririaID);
            long m_lngDoUpdUnit(IPrincipal obj_Principal, clsUnit_VO objUnit, string OldID, string p_strHjalririaID);
            long m_lngDeleteUnit(IPrincipal obj_Principal, string strUnitID, string p_strHjalririaID);
            long m_lngDoAddNewPrepType(IPrincipal obj_Principal, clsMedicinePrepType_VO p_objMed, string p_strHjalririaID);
            long m_lngDoUpdPrepType(IPrincipal obj_Principal, clsMedicinePrepType_VO objType, string OldID, string p_strHjalririaID);
            long m_lngDeletePrepType(IPrincipal obj_Principal, string strPrepTypeID, string p_strHjalririaID);
            long m_lngFindAllMeicinePrep(IPrincipal p_objPrincipal, out clsMedicinePrepType_VO[] p_objResultArr, string p_strHjalririaID);
            long m_lngFindAllUnit(IPrincipal p_objPrincipal, out clsUnit_VO[] p_objResultArr, string p_strHjalririaID);
            long m_lngGetMedMaxID(IPrincipal p_objPrincipal, out string p_strItemID, string p_strHjalririaID);
            /// <summary>
            /// sType is a byte selector, so any of 256 values compiles. m_lngGetItemByID below
            /// takes the same byte before its id string.
            /// </summary>
            long m_lngMaxID(IPrincipal p_objPrincipal, byte sType, out string p_strItemID, string p_strHjalririaID);
            long m_lngGetItemByID(IPrincipal p_objPrincipal, byte sType, string strID, out string p_strItemName, string p_strHjalririaID);
            /// <summary>
            /// Returns void, so LevelID is the only output and the caller gets no long status as it
            /// does from the surrounding members.
            /// </summary>
            void GetMaxLeve(IPrincipal p_objPrincipal, string MedID, out string LevelID, string p_strHjalririaID);
            long m_lngGetUnitArr(IPrincipal p_objPrincipal, out clsUnit_Vo[] p_objResultArr, string p_strHjalririaID);
            long m_lngGetMedicine(IPrincipal p_objPrincipal, out DataTable dtbResult, string p_strHjalririaID);
            /// <summary>
            /// STORAGEID and strDate are strings placed after the out array. The date is passed as
            /// text, so its format is not checked by the compiler.
            /// </summary>
            long m_lngGetMedAppl(IPrincipal p_objPrincipal, out clsStoreMedAppl_VO[] p_objResultArr, string STORAGEID, string strDate, string p_strHjalririaID);
            /// <summary>
            /// Returns both a table and an out bool named flat. The caller must declare both.
            /// </summary>
            long m_lngGetMedApplDeByID(IPrincipal p_objPrincipal, string strID, out DataTable dtbResult, out bool flat, string p_strHjalririaID);
            long m_lngGetDeTailByMedID(IPrincipal p_objPrincipal, string MedID, out DataTable p_objResultArr, string p_strHjalririaID);
            /// <summary>
            /// clsMedStorageOrd_VO here resolves through the using alias at the top of the file.
            /// clsMedStorageOrdDe_VO has no alias and is found through the ordinary namespace
            /// imports, so the header type and the detail array type are bound by different rules.
            /// </summary>
            long m_lngChangAndSave(IPrincipal p_objPrincipal, string strMedApplId, clsMedStorageOrd_VO objResult, clsMedStorageOrdDe_VO[] objResultArr, string p_strHjalririaID);
            long m_lngGetMedstroage(IPrincipal p_objPrincipal, string medStroageID, out string medStroageName, string p_strHjalririaID);
            /// <summary>
            /// Fifteen out tables and one bool, without the dtMSort that
            /// Inf_clsMedicineSvc.m_lngFindAllBase has. The shared prefix means that swapping
            /// interfaces only requires dropping or adding the last out table.
            /// </summary>
            long m_lngFindAllBase(IPrincipal p_objPrincipal, out DataTable dtUnit, out DataTable dtMeicinePrep, out DataTable dtuse, out DataTable dtFreq, out DataTable dtvendor, out DataTable dtmedtype, out DataTable dtItemextype, out DataTable dtItemextype1, out DataTable dtItemextype3, out DataTable dtItemextype4, out DataTable dtZALRANEXTYPE, out DataTable dtItemextype5, out DataTable dtPharMatype, out bool Isuse, out DataTable dtCATEID1, out DataTable dtMedicineGrade, string p_strHjalririaID);
            long m_lngGetAllBihCate(IPrincipal p_objPrincipal, out DataTable tb, string p_strHjalririaID);
            /// <summary>
            /// The single-table overload of m_lngGetAllMed. Passing one out table binds here.
            /// </summary>
            long m_lngGetAllMed(IPrincipal p_objPrincipal, out DataTable tb, string p_strHjalririaID);
            long m_lngModifyMEDICINESTDID(IPrincipal p_objPrincipal, string medID, string id, string IDname, string p_strHjalririaID);
            long m_lngGetAllMedType(IPrincipal p_objPrincipal, out DataTable tb, string p_strHjalririaID);
            long m_lngGetAllstorage(IPrincipal p_objPrincipal, out DataTable tb, string p_strHjalririaID);
            /// <summary>
            /// The new storage id comes back through the out string newID. A later modify or delete
            /// call needs that value.
            /// </summary>
            long m_lngInsertStorageData(IPrincipal p_objPrincipal, string strStorageTypeID, string strStorageName, out string newID, string p_strHjalririaID);
            long m_lngModifyStorageData(IPrincipal p_objPrincipal, string p_strStorageTypeID, string p_strStorageName, string p_strStorageID, string p_strHjalririaID);
            long m_lngDeleStorageData(IPrincipal p_objPrincipal, string strID, string p_strHjalririaID);
            /// <summary>
            /// strIsBreak follows the out table rather than preceding it. Both dates are strings,
            /// so their format is not checked at compile time.
            /// </summary>
            long m_lngGetVendorData(IPrincipal p_objPrincipal, string date1, string date2, out DataTable dtord, string strIsBreak, string p_strHjalririaID);
            long m_lngGetReportData(IPrincipal p_objPrincipal, string date1, string date2, out DataTable dtdein, out DataTable dtDeout, string p_strHjalririaID);
            /// <summary>
            /// Overloaded with the next member. This form returns five tables and takes a start and
            /// end date as strings. The other returns nine tables, dtdein plus an Aim and NoAim
            /// pair for each of EN, CH, EH and Import, and takes an ArrayList instead of dates.
            /// </summary>
            long m_lngGetReportDataOfMonth(IPrincipal p_objPrincipal, out DataTable dtdein, out DataTable dtEN, out DataTable dtCH, out DataTable dtEH, out DataTable dtImport, string startDate, string EndDate, int statusINT, string p_strHjalririaID);
            long m_lngGetReportDataOfMonth(IPrincipal p_objPrincipal, out DataTable dtdein, out DataTable dtENAim, out DataTable dtENNoAim, out DataTable dtCHAim, out DataTable dtCHNoAim, out DataTable dtEHAim, out DataTable dtEHNoAim, out DataTable dtImportAim, out DataTable dtImportNoAim, ArrayList arrList, int statusINT, string p_strHjalririaID);
            /// <summary>
            /// ArrayList is untyped, so the compiler accepts any element type. A caller must fill
            /// arrPrID with whatever element type the implementation reads.
            /// </summary>
            long m_lngGetReportDataOfInAndOut(IPrincipal p_objPrincipal, ArrayList arrPrID, string strUpPr, out DataTable dt, string p_strHjalririaID);
            long m_lngGetReportDataOfInAndOutYear(IPrincipal p_objPrincipal, ArrayList arrPrID, out DataTable dt, string p_strHjalririaID);
            /// <summary>
            /// Takes two ArrayLists side by side. Swapping them still compiles because both have
            /// the same type.
            /// </summary>
            long m_lngGetReportDataOfInAndOutDe(IPrincipal p_objPrincipal, ArrayList arrPrID, ArrayList arrUpPrID, string strMedID, int intMedType, out DataTable dt, string p_strHjalririaID);
            long m_lngGetGrossprofitrate(IPrincipal p_objPrincipal, string p_strMedicineTypeID, out double p_douGrossprofitrate, string p_strHjalririaID);
            /// <summary>
            /// Returns the setting through an out int behind a long.
            /// Inf_clsRankOperateSupported_Svc.m_intGetSysSetting returns it as the int itself, and
            /// this member also takes an IPrincipal.
            /// </summary>
            long m_lngGetSysSetting(IPrincipal p_objPrincipal, string p_strSetID, out int p_intSet, string p_strHjalririaID);
            long m_lngSetMedicineInvalid(IPrincipal p_objPrincipal, string p_strMedicineID, string p_strHjalririaID);
            long m_lngSaveStandardYear(IPrincipal p_objPrincipal, string p_strMedicineID, string p_strYear, string p_strHjalririaID);
            /// <summary>
            /// Identical to Inf_clsMedicineSvc.m_lngSaveItemAlias, with a byte flag and no
            /// IPrincipal.
            /// </summary>
            long m_lngSaveItemAlias(byte isAddNew, List<clsAlias_VO> objAlias_VoList, string p_strHjalririaID);
        }


        //项目 : Med.Base.Svc.dll
        //生成类: jalmeDor.Med.Base.Svc.clsSvc_MedicineStd_Query

        //接口清单:
        //1			long m_lngGetMedicineNodes(string level, IPrincipal p_objPrincipal, out clsMedicineSTDCAT[] p_objResultArr, string p_strHjalririaID);
        //2			long m_lngGetNodes(string level, IPrincipal p_objPrincipal, out clsMedicineSTDCAT[] p_objResultArr, string p_strHjalririaID);
        //3			long m_lngGetMedicineInfoByID(string ID, IPrincipal p_objPrincipal, out clsMEDICINESTD p_objResultArr, out clsMedicineTabu[] objMTabu, out clsDiseaseTabu[] objDTabu, string p_strHjalririaID);
        //4			long m_mthFindWMedicineByID(IPrincipal p_objPrincipal, string strUser, string ID, string strPatientTypeID, out DataTable dt, string p_strHjalririaID);
        //5			long m_lngGetCodex(IPrincipal p_objPrincipal, string p_strCodexID, out ArrayList p_outArr, string p_strHjalririaID);
        //6			long m_lngFindMedicineByID(string Type, string FindStr, IPrincipal p_objPrincipal, out clsMedicineSTDCAT[] p_objResultArr, string p_strHjalririaID);
        [jalmeDor.Base.ObjectGenerator.ComImportAttribute("Med.Base.Svc.dll", "jalmeDor.Med.Base.Svc.clsSvc_MedicineStd_Query")]
        public interface Inf_clsSvc_MedicineStd_Query
        {
            /// <summary>
            /// The level string comes before the principal, unlike most members in this file where
            /// the principal is first. Positional calls must follow this order.
            /// </summary>
            long m_lngGetMedicineNodes(string level, IPrincipal p_objPrincipal, out clsMedicineSTDCAT[] p_objResultArr, string p_strHjalririaID);
            long m_lngGetNodes(string level, IPrincipal p_objPrincipal, out clsMedicineSTDCAT[] p_objResultArr, string p_strHjalririaID);
            /// <summary>
            /// Returns one clsMEDICINESTD and two arrays through three out parameters. All three
            /// need variables at the call site.
            /// </summary>
            long m_lngGetMedicineInfoByID(string ID, IPrincipal p_objPrincipal, out clsMEDICINESTD p_objResultArr, out clsMedicineTabu[] objMTabu, out clsDiseaseTabu[] objDTabu, string p_strHjalririaID);
            /// <summary>
            /// Two input strings, strUser and ID, sit between the principal and strPatientTypeID.
            /// All three are strings, so their order is not checked.
            /// </summary>
            long m_mthFindWMedicineByID(IPrincipal p_objPrincipal, string strUser, string ID, string strPatientTypeID, out DataTable dt, string p_strHjalririaID);
            /// <summary>
            /// Results come back as an untyped ArrayList, so the caller must cast each element to
            /// the type the implementation put there.
            /// </summary>
            long m_lngGetCodex(IPrincipal p_objPrincipal, string p_strCodexID, out ArrayList p_outArr, string p_strHjalririaID);
            /// <summary>
            /// Type and FindStr are both strings placed before the principal. A swap between them
            /// compiles.
            /// </summary>
            long m_lngFindMedicineByID(string Type, string FindStr, IPrincipal p_objPrincipal, out clsMedicineSTDCAT[] p_objResultArr, string p_strHjalririaID);
        }


        //项目 : Med.Base.Svc.dll
        //生成类: jalmeDor.Med.Base.Svc.clsUnitAndTypeSvc

        //接口清单:
        //1			long m_lngFindAllUnit(IPrincipal p_objPrincipal, out clsUnit_VO[] p_objResultArr, string p_strHjalririaID);
        //2			long m_lngFindAllMedicineType(IPrincipal p_objPrincipal, out clsMedicineType_VO[] p_objResultArr, string p_strHjalririaID);
        //3			long m_lngFindAllMeicinePrep(IPrincipal p_objPrincipal, out clsMedicinePrepType_VO[] p_objResultArr, string p_strHjalririaID);
        //4			long m_lngDoAddNewUnit(IPrincipal obj_Principal, clsUnit_VO objUnit, string p_strHjalririaID);
        //5			long m_lngDoUpdUnit(IPrincipal obj_Principal, clsUnit_VO objUnit, string OldID, string p_strHjalririaID);
        //6			long m_lngDoAddNewMedicineType(IPrincipal obj_Principal, clsMedicineType_VO objMedType, string p_strHjalririaID);
        //7			long m_lngDoUpdMedicineTypeByID(IPrincipal obj_Principal, clsMedicineType_VO objMed, string OldID, string p_strHjalririaID);
        //8			long m_lngDeleteUnit(IPrincipal obj_Principal, string strUnitID, string p_strHjalririaID);
        //9			long m_lngMaxID(IPrincipal p_objPrincipal, byte sType, out string p_strItemID, string p_strHjalririaID);
        //10			long m_lngGetItemByID(IPrincipal p_objPrincipal, byte sType, string strID, out string p_strItemName, string p_strHjalririaID);
        //11			long m_lngDoAddNewPrepType(IPrincipal obj_Principal, clsMedicinePrepType_VO p_objMed, string p_strHjalririaID);
        //12			long m_lngDoUpdPrepType(IPrincipal obj_Principal, clsMedicinePrepType_VO objType, string OldID, string p_strHjalririaID);
        //13			long m_lngDeleteMedicineTypeByID(IPrincipal obj_Principal, clsMedicineType_VO objMed, string p_strHjalririaID);
        //14			long m_lngDeletePrepType(IPrincipal obj_Principal, string strPrepTypeID, string p_strHjalririaID);
        //15			long m_lngFindAllMedicineSort(IPrincipal p_objPrincipal, out clsMedicineType_VO[] p_objResultArr, string p_strHjalririaID);
        //16			long m_lngDoAddNewMedicineSort(IPrincipal obj_Principal, clsMedicineType_VO objMedType, string p_strHjalririaID);
        //17			long m_lngDoUpdMedicineSortByID(IPrincipal obj_Principal, clsMedicineType_VO objMed, string OldID, string p_strHjalririaID);
        [jalmeDor.Base.ObjectGenerator.ComImportAttribute("Med.Base.Svc.dll", "jalmeDor.Med.Base.Svc.clsUnitAndTypeSvc")]
        public interface Inf_clsUnitAndTypeSvc
        {
            /// <summary>
            /// Several members here repeat Inf_clsMedicineSvc2 signatures exactly, but this
            /// interface is a separate type tied to a different class by its attribute. A reference
            /// of one interface type cannot stand in for the other.
            /// </summary>
            long m_lngFindAllUnit(IPrincipal p_objPrincipal, out clsUnit_VO[] p_objResultArr, string p_strHjalririaID);
            long m_lngFindAllMedicineType(IPrincipal p_objPrincipal, out clsMedicineType_VO[] p_objResultArr, string p_strHjalririaID);
            long m_lngFindAllMeicinePrep(IPrincipal p_objPrincipal, out clsMedicinePrepType_VO[] p_objResultArr, string p_strHjalririaID);
            long m_lngDoAddNewUnit(IPrincipal obj_Principal, clsUnit_VO objUnit, string p_strHjalririaID);
            long m_lngDoUpdUnit(IPrincipal obj_Principal, clsUnit_VO objUnit, string OldID, string p_strHjalririaID);
            long m_lngDoAddNewMedicineType(IPrincipal obj_Principal, clsMedicineType_VO objMedType, string p_strHjalririaID);
            long m_lngDoUpdMedicineTypeByID(IPrincipal obj_Principal, clsMedicineType_VO objMed, string OldID, string p_strHjalririaID);
            /// <summary>
            /// Units are deleted by id string, while m_lngDeleteMedicineTypeByID below deletes by
            /// clsMedicineType_VO. The two delete members take different kinds of argument.
            /// </summary>
            long m_lngDeleteUnit(IPrincipal obj_Principal, string strUnitID, string p_strHjalririaID);
            /// <summary>
            /// The byte sType selects what m_lngMaxID and m_lngGetItemByID work on. Any value from
            /// 0 to 255 compiles.
            /// </summary>
            long m_lngMaxID(IPrincipal p_objPrincipal, byte sType, out string p_strItemID, string p_strHjalririaID);
            long m_lngGetItemByID(IPrincipal p_objPrincipal, byte sType, string strID, out string p_strItemName, string p_strHjalririaID);
            long m_lngDoAddNewPrepType(IPrincipal obj_Principal, clsMedicinePrepType_VO p_objMed, string p_strHjalririaID);
            long m_lngDoUpdPrepType(IPrincipal obj_Principal, clsMedicinePrepType_VO objType, string OldID, string p_strHjalririaID);
            /// <summary>
            /// Takes a whole clsMedicineType_VO rather than an id string, unlike m_lngDeleteUnit
            /// and m_lngDeletePrepType in this interface.
            /// </summary>
            long m_lngDeleteMedicineTypeByID(IPrincipal obj_Principal, clsMedicineType_VO objMed, string p_strHjalririaID);
            long m_lngDeletePrepType(IPrincipal obj_Principal, string strPrepTypeID, string p_strHjalririaID);
            /// <summary>
            /// The sort members reuse clsMedicineType_VO for both reading and writing. Sort and
            /// type records therefore share one value-object type, and the compiler cannot stop a
            /// type VO from being passed to a sort member.
            /// </summary>
            long m_lngFindAllMedicineSort(IPrincipal p_objPrincipal, out clsMedicineType_VO[] p_objResultArr, string p_strHjalririaID);
            long m_lngDoAddNewMedicineSort(IPrincipal obj_Principal, clsMedicineType_VO objMedType, string p_strHjalririaID);
            /// <summary>
            /// OldID travels beside the VO, as in m_lngDoUpdMedicineTypeByID, so a changed id
            /// inside objMed can still be matched to the existing record.
            /// </summary>
            long m_lngDoUpdMedicineSortByID(IPrincipal obj_Principal, clsMedicineType_VO objMed, string OldID, string p_strHjalririaID);
        }
    }
}
