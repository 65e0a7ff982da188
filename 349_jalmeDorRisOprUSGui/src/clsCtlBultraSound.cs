/*
 * Drives the ultrasound report search form: checked filters become a parameterised WHERE clause, a
 * service returns matching reports, and each becomes a list view row holding the report object in
 * its Tag. For a chosen record it loads up to four images, from a local image manager or else the
 * service, and fills two text boxes from the service. Set_GUI_Apperance must run first, since
 * every other method reads the form it stores, and m_mthInitImageControl must run before the image
 * methods. Selecting a row hands the report to the main workstation controller, and the list can
 * be copied into a DataSet.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Drawing.Imaging;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ValueObject;
using jalmeDor.Ris.Base.Utility.Gui;
using jalmeDor.Ris.ValueObject;
using jalmeDor.Pub.FileProcessingLib;
using jalmeDor.Pub.Utility;
using UtilityLibrary;
using System.Linq;

namespace jalmeDor.Ris.Opr.US.Gui
{
    public class clsCtlBultraSound : clsController_Base
    {
        /// <summary>
        /// Filled by m_mthInitImageControl; null until then, so m_mthClearImagebox and
        /// m_mthShowImage fail if called earlier.
        /// </summary>
        public PictureBox[] PicBox;
        /// <summary>
        /// Passed unchanged to m_lngGetReportList as its third argument.
        /// </summary>
        internal String m_strHjalririaID;
        private frmBultraSoundFind m_objViewer;
        /// <summary>
        /// Inserted verbatim before every filter clause except the date range; with "and" each
        /// checked filter narrows the result.
        /// </summary>
        public string m_strOrAnd = "and";
        
        /// <summary>
        /// Queried first for a record's images in m_mthShowImage; the service is only the fallback.
        /// </summary>
        private clsImageFileManager m_objManager = new clsImageFileManager();

        public clsCtlBultraSound()
        {
        }
        /// <summary>
        /// Stores the form as the viewer all other methods use; the cast throws if the form is not
        /// a frmBultraSoundFind.
        /// </summary>
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            this.m_objViewer = (frmBultraSoundFind)frmMDI_Child_Base_in;
        }
        /// <summary>
        /// Only removes each picture box's Image; it does not dispose the old images.
        /// </summary>
        public void m_mthClearImagebox()
        {
            for (int i = 0; i < this.PicBox.Length; i++)
            {
                this.PicBox[i].Image = null;
            }

        }
        /// <summary>
        /// 查找
        /// </summary>
        public void m_mthFind()
        {
            // Without a main form no search is run and the list stays as it is.
            if (this.m_objViewer.m_objMainForm != null)
            {
                Inf_clsBultrasoundWorkStationQuerySvc m_objSvc = clsServiceProxyFactory.Create<Inf_clsBultrasoundWorkStationQuerySvc>();
                // Base condition; its trailing space lets the next fragment be appended directly.
                string m_strSqlWhere = " t.status_int = 1 ";

                List<clsUltraSoundReport> m_lstReport = new List<clsUltraSoundReport>();
                // Positional parameters: each "?" in the WHERE text is bound in the order values
                // are added here, so a clause and its Add must stay together.
                List<object> m_lstParam = new List<object>();

                if (this.m_objViewer.m_chkDate.Checked)
                {
                    // The date range always uses "and" and covers whole days, from 00:00:00 of the
                    // begin date to 23:59:59 of the end date.
                    m_strSqlWhere += "and t.checkdate_dat between to_date(?, 'yyyy-MM-dd hh24:mi:ss') and to_date(?, 'yyyy-MM-dd hh24:mi:ss') ";
                    m_lstParam.Add(this.m_objViewer.m_dtpBeginDate.Value.ToString("yyyy-MM-dd 00:00:00"));
                    m_lstParam.Add(this.m_objViewer.m_dtpEndDate.Value.ToString("yyyy-MM-dd 23:59:59"));
                }
                if (this.m_objViewer.m_chkPathologyID.Checked && !string.IsNullOrEmpty(this.m_objViewer.m_txtBultraSoundID.Text.Trim()))
                {
                    m_strSqlWhere += this.m_strOrAnd + " t.otherid_chr like ? ";
                    // Text + "%" is a prefix match: the column must start with the typed text.
                    m_lstParam.Add(this.m_objViewer.m_txtBultraSoundID.Text.Trim() + "%");
                }
                if (this.m_objViewer.m_chkName.Checked && !string.IsNullOrEmpty(this.m_objViewer.m_txtName.Text.Trim()))
                {
                    m_strSqlWhere += this.m_strOrAnd + " t.patientname_chr like ? ";
                    m_lstParam.Add(this.m_objViewer.m_txtName.Text.Trim() + "%");
                }
                if (this.m_objViewer.m_chkApplyID.Checked && this.m_objViewer.m_txtApplyID.Text.Trim() != string.Empty)
                {
                    m_strSqlWhere += this.m_strOrAnd + " t.applyid_chr like ? ";
                    m_lstParam.Add(this.m_objViewer.m_txtApplyID.Text.Trim() + "%");
                }
                if (this.m_objViewer.m_chkReportDoc.Checked && this.m_objViewer.m_txtReportDoc.Text.Trim() != string.Empty)
                {
                    m_strSqlWhere += this.m_strOrAnd + " t.reportdoctor_chr like ? ";
                    m_lstParam.Add(this.m_objViewer.m_txtReportDoc.Text.Trim() + "%");
                }
                if (this.m_objViewer.m_chkDept.Checked && this.m_objViewer.m_txtDept.Text.Trim() != string.Empty)
                {
                    m_strSqlWhere += this.m_strOrAnd + " t.applydepartment_chr like ? ";
                    m_lstParam.Add(this.m_objViewer.m_txtDept.Text.Trim() + "%");
                }
                if (this.m_objViewer.m_chkType.Checked && this.m_objViewer.m_cboType.Text.Trim() != string.Empty)
                {
                    string m_strType = string.Empty;
                    // Only the exact text 彩超 is searched as 彩超; any other text falls back to B超,
                    // again as a prefix match.
                    if (this.m_objViewer.m_cboType.Text != "彩超")
                        m_strType = "B超";
                    else
                        m_strType = "彩超";
                    m_strSqlWhere += this.m_strOrAnd + " t.checkroom_chr like ? ";
                    m_lstParam.Add(m_strType + "%");
                }
                if (this.m_objViewer.m_chkDeliverDoc.Checked && this.m_objViewer.m_txtDeliverDoc.Text.Trim() != string.Empty)
                {
                    m_strSqlWhere += this.m_strOrAnd + " t.applydoctor_chr like ? ";
                    // From here on the filters wrap the text in "%" on both sides, so the typed
                    // text may appear anywhere in the column.
                    m_lstParam.Add("%" + this.m_objViewer.m_txtDeliverDoc.Text.Trim() + "%");
                }
                if (this.m_objViewer.m_chkCardID.Checked && this.m_objViewer.m_txtCardID.Text.Trim() != string.Empty)
                {
                    m_strSqlWhere += this.m_strOrAnd + " t.patientcardid_chr like ? ";
                    m_lstParam.Add("%" + this.m_objViewer.m_txtCardID.Text.Trim() + "%");
                }
                if (this.m_objViewer.m_chkInPatientID.Checked && this.m_objViewer.m_txtInPatientID.Text.Trim() != string.Empty)
                {
                    m_strSqlWhere += this.m_strOrAnd + " t.inpatientid_chr like ? ";
                    m_lstParam.Add("%" + this.m_objViewer.m_txtInPatientID.Text.Trim() + "%");
                }
                if (this.m_objViewer.m_chkArea.Checked && this.m_objViewer.m_txtArea.Text.Trim() != string.Empty)
                {
                    m_strSqlWhere += this.m_strOrAnd + " t.area_chr like ? ";
                    m_lstParam.Add("%" + this.m_objViewer.m_txtArea.Text.Trim() + "%");
                }

                if (this.m_objViewer.m_chkCheckPart.Checked && this.m_objViewer.m_txtCheckPart.Text.Trim() != string.Empty)
                {
                    m_strSqlWhere += this.m_strOrAnd + " t.checkpart_chr like ? ";
                    m_lstParam.Add("%" + this.m_objViewer.m_txtCheckPart.Text.Trim() + "%");
                }
                if (this.m_objViewer.m_chkDiagnose.Checked && this.m_objViewer.m_txtDiagnose.Text.Trim() != string.Empty)
                {
                    m_strSqlWhere += this.m_strOrAnd + " t.clinicaldiagnosis_chr like ? ";
                    m_lstParam.Add("%" + this.m_objViewer.m_txtDiagnose.Text.Trim() + "%");
                }
                if (this.m_objViewer.m_chkSee.Checked && this.m_objViewer.m_txtSee.Text.Trim() != string.Empty)
                {
                    m_strSqlWhere += this.m_strOrAnd + " t.ultrasoundfindings_chr like ? ";
                    m_lstParam.Add("%" + this.m_objViewer.m_txtSee.Text.Trim() + "%");
                }
                if (this.m_objViewer.m_chkTips.Checked && this.m_objViewer.m_txtTips.Text.Trim() != string.Empty)
                {
                    m_strSqlWhere += this.m_strOrAnd + " t.ultrasoundprompts_chr like ? ";
                    m_lstParam.Add("%" + this.m_objViewer.m_txtTips.Text.Trim() + "%");
                }
                // The list is cleared and refilled only when the service returns a positive code;
                // otherwise earlier rows remain on screen.
                if (m_objSvc.m_lngGetReportList(m_strSqlWhere, m_lstParam, m_strHjalririaID, out m_lstReport) > 0)
                {
                    this.m_objViewer.ListView.Items.Clear();
                    this.m_objViewer.ListView.BeginUpdate();
                    this.m_mthFillEmpty(m_lstReport);
                    this.m_objViewer.ListView.EndUpdate();
                }
            }
        }
        /// <summary>
        /// 填充listview
        /// </summary>
        /// <param name="p_lstReport"></param>
        private void m_mthFillEmpty(List<clsUltraSoundReport> p_lstReport)
        {
            // A null list adds no rows.
            if (p_lstReport == null)
            {
                return;
            }

            ListViewItem lsvItem = null;
            // Running 1-based serial number shown in the first column.
            int itemCount = 1;

            foreach (clsUltraSoundReport objInfo in p_lstReport)
            {
                lsvItem = new ListViewItem(itemCount.ToString(), 0);
                // The order of these 17 sub-items fixes the column indexes read later: index 1 is
                // m_strOtherID for m_mthGetPathologyID, and indexes 1 to 17 feed
                // m_mthCreateExcelDataSet. Adding or moving a sub-item shifts them.
                lsvItem.SubItems.Add(objInfo.m_strOtherID);
                lsvItem.SubItems.Add(objInfo.m_strPatientName);
                lsvItem.SubItems.Add(objInfo.m_strSex);
                lsvItem.SubItems.Add(objInfo.m_strAge);
                lsvItem.SubItems.Add(objInfo.m_dtmReportDate.ToString());
                lsvItem.SubItems.Add(objInfo.m_strCheckPart);
                lsvItem.SubItems.Add(objInfo.m_strDepName);
                lsvItem.SubItems.Add(objInfo.m_strApplyDoctor);
                lsvItem.SubItems.Add(objInfo.m_strApplyPurpose);
                lsvItem.SubItems.Add(objInfo.m_strSourceType);
                lsvItem.SubItems.Add(objInfo.m_strPatientCardID);
                lsvItem.SubItems.Add(objInfo.m_strInPatientID);
                lsvItem.SubItems.Add(objInfo.m_strInhjalririaNumber);
                lsvItem.SubItems.Add(objInfo.m_strArea);
                lsvItem.SubItems.Add(objInfo.m_strBedNo);
                lsvItem.SubItems.Add(objInfo.m_strAddress);
                lsvItem.SubItems.Add(objInfo.m_strTelephone);
                // The report object is read back from Tag in m_mthGetPathologyID.
                lsvItem.Tag = objInfo;
                this.m_objViewer.ListView.Items.Add(lsvItem);
                itemCount++;
            }
        }

        /// <summary>
        /// 图片转换为二进制流
        /// </summary>
        /// <param name="p_img"></param>
        /// <returns></returns>
        private byte[] m_bytImageToBinary(System.Drawing.Image p_img)
        {
            // Saves the image as BMP into memory and returns the bytes, so the caller can dispose
            // the image afterwards.
            System.IO.MemoryStream m_ms = new System.IO.MemoryStream();
            p_img.Save(m_ms, System.Drawing.Imaging.ImageFormat.Bmp);
            return m_ms.ToArray();
        }
        /// <summary>
        /// 显示检查图像
        /// </summary>
        /// <param name="p_strPathologyID"></param>
        /// <param name="p_strRecordID"></param>
        public void m_mthShowImage(string p_strPathologyID, string p_strRecordID)
        {
            clsPictureBoxValue[] m_objPicInfo = null;

            // Both ids are required; the record id is also parsed with long.Parse below, which
            // throws a FormatException for non-numeric text.
            if (string.IsNullOrEmpty(p_strPathologyID) || string.IsNullOrEmpty(p_strRecordID))
            {
                return;
            }
            Inf_clsBultrasoundWorkStationQuerySvc m_objSvc = clsServiceProxyFactory.Create<Inf_clsBultrasoundWorkStationQuerySvc>();
            List<System.Drawing.Image> imgList = null;
            List<clsRISImageInfo> infos = null;
            // The image manager is used only when it returns a positive code and both lists are
            // not null; otherwise the service is asked for picture values instead.
            if (this.m_objManager.m_lngGetImage(p_strRecordID, this.m_objViewer.m_strModality, ref imgList, ref infos) > 0 && imgList != null && infos != null)
            {
                // One slot per image, but index advances only for non-null images: with three
                // images and the middle one null, slots 0 and 1 are filled and slot 2 stays null.
                m_objPicInfo = new clsPictureBoxValue[imgList.Count];
                int index = 0;
                foreach (System.Drawing.Image innerImg in imgList)
                {
                    if (innerImg != null)
                    {
                        m_objPicInfo[index] = new clsPictureBoxValue();
                        clsPictureBoxValue info = m_objPicInfo[index];

                        // Only the BMP bytes and size are kept; the source image is disposed right
                        // after.
                        byte[] imgBinary = this.m_bytImageToBinary(innerImg);
                        info.intWidth = innerImg.Width;
                        info.intHeight = innerImg.Height;
                        info.m_bytImage = imgBinary;
                        info.intImgID = index;
                        // With m_imgBack null, the display loop below takes the m_bytImage branch
                        // for these entries.
                        info.m_imgBack=null;
                        info.m_imgFront = null;
                        innerImg.Dispose();
                        index++;
                    }
                }

            }
            else
            {
                m_objSvc.m_lngGetAR_PicValue(p_strRecordID, 0, "", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out m_objPicInfo);
            }
            // Both text boxes come from the service whichever source supplied the images.
            this.m_objViewer.m_txtPatholoySaw.Text = m_objSvc.m_strGetColValue(long.Parse(p_strRecordID), "m_txtPatholoySaw", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            this.m_objViewer.m_txtPatholoyDiagnoses.Text = m_objSvc.m_strGetColValue(long.Parse(p_strRecordID), "m_txtPatholoyDiagnoses", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            //清空照片
            for (int j = 0; j < this.PicBox.Length; j++)
            {
                this.PicBox[j].Image = null;
            }


            if (m_objPicInfo != null)
            {
                // Entry i goes to picture box i; entries beyond the number of boxes (four) and
                // null entries are skipped, leaving those boxes empty.
                for (int i = 0; i < m_objPicInfo.Length; i++)
                {
                    if (m_objPicInfo[i] != null && i < this.PicBox.Length)
                    {
                        // Both branches decode m_bytImage into a new Bitmap; the first is taken
                        // whenever m_imgBack is set.
                        if (m_objPicInfo[i].m_imgBack != null)
                        {
                            System.IO.MemoryStream mm = new System.IO.MemoryStream(m_objPicInfo[i].m_bytImage);
                            PicBox[i].Image = new System.Drawing.Bitmap(mm);
                        }
                        else if (m_objPicInfo[i].m_bytImage != null)
                        {
                            PicBox[i].Image = this.m_imgBinaryToImage(m_objPicInfo[i].m_bytImage);
                        }
                    }


                }
            }

        }

        /// <summary>
        /// 二进制流转为图片
        /// </summary>
        /// <param name="p_obj"></param>
        /// <returns></returns>
        public System.Drawing.Image m_imgBinaryToImage(object p_obj)
        {

            // The argument must be a byte[] or the cast throws; the stream is left open, as a
            // Bitmap read from a stream needs it for the Bitmap's lifetime.
            System.IO.Stream stream = new System.IO.MemoryStream((byte[])p_obj);
            return new System.Drawing.Bitmap(stream);
        }
        /// <summary>
        /// 记录病理号
        /// </summary>
        public void m_mthGetPathologyID()
        {
            // Sub-item 1 holds m_strOtherID as filled by m_mthFillEmpty. For modality "US" the
            // row's Tag must be a clsUltraSoundReport, otherwise the method stops after storing
            // that id.
            if (this.m_objViewer.ListView.SelectedItems.Count > 0)
            {
                this.m_objViewer.m_strPathologyID = this.m_objViewer.ListView.SelectedItems[0].SubItems[1].Text;

                if (this.m_objViewer.m_strModality == "US")
                {
                    clsUltraSoundReport info = this.m_objViewer.ListView.SelectedItems[0].Tag as clsUltraSoundReport;
                    if (info == null)
                    {
                        return;
                    }
                    this.m_objViewer.m_strRECORDID = info.m_strReportID;

                    ((clsCtlBultrasoundWorkStation)this.m_objViewer.m_objMainForm.objController).m_mthAfterFind(this.m_objViewer);

                    // Swaps the windows so the main form comes to the front with the chosen
                    // report.
                    this.m_objViewer.WindowState = FormWindowState.Minimized;
                    this.m_objViewer.m_objMainForm.WindowState = FormWindowState.Maximized;
                }
            }
        }

        /// <summary>
        /// pic初始化
        /// </summary>
        public void m_mthInitImageControl()
        {
            // Fixed order: image entry 0 goes to pic0 through entry 3 to pic3.
            PicBox = new PictureBox[4] { m_objViewer.pic0, m_objViewer.pic1, m_objViewer.pic2, m_objViewer.pic3};

        }
        public void m_mthExcel(ListView p_objLsv)
        {
            // An empty list shows a message and exports nothing.
            if (p_objLsv.Items.Count <= 0)
            {
                MessageBox.Show("无导出数据！");
                return;
            }
            DataSet objDS = new DataSet();
            this.m_mthCreateExcelDataSet(p_objLsv);
            clsExcelExporter objExcelExporter = new clsExcelExporter();

            // The success or failure message follows the boolean from m_mthExport.
            if (objExcelExporter.m_mthExport() == true)
            {
                MessageBox.Show("导出成功！");
            }
            else
            {
                MessageBox.Show("导出失败！");
            }

        }
        /// <summary>
        /// Builds one row per list item by reading sub-items 1 to 17 by index; an item with fewer
        /// than 18 sub-items throws ArgumentOutOfRangeException. Rows from m_mthFillEmpty have
        /// exactly 18 (text plus 17).
        /// </summary>
        public DataSet m_mthCreateExcelDataSet(ListView p_objLsv)
        {
            DataSet objDataSet = new DataSet();

            System.Data.DataTable objdtEmp = this.m_mthCreateExcelTable();
            System.Data.DataRow drEmp;
            for (int i = 0; i < p_objLsv.Items.Count; i++)
            {
                drEmp = objdtEmp.NewRow();
                drEmp["序号"] = p_objLsv.Items[i].Text.Trim();
                drEmp["病理号"] = p_objLsv.Items[i].SubItems[1].Text.Trim();
                drEmp["姓名"] = p_objLsv.Items[i].SubItems[2].Text.Trim();
                drEmp["性别"] = p_objLsv.Items[i].SubItems[3].Text.Trim();
                drEmp["年龄"] = p_objLsv.Items[i].SubItems[4].Text.Trim();
                drEmp["检查日期"] = p_objLsv.Items[i].SubItems[5].Text.Trim();
                drEmp["送检标本"] = p_objLsv.Items[i].SubItems[6].Text.Trim();
                drEmp["科室"] = p_objLsv.Items[i].SubItems[7].Text.Trim();
                drEmp["医师"] = p_objLsv.Items[i].SubItems[8].Text.Trim();
                drEmp["申请目的"] = p_objLsv.Items[i].SubItems[9].Text.Trim();
                drEmp["就诊类型"] = p_objLsv.Items[i].SubItems[10].Text.Trim();
                drEmp["诊疗卡号"] = p_objLsv.Items[i].SubItems[11].Text.Trim();
                drEmp["住院号"] = p_objLsv.Items[i].SubItems[12].Text.Trim();
                drEmp["住院次数"] = p_objLsv.Items[i].SubItems[13].Text.Trim();
                drEmp["所在病区"] = p_objLsv.Items[i].SubItems[14].Text.Trim();
                drEmp["病床号"] = p_objLsv.Items[i].SubItems[15].Text.Trim();
                drEmp["联系地址"] = p_objLsv.Items[i].SubItems[16].Text.Trim();
                drEmp["联系电话"] = p_objLsv.Items[i].SubItems[17].Text.Trim();
                objdtEmp.Rows.Add(drEmp);
            }

            objDataSet.Tables.Add(objdtEmp);

            return objDataSet;
        }
        /// <summary>
        /// Creates 19 string columns; 院别 is never set by m_mthCreateExcelDataSet, so it stays
        /// DBNull in every row.
        /// </summary>
        private System.Data.DataTable m_mthCreateExcelTable()
        {
            System.Data.DataTable dtEmp = new System.Data.DataTable("人员资料");
            System.Data.DataColumn dc;
            dc = new System.Data.DataColumn("序号");
            dtEmp.Columns.Add(dc);
            dc = new System.Data.DataColumn("病理号");
            dtEmp.Columns.Add(dc);
            dc = new System.Data.DataColumn("姓名");
            dtEmp.Columns.Add(dc);
            dc = new System.Data.DataColumn("性别");
            dtEmp.Columns.Add(dc);
            dc = new System.Data.DataColumn("年龄");
            dtEmp.Columns.Add(dc);
            dc = new System.Data.DataColumn("检查日期");
            dtEmp.Columns.Add(dc);
            dc = new System.Data.DataColumn("送检标本");
            dtEmp.Columns.Add(dc);
            dc = new System.Data.DataColumn("院别");
            dtEmp.Columns.Add(dc);
            dc = new System.Data.DataColumn("科室");
            dtEmp.Columns.Add(dc);
            dc = new System.Data.DataColumn("医师");
            dtEmp.Columns.Add(dc);
            dc = new System.Data.DataColumn("申请目的");
            dtEmp.Columns.Add(dc);
            dc = new System.Data.DataColumn("就诊类型");
            dtEmp.Columns.Add(dc);
            dc = new System.Data.DataColumn("诊疗卡号");
            dtEmp.Columns.Add(dc);
            dc = new System.Data.DataColumn("住院号");
            dtEmp.Columns.Add(dc);
            dc = new System.Data.DataColumn("住院次数");
            dtEmp.Columns.Add(dc);
            dc = new System.Data.DataColumn("所在病区");
            dtEmp.Columns.Add(dc);
            dc = new System.Data.DataColumn("病床号");
            dtEmp.Columns.Add(dc);
            dc = new System.Data.DataColumn("联系地址");
            dtEmp.Columns.Add(dc);
            dc = new System.Data.DataColumn("联系电话");
            dtEmp.Columns.Add(dc);

            return dtEmp;
        }
    
    }
}
