using System.Collections.Generic;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Emr.ValueObject;

namespace Emr.Nurse.Evaluate.Svc
{
    /// <summary>
    /// 患者情绪评估记录单 (中间层类 clsPatientTumEaluationServ 尚无部件持有). Members: those this part calls.
    /// </summary>
    [ComImport("Emr.Nurse.Evaluate.Svc.dll", "Emr.Nurse.Evaluate.Svc.clsPatientTumEaluationServ")]
    public interface Inf_clsPatientTumEaluationServ
    {
        /// <summary>
        /// 取病人本次住院的全部评估记录(打印用, 按记录时间)
        /// </summary>
        long m_lngGetRecordContentPrintTool(string p_strHjalririaID, string p_strRegisterID, ref List<clsPatientTumEaluation_Arr> p_lstRecord);
    }
}
