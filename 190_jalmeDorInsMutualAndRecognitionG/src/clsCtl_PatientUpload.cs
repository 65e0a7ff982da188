/*
 * Lists patients matching a keyword, a date range and an upload state, and uploads or withdraws
 * single patients through YBProjectApiProvider endpoints. m_mthQuery caches the rows in
 * m_dtResult. m_strUpload reads one patient row from that cache and builds a request that has many
 * fields mapped from the row. It translates sex, region type and marital status into platform
 * codes and leaves the fields it has no data for empty or set to "-". Results are written to
 * upload history under type "2", and m_strUnUpload removes that history only after the cancel
 * endpoint accepts. Both methods report success with an empty string.
 */
using System;
using System.Linq;
using System.Text;
using jalmeDor.Ins.MutualAndRecognition.Gui.DomainController;
using jalmeDor.Ins.MutualAndRecognition.ValueObject;
using jalmeDor.Ins.MutualAndRecognition.Common.Common;
using System.Data;
using jalmeDor.Pub.Utility;
using jalmeDor.Pub.Utility.WaitForm;

namespace jalmeDor.Ins.MutualAndRecognition.Gui
{
    /// <summary>
    /// 控制病人信息上传与上传数据展示
    /// </summary>
    public class clsCtl_PatientUpload:Base.Gui.clsController_Base
    {
        /// <summary>
        /// Set in Set_GUI_Apperance. Queries read filters from it and fill its grid.
        /// </summary>
        private frmPatientUpload m_objViewer;
        private clsDcl_Common m_objDomain;
        private clsDcl_MulRecognitionRecord m_objDclMRR;
        private Pub.Utility.clsLogText m_objLog;
        
        /// <summary>
        /// 设置UI
        /// </summary>
        /// <param name="frmMDI_Child_Base_in"></param>
        public override void Set_GUI_Apperance(Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            this.m_objViewer = (frmPatientUpload)frmMDI_Child_Base_in;
        }

        /// <summary>
        /// Created lazily for the patient upload and cancel endpoints and kept for later calls.
        /// </summary>
        private YBProjectApiProvider m_providerUpload = null;
        private YBProjectApiProvider m_providerUnUpload = null;
        private DataTable m_dtPlatXMLB = null;
        private DataTable m_dtPlatJYXM = null;
        private DataTable m_dtPlatBBDM = null;
        /// <summary>
        /// Holds the last query result, which is the only source m_strUpload looks patients up in.
        /// </summary>
        private DataTable m_dtResult = null;//用于缓存数据，以免频繁查询

        public clsCtl_PatientUpload()
        {
            this.m_objDomain = new clsDcl_Common();
            this.m_objDclMRR = new clsDcl_MulRecognitionRecord();
            this.m_objLog = new clsLogText();
        }
     
        internal void m_mthQuery()
        {
            m_objViewer.dgvData.DataSource = null;
            DataTable dtResult = null;
            // Binding happens right after this call, so the worker must have filled dtResult by
            // then. Dates go out as "yyyy-MM-dd HH:mm:ss", and the upload state goes out as the
            // combo's SelectedIndex.
            WaittingUI.WaittingForWork((o) =>
            {
                o.UpdateMessage("正在查询数据，请稍后...");
                clsDcl_MulRecognitionRecord m_objMRR = new clsDcl_MulRecognitionRecord();
                long res = m_objMRR.m_lngGetPatient(this.m_objViewer.txtKeyword.Text.Trim()
                                            , this.m_objViewer.dtpReportDate1.Value.ToString("yyyy-MM-dd HH:mm:ss")
                                            , this.m_objViewer.dtpReportDate2.Value.ToString("yyyy-MM-dd HH:mm:ss")
                                            , this.m_objViewer.cbUploadState.SelectedIndex
                                            , out dtResult);
            }, null);
            m_dtResult = dtResult;
            m_objViewer.dgvData.DataSource = dtResult;
        }

