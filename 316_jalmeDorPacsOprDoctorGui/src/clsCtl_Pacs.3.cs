/*
 * Builds report-state filters, loads DICOM series and thumbnails, and reads or updates viewing
 * counts and report-written state for the doctor workstation's left pane, objFrmWSLeft. A patient
 * row in dtPatientInfo drives mthQuerySerialInfo, which appends that row's series to m_lsvSerial,
 * fills the description boxes and selects the first series. mthQueryImageInfo then reads the
 * selected series rows back from their Tags and fills m_lsvImages, m_lstCurrentImage, imageLst and
 * the shared image dictionary with thumbnails. Full image bytes come from clsImageFileManager,
 * either called directly or through a dynamically loaded assembly on a worker thread that writes
 * into lstImage under objlock. Lists of datasets come from the query service by UID.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Reflection;
using System.IO;
using System.Xml.Serialization;
using System.Drawing;

using jalmeDor.Pub.Utility;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Gui;
using static jalmeDor.Base.Control.ctlRichTextBox;

using jalmeDor.Pacs.ValueObject;
using jalmeDor.Pacs.Control.Dicom_Ex.Gui;
using jalmeDor.Pacs.Opr.Doctor.Svc;
using jalmeDor.Base.Global;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;
using jalmeDor.Pacs.Control.Gui;
using jalmeDor.Pub.FileProcessingLib;
using jalmeDor.Pacs.Base.Gui;


namespace jalmeDor.Pacs.Opr.Doctor.Gui
{
    /// <summary>
    /// 影像诊断控制器(具体控制器根据不同部位实现影像报告相关接口)
    /// </summary>
    public partial class clsCtl_Pacs : clsController_Base
    {
        /// <summary>
        /// 设置审核状态改变查询语句条件
        /// </summary>
        /// <param name="strSQL">查询语句</param>
        /// <returns>返回修改后的查询语句</returns>
        private string m_mthSetReportStateSql(string strSQL)
        {

            // blnIsSZ picks between two label sets. In the true branch, five labels each map to
            // their own STATUS value. The false branch has no "保存" or "退审" case, and it folds
            // STATUS '1' and '0' together under "待审". Each added condition starts with AND, so the
            // incoming query must already have a WHERE clause and use the aliases ip and topbo.
            if (blnIsSZ)
            {
                // Matching uses the untrimmed Text and must be exact. Any label without a case
                // leaves both strSQL and the Tag unchanged. Each case stores the trimmed label in
                // Tag so later code can read the active filter.
                switch (objFrmWSLeft.cboReportState.Text)
                {
                    case "保存":
                        objFrmWSLeft.cboReportState.Tag = objFrmWSLeft.cboReportState.Text.Trim();
                        strSQL += " AND ip.STATUS = '0'";
                        break;
                    case "待审":
                        objFrmWSLeft.cboReportState.Tag = objFrmWSLeft.cboReportState.Text.Trim();
                        strSQL += " AND ip.STATUS = '1'";
                        break;
                    case "审核":
                        objFrmWSLeft.cboReportState.Tag = objFrmWSLeft.cboReportState.Text.Trim();
                        strSQL += " AND ip.STATUS='2'";
                        break;
                    case "已作废":
                        objFrmWSLeft.cboReportState.Tag = objFrmWSLeft.cboReportState.Text.Trim();
                        strSQL += " AND ip.STATUS='3'";
                        break;
                    case "退审":
                        objFrmWSLeft.cboReportState.Tag = objFrmWSLeft.cboReportState.Text.Trim();
                        strSQL += " AND ip.STATUS = '4'";
                        break;
                    // "全部" adds no condition and sets Tag to null, so readers of the Tag see no
                    // active state filter.
                    case "全部":
                        objFrmWSLeft.cboReportState.Tag = null;
                        break;
                    // "待写" does not test ip.STATUS; it keeps rows with no joined report, where
                    // topbo.reportid is null.
                    case "待写":
                        objFrmWSLeft.cboReportState.Tag = objFrmWSLeft.cboReportState.Text.Trim();
                        strSQL += " and topbo.reportid is null";
                        break;
                }
            }
            else
            {
                switch (objFrmWSLeft.cboReportState.Text)
                {
                    case "审核":
                        objFrmWSLeft.cboReportState.Tag = objFrmWSLeft.cboReportState.Text.Trim();
                        strSQL += " AND ip.STATUS='2'";
                        break;
                    case "待审":
                        objFrmWSLeft.cboReportState.Tag = objFrmWSLeft.cboReportState.Text.Trim();
                        // Example: when blnIsSZ is false and the label is "待审", " AND ip.STATUS in
                        // ('1','0')" is appended, so saved and pending reports appear in one list.
                        strSQL += " AND ip.STATUS in ('1','0')";
                        break;
                    case "已作废":
                        objFrmWSLeft.cboReportState.Tag = objFrmWSLeft.cboReportState.Text.Trim();
                        strSQL += " AND ip.STATUS='3'";
                        break;
                    case "全部":
                        objFrmWSLeft.cboReportState.Tag = null;
                        break;
                    case "待写":
                        objFrmWSLeft.cboReportState.Tag = objFrmWSLeft.cboReportState.Text.Trim();
                        strSQL += " and topbo.reportid is null";
                        break;
                }
            }


            return strSQL;
        }

        /// <summary>
        /// 设置影像标记
        /// </summary>
        public void SetImageFlag()
        {
            // mthQuerySerialInfo runs for every visible grid row. Each call also appends that
            // row's series to m_lsvSerial and rewrites the description boxes, so after the loop
            // those boxes show the last row's data. Only column 1 of rows with at least one series
            // is coloured.
            for (int i = 0; i < objFrmWSLeft.dgvPatientInfo.RowCount; i++)
            {
                //查询数据库是否有该记录
                if (mthQuerySerialInfo(i) > 0)
                {
                    //设置单元格的颜色
                    objFrmWSLeft.dgvPatientInfo[1, i].Style.BackColor = Color.Red;
                }
            }

        }

        /// <summary>
        /// 线程池方式获取图片数据
        /// </summary>
        public void m_objGetDicomDataEx(object FilePath)
        {
            // Used as a thread-pool callback, so the path arrives as object. The result goes into
            // the shared lstImage and not to the caller.
            byte[] objImage = null;
            System.Collections.Generic.Dictionary<string, string> lstImageUID;
            long intReturnValue = 0;
            string p_strFilePath = (string)FilePath;

            // The selected patients come from the m_lsvImages selection. The UID map returned
            // through the out parameter is not used here.
            Dictionary<string, clsPatientInfo> lstPatientInfo =
                m_lstGetSelectedImage(objFrmWSLeft.m_lsvImages, out lstImageUID);

            foreach (string key in lstPatientInfo.Keys)
            {
                // With an empty path no load is tried, so the success test below fails for every
                // key and the method ends without adding anything.
                if (!string.IsNullOrEmpty(p_strFilePath))
                {
                    string p_strFilePath1 = Application.StartupPath + @"\Pacs.Opr.File.Gui.dll";
                    // If the file-manager assembly is missing from the startup folder, the method
                    // returns at once and gets no image.
                    if (File.Exists(p_strFilePath1) == false)
                    {
                        return;
                    }
                    Assembly Asm = null;
                    Asm = Assembly.LoadFile(p_strFilePath1);

                    try
                    {
                        // The type is created by name from the loaded assembly and called through
                        // dynamic. If the type is not found, CreateInstance returns null and the
                        // call throws a binder exception. That exception, like any thrown by
                        // m_lngGetImage, is logged and the loop moves to the next key.
                        dynamic objImageFileManager = Asm.CreateInstance("jalmeDor.Pacs.Opr.File.Gui.clsImageFileManager");

                        intReturnValue = objImageFileManager.m_lngGetImage(key, p_strFilePath, out objImage);

                    }
                    catch (Exception exp)
                    {
                        clsLogText objLogText = new clsLogText();
                        objLogText.LogDetailError(exp, true);
                    }
                }
                // The first key that yields a positive return code and non-null bytes wins. Its
                // bytes are stored under the file path, and the method stops trying the remaining
                // keys.
                if (intReturnValue > 0 && objImage != null)
                {
                    // The lock serialises writers on different pool threads that share lstImage.
                    lock (objlock)
                    {
                        lstImage.Add(p_strFilePath, objImage);
                    }
                    return;
                }
            }
        }
        /// <summary>
        /// 最新获取单张数据
        /// </summary>
        /// <param name="p_strImageUID"></param>
        /// <param name="p_strFilePath"></param>
        /// <returns></returns>
        public object m_objGetDicomData(string p_strImageUID, string p_strFilePath)
        {
            // Same download as the threaded variant, but it references clsImageFileManager
            // directly and returns the bytes instead of storing them. It returns null when the
            // path is empty, the call fails, or no bytes come back.
            byte[] objImage = null;
            long intReturnValue = 0;

            if (!string.IsNullOrEmpty(p_strFilePath))
            {
                try
                {
                    clsImageFileManager objImageFileManager = new clsImageFileManager();
                    clsLogText objLogs = new clsLogText();
                    // The UID and path are written at warning level before the call, so a failed
                    // download can be traced to its inputs.
                    objLogs.Log2FileWarn(p_strImageUID);
                    objLogs.Log2FileWarn(p_strFilePath);
                    intReturnValue = objImageFileManager.m_lngGetImage(p_strImageUID, p_strFilePath, out objImage);

                }
                catch (Exception ex)
                {
                    // Only a fixed message is logged here and the exception details are dropped.
                    // The caller sees only the null return.
                    clsLogText Objex = new clsLogText();
                    Objex.Log2FileWarn("下载图片异常");
                }
            }
            if (intReturnValue > 0 && objImage != null)//只要有一次成功下载 直接退出
            {
                return objImage;
            }

            return null;
        }
        /// <summary>
        /// 最新方法获取图像  根据序列uid获取数据
        /// </summary>
        /// <param name="p_lstImageUID"></param>
        /// <param name="intGetFlag"></param>
        /// <returns></returns>
        public List<object> m_objGetDicomData(List<string> p_lstImageUID, int intGetFlag)
        {
            // A null UID list yields an empty list and no service call. The result holds the
            // M_objDicomDataSet object of every dataset in the order the groups return them.
            List<object> objImageList = new List<object>();
            if (p_lstImageUID == null)
            {
                return objImageList;
            }
            Inf_clsPACS_QuerySvc objServiceQuery = clsServiceProxyFactory.Create<Inf_clsPACS_QuerySvc>();
            string[] ImageUid = p_lstImageUID.ToArray();
            try
            {

                if (ImageUid != null)
                {
                    //如果序列内数据小于30 则可以一次性获取多张图片大概200多M 否则会获取异常
                    if (intGetFlag == 1)
                    {
                        for (int i = 0; i < ImageUid.Length; i++)
                        {
                            clsDicomDataSetsGroup objDicomDataSetsGroup;
                            string strImageUID = ImageUid[i];
                            if (string.IsNullOrEmpty(strImageUID))
                            {
                                continue;
                            }
                            // The return code is not checked; only whether the out group is null
                            // decides whether the UID is skipped.
                            long lngReturn = objServiceQuery.m_lngGetDicomDataSets(strImageUID, out objDicomDataSetsGroup,
                                clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                            if (objDicomDataSetsGroup == null)
                            {
                                continue;
                            }
                            foreach (clsDicomDataSet item in objDicomDataSetsGroup.m_objDicomDataSetsArr)
                            {
                                objImageList.Add(item.M_objDicomDataSet);
                            }
                        }
                    }
                    else
                    {
                        clsDicomDataSetsGroup[] objDicomDataSetsGroupArr;
                        // In batch mode, a null group array ends the method with an empty list,
                        // even when several UIDs were asked for.
                        long lngReturn = objServiceQuery.m_lngGetDicomDataSets(ImageUid, out objDicomDataSetsGroupArr,
                                clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                        if (objDicomDataSetsGroupArr == null)
                        {
                            return objImageList;
                        }
                        foreach (clsDicomDataSetsGroup group in objDicomDataSetsGroupArr)
                        {
                            foreach (clsDicomDataSet dataset in group.m_objDicomDataSetsArr)
                            {
                                objImageList.Add(dataset.M_objDicomDataSet);
                            }
                        }
                    }
                 

                }
            }
            catch (Exception ex)
            {

                // Service errors are not handled here; the rethrow passes them to the caller
                // unchanged.
                throw;
            }

            return objImageList;
        }

        #region 初始化事件
        /// <summary>
        /// Maps a grid row to its dtPatientInfo row, queries that row's series and appends them to
        /// m_lsvSerial. It then fills the examine text boxes from the same patient row and returns
        /// the number of series found.
        /// </summary>
        public int mthQuerySerialInfo(int rowIndex)
        {
            rowIndex = m_intGetDataTableIndex(rowIndex);
            int counts = 0;

            DataRow row = dtPatientInfo.Rows[rowIndex];
            string strPacsFlag = row["category_name_vchr"].ToString().Trim();
            string strOrderNo = row["ORDER_NO_VCHR"].ToString().Trim();
            string strStudyUID = row["STUDYUID"].ToString().Trim();
            string scheprostepid_chr = row["scheprostepid_chr"].ToString().Trim();
            // The first two characters of the step id are replaced with "00". For example,
            // "AB1234" becomes "001234". An id shorter than two characters makes Substring throw.
            scheprostepid_chr = "00" + scheprostepid_chr.Substring(2, scheprostepid_chr.Length - 2);
            // Convert.ToDateTime throws on DBNull, so every patient row must carry a check date
            // before this method runs.
            DateTime dtmStudyDate = Convert.ToDateTime(row["CHECK_DATE_DAT"]);
            string checkdate = row["CHECK_DATE_DAT"].ToString().Trim();
            DataTable dtSerialInfo = null;
            clsDcl_PACS objPacs = new clsDcl_PACS();
            long lresult = 0;
            // Branches are tested in order: the Hk derive version, then the Cp or Rjh setting,
            // then CT or MR category, then the default. The step-id query is tried first, except
            // for CT and MR. When it returns an empty but non-null table, the code falls back to
            // the order-and-date query. A null table is not retried.
            if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.Hk))
            {
                // The date-based queries use the check date of this row.
                lresult = objPacs.m_lngGetDicomSerialsBYSid(scheprostepid_chr, strPacsFlag, strOrderNo, checkdate, out dtSerialInfo);
                // buttonXP4 is enabled only while the step-id query is the one that found rows.
                // Every fallback disables it. In the Cp or Rjh branch a successful step-id query
                // leaves the button as it was.
                objFrmWSLeft.buttonXP4.Enabled = true;
                if (dtSerialInfo != null && dtSerialInfo.Rows.Count == 0)
                {
                    lresult = objPacs.m_lngGetDicomSerials(strPacsFlag, strOrderNo, checkdate, out dtSerialInfo);
                    objFrmWSLeft.buttonXP4.Enabled = false;
                }
            }
            else if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.Cp || clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.Rjh)
            {
                lresult = objPacs.m_lngGetDicomSerialsBYSidcp(scheprostepid_chr, strPacsFlag, strOrderNo, out dtSerialInfo);
                if (dtSerialInfo != null && dtSerialInfo.Rows.Count == 0)
                {
                    lresult = objPacs.m_lngGetDicomSerials(strPacsFlag, strOrderNo, checkdate, out dtSerialInfo);
                    objFrmWSLeft.buttonXP4.Enabled = false;
                }
            }
            else if (strPacsFlag == "CT" || strPacsFlag == "MR")
            {
                lresult = objPacs.m_lngGetDicomSerials(strPacsFlag, strOrderNo, checkdate, out dtSerialInfo);
                objFrmWSLeft.buttonXP4.Enabled = false;
            }
            else
            {
                lresult = objPacs.m_lngGetDicomSerialsBYSid(scheprostepid_chr, strPacsFlag, strOrderNo, checkdate, out dtSerialInfo);
                objFrmWSLeft.buttonXP4.Enabled = true;
                if (dtSerialInfo != null && dtSerialInfo.Rows.Count == 0)
                {
                    lresult = objPacs.m_lngGetDicomSerials(strPacsFlag, strOrderNo, checkdate, out dtSerialInfo);
                    objFrmWSLeft.buttonXP4.Enabled = false;
                }
            }

            if (dtSerialInfo == null)
            {
                counts = 0;
            }
            else
            {
                // The return value is the series row count from whichever query ran last; an
                // absent table counts as zero.
                counts = dtSerialInfo.Rows.Count;
            }
            if (dtSerialInfo != null)
            {
                // The table is copied into a new DataTable with the same rows before the ListView
                // is built from it.
                DataView view = dtSerialInfo.AsDataView();
                dtSerialInfo = view.ToTable();
            }
            #region 添加ListView
            if (dtSerialInfo != null && dtSerialInfo.Rows.Count > 0)
            {
                // Items are built into one array and added with a single AddRange call.
                // m_lsvSerial is not cleared here, so repeated calls append to what is already
                // listed.
                ListViewItem[] Items = new ListViewItem[dtSerialInfo.Rows.Count];
                for (int i = 0; i < dtSerialInfo.Rows.Count; i++)
                {
                    row = dtSerialInfo.Rows[i];
                    ListViewItem Item = new ListViewItem();

                    // Item text is the series number, or empty when null. The two subitems are
                    // "yyyy-MM-dd HH:mm:ss" and the description, and both are blank unless study
                    // date and time are both present.
                    if (row["SERIESNUMBER"] != DBNull.Value)
                    {
                        Item.Text = row["SERIESNUMBER"].ToString().Trim();
                    }
                    else
                    {
                        Item.Text = "";
                    }
                    string strExaminedate = "";
                    string strExaminetime = "";
                    if ((row["studydate"] != DBNull.Value) && (row["studytime"] != DBNull.Value))
                    {
                        strExaminedate = Convert.ToDateTime(row["studydate"]).ToString("yyyy-MM-dd");//2014-09-19
                        strExaminetime = Convert.ToDateTime(row["studytime"]).ToString("HH:mm:ss");
                        string strtime = strExaminedate + " " + strExaminetime;
                        Item.SubItems.Add(strtime);
                        Item.SubItems.Add(row["SERIESDESCRIPTION"].ToString());
                    }
                    else
                    {
                        Item.SubItems.Add("");
                        Item.SubItems.Add("");
                    }
                    // The series DataRow is kept in Tag; mthQueryImageInfo reads modality, patient
                    // id, date and series uid back from it.
                    Item.Tag = row;
                    Items[i] = Item;
                }
                objFrmWSLeft.m_lsvSerial.Items.AddRange(Items);

            }
            #endregion
            // row was reused inside the series loop, so it is reset to the patient row before the
            // text fields are filled. When MODIFYDATE is set, the clinic-examine text is shown;
            // otherwise the diagnosis text is shown.
            row = dtPatientInfo.Rows[rowIndex];
            //临床检查描述
            if (dtPatientInfo.Rows[rowIndex]["MODIFYDATE"] != DBNull.Value)
            {
                objFrmWSLeft.m_txtExamineDescSimple.Text = row["CLINICEXAMINE"].ToString();
            }
            else
            {
                objFrmWSLeft.m_txtExamineDescSimple.Text = row["CLINICDIANOSE_VCHR"].ToString();
            }
            string szExamineDesc;
            string szExamineDescSuper;
            // The plain and XML columns are passed in pairs, first the examine description and
            // then the examine prompt. The two outputs of each pair set the first and second rich
            // text box.
            clsXmlTool.s_strGetRightandSuper(row["EXAMINEDESC"].ToString(), row["EXAMINEDESCXML"].ToString(), out szExamineDesc, out szExamineDescSuper);
            objFrmWSLeft.ctlRichTextBox1.m_mthSetNewText(szExamineDesc, szExamineDescSuper);

            clsXmlTool.s_strGetRightandSuper(row["EXAMINEPROMPT"].ToString(), row["EXAMINEPROMPTXML"].ToString(), out szExamineDesc, out szExamineDescSuper);
            objFrmWSLeft.ctlRichTextBox2.m_mthSetNewText(szExamineDesc, szExamineDescSuper);


            clsLogText objLogText = new clsLogText();
            objLogText.LogError("Begin Select serial");

            // When series exist, only the first list item is selected; with an empty list nothing
            // is selected.
            if (objFrmWSLeft.m_lsvSerial.Items.Count > 0)
            {
                objFrmWSLeft.m_lsvSerial.Items[0].Selected = true;
            }

            objLogText.LogError("End Select serial \n");


            return counts;
        }
        #endregion
        /// <summary>
        /// 将Byte数组格式的图像转换为Image图像格式
        /// </summary>
        /// <param name="p_bytImage">Byte数组格式的图像</param>
        /// <returns>Image格式图像</returns>
        private System.Drawing.Image m_mthConvertByte2Image(byte[] p_bytImage)
        {
            System.Drawing.Image objImage = null;
            // A null array gives a null image. The stream is left open because a GDI+ Bitmap built
            // from a stream needs that stream for the bitmap's whole lifetime. Bytes that are not
            // an image make the Bitmap constructor throw.
            if (p_bytImage != null)
            {
                MemoryStream objMemoryStrean = new MemoryStream(p_bytImage);
                objImage = new System.Drawing.Bitmap((Stream)objMemoryStrean);

            }

            return objImage;
        }
        /// <summary>
        /// 取序列内所有图片，图片列表不加载大图， 双击显示大图
        /// </summary>
        /// <returns>图像检查数据集</returns>
        public int mthQueryImageInfo()
        {
            // Returns 0 without changes while a series load is in progress or a double-click
            // select-all is pending. Otherwise it rebuilds the thumbnail list for the selected
            // series and returns the number of image rows queried.
            int counts = 0;
            if (objFrmWSLeft.m_blnIsProcessingForSerial)
            {
                return counts;
            }
            //看图工具界面双击序列，然后立马切换序列，双击全选不选择当前序列而直接把第一个序列全选
            if (m_blnDobuleClickSelAllImage)
            {
                return counts;
            }
            #region
            if (objFrmWSLeft.m_lsvSerial.SelectedItems.Count > 0)
            {
                // The thumbnail ListView and its ImageList are cleared together, so image indexes
                // assigned below start again from zero.
                objFrmWSLeft.m_lsvImages.Items.Clear();
                objFrmWSLeft.imageLst.Images.Clear();
                int index = 0;
                System.Collections.Generic.List<ListViewItem> Items = new System.Collections.Generic.List<ListViewItem>();
                System.Collections.Generic.List<ListViewItem> itemsCopy = new System.Collections.Generic.List<ListViewItem>();
                clsDcl_PACS objPacs = new clsDcl_PACS();
                DataRow serRow = null;
                DataRow imgRow = null;
                // One patient-info object, built from the current report, is shared by every image
                // row loaded in this call.
                clsPatientInfo objpInfo = new clsPatientInfo(m_objCurrentReportDataInfo.m_strPatientName, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR, m_objCurrentReportDataInfo.m_strPatientSex);
                objpInfo.Age = m_objCurrentReportDataInfo.m_strPatientAge;
                string examinedate = "";
                clsLogText log = new clsLogText();
                log.LogError("Start getting images 开始加载缩略图");

                serRow = (DataRow)objFrmWSLeft.m_lsvSerial.SelectedItems[0].Tag;
                string modality = serRow["modality"].ToString().Trim();
                string patientId = serRow["patientid"].ToString().Trim();
                string strExaminedate = "";
                string strExaminetime = "";
                string seriesId = "";
                // The date and time come from the first selected series. If either is null,
                // examinedate stays empty, and only series with a null study date pass the date
                // filter below.
                if ((serRow["studydate"] != DBNull.Value) && (serRow["studytime"] != DBNull.Value))
                {
                    strExaminedate = Convert.ToDateTime(serRow["studydate"]).ToString("yyyy-MM-dd");//2014-09-19
                    strExaminetime = Convert.ToDateTime(serRow["studytime"]).ToString("HH:mm:ss");
                    examinedate = strExaminedate;
                }
                // The array is sized to the whole selection. Slots for skipped series keep the
                // default 0.
                decimal[] seriesnumber = new decimal[objFrmWSLeft.m_lsvSerial.SelectedItems.Count];
                for (int i = 0; i < objFrmWSLeft.m_lsvSerial.SelectedItems.Count; i++)
                {
                    if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.Hk))
                    {
                        // In these branches the body runs only for the first selected series.
                        if (objFrmWSLeft.m_lsvSerial.SelectedItems[i].Index != objFrmWSLeft.m_lsvSerial.SelectedItems[0].Index)
                            continue;
                    }
                    else if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.Cp)
                    {
                        if (objFrmWSLeft.m_lsvSerial.SelectedItems[i].Index != objFrmWSLeft.m_lsvSerial.SelectedItems[0].Index)
                            continue;
                    }
                    else if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.Rjh)
                    {
                        if (objFrmWSLeft.m_lsvSerial.SelectedItems[i].Index != objFrmWSLeft.m_lsvSerial.SelectedItems[0].Index)
                            continue;
                    }
                    else if (strSetting7008 == "0")
                    {
                        if (objFrmWSLeft.m_lsvSerial.SelectedItems[i].Index != objFrmWSLeft.m_lsvSerial.SelectedItems[0].Index)
                            continue;
                    }

                    // The row is taken from the selected series at position i.
                    DataRow row = objFrmWSLeft.m_lsvSerial.SelectedItems[i].Tag as DataRow;
                    string rowstudydate = row["studydate"] == DBNull.Value ? "" : Convert.ToDateTime(row["studydate"]).ToString("yyyy-MM-dd");
                    // Series from a different study date than the first selected one are left out
                    // of the query.
                    if (examinedate != rowstudydate)
                        continue;
                    // Builds a quoted, comma-separated list; series uids A and B give "'A','B',"
                    // before the trailing comma is removed. If no series passes the filters, the
                    // string is empty and the Substring call throws.
                    seriesId += "\'" + row["seriesuid"].ToString().Trim() + "\'" + ",";
                    decimal seriesnum = Exchanged(row["seriesuid"].ToString().Trim());
                    seriesnumber[i] = seriesnum;
                }
                seriesId = seriesId.Substring(0, seriesId.Length - 1);
                DataTable dtImageInfo = null;
                log.LogError("Quering Serial SmallImages  查询缩略图");
                // The return code is ignored; a null table simply counts as zero rows.
                objPacs.m_lngGetSmallImage(modality, patientId, seriesId, seriesnumber, out dtImageInfo);
                log.LogError("Complete Quering Serial SmallImages  查询完成");

                log.LogError("Start insert SmallImages into ListView");
                counts += dtImageInfo == null ? 0 : dtImageInfo.Rows.Count;

                if (dtImageInfo != null && dtImageInfo.Rows.Count > 0)
                {
                    DataView dv = dtImageInfo.DefaultView;
                    // Rows are ordered by series uid and then image number. A PatientInfo column
                    // is added to the sorted copy so that each row Tag carries the patient data.
                    dv.Sort = "seriesuid,imagenumber";
                    DataTable sortedDT = dv.ToTable();
                    string strImageNumber = "";
                    ListViewItem[] arrItems = new ListViewItem[sortedDT.Rows.Count];
                    sortedDT.Columns.Add("PatientInfo", typeof(clsPatientInfo));
                    // The CT/MR branch and the other branch perform the same steps for each row.
                    if (modality == "CT" || modality == "MR")
                    {
                        for (int i = 0; i < sortedDT.Rows.Count; i++)
                        {
                            imgRow = sortedDT.Rows[i];

                            strImageNumber = imgRow["imagenumber"].ToString();

                            // Rows without a thumbnail are skipped, but i still advances. The
                            // subitem therefore holds the sorted-table position and not the
                            // display position. Example: if row 1 of three has no thumbnail, the
                            // items carry 0 and 2 and image indexes 0 and 1.
                            object objImage = imgRow["smallimage"];
                            if (objImage == DBNull.Value)
                            {
                                continue;
                            }
                            Image img = m_mthConvertByte2Image((byte[])objImage);
                            objFrmWSLeft.imageLst.Images.Add(img);
                            int imgIndex = objFrmWSLeft.imageLst.Images.Count - 1;

                            ListViewItem lvwItem = new ListViewItem("", imgIndex);
                            index++;
                            lvwItem.SubItems.Add(strImageNumber);
                            lvwItem.SubItems.Add(i.ToString());
                            if (strExaminedate != "" && strExaminetime != "")
                            {
                                string strtime = strExaminedate + " " + strExaminetime;
                                lvwItem.SubItems.Add(strtime);
                            }
                            else
                            {
                                lvwItem.SubItems.Add("");
                            }
                            // A printstatus of "1" marks the item as printed and gives it a
                            // green-yellow background; any other value is shown as not printed.
                            if (imgRow["printstatus"].ToString() == "1")
                            {
                                lvwItem.SubItems.Add("已打印");
                                lvwItem.BackColor = Color.GreenYellow;
                            }
                            else
                                lvwItem.SubItems.Add("未打印");
                            lvwItem.SubItems.Add(imgRow["instanceuid"].ToString());
                            imgRow["PatientInfo"] = objpInfo;
                            lvwItem.Tag = imgRow;
                            Items.Add(lvwItem);
                            // A ListViewItem can belong to only one ListView, so a clone is kept
                            // for m_lstCurrentImage.
                            itemsCopy.Add(lvwItem.Clone() as ListViewItem);
                            // The dictionary is keyed by instance uid and is not cleared here. The
                            // first thumbnail seen for a uid is kept and added to m_lstImage;
                            // later duplicates only appear in the ListView.
                            if (!objFrmWSLeft.image.ContainsKey(imgRow["instanceuid"].ToString()))
                            {
                                img.Tag = imgRow;
                                objFrmWSLeft.image.Add(imgRow["instanceuid"].ToString(), img);
                                objFrmWSLeft.m_lstImage.Add(img);
                            }
                        }

                        objFrmWSLeft.m_lsvImages.Items.AddRange(Items.ToArray());
                        objFrmWSLeft.m_lsvImages.Refresh();

                    }
                    else
                    {
                        for (int i = 0; i < sortedDT.Rows.Count; i++)
                        {

                            imgRow = sortedDT.Rows[i];
                            strImageNumber = imgRow["imagenumber"].ToString();
                            object objImage = imgRow["smallimage"];
                            if (objImage == DBNull.Value)
                            {
                                continue;
                            }

                            Image img = m_mthConvertByte2Image((byte[])objImage);
                            objFrmWSLeft.imageLst.Images.Add(img);
                            int imgIndex = objFrmWSLeft.imageLst.Images.Count - 1;

                            ListViewItem lvwItem = new ListViewItem("", imgIndex);
                            index++;
                            lvwItem.SubItems.Add(strImageNumber);
                            lvwItem.SubItems.Add(i.ToString());
                            if (strExaminedate != "" && strExaminetime != "")
                            {
                                string strtime = strExaminedate + " " + strExaminetime;
                                lvwItem.SubItems.Add(strtime);
                            }
                            else
                            {
                                lvwItem.SubItems.Add("");
                            }
                            if (imgRow["printstatus"].ToString() == "1")
                            {
                                lvwItem.SubItems.Add("已打印");
                                lvwItem.BackColor = Color.GreenYellow;
                            }
                            else
                                lvwItem.SubItems.Add("未打印");
                            lvwItem.SubItems.Add(imgRow["instanceuid"].ToString());
                            imgRow["PatientInfo"] = objpInfo;
                            lvwItem.Tag = imgRow;
                            Items.Add(lvwItem);

                            //深拷贝添加到修改后列表中
                            itemsCopy.Add((lvwItem.Clone() as ListViewItem));

                            if (!objFrmWSLeft.image.ContainsKey(imgRow["instanceuid"].ToString()))
                            {
                                img.Tag = imgRow;
                                objFrmWSLeft.image.Add(imgRow["instanceuid"].ToString(), img);
                                objFrmWSLeft.m_lstImage.Add(img);
                            }

                        }
                        objFrmWSLeft.m_lsvImages.Items.AddRange(Items.ToArray());
                        objFrmWSLeft.m_lsvImages.Refresh();
                    }
                    // m_lstCurrentImage is not cleared here, so clones from earlier calls remain
                    // alongside the new ones.
                    objFrmWSLeft.m_lstCurrentImage.Items.AddRange(itemsCopy.ToArray());


                    Items.Clear();

                }
                log.LogError("Finish insert SmallImages into ListView");
                log.LogError("Finish getting images 加载缩略图完成");
                // imgRow is the last sorted row visited, even one skipped for a missing thumbnail.
                // SC therefore comes from that row, and it is left unchanged when no rows were
                // returned.
                if (imgRow != null)
                {
                    SC = imgRow["SC"].ToString();
                }
                // All thumbnails are selected after loading.
                for (int i = 0; i < objFrmWSLeft.m_lsvImages.Items.Count; i++)
                {
                    objFrmWSLeft.m_lsvImages.Items[i].Selected = true;
                }
            }
            #endregion

            return counts;
        }
        private int StringToInt(string strText)
        {
            // Empty text, non-numeric text and values outside the Int32 range all yield 0. For
            // example, "42" gives 42 and "4x" gives 0.
            if (strText == "")
            {
                return 0;
            }
            try
            {
                return Convert.ToInt32(strText);
            }
            catch (Exception e)
            {
                return 0;
            }
        }
        /// <summary>
        /// 浏览次数查询
        /// </summary>
        /// <returns></returns>
        public int m_thGetviewing()
        {
            // Returns 0 when the grid has no current cell. The grid row index is used directly as
            // the dtPatientInfo index, with no m_intGetDataTableIndex mapping.
            int count = 0;
            if (objFrmWSLeft.dgvPatientInfo.CurrentCell != null)
            {
                DataRow row = dtPatientInfo.Rows[objFrmWSLeft.dgvPatientInfo.CurrentCell.RowIndex];
                string OrderID = row["ORDER_ID_CHR"].ToString().Trim();
                Inf_clsPACS_QuerySvc objServiceQuery = clsServiceProxyFactory.Create<Inf_clsPACS_QuerySvc>();
                objServiceQuery.m_lngViewingcount(OrderID, out count, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            return count;
        }
        /// <summary>
        /// 浏览次数 添加
        /// </summary>
        public void m_thAddviewing()
        {
            // Like the count query, this uses the current grid row index directly as the table
            // index and does nothing without a current cell.
            int count = 0;//无用参数 为必须参数而添加
            if (objFrmWSLeft.dgvPatientInfo.CurrentCell != null)
            {
                DataRow row = dtPatientInfo.Rows[objFrmWSLeft.dgvPatientInfo.CurrentCell.RowIndex];
                string OrderID = row["ORDER_ID_CHR"].ToString().Trim();
                Inf_clsPACS_QuerySvc objServiceQuery = clsServiceProxyFactory.Create<Inf_clsPACS_QuerySvc>();
                objServiceQuery.m_lngAddviewing(OrderID, out count, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
        }
        /// <summary>
        /// 浏览次数 修改
        /// </summary>
        public void m_thSubtractviewing()
        {
            // Same row lookup as the add method, but it calls the service's subtract operation for
            // the order id.
            int count = 0;//无用参数 为必须参数而添加
            if (objFrmWSLeft.dgvPatientInfo.CurrentCell != null)
            {
                DataRow row = dtPatientInfo.Rows[objFrmWSLeft.dgvPatientInfo.CurrentCell.RowIndex];
                string OrderID = row["ORDER_ID_CHR"].ToString().Trim();
                Inf_clsPACS_QuerySvc objServiceQuery = clsServiceProxyFactory.Create<Inf_clsPACS_QuerySvc>();
                objServiceQuery.m_lngSubtractviewing(OrderID, out count, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
        }
        /// <summary>
        /// 此项检查是否已经书写报告 0未写报告 1已写报告
        /// </summary>
        /// <returns></returns>
        public bool m_thGetIsWritten()
        {
            // Unlike the viewing-count methods, this does not check CurrentCell, so a grid with no
            // current cell throws NullReferenceException.
            bool IsWritten = false;
            string objReportDataInfo = string.Empty;
            IsWritten = GetIsWritten(objFrmWSLeft.dgvPatientInfo.CurrentCell.RowIndex, out objReportDataInfo);
            return IsWritten;
        }
        /// <summary>
        /// 第一次书写报告时 更改全局设置
        /// </summary>
        public void m_thUpadteIsWritten()
        {
            string objReportDataInfo = string.Empty;
            // Same precondition: a current grid cell must exist before this is called.
            UpdateIsWritten(objFrmWSLeft.dgvPatientInfo.CurrentCell.RowIndex, out objReportDataInfo);
        }
        /// <summary>
        /// 更改报告状态月份记数项
        /// </summary>
        public void m_thUpadteIsWritten2()
        {
            string objReportDataInfo = string.Empty;
            // Guarded, so a grid with no current cell leaves the monthly count untouched.
            if (objFrmWSLeft.dgvPatientInfo.CurrentCell != null)
            {
                UpdateIsWritten2(objFrmWSLeft.dgvPatientInfo.CurrentCell.RowIndex, out objReportDataInfo);
            }
        }

        /// <summary>
        /// 获取报告诊断报告信息
        /// </summary>
        /// <param name="indexDataTable">外部表序列号</param>
        /// <param name="objReportDataInfo">数据库报告诊断对象</param>
        public void GetSelectedPatientInfo(int indexDataTable, out clsImageReportInfo objReportDataInfo)
        {

            // The check date is also stored in the checkdate field for later use. The patient name
            // is copied into strCurPatientName, which assumes the service returned a report; a
            // null report makes that line throw.
            objReportDataInfo = null;
            indexDataTable = m_intGetDataTableIndex(indexDataTable);
            DataRow row = dtPatientInfo.Rows[indexDataTable];
            checkdate = row["check_date_dat"].ToString().Trim();
            string sexamineid = row["ORDER_ID_CHR"].ToString().Trim();
            Inf_clsPACS_QuerySvc objServiceQuery = clsServiceProxyFactory.Create<Inf_clsPACS_QuerySvc>();
            objServiceQuery.m_lngGetReportInfo(sexamineid, out objReportDataInfo,
                clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            strCurPatientName = objReportDataInfo.m_strPatientName;
        }
        /// <summary>
        /// 此项检查是否已经写过报告 0未写报告 1已写报告
        /// </summary>
        /// <param name="indexDataTable">外部表序列号</param>
        /// <param name="objReportDataInfo">报告是否已写字符串</param>
        public bool GetIsWritten(int indexDataTable, out string objReportDataInfo)
        {
            // Only the exact string "1" from the service counts as written. Empty, null or any
            // other value returns false.
            bool IsWrittenFlag = false;
            objReportDataInfo = string.Empty;
            indexDataTable = m_intGetDataTableIndex(indexDataTable);
            DataRow row = dtPatientInfo.Rows[indexDataTable];
            string sexamineid = row["ORDER_ID_CHR"].ToString().Trim();
            Inf_clsPACS_QuerySvc objServiceQuery = clsServiceProxyFactory.Create<Inf_clsPACS_QuerySvc>();
            objServiceQuery.m_lngGetIsWritten(sexamineid, out objReportDataInfo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            string IsWrrite = objReportDataInfo;
            if (IsWrrite == "1")
            {
                IsWrittenFlag = true;
            }
            return IsWrittenFlag;
        }
        public void UpdateStatus(string strOrderID, out string objReportDataInfo)
        {
            // The order id goes straight to the service without a table lookup; the out string is
            // whatever the service returns.
            objReportDataInfo = string.Empty;
            Inf_clsPACS_QuerySvc objServiceQuery = clsServiceProxyFactory.Create<Inf_clsPACS_QuerySvc>();
            objServiceQuery.m_lngUpdateStatus(strOrderID, out objReportDataInfo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
    }
}
