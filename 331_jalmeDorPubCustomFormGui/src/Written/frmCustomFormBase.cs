// 自定义表单的使用界面 frmCustomFormBase: 按已提交表单(clsCustom_SubmitValue)的各页配置生成控件(每页一个TabPage),
// 为当前病人新建/打开/保存/删除记录, 打印. 树中没有这个类; 按它的调用者(clsCustomPublicFuntion, clsDataMethod,
// clsPrintPatientReport, clsConfigXmlTool.m_mthConfigXmlToGUI, ctlSourceGrid, 116 frmCaseRetrieveWpf, 228 frmBIHOrderInput)
// 和同目录下 frmGridConnectInfoForPrint(同一种页面生成与分页打印)写成.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.ValueObject;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Pub.Utility;
using jalmeDor.Pub.PrintPreview;

namespace jalmeDor.Pub.CustomForm.Gui
{
    public class frmCustomFormBase : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        /// <summary>记录时间下拉框: 各项为 clsCustom_Data, 显示其创建时间</summary>
        public class ctlRecordTimeComboBox : jalmeDor.Base.Control.ctlComboBox
        {
            public object GetItem(int p_intIndex)
            {
                return this.Items[p_intIndex];
            }
        }

        #region 界面
        private Panel m_pnlTool;
        private ctlTabControls m_tabContainer;
        public ctlRecordTimeComboBox m_cboAllRecordTime;
        private Button m_cmdNew;
        private Button m_cmdSave;
        private Button m_cmdDelete;
        private Button m_cmdPrint;
        private Button m_cmdClose;
        public ctlCustomButton m_btnAddRow;
        public ctlCustomButton m_btnAddRowAt;
        public ctlCustomButton m_btnDelSelectRow;
        public ctlCustomButton m_btnAddColumn;
        public ctlCustomButton m_btnAddColumnAt;
        public ctlCustomButton m_btnDelSelectColumn;
        public ComboBox cboSelectFont;
        public ComboBox cboSelectFontSize;
        private Label m_lblPatient;
        #endregion

        #region 字段
        /// <summary>打印文档</summary>
        public PrintDocument m_pdcPrintDocument = new PrintDocument();
        /// <summary>表单成功生成(有页面配置)时为 true, 调用者只在此时显示窗体</summary>
        public bool m_blnRightForm = false;
        /// <summary>当前选中(点击)的表格</summary>
        public ctlSourceGrid SelectGrid;
        /// <summary>当前病人</summary>
        public clsEmrPatient_VO m_ObjCurrentEmrPatient;
        private clsGlobalPatientBaseInfo_VO m_objGlobalPatient;
        private clsCustom_SubmitValue m_objSubmitValue;
        private clsConfigXmlTool m_objConfigXmlTool = new clsConfigXmlTool();
        /// <summary>当前打开的记录, null 为新记录</summary>
        private clsCustom_Data m_objCurrentRecord;
        /// <summary>0 门诊, 1 住院</summary>
        private string m_strInOROutPatientStatus = "1";
        private int m_intIsAdmin = 0;
        private string m_strPatientCardID = string.Empty;

        private clsGUIPrintTool m_objPrint = new clsGUIPrintTool();
        private int m_intPrintTabIndex = 0;
        private bool m_blnIsNeedTurnPage = false;
        private string m_strGridName = string.Empty;
        private int m_intPageIndex = 1;
        #endregion

        #region 构造
        public frmCustomFormBase(clsCustom_SubmitValue p_objSubmitValue)
            : this(p_objSubmitValue, true, "1")
        {
        }

        public frmCustomFormBase(clsCustom_SubmitValue p_objSubmitValue, int p_intIsAdmin)
            : this(p_objSubmitValue, true, p_intIsAdmin)
        {
        }

        public frmCustomFormBase(clsCustom_SubmitValue p_objSubmitValue, bool p_blnIsUsed, int p_intIsAdmin)
            : this(p_objSubmitValue, p_blnIsUsed, "1")
        {
            m_intIsAdmin = p_intIsAdmin;
        }

        /// <param name="p_strInOROutPatientStatus">"0" 门诊, "1" 住院</param>
        public frmCustomFormBase(clsCustom_SubmitValue p_objSubmitValue, bool p_blnIsUsed, string p_strInOROutPatientStatus)
        {
            m_strInOROutPatientStatus = p_strInOROutPatientStatus;
            m_mthInitComponent();
            m_mthInit(p_objSubmitValue);
        }

