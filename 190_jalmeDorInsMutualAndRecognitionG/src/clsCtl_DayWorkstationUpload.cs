/*
 * Lists per-day workstation records for the upload form, and sends or cancels a day's workstation
 * list through the upload/activeGzz and cancel/activeGzz API endpoints. Set_GUI_Apperance must run
 * before m_mthQuery, which reads the filter controls and binds the grid. m_strUpload posts one
 * day's records in a single request and writes the outcome to the upload history under type "6".
 * m_strUnUpload removes that history entry only after a successful cancel.
 */
using jalmeDor.Ins.MutualAndRecognition.Common.Common;
using jalmeDor.Ins.MutualAndRecognition.Gui.DomainController;
using jalmeDor.Ins.MutualAndRecognition.ValueObject;
using jalmeDor.Pub.Utility;
using jalmeDor.Pub.Utility.WaitForm;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

namespace jalmeDor.Ins.MutualAndRecognition.Gui
{
    /// <summary>
    /// 工作站数据每日上传
    /// </summary>
    public class clsCtl_DayWorkstationUpload : jalmeDor.Base.Gui.clsController_Base
    {
        /// <summary>
        /// Stays null until Set_GUI_Apperance runs, so calling m_mthQuery before then throws.
        /// </summary>
        private frmDayWorkstationUpload m_objViewer = null;
        private clsDcl_Common m_objDomain;
        private clsDcl_MulRecognitionRecord m_objDclMRR;
        private clsLogText m_objLog;
        /// <summary>
        /// 界面模型实例
        /// </summary>
        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);

            // The cast throws InvalidCastException if any other child form type is passed in.
            m_objViewer = (frmDayWorkstationUpload)frmMDI_Child_Base_in;
        }

        /// <summary>
        /// Each endpoint's provider is built by the first call that needs it and reused by later
        /// calls on the same controller.
        /// </summary>
        private YBProjectApiProvider m_providerUpload = null;
        private YBProjectApiProvider m_providerUnUpload = null;

        private DataTable m_dtResult = null;


        public clsCtl_DayWorkstationUpload()
        {
            m_objDomain = new clsDcl_Common();

            m_objDclMRR = new clsDcl_MulRecognitionRecord();

            m_objLog = new clsLogText();
        }

        internal void m_mthQuery()
        {
            m_objViewer.dgvData.DataSource = null;

            DataTable dtResult = null;

            WaittingUI.WaittingForWork(o =>
            {
                o.UpdateMessage("正在查询数据，请稍后...");

                // The upload-state filter is passed as the combo's SelectedIndex, and both dates
                // are sent as full timestamps.
                long lngRes = m_objDclMRR.m_lngGetWorkstationPerDayList(m_objViewer.txtKeyword.Text.Trim(), 
                    m_objViewer.dtpReportDate1.Value.ToString("yyyy-MM-dd HH:mm:ss"), m_objViewer.dtpReportDate2.Value.ToString("yyyy-MM-dd HH:mm:ss"),
                    m_objViewer.cbUploadState.SelectedIndex, out dtResult);

            });
            // dtResult is read only after WaittingForWork returns, and the grid is bound to
            // whatever the callback left there, null included.
            m_dtResult = dtResult;
            m_objViewer.dgvData.DataSource = dtResult;
        }

        public string m_strUpload(string p_strDay)
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                DataTable dtResult = null;
                // Covers the whole day. For a day string "D", the range runs from "D 00:00:00" to
                // "D 23:59:59", with an empty keyword and state 0.
                long lngRes = m_objDclMRR.m_lngGetWorkstationPerDayList("", p_strDay + " 00:00:00", p_strDay + " 23:59:59", 0, out dtResult);
                if (dtResult == null || dtResult.Rows.Count == 0)
                    return p_strDay + "无工作站数据";

                if (this.m_providerUpload == null)
                    this.m_providerUpload = YBProjectApiProvider.Build("upload/activeGzz");

                clsDayWorkstationUpload_request requestData = new clsDayWorkstationUpload_request();
                requestData.ACTIVEGZZ = new List<clsACTIVEGZZ>();
                // Adds one entry per row. MZZYBZ is "1" when OPIP reads 门诊 and "2" for any other
                // value, so rows with 门诊, 住院 and an empty OPIP give 1, 2 and 2.
                foreach (DataRow row in dtResult.Rows)
                {
                    requestData.ACTIVEGZZ.Add(new clsACTIVEGZZ()
                    {
                        YLJGDM = m_providerUpload.GetOrganCode(), 
                        HYRQ = p_strDay,
                        MAC = row["MACNAME_VCHR"].ToString(),
                        IPADDR =  row["IP"].ToString(),
                        MZZYBZ = row["OPIP"].ToString()=="门诊"?"1":"2"
                    });
                }

                ResponseYBApiData<ResponseWithJYDetails> responseData = m_providerUpload.Excute<clsDayWorkstationUpload_request, ResponseWithJYDetails>(requestData);
                // Any CODE other than 1 saves history flag 0 with the message and returns
                // "day:message". On success the method returns an empty string.
                if (responseData.CODE != 1)
                {
                    m_objDclMRR.m_lngSaveUploadHis(p_strDay, "6", 0, responseData.MESSAGE.Trim());
                    sb.AppendLine(p_strDay +":"+ responseData.MESSAGE);
                }
                else
                {
                    m_objDclMRR.m_lngSaveUploadHis(p_strDay, "6", 1, string.Format("工作站数量：{0},{1}",dtResult.Rows.Count,(responseData.MESSAGE ?? "").Trim()));
                }
            }
            catch (Exception err)
            {
                sb.AppendLine(err.Message);

                m_objLog.LogError(err);
                return err.Message;
            }

            return sb.ToString().Trim();
        }

        public string m_strUnUpload(string p_strDayWorkstationID)
        {
            bool isSuccess = false;
            try
            {
                if (m_providerUnUpload == null)
                    m_providerUnUpload = YBProjectApiProvider.Build("cancel/activeGzz");

                clsDayWorkstationUnUpload_request requestData = new clsDayWorkstationUnUpload_request();
                ResponseYBApiData<ResponseWithJYDetails> responseData = m_providerUnUpload.Excute<clsDayWorkstationUnUpload_request, ResponseWithJYDetails>(requestData);
                if (responseData.CODE != 1)
                {
                    return responseData.MESSAGE;
                }
                else
                {
                    isSuccess = true;
                }
            }
            catch (Exception err)
            {
                m_objLog.LogError(err);
                return err.Message;
            }
            finally
            {
                // finally runs on every exit, but isSuccess turns true only after CODE 1. The
                // history row for this ID and type "6" is therefore deleted only after a
                // successful cancel, and an error return or an exception leaves it in place.
                if (isSuccess)
                    m_objDclMRR.m_lngDeleteUploadHis(p_strDayWorkstationID, "6");
            }

            return string.Empty;
        }
    }
}
