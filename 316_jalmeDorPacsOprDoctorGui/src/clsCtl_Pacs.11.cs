/*
 * Builds printable image-report data from the workstation's left-hand form and passes it to the
 * report printer for preview or direct printing, and keeps that form's report picture lists up to
 * date. Both print paths first call m_mthGetDataFromControls, then copy the form fields into a
 * clsImageReportPrintValue, choose a title and an image set, and hand the stored layout string
 * IRInfo_VO.m_strPicLayout to clsImageReportPrint. When the user changes the layout in the dialog,
 * the new layout is written back to that string. Pictures are loaded from the service by report
 * ID, added from sent images, and removed with their IDs collected in DelArr; the black or color
 * list is chosen by m_rdo1/m_rdo2 throughout. Other members build DICOM file paths from list view
 * row tags, read printer names and system settings, and map grid rows and series to data rows.
 */
namespace jalmeDor.Pacs.Opr.Doctor.Gui
{
    using jalmeDor;
    using jalmeDor.Base.Gui;
    using jalmeDor.Base.Global.Info;
    using jalmeDor.Base.Global.Data;
    using jalmeDor.Pacs.Control.Dicom_Ex.Gui;
    using jalmeDor.Pacs.Control.Gui;
    using jalmeDor.Pacs.ValueObject;
    using jalmeDor.Pacs.Print.Gui;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Reflection;
    using System.Text;
    using System.Windows.Forms;
    using System.Xml;
    

