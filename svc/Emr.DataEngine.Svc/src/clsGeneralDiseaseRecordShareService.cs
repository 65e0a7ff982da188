using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Emr.ValueObject;

namespace jalmeDor.Emr.DataEngine.Svc
{
    /// <summary>
    /// 数据共享 (首次病程): 此次住院最近一份首次病程 (西医 FirstIllnessNote, 中医 FirstIllnessNote_ZY), 取自 Emr.Record.Svc 保存的记录
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsGeneralDiseaseRecordShareService : clsMiddleTierBase
    {
        [AutoComplete]
        public long m_lngGetFirstDiseaseInfoShareValue(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strRegisterID, out DataTable p_dtbResult)
        {
            p_dtbResult = clsTrackRecordShareTool.s_dtbRecords(p_strHjalririaID, enmDiseaseTrackType.FirstIllnessNote, p_strRegisterID, true, null,
                "chubudicussright", "MostlyContent_Right", "OriginalDiagnose_Right", "ThereunderDiagnose_Right", "DiagnoseDiffe_Right", "CurePlan_Right");
            return 1;
        }

        [AutoComplete]
        public long m_lngGetFirstDiseaseInfo_CHNShareValue(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strRegisterID, out DataTable p_dtbResult)
        {
            p_dtbResult = clsTrackRecordShareTool.s_dtbRecords(p_strHjalririaID, enmDiseaseTrackType.FirstIllnessNote_ZY, p_strRegisterID, true, null,
                "MostlyContent_Right", "OriginalDiagnose_Right", "ThereunderDiagnose_Right", "DiagnoseDiffe_Right", "CurePlan_Right", "IDENTIFYRESTON_RIGHT", "IDENTIFYDIAGNOSE_RIGHT");
            return 1;
        }
    }
}
