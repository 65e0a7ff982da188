/*
 * Computes a patient's age text. It fetches the patient's record through the service proxy, takes
 * the birth date from the first row, and passes it to clsCalculateAge together with the current
 * time read from the database and the facility setting. The method returns "" when there is no
 * row, when the birth date is null or blank, or when any step throws; the exception is logged.
 */
using System;
using System.Data;
using jalmeDor;
using System.Windows.Forms;
using NPinyin;
using jalmeDor.Pub.Utility;
namespace Mwldeamon_wcf.Gui
{
    public class PatientInfo
    {
        #region 年龄信息
        public static string GetPatientAge(string strPatientID)
        {
            string patientAge = "";
            long lngRes = 0;
            DataTable dtbResult = null;
            Inf_QueryFromDB proxy = null;
            try
            {
                proxy = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_QueryFromDB>();
                lngRes = proxy.m_lngGetPatientInfo(strPatientID, out dtbResult, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

                if ((null != dtbResult) && (dtbResult.Rows.Count > 0))
                {
                    // A DBNull birth date becomes "", so no age is computed.
                    string strBirthDate = dtbResult.Rows[0]["birth_dat"] == System.DBNull.Value ? "" : dtbResult.Rows[0]["birth_dat"].ToString();
                    if (!string.IsNullOrWhiteSpace(strBirthDate))
                    {
                        jalmeDor.Base.Global.Info.clsGetCurrentTime objCurrentTime = new jalmeDor.Base.Global.Info.clsGetCurrentTime();
                        // The reference time comes from the database, not the local clock.
                        DateTime dtCurr = objCurrentTime.m_dtmDateTimeNowFromDB();

                        patientAge = clsCalculateAge.m_strCalAge(strBirthDate, dtCurr, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);
                    }
                }
            }
            catch (Exception e)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件(Inf_QueryFromDB.m_lngGetPatientInfo)操作异常，" + e.ToString());
            }
            finally
            {
                // This only drops the local reference; the proxy is not disposed or closed here.
                if (proxy != null) { proxy = null; }
            }

            return patientAge;
        }
        #endregion

    }
}
