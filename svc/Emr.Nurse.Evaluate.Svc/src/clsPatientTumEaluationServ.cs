using System.Collections.Generic;
using System.EnterpriseServices;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Emr.Record.Svc;
using jalmeDor.Emr.ValueObject;

namespace Emr.Nurse.Evaluate.Svc
{
    /// <summary>
    /// 患者情绪评估记录单: 病人本次住院的各份记录 (各取最后保存的版本), 按记录时间
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsPatientTumEaluationServ : clsMiddleTierBase
    {
        [AutoComplete]
        public long m_lngGetRecordContentPrintTool(string p_strHjalririaID, string p_strRegisterID, ref List<clsPatientTumEaluation_Arr> p_lstRecord)
        {
            clsTransDataInfo[] objInfoArr;
            long lngRes = new clsRecordsServ().m_lngGetTransDataInfoArr(p_strHjalririaID, (int)enmDiseaseTrackType.PatientTumEaluation, p_strRegisterID, out objInfoArr);
            p_lstRecord = new List<clsPatientTumEaluation_Arr>();
            foreach (clsTransDataInfo objInfo in objInfoArr ?? new clsTransDataInfo[0])
            {
                // 含各版本的记录取其最后一版
                System.Reflection.FieldInfo fldVersions = objInfo.GetType().GetField("m_objRecordArr");
                System.Array arrVersions = fldVersions == null ? null : fldVersions.GetValue(objInfo) as System.Array;
                clsPatientTumEaluation_Arr objRecord = (arrVersions != null && arrVersions.Length > 0 ? arrVersions.GetValue(arrVersions.Length - 1)
                    : objInfo.m_objRecordContent) as clsPatientTumEaluation_Arr;
                if (objRecord != null)
                    p_lstRecord.Add(objRecord);
            }
            return lngRes;
        }
    }
}
