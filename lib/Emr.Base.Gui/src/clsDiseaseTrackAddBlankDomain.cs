using System.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Emr.Base.Gui
{
    /// <summary>
    /// 记录单的空白行(护理文书空白): 病人某份记录前预留的空行. Members: those clsDiseaseTrackAddBlankDomain calls.
    /// </summary>
    [ComImport("Emr.Nurse.Special.Svc.dll", "Emr.Nurse.Special.Svc.clsDiseaseTrackAddBlankServ")]
    public interface Inf_clsDiseaseTrackAddBlankServ
    {
        /// <summary>
        /// 取病人(住院流水号)的空白行: 列 registerid_chr, recordtype_int, opendate(空白行所在记录的记录时间), blankcount_int(空行数)
        /// </summary>
        long m_lngGetBlankRecordContent(string p_strHjalririaID, string p_strRegisterID, out DataTable p_dtbBlank);
    }

    /// <summary>
    /// 记录单空白行 Domain
    /// </summary>
    public class clsDiseaseTrackAddBlankDomain
    {
        /// <summary>
        /// 取病人(住院流水号)的空白行. 返回值 &gt; 0 为成功
        /// </summary>
        public long m_lngGetBlankRecordContent(string p_strRegisterID, out DataTable p_dtbBlank)
        {
            string strHjalririaID = clsGlobalValueTool.m_OblGlobalHjalriria == null ? string.Empty : clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
            return clsServiceProxyFactory.Create<Inf_clsDiseaseTrackAddBlankServ>().m_lngGetBlankRecordContent(strHjalririaID, p_strRegisterID, out p_dtbBlank);
        }
    }
}
