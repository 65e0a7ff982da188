using System;
using System.Data;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Ins.MutualAndRecognition.PacsRis.Gui
{
    /// <summary>
    /// Binds this query contract to the named service assembly and class; both strings must match
    /// the service side exactly, so renaming the dll or the class on either side needs both changed
    /// together. Every method here returns a long status where 0 means success and any other value
    /// means failure. Callers must check that status before reading the out DataTable, because a
    /// nonzero result says nothing about what the table holds. Every method also takes the hjalriria
    /// code as its last argument, which the cloud HIS service uses to filter by server. Keep it
    /// last when adding members so that calls stay uniform. The two date range queries include both
    /// the start and the end instant.
    /// </summary>
    [ComImport("Ins.MutualAndRecognition.PacsRis.Svc.dll", "jalmeDor.Ins.MutualAndRecognition.PacsRis.Svc.clsSvcMutualAndRecognitionPacsRis_Query")]
    public interface Inf_clsInMutualAndRecognitionPacsRis_Query
    {
        /// <summary>
        /// 根据指定的检查单ID获取对应检查报告的明细记录
        /// </summary>
        /// <param name="p_strOrderID">检验报告记录ID</param>
        /// <param name="p_dtResult">返回获取对应检验申请单的明细记录的结果集</param>
        /// <param name="p_strHjalririaID">医院编码(用于云HIS的服务过滤服务器用)</param>
        /// <returns>0,表示成功;非0,表示失败</returns>
        long m_lngGetAPacsReport(string p_strOrderID, out DataTable p_dtResult, string p_strHjalririaID);

        /// <summary>
        /// 获取一段时间范围内检验报告记录集
        /// </summary>
        /// <param name="p_dtmStartDate">查询开始日期时间-包含等于 </param>
        /// <param name="p_dtmEndDate">查询结束日期时间-包含等于</param>
        /// <param name="p_dtResult">返回获取一段时间范围内检验申请单的记录的结果集</param>
        /// <param name="p_strHjalririaID">医院编码(用于云HIS的服务过滤服务器用)</param>
        /// <returns>0,表示成功;非0,表示失败</returns>
        long m_lngGetPacsReports(DateTime p_dtmStartDate, DateTime p_dtmEndDate, out DataTable p_dtResult, string p_strHjalririaID);

        /// <summary>
        /// 获取非互认病人信息
        /// </summary>
        /// <param name="p_dtResult">返回获取一段时间范围内检验申请单的记录的结果集</param>
        /// <param name="p_strPatientID">病人ID</param>
        /// <param name="p_strHjalririaID">医院编码(用于云HIS的服务过滤服务器用)</param>
        /// <returns>0,表示成功;非0,表示失败</returns>
        long m_lngGetPatientInfo(string p_strPatientID, out DataTable p_dtResult, string p_strHjalririaID);


        /// <summary>
        /// 通过检验类别或病人ID获取病人DICOM序列信息
        /// </summary>
        /// <param name="p_strCategory">检查类别</param>
        /// <param name="p_strPatientID">病人ID</param>
        /// <param name="p_dtbResult">病人DICOM序列信息</param>
        /// <param name="p_strHjalririaID">医院编码(用于云HIS的服务过滤服务器用)</param>
        /// <returns>0,表示成功;非0,表示失败</returns>
        long m_lngGetPacsDicomSerials(string p_strCategory, string p_strPatientID, out DataTable p_dtbResult, string p_strHjalririaID);

        /// <summary>
        /// 通过病人ID及报告ID获取报告对应DICOM序列信息
        /// </summary>
        /// <param name="p_strPatientID">病人ID</param>
        /// <param name="p_strReportID">报告ID</param>
        /// <param name="p_dtbResult">病人DICOM序列信息</param>
        /// <param name="p_strHjalririaID">医院编码(用于云HIS的服务过滤服务器用)</param>
        /// <returns>0,表示成功;非0,表示失败</returns>
        long m_lngGetReportDicoms(string p_strPatientID, string p_strReportID, out DataTable p_dtbResult, string p_strHjalririaID);

        /// <summary>
        /// 获取PACS机型
        /// </summary>
        /// <param name="p_dtbResult">PACS机型记录</param>
        /// <param name="p_strHjalririaID">医院编码(用于云HIS的服务过滤服务器用)</param>
        /// <returns>0,表示成功;非0,表示失败</returns>
        long m_lngGetPacsMachine(out DataTable p_dtbResult, string p_strHjalririaID);

        /// <summary>
        /// 获取医嘱PACS病理检查项目信息
        /// </summary>
        /// <param name="p_strOrderID">医嘱ID</param>
        /// <param name="p_strPatientID">病人ID</param>
        /// <param name="p_dtbResult">医嘱PACS影像检查项目信息</param>
        /// <param name="p_strHjalririaID">医院编码(用于云HIS的服务过滤服务器用)</param>
        /// <returns>0,表示成功;非0,表示失败</returns>
        long m_lngGetOrderDicInfo(string p_strOrderID, string p_strPatientID, out DataTable p_dtbResult, string p_strHjalririaID);

        /// <summary>
        /// 获取医嘱标本关系
        /// </summary>
        /// <param name="p_strOrderdicid">医嘱项目ID</param>
        /// <param name="p_dtbResult">医嘱标本关系</param>
        /// <param name="p_strHjalririaID">医院编码(用于云HIS的服务过滤服务器用)</param>
        /// <returns>0,表示成功;非0,表示失败</returns>
        long m_lngGetItemRelation(string p_strOrderdicid, out DataTable p_dtbResult, string p_strHjalririaID);

        /// <summary>
        /// 获取拍图标记记录
        /// </summary>
        /// <param name="p_strApplyID">登记申请id</param>
        /// <param name="p_dtbResult">返回拍照标记记录</param>
        /// <param name="p_strHjalririaID">医院编码(用于云HIS的服务过滤服务器用)</param>
        /// <returns>0,表示成功;非0,表示失败</returns>
        long m_lngGetUploadedPaceRecord(string p_strApplyID, out DataTable p_dtbResult, string p_strHjalririaID);


        /// <summary>
        /// 根据指定的报告ID获取对应检验申请单的明细记录
        /// </summary>
        /// <param name="p_strReportID">检查报告记录ID</param>
        /// <param name="p_dtResult">返回获取对应检验申请单的明细记录的结果集</param>
        /// <param name="p_strHjalririaID">医院编码(用于云HIS的服务过滤服务器用)</param>
        /// <returns>0,表示成功;非0,表示失败</returns>
        long m_lngGetARisReport(string p_strReportID, out DataTable p_dtResult, string p_strHjalririaID);

        /// <summary>
        /// 获取一段时间范围内检验报告记录集
        /// </summary>
        /// <param name="p_dtmStartDate">查询开始日期时间-包含等于 </param>
        /// <param name="p_dtmEndDate">查询结束日期时间-包含等于</param>
        /// <param name="p_dtResult">返回获取一段时间范围内检验申请单的记录的结果集</param>
        /// <param name="p_strHjalririaID">医院编码(用于云HIS的服务过滤服务器用)</param>
        /// <returns>0,表示成功;非0,表示失败</returns>
        long m_lngGetRisReports(DateTime p_dtmStartDate, DateTime p_dtmEndDate, out DataTable p_dtResult, string p_strHjalririaID);
    }

    /// <summary>
    /// Writes are bound to a separate service class from the reads, so a new save or delete method
    /// belongs here rather than in the query interface. The same 0 for success, nonzero for failure
    /// status applies. Photo upload records are saved and deleted through the same three
    /// identifiers: check number, check record ID and registration allocation ID. A delete must
    /// therefore pass exactly the values used at save time. DICOM upload records additionally carry
    /// the study and series instance UIDs and the file paths for each file.
    /// </summary>
    [ComImport("Ins.MutualAndRecognition.PacsRis.Svc.dll", "jalmeDor.Ins.MutualAndRecognition.PacsRis.Svc.clsSvcMutualAndRecognitionPacsRis_Update")]
    public interface Inf_clsInMutualAndRecognitionPacsRis_Update
    {
        /// <summary>
        /// 保存拍照传图记录
        /// </summary>
        /// <param name="p_strJCH">检查号</param>
        /// <param name="p_strJCJLID">检查记录ID</param>
        /// <param name="p_strAppID">登记分配ID</param>
        /// <param name="p_strEmpID">员工ID</param>
        /// <param name="p_strEmpName">员工姓名</param>
        /// <param name="p_strHjalririaID">医院编码(用于云HIS的服务过滤服务器用)</param>
        /// <returns>0,表示成功;非0,表示失败</returns>
        long m_lngSavePacsUploadInfo(string p_strJCH, string p_strJCJLID, string p_strAppID, string p_strEmpID,
            string p_strEmpName, string p_strHjalririaID);

        /// <summary>
        /// 删除拍照传图记录
        /// </summary>
        /// <param name="p_strJCH">检查号</param>
        /// <param name="p_strJCJLID">检查记录ID</param>
        /// <param name="p_strAppID">登记分配ID</param>
        /// <param name="p_strHjalririaID">医院编码(用于云HIS的服务过滤服务器用)</param>
        /// <returns>0,表示成功;非0,表示失败</returns>
        long m_lngDeletePacsUploadInfo(string p_strJCH, string p_strJCJLID, string p_strAppID,
            string p_strHjalririaID);

        /// <summary>
        /// 保存上传DICOM信息
        /// </summary>
        /// <param name="p_strJCH">检查号</param>
        /// <param name="p_strJCJLID">检查记录ID</param>
        /// <param name="p_strAppID">登记分配ID</param>
        /// <param name="p_strStudyuid">StudyInstanceUID</param>
        /// <param name="p_strSeriesuid">SeriesInstanceUID</param>
        /// <param name="p_strFileName">文件名</param>
        /// <param name="p_strFilefullpath">文件完整路径</param>
        /// <param name="p_strFilerefpath">科室文件完整路径</param>
        /// <param name="p_strEmpID">员工ID</param>
        /// <param name="p_strEmpName">员工姓名</param>
        /// <param name="p_strHjalririaID">医院编码</param>
        /// <returns>0,表示成功;非0,表示失败</returns>
        long m_lngSaveDicomUploadInfo(string p_strJCH, string p_strJCJLID, string p_strAppID, string p_strStudyuid,
            string p_strSeriesuid, string p_strFileName, string p_strFilefullpath, string p_strFilerefpath,
            string p_strEmpID, string p_strEmpName, string p_strHjalririaID);
    }
}
