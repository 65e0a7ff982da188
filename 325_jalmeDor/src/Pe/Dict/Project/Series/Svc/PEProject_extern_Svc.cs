using System;
using System.Collections.Generic;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pe.ValueObject;
using jalmeDor.Emr.ValueObject;
using Emr.EditorToolValueObject;
using System.Data;



namespace Pe.Dict.Project.Series.Svc
{
#region Inf_clsItemSeries
    /// <summary>
    /// The attribute ties this interface to a class by assembly file name and full type name. Both
    /// are string literals, so renaming the service class or its assembly has to be repeated here
    /// by hand.
    /// </summary>
    [ComImport("Pe.Dict.Project.Series.Svc.dll","jalmeDor.Pe.Dict.Project.Series.Svc.clsItemSeries")]
    public interface Inf_clsItemSeries
    {
        #region 函数体
        /// <summary>
        /// Because the value object is passed by ref, the service may hand back a different
        /// instance, and the caller's variable then points at it.
        /// </summary>
        long m_lngAddData(ref clsItemSeries_VO p_objVOArr, string p_strHjalririaID);     //ad  added Param HjalririaID
        /// <summary>
        /// This takes the hjalriria twice, as an Int32 and as a string, and callers must fill both.
        /// The same pair appears in the entry delete and in m_lngGetTableValue and
        /// m_GetItemseries_entry.
        /// </summary>
        long m_SaveItemseries_entry(jalmeDor.Pe.ValueObject.clsItemseries_entry_VO objVaules, System.Int32 p_intHjalririaID, System.String m_strAutoSum, string p_strHjalririaID);
        /// <summary>
        /// A single call carries both the series value object and its entry value object.
        /// </summary>
        long m_lngUpdateSer_VO(clsItemSeries_VO p_objVOArr, jalmeDor.Pe.ValueObject.clsItemseries_entry_VO p_objVaules, string p_strHjalririaID); //upd added Param HjalririaID
        long m_DeleteItemseries_entry(jalmeDor.Pe.ValueObject.clsItemseries_entry_VO p_objValues, System.Int32 p_intHjalririaID, System.String m_strAutoSum, string p_strHjalririaID);
        /// <summary>
        /// The record to delete is picked by the pair of class code and series code, not by either
        /// one alone.
        /// </summary>
        long m_lngDeleteData(string p_strClassCode, string p_strSerCode, string p_strHjalririaID); //del added Param HjalririaID
        /// <summary>
        /// The case id comes back through the out string, not through the return value.
        /// </summary>
        long m_lngSearchSeriesCase(string p_strSeriesID, string p_strHjalririaID, out string p_strCaseId);
        long m_lngUpdateSeriesCase(string p_strSeriesID, string p_strHjalririaID, string p_strCaseId);
        #endregion
    }

#endregion

#region Inf_clsPEUintItem_Svc