        /// <summary>
        /// 由其它界面(如医嘱录入)打开: 病人ID与诊疗卡号, 父窗体
        /// </summary>
        public frmCustomFormBase(string p_strPatientID, string p_strCardNo, clsCustom_SubmitValue p_objSubmitValue, Form p_frmParent)
            : this(p_objSubmitValue, true, "0")
        {
            m_strPatientCardID = p_strCardNo ?? string.Empty;
            if (p_frmParent != null)
            {
                this.StartPosition = FormStartPosition.CenterParent;
            }
            clsGlobalPatientBaseInfo_VO objPatient = new clsGlobalPatientBaseInfo_VO();
            objPatient.m_strPatientID = p_strPatientID;
            objPatient.m_strPatientCardNO = p_strCardNo;
            m_mthSetPatient(objPatient);
        }

        private void m_mthInitComponent()
        {
            this.m_pnlTool = new Panel();
            this.m_tabContainer = new ctlTabControls();
            this.m_cboAllRecordTime = new ctlRecordTimeComboBox();
            this.m_cmdNew = new Button();
            this.m_cmdSave = new Button();
            this.m_cmdDelete = new Button();
            this.m_cmdPrint = new Button();
            this.m_cmdClose = new Button();
            this.m_btnAddRow = new ctlCustomButton();
            this.m_btnAddRowAt = new ctlCustomButton();
            this.m_btnDelSelectRow = new ctlCustomButton();
            this.m_btnAddColumn = new ctlCustomButton();
            this.m_btnAddColumnAt = new ctlCustomButton();
            this.m_btnDelSelectColumn = new ctlCustomButton();
            this.cboSelectFont = new ComboBox();
            this.cboSelectFontSize = new ComboBox();
            this.m_lblPatient = new Label();
            this.SuspendLayout();

            this.m_pnlTool.Dock = DockStyle.Top;
            this.m_pnlTool.Height = 64;
            int intLeft = 8;
            this.m_cboAllRecordTime.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_cboAllRecordTime.Location = new Point(intLeft, 6);
            this.m_cboAllRecordTime.Width = 170;
            this.m_cboAllRecordTime.SelectedIndexChanged += new EventHandler(m_cboAllRecordTime_SelectedIndexChanged);
            this.m_cboAllRecordTime.FormattingEnabled = true;
            this.m_cboAllRecordTime.Format += new ListControlConvertEventHandler(m_cboAllRecordTime_Format);
            this.m_pnlTool.Controls.Add(this.m_cboAllRecordTime);
            intLeft += 178;
            foreach (Button cmd in new Button[] { m_cmdNew, m_cmdSave, m_cmdDelete, m_cmdPrint, m_cmdClose })
            {
                cmd.Location = new Point(intLeft, 5);
                cmd.Size = new Size(70, 25);
                this.m_pnlTool.Controls.Add(cmd);
                intLeft += 76;
            }
            this.m_cmdNew.Text = "新建(&N)";
            this.m_cmdSave.Text = "保存(&S)";
            this.m_cmdDelete.Text = "删除(&D)";
            this.m_cmdPrint.Text = "打印(&P)";
            this.m_cmdClose.Text = "关闭(&C)";
            this.m_cmdNew.Click += new EventHandler(m_cmdNew_Click);
            this.m_cmdSave.Click += new EventHandler(m_cmdSave_Click);
            this.m_cmdDelete.Click += new EventHandler(m_cmdDelete_Click);
            this.m_cmdPrint.Click += new EventHandler(m_cmdPrint_Click);
            this.m_cmdClose.Click += delegate { this.Close(); };
            this.m_lblPatient.AutoSize = true;
            this.m_lblPatient.Location = new Point(intLeft + 8, 10);
            this.m_pnlTool.Controls.Add(this.m_lblPatient);

            intLeft = 8;
            string[] strGridTexts = { "添加行", "插入行", "删除行", "添加列", "插入列", "删除列" };
            ctlCustomButton[] btnGrids = { m_btnAddRow, m_btnAddRowAt, m_btnDelSelectRow, m_btnAddColumn, m_btnAddColumnAt, m_btnDelSelectColumn };
            for (int i = 0; i < btnGrids.Length; i++)
            {
                btnGrids[i].Text = strGridTexts[i];
                btnGrids[i].Location = new Point(intLeft, 35);
                btnGrids[i].Size = new Size(60, 24);
                btnGrids[i].Visible = false;
                btnGrids[i].Click += new EventHandler(m_btnGrid_Click);
                this.m_pnlTool.Controls.Add(btnGrids[i]);
                intLeft += 64;
            }
            this.cboSelectFont.Location = new Point(intLeft + 8, 36);
            this.cboSelectFont.Width = 110;
            foreach (FontFamily ff in FontFamily.Families) this.cboSelectFont.Items.Add(ff.Name);
            this.cboSelectFontSize.Location = new Point(intLeft + 124, 36);
            this.cboSelectFontSize.Width = 50;
            foreach (string str in new string[] { "8", "9", "10", "10.5", "11", "12", "14", "16", "18", "20", "22", "24" }) this.cboSelectFontSize.Items.Add(str);
            this.m_pnlTool.Controls.Add(this.cboSelectFont);
            this.m_pnlTool.Controls.Add(this.cboSelectFontSize);

            this.m_tabContainer.Dock = DockStyle.Fill;
            this.Controls.Add(this.m_tabContainer);
            this.Controls.Add(this.m_pnlTool);
            this.ClientSize = new Size(1000, 700);

            this.m_pdcPrintDocument.PrintPage += new PrintPageEventHandler(m_pdcPrintDocument_PrintPage);
            this.m_pdcPrintDocument.EndPrint += new PrintEventHandler(m_pdcPrintDocument_EndPrint);
            this.ResumeLayout(false);
        }
        #endregion

