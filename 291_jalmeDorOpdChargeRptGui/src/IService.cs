using System;
using System.Collections.Generic;
using System.Data;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Opd.Charge.Rpt.Gui
{
    #region 门诊发票重打印报表
    /// <summary>
    /// 发票重打印报表
    /// </summary>
    [ComImport(@"Opd.Charge.Rpt.Svc.dll", @"jalmeDor.Opd.Charge.Rpt.clsInvoiceReprintReportSvc")]
    public interface Inf_clsInvoiceReprintReportSvc
    {
        /// <summary>
        /// 获取重打印发票数据
        /// </summary>
        /// <param name="p_strQuerySql">查询条件</param>
        /// <param name="p_arryValues">查询参数</param>
        /// <param name="p_dtSource">返回数据</param>
        /// <returns></returns>
        long m_lngGetData(out DataTable p_dtSource, string p_strQuerySql, List<string> p_arryValues);
    }
    #endregion

    #region 收费项目统计报表
    #region
    /// <summary>
    /// 收费项目统计
    /// </summary>
    [ComImport(@"Opd.Charge.Rpt.Svc.dll", @"jalmeDor.Opd.Charge.Rpt.Svc.clsDeptOrderdicSvc")]
    public interface Inf_clsDeptOrderdicSvc
    {
        /// <summary>
        /// 按科室医嘱统计
        /// </summary>
        /// <param name="p_strBeginDate">起始日期</param>
        /// <param name="p_strEndDate">结束日期</param>
        /// <param name="p_lstDept">科室ID集合</param>
        /// <param name="p_lstOrderdic">医嘱ID集合</param>
        /// <param name="dtbResult">查询结果</param>
        /// <returns></returns>
        long m_lngGetPrintData(string p_strHjalririaId, string p_strBeginDate, string p_strEndDate, List<string> p_lstDept, List<string> p_lstOrderdic, out DataTable dtbResult, string p_strCreateId);
        /// <summary>
        /// 按科室医嘱统计
        /// </summary>
        /// <param name="p_strBeginDate">起始日期</param>
        /// <param name="p_strEndDate">结束日期</param>
        /// <param name="p_lstDept">科室ID集合</param>
        /// <param name="p_lstOrderdic">医嘱ID集合</param>
        /// <param name="dtbResult">查询结果</param>
        /// <returns></returns>
        long m_lngGetPrintData_FP(string p_strHjalririaId, string p_strBeginDate, string p_strEndDate, List<string> p_lstDept, List<string> p_lstOrderdic, out DataTable dtbResult, string p_strCreateId);
        /// <summary>
        /// 取得科室列表
        /// </summary>
        /// <param name="p_strEmpID"></param>
        /// <param name="p_dtbDept"></param>
        /// <returns></returns>
        long m_lngGetDepartmentList(string p_strHjalririaId, string p_strEmpID, out DataTable p_dtbDept);
        /// <summary>
        /// 获取医嘱项目FC账号申请药品、检验、检查类项目
        /// </summary> 
        /// <param name="p_strDeptID"></param>
        /// <param name="p_dtbResult"></param>
        /// <returns></returns>
        long m_lngGetOrderEntry(string p_strDeptID, string p_strHjalririaID, out DataTable p_dtbResult, string strEmpID, int intType);
        /// <summary>
        /// 获取医嘱项目
        /// </summary>
        /// <param name="p_strDeptID"></param>
        /// <param name="p_dtbResult"></param>
        /// <returns></returns>
        long m_lngGetOrderEntry(List<string> p_lstDeptID, string p_strHjalririaID, out DataTable p_dtbResult, string strEmpID, int intType);
        /// <summary>
        /// 取得医嘱项目分类
        /// </summary>
        /// <param name="p_objResultArr"></param>
        /// <returns></returns>
        long m_lngGetAidOrderCate(string p_strText, string p_strHjalririaID, out clsT_aid_bih_ordercate_VO[] p_objResultArr);
        /// <summary>
        /// 查找申请医嘱字典
        /// </summary>
        /// <param name="TypeName"></param>
        /// <param name="strFindText"></param>
        /// <param name="intCount"></param>
        /// <param name="stoped"></param>
        /// <param name="objResultArr"></param>
        /// <returns></returns>
        long m_lngFindOrderDic(string TypeName, string strFindText, int intCount, bool stoped, string p_strHjalririaID, out DataTable dtbResult);
        /// <summary>
        /// 获取收费项目细目的分类
        /// </summary>
        /// <param name="dtChargeItemCat"></param>
        /// <returns></returns>
        long m_lngGetChargeItemCat(string p_strHjalririaID, out DataTable dtChargeItemCat);
        /// <summary>
        /// 通过关键字，细目类型，停用标志。查找收费细目
        /// </summary>
        /// <param name="strText"></param>
        /// <param name="strCatName"></param>
        /// <param name="isShowStop"></param>
        /// <param name="dtChargeItem"></param>
        /// <returns></returns>
        long m_lngGetChargeItem(string strText, string strCatName, bool isShowStop, string p_strHjalririaID, out DataTable dtChargeItem);
        /// <summary>
        /// 保存科室医嘱绑定
        /// </summary>
        /// <param name="p_strDeptID"></param>
        /// <param name="p_lstAdd"></param>
        /// <param name="p_lstDel"></param>
        /// <returns></returns>
        long m_lngSaveAllData(string p_strEmpid, string p_strDeptid, List<string> p_lstAdd, List<string> p_lstDel, int intType, string p_strHjalririaID);
        /// <summary>
        /// 按科室收费项目统计
        /// </summary>
        /// <param name="p_strBeginDate">起始日期</param>
        /// <param name="p_strEndDate">结束日期</param>
        /// <param name="p_lstDept">科室ID集合</param>
        /// <param name="p_lstChargeItem">收费项目ID集合</param>
        /// <param name="dtbResult">查询结果</param>
        /// <returns></returns>
        long m_lngGetPrintData_ChargeItem(string p_strHjalririaId, string p_strBeginDate, string p_strEndDate, List<string> p_lstDept, List<string> p_lstChargeItem, out DataTable dtbResult, string p_strCreateId);
        /// <summary>
        /// 按科室收费项目统计
        /// </summary>
        /// <param name="p_strBeginDate">起始日期</param>
        /// <param name="p_strEndDate">结束日期</param>
        /// <param name="p_lstDept">科室ID集合</param>
        /// <param name="p_lstChargeItem">收费项目ID集合</param>
        /// <param name="dtbResult">查询结果</param>
        /// <returns></returns>
        long m_lngGetPrintData_ChargeItem_FP(string p_strHjalririaId, string p_strBeginDate, string p_strEndDate, List<string> p_lstDept, List<string> p_lstChargeItem, out DataTable dtbResult, string p_strCreateId);
        /// <summary>
        /// 医生工作量统计
        /// </summary>
        /// <param name="p_strBeginDate"></param>
        /// <param name="p_strEndDate"></param>
        /// <param name="p_lstDept"></param>
        /// <param name="p_lstOrderdic"></param>
        /// <param name="p_dtbResult"></param>
        /// <returns></returns>
        long m_lngGetZYDoctortWorkloadStatistics(string p_strBeginDate, string p_strEndDate, List<string> p_lstDept, List<string> p_lstOrderdic, string p_strHjalririaID, out DataTable p_dtbResult, int intTimeType);
        /// <summary>
        /// 医生工作量统计（按收费项目）
        /// </summary>
        /// <param name="p_strBeginDate"></param>
        /// <param name="p_strEndDate"></param>
        /// <param name="p_lstDept"></param>
        /// <param name="p_lstChargeItem"></param>
        /// <param name="p_dtbResult"></param>
        /// <returns></returns>
        long m_lngGetZYDoctortWorkloadStatistics_ChargeItem(string p_strBeginDate, string p_strEndDate, List<string> p_lstDept, List<string> p_lstChargeItem, string p_strHjalririaID, out DataTable p_dtbResult, int intTimeType);
        /// <summary>
        /// 获取护士站科室列表
        /// </summary>
        /// <param name="p_lstDept"></param>
        /// <returns></returns>
        long m_lngGetDeptList(string p_strHjalririaId, out DataTable p_dtbDept);
        /// <summary>
        /// 获取所有科室列表
        /// </summary>
        /// <param name="p_lstDept"></param>
        /// <returns></returns>
        long m_lngGetAllDeptList(string p_strHjalririaId, out DataTable p_dtbDept);
    }
    #endregion

    /// <summary>
    /// Members are numbered implicitly from GFBP = 0, so GFJZHZ is 1 and GFGZSYJ is 2. Inserting or
    /// reordering members changes these numbers for any code that stores or compares them as
    /// integers, so add new members at the end.
    /// </summary>
    public enum EnmGovReprotType_SELBEZO
    {
        /// <summary>
        /// 各分部费用
        /// </summary>
        GFBP = 0,
        /// <summary>
        /// 各分部门诊人次
        /// </summary>
        GFJZHZ,
        /// <summary>
        /// 各分部按修技术人次
        /// </summary>
        GFGZSYJ,
    }
    #endregion

    #region 药品消耗和各医生收费金额对比报表
    /// <summary>
    /// 药品消耗和各医生收费金额对比报表
    /// </summary>
    [ComImport(@"Opd.Charge.Rpt.Svc.dll", @"jalmeDor.Opd.Charge.Rpt.Svc.clsDrugRatioForDoctorsSvc")]
    public interface Inf_clsDrugRatioForDoctorsSvc
    {
        /// <summary>
        /// 根据输入条件返回统计数据
        /// </summary>
        /// <param name="p_gdicOPDoctorCharge">返回值（医生ID绑定金额实体）</param>
        /// <param name="p_strBeginDate"></param>
        /// <param name="p_strEndDate"></param>
        /// <param name="p_glsOPMedCateID">统计项目门诊药品项目(HErB 挂号费)</param>
        /// <param name="p_glsIPMedCateID">统计项目住院药品项目(西药 中药)</param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        long m_lngGetOPChargeDoctor(out Dictionary<string, clsDoctorMedChargeRatio> p_gdicOPDoctorCharge, string p_strBeginDate, string p_strEndDate, List<string> p_glsOPMedCateID, List<string> p_glsIPMedCateID, List<string> p_lstEmpID, List<string> p_lstInvCateID, string p_strHjalririaID);

        /// <summary>
        /// 获取医生所在的ChargeGroup
        /// </summary>
        /// <param name="p_strEmpIDs"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="p_gdicDoctorGroupName"></param>
        /// <returns></returns>
        long m_lngGetDoctorGroupName(List<string> p_glstDoctorIDs, string p_strHjalririaID, out Dictionary<string, string> p_gdicDoctorGroupName);

        /// <summary>
        /// 统计保健医生的保健药费、检验费，检查费
        /// </summary>
        /// <param name="p_strBeginDate"></param>
        /// <param name="p_strEndDate"></param>
        /// <param name="p_lstEmpID"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="p_objNurseAddCharge"></param>
        /// <returns></returns>
        long m_lngGetDoctorChargeOfNurseAdd(string p_strBeginDate, string p_strEndDate, List<string> p_lstEmpID, string p_strHjalririaID, out Dictionary<string, clsDoctorMedChargeRatio> p_objNurseAddCharge);

        /// <summary>
        /// 统计保健医生的保健药费
        /// </summary>
        /// <param name="p_strBeginDate"></param>
        /// <param name="p_strEndDate"></param>
        /// <param name="p_lstEmpID"></param>
        /// <param name="p_lstInvCateID"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        long m_lngGetDoctorChargeOfNurseAddMed(string p_strBeginDate, string p_strEndDate, List<string> p_lstEmpID, List<string> p_lstInvCateID, string p_strHjalririaID, out Dictionary<string, clsDoctorMedChargeRatio> p_objNurseAddChargeOfMed);

        /// <summary>
        /// 获取医生的小组信息
        /// </summary>
        /// <param name="p_strDoctorID"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="p_dtbGroupInfo"></param>
        /// <returns></returns>
        long m_lngGetGroupInfoByDoctorID(string p_strDoctorID, string p_strHjalririaID, out DataTable p_dtbGroupInfo);
    }
    #endregion

    #region 销售汇总表
    /// <summary>
    /// 销售汇总表
    /// </summary>
    [ComImport(@"Opd.Charge.Rpt.Svc.dll", @"jalmeDor.Opd.Charge.Rpt.Svc.clsMedSaleSummarySVC")]
    public interface Inf_clsMedSaleSummarySVC
    {
        /// <summary>
        /// 统计药房药品项目的销售
        /// </summary>
        /// <param name="dtmBegin"></param>
        /// <param name="dtmEnd"></param>
        /// <param name="userid"></param>
        /// <param name="drugid"></param>
        /// <param name="medicineType"></param>
        /// <param name="hjalririaID"></param>
        /// <param name="OutDataTable"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns>0：执行成功</returns>
        long m_lngMedSaleSummary(string dtmBegin, string dtmEnd, List<string> m_lstDeptID, string[] drugid, string[] medicineType, string hjalririaID, string p_strHjalririaID, out DataTable OutDataTable);
        /// <summary>
        /// 按药房查找门诊药房
        /// </summary>
        /// <param name="strHjalriria"></param>
        /// <param name="dtMedStore"></param>
        /// <returns></returns>
        long m_lngGetMedStore(string strHjalriria, string p_strHjalririaID, out DataTable dtMedStore);
        /// <summary>
        /// 查找药品分类
        /// </summary>
        /// <param name="strMentype"></param>
        /// <param name="m_dtResult"></param>
        /// <returns></returns>  
        long m_lnGetMedTypeList(string[] strMentype, string p_strHjalririaID, out DataTable m_dtResult);
    }
    #endregion

    #region 收费报表修复接口
    /// <summary>
    /// 重新补收入账
    /// </summary>
    [ComImport(@"Opd.Charge.Rpt.Svc.dll", @"jalmeDor.Opd.Charge.Rpt.Svc.clsOPCharge_SupportedSvc")]
    public interface Inf_clsOPCharge_SupportedSvc
    {
        /// <summary>
        /// 获取未结算发票信息
        /// </summary>
        /// <returns></returns>
        long m_lngGetChargeNoBalance(string p_strHjalririaId, string p_strBeginDate, string p_strEndDate, out DataTable p_dtResult);

        /// <summary>
        /// 更新未结账的明细表里的数据
        /// </summary>
        /// <returns></returns>
        long m_lngGetMedicineInfo(System.Security.Principal.IPrincipal p_objPrincipal, String m_strMedStoreid, string p_strHjalririaID, out System.Data.DataTable m_dtMedicineInfo);
        /// <summary>
        /// 查询列表
        /// </summary>
        /// <param name="objWhereInfo_obdatix"></param>
        /// <returns></returns>
        long m_lngFindMedicCount(string p_strMedicName, string p_strBegin, string p_strEnd, string p_strChargeed, string p_strHjalririaID, out System.Data.DataTable p_dt, out System.Data.DataTable p_dtcm, out System.Data.DataTable p_dtGr);
        /// <summary>
        /// 获取操作员收费大科
        /// </summary>
        /// <param name="p_strBeginDate"></param>
        /// <param name="p_strEndDate"></param>
        /// <param name="p_decYhksxfScale"></param>
        /// <param name="p_dtbResult"></param>
        /// <returns></returns>
        long m_lngGetReckoningChargeDept_obdatix(string p_strBeginDate, string p_strEndDate, decimal p_decYhksxfScale, out System.Data.DataTable p_dtbResult);
        /// <summary>
        /// 获取操作员收费大科byemp
        /// </summary>
        /// <param name="p_strBeginDate"></param>
        /// <param name="p_strEndDate"></param>
        /// <param name="p_decYhksxfScale"></param>
        /// <param name="p_dtbResult"></param>
        /// <returns></returns>
        long m_lngGetReckoningChargeDeptByEmp_obdatix(string p_strBeginDate, string p_strEndDate, decimal p_decYhksxfScale, out System.Data.DataTable p_dtbResult);
        /// <summary>
        /// 获取挂号收费表
        /// </summary>
        /// <param name="p_strEmpId"></param>
        /// <param name="p_strBeginDate"></param>
        /// <param name="p_strEndDate"></param>
        /// <param name="p_dtbResult"></param>
        /// <param name="p_dtbInvo"></param>
        /// <returns></returns>
        long m_lngGetEmpReckoningRegAndCharge_obdatix(string p_strEmpId, string p_strBeginDate, string p_strEndDate, out System.Data.DataTable p_dtbResult, out System.Data.DataTable p_dtbInvo);
        /// <summary>
        /// 获取收费员
        /// </summary>
        /// <param name="p_strEmpId"></param>
        /// <param name="p_strBeginDate"></param>
        /// <param name="p_strEndDate"></param>
        /// <param name="p_dtbEmp"></param>
        /// <returns></returns>
        long m_lngGetReckoningEmpList_obdatix(string p_strEmpId, string p_strBeginDate, string p_strEndDate, out System.Data.DataTable p_dtbEmp);
    }
    #endregion

    #region 收费员生成身份打印

    /// <summary>
    /// 门诊收费员收费明细统计
    /// </summary>
    [ComImport("Opd.Charge.Rpt.Svc.dll", "jalmeDor.Opd.Charge.Rpt.Svc.clsOutpatientChargeIdetityPrintSvc")]
    public interface Inf_clsOutpatientChargeIdetityPrintSvc
    {
        /// <summary>
        /// 获取病人类型指standupname与病人类型Id
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_objResultArr"></param>
        /// <returns></returns>
        long m_mthGetPatientCatInfo(System.Security.Principal.IPrincipal p_objPrincipal, string p_strHjalririaID, out clsPType_VO[] p_objResultArr);

        /// <summary>
        /// 获取所有收费人员standupname与收费员存在Employee表中的名字
        /// </summary>
        /// <param name="p_objPrincipal">当前登录收费员</param>
        /// <param name="p_objResultArr">收费员</param>
        /// <returns>0执行成功</returns>
        long m_mthGetChargeManInfo(System.Security.Principal.IPrincipal p_objPrincipal, string p_strHjalririaID, out clsEChargeInfo_VO[] p_objResultArr);

        /// <summary>
        /// 获取操作员时间
        /// </summary>
        /// <returns></returns>
        System.DateTime m_dtmGetServerDate();

        /// <summary>
        /// 查询发票明细报表取得发票明细
        /// </summary>
        /// <param name="p_objPrincipal">收费员</param>
        /// <param name="p_objResultArr">查询结果</param>
        /// <param name="p_strdtmBegin">开始时间</param>
        /// <param name="p_strdtmEnd">结束时间</param>
        /// <param name="p_strPatientTypeId">病人类型</param>
        /// <param name="p_strEmployeeID">收费员编号</param>
        /// <returns>0执行成功</returns>
        long m_lngGetDataByTimeIndetityOp(System.Security.Principal.IPrincipal p_objPrincipal, out clsOutPatientTableInfo_VO[] p_objResultArr, string p_strdtmBegin, string p_strdtmEnd, string p_strPatientTypeId, string p_strEmployeeID, string p_strHjalririaID);
    }
    #endregion
}