    [ComImport("Pe.Dict.Project.Series.Svc.dll","jalmeDor.Pe.Dict.Project.Series.Svc.clsPEUintItem_Svc")]
    public interface Inf_clsPEUintItem_Svc
    {
        #region 函数体
        long m_lngAddItemUnit(clsUnitItem_VO objVO, string p_strHjalririaID);  //added Param HjalririaID
        /// <summary>
        /// Out guarantees the array variable is assigned when the call returns normally. It can
        /// still be null or empty, so check it before indexing.
        /// </summary>
        long m_lngGetItemUnit(out clsUnitItem_VO[] p_objVOArr, string p_strHjalririaID); //added Param HjalririaID
        long m_lngGetItemGroup(out clsUnitEntry_VO[] objVOArr_Entry, string p_strSelectedUnit, string p_strHjalririaID);//added Param HjalririaID
        long m_lngAddItemEntry(clsUnitEntry_VO objVO_Entry, string p_strHjalririaID); // added Param HjalririaID
        long m_lngDelItemUnit(string p_stritemcode, string p_strHjalririaID); // added Param HjalririaID
        /// <summary>
        /// p_struint is a separate argument from the value object in p_objVO.
        /// </summary>
        long m_lngUpdataItemUnit(clsUnitItem_VO p_objVO, string p_struint, string p_strHjalririaID); // added Param HjalririaID
        long m_lngDelItemEntry(clsUnitEntry_VO p_objVO_Entry, string p_strHjalririaID);// added Param HjalririaID
        /// <summary>
        /// This takes only an entry code, unlike m_lngDelItemEntry, which takes a whole entry value
        /// object.
        /// </summary>
        long m_lngDelAllEntry(string p_strEntrycode, string p_strHjalririaID);// added Param HjalririaID
        #endregion

    }
    #endregion

#region class PEDisease_Svc
    [ComImport("Pe.Dict.Project.Series.Svc.dll", "jalmeDor.Pe.Dict.Project.Series.Svc.clsPEDisease_Svc")]
    public interface Inf_clsPEDisease_Svc
    {
        #region 函数体
        long m_lngGetDiseaselist(out clsPEDiseaseAudittion_VO[] p_objValuesArr, string p_strHjalririaID);// added Param HjalririaID
        /// <summary>
        /// With ref the caller must pass an assigned variable, and the service can replace the
        /// table it refers to. The same holds for every ref DataTable in this file.
        /// </summary>
        long m_lngGetDiseaseDT(ref DataTable dt, string p_strHjalririaID);// added Param HjalririaID
        long m_lngGetDeaCode(out clsPEDisease_VO[] p_objValuesArr, string p_strHjalririaID);
        /// <summary>
        /// This member returns the table itself instead of a long status, so a failure cannot show
        /// up as a return code the way it does for the other members.
        /// </summary>
        DataTable dtbGetDeasuggestion(string p_strHjalririaID);// added Param HjalririaID
        long m_lngAddNew(clsPEDiseaseAudittion_VO p_objValues, string p_strHjalririaID);// added Param HjalririaID
        /// <summary>
        /// The disease code is passed apart from the value object, so the key used to find the
        /// record can differ from the one held inside the object.
        /// </summary>
        long lngUpdateDisease(clsPEDiseaseAudittion_VO p_objValues, string p_strDeaCode, string p_strHjalririaID);// added Param HjalririaID
        long m_lngDelete(string p_strDeacode, string p_strHjalririaID);// added Param HjalririaID
        /// <summary>
        /// 疾病类别 (categoryid_vchr, categoryname_vchr), 疾病树的顶层节点
        /// </summary>
        long m_lngGetDiseaseTopNode(out DataTable p_dtbCategory, string p_strHjalririaID);

        #endregion
    }
#endregion

#region class clsPeTransSupported_Svc
    [ComImport("Pe.Dict.Project.Series.Svc.dll", "jalmeDor.Pe.Dict.Project.Series.Svc.clsPeTransSupported_Svc")]
    public interface Inf_clsPeTransSupported_Svc
    {
        #region 函数体
        long m_lngGetTableValue(clsItemSeries_VO p_mobjVOArr, System.Int32 p_intHjalririaID, out DataTable dt, string p_strHjalririaID); //added Param HjalririaID
        long m_lngCheckId(out DataTable p_dtbResult, string p_strHjalririaID);// added Param HjalririaID
        long m_GetItemunit(ref System.Data.DataTable dtResult, string p_strHjalririaID); //added Param HjalririaID
        long m_lngGetItemSeriesWithParam(out clsItemSeries_VO[] p_mobjVOArr, string p_strHjalririaID); //added Param HjalririaID
        /// <summary>
        /// This overload shares its name with the next one. The compiler tells them apart by
        /// argument kinds, and this ref form needs the DataTable variable assigned before the call,
        /// even if only to null.
        /// </summary>
        long m_lngGetItemSeries(ref DataTable p_dtbResult, System.Int32 p_intIsShowAll, string p_strHjalririaID); //added Param HjalririaID
        long m_lngGetItemSeries(string p_strSeriesCode, out DataTable p_dtbResult, string p_strHjalririaID);  //for getting conclusions combine a series  added Param HjalririaID
        long m_lngCheckGroupcode(string p_strSercode, string p_strGroupcode, string p_strHjalririaID); //added Param HjalririaID
        long m_lngCheckGroupcodeByUnitCode(string p_strSercode, string p_strUnitcode, string p_strHjalririaID); //added Param HjalririaID