        #region 生成表单
        /// <summary>
        /// 取表单各页的配置(调用者未给时向服务取), 每页生成一个 TabPage 并放置控件
        /// </summary>
        private void m_mthInit(clsCustom_SubmitValue p_objSubmitValue)
        {
            m_objSubmitValue = p_objSubmitValue;
            if (m_objSubmitValue == null)
                return;
            this.Text = m_objSubmitValue.m_strFormName;
            if (m_objSubmitValue.m_objPagesArr == null || m_objSubmitValue.m_objPagesArr.Length == 0)
            {
                Inf_clsCustomFormServ objSvc = null;
                try
                {
                    objSvc = clsServiceProxyFactory.Create<Inf_clsCustomFormServ>();
                    objSvc.m_lngGetSubmitPageAndConfig(m_objSubmitValue.m_intFormID, out m_objSubmitValue.m_objPagesArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                }
                catch (Exception objEx)
                {
                    new clsLogText().LogError("连接中间件Inf_clsCustomFormServ)操作异常，" + objEx.Message);
                }
                finally
                {
                    objSvc = null;
                }
            }
            if (m_objSubmitValue.m_objPagesArr == null || m_objSubmitValue.m_objPagesArr.Length == 0)
            {
                m_blnRightForm = false;
                return;
            }
            m_tabContainer.Visible = false;
            for (int i = 0; i < m_objSubmitValue.m_objPagesArr.Length; i++)
            {
                TabPage tp = new TabPage("第" + m_objSubmitValue.m_objPagesArr[i].m_intPages.ToString().Trim() + "页");
                tp.BackColor = Color.White;
                tp.AutoScroll = true;
                m_tabContainer.TabPages.Add(tp);
                m_mthBuildPage(m_objSubmitValue.m_objPagesArr[i].m_strConfiguration, tp);
                foreach (Control ctl in tp.Controls)
                {
                    if (ctl is ctlCheckBox || ctl is jalmeDor.Base.Control.ctlCheckedListBox || ctl is ctlRadioList)
                        ctl.BringToFront();
                    if (ctl is ctlSourceGrid)
                        m_pdcPrintDocument.DefaultPageSettings.Landscape = ((ctlSourceGrid)ctl).PrintMode;
                    if (ctl is infPublicFuntion)
                    {
                        ((infPublicFuntion)ctl).DefaultHeight = ctl.Height;
                        ((infPublicFuntion)ctl).DefaultTop = ctl.Top;
                    }
                }
            }
            m_tabContainer.Visible = true;
            m_blnRightForm = true;
        }

        /// <summary>
        /// 按一页的配置在 TabPage 上生成控件
        /// </summary>
        protected virtual void m_mthBuildPage(string p_strConfiguration, TabPage p_tpPage)
        {
            m_objConfigXmlTool.m_mthConfigXmlToGUI(p_strConfiguration, p_tpPage, true, this);
        }
        #endregion

        #region 病人与记录
        /// <summary>
        /// 设置当前病人并列出其本表单的记录
        /// </summary>
        public void m_mthSetPatient(clsGlobalPatientBaseInfo_VO p_objPatient)
        {
            m_objGlobalPatient = p_objPatient;
            if (p_objPatient == null)
            {
                m_ObjCurrentEmrPatient = null;
                m_lblPatient.Text = string.Empty;
                m_mthLoadRecords();
                return;
            }
            clsEmrPatient_VO objEmrPatient = new clsEmrPatient_VO();
            objEmrPatient.m_strPATIENTID_CHR = p_objPatient.m_strPatientID;
            objEmrPatient.m_strINPATIENTID_CHR = p_objPatient.m_strInPatientID;
            objEmrPatient.m_strREGISTERID_CHR = p_objPatient.m_strRegisterID;
            objEmrPatient.m_strNAME_VCHR = p_objPatient.m_strName;
            m_ObjCurrentEmrPatient = objEmrPatient;
            if (!string.IsNullOrEmpty(p_objPatient.m_strPatientCardNO))
                m_strPatientCardID = p_objPatient.m_strPatientCardNO;
            m_lblPatient.Text = "病人：" + (p_objPatient.m_strName ?? string.Empty)
                + "  住院号：" + (p_objPatient.m_strInPatientID ?? string.Empty);
            m_mthLoadRecords();
        }

        /// <summary>
        /// 取当前病人本表单的全部记录(住院按登记号, 门诊按病人ID), 放入记录时间下拉框
        /// </summary>
        private void m_mthLoadRecords()
        {
            m_cboAllRecordTime.Items.Clear();
            m_objCurrentRecord = null;
            if (m_objSubmitValue == null || m_objGlobalPatient == null)
                return;
            clsCustom_Data[] objDataArr = null;
            Inf_clsCustomFormServ objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsCustomFormServ>();
                string strHjalririaID = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
                if (!string.IsNullOrEmpty(m_objGlobalPatient.m_strRegisterID))
                    objSvc.m_lngGetRecByInPatientInfo(m_objGlobalPatient.m_strRegisterID, m_objSubmitValue.m_intFormID.ToString(), out objDataArr, strHjalririaID);
                else if (!string.IsNullOrEmpty(m_objGlobalPatient.m_strPatientID))
                    objSvc.m_lngGetRecByPatientID(m_objGlobalPatient.m_strPatientID, m_objSubmitValue.m_intFormID.ToString(), out objDataArr, strHjalririaID);
            }
            catch (Exception objEx)
            {
                new clsLogText().LogError("连接中间件Inf_clsCustomFormServ)操作异常，" + objEx.Message);
            }
            finally
            {
                objSvc = null;
            }
            if (objDataArr == null)
                return;
            foreach (clsCustom_Data objData in objDataArr)
                m_cboAllRecordTime.Items.Add(objData);
        }

