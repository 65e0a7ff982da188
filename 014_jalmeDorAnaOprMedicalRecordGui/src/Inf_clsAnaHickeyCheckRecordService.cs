using System;
using System.Collections;

namespace jalmeDor.Ana.Opr.MedicalRecord.Gui
{
    /// <summary>
    /// 手术器械清点记录（记录表）服务
    /// </summary>
    [jalmeDor.Base.ObjectGenerator.ComImport("Ana.Opr.MedicalRecord.Svc.dll", "jalmeDor.Ana.Opr.MedicalRecord.Svc.clsAnaHickeyCheckRecordService")]
    public interface Inf_clsAnaHickeyCheckRecordService
    {
        /// <summary>新增清点记录，返回新记录ID</summary>
        long m_lngAddNew(jalmeDor.Ana.ValueObject.clsAnaHickeyCheckRecord p_objRecord, ref string p_strRecordID, string p_strHjalririaId);

        /// <summary>修改清点记录</summary>
        long m_lngModify(jalmeDor.Ana.ValueObject.clsAnaHickeyCheckRecord p_objRecord, string p_strHjalririaId);

        /// <summary>删除清点记录</summary>
        long m_lngDelete(jalmeDor.Ana.ValueObject.clsAnaHickeyCheckRecord p_objRecord, string p_strHjalririaId);

        /// <summary>取病人(住院号)的清点记录单</summary>
        long m_lngGetRecordList(string p_strInPatientID, out jalmeDor.Ana.ValueObject.clsAnaHickeyCheckRecord[] p_objRecordArr, string p_strHjalririaId);
    }

    /// <summary>
    /// 手术器械清点明细服务
    /// </summary>
    [jalmeDor.Base.ObjectGenerator.ComImport("Ana.Opr.MedicalRecord.Svc.dll", "jalmeDor.Ana.Opr.MedicalRecord.Svc.clsAnaHickeyOperation")]
    public interface Inf_clsAnaHickeyOperation
    {
        /// <summary>新增清点明细（clsANA_OPERATIONHICKEY 列表）</summary>
        long m_lngAddNew(ArrayList p_arlHickeyOperation, string p_strCheckRecordID, string p_strHjalririaId);

        /// <summary>修改清点明细(所给器械的清点数)</summary>
        long m_lngModifyInfo(ArrayList p_arlHickeyOperation, string p_strCheckRecordID, string p_strHjalririaId);

        /// <summary>取清点记录的明细</summary>
        long m_lngGetInfo(string p_strCheckRecordID, out jalmeDor.Ana.ValueObject.clsANA_OPERATIONHICKEY[] p_objHickeyOperationArr, string p_strHjalririaId);

        /// <summary>从记录单中删除一件器械</summary>
        long m_lngDelete(string p_strCheckRecordID, string p_strHickeyID, string p_strHjalririaId);
    }
}