        long m_GetItemseries_entry(System.String m_pe_sercode, System.Int32 p_intHjalriria, ref System.Data.DataTable dtResult, string p_strHjalririaID); //added Param HjalririaID

        /// <summary>
        /// This is the one member here with no hjalriria parameter, so whatever code it returns is
        /// not scoped by the hjalriria passed to the other calls.
        /// </summary>
        string m_strGetMaxDeaCode();


        long m_lngGetFormula(ref DataTable dtResult, string p_strHjalririaID); //added Param HjalririaID

        /// <summary>
        /// Out guarantees assignment on a normal return only. The array may still be null or have
        /// zero length.
        /// </summary>
        long m_lngGroupNotSelect(out string[] p_strNotSelectArr, string p_strSelectedUnit, string p_strHjalririaID); // added Param HjalririaID

        long m_lngGetSeriesDT(ref System.Data.DataTable dt, string p_strHjalririaID);  // added Param HjalririaID

        long m_lngGetEnterpriseData(out clsItemSeries_VO[] p_mobjVOArr, string p_strHjalririaID); // added Param HjalririaID
        #endregion
    }
#endregion

#region Inf_clsEditorModuleServ

    /// <summary>
    /// This interface binds to a different assembly from the three above it, though it sits in the
    /// same namespace.
    /// </summary>
    [ComImport("Emr.EditorModule.Svc.dll", "Emr.EditorModule.Svc.EditorModuleServ")]
    public interface Inf_clsEditorModuleServ
    {
        #region 函数体

        /// <summary>
        /// 通过病历模板ID获取模板对象
        /// </summary>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="p_strCaseTemplateId">病历模板ID</param>
        /// <param name="clsCaseTemp">病历模板对象</param>
        long m_objGetCaseTemplateById(string p_strHjalririaID, string p_strCaseTemplateId,
            out clsCaseTemplateVO clsCaseTemp);

        /// <summary>
        /// 通过病历ID获取病历信息
        /// </summary>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="p_strCaseTemplateId">病历ID</param>
        /// <param name="clsCase">病历对象</param>
        long m_objGetCaseById(string p_strHjalririaID, string p_strCaseTemplateId, string str_SpecialInfoId,
            out clsCaseInfoVO clsCase);

        /// <summary>
        /// 获取病人基本信息
        /// </summary>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="p_strPatientID">病人ID</param>
        /// <param name="cls_PatientVo">病人对象</param>
        long m_lngGetBasePatientInfo(string p_strHjalririaID, string p_strPatientID,
            out clsEmrPatient_VO cls_PatientVo);

        /// <summary>
        /// 新增病历
        /// </summary>
        /// <param name="str_xaml">病历xaml内容</param>
        /// <param name="str_PatientId">病人ID</param>
        /// <param name="str_CaseId">模版ID(保存时，click命名规则为"start"+表单ID+表单名称)</param>
        /// <param name="str_EmpId">操作人ID</param>
        /// <param name="str_hjalririaid">医院ID</param>
        /// <param name="isNew">是否为最新病历</param>
        /// <returns>成功/失败(1/0)</returns>
        long m_lngSavePatientXamlContent(string str_xaml, string str_PatientId, string str_SpecialInfoId, string str_CaseId,
            string str_EmpId, string str_hjalririaid, bool isNew, out string str_FormDataId);

        /// <summary>
        /// 获取病历名称
        /// </summary>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="clsCaseName">病历名称</param>
        /// <param name="clsCaseId">病历ID</param>
        long m_objGetCaseName(string p_strHjalririaID, out List<string> clsCaseName, out List<string> clsCaseId);

        /// <summary>
        /// 获取病人名称
        /// </summary>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="clsCasePaitent">病人姓名</param>
        /// <param name="clsPaitentId">病人ID</param>
        long m_objGetPaitents(string p_strHjalririaID, out List<string> clsCasePaitent,out List<string> clsPaitentId);

        /// <summary>
        /// 保存病历模板内容（增加病历模板块）
        /// </summary>
        long m_insertBlockStruct(string p_strHjalririaId, string p_strCaseTemplateId,string str_SpecialInfoId,string str_PatientId,
            string str_formDataId, List<clsBlockVO> vo_BlocksLst,List<clsCalculateBlockVo> vo_CalculateBlockLst);

