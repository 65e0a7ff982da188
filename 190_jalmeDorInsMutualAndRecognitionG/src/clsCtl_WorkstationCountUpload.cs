/*
 * Shows the history of workstation-count uploads and sends a new count to the platform's
 * upload/hrGzzMsg endpoint through YBProjectApiProvider. m_mthQuery loads every history row of
 * type "5", with an empty first argument, into the grid. m_strUpload wraps the count in a
 * one-entry list together with the organisation code and sends it. It then writes a history row
 * keyed by UtilHelper.GetTimeStamp() rather than by any record ID, so each attempt gets its own
 * entry. An empty return string means the platform accepted.
 */
using System;
using System.Collections.Generic;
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
    /// 控制工作站数量上传数据展示与上传
    /// </summary>
    public class clsCtl_WorkstationCountUpload : Base.Gui.clsController_Base
    {
        /// <summary>
        /// Set by Set_GUI_Apperance. m_mthQuery binds its grid.
        /// </summary>
        private frmWorkstationCountUpload m_objViewer;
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
            this.m_objViewer = (frmWorkstationCountUpload)frmMDI_Child_Base_in;
        }

        /// <summary>
        /// Built on the first upload and reused for later ones.
        /// </summary>
        private YBProjectApiProvider m_providerUpload = null;
        private YBProjectApiProvider m_providerUnUpload = null;
        private DataTable m_dtPlatXMLB = null;
        private DataTable m_dtPlatJYXM = null;
        private DataTable m_dtPlatBBDM = null;
  
        private DataTable m_dtResult = null;//用于缓存数据，以免频繁查询

        public clsCtl_WorkstationCountUpload()
        {
            this.m_objDomain = new clsDcl_Common();
            this.m_objDclMRR = new clsDcl_MulRecognitionRecord();
            this.m_objLog = new clsLogText();
        }
     
        internal void m_mthQuery()
        {
            m_objViewer.dgvData.DataSource = null;
            DataTable dtResult = null;
            WaittingUI.WaittingForWork((o) =>
            {
                o.UpdateMessage("正在查询数据，请稍后...");
                clsDcl_MulRecognitionRecord m_objMRR = new clsDcl_MulRecognitionRecord();
                // Unlike the other upload screens, no filters are read. Every row of history type
                // "5" is loaded, and the grid is bound right after the worker call.
                long res = m_objMRR.m_lngGetUploadHis("", "5", out dtResult);
            }, null);
            m_dtResult = dtResult;
            m_objViewer.dgvData.DataSource = dtResult;
        }

        /// <summary>
        /// 工作站数量上传
        /// </summary>
        /// <param name="GZZCOUNT"></param>
        /// <returns></returns>
        public string m_strUpload(string GZZCOUNT)
        {
            StringBuilder dtr_st_Msg = new StringBuilder();
            try
            {
                if (m_providerUpload == null)
                    m_providerUpload = YBProjectApiProvider.Build("upload/hrGzzMsg");
                clsWorkstationCountUpload_request m_request = new clsWorkstationCountUpload_request();
                // The request carries a list, but this method always adds exactly one entry, for
                // this organisation.
                m_request.MZGZZMSG = new List<clsMZGZZMSG>();
                m_request.MZGZZMSG.Add(
                    new clsMZGZZMSG() { 
                         YLJGDM=m_providerUpload.GetOrganCode()
                        ,GZZCOUNT= GZZCOUNT
                    });
                var m_resopnsYB = m_providerUpload.Excute<clsWorkstationCountUpload_request, ResponseWithJYDetails>(m_request);
                // CODE 1 means accepted. Both branches save history with type "5", status 1 or 0,
                // and a message that prefixes the count. For example, count "12" with response
                // "ok" is stored as "工作站数量：12,ok".
                if (m_resopnsYB.CODE != 1)
                {
                    m_objDclMRR.m_lngSaveUploadHis(UtilHelper.GetTimeStamp(), "5", 0, "工作站数量：" + GZZCOUNT + "," + m_resopnsYB.MESSAGE.Trim());
                    dtr_st_Msg.AppendLine(m_resopnsYB.MESSAGE??"");
                }
                else
                {
                    m_objDclMRR.m_lngSaveUploadHis(UtilHelper.GetTimeStamp(), "5", 1, "工作站数量：" + GZZCOUNT + "," + (m_resopnsYB.MESSAGE ?? "").Trim());
                }
            }
            catch (Exception ex)
            {
                dtr_st_Msg.AppendLine(ex.Message ?? "");
                this.m_objLog.LogError(ex);
                return ex.Message;
            }
            // Trim removes the trailing newline, so an accepted upload returns "".
            return dtr_st_Msg.ToString().Trim();
        }
    }
}