        /// <summary>
        /// 选定一条记录并把它的内容写进界面
        /// </summary>
        public void set_cboAllrecordTime(clsCustom_Data p_objData)
        {
            if (p_objData == null)
                return;
            int intIndex = m_cboAllRecordTime.Items.IndexOf(p_objData);
            if (intIndex < 0)
                intIndex = m_cboAllRecordTime.Items.Add(p_objData);
            if (m_cboAllRecordTime.SelectedIndex != intIndex)
                m_cboAllRecordTime.SelectedIndex = intIndex;
            else
                m_mthShowRecord(p_objData);
        }

        /// <summary>记录以创建时间显示</summary>
        private void m_cboAllRecordTime_Format(object sender, ListControlConvertEventArgs e)
        {
            clsCustom_Data objData = e.ListItem as clsCustom_Data;
            if (objData != null)
                e.Value = objData.m_dtmCreateDate.ToString("yyyy-MM-dd HH:mm:ss");
        }

        private void m_cboAllRecordTime_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_mthShowRecord(m_cboAllRecordTime.SelectedItem as clsCustom_Data);
        }

        private void m_mthShowRecord(clsCustom_Data p_objData)
        {
            if (p_objData == null)
                return;
            if (string.IsNullOrEmpty(p_objData.m_strContent))
            {
                Inf_clsCustomFormServ objSvc = null;
                try
                {
                    objSvc = clsServiceProxyFactory.Create<Inf_clsCustomFormServ>();
                    objSvc.m_lngGetAllRecordContent(p_objData.m_intRecord_ID.ToString(), p_objData.m_intForm_ID.ToString(), out p_objData.m_strContent, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                }
                catch (Exception objEx)
                {
                    new clsLogText().LogError("连接中间件Inf_clsCustomFormServ)操作异常，" + objEx.Message);
                }
                finally
                {
                    objSvc = null;
                }
            }
            m_objCurrentRecord = p_objData;
            m_mthClearRecord();
            if (!string.IsNullOrEmpty(p_objData.m_strContent))
                m_objConfigXmlTool.m_mthReadRecoedFromXML(p_objData.m_strContent, m_tabContainer);
        }

        /// <summary>清空各页控件的值</summary>
        private void m_mthClearRecord()
        {
            foreach (TabPage tp in m_tabContainer.TabPages)
                m_objConfigXmlTool.m_mthClearRecordContent(tp);
        }

        private void m_cmdNew_Click(object sender, EventArgs e)
        {
            m_objCurrentRecord = null;
            m_cboAllRecordTime.SelectedIndex = -1;
            m_mthClearRecord();
        }

        private void m_cmdSave_Click(object sender, EventArgs e)
        {
            if (m_objSubmitValue == null)
                return;
            if (m_objGlobalPatient == null)
            {
                MessageBox.Show("请先指定病人!", "提示");
                return;
            }
            string strHjalririaID = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
            string strEmpID = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
            long lngRes = 0;
            Inf_clsCustomFormServ objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsCustomFormServ>();
                if (m_objCurrentRecord == null)
                {
                    clsCustom_Data objData = new clsCustom_Data();
                    objData.m_intForm_ID = m_objSubmitValue.m_intFormID;
                    objData.m_strPatientID = m_objGlobalPatient.m_strPatientID ?? string.Empty;
                    objData.m_strRegisterId = m_objGlobalPatient.m_strRegisterID ?? string.Empty;
                    objData.m_strInPatientID = m_objGlobalPatient.m_strInPatientID ?? string.Empty;
                    objData.m_dtmInPatientDate = m_objGlobalPatient.m_datInPatientDate;
                    objData.m_strPatientCardID = m_strPatientCardID;
                    objData.m_strCreateUserID = strEmpID;
                    objData.m_dtmOpenDate = DateTime.Now;
                    objData.m_dtmCreateDate = DateTime.Now;
                    objData.m_strContent = m_objConfigXmlTool.m_strSaveRecoedToXML(m_tabContainer);
                    lngRes = objSvc.m_lngAddNewRecordNew(ref objData, strHjalririaID);
                    if (lngRes > 0)
                    {
                        m_cboAllRecordTime.Items.Add(objData);
                        m_objCurrentRecord = objData;
                        m_cboAllRecordTime.SelectedItem = objData;
                    }
                }
                else
                {
                    m_objCurrentRecord.m_strContent = m_objConfigXmlTool.m_strSaveRecoedToXML(m_tabContainer);
                    lngRes = objSvc.m_lngModifyRecordNew(strEmpID, m_objCurrentRecord, strHjalririaID);
                }
            }
            catch (Exception objEx)
            {
                new clsLogText().LogError("连接中间件Inf_clsCustomFormServ)操作异常，" + objEx.Message);
            }
            finally
            {
                objSvc = null;
            }
            MessageBox.Show(lngRes > 0 ? "保存成功!" : "保存失败!", "提示");
        }

        private void m_cmdDelete_Click(object sender, EventArgs e)
        {
            if (m_objCurrentRecord == null)
                return;
            if (MessageBox.Show("确定删除该记录吗?", "提示", MessageBoxButtons.YesNo) != DialogResult.Yes)
                return;
            long lngRes = 0;
            Inf_clsCustomFormServ objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsCustomFormServ>();
                string strEmpID = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
                lngRes = objSvc.m_lngDeleteRecord(strEmpID, m_objCurrentRecord.m_intRecord_ID, strEmpID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                new clsLogText().LogError("连接中间件Inf_clsCustomFormServ)操作异常，" + objEx.Message);
            }
            finally
            {
                objSvc = null;
            }
            if (lngRes > 0)
            {
                m_cboAllRecordTime.Items.Remove(m_objCurrentRecord);
                m_cmdNew_Click(null, EventArgs.Empty);
            }
        }
        #endregion

        #region 表格行列
        private void m_btnGrid_Click(object sender, EventArgs e)
        {
            if (SelectGrid == null)
            {
                MessageBox.Show("请先选择表格!", "提示");
                return;
            }
            SourceGrid.PositionCollection poss = SelectGrid.Selection.GetSelectionRegion().GetCellsPositions();
            int intRow = poss.Count > 0 ? poss[0].Row : SelectGrid.RowsCount;
            int intCol = poss.Count > 0 ? poss[0].Column : SelectGrid.ColumnsCount;
            if (sender == m_btnAddRow) SelectGrid.Rows.Insert(SelectGrid.RowsCount);
            else if (sender == m_btnAddRowAt) SelectGrid.Rows.Insert(Math.Min(intRow, SelectGrid.RowsCount));
            else if (sender == m_btnDelSelectRow) { if (poss.Count > 0 && intRow < SelectGrid.RowsCount) SelectGrid.Rows.Remove(intRow); }
            else if (sender == m_btnAddColumn) SelectGrid.Columns.Insert(SelectGrid.ColumnsCount);
            else if (sender == m_btnAddColumnAt) SelectGrid.Columns.Insert(Math.Min(intCol, SelectGrid.ColumnsCount));
            else if (sender == m_btnDelSelectColumn) { if (poss.Count > 0 && intCol < SelectGrid.ColumnsCount) SelectGrid.Columns.Remove(intCol); }
            SelectGrid.Invalidate();
        }
        #endregion

        #region 打印
        private void m_cmdPrint_Click(object sender, EventArgs e)
        {
            frmPrintPreviewDialog frmPreview = new frmPrintPreviewDialog();
            frmPreview.Document = m_pdcPrintDocument;
            frmPreview.ShowDialog();
        }

        /// <summary>
        /// 打印一页: 各 TabPage 依次打印, 表格需翻页时同一页再打印
        /// </summary>
        public void m_pdcPrintDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            Rectangle rect = new Rectangle(0, e.PageBounds.Height - 80, e.PageBounds.Width, 50);
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Center;
            e.Graphics.DrawString("第 " + m_intPageIndex.ToString() + " 页", new Font("宋体", 11), Brushes.Black, rect, format);
            m_intPageIndex += 1;
            while (m_intPrintTabIndex < m_tabContainer.TabCount)
            {
                m_objPrint.m_mthPrintPage(m_tabContainer.TabPages[m_intPrintTabIndex], e, true, ref m_blnIsNeedTurnPage, ref m_strGridName);
                if (m_blnIsNeedTurnPage)
                {
                    m_blnIsNeedTurnPage = false;
                    e.HasMorePages = true;
                    return;
                }
                m_intPrintTabIndex += 1;
                m_strGridName = string.Empty;
                if (m_intPrintTabIndex < m_tabContainer.TabCount)
                {
                    e.HasMorePages = true;
                    return;
                }
            }
            e.HasMorePages = false;
        }

        /// <summary>
        /// 打印结束: 复位分页状态, 下次从第一页打印
        /// </summary>
        public void m_pdcPrintDocument_EndPrint(object sender, PrintEventArgs e)
        {
            m_intPrintTabIndex = 0;
            m_blnIsNeedTurnPage = false;
            m_strGridName = string.Empty;
            m_intPageIndex = 1;
            m_objPrint = new clsGUIPrintTool();
        }
        #endregion
    }

    /// <summary>
    /// 自定义表单使用界面(新): 生成控件时登记各控件(按名称)、签名按钮与签名列表, 供同步与签名使用
    /// </summary>
    public class frmCustomFormBaseNew : frmCustomFormBase
    {
        private Dictionary<string, Control> m_dicControl = new Dictionary<string, Control>();
        private List<ctlSignButton> m_lstButton = new List<ctlSignButton>();
        private List<ListView> m_lstListView = new List<ListView>();

        /// <summary>表单上全部控件, 按名称</summary>
        public Dictionary<string, Control> DicControl { get { return m_dicControl; } }
        /// <summary>签名按钮</summary>
        public List<ctlSignButton> LstButton { get { return m_lstButton; } }
        /// <summary>签名医生列表</summary>
        public List<ListView> LstListView { get { return m_lstListView; } }

        public frmCustomFormBaseNew(clsCustom_SubmitValue p_objSubmitValue, bool p_blnIsUsed)
            : base(p_objSubmitValue, p_blnIsUsed, "1")
        {
        }

        protected override void m_mthBuildPage(string p_strConfiguration, TabPage p_tpPage)
        {
            new clsConfigXmlTool(this).m_mthConfigXmlToGUINew(p_strConfiguration, p_tpPage);
        }
    }
}
