/*
 * A controller for the report workstation handles what happens after a report is audited: sending
 * it back, voiding it, reusing its images, and updating print and apply statuses through service
 * proxies. Each status action checks IRInfo_VO's status code first. It may confirm a user with
 * frmVerifyEmpByPwd and a permission check, then copy the form fields with
 * m_mthGetDataFromControls, and then asks objSvc to change the report's status. The upload routine
 * zips each local image listed for the report and compares its MD5 string with the file server's.
 * It sends the file in chunks when the two differ, and posts progress to a tips form through
 * objFrmWSLeft's UI thread. Two small holder classes pair a display name with a value.
 */
namespace jalmeDor.Pacs.Opr.Doctor.Gui
{
    using jalmeDor.Base.ObjectGenerator;
    using jalmeDor.Base.Global.Info;
    using jalmeDor.Base.Gui;
    using jalmeDor.Pub.Utility;
    using System;
    using System.Data;
    using System.IO;
    using System.Windows.Forms;
    using jalmeDor.Pacs.ValueObject;
    using jalmeDor.Pacs.Opr.Doctor.Svc;
    using jalmeDor.Pub.Template.Gui;
    using jalmeDor.Pub.CustomForm.Gui;
    using jalmeDor.Pub.FileProcessingLib;
    using jalmeDor.Base.Login;
    using jalmeDor.Pacs.Base.Gui;
    using System.Text;
    using System.Security.Cryptography;
    using jalmeDor.Pacs.Control.Gui;
    using System.Linq.Expressions;
    using PinkieControls;

    /// <summary>
    /// This class was developed to provide a template for a class that
    /// controlled form's behavior (it is a controller). The methods names are
    /// descriptive enough informing what will be done in the method.
    /// </summary>
    public partial class clsCtl_Pacs : clsController_Base
    {
        /// <summary>
        /// Read once, when the type is initialized. A later change to the global hjalriria ID is not
        /// seen here.
        /// </summary>
        private static string dfsdfsdf = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;

        public static int intDataGridIndex = -1;

        /// <summary>
        /// Delegate whose start and end indexes are passed by reference, so a handler can change
        /// the range the caller sees after the call.
        /// </summary>
        public delegate void LoadImageByIndex(ref int p_intStart, ref int p_intEnd);


