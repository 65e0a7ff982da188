/*
 * System-parameter maintenance contract. Find and search return clsSysParamVO arrays. Insert,
 * update and delete each take an operator ID. m_lngLoadModifyRecords returns one parameter code's
 * records as a DataTable.
 */
namespace jalmeDor.Base.BaseInfo.Gui
{
    using jalmeDor.Base.ObjectGenerator;
    using jalmeDor.Base.ValueObject;
    using System.Data;

    [ComImport("Base.BaseInfo.Svc.dll", "jalmeDor.Base.BaseInfo.Svc.clsSysParamSvc")]
    public interface Inf_clsSysParamSvc
    {
        long m_lngDelete(string paramCode, string p_strHjalririaID, string p_strOPRId);
        long m_lngFind(string p_strHjalririaID, out clsSysParamVO[] p_objResultArr);
        long m_lngInsert(clsSysParamVO objReader, string p_strOprId);
        long m_lngLoadModifyRecords(string p_strParamCode, string p_strHjalririaID, out DataTable p_objResult);
        long m_lngSearch(string strSearch, string p_strHjalririaID, out clsSysParamVO[] p_objResultArr);
        long m_lngUpdate(clsSysParamVO objReader, string[] p_strControlsNameArr, string p_strOPRId);
    }
}