    /// <summary>
    /// 业务逻辑控制层操作客户端控件类
    /// </summary>
    public partial class clsCtl_Pacs: clsController_Base
    {
        /// <summary>
        /// 打印预览,并保存用户对打印版面的设定.
        /// </summary>
        public void m_mthPrintPre()
        {
            // Controls are read into the controller's fields before anything else, so the values
            // copied below reflect what is currently on the form.
            m_mthGetDataFromControls();
            clsImageReportPrintValue printValue = new clsImageReportPrintValue();

            printValue.m_strHjalririaName = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;//医院名称
            printValue.m_strOrderNO = this.IRInfo_VO.m_strOrderNO;//登记号
            printValue.m_strReportID = objFrmWSLeft.m_lblReportID.Text;
            printValue.m_strPatientName = objFrmWSLeft.txtName.Text.Trim();
            printValue.m_strPatientSex = objFrmWSLeft.txtSex.Text.Trim();
            printValue.m_strPatientAge = objFrmWSLeft.txtAge.Text.Trim();
            printValue.m_strOffice = objFrmWSLeft.txtOffice.Text.Trim();
            printValue.m_strBedNO = objFrmWSLeft.txtBed.Text.Trim();
            printValue.m_strExamineDate = objFrmWSLeft.m_dtpExamine.Value.ToString("yyyy.MM.dd");
            printValue.m_dtmExamineDate = objFrmWSLeft.m_dtpExamine.Value;
            printValue.m_strExamineName = objFrmWSLeft.txtExamineName.Text.Trim();
            // Unit suffix: a thickness of "5" becomes "5mm". The next line puts back the empty
            // string when the box is blank, so an empty field never prints as a bare "mm".
            printValue.m_strLayerThickness = objFrmWSLeft.txtLayerThickness.Text.Trim() + "mm";
            if (objFrmWSLeft.txtLayerThickness.Text.Trim() == "") printValue.m_strLayerThickness = objFrmWSLeft.txtLayerThickness.Text.Trim();
            // Same rule as the thickness: "8" becomes "8mm", and a blank field stays empty.
            printValue.m_strLayerDistance = objFrmWSLeft.txtLayerDistance.Text.Trim() + "mm";
            if (objFrmWSLeft.txtLayerDistance.Text.Trim() == "") printValue.m_strLayerDistance = objFrmWSLeft.txtLayerDistance.Text.Trim();
            printValue.m_strClinicDiagnose = objFrmWSLeft.txtClinicExamine.Text.Trim();
            printValue.m_strExamineDesc = objFrmWSLeft.m_txtExamineDesc.Text;
            printValue.m_strExamineDescXML = objFrmWSLeft.m_txtExamineDesc.m_strGetXmlText();//XMl
            printValue.m_strExaminePrompt = objFrmWSLeft.m_txtExaminePrompt.Text;
            printValue.m_strExaminePromptXML = objFrmWSLeft.m_txtExaminePrompt.m_strGetXmlText();//XMl

            // Preview takes the report doctor from the strReportDocName field that this call
            // fills, not from the txtReportDoctor text box that the direct print path uses.
            m_mthGetReportDocID();//获取书写报告者的名字
            printValue.m_strReportDoctor = this.strReportDocName;

            printValue.m_strReportDate = objFrmWSLeft.dateTimePicker1.Value.ToString("yyyy.MM.dd");
            printValue.m_dtmReportDate = objFrmWSLeft.dateTimePicker1.Value;
            printValue.m_strPatientNO = objFrmWSLeft.txtPatientNo.Text.Trim();
            printValue.m_strInHjalririaNO = objFrmWSLeft.txtInHjalririaNO.Text.Trim();
            printValue.m_strConfirmDoctor = objFrmWSLeft.txtAduitDoctor.Text.Trim();
            printValue.m_strConfirmDate = objFrmWSLeft.m_dtpAduitDate.Value.ToString("yyyy.MM.dd");
            printValue.m_dtmConfirmDate = objFrmWSLeft.m_dtpAduitDate.Value;
            // The label text decides which number field gets the PACS number. "CT" is tested
            // first, so a label containing both "CT" and "MR" is treated as CT. Preview counts
            // "X光", "CR" or "DX" as X-ray. A label that matches none of these leaves all three
            // number fields untouched.
            if (objFrmWSLeft.lblPACSNo.Text.Contains("CT"))
            {
                printValue.m_strCTNO = objFrmWSLeft.txtPACSNo.Text.Trim();
            }
            else if (objFrmWSLeft.lblPACSNo.Text.Contains("X光") || objFrmWSLeft.lblPACSNo.Text.Contains("CR")||objFrmWSLeft.lblPACSNo.Text.Contains("DX"))
            {
                printValue.m_strXRayNO = objFrmWSLeft.txtPACSNo.Text.Trim();
            }
            else if (objFrmWSLeft.lblPACSNo.Text.Contains("MR"))
            {
                printValue.m_strMRINO = objFrmWSLeft.txtPACSNo.Text.Trim();
            }
            // m_strReportID is assigned again here, trimmed this time, which replaces the
            // untrimmed value set near the top.
            printValue.m_strReportID = objFrmWSLeft.m_lblReportID.Text.Trim();
            printValue.m_strImageSeq = objFrmWSLeft.txtImageSeq.Text.Trim();
            try
            {
                // A missing or unreadable badge bitmap is ignored, and m_imageBadges keeps
                // whatever value the print value object gave it.
                printValue.m_imageBadges = Image.FromFile(Application.StartupPath + "\\\\Picture\\\\HjalririaIcon.bmp");
            }
            catch { }
            printValue.m_strTechnician = objFrmWSLeft.ReportDataInfo.m_strOPRDOCTORNAME_CHR;
            printValue.m_strSendDoctor = objFrmWSLeft.ReportDataInfo.m_strSendDoctor;

            // Sub-report type 1 copies the fourteen level values, the fourteen score values and
            // the total score from IRInfo_VO. Any other value is forced to 0, and the level and
            // score fields are left unset.
            if (IRInfo_VO.m_intSubReportType == 1)
            {
                printValue.m_intSubReportType = IRInfo_VO.m_intSubReportType;
                printValue.m_intLevel01 = IRInfo_VO.m_intLevel01;
                printValue.m_intLevel02 = IRInfo_VO.m_intLevel02;
                printValue.m_intLevel03 = IRInfo_VO.m_intLevel03;
                printValue.m_intLevel04 = IRInfo_VO.m_intLevel04;
                printValue.m_intLevel05 = IRInfo_VO.m_intLevel05;
                printValue.m_intLevel06 = IRInfo_VO.m_intLevel06;
                printValue.m_intLevel07 = IRInfo_VO.m_intLevel07;
                printValue.m_intLevel08 = IRInfo_VO.m_intLevel08;
                printValue.m_intLevel09 = IRInfo_VO.m_intLevel09;
                printValue.m_intLevel10 = IRInfo_VO.m_intLevel10;
                printValue.m_intLevel11 = IRInfo_VO.m_intLevel11;
                printValue.m_intLevel12 = IRInfo_VO.m_intLevel12;
                printValue.m_intLevel13 = IRInfo_VO.m_intLevel13;
                printValue.m_intLevel14 = IRInfo_VO.m_intLevel14;

                printValue.m_intScore01 = IRInfo_VO.m_intScore01;
                printValue.m_intScore02 = IRInfo_VO.m_intScore02;
                printValue.m_intScore03 = IRInfo_VO.m_intScore03;
                printValue.m_intScore04 = IRInfo_VO.m_intScore04;
                printValue.m_intScore05 = IRInfo_VO.m_intScore05;
                printValue.m_intScore06 = IRInfo_VO.m_intScore06;
                printValue.m_intScore07 = IRInfo_VO.m_intScore07;
                printValue.m_intScore08 = IRInfo_VO.m_intScore08;
                printValue.m_intScore09 = IRInfo_VO.m_intScore09;
                printValue.m_intScore10 = IRInfo_VO.m_intScore10;
                printValue.m_intScore11 = IRInfo_VO.m_intScore11;
                printValue.m_intScore12 = IRInfo_VO.m_intScore12;
                printValue.m_intScore13 = IRInfo_VO.m_intScore13;
                printValue.m_intScore14 = IRInfo_VO.m_intScore14;

                printValue.m_intTotalScore = IRInfo_VO.m_intTotalScore;
            }
            else
            {
                printValue.m_intSubReportType = 0;
            }

            // The title follows the number fields filled above, with CT checked before MR and MR
            // before X-ray. If none of them holds text, the print value keeps its own default
            // title.
            if (printValue.m_intSubReportType == 1) //过滤骨龄报告
            {
                printValue.m_strReportTitle = "骨龄测量报告书";
            }
            else
            {
                if (printValue.m_strCTNO.Trim() != "")
                {
                    printValue.m_strReportTitle = "CT诊断报告书";
                }
                else if (printValue.m_strMRINO.Trim() != "")
                {
                    printValue.m_strReportTitle = "MR诊断报告书";
                }
                else if (printValue.m_strXRayNO.Trim() != "")
                {
                    printValue.m_strReportTitle = "X光诊断报告书";
                }
            }
            // In preview this override sits outside the bone-age branch, so for the Global version
            // or these two hjalririas it also replaces the bone-age title.
            if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.Global) ||
                clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.TELROBEX ||
                clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.DALRAVAN)
            {
                printValue.m_strReportTitle = this.IRInfo_VO.m_strCategoryName + "诊断报告书";
            }