        //退审
        public long m_mthTuiShen()
        {
            // Stays 0 when the report is missing, is not in status 2, the user cancels, lacks
            // permission or answers No. Otherwise it holds the service result.
            long lngRes = 0;

            if (IRInfo_VO != null)
            {
                // Only a report in status 2 can be sent back. Any other status returns 0 with no
                // message.
                if (IRInfo_VO.m_strStatus == 2)
                {
                    // A send-back needs a signed-in submitting doctor. If none is set, the user
                    // signs in here, and passing either the "审核" or the "科主任" permission check
                    // keeps that user as the submitting doctor for later calls.
                    if (string.IsNullOrEmpty(m_strSubmitDoctorId))
                    {
                        frmVerifyEmpByPwd objfrm = new frmVerifyEmpByPwd();
                        if (objfrm.ShowDialog() != DialogResult.OK)
                            return lngRes;
                        var ctlPublic = new clsPublic();
                        bool blnPermission = ctlPublic.m_blnCheckPermission(objfrm.m_StrEmpID, "审核") || ctlPublic.m_blnCheckPermission(objfrm.m_StrEmpID, "科主任");

                        if (blnPermission)
                        {
                            m_strSubmitDoctorId = objfrm.m_StrEmpID;
                            objFrmWSLeft.m_lblSubmitDoctor.Text = objfrm.m_StrEmpName;
                            this.m_strSubmitDoctorName = objfrm.m_StrEmpName;
                        }
                        else
                        {
                            MessageBox.Show("登录人员没有退审权限");
                            return lngRes;
                        }
                    }

                    if (MessageBox.Show("退审", "是否确定退审?", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        // The status is set to 4 before the form fields are gathered and the
                        // service call is made. If the update fails, the in-memory value stays at
                        // 4.
                        IRInfo_VO.m_strStatus = 4;


                        m_mthGetDataFromControls();
                        lngRes = objSvc.m_lngUpdateStatusTree(IRInfo_VO.m_strReportID, "4");
                        if (lngRes > 0)
                        {
                            MessageBox.Show("退审成功");

                            // The cancellation button's Tag is read as a string array whose first
                            // item is the order ID. The first grid row with a matching
                            // ORDER_ID_CHR gets its status text changed, and the loop stops there.
                            if (objFrmWSLeft.m_cmdCancellation.Tag != null)
                            {
                                string[] strTag = (string[])objFrmWSLeft.m_cmdCancellation.Tag;
                                string strOrderID = strTag[0];

                                for (int i = 0; i < objFrmWSLeft.dgvPatientInfo.RowCount; i++)
                                {
                                    if (strOrderID == objFrmWSLeft.dgvPatientInfo["ORDER_ID_CHR", i].Value.ToString().Trim())
                                    {
                                        objFrmWSLeft.dgvPatientInfo["Status_Msg", i].Value = "退审";
                                        break;
                                    }

                                }
                            }

                        }
                        else
                        {
                            MessageBox.Show("退审失败");
                        }

                    }

                }
            }

            return lngRes;


        }

        //作废
        public int m_mthCancellation()
        {
            // Returns -1 when nothing is done. After a service call it returns that call's result
            // cast to int.
            int iRes = -1;
            //报告作废
            if (IRInfo_VO != null)
            {
                // Only status 2 can be voided. For any other status the method returns -1 without
                // a message.
                if (IRInfo_VO.m_strStatus == 2)
                {
                    clsGetCurrentTime ctlTime = new clsGetCurrentTime();
                    // Voiding is refused while the audit date plus 24 hours is still later than
                    // the current time. For example, a report audited at 09:00 can be voided from
                    // 09:00 the next day.
                    if (IRInfo_VO.m_dtAduitDate.AddHours(24) > ctlTime.m_dtmDateTimeNow())
                    {
                        MessageBox.Show("报告在审核24小时之后才可以作废，您的操作已经被系统禁止！");
                        return iRes;
                    }
                    bool blnPermission = false;
                    var ctlPublic = new clsPublic();
                    frmVerifyEmpByPwd objfrm = new frmVerifyEmpByPwd();


                    if (objfrm.ShowDialog() == DialogResult.OK)
                    {
                        //判断该人员是否具有科主任权限，若具有则可以更新报告单状态，若不具有则禁止操作
                        blnPermission = ctlPublic.m_blnCheckPermission(objfrm.m_StrEmpID, "科主任");
                        if (!blnPermission)
                        {
                            MessageBox.Show("只有科主任才能作废该报告，您的操作已经被系统禁止！");
                            return iRes;
                        }


                        // The status is set to 3 before the update. m_blnCanceled becomes true
                        // only when the service reports success.
                        IRInfo_VO.m_strStatus = 3;
                        m_mthGetDataFromControls();
                        iRes = (int)this.m_UpdateStatusTree();
                        if (iRes > 0)
                        {
                            m_blnCanceled = true;
                        }
                    }

                }

            }
            else
            {
                MessageBox.Show("请先审核!");

            }
            return iRes;

        }

        /// <summary>
        /// Sends status "3" for the current report and tells the user whether it worked. The result
        /// is returned unchanged, so a positive value means success.
        /// </summary>
        private long m_UpdateStatusTree()
        {
            long lngRes = 0;
            string p_strStatus = "3";
            lngRes = objSvc.m_lngUpdateStatusTree(IRInfo_VO.m_strReportID, p_strStatus);
            if (lngRes > 0)
            {
                MessageBox.Show("作废操作成功!", "jalmeDor", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

            }
            else
            {
                MessageBox.Show("对不起,作废操作失败!", "jalmeDor", MessageBoxButtons.OK, MessageBoxIcon.Hand);


            }

            return lngRes;


        }


        #region 图像复用
        /// <summary>
        /// 完成图像复用的过程。
        /// </summary>
        public long m_lngReuseImageReport(
           out string p_strOrderIDNew
           , string p_strOrderID, string p_strMODIFY_DAT
          , out string p_strMODIFY_DATNew)
        {
            // The out values are cleared first so that callers get empty strings if the service
            // leaves them unset.
            string p_strReportIDNew = "";
            p_strOrderIDNew = "";
            p_strMODIFY_DATNew = "";

            // The clinic examination text is cleared and both the audit and report dates are reset
            // to the local clock before the VO is passed to the service. These changes stay on
            // IRInfo_VO even when the service call fails.
            IRInfo_VO.m_strClinicExamine = "";
            IRInfo_VO.m_dtAduitDate = DateTime.Now;
            IRInfo_VO.m_dtReportDate = DateTime.Now;

            long lngRes = objSvc.m_lngReuseImageReport(out p_strReportIDNew, IRInfo_VO, out p_strOrderIDNew, p_strOrderID, p_strMODIFY_DAT, out p_strMODIFY_DATNew);
            // On success the form switches to the new report ID, becomes editable again and is no
            // longer marked as voided.
            if (lngRes > 0)
            {
                IRInfo_VO.m_strReportID = p_strReportIDNew;
                objFrmWSLeft.m_lblReportID.Text = p_strReportIDNew;
                m_mthSetReadOnly(false);
                m_blnCanceled = false;
            }
            return lngRes;
        }
        #endregion

        internal void m_mthUpdateApplyStatus(String p_strApplyID, Int32 p_intStatus)
        {
            long lngRes = 0;
            var p_objService = clsServiceProxyFactory.Create<Svc.Inf_clsPacsBookingSvc>();
            // The numeric status is sent as its string form, together with the global hjalriria
            // ID. The user is told whether the update worked, and no result is returned.
            lngRes = p_objService.m_lngUpdateSTATUS_INTbyAPPLYID(p_strApplyID, p_intStatus.ToString(), clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            if (lngRes > 0)
            {
                MessageBox.Show("已经成功更新申请单状态");
            }
            else
            {
                MessageBox.Show("更新申请单状态失败");
            }
        }


        internal long m_mthUpdateReportPrintStatus(string p_strReportID, int p_intStatus)
        {
            long lngRes = 0;
            Inf_clsImageReport svcImageReport = clsServiceProxyFactory.Create<Inf_clsImageReport>();
            // Returns the service result directly and shows no message, so the caller has to check
            // it.
            lngRes = svcImageReport.m_lngUpdatePrintStatus(p_strReportID, p_intStatus, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;

        }

        public long m_mthUpdateBookingPrintStatus(String p_strBookIDs, Int32 p_intStatus)
        {
            long lngRes;
            // The IDs are split on "#" and empty entries are dropped. For example, "A#B#" gives
            // "A" and "B", and each is updated with the same status.
            string[] strOrderIDs = p_strBookIDs.Split(new string[] { "#" }, StringSplitOptions.RemoveEmptyEntries);
            if (strOrderIDs != null && strOrderIDs.Length > 0)
            {
                Inf_clsPacsBookingSvc m_svcOrderBooking;
                m_svcOrderBooking = clsServiceProxyFactory.Create<Inf_clsPacsBookingSvc>();

                if (strOrderIDs.Length == 1)
                    lngRes = m_svcOrderBooking.m_lngUpdateOrderImagePrintStatus(strOrderIDs[0], p_intStatus, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                else
                    foreach (string strOrderID in strOrderIDs)
                        lngRes = m_svcOrderBooking.m_lngUpdateOrderImagePrintStatus(strOrderID, p_intStatus, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }

            // Returns 1 whatever the service calls return, and also when the input has no IDs.
            return 1;
        }

        //点击退出按钮，退出该登录人
        internal void m_mthQuitLogin()
        {
            // Clearing the ID makes the next SubmitLogin or send-back ask for a sign-in again.
            m_strSubmitDoctorId = string.Empty;
            objFrmWSLeft.m_lblSubmitDoctor.Text = "(空)";
        }

        internal void SubmitLogin()
        {
            //登录
            if (string.IsNullOrEmpty(m_strSubmitDoctorId))
            {
                frmVerifyEmpByPwd objfrm = new frmVerifyEmpByPwd();
                if (objfrm.ShowDialog() != DialogResult.OK)
                    return;
                var ctlPublic = new clsPublic();
                bool blnPermission = ctlPublic.m_blnCheckPermission(objfrm.m_StrEmpID, "审核") || ctlPublic.m_blnCheckPermission(objfrm.m_StrEmpID, "科主任");

                if (blnPermission)
                {
                    m_strSubmitDoctorId = objfrm.m_StrEmpID;
                    objFrmWSLeft.m_lblSubmitDoctor.Text = objfrm.m_StrEmpName;
                    this.m_strSubmitDoctorName = objfrm.m_StrEmpName;

                    // For a report in status 1, the audit button is turned on only when the
                    // hand-in button is enabled.
                    if (IRInfo_VO.m_strStatus == 1)//这个时候肯定是新增报告
                    {
                        if (objFrmWSLeft.m_cmdHandin.Enabled)//是否已经提交了
                            objFrmWSLeft.m_cmdAuditing.Enabled = true;//提交了就可以审核
                    }
                }
                else
                {
                    MessageBox.Show("登录人员没有审核权限");
                }
            }
        }


        #region 转换
        /// <summary>
        /// Splits the text on '.', joins the last six parts, and keeps at most the last 18
        /// characters before parsing them as a decimal. For example, "1.2.3.4.5.6.7" becomes
        /// "234567". Text with fewer than six parts throws an index error, and text that is not
        /// digits throws a format error.
        /// </summary>
        private decimal Exchanged(string changed)
        {
            string strCurr = changed;

            string[] strArray = strCurr.Split('.');

            int count = strArray.Length;
            string decChanged = strArray[count - 6] + strArray[count - 5] + strArray[count - 4] + strArray[count - 3]
                + strArray[count - 2] + strArray[count - 1];

            int allLen = decChanged.Length;
            int intLen = allLen - 18 < 0 ? 0 : allLen - 18;
            int getLen = 18 > allLen ? allLen : 18;
            decChanged = decChanged.Substring(intLen, getLen);
            return decimal.Parse(decChanged);
        }
        #endregion
        //上传

        public void m_mthZipToUpload(frmTipsForm p_frmTipsForm)
        {
            Inf_clsPACS_QuerySvc p_svc = clsServiceProxyFactory.Create<Inf_clsPACS_QuerySvc>();

            DataTable p_dbTableFilePath = null;
            FileStream p_FStream = null;
            byte[] p_ByteArray = null;

            // Chunk size in bytes for each upload call.
            int p_intByte = 10 * 1024;   //截取10k

            FileServiceClient SfsImageUpload = new FileServiceClient("BasicHttpBinding_IFileService");

            String p_strUploadMessage = string.Empty;

            long p_count = 0;
            long p_actCount = 0;
            int p_iRowError = 0;
            try
            {
                // Queued to the UI thread without waiting. If no tips form was passed in, one is
                // created there and shown modally. The captured variable is only set once that
                // lambda runs.
                objFrmWSLeft.BeginInvoke(new Action(() =>
                {
                    if (p_frmTipsForm != null)
                        p_frmTipsForm.OnChangeTipsEventHandler("正在检索是否有新图像需要上传...");
                    else
                    {
                        p_frmTipsForm = new frmTipsForm("正在检索是否有新图像需要上传...");
                        p_frmTipsForm.ShowDialog();
                    }

                }));

                string p_strReportID = objFrmWSLeft.m_lblReportID.Text;
                string p_strStudyDesc = objFrmWSLeft.ReportDataInfo.m_strCategoryName;
                // Fills the table with this report's local image rows by reference. The columns
                // used later are IMAGEUID_VCHR, FILENAME_VCHR and FILESERVERRELATIVEPATH_VCHR.
                p_svc.m_lngGetLocalFilePath(p_strReportID, p_strStudyDesc, ref p_dbTableFilePath, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);


                int v_intImageTotalCount = p_dbTableFilePath.Rows.Count;

                MessageBox.Show(v_intImageTotalCount.ToString());
                if (p_dbTableFilePath != null && p_dbTableFilePath.Rows.Count > 0)
                {
                    MessageBox.Show("@2");

                    Inf_clsPACS_QuerySvc svcQuery = clsServiceProxyFactory.Create<Inf_clsPACS_QuerySvc>();

                    int v_intUploadImageIndex = 1;
                    bool v_blnIsConnectionBroken = false;

                    for (int i = 0; i < p_dbTableFilePath.Rows.Count; i++)
                    {
                        // Before each image, the file service endpoint is cut back to end at
                        // ".svc" and checked. If it cannot be reached, the loop stops and the
                        // connection-lost message is shown below.
                        if (!DownFileHelper.CheckWebStatus(string.Format("{0}.svc", SfsImageUpload.Endpoint.Address.Uri.ToString().Substring(0, SfsImageUpload.Endpoint.Address.Uri.ToString().IndexOf(".svc")))))
                        {
                            v_blnIsConnectionBroken = true;
                            break;
                        }

                        string p_strImageUID = p_dbTableFilePath.Rows[i]["IMAGEUID_VCHR"].ToString();
                        string p_strImagePath = p_dbTableFilePath.Rows[i]["FILENAME_VCHR"].ToString();
                        string p_strServerRelativePath = p_dbTableFilePath.Rows[i]["FILESERVERRELATIVEPATH_VCHR"] != DBNull.Value ? p_dbTableFilePath.Rows[i]["FILESERVERRELATIVEPATH_VCHR"].ToString() : string.Empty;

                        // Rows whose local file does not exist are skipped with no message. An
                        // image that already has a .zip beside it is not zipped again.
                        if (File.Exists(p_strImagePath))
                        {

                            string p_strImagePath_Zip = p_strImagePath + ".zip";
                            if (!File.Exists(p_strImagePath_Zip))
                            {
                                objFrmWSLeft.Invoke(new Action(() =>
                                {
                                    MessageBox.Show("@1");
                                    p_frmTipsForm.OnChangeTipsEventHandler(string.Format("正在压缩第{0}张图片...", v_intUploadImageIndex));
                                }));
                                try
                                {
                                    // Compression level 9 with a 4096-byte buffer.
                                    ZipHelper.ZipFile(p_strImagePath
                                        , p_strImagePath_Zip
                                        , 9
                                        , 4096);
                                }
                                catch (Exception e)
                                {
                                    // The partial zip is removed and the user is told. This
                                    // image is then skipped and the next one is processed.
                                    File.Delete(p_strImagePath_Zip);
                                    objFrmWSLeft.Invoke(new Action(() =>
                                    {
                                        MessageBox.Show("压缩第" + v_intUploadImageIndex + "张图片失败，请重试。");
                                    }));
                                    continue;
                                }

                            }


                            // The counter goes up only for images that reach the hash step, so the
                            // progress text shows the count minus one.
                            v_intUploadImageIndex++;//目前上传的图像数量

                            string p_strHashValue = m_strGetHashValue(p_strImagePath_Zip);
                            string p_strReceiveHashValue = string.Empty;
                            string p_strReceiveFilePath = string.Empty;
                            // The server path is the stored relative path if there is one.
                            // Otherwise it is the zip path from "DcmImageArchive" on. Either way
                            // the hjalriria ID folder is put in front. For example,
                            // "D:\Img\DcmImageArchive\a\b.dcm.zip" with hjalriria "H1" becomes
                            // "H1\DcmImageArchive\a\b.dcm.zip". A zip path without that folder
                            // name makes Substring throw, which ends the whole loop in the catch
                            // below.
                            if (!string.IsNullOrWhiteSpace(p_strServerRelativePath))
                                p_strReceiveFilePath = p_strServerRelativePath;
                            else
                                p_strReceiveFilePath = p_strImagePath_Zip.Substring(p_strImagePath_Zip.IndexOf("DcmImageArchive"));
                            p_strReceiveFilePath = m_strHjalririaID + "\\" + p_strReceiveFilePath;

                            // The server returns its hash for that path. A non-empty hash that
                            // differs first clears the server's record for the image. An empty or
                            // different hash leads to a full upload, and a matching hash skips the
                            // file.
                            p_strReceiveHashValue = SfsImageUpload.CompareFileHashValue(p_strReceiveFilePath, p_strHashValue);
                            if (!string.IsNullOrWhiteSpace(p_strReceiveHashValue) && !p_strReceiveHashValue.Equals(p_strHashValue))
                            {
                                svcQuery.m_lngClearServerFileDataInfo(p_strImageUID, p_strReportID, p_strStudyDesc, p_strImagePath, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                            }

                            if (string.IsNullOrWhiteSpace(p_strReceiveHashValue) || !p_strReceiveHashValue.Equals(p_strHashValue))
                            {
                                p_FStream = new FileStream(p_strImagePath_Zip, FileMode.Open, FileAccess.Read);
                                long p_lngFileLagth = p_FStream.Length;
                                long intTotalNumber = 1;
                                // The chunk count is the file length divided by the chunk size,
                                // rounded up. For example, 25000 bytes with 10240-byte chunks
                                // leave a remainder of 4520, so there are 3 chunks and the last
                                // holds 4520 bytes. A file shorter than one chunk is sent in one
                                // piece of its own size.
                                if (p_lngFileLagth < p_intByte)
                                    p_intByte = System.Convert.ToInt32(p_lngFileLagth);
                                else
                                {
                                    long p_lngRemainder = p_lngFileLagth % p_intByte;
                                    if (p_lngRemainder == 0)   //整除
                                        intTotalNumber = p_lngFileLagth / p_intByte;
                                    else
                                        intTotalNumber = p_lngFileLagth / p_intByte + 1;
                                }
                                // p_count and p_actCount keep the planned and sent chunk counts of
                                // the file in progress. The finally block compares them.
                                p_count = intTotalNumber;

                                long intDoCount = 0;
                                int intPosition = 0;
                                bool IsLastPack = false;
                                long intLittlePage = p_intByte;
                                long p_lngBytesCopied = 0;

                                

                                double v_dblTotalKBSize = Math.Round(Convert.ToDouble(p_lngFileLagth) / 1024, 2);
                                double v_dblCopiedKBSize = 0;

                                while (intPosition < p_lngFileLagth)    //Stream没有读完执行
                                {
                                    // The last chunk's buffer is sized to the bytes that are left,
                                    // so no padding is sent.
                                    if (intDoCount == intTotalNumber - 1)
                                        intLittlePage = p_lngFileLagth - intDoCount * p_intByte;

                                    p_ByteArray = new byte[intLittlePage];
                                    //将流写入到byte数组中：intPosition文件流当前位置，byte数组
                                    intPosition += p_FStream.Read(p_ByteArray, 0, (intDoCount == intTotalNumber - 1) ? Convert.ToInt32(p_lngFileLagth - intDoCount * p_intByte) : p_intByte);
                                    p_FStream.Flush();
                                    intDoCount++;    //包加1
                                    p_actCount = intDoCount;
                                    //把当前文件的流放到采有的byte数组中传到服务器上

                                    SfsImageUpload.UploadFiles(IsLastPack, intDoCount == 1 ? true : false, p_strImageUID, p_ByteArray, p_strReceiveFilePath);

                                    p_lngBytesCopied += intLittlePage;
                                    // The percent is rounded to two places and padded to two
                                    // decimals, so 33.3 shows as "33.30" and 100 as "100.00".
                                    double v_dblPercent = Math.Round((p_lngBytesCopied * 100d) / p_lngFileLagth, 2);
                                    string v_strPercent = v_dblPercent.ToString();
                                    if (v_strPercent.Contains("."))
                                    {
                                        if (v_strPercent.Split('.')[1].Length < 2)
                                            v_strPercent += "0";
                                    }else v_strPercent += ".00";

                                    v_dblCopiedKBSize = Math.Round(Convert.ToDouble(intPosition) / 1024, 2);



                                    objFrmWSLeft.Invoke(new Action(() =>
                                    {
                                        p_frmTipsForm.OnChangeTipsEventHandler(string.Format("正在上传第{0}张图片({1}/{2}KB [{3}%])...", v_intUploadImageIndex - 1, v_dblCopiedKBSize, v_dblTotalKBSize, v_strPercent));
                                    }));
                                }

                                // After the last chunk, the server path is recorded against the
                                // image UID and report.
                                svcQuery.m_lngUpdateServerFileDataInfo(p_strImageUID, p_strReportID, p_strStudyDesc, p_strImagePath, p_strReceiveFilePath, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

                                if (p_FStream != null)
                                {
                                    p_FStream.Close();
                                    p_FStream.Dispose();
                                    p_FStream = null;
                                }
                            }
                        }
                    }
                    // When the connection check broke the loop, the tips form is disposed and the
                    // method returns before the completion message.
                    if (v_blnIsConnectionBroken)
                    {

                        MessageBox.Show("与文件服务器的连接已断开，无法将本地图像上传到服务器，请在网络畅通后重新操作.2");
                        if (p_frmTipsForm != null)
                        {
                            p_frmTipsForm.Dispose();
                            p_frmTipsForm = null;
                        }
                        return;
                    }
                    MessageBox.Show("图像已上传完毕");
                }

            }
            catch (Exception ex)
            {

                p_strUploadMessage = ex.ToString();
                MessageBox.Show("图像上传失败，请重试。" + Environment.NewLine + ex.Message);


            }
            finally
            {

                // If the endpoint cannot be reached afterwards, a second connection message is
                // shown when the row and chunk counters do not match.
                if (!DownFileHelper.CheckWebStatus(string.Format("{0}.svc", SfsImageUpload.Endpoint.Address.Uri.ToString().Substring(0, SfsImageUpload.Endpoint.Address.Uri.ToString().IndexOf(".svc")))))
                {
                    if (p_iRowError != p_dbTableFilePath.Rows.Count || p_count != p_actCount)
                        MessageBox.Show("与文件服务器的连接已断开，无法将本地图像上传到服务器，请在网络畅通后重新操作.3");
                }

                // The tips form and any stream left open by an exception are closed and disposed
                // on every path, including after the early return.
                if (p_frmTipsForm != null)
                {
                    CloseTipsForm(p_frmTipsForm);
                    p_frmTipsForm.Dispose();
                    p_frmTipsForm = null;
                }

                p_svc = null;

                if (p_dbTableFilePath != null)
                {
                    p_dbTableFilePath.Dispose();
                    p_dbTableFilePath = null;
                }
                if (p_FStream != null)
                {
                    p_FStream.Close();
                    p_FStream.Dispose();
                    p_FStream = null;
                }

            }

        }
        ///生成文件的哈希值
        string m_strGetHashValue(string p_strSource_File_Path)
        {
            // Returns null when the file does not exist. Read or hash errors are rethrown to the
            // caller.
            string p_strReturnValue = null;
            if (File.Exists(p_strSource_File_Path))
            {
                byte[] p_ByteArray = null;
                byte[] p_md5Array = null;
                FileStream p_FStream = null;
                StringBuilder p_objSb = null;
                try
                {
                    p_FStream = new FileStream(p_strSource_File_Path, FileMode.Open, FileAccess.Read);
                    // The whole file is read into memory at once. A length above int range makes
                    // int.Parse throw.
                    int intMax = int.Parse(p_FStream.Length.ToString());
                    p_ByteArray = new byte[intMax];
                    int p_intReadLen = p_FStream.Read(p_ByteArray, 0, intMax);
                    p_FStream.Close();
                    p_FStream.Dispose();
                    p_FStream = null;
                    p_md5Array = (new MD5CryptoServiceProvider()).ComputeHash(p_ByteArray);
                    p_objSb = new StringBuilder(p_md5Array.Length * 3);
                    // Each MD5 byte is appended as its decimal number with no separator or
                    // padding, so bytes 5 and 200 give "5200". The server has to build its hash
                    // string the same way for the comparison to match.
                    for (int i = 0; i < p_md5Array.Length; i++)
                    {
                        p_objSb.Append(p_md5Array[i]);
                    }
                }
                catch (Exception ex)
                {

                    throw ex;
                }
                finally
                {
                    if (p_FStream != null)
                    {
                        p_FStream.Close();
                        p_FStream.Dispose();
                        p_FStream = null;
                    }

                    p_md5Array = null;

                    if (p_objSb != null)
                    {
                        p_strReturnValue = p_objSb.ToString().Trim();
                        p_objSb = null;
                    }

                    p_ByteArray = null;
                }
            }
            return p_strReturnValue;

        }

        public void CloseTipsForm(frmTipsForm v_frmTipsForm)
        {
            objFrmWSLeft.Invoke(new Action(() =>
            {
                // Open forms are walked from the end because closing a form removes it from
                // Application.OpenForms. Every open frmTipsForm is closed, not just the one passed
                // in.
                for (int i = Application.OpenForms.Count - 1; i >= 0; i--)
                {
                    frmTipsForm v_frmOpenTips = Application.OpenForms[i] as frmTipsForm;
                    if (v_frmOpenTips == null)
                        continue;
                    // The flag is set to true before each Close.
                    v_frmOpenTips.m_blnCanCloseForm = true;
                    v_frmOpenTips.Close();//如果没有正常关闭则调用Close方法
                    v_frmOpenTips.Dispose(); //释放
                }

                if (v_frmTipsForm != null)
                {
                    v_frmTipsForm.m_blnCanCloseForm = true;
                    v_frmTipsForm.Close();//如果没有正常关闭则调用Close方法
                    v_frmTipsForm.Dispose(); //释放
                    // Setting the parameter to null changes only the local copy and not the
                    // caller's variable.
                    v_frmTipsForm = null;

                }
            }));


        }
    }



    /// <summary>
    /// 供ComboBox使用，第一个为名称，第二个为值
    /// </summary>
    class PairCC
    {
        /// <summary>
        /// ToString returns Name, so a ComboBox shows the name while ID holds the value.
        /// </summary>
        public string Name;
        public string ID;

        public PairCC(string p_name, string p_id)
        {
            Name = p_name;
            ID = p_id;
        }

        public override string ToString()
        {
            return Name;
        }

    }

    class QueryPair
    {
        /// <summary>
        /// The constructor sets both the value and the flag, replacing these defaults.
        /// </summary>
        public string strValue = "";
        public bool bNeedAssign = false;


        public QueryPair(string p_strValue, bool p_needAssign)
        {
            strValue = p_strValue;
            bNeedAssign = p_needAssign;
        }
    }

}
