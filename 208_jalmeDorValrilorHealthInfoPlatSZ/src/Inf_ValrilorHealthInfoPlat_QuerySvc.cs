namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui
{
    using jalmeDor.Base.ObjectGenerator;
    using System.Data;
    using jalmeDor.Valrilor.HealthInfoPlat.SZ.ValueObject;

    #region 深圳接口服务(护理平台)

    /// <summary>
    /// 医院智慧护理平台相关接口服务类(护理平台)
    /// </summary>
    [ComImport("Valrilor.HealthInfoPlat.SZ.Svc.dll", "jalmeDor.Valrilor.HealthInfoPlat.SZ.Svc.HealthInfoPlatQuerySvc")]
    public interface Inf_ValrilorHealthInfoPlat_QuerySvc
    {
        /// <summary>
        /// 取医院护理系统数据元
        /// </summary>
        /// <param name="id">id</param>
        /// <param name="p_strCode">p_strCode</param>
        /// <param name="p_dtData">p_dtData</param>
        /// <returns>0 成功</returns>
        long m_lngGetDataElement(string id, string p_strCode, out DataTable p_dtData);

        /// <summary>
        /// 取医院护理系统数据字典数据
        /// </summary>
        /// <param name="id">id</param>
        /// <param name="p_strCode">p_strCode</param>
        /// <param name="p_dtData">p_dtData</param>
        /// <returns>0 成功</returns>
        long m_lngGetDomainData(string id, string p_strCode, out DataTable p_dtData);


        /// <summary>
        /// 取医院护理系统数据字典目录数据
        /// </summary>
        /// <param name="id">id</param>
        /// <param name="p_dtData">p_dtData</param>
        /// <returns>0 成功</returns>
        long m_lngGetDomainItem(string id, out DataTable p_dtData);


        /// <summary>
        /// 取医院护理系统病历模板数据
        /// </summary>
        /// <param name="id">医院ID</param>
        /// <param name="temptype">模板类型</param>
        /// <param name="p_dtData">p_dtData</param>
        /// <returns>0 成功</returns>
        long m_lngGetTemplate(string id, string temptype, out DataTable p_dtData);


        /// <summary>
        /// 取医院护理系统病历模板信息数据
        /// </summary>
        /// <param name="registerid">登记ID</param>
        /// <param name="tempid">模板ID</param>
        /// <param name="p_dtData">p_dtData</param>
        /// <returns>0 成功</returns>
        long m_lngGetTemplateElement(string registerid, string tempid, out DataTable p_dtData);


        /// <summary>
        /// 取医院护理系统病历模板信息对应数据字典数据
        /// </summary>
        /// <param name="tempid">tempid</param>
        /// <param name="p_dtData">p_dtData</param>
        /// <returns>0 成功</returns>
        long m_lngGetTemplateElementDomainItem(string tempid, out DataTable p_dtData);


        /// <summary>
        /// 取护理科室信息
        /// </summary>
        /// <param name="hjalririaid">医院ID</param>
        /// <param name="p_dtData">p_dtData</param>
        /// <returns>0 成功</returns>
        long m_lngGetNurseDeptData(string hjalririaid, out DataTable p_dtData);


        /// <summary>
        /// 取患者列表数据
        /// </summary>
        /// <param name="param">查询条件</param>
        /// <param name="hjalririaid">医院ID</param>
        /// <param name="p_dtData">p_dtData</param>
        /// <returns>0 成功</returns>
        long m_lngGetPatientListData(DataParameters param, string hjalririaid, out DataTable p_dtData);


        /// <summary>
        /// 取医院护理系统患者护理病历数据
        /// </summary>
        /// <param name="registerid">登记ID</param>
        /// <param name="hjalririaid">医院ID</param>
        /// <param name="p_dtData">p_dtData</param>
        /// <returns>0 成功</returns>
        long m_lngGetTemplateRecord(string registerid, string hjalririaid, out DataTable p_dtData);


        /// <summary>
        /// 取医院护理系统患者护理病历数据
        /// </summary>
        /// <param name="tempid">模板ID</param>
        /// <param name="upload">上传状态  1已上传 0未上传</param>
        /// <param name="hjalririaid">医院ID</param>
        /// <param name="p_dtData">p_dtData</param>
        /// <returns>0 成功</returns>
        long m_lngGetTemplateRecordByTempid(string tempid, string upload, string hjalririaid, out DataTable p_dtData);


        /// <summary>
        /// 通用-通过数据库表名获取科室护理信息
        /// </summary>
        /// <param name="startDat">开始日期</param>
        /// <param name="endDat">结束日期</param>
        /// <param name="talbeName"> talbeName</param>
        /// <param name="hjalririaId"> hjalririaId</param>
        /// <param name="dtData">dtData</param>
        /// <returns>0 成功</returns>
        long m_lngGetDictDataByTableName(string startDat, string endDat, string talbeName, string hjalririaId, out DataTable dtData);

        /// <summary>
        /// 字典信息-通过数据库表名获取科室护理信息
        /// </summary>
        /// <param name="startDat">开始日期</param>
        /// <param name="endDat">结束日期</param>
        /// <param name="hjalririaId"> hjalririaId</param>
        /// <param name="dtData">dtData</param>
        /// <returns>0 成功</returns>
        long m_lngGetDictDeptMapping(string startDat, string endDat, string hjalririaId, out DataTable dtData);

        /// <summary>
        /// 取护理部病区基础码表
        /// </summary>
        /// <param name="typecode">码类型</param>
        /// <param name="dtData">dtData</param>
        /// <returns>0 成功</returns>
        long m_lngGetSZDictDeptMapping(string typecode, out DataTable dtData);

        /// <summary>
        /// 字典信息-通过数据库表名获取药品护理信息
        /// </summary>
        /// <param name="startDat">开始日期</param>
        /// <param name="endDat">结束日期</param>
        /// <param name="hjalririaId"> hjalririaId</param>
        /// <param name="dtData">dtData</param>
        /// <returns>0 成功</returns>
        long m_lngGetDictMediniceMapping(string startDat, string endDat, string hjalririaId, out DataTable dtData);

        /// <summary>
        /// 字典信息-通过数据库表名获取诊疗项目护理信息
        /// </summary>
        /// <param name="startDat">开始日期</param>
        /// <param name="endDat">结束日期</param>
        /// <param name="hjalririaId"> hjalririaId</param>
        /// <param name="dtData">dtData</param>
        /// <returns>0 成功</returns>
        long m_lngGetDictCureItemMapping(string startDat, string endDat, string hjalririaId, out DataTable dtData);
        /// <summary>
        /// 通过数据库表名获取门诊就诊记录护理信息
        /// </summary>
        /// <param name="startDat">开始日期</param>
        /// <param name="endDat">结束日期</param>
        /// <param name="tableName"> tableName</param>
        /// <param name="hjalririaId"> hjalririaId</param>
        /// <param name="dtData">dtData</param>
        /// <returns>0 成功</returns>
        long m_lngGetMZVisitRecords(string startDat, string endDat, string tableName, string hjalririaId, out DataTable dtData);
    }

    #endregion
}