            // When m_rdo1 is checked, the pictures come from the black image list; otherwise they
            // come from the color list. The same radio choice decides the list in the add, delete
            // and lookup methods further down.
            if (objFrmWSLeft.m_rdo1.Checked)
            {
                printValue.m_objImages = objFrmWSLeft.m_ctlBlackImageList.Pictures.ToArray();
            }
            else
            {
                printValue.m_objImages = objFrmWSLeft.m_ctlColorImageList.Pictures.ToArray();
            }
            // The largest picture size across the chosen images is computed once. Preview also
            // stores it in clsCtl_PacsWSRight.m_szImage, which other code can read after the
            // preview closes.
            printValue.m_szImage = clsImageReportPicture.m_szGetLargestSize(printValue.m_objImages);
            clsCtl_PacsWSRight.m_szImage = printValue.m_szImage;
            try
            {
                clsImageReportPrint printer = new jalmeDor.Pacs.Print.Gui.clsImageReportPrint(printValue);
                printer.m_blnIsPrintPreview = true;
                // The saved layout string is applied before the dialog opens. m_blnPrintSetChange
                // then reports whether the user altered it, and only then is
                // IRInfo_VO.m_strPicLayout replaced.
                printer.m_mthSetPrintSet(this.IRInfo_VO.m_strPicLayout);
                printer.ShowPrevPrintDialog();

                if (printer.m_blnPrintSetChange)
                    this.IRInfo_VO.m_strPicLayout = printer.m_strGetPrintSet();
            }
            catch (Exception exp)
            {
                // Only exceptions whose message contains "无效的设置" reach the user, with a hint to
                // check the printer host's IP settings or the print config file. Every other
                // exception is swallowed silently.
                if (exp.Message.IndexOf("无效的设置", 0, exp.Message.Length) != -1)
                {
                    MessageBox.Show("错误消息:\"" + exp.Message + "\n\n处理建议: \"请检查您的打印机所在计算机的IP设置是否正确或者打印配置文件是否被意外修改\"", "打印错误");
                }
            }
        }

        /// <summary>
        /// 根据报告单ID获取该报告下图形数据
        /// </summary>
        /// <param name="ID"></param>
        public void m_mthGetPictureByReportID(String ID)
        {
            clsImageReportPicture[] pictureValues;
            // The service fills pictureValues. When it comes back null, the method returns without
            // clearing anything, so the pictures already on the form stay visible.
            objSvc.m_mthGetPictureByReportID(ID, out pictureValues);

            if (pictureValues != null)
            { 
                //加载图片
                
                objFrmWSLeft.m_ctlBlackImageList.m_mthClearImage();
                objFrmWSLeft.m_ctlColorImageList.m_mthClearImage();
                // imageListReport is cleared together with both list views, so the i-th image
                // added below sits at index i. The ListViewItem built with image index i relies on
                // that alignment.
                objFrmWSLeft.imageListReport.Images.Clear();
                objFrmWSLeft.m_lvwImage1.Items.Clear();
                objFrmWSLeft.m_lvwImage2.Items.Clear();
                ListViewItem item;
                string strItemName;
                for (int i = 0; i < pictureValues.Length; i++)
                {
                    //解析图片数据
                    pictureValues[i].m_objImage = m_mthConvertByte2Image(pictureValues[i].m_objByteArr);
                    objFrmWSLeft.imageListReport.Images.Add(pictureValues[i].m_objImage);
                    strItemName = m_strCreateNewItemName();

                    item = new ListViewItem(strItemName, i);
                    item.Tag = pictureValues[i];


                    // A picture flag of 0 puts the picture in list view 1 and the black image
                    // list. Any other flag value puts it in list view 2 and the color list. The
                    // control lists are null-checked, but the list views are not.
                    if (pictureValues[i].m_intPictureFlag == 0)
                    {
                        objFrmWSLeft.m_lvwImage1.Items.Add(item);

                        if (objFrmWSLeft.m_ctlBlackImageList != null)
                        {
                            objFrmWSLeft.m_ctlBlackImageList.Add(pictureValues[i]);
                        }
                    }
                    else
                    {
                        objFrmWSLeft.m_lvwImage2.Items.Add(item);

                        if (objFrmWSLeft.m_ctlColorImageList != null)
                        {
                            objFrmWSLeft.m_ctlColorImageList.Add(pictureValues[i]);
                        }
                    }
                }
            }

        }

        /// <summary>
        /// 获取所有图像节点
        /// </summary>
        /// <param name="lstPreviewImage">图像预览控件 lstPreviewImage</param>
        /// <param name="p_lstFilePath">图像绝对路径</param>
        /// <returns>图像集合</returns>
        internal Dictionary<string, clsPatientInfo> m_lstGetAllImage(ListView lstPreviewImage, out Dictionary<string, string> p_lstFilePath)
        {
            // Both dictionaries are keyed by the instanceuid column of each item's DataRow tag.
            // The first dictionary maps it to the row's PatientInfo object, and the out dictionary
            // maps it to an absolute .dcm path. A repeated instanceuid keeps its first entry.
            Dictionary<string, clsPatientInfo> p_lstFiles = new Dictionary<string, clsPatientInfo>(lstPreviewImage.Items.Count);
            DataRow dr_Tag = null;
            clsPatientInfo patientInfo = null;
            p_lstFilePath = new Dictionary<string, string>(lstPreviewImage.Items.Count);
            StringBuilder sb_Path = null;
            foreach (ListViewItem lvi in lstPreviewImage.Items)
            {
                dr_Tag = (DataRow)lvi.Tag;
                // If the PatientInfo cell is not a clsPatientInfo, the "as" cast stores null as
                // that instance's value.
                patientInfo = dr_Tag["PatientInfo"] as clsPatientInfo;
                if (!p_lstFiles.ContainsKey(dr_Tag["instanceuid"].ToString()))
                    p_lstFiles.Add(dr_Tag["instanceuid"].ToString(), patientInfo);

                sb_Path = new StringBuilder();
                // The path starts from the directory of the executing assembly, followed by
                // m_strFilePath. After that come studydate as yyyyMM, studytime as yyyyMMdd,
                // patientid, studyuid, modality, seriesuid, and finally instanceuid with ".dcm".
                // The parts are joined by backslashes, for example
                // ...\yyyyMM\yyyyMMdd\P01\S1\CT\SE1\I1.dcm.
                string p_strFilePath = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                // Convert.ToDateTime throws if studydate or studytime cannot be converted, and
                // that exception propagates to the caller.
                sb_Path.Append(p_strFilePath).Append(m_strFilePath).Append(Convert.ToDateTime(dr_Tag["studydate"]).ToString("yyyyMM")).Append("\\");
                sb_Path.Append(Convert.ToDateTime(dr_Tag["studytime"]).ToString("yyyyMMdd")).Append("\\");
                sb_Path.Append(dr_Tag["patientid"]).Append("\\");
                sb_Path.Append(dr_Tag["studyuid"]).Append("\\").Append(dr_Tag["modality"]).Append("\\").Append(dr_Tag["seriesuid"]).Append("\\");
                sb_Path.Append(dr_Tag["instanceuid"]).Append(".dcm");
                if (!p_lstFilePath.ContainsKey(dr_Tag["instanceuid"].ToString()))
                    p_lstFilePath.Add(dr_Tag["instanceuid"].ToString(), sb_Path.ToString());
            }
            return p_lstFiles;
        }

        /// <summary>
        /// 获取所有选中图像节点
        /// </summary>
        /// <param name="lstPreviewImage">图像预览控件 lstPreviewImage</param>
        /// <param name="p_lstFilePath">图像绝对路径</param>
        /// <returns>图像集合</returns>
        internal Dictionary<string, clsPatientInfo> m_lstGetSelectedImage(ListView lstPreviewImage, out Dictionary<string, string> p_lstFilePath)
        {
            // Same construction as m_lstGetAllImage, but limited to the selected items. When
            // nothing is selected, both dictionaries come back empty.
            Dictionary<string, clsPatientInfo> p_lstFiles = new Dictionary<string, clsPatientInfo>(lstPreviewImage.SelectedItems.Count);
            DataRow dr_Tag = null;
            clsPatientInfo patientInfo = null;
            p_lstFilePath = new Dictionary<string, string>(lstPreviewImage.SelectedItems.Count);
            StringBuilder sb_Path = null;
            foreach (ListViewItem lvi in lstPreviewImage.SelectedItems)
            {
                dr_Tag = (DataRow)lvi.Tag;
                patientInfo = dr_Tag["PatientInfo"] as clsPatientInfo;
                // A repeated instanceuid keeps its first entry and later ones are skipped.
                if (!p_lstFiles.ContainsKey(dr_Tag["instanceuid"].ToString()))
                    p_lstFiles.Add(dr_Tag["instanceuid"].ToString(), patientInfo);

                sb_Path = new StringBuilder();
                // The path layout is identical to the one built for all images, so a selected
                // instance maps to the same file path in both methods.
                string p_strFilePath = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                sb_Path.Append(p_strFilePath).Append(m_strFilePath).Append(Convert.ToDateTime(dr_Tag["studydate"]).ToString("yyyyMM")).Append("\\");
                sb_Path.Append(Convert.ToDateTime(dr_Tag["studytime"]).ToString("yyyyMMdd")).Append("\\");
                sb_Path.Append(dr_Tag["patientid"]).Append("\\");
                sb_Path.Append(dr_Tag["studyuid"]).Append("\\").Append(dr_Tag["modality"]).Append("\\").Append(dr_Tag["seriesuid"]).Append("\\");
                sb_Path.Append(dr_Tag["instanceuid"]).Append(".dcm");
                if (!p_lstFilePath.ContainsKey(dr_Tag["instanceuid"].ToString()))
                    p_lstFilePath.Add(dr_Tag["instanceuid"].ToString(), sb_Path.ToString());
            }
            return p_lstFiles;
        }

        /// <summary>
        /// 获得选中项的Modality值(只取CR，尤其是乳腺)
        /// </summary>
        /// <returns></returns>
        internal string m_strGetSelectedImageModality()
        {
            // Returns "CR" as soon as any selected item has that modality. Otherwise it returns
            // the modality of the last selected item, or "" when nothing is selected.
            string strModality = "";
            DataRow dr_Tag = null;
            foreach (ListViewItem lvi in this.objFrmWSLeft.m_lsvImages.SelectedItems)
            {
                dr_Tag = (DataRow)lvi.Tag;
                strModality = dr_Tag["modality"].ToString();
                if (strModality == "CR") //乳腺，选其中一个就可以了。 
                {
                    return strModality;
                }
            }
            return strModality;
        }



        /// <summary>
        /// 功能：获得可用打印机的名称
        /// 参数：int 0 等于复印机 1 等于彩 印机
        /// 返回值：string 返回打印机名称
        /// </summary>
        /// <param name="selected"></param>
        /// <returns></returns>
        private string m_strGetVisibilePrinter(int selected)
        {
            string strPrinter = "";
            try
            {
                // The file name is relative, so LoginFile.xml is looked up in the process's
                // current working directory.
                XmlTextReader xmlTestReader = new XmlTextReader("LoginFile.xml");
                xmlTestReader.XmlResolver = null;
                xmlTestReader.WhitespaceHandling = WhitespaceHandling.None;
                xmlTestReader.MoveToAttribute("PACS");

                // The first element named Color_printer (when selected is 1) or Simple_Printer
                // (for any other value) supplies the printer name. If no such element exists, or
                // any read error occurs, the result is "".
                while (xmlTestReader.Read())
                {
                    if (selected == 1) //彩 印机
                    {
                        if (xmlTestReader.Name.Equals("Color_printer"))
                        {
                            strPrinter = xmlTestReader.ReadElementString();
                            break;
                        }
                    }
                    else //复印机
                    {
                        if (xmlTestReader.Name.Equals("Simple_Printer"))
                        {
                            strPrinter = xmlTestReader.ReadElementString();
                            break;
                        }
                    }
                }
            }
            catch
            {
                strPrinter = "";
            }
            return strPrinter;
        }

        /// <summary>
        /// 根据报告单类别ID，返回报告名称
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        private string m_mthGetReportTypeNameByID(string ID)
        {
            string strRePortName = "";
            // Delegates to the service, which assigns the out name. The empty initial value only
            // matters until that call returns.
            objSvc.m_mthGetReportTypeNameByID(ID, out strRePortName);
            return strRePortName;
        }

        /// <summary>
        /// 打印所有图片报告,里面区分了打印完后判断采用异步还是同步.
        /// </summary>
        public void m_mthPrintDirect()
        {
            // Builds the print value in the same way as m_mthPrintPre, with these differences: the
            // report doctor comes from txtReportDoctor, only "X光" marks an X-ray number, the
            // category-name title override applies only outside bone-age reports, and the shared
            // clsCtl_PacsWSRight.m_szImage is not updated.
            m_mthGetDataFromControls();
            clsImageReportPrintValue printValue = new clsImageReportPrintValue();

            printValue.m_strHjalririaName = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;//医院名称
            printValue.m_strOrderNO = this.IRInfo_VO.m_strOrderNO;//登记号
            printValue.m_strReportID = objFrmWSLeft.m_lblReportID.Text;
            printValue.m_strPatientName = objFrmWSLeft.txtName.Text.Trim();
            printValue.m_strPatientSex = objFrmWSLeft.txtSex.Text.Trim();
            printValue.m_strPatientAge = objFrmWSLeft.txtAge.Text.Trim();
            printValue.m_strOffice = objFrmWSLeft.txtOffice.Text.Trim();
            printValue.m_strBedNO = objFrmWSLeft.txtBed.Text.Trim();
            printValue.m_strExamineDate = objFrmWSLeft.m_dtpExamine.Value.ToString("yyyy.MM.dd");
            printValue.m_dtmExamineDate = objFrmWSLeft.m_dtpExamine.Value;
            printValue.m_strExamineName = objFrmWSLeft.txtExamineName.Text.Trim();
            // A value such as "5" becomes "5mm", while a blank box stays empty, as in preview.
            printValue.m_strLayerThickness = objFrmWSLeft.txtLayerThickness.Text.Trim() + "mm";
            if (objFrmWSLeft.txtLayerThickness.Text.Trim() == "") printValue.m_strLayerThickness = objFrmWSLeft.txtLayerThickness.Text.Trim();
            printValue.m_strLayerDistance = objFrmWSLeft.txtLayerDistance.Text.Trim() + "mm";
            if (objFrmWSLeft.txtLayerDistance.Text.Trim() == "") printValue.m_strLayerDistance = objFrmWSLeft.txtLayerDistance.Text.Trim();
            printValue.m_strClinicDiagnose = objFrmWSLeft.txtClinicExamine.Text.Trim();
            printValue.m_strExamineDesc = objFrmWSLeft.m_txtExamineDesc.Text;
            printValue.m_strExamineDescXML = objFrmWSLeft.m_txtExamineDesc.m_strGetXmlText();//XMl
            printValue.m_strExaminePrompt = objFrmWSLeft.m_txtExaminePrompt.Text;
            printValue.m_strExaminePromptXML = objFrmWSLeft.m_txtExaminePrompt.m_strGetXmlText();//XMl
            printValue.m_strReportDoctor = objFrmWSLeft.txtReportDoctor.Text;
            printValue.m_strReportDate = objFrmWSLeft.dateTimePicker1.Value.ToString("yyyy.MM.dd");
            printValue.m_dtmReportDate = objFrmWSLeft.dateTimePicker1.Value;
            printValue.m_strPatientNO = objFrmWSLeft.txtPatientNo.Text.Trim();
            printValue.m_strInHjalririaNO = objFrmWSLeft.txtInHjalririaNO.Text.Trim();
            printValue.m_strConfirmDoctor = objFrmWSLeft.txtAduitDoctor.Text.Trim();
            printValue.m_strConfirmDate = objFrmWSLeft.m_dtpAduitDate.Value.ToString("yyyy.MM.dd");
            printValue.m_dtmConfirmDate = objFrmWSLeft.m_dtpAduitDate.Value;
            // Here only a label containing "X光" fills the X-ray number, so a CR or DX label leaves
            // all three number fields empty, and no modality title is picked from them.
            if (objFrmWSLeft.lblPACSNo.Text.Contains("CT"))
            {
                printValue.m_strCTNO = objFrmWSLeft.txtPACSNo.Text.Trim();
            }
            else if (objFrmWSLeft.lblPACSNo.Text.Contains("X光"))
            {
                printValue.m_strXRayNO = objFrmWSLeft.txtPACSNo.Text.Trim();
            }
            else if (objFrmWSLeft.lblPACSNo.Text.Contains("MR"))
            {
                printValue.m_strMRINO = objFrmWSLeft.txtPACSNo.Text.Trim();
            }
            printValue.m_strReportID = objFrmWSLeft.m_lblReportID.Text.Trim();
            printValue.m_strImageSeq = objFrmWSLeft.txtImageSeq.Text.Trim();
            try
            {
                printValue.m_imageBadges = Image.FromFile(Application.StartupPath + "\\\\Picture\\\\HjalririaIcon.bmp");
            }
            catch { }
            printValue.m_strTechnician = objFrmWSLeft.ReportDataInfo.m_strOPRDOCTORNAME_CHR;//技师，
            printValue.m_strSendDoctor = objFrmWSLeft.ReportDataInfo.m_strSendDoctor;
            if (IRInfo_VO.m_intSubReportType == 1)
            {
                printValue.m_intSubReportType = IRInfo_VO.m_intSubReportType;
                printValue.m_intLevel01 = IRInfo_VO.m_intLevel01;
                printValue.m_intLevel02 = IRInfo_VO.m_intLevel02;
                printValue.m_intLevel03 = IRInfo_VO.m_intLevel03;
                printValue.m_intLevel04 = IRInfo_VO.m_intLevel04;
                printValue.m_intLevel05 = IRInfo_VO.m_intLevel05;
                printValue.m_intLevel06 = IRInfo_VO.m_intLevel06;
                printValue.m_intLevel07 = IRInfo_VO.m_intLevel07;
                printValue.m_intLevel08 = IRInfo_VO.m_intLevel08;
                printValue.m_intLevel09 = IRInfo_VO.m_intLevel09;
                printValue.m_intLevel10 = IRInfo_VO.m_intLevel10;
                printValue.m_intLevel11 = IRInfo_VO.m_intLevel11;
                printValue.m_intLevel12 = IRInfo_VO.m_intLevel12;
                printValue.m_intLevel13 = IRInfo_VO.m_intLevel13;
                printValue.m_intLevel14 = IRInfo_VO.m_intLevel14;

                printValue.m_intScore01 = IRInfo_VO.m_intScore01;
                printValue.m_intScore02 = IRInfo_VO.m_intScore02;
                printValue.m_intScore03 = IRInfo_VO.m_intScore03;
                printValue.m_intScore04 = IRInfo_VO.m_intScore04;
                printValue.m_intScore05 = IRInfo_VO.m_intScore05;
                printValue.m_intScore06 = IRInfo_VO.m_intScore06;
                printValue.m_intScore07 = IRInfo_VO.m_intScore07;
                printValue.m_intScore08 = IRInfo_VO.m_intScore08;
                printValue.m_intScore09 = IRInfo_VO.m_intScore09;
                printValue.m_intScore10 = IRInfo_VO.m_intScore10;
                printValue.m_intScore11 = IRInfo_VO.m_intScore11;
                printValue.m_intScore12 = IRInfo_VO.m_intScore12;
                printValue.m_intScore13 = IRInfo_VO.m_intScore13;
                printValue.m_intScore14 = IRInfo_VO.m_intScore14;

                printValue.m_intTotalScore = IRInfo_VO.m_intTotalScore;
            }
            else
            {
                printValue.m_intSubReportType = 0;
            }



            // A bone-age report keeps its fixed title. For every other report, the Global derive
            // version and the TELROBEX and DALRAVAN hospitals replace the modality title with the
            // category name plus "诊断报告书".
            if (printValue.m_intSubReportType == 1) //过滤骨龄报告
            {
                printValue.m_strReportTitle = "骨龄测量报告书";
            }
            else
            {
                if (printValue.m_strCTNO.Trim() != "")
                {
                    printValue.m_strReportTitle = "CT诊断报告书";
                }
                else if (printValue.m_strMRINO.Trim() != "")
                {
                    printValue.m_strReportTitle = "MR诊断报告书";
                }
                else if (printValue.m_strXRayNO.Trim() != "")
                {
                    printValue.m_strReportTitle = "X光诊断报告书";
                }

                if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.Global) || clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.TELROBEX || clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.DALRAVAN)
                {
                    printValue.m_strReportTitle = this.IRInfo_VO.m_strCategoryName + "诊断报告书";
                }
            }
            if (objFrmWSLeft.m_rdo1.Checked)
            {
                printValue.m_objImages = objFrmWSLeft.m_ctlBlackImageList.Pictures.ToArray();
            }
            else
            {
                printValue.m_objImages = objFrmWSLeft.m_ctlColorImageList.Pictures.ToArray();
            }
            printValue.m_szImage = clsImageReportPicture.m_szGetLargestSize(printValue.m_objImages);

            // The printer is constructed outside the try block, so an exception thrown while
            // constructing it is not handled here.
            clsImageReportPrint myPrint = new jalmeDor.Pacs.Print.Gui.clsImageReportPrint(printValue);
            try
            {
                myPrint.m_blnIsPrintPreview = false;//区分是预览和直接打印

                myPrint.m_mthSetPrintSet(this.IRInfo_VO.m_strPicLayout);
                myPrint.ShowPrintDialog();

                if (myPrint.m_blnPrintSetChange)
                {
                    this.IRInfo_VO.m_strPicLayout = myPrint.m_strGetPrintSet();
                }

                // After the print dialog returns, the report is marked with print status 1. A
                // positive result re-runs the form's query through its click handler, passing null
                // arguments, to refresh the list.
                long r = m_mthUpdateReportPrintStatus(printValue.m_strReportID, 1);

                if (r > 0) objFrmWSLeft.m_cmdQuery_Click(null, null);

            }
            catch (Exception exp)
            {
                // As in preview, only exceptions whose message contains "无效的设置" are shown, and
                // this also skips the status update. Other exceptions end the method silently.
                if (exp.Message.IndexOf("无效的设置", 0, exp.Message.Length) != -1)
                {
                    MessageBox.Show("错误消息:\"" + exp.Message + "\n\n处理建议: \"请检查您的打印机所在计算机的IP设置是否正确或者打印配置文件是否被意外修改\"", "打印错误");
                }
            }
        }

        /// <summary>
        /// 取得参数列表
        /// </summary>
        /// <param name="p_strsetid_chr"></param>
        /// <param name="p_strMODULEID_CHR"></param>
        /// <param name="p_strOutResult"></param>
        /// <returns></returns>
        public long m_strGetsetstatusFromt_sys_setting(string p_strsetid_chr, string p_strMODULEID_CHR, out string p_strOutResult)
        {
            // A new clsDcl_PACS is created on each call, and the lookup is passed straight
            // through. The setting value is returned through the out parameter, and the call's own
            // result is returned as is.
            clsDcl_PACS m_dclPublic = new clsDcl_PACS();
            return m_dclPublic.m_strGetsetstatusFromt_sys_setting(p_strsetid_chr, p_strMODULEID_CHR, out p_strOutResult);
        }

        /// <summary>
        /// 获得DX,CT,MR的影像显示个数模式
        /// </summary>
        /// <param name="p_strDXResult"></param>
        /// <param name="p_strCTMRResult"></param>
        public void m_mthGetAxdcm_viewerShowImgCountByType(out string p_strDXResult, out string p_strCTMRResult)
        {
            try
            {
                // "1" and "-1" are fallbacks. Each settings call assigns its out argument, so a
                // successful call replaces the fallback with the stored value for setting 7003 or
                // 7004 in module 0007.
                p_strDXResult = "1";
                p_strCTMRResult = "-1";
                this.m_strGetsetstatusFromt_sys_setting("7003", "0007", out p_strDXResult);
                this.m_strGetsetstatusFromt_sys_setting("7004", "0007", out p_strCTMRResult);
            }
            catch (Exception errMsg)
            {
                // On any exception, both outputs are reset to the fallbacks before the error text
                // is shown, so callers always receive a value.
                p_strDXResult = "1";
                p_strCTMRResult = "-1";
                System.Windows.Forms.MessageBox.Show(errMsg.ToString());
            }
        }

        /// <summary>
        /// 返回各序列中有缩略图的影像Instanceuid
        /// </summary>
        /// <param name="p_intImageResult"></param>
        public string[] m_intQueryImageInstanceuidArr(out int p_intImageResult)
        {
            string[] arrStr = null;
            p_intImageResult = 0;
            object objInstanceuid = null;


            // With no series rows, the result is null and the count is 0.
            if (this.objFrmWSLeft.m_lsvSerial.Items.Count > 0)
            {
                ArrayList aList = new ArrayList();
                clsDcl_PACS objPacsImage = new clsDcl_PACS();

                for (int i = 0; i < objFrmWSLeft.m_lsvSerial.Items.Count; i++)
                {
                    DataRow drTag = (DataRow)objFrmWSLeft.m_lsvSerial.Items[i].Tag;

                    string modality = drTag["modality"].ToString().Trim();
                    string patientid = drTag["patientid"].ToString().Trim();
                    string seriesuid = drTag["seriesuid"].ToString().Trim();

                    DataTable dtTemp = null;
                    decimal exc = Exchanged(seriesuid);

                    // Each series row's modality, patientid and seriesuid select that series'
                    // thumbnail rows.
                    objPacsImage.m_lngGetSmallImage(modality, patientid, seriesuid, out dtTemp);

                    // The counter first adds every returned row, then subtracts one for each row
                    // whose smallimage is DBNull. For example, 5 rows with 2 null thumbnails add a
                    // net 3, which equals the number of instanceuids appended to aList.
                    if (dtTemp != null) p_intImageResult = p_intImageResult + dtTemp.Rows.Count;
                    if (dtTemp != null && dtTemp.Rows.Count > 0)
                    {
                        for (int isets = 0; isets < dtTemp.Rows.Count; isets++)
                        {
                            objInstanceuid = dtTemp.Rows[isets]["smallimage"];
                            if (objInstanceuid == DBNull.Value)
                            {
                                p_intImageResult = p_intImageResult - 1;
                            }
                            else
                                aList.Add(dtTemp.Rows[isets]["instanceuid"].ToString());
                        }

                    }
                }
                // The array is sized by the net count and filled from aList in order, so the
                // instanceuids of all series come back in series order. A net count of 0 returns
                // null.
                if (p_intImageResult > 0)
                {
                    arrStr = new string[p_intImageResult];
                    for (int k = 0; k < p_intImageResult; k++)
                    {
                        arrStr[k] = aList[k].ToString();
                    }
                }

            }
            return arrStr;
        }

        /// <summary>
        /// 获取病人dataTable行索引
        /// </summary>
        /// <param name="p_intDataGridViewRowIndex">病人信息行索引</param>
        /// <returns>病人dataTable行索引</returns>
        public int m_intGetDataTableIndex(int p_intDataGridViewRowIndex)
        {
            // The grid row index is the fallback. The ORDER_ID_CHR value in that grid row is
            // matched against dtPatientInfo, and the first data row with the same order ID wins.
            // For example, grid row 2 whose order matches table row 5 returns 5; with no match, 2
            // is returned unchanged.
            int p_intDataTableIndex = p_intDataGridViewRowIndex;
            string p_strOrderId = objFrmWSLeft.dgvPatientInfo["ORDER_ID_CHR", p_intDataTableIndex].Value.ToString().Trim();
            int leng = dtPatientInfo.Rows.Count;
            for (int i = 0; i < leng; i++)
            {
                if (dtPatientInfo.Rows[i]["ORDER_ID_CHR"].ToString() == p_strOrderId)
                {
                    p_intDataTableIndex = i;
                    break;
                }
            }
            return p_intDataTableIndex;
        }

        /// <summary>
        /// 发送报告书
        /// </summary>
        /// <param name="image">要发送的图像</param>
        public void m_mthSendReport(System.Drawing.Image image)
        {
            //把Image转换成二进制流
            System.IO.MemoryStream sst = new System.IO.MemoryStream();
            // The image is saved as BMP bytes, and those bytes are stored on the new picture
            // alongside the Image object and its size.
            image.Save(sst, System.Drawing.Imaging.ImageFormat.Bmp);
            byte[] bb = sst.ToArray();

            clsImageReportPicture _ImageRef = new clsImageReportPicture();
            _ImageRef.m_objImage = image;
            _ImageRef.m_fltHeight = image.Height;
            _ImageRef.m_fltWidth = image.Width;
            _ImageRef.m_objByteArr = bb;

            string _strItemName = m_strCreateNewItemName();
            ListViewItem _lvi = new ListViewItem(_strItemName);
            _lvi.Tag = _ImageRef;

            // On a double-screen form, the picture and list item are built but not added to any
            // list.
            if (this.objFrmWSLeft.IsDoubleScreen)
            {
            }
            else
            {
                // The black or color list is chosen by m_rdo1, as elsewhere, and the matching list
                // view gets the new item. Tab 1 is then selected so the new picture is in view.
                if (objFrmWSLeft.m_rdo1.Checked)
                {
                    objFrmWSLeft.m_ctlBlackImageList.Add(_ImageRef);
                    objFrmWSLeft.m_lvwImage1.Items.Add(_lvi);
                }
                else
                {
                    objFrmWSLeft.m_ctlColorImageList.Add(_ImageRef);
                    objFrmWSLeft.m_lvwImage2.Items.Add(_lvi);
                }
                objFrmWSLeft.tabControl1.SelectedIndex = 1;
            }
        }



        /// <summary>
        /// 删除一个图片
        /// </summary>
        /// <param name="ListItemindex">ListItem序号</param>
        /// <param name="obj"></param>
        public void m_mthDelImageFromListView2(int ListItemindex, clsImageReportPicture obj)
        {
            // m_rdo1 and m_rdo2 are tested separately. A negative index does nothing, and with
            // neither radio checked nothing is removed.
            if (objFrmWSLeft.m_rdo1.Checked)
            {
                if (ListItemindex >= 0)
                {
                    if (obj != null)
                    {

                        // Only pictures that have both a picture ID and a report ID are recorded
                        // in DelArr, so a picture that was only added locally is removed from the
                        // view without being recorded.
                        if (obj.m_strPictureID.Trim() != "" && obj.m_strReportID.Trim() != "")
                        {
                            this.DelArr.Add(obj.m_strPictureID);
                        }
                    }
                    // Only the list view item is removed here. The picture is not taken out of the
                    // black image list control.
                    objFrmWSLeft.m_lvwImage1.Items.RemoveAt(ListItemindex);
                }
            }
            if (objFrmWSLeft.m_rdo2.Checked)
            {
                if (ListItemindex >= 0)
                {
                    if (obj != null)
                    {

                        if (obj.m_strPictureID.Trim() != "" && obj.m_strReportID.Trim() != "")
                        {
                            this.DelArr.Add(obj.m_strPictureID);
                        }
                    }
                    // The color path mirrors the black one: the ID is recorded under the same
                    // rule, and the item is removed from list view 2.
                    objFrmWSLeft.m_lvwImage2.Items.RemoveAt(ListItemindex);
                }
            }
        }

        /// <summary>
        /// 功能：将数据库的数据与Pacs的数据进行比较
        /// </summary>
        /// <param name=p_AListDB"数据库中的图像的ID链表，已敨这里Pacs获得的图像服务器上图像ID"></param>
        /// <param name=p_AListPacs"Pacs中的图像ID链表，一般来自图像服务器"></param>
        /// <param name=p_strPictureUId"要比较的对像"></param>
        /// <param name="index">-2 表明p_strPictureUId在数据库中而不在Pacs中</param>
        /// <returns>如果对象不存在返回 null. </returns>
        public clsImageReportPicture m_objGetcCsImageReportPictureByCompareDBToPacs(System.Collections.ArrayList p_AListDB, System.Collections.ArrayList p_AListPacs, String p_strPictureUId, out int index)
        {

            // -2 is returned when p_strPictureUId is not found in the PACS list, and the returned
            // picture is then null.
            index = -2;
            clsImageReportPicture pictureValues = null;
            int i = 0;

            for (i = 0; i < p_AListPacs.Count; i++)
            {
                // The first PACS entry whose trimmed text equals p_strPictureUId ends the search.
                // Null entries are skipped.
                if (p_AListPacs[i] != null && p_AListPacs[i].ToString().Trim() == p_strPictureUId)
                {
                    break;
                }
            }
            // The position found in p_AListPacs is used directly as an index into the current list
            // view. This assumes the list view items are in the same order as the PACS list, and
            // an index past the end of the list view throws.
            if (i < p_AListPacs.Count)
            {
                if (objFrmWSLeft.m_rdo1.Checked)
                {
                    pictureValues = (clsImageReportPicture)objFrmWSLeft.m_lvwImage1.Items[i].Tag;

                }
                else
                {
                    pictureValues = (clsImageReportPicture)objFrmWSLeft.m_lvwImage2.Items[i].Tag;
                }

                // On success, index holds that shared position, and the returned object is the
                // clsImageReportPicture tagged on the list item.
                index = i;
            }
            return pictureValues;
        }
    }
}
