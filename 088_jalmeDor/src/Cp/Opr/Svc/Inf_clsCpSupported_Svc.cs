/*
 * Declares the support calls a running path depends on. These cover path dictionary lookups,
 * patient and bed data, order validation lookups, chart and report data, department or ward lists,
 * and satisfaction records. Nearly every method returns a long and passes results out through
 * DataTables, arrays, lists or dictionaries; m_blnJudgePatientInCp alone returns a bool. Every
 * method takes p_strHjalririaID last, and only m_lngGetModuleInfo_Cp and m_lngSaveSatisfaction
 * take an IPrincipal. Several names are overloaded by parameter type, so the argument passed
 * decides which form is called.
 */
using System;
using System.Collections.Generic;
using System.Data;
using jalmeDor.Base.ObjectGenerator;
namespace Cp.Opr.Svc
{
    using jalmeDor.Cp.ValueObject;
    using jalmeDor.Base.ValueObject;
    using jalmeDor.Base.ValueObject.SystemModule;
    using jalmeDor.Ipd.ValueObject;
    /// <summary>
    /// 路径运行过程支持项
    /// </summary>
    [ComImport("Cp.Opr.Svc.dll", "jalmeDor.Cp.Opr.Svc.clsCpSupported_Svc")]
    public interface Inf_clsCpSupported_Svc
    {
        #region 路径基本信息
        /// <summary>
        /// It takes no filter other than p_strHjalririaID, so the table it fills is not narrowed by
        /// patient or department.
        /// </summary>
        long m_lngGetCpForPatientIn(out DataTable dtResult, string p_strHjalririaID); 
        /// <summary>
        /// The dosage comes back as a string rather than a number, so any arithmetic on it needs
        /// parsing by the caller.
        /// </summary>
        long m_lngGetDosAge(string str_orderid, out string str_dos_age, string p_strHjalririaID);
        //针对路径筛查里面一键入径 取单条记录
        long m_lngGetCpInfo(string p_strFindCode, string p_strDeptID, out clsCpDict_VO[] p_objCpArr, string p_strHjalririaID);
        //针对ICpcActionPreparedForPT 里闭环路径和诊疗路径合并取数据
        long m_lngGetCpInfo(string p_strFindCode, string[] p_arrDeptID, out clsCpDict_VO[] p_objCpArr, string p_strHjalririaID);
        /// <summary>
        /// This single-id overload and the string[] overload below fill the same kind of table. The
        /// compiler picks between them by whether a string or an array is passed.
        /// </summary>
        long m_lngGetCpBasicInfoDiag(string strCpId, out DataTable dtResult, string p_strHjalririaID);

        /// <summary>
        /// Passing one path id wrapped in an array calls this overload, not the single-string one.
        /// </summary>
        long m_lngGetCpBasicInfoDiag(string[] arrCpId, out DataTable dtResult, string p_strHjalririaID);
        /// <summary>
        /// It loads everything a form needs in one call: the path name, the node count, five
        /// value-object lists and a string-to-string node map. A C# implementation must assign all
        /// eight out parameters before it returns normally.
        /// </summary>
        long m_lngGetCpAllInfoforInitFrm(string strCpId, string strRegisterID, out string strCpName,out int intAllNodeCount, out List<clsCpVariation_VO> lstCpVarVO, out List<clsCpNurseDic_VO> lstCpNurseVO, out List<clsCpTreatDic_VO> lstCpTreatVO, out List<clsCpOrderDict_VO> lstCpOrderVO, out List<clsCpEmrDic_VO> lstCpEmrVO, out Dictionary<string, string> dicNodeInfo, string p_strHjalririaID);

        /// <summary>
        /// It returns basic info, the current node and orders as three separate tables from one
        /// path id and register id.
        /// </summary>
        long m_lngGetCpOrderforfrmListCp(string strCpId, string strRegisterID, out DataTable dtBasicInfo, out DataTable dtNowNode, out DataTable dtOrder, string p_strHjalririaID);

        /// <summary>
        /// This is the only method in the interface that returns a bool instead of a long, so there
        /// is no separate status value to check.
        /// </summary>
        bool m_blnJudgePatientInCp(string p_strRegisterId, string p_strHjalririaID);
        /// <summary>
        /// 干预单表头基本信息
        /// </summary>
        /// <param name="dtType"></param>
        /// <param name="dtEffect"></param>
        /// <returns></returns>
        long m_lngGetCpBasicInfoVaria(out DataTable dtType, out DataTable dtEffect, string p_strHjalririaID);
        /// <summary>
        /// This overload fills one table, while the one above splits types and effects into two.
        /// The number of out arguments selects between them.
        /// </summary>
        long m_lngGetCpBasicInfoVaria(out DataTable dtCpResult, string p_strHjalririaID);

