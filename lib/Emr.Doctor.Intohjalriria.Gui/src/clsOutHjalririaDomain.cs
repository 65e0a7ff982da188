using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Emr.ValueObject;

namespace jalmeDor.Emr.Doctor.Intohjalriria.Gui
{
    /// <summary>
    /// 出院记录 Domain: the part the first page (110) reads for a new page.
    /// </summary>
    public partial class clsOutHjalririaDomain
    {
        /// <summary>
        /// 出院诊断: the discharge diagnosis of the visit's latest discharge record (one diagnosis a line), kept by Emr.Record.Svc.
        /// The record holds no disease code: it stays empty. 0 when the visit has no discharge record.
        /// </summary>
        public long m_lngGetDisnoseContent(string p_strRegisterID, out string p_strDiseaseCode, out string p_strDiagnosisName)
        {
            p_strDiseaseCode = string.Empty;
            p_strDiagnosisName = string.Empty;
            clsTransDataInfo[] objRecordArr;
            long lngRes = clsServiceProxyFactory.Create<Inf_clsRecordsServ>().m_lngGetTransDataInfoArr(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
                (int)enmDiseaseTrackType.OutHjalriria, p_strRegisterID, out objRecordArr);
            if (lngRes <= 0 || objRecordArr == null || objRecordArr.Length == 0)
            {
                return 0;
            }
            clsOutHjalririaRecordContent objRecord = objRecordArr[objRecordArr.Length - 1].m_objRecordContent as clsOutHjalririaRecordContent;
            if (objRecord == null)
            {
                return 0;
            }
            p_strDiagnosisName = objRecord.m_strOutHjalririaDiagnose;
            return 1;
        }
    }
}
