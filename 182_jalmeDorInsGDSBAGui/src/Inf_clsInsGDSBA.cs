using System.Data;

namespace jalmeDor.Ins.GDSBA.Gui
{
    /// <summary>
    /// 病案上传中间层查询接口(Ins.GDSBA.Svc.dll): 只声明本部件调用的成员; 中间层本身不在本部件.
    /// </summary>
    [jalmeDor.Base.ObjectGenerator.ComImport("Ins.GDSBA.Svc.dll", "jalmeDor.Ins.GDSBA.Svc.clsInsGDSBA_Query")]
    public interface Inf_clsInsGDSBA_Query
    {
        /// <summary>病案分类(parmdesc_vchr/parmvalue_vchr, 分号分隔)</summary>
        long m_lngGetCaseName(string p_strHjalririaID, out DataTable p_dtbResult);

        /// <summary>医保病案字典(code_vchr, name_vchr, detail)</summary>
        long m_lngGetMedicalRecordAllBASYdic(string p_strHjalririaID, out DataTable p_dtbResult);

        /// <summary>文书名称(id, text); 分类为空取全部</summary>
        long m_lngGetEmrName(string p_strCaseType, string p_strHjalririaID, out DataTable p_dtbResult);

        /// <summary>文书元素(blockid_vchr, blockname_vchr)</summary>
        long m_lngMedicalRecordInfo(string p_strCaseId, string p_strHjalririaID, out DataTable p_dtbResult);

        /// <summary>科室(deptid_chr, deptname_vchr)</summary>
        long m_lngGetDept(string p_strHjalririaID, out DataTable p_dtbResult);

        /// <summary>病案上传列表; p_strStatus: 0 未上传, 1 已上传, 空 全部</summary>
        long m_lngGetMedicalRecordUploadList(string p_strCaseId, string p_strDeptId, string p_strStart, string p_strEnd, string p_strInpatientId, string p_strStatus, string p_strHjalririaID, out DataTable p_dtbResult);

        /// <summary>按病案表(HIS_BA1..HIS_BA9)取所选住院登记的上传数据, 列名即病案表字段(含 registerid_chr)</summary>
        long m_lngGetHISBAData(string p_strTableName, string p_strCaseId, string[] p_strRegisterIdArr, string p_strHjalririaID, out DataTable p_dtbResult);
    }

    /// <summary>
    /// 病案上传中间层更新接口(Ins.GDSBA.Svc.dll)
    /// </summary>
    [jalmeDor.Base.ObjectGenerator.ComImport("Ins.GDSBA.Svc.dll", "jalmeDor.Ins.GDSBA.Svc.clsInsGDSBA_Update")]
    public interface Inf_clsInsGDSBA_Update
    {
        long m_lngSaveCorrespondingItem(string p_strCode, string p_strElementId, string p_strHjalririaID);
        long m_lngSaveCorrespondingItemPub(string p_strCaseId, string p_strCode, string p_strElementId, int p_intType, string p_strHjalririaID);
        long m_lngCancelCorrespondingItem(string p_strCode, string p_strHjalririaID);
        long m_lngCancelCorrespondingItemPub(string p_strCaseId, string p_strCode, string p_strHjalririaID);
        long m_lngSaveElement(string p_strCaseId, string p_strCode, string p_strName, string p_strHjalririaID);
        long m_lngModifyElement(string p_strCaseId, string p_strCode, string p_strName, string p_strOldCode, string p_strHjalririaID);
        long m_lngDeleteElement(string p_strCaseId, string p_strCode, string p_strHjalririaID);

        /// <summary>上传成功的住院登记记上已上传(住院号 FPRN)</summary>
        long m_lngSaveUploadFlag(string p_strCaseId, string p_strTableName, string[] p_strRegisterIdArr, string[] p_strZyhArr, string p_strEmpId, string p_strHjalririaID);

        /// <summary>撤销上传; p_blnCancelEmrCase 为真时同时将病历改为未完成</summary>
        long m_lngCancelUpload(string p_strCaseId, string[] p_strRegisterIdArr, bool p_blnCancelEmrCase, string p_strEmpId, string p_strHjalririaID);
    }
}