        /// <summary>
        /// 查询病人信息
        /// </summary>
        /// <param name="p_strRegisterId"></param>
        /// <param name="p_strCpID"></param>
        /// <param name="minDays"></param>
        /// <param name="maxDays"></param>
        /// <param name="Inpatient_dat"></param>
        /// <param name="dtNow_dat"></param>
        /// <returns></returns>
       long m_lngGetPatientInfo(string p_strRegisterId, string p_strCpID, out int minDays, out int maxDays, out DateTime Inpatient_dat, out DateTime dtNow_dat, string p_strHjalririaID);

        /// <summary>
        /// 根据床位编码获取床位信息
        /// </summary>
        /// <param name="p_strAreaID">区域ID</param>
        /// <param name="p_objResultArr">床位信息</param>
        /// <returns></returns>
        long m_lngGetBedInfoByArearID(string p_strAreaID, out clsBedManageVO[] p_objResultArr, string p_strHjalririaID);
        /// <summary>
        /// It takes a nurse unit id and returns department value objects rather than a DataTable.
        /// </summary>
        long m_lngGetShortDeptList(string p_strNurseunitId, out clsDeptBaseInfoVO[] p_objDeptBaseInfoVOArr, string p_strHjalririaID);
        #endregion


        #region 病区
        /// <summary>
        /// 获取病区信息
        /// </summary>
        /// <param name="dtResult"></param>
        /// <returns></returns>
        long m_lngGetAllArea(out DataTable dtResult, string p_strHjalririaID);
        #endregion
        #region 区域
        /// <summary>
        /// Areas are selected by employee id, not by area or department.
        /// </summary>
        long m_lngGetAreaList(string p_strEmpID, out clsAreaInfoVO[] p_objResultArr, string p_strHjalririaID);
        #endregion

        /// <summary>
        /// 根据住院ID获取病人路径运行中相关信息
        /// </summary>
        /// <param name="strRegisterID"></param>
        /// <param name="dtBasicInfo"></param>
        /// <param name="dtNowNode"></param>
        /// <param name="dtOrder"></param>
        /// <param name="dtTreat"></param>
        /// <param name="dtNurse"></param>
        /// <param name="dtNodeInfo"></param>
        /// <param name="dtEmr"></param>
        /// <returns></returns>
        long m_lngCpGetAllInfoByRegisterId(string strRegisterID,
            out DataTable dtBasicInfo, out DataTable dtNowNode,
            out DataTable dtOrder, out DataTable dtTreat,
            out DataTable dtNurse, out DataTable dtNodeInfo, out DataTable dtEmr, string p_strHjalririaID);

        /// <summary>
        /// Six tables come back for one register id and path id: patient, basic path data,
        /// treatment, orders, nursing and nodes.
        /// </summary>
        long m_lngGetCpAndPatientInfoForReport(string p_strRegisterId, string p_strCpId,
            out DataTable dtPatient, out DataTable dtCpBasic,
            out DataTable dtTreat, out DataTable dtOrder,
             out DataTable dtNurse,
            out DataTable dtNode, string p_strHjalririaID);

        /// <summary>
        /// Keyed by register id, it returns only a single path id string, not a table.
        /// </summary>
        long m_lngGetMaxCPbyRegisterID(string p_strRegisterId, out string p_strLastCpID, string p_strHjalririaID); 
        /// <summary>
        /// It uses the same register and path key as the executed-order queries that follow, but
        /// fills a single table.
        /// </summary>
        long m_lngGetCpNoExecuteOrder(string p_strRegisterId, string p_strCpId, out DataTable dtResult, string p_strHjalririaID);
        /// <summary>
        /// 取 医嘱、治疗、护理，执行结果
        /// </summary>
        /// <param name="p_strRegisterId"></param>
        /// <param name="p_strCpId"></param>
        /// <param name="dtResult"></param>
        /// <param name="dtExeCuteCure"></param>
        /// <param name="dtExeCuteNurse"></param>
        /// <returns></returns>
        long m_lngGetCpExecuteOrderAll(string p_strRegisterId, string p_strCpId, out DataTable dtResult, out DataTable dtExeCuteCure, out DataTable dtExeCuteNurse, string p_strHjalririaID);
        /// <summary>
        /// It takes the same inputs as m_lngGetCpExecuteOrderAll and adds a fourth out table,
        /// dtVariant. m_lngGetCpExecuteOrder3y below adds a fifth.
        /// </summary>
        long m_lngGetCpExecuteOrder(string p_strRegisterId, string p_strCpId, out DataTable dtResult, out DataTable dtExeCuteCure, out DataTable dtExeCuteNurse, out DataTable dtVariant, string p_strHjalririaID);
        /// <summary>
        /// 取病人测试表格的值
        /// </summary>
        /// <param name="p_strRegisterId"></param>
        /// <param name="p_strCpId"></param>
        /// <param name="dtResult"></param>
        /// <param name="dtExeCuteCure"></param>
        /// <param name="dtExeCuteNurse"></param>
        /// <param name="dtVariant"></param>
        /// <returns></returns>
        long m_lngGetCpExecuteOrder3y(string p_strRegisterId, string p_strCpId, out DataTable dtResult, out DataTable dtExeCuteCure, out DataTable dtExeCuteNurse, out DataTable dtVariant, out DataTable dtExeCuteProcess, string p_strHjalririaID);


