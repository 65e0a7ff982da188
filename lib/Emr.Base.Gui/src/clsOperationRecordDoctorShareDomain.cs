using System;
using System.Data;
using System.Security.Principal;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Emr.Base.Gui
{
    /// <summary>
    /// 手术记录共享取数中间层(Emr.DataEngine.Svc.dll 的 clsOperationRecordDoctorShareService，109 也声明它的其他成员；尚无部件持有).
    /// Members: those clsOperationRecordDoctorShareDomain calls.
    /// </summary>
    [ComImport("Emr.DataEngine.Svc.dll", "jalmeDor.Emr.DataEngine.Svc.clsOperationRecordDoctorShareService")]
    public interface Inf_clsOperationRecordDoctorShareServ
    {
        /// <summary>
        /// 本次住院的全部手术记录的基本信息(每份手术记录一行)
        /// </summary>
        long m_lngGetBaseOperationValue(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strRegisterID, out DataTable p_dtbResult);
    }

    /// <summary>
    /// 手术记录共享 Domain：取本次住院各份手术记录的手术基本信息、麻醉信息(病案首页的手术情况由它带出)
    /// </summary>
    public class clsOperationRecordDoctorShareDomain
    {
        /// <summary>
        /// 手术基本信息
        /// </summary>
        public struct stuBaseOperationValue
        {
            public string m_strOperationBeginDate;
            public string m_strOperationName;
            public string m_strOperationDoctorID;
            public string m_strOperationDoctorName;
            public string m_strFirstAssistantID;
            public string m_strFirstAssistantName;
            public string m_strSecondAssistantID;
            public string m_strSecondAssistantName;
            public string m_strAnaesthesiaCategoryDosage;
            public string m_strAnaesther;
        }

        /// <summary>
        /// 取本次住院(p_strRegisterID)的手术基本信息；返回值 &gt; 0 成功
        /// </summary>
        public long m_lngGetBaseOperationValueArr(string p_strRegisterID, out stuBaseOperationValue[] p_stuResultArr)
        {
            p_stuResultArr = null;
            if (string.IsNullOrEmpty(p_strRegisterID))
            {
                return -1;
            }
            try
            {
                DataTable dtbResult;
                long lngRes = clsServiceProxyFactory.Create<Inf_clsOperationRecordDoctorShareServ>().m_lngGetBaseOperationValue(
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, p_strRegisterID, out dtbResult);
                if (lngRes <= 0 || dtbResult == null)
                {
                    return lngRes;
                }
                p_stuResultArr = new stuBaseOperationValue[dtbResult.Rows.Count];
                for (int i = 0; i < dtbResult.Rows.Count; i++)
                {
                    DataRow row = dtbResult.Rows[i];
                    p_stuResultArr[i].m_strOperationBeginDate = row["operationbegindate"].ToString();
                    p_stuResultArr[i].m_strOperationName = row["operationname"].ToString();
                    p_stuResultArr[i].m_strOperationDoctorID = row["operationdoctorid"].ToString();
                    p_stuResultArr[i].m_strOperationDoctorName = row["operationdoctorname"].ToString();
                    p_stuResultArr[i].m_strFirstAssistantID = row["firstassistantid"].ToString();
                    p_stuResultArr[i].m_strFirstAssistantName = row["firstassistantname"].ToString();
                    p_stuResultArr[i].m_strSecondAssistantID = row["secondassistantid"].ToString();
                    p_stuResultArr[i].m_strSecondAssistantName = row["secondassistantname"].ToString();
                    p_stuResultArr[i].m_strAnaesthesiaCategoryDosage = row["anaesthesiacategorydosage"].ToString();
                    p_stuResultArr[i].m_strAnaesther = row["anaesther"].ToString();
                }
                return 1;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine("clsOperationRecordDoctorShareDomain.m_lngGetBaseOperationValueArr: " + ex);
                return -1;
            }
        }
    }
}