        /// <summary>
        /// 病人上传
        /// </summary>
        /// <param name="p_strPatientID"></param>
        /// <returns></returns>
        public string m_strUpload(string p_strPatientID)
        {
            StringBuilder dtr_st_Msg = new StringBuilder();
            try
            {
                if (m_providerUpload == null)
                    m_providerUpload = YBProjectApiProvider.Build("upload/patient");
                // A null ID is treated as empty, and quotes are doubled. For example, ID P'1
                // becomes PATIENTID_CHR='P''1'. Only the first match is uploaded.
                DataRow[] rowsData = m_dtResult.Select("PATIENTID_CHR='" + (p_strPatientID ?? "").Replace("'", "''") + "'");
                if (rowsData.Length == 0)
                    return "并不存在PatientID=" + p_strPatientID+"的记录。";
                DataRow m_row = rowsData[0];

                string m_strPatientID = m_row["PATIENTID_CHR"].ToString();
                string m_strLastName = m_row["lastname_vchr"].ToString();
                clsPatientUpload_request m_request = new clsPatientUpload_request();
                // The patient ID is used both as card number KH and as hospital record number
                // YYDAH.
                m_request.KH = m_strPatientID;
                m_request.KLX = "3";
                m_request.YLJGDM = m_providerUpload.GetOrganCode();
                m_request.FKDQ = "-";
                // An empty ID-card column is sent as "-".
                m_request.ZJHM = UtilHelper.EmptyDefault(m_row["IDCARD_CHR"].ToString(),"-");
                m_request.ZJLX = "01";
                m_request.ZJLXMC = "";
                // "男" becomes "1" and "女" becomes "2"; any other value stays "0".
                string m_strsex = "0";
                if (m_row["sex_chr"].ToString() == "男")
                {
                    m_strsex = "1";
                }
                else if (m_row["sex_chr"].ToString() == "女")
                {
                    m_strsex = "2";
                }
                m_request.XB = m_strsex;
                m_request.XM = m_strLastName;
                // The raw hzlx value is sent as HZLX, and its label goes to HZLXMC. For example,
                // "2" gives "外地". Any value outside 1–4, including empty, puts "5" in HZLXMC.
                string src_str = m_row["hzlx"].ToString();
                m_request.HZLX = src_str;
                string m_strhzlx = string.Empty;
                switch (src_str)
                { 
                    case "1":
                        m_strhzlx = "本市";
                        break;
                    case "2":
                        m_strhzlx = "外地";
                        break;
                    case "3":
                        m_strhzlx = "境外（港澳台）";
                        break;
                    case "4":
                        m_strhzlx = "外国";
                        break;
                    default:
                        m_strhzlx = "5";
                        break;
                }
                m_request.HZLXMC = m_strhzlx;
                m_request.HJBZ = "";
                m_request.CXJMJKDABH = "";
                m_request.DZJKK = "-";
                m_request.YYDAH = m_strPatientID;
                m_request.JKKH = "";
                // Marital status maps unmarried "未婚" to "10", married "已婚" to "20", widowed "丧偶"
                // to "30" and divorced "离婚" to "40". Anything else, including empty, becomes "90".
                string src_str1 = m_row["MARRIED_CHR"].ToString();
                switch (src_str1)
                {
                    case "未婚":
                        src_str1 = "10";
                        break;
                    case "已婚":
                        src_str1 = "20";
                        break;
                    case ("离婚"):
                        src_str1 = "40";
                        break;
                    case ("丧偶"):
                        src_str1 = "30";
                        break;
                    default:
                        src_str1 = "90";
                        break;
                }
                m_request.HYZK = src_str1;
                // The birth date is sent compact, without separators. For example, 1990-03-05
                // becomes "19900305", and a DBNull date gives "".
                m_request.CSRQ = m_row["birth_dat"] == DBNull.Value ? "" : Convert.ToDateTime(m_row["birth_dat"]).ToString("yyyyMMdd");
                m_request.CSD = m_row["BIRTHPLACE_VCHR"].ToString();
                m_request.MZ = "";
                m_request.MZMC = m_row["RACE_VCHR"].ToString();
                m_request.GJ = "";
                m_request.GJMC = m_row["NATIONALITY_VCHR"].ToString();
                m_request.JGDM = "";
                m_request.JGMC = m_row["NATIVEPLACE_VCHR"].ToString();
                m_request.XLDM = "";
                m_request.XLMC = "";
                m_request.ZYLBDM = "";
                m_request.ZYMC = "";
                m_request.DHHM = m_row["HOMEPHONE_VCHR"].ToString();
                m_request.SJHM = m_row["MOBILE_CHR"].ToString();
                m_request.GZDWYB = "";
                m_request.GZDWMC = m_row["EMPLOYER_VCHR"].ToString();
                m_request.GZDWDZ = m_row["OFFICEADDRESS_VCHR"].ToString();
                m_request.GZDWHM = "";
                m_request.JZDZ = m_row["HOMEADDRESS_VCHR"].ToString();
                m_request.HKDZ = "";
                m_request.HKDZYB = "";
                // The contact fields come straight from the row's contact columns. The code and
                // type-name fields next to them are sent empty.
                m_request.LXRXM = m_row["CONTACTPERSONLASTNAME_VCHR"].ToString();
                m_request.LXRGX = m_row["PATIENTRELATION_VCHR"].ToString();
                m_request.LXRGXMC = "";
                m_request.LXRDZ = m_row["CONTACTPERSONADDRESS_VCHR"].ToString();
                m_request.LXRYB = "";
                m_request.LXRDH = m_row["CONTACTPERSONPHONE_VCHR"].ToString();
                m_request.LXRZJLBDM = "";
                m_request.LXRZJLBMC = "";
                m_request.LXRSFZ = "";

                var m_resopnsYB = m_providerUpload.Excute<clsPatientUpload_request, ResponseWithJYDetails>(m_request);
                // CODE 1 means accepted. Both outcomes save history under type "2", with status 1
                // or 0 and the trimmed response message. Only a rejection adds "name:message" to
                // the result.
                if (m_resopnsYB.CODE != 1)
                {
                    m_objDclMRR.m_lngSaveUploadHis(m_strPatientID, "2", 0, m_resopnsYB.MESSAGE.Trim());
                    dtr_st_Msg.AppendLine(m_strLastName + ":" + m_resopnsYB.MESSAGE);
                }
                else
                {
                    m_objDclMRR.m_lngSaveUploadHis(m_strPatientID, "2", 1, (m_resopnsYB.MESSAGE ?? "").Trim());
                }
            }
            catch (Exception ex)
            {
                dtr_st_Msg.AppendLine(ex.Message ?? "");
                this.m_objLog.LogError(ex);
                return ex.Message;
            }
            // Trim drops the newline from AppendLine, so an accepted upload returns "".
            return dtr_st_Msg.ToString().Trim();
        }
        /// <summary>
        /// 病人取消上传
        /// </summary>
        /// <param name="p_strPatientID"></param>
        /// <returns></returns>
        public string m_strUnUpload(string p_strPatientID)
        {
            // Set only after an accepted cancel response. The finally block deletes history only
            // when it is true.
            bool b = false;
            try
            {
                if (m_providerUnUpload == null)
                    m_providerUnUpload = YBProjectApiProvider.Build("cancel/patient");
                clsPatientUnUpload_request m_request = new clsPatientUnUpload_request();

                var m_resopnsYB = m_providerUnUpload.Excute<clsPatientUnUpload_request, ResponseWithJYDetails>(m_request);
                if (m_resopnsYB.CODE != 1)
                {
                    return m_resopnsYB.MESSAGE;
                }
                b = true;
            }
            catch (Exception ex)
            {
                this.m_objLog.LogError(ex);
                return ex.Message;
            }
            finally
            { 
                // Uses type "2", the same type that m_strUpload records, so only this patient's
                // upload history is removed.
                if(b) m_objDclMRR.m_lngDeleteUploadHis(p_strPatientID, "2");
            }
            return string.Empty;
        }
    }
}