        /// <summary>
        /// 通过路径Id查该路径下的所有医嘱信息
        /// </summary>
        /// <param name="p_strCpId">路线</param>
        /// <param name="intCpNode">节点信息</param>
        long m_lngGetOrderCpDetailByCpNode(string p_strCpId, int intCpNode, out DataTable dtbResult, bool m_bltemp, int p_intMulitInput, string p_strHjalririaID);

        /// <summary>
        /// Order categories are looked up from a list of ids together with intIncluded, and come
        /// back as an array of value objects.
        /// </summary>
        long m_lngGetOrderCateVO(List<string> OrderCateID, int intIncluded, out clsT_aid_bih_ordercate_VO[] p_objVOArr, string p_strHjalririaID);
        /// <summary>
        /// All order categories come back at once in a dictionary keyed by string, with no input
        /// filter.
        /// </summary>
        long m_lngGetOrderCateVOArr(out Dictionary<string, clsT_aid_bih_ordercate_VO> p_gDicVO, string p_strHjalririaID);

        #region validate order
        /// <summary>
        /// It takes a whole order object and returns a non-generic ArrayList, so callers must cast
        /// its elements.
        /// </summary>
        long m_lngGetChargeListByGroupDetail(clsBIHOrder order, out System.Collections.ArrayList m_arrChargeList, string p_strHjalririaID);
        /// <summary>
        /// The result is an array, so several frequency entries can come back for a single code.
        /// </summary>
        long m_lngGetRecipeFreq(string strCode, out clsAIDRecipeFreq[] arrFreq, string p_strHjalririaID);
        /// <summary>
        /// It fills one table for a register id, without the separate day counts and dates that
        /// m_lngGetPatientInfo returns.
        /// </summary>
        long m_lngGetPatientBasic(string p_strRegisterId, out DataTable dtResult, string p_strHjalririaID);
        /// <summary>
        /// A find string yields an array of usage types, so a search can match none or many.
        /// </summary>
        long m_lngGetUsageType(string p_strFindString, out clsBSEUsageType[] p_objResultArr, string p_strHjalririaID);
        /// <summary>
        /// It takes no key besides p_strHjalririaID and returns a single object.
        /// </summary>
        long m_lngGetSpecorderCateBySp(out clsSPECORDERCATE objSpc, string p_strHjalririaID);
        /// <summary>
        /// It is keyed by employee id and returns one settings object.
        /// </summary>
        long m_lngGetUserSetting(string p_strEmpID, out clsStorageUserSettingVO p_objUserSetting, string p_strHjalririaID);
        /// <summary>
        /// Four dictionaries come back in one call. One maps int keys to string lists, and three
        /// string-keyed maps hold names, int types and departments.
        /// </summary>
        long m_lngGetSysStorageConfig(out Dictionary<int, System.Collections.Generic.List<string>> p_dtnConfig, out Dictionary<string, string> p_dtnStorageName, out Dictionary<string, int> p_dtnStorageDefTypes, out Dictionary<string, string> p_dtnStorageDefDept, string p_strHjalririaID);
        #endregion

        #region 图表相关函数

        /// <summary>
        /// Node rows are selected by path id only.
        /// </summary>
        long m_lngGetCpNodeInfo(string p_strCpId, out DataTable dtResult, string p_strHjalririaID);
        /// <summary>
        /// Variation rows are selected by register id alone, with no path id.
        /// </summary>
        long m_lngGetCpVariaRecord(string p_strRegisterId, out DataTable dtResult, string p_strHjalririaID);
        /// <summary>
        /// 根据诊断查询路径 
        /// </summary>
        /// <param name="p_strIcdCode"></param>
        /// <returns></returns>
        long m_lngGetCpEntryCriteriaByIcd(string p_strIcdCode, string p_strIcdName, out string[] m_strCpId, string p_strHjalririaID);
        /// <summary>
        /// 临床路径完整信息
        /// </summary>
        /// <param name="p_strCpId"></param>
        /// <returns></returns>
        long m_lngGetCpInFullInfo(string p_strCpId, out DataTable dtResult, string p_strHjalririaID);

        #endregion

