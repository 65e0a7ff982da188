/*
 * Lists staff matching a keyword, a date range and an upload state, and uploads single
 * practitioners to an external platform or withdraws them through YBProjectApiProvider endpoints.
 * m_mthQuery caches the result in m_dtResult, and m_strUpload reads the staff row from that cache.
 * It maps the row's sex, birth date and technical rank into platform codes, sends the request, and
 * records the outcome in upload history under type "4". m_strUnUpload clears that history only
 * after the cancel call is accepted. An empty return string means success; anything else is a
 * message for the user.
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
    /// 控制人员数据上传
    /// </summary>
    public class clsCtl_EmpUpload : Base.Gui.clsController_Base
    {
        /// <summary>
        /// Assigned in Set_GUI_Apperance. m_mthQuery depends on it for filters and for the grid.
        /// </summary>
        private frmEmpUpload m_objViewer;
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
            this.m_objViewer = (frmEmpUpload)frmMDI_Child_Base_in;
        }

        /// <summary>
        /// Each provider is created on the first use of its endpoint and then reused.
        /// </summary>
        private YBProjectApiProvider m_providerUpload = null;
        private YBProjectApiProvider m_providerUnUpload = null;
        private DataTable m_dtPlatXMLB = null;
        private DataTable m_dtPlatJYXM = null;
        private DataTable m_dtPlatBBDM = null;
  
        /// <summary>
        /// The last query result. m_strUpload finds staff rows only in this table.
        /// </summary>
        private DataTable m_dtResult = null;//用于缓存数据，以免频繁查询
        /// <summary>
        /// The technical-rank to platform-category mapping. It is loaded from the database on the
        /// first upload and reused afterwards.
        /// </summary>
        private DataTable m_dtPlatRYLB = null;

        public clsCtl_EmpUpload()
        {
            this.m_objDomain = new clsDcl_Common();
            this.m_objDclMRR = new clsDcl_MulRecognitionRecord();
            this.m_objLog = new clsLogText();
        }
     
        internal void m_mthQuery()
        {
            m_objViewer.dgvData.DataSource = null;
            DataTable dtResult = null;
            // The grid is bound to dtResult right after this call, so the code relies on the
            // worker having finished when WaittingForWork returns.
            WaittingUI.WaittingForWork((o) =>
            {
                o.UpdateMessage("正在查询数据，请稍后...");
                clsDcl_MulRecognitionRecord m_objMRR = new clsDcl_MulRecognitionRecord();
                long res = m_objMRR.m_lngGetEmpList(this.m_objViewer.txtKeyword.Text.Trim()
                                            ,this.m_objViewer.dtpReportDate1.Value.ToString("yyyy-MM-dd HH:mm:ss")
                                            ,this.m_objViewer.dtpReportDate2.Value.ToString("yyyy-MM-dd HH:mm:ss")
                                            ,this.m_objViewer.cbUploadState.SelectedIndex
                                            ,out dtResult);
            }, null);
            m_dtResult = dtResult;
            m_objViewer.dgvData.DataSource = dtResult;
        }

        /// <summary>
        /// 人员数据上传
        /// </summary>
        /// <param name="p_strEmpID"></param>
        /// <returns></returns>
        public string m_strUpload(string p_strEmpID)
        {
            StringBuilder dtr_st_Msg = new StringBuilder();
            try
            {
                if (m_providerUpload == null)
                    m_providerUpload = YBProjectApiProvider.Build("upload/practitioner");
                // Quotes in the ID are doubled for the filter expression, and a null ID becomes
                // empty. Only the first matching row is used.
                DataRow[] rowsData = m_dtResult.Select("EmpID_CHR='" + (p_strEmpID ?? "").Replace("'", "''") + "'");
                if (rowsData.Length == 0)
                    return "并不存在EmpID=" + p_strEmpID + "的记录。";
                DataRow m_row = rowsData[0];

                string m_strEmpID = m_row["EMPID_CHR"].ToString();
                string m_strLastName = m_row["LASTNAME_VCHR"].ToString();
                clsEmpUpload_request m_request = new clsEmpUpload_request();
                // The staff ID serves as GH. The name column fills both ZCM and XM.
                m_request.GH = m_strEmpID;
                m_request.YLJGDM = m_providerUpload.GetOrganCode();
                m_request.ZCM = m_strLastName;
                m_request.XM = m_strLastName;
                // Sex maps "男" to "1" and "女" to "2". Any other value, including an empty one,
                // stays "0".
                string m_strsex = "0";
                if (m_row["sex_chr"].ToString() == "男")
                {
                    m_strsex = "1";
                }
                else if (m_row["sex_chr"].ToString() == "女")
                {
                    m_strsex = "2";
                }
                m_request.XBBM = m_strsex;
                m_request.ZJLB = "01";
                m_request.ZJHM = m_row["EMPIDCARD_CHR"].ToString();
                m_request.MZBM = "";
                m_request.MZMC = "";
                m_request.CJGZRQ = "";
                // Without a birth date, dt_Birth stays at the current time, so the year difference
                // is 0.
                DateTime dt_Birth = DateTime.Now;
                if (m_row["BIRTHDATE_DAT"] != DBNull.Value)
                    dt_Birth = Convert.ToDateTime(m_row["BIRTHDATE_DAT"]);
                // Only calendar years are compared. A birth year 17 years before the current one
                // gives 17 < 18 and an empty CSRQ; 18 years gives a "yyyy-MM-dd" date, even if the
                // birthday has not yet come this year.
                m_request.CSRQ = DateTime.Now.Year - dt_Birth.Year < 18 ? "" : dt_Birth.ToString("yyyy-MM-dd");
                m_request.BGSDH = "";
                m_request.SJHM = m_row["MOBILE_VCHR"].ToString();
                m_request.SSKS = "-";
                m_request.ZWDM = "";
                m_request.ZHIW = "";
                m_request.ZCDM = "";
                m_request.ZHIC = "";
                m_request.ZYLB = ""; //医师资格类别
                m_request.QKBZ = "";
                m_request.JDYZYZSBH = "";
                m_request.ZYFWBM = "";
                m_request.XWDM = "";
                m_request.WHCD = "";
                m_request.ZHUY = "";
                m_request.ZYMC = "";
                m_request.ZKTC = "";
                m_request.BZQK = "2";
                m_request.QKPXZSQK = "";
                //人员类别有映射，默认90
                string m_strlb="90";
                // Relation type "5" with an empty second argument loads the rank mapping once.
                // Later uploads reuse the cached table.
                if(m_dtPlatRYLB==null)
                    m_objDclMRR.m_lngGetItemRelation("5", string.Empty, out m_dtPlatRYLB);
                // Matches the row's TECHNICALRANK_CHR against ITEMNAME_VCHR, with quotes doubled.
                // With no match, LB keeps "90"; with a match, it takes the first row's
                // PLATITEMCODE_VCHR.
                var rowlb= m_dtPlatRYLB.Select("ITEMNAME_VCHR='" + m_row["TECHNICALRANK_CHR"].ToString().Replace("'", "''") + "'");
                if(rowlb.Length>0)
                    m_strlb = rowlb[0]["PLATITEMCODE_VCHR"].ToString();
                m_request.LB = m_strlb;

                var m_resopnsYB = m_providerUpload.Excute<clsEmpUpload_request, ResponseWithJYDetails>(m_request);
                // CODE 1 means accepted. History is saved under type "4" with status 1 on
                // acceptance and 0 on rejection. A rejection also returns a "name:message" line.
                if (m_resopnsYB.CODE != 1)
                {
                    m_objDclMRR.m_lngSaveUploadHis(m_strEmpID, "4", 0, m_resopnsYB.MESSAGE.Trim());
                    dtr_st_Msg.AppendLine(m_strLastName + ":" + m_resopnsYB.MESSAGE);
                }
                else
                {
                    m_objDclMRR.m_lngSaveUploadHis(m_strEmpID, "4", 1, (m_resopnsYB.MESSAGE ?? "").Trim());
                }
            }
            catch (Exception ex)
            {
                dtr_st_Msg.AppendLine(ex.Message ?? "");
                this.m_objLog.LogError(ex);
                return ex.Message;
            }
            // Trim strips the trailing newline, so success yields "".
            return dtr_st_Msg.ToString().Trim();            
        }

        /// <summary>
        /// 人员取消上传
        /// </summary>
        /// <param name="p_strEmpID"></param>
        /// <returns></returns>
        public string m_strUnUpload(string p_strEmpID)
        {
            // Becomes true only after the cancel endpoint accepts. The finally block uses it to
            // decide whether to delete history.
            bool b = false;
            try
            {
                if (m_providerUnUpload == null)
                    m_providerUnUpload = YBProjectApiProvider.Build("cancel/practitioner");
                clsEmpUnUpload_request m_request = new clsEmpUnUpload_request();

                var m_resopnsYB = m_providerUnUpload.Excute<clsEmpUnUpload_request, ResponseWithJYDetails>(m_request);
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
                // Deletes history for this ID under type "4", matching what m_strUpload writes.
                if (b) m_objDclMRR.m_lngDeleteUploadHis(p_strEmpID, "4");
            }
            return string.Empty;
        }
    }
}