        /// <summary>
        /// 获取病例子目录
        /// </summary>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="p_strCaseTemplateId">病历ID</param>
        /// <param name="clsCase">病历对象</param>
        long m_objGetCaseChildById(string p_strHjalririaID, string p_strCaseTemplateId, string str_SpecialInfoId, out clsCaseInfoVO clsCase);

        /// <summary>
        /// 获取病例子目录名称
        /// </summary>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="clsCaseName">病历名称</param>
        /// <param name="clsCaseCreateDate">创建时间</param>
        long m_objGetCaseChildName(string p_strHjalririaID, out List<string> clsCaseName,out List<string> clsCaseIdout, out List<string> clsCaseCreateDate);

        /// <summary>
        /// 获取病历子目录模板
        /// </summary>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="p_strCaseTemplateId">病历模板ID</param>
        /// <param name="clsCaseTemp">病历模板对象</param>
        long m_objGetCaseChildTemplateById(string p_strHjalririaID, string p_strCaseTemplateId,
            out clsCaseTemplateVO clsCaseTemp);

        /// <summary>
        /// 获取病历子目录模板集合
        /// </summary>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="clsCaseTemp">病历模板对象</param>
        long m_objGetCaseChildTemplateCollectionById(string p_strHjalririaID,
            out List<clsCaseTemplateVO> clsCaseTemp, List<string> p_strCaseTemplateIds);

        /// <summary>
        /// 获取封面名称
        /// </summary>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="clsCaseName">病历名称</param>
        /// <param name="clsCaseIdout">病历ID</param>
        /// <param name="clsCaseCreateDate">创建时间</param>
        long m_objGetCaseCoverName(string p_strHjalririaID, out List<string> clsCaseName,
            out List<string> clsCaseIdout, out List<string> clsCaseCreateDate);

        /// <summary>
        /// 获取封面模板
        /// </summary>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="p_strCaseTemplateId">病历ID</param>
        /// <param name="clsCaseTemp">病历模板</param>
        long m_objGetCaseCoverTemplateById(string p_strHjalririaID, string p_strCaseTemplateId,
            out clsCaseTemplateVO clsCaseTemp);

        /// <summary>
        /// 获取封面模板集合
        /// </summary>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="clsCaseTemp">病历模板集合</param>
        /// <param name="p_strCaseTemplateIds">病历ID集合</param>
        long m_objGetCaseCoverTemplateCollectionById(string p_strHjalririaID,
            out List<clsCaseTemplateVO> clsCaseTemp, List<string> p_strCaseTemplateIds);

        /// <summary>
        /// 获取封底名称
        /// </summary>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="clsCaseName">病历名称</param>
        /// <param name="clsCaseIdout">病历ID</param>
        /// <param name="clsCaseCreateDate">创建时间</param>
        long m_objGetCaseBackName(string p_strHjalririaID, out List<string> clsCaseName,
            out List<string> clsCaseIdout, out List<string> clsCaseCreateDate);

        /// <summary>
        /// 获取封底模板
        /// </summary>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="p_strCaseTemplateId">病历ID</param>
        /// <param name="clsCaseTemp">病历模板</param>
        long m_objGetCaseBackTemplateById(string p_strHjalririaID, string p_strCaseTemplateId,
            out clsCaseTemplateVO clsCaseTemp);

        /// <summary>
        /// 获取封底模板集合
        /// </summary>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="clsCaseTemp">病历模板集合</param>
        /// <param name="p_strCaseTemplateIds">病历ID集合</param>
        long m_objGetCaseBackTemplateCollectionById(string p_strHjalririaID,
            out List<clsCaseTemplateVO> clsCaseTemp, List<string> p_strCaseTemplateIds);

        /// <summary>
        /// 通过数据配置执行SQL
        /// </summary>
        /// <param name="p_strSql">SQL语句</param>
        /// <param name="p_dtResult">数据集</param>
        long m_mthGetDatableBySqlConfig(string p_strSql, out DataTable p_dtResult);

        #endregion
    }

    #endregion
}