        #region 病种（路径）报表统计
        /// <summary>
        /// It takes no filter beyond p_strHjalririaID.
        /// </summary>
        long m_lngGetCpVariatype(out DataTable dtResult, string p_strHjalririaID);
        /// <summary>
        /// Its signature is identical to m_lngGetCpPatientData on Inf_clsCpRptSupported_Svc. A
        /// class implementing both interfaces can therefore serve both with one public method.
        /// </summary>
        long m_lngGetCpPatientData(string strStart, string strEnd, string strCpId, out DataTable dtResult, string p_strHjalririaID);
        /// <summary>
        /// It is keyed by an inpatient id, not by the register id used by most other methods here.
        /// </summary>
        long m_lngGetPatientData(string m_strInpatientID, out DataTable dtResult, string p_strHjalririaID);
        /// <summary>
        /// 月病种质量报表 工作量
        /// </summary>
        /// <param name="strStart"></param>
        /// <param name="strEnd"></param>
        /// <param name="strCpId"></param>
        /// <param name="objVO"></param>
        /// <returns></returns>
        long m_lngSingleDiseaseRptMonth(string strStart, string strEnd, string strCpId, out clsSingleDiseaseRpt_VO objVO, out string strDeptName, string p_strHjalririaID);
        #endregion

        #region 获取IVD单条医嘱的用法
        /// <summary>
        /// Two input strings pair with two output lists, so long usages and temporary usages come
        /// back separately.
        /// </summary>
        long m_lngGetIVDdefUsage(string strLong, string strTemp, out List<string> m_glsLongUsage, out List<string> m_glsTempUsage, string p_strHjalririaID);
        #endregion

        #region 科室或病区
        /// <summary>
        /// 获取科室或病区
        /// 功能描述：通过用户Id获取科室Id和病区Id
        /// 输出参数：p_objAreaArr-科室或病区数组
        ///           p_intFlags-0/1:科室/病区
        /// </summary>
        long m_lngGetDeptOrNurseUnit(string p_strFindCode, string p_strEmpID, out clsBIHArea[] p_objAreaArr, int p_intFlags, string p_strHjalririaID);
        #endregion
        /// <summary>
        /// 获取病区下的床位
        /// </summary>
        /// <param name="p_intFlags">0/1:科室/病区</param>
        /// <param name="p_objBedInfoArr">床位数组</param>
        long m_lngGetBedInfoByID(string p_strID, string p_strBedNo, string p_strEmpID, int p_intFlags, out clsBIHBed[] p_objBedInfoArr, string p_strHjalririaID);
        /// <summary>
        /// Takes no key other than the hjalriria ID, so the working hours returned are not tied to a
        /// department or employee.
        /// </summary>
        long m_lngGetWorkingTime(out clsWorkingHours p_objWorkingHours, string p_strHjalririaID);

        /// <summary>
        /// 根据病区取科室
        /// </summary>
        /// <param name="p_strNurseunit">病区</param>
        /// <param name="arrDeptId">科室</param>
        /// <returns></returns>
        long m_lngGetCpDeptIdByNurseunit(string p_strNurseunit, out string[] arrDeptId, string p_strHjalririaID);

        /// <summary>
        /// 通过路径Id和路径节点
        /// 查询路径中的电子病历,节点所有路径
        /// </summary>
        /// <param name="p_strCpId">路径Id</param>
        /// <param name="p_intCpNodeId">路径节点</param>
        /// <param name="p_arrCpEmrVo">电子病历信息</param>
        /// <returns></returns>
        long m_lngGetCpEmrInfoByCpNodeAndCpId(string p_strCpId, int p_intCpNodeId,
                                            out List<clsCpEmrDic_VO> p_arrCpEmrVo, string p_strHjalririaID);
        /// <summary>
        /// 获取病历系统
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_objValue"></param>
        /// <returns></returns>
        long m_lngGetModuleInfo_Cp(System.Security.Principal.IPrincipal p_objPrincipal, out clsEmrModuleNode_VO p_objValue, string[] p_strModuleid, string p_strHjalririaID);
        /// <summary>
        /// 满意度评价
        /// </summary>
        /// <param name="p_objPrincipal">工作站</param>
        /// <param name="m_strRegisterId">病人Id</param>
        /// <param name="objPatienVO">路径实例</param>
        /// <returns></returns>
        long m_lngSaveSatisfaction(System.Security.Principal.IPrincipal p_objPrincipal, string m_strRegisterId, clsCpDict_VO objPatienVO, string p_strHjalririaID);
        /// <summary>
        /// 获取病人满意度
        /// </summary>
        /// <param name="m_strRegisterId"></param>
        /// <returns></returns>
        long m_lngCpGetSatiscation(string m_strRegisterId, out string m_strSatisfaction, string p_strHjalririaID);
    }
}
