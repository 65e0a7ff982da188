/*
 * Lets a user view, add, edit and delete a resident's main health problem records: check date,
 * exam number, a tracking flag, subjective/objective/assessment/plan notes and diagnosis. The
 * constructor hands the inhabitant id and the caller's record list to the controller, optionally
 * has it load records, then has it fill the list view. Clicking a row copies that row's record
 * into the editor fields through m_mthSetView, and m_mthGetVOFromView copies the fields back into
 * a record. Save and delete are passed to the controller, after validation or a confirmation
 * prompt.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Ehr.Control;
using jalmeDor;
using jalmeDor.CommunitySystemVO;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global;

namespace jalmeDor.CommunityModule
{
    public class frmInMainHealthQuestion : frmMDI_Child_Base
    {
        #region Attribute
        /// <summary>
        /// Holds the inhabitant id and the record list shown in m_lvHealthyQuestion; the form reads
        /// and writes these fields directly.
        /// </summary>
        private clsCtl_InMainHealthQuestion m_objController;
        #endregion //Attribute
        
        #region Default Constructor And Initialize

        /// <summary>
        /// Creates the controller and applies the common appearance to this form.
        /// </summary>
        public override void CreateController()
        {
            m_objController = new clsCtl_InMainHealthQuestion();
            //設置通用的介面
            m_objController.Set_GUI_Apperance(this);
        }

        #endregion

        public frmInMainHealthQuestion()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The body uses m_objController at once, so the controller must already exist once this()
        /// returns. The controller keeps the same list reference the caller passed.
        /// </summary>
        public frmInMainHealthQuestion(string p_strInhabitantId, bool p_blnInit,ref  List<clsInMainHealthRecord_VO> p_lstRecord)
            : this()
        {
            m_objController.m_strInhabitantId = p_strInhabitantId;
            m_objController.m_lstMainHealthRecord = p_lstRecord;
            // When false, the caller's list is shown as given; when true, the controller loads
            // records for this inhabitant first.
            if (p_blnInit)
            {
                m_objController.m_mthGetMainHealthRecord(p_strInhabitantId);
            }
            #region 显示健康问题
            m_objController.m_mthShowToListView(m_objController.m_lstMainHealthRecord, m_lvHealthyQuestion);
            #endregion
        }

        internal void m_mthClear()
        {
            // Clearing Tag drops the record that m_mthSetView stored in this slot, so the editor
            // no longer refers to any selected row.
            m_dtpCheckedDat.Tag = null;
            m_dtpCheckedDat.Text = "";
            m_txtCheckNumber.Text = "";
            m_chkTreamScout.Checked = false;
            m_txtListMainQuestion.Text = "";
            m_txtS.Text = "";
            m_txtO.Text = "";
            m_txtA.Text = "";
            m_txtP.Text = "";
            m_txtDiagnose.Text = "";
        }

        internal void m_mthSetView(clsInMainHealthRecord_VO p_objRecord)
        {
            // The date picker's Tag keeps the record being edited alongside its displayed values.
            m_dtpCheckedDat.Tag = p_objRecord;
            m_dtpCheckedDat.Text = p_objRecord.m_strCHECKDATE_DAT;
            m_txtCheckNumber.Text = p_objRecord.m_strCHECKSCHEMEID;
            // Only "T" checks the box; "F", any other value or null leaves it unchecked.
            m_chkTreamScout.Checked = p_objRecord.m_strISTRACK_CHR == "T";
            m_txtListMainQuestion.Text = p_objRecord.m_strMAINQUESTION_VCHR;
            m_txtS.Text = p_objRecord.m_strSUBJECTIVE_VCHR;
            m_txtO.Text = p_objRecord.m_strOBJECTIVITY_VCHR;
            m_txtA.Text = p_objRecord.m_strASSESS_VCHR;
            m_txtP.Text = p_objRecord.m_strPROPOSE_VCHR;
            m_txtDiagnose.Text = p_objRecord.m_strDIAGNOSES_VCHR;
        }

        internal void m_mthGetVOFromView(ref clsInMainHealthRecord_VO p_objRecord)
        {
            p_objRecord.m_strCHECKDATE_DAT = m_dtpCheckedDat.Text;
            p_objRecord.m_strCHECKSCHEMEID = m_txtCheckNumber.Text;
            // Writes back only "T" or "F", the pair m_mthSetView reads.
            p_objRecord.m_strISTRACK_CHR = m_chkTreamScout.Checked ? "T" : "F";
            p_objRecord.m_strMAINQUESTION_VCHR = m_txtListMainQuestion.Text;
            p_objRecord.m_strSUBJECTIVE_VCHR = m_txtS.Text;
            p_objRecord.m_strOBJECTIVITY_VCHR = m_txtO.Text;
            p_objRecord.m_strASSESS_VCHR = m_txtA.Text;
            p_objRecord.m_strPROPOSE_VCHR = m_txtP.Text;
            p_objRecord.m_strDIAGNOSES_VCHR = m_txtDiagnose.Text;
        }

        /// <summary>
        /// Returns true when a required field is missing, meaning the caller must stop; false means
        /// the input may be saved.
        /// </summary>
        internal bool m_blnCheckNotNull()
        {
            // This literal is how the empty masked box renders: the mask "0000年90月90日" with every
            // digit slot shown as a space gives four spaces, 年, two spaces, 月, two spaces, 日. If
            // the mask or its prompt character changes, an empty date will no longer be caught
            // here.
            if (m_dtpCheckedDat.Text == "    年  月  日")
            {
                MessageBox.Show("请输入检查日期！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return true;
            }

            // Only empty text is rejected; whitespace passes.
            if (string.IsNullOrEmpty(m_txtListMainQuestion.Text))
            {
                MessageBox.Show("请输入主要健康问题！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return true;
            }

            return false;
        }



        #region 事件处理

        private void m_cmdAdd_Click(object sender, EventArgs e)
        {
            m_mthClear();
        }

        private void m_cmdSave_Click(object sender, EventArgs e)
        {
            // A true result means a field is missing, so the save is skipped.
            if (m_blnCheckNotNull())
                return;

            m_objController.m_mthSave();
        }

        private void m_cmdDel_Click(object sender, EventArgs e)
        {
            // MultiSelect is off, so Count is 0 or 1 here.
            if (m_lvHealthyQuestion.SelectedItems == null
                || m_lvHealthyQuestion.SelectedItems.Count != 1)
            {
                MessageBox.Show("请选择要删除的记录！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                return;
            }
            if (MessageBox.Show("确定删除记录！", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // The row's Tag holds its record, and the record's m_lngSeqId identifies it to the
                // controller.
                clsInMainHealthRecord_VO l_objRecord = m_lvHealthyQuestion.SelectedItems[0].Tag as clsInMainHealthRecord_VO;
                m_objController.m_mthDel(l_objRecord.m_lngSeqId);
            }
        }

        private void m_cmdExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void m_lvHealthyQuestion_MouseClick(object sender, MouseEventArgs e)
        {
            if (m_lvHealthyQuestion.SelectedItems != null
                && m_lvHealthyQuestion.SelectedItems.Count > 0)
            {
                // Shows the first selected row's record in the editor; a click that selects
                // nothing changes no field.
                m_mthSetView(m_lvHealthyQuestion.SelectedItems[0].Tag as clsInMainHealthRecord_VO);
            }
        }

        private void m_Controls_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter is turned into Tab, so Enter moves focus to the next field in tab order.
            if (e.KeyCode == Keys.Return)
            {
                System.Windows.Forms.SendKeys.Send("{TAB}");
            }
        }

        #endregion

        /// <summary>
        /// Disposes the designer's component container before the base form's own cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private IContainer components = null;

        #region Windows 窗體設計器產生的程式碼

        /// <summary>
        /// 預要求方法 - 所需之設計工具支援。
        /// 請勿使用程式碼編輯器修改這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmInMainHealthQuestion));
            this.m_lvHealthyQuestion = new System.Windows.Forms.ListView();
            this.columnHeader39 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader40 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader41 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader42 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader43 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader44 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader45 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader46 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader47 = new System.Windows.Forms.ColumnHeader();
            this.m_chkTreamScout = new System.Windows.Forms.CheckBox();
            this.label39 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.m_dtpCheckedDat = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.m_txtListMainQuestion = new txtListView(this.components);
            this.label43 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.m_txtP = new System.Windows.Forms.TextBox();
            this.m_txtDiagnose = new System.Windows.Forms.TextBox();
            this.m_txtA = new System.Windows.Forms.TextBox();
            this.m_txtO = new System.Windows.Forms.TextBox();
            this.m_txtS = new System.Windows.Forms.TextBox();
            this.m_txtCheckNumber = new System.Windows.Forms.TextBox();
            this.m_cmdExit = new System.Windows.Forms.Button();
            this.m_cmdAdd = new System.Windows.Forms.Button();
            this.m_cmdSave = new System.Windows.Forms.Button();
            this.m_cmdDel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // m_lvHealthyQuestion
            // 
            this.m_lvHealthyQuestion.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader39,
            this.columnHeader40,
            this.columnHeader41,
            this.columnHeader42,
            this.columnHeader43,
            this.columnHeader44,
            this.columnHeader45,
            this.columnHeader46,
            this.columnHeader47});
            this.m_lvHealthyQuestion.FullRowSelect = true;
            this.m_lvHealthyQuestion.GridLines = true;
            this.m_lvHealthyQuestion.Location = new System.Drawing.Point(0, 195);
            this.m_lvHealthyQuestion.MultiSelect = false;
            this.m_lvHealthyQuestion.Name = "m_lvHealthyQuestion";
            this.m_lvHealthyQuestion.Size = new System.Drawing.Size(567, 192);
            this.m_lvHealthyQuestion.TabIndex = 8;
            this.m_lvHealthyQuestion.UseCompatibleStateImageBehavior = false;
            this.m_lvHealthyQuestion.View = System.Windows.Forms.View.Details;
            this.m_lvHealthyQuestion.MouseClick += new System.Windows.Forms.MouseEventHandler(this.m_lvHealthyQuestion_MouseClick);
            // 
            // columnHeader39
            // 
            this.columnHeader39.Text = "检查日期";
            this.columnHeader39.Width = 120;
            // 
            // columnHeader40
            // 
            this.columnHeader40.Text = "主要问题";
            this.columnHeader40.Width = 100;
            // 
            // columnHeader41
            // 
            this.columnHeader41.Text = "体检计划号";
            this.columnHeader41.Width = 100;
            // 
            // columnHeader42
            // 
            this.columnHeader42.Text = "跟踪治疗";
            this.columnHeader42.Width = 80;
            // 
            // columnHeader43
            // 
            this.columnHeader43.Text = "主观资料(S)";
            this.columnHeader43.Width = 200;
            // 
            // columnHeader44
            // 
            this.columnHeader44.Text = "客观资料(O)";
            this.columnHeader44.Width = 200;
            // 
            // columnHeader45
            // 
            this.columnHeader45.Text = "评价(A)";
            this.columnHeader45.Width = 200;
            // 
            // columnHeader46
            // 
            this.columnHeader46.Text = "计划(P)";
            this.columnHeader46.Width = 200;
            // 
            // columnHeader47
            // 
            this.columnHeader47.Text = "诊断";
            this.columnHeader47.Width = 200;
            // 
            // m_chkTreamScout
            // 
            this.m_chkTreamScout.AutoSize = true;
            this.m_chkTreamScout.Location = new System.Drawing.Point(423, 7);
            this.m_chkTreamScout.Name = "m_chkTreamScout";
            this.m_chkTreamScout.Size = new System.Drawing.Size(82, 18);
            this.m_chkTreamScout.TabIndex = 133;
            this.m_chkTreamScout.Text = "跟踪治疗";
            this.m_chkTreamScout.UseVisualStyleBackColor = true;
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(221, 10);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(70, 14);
            this.label39.TabIndex = 122;
            this.label39.Text = "体 检 号:";
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(9, 37);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(70, 14);
            this.label38.TabIndex = 124;
            this.label38.Text = "主要问题:";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(9, 10);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(70, 14);
            this.label37.TabIndex = 121;
            this.label37.Text = "检查日期:";
            // 
            // m_dtpCheckedDat
            // 
            this.m_dtpCheckedDat.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_dtpCheckedDat.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_dtpCheckedDat.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpCheckedDat.Location = new System.Drawing.Point(79, 5);
            this.m_dtpCheckedDat.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.yyyynMMyddr;
            this.m_dtpCheckedDat.Mask = "0000年90月90日";
            this.m_dtpCheckedDat.Name = "m_dtpCheckedDat";
            this.m_dtpCheckedDat.Size = new System.Drawing.Size(120, 23);
            this.m_dtpCheckedDat.TabIndex = 0;
            this.m_dtpCheckedDat.ValidatingType = typeof(System.DateTime);
            // 
            // m_txtListMainQuestion
            // 
            this.m_txtListMainQuestion.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtListMainQuestion.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.Query;
            this.m_txtListMainQuestion.Location = new System.Drawing.Point(79, 32);
            this.m_txtListMainQuestion.m_blnFocuseShow = true;
            this.m_txtListMainQuestion.m_blnIsReGetData = false;
            this.m_txtListMainQuestion.m_blnPagination = false;
            this.m_txtListMainQuestion.m_BlnSendTabSelectOK = true;
            this.m_txtListMainQuestion.m_dtbDataSourse = null;
            this.m_txtListMainQuestion.m_intDelayTime = 100;
            this.m_txtListMainQuestion.m_intPageRows = 10;
            this.m_txtListMainQuestion.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.Bottom;
            this.m_txtListMainQuestion.m_listViewSize = new System.Drawing.Point(260, 100);
            this.m_txtListMainQuestion.m_strFieldsArr = new string[] {
        "dictdefinecode_vchr",
        "dictname_vchr",
        "pycode_chr"};
            this.m_txtListMainQuestion.m_strSaveField = "dictseqid_chr";
            this.m_txtListMainQuestion.m_strShowField = "dictname_vchr";
            this.m_txtListMainQuestion.m_strSQL = null;
            this.m_txtListMainQuestion.Name = "m_txtListMainQuestion";
            this.m_txtListMainQuestion.Size = new System.Drawing.Size(476, 23);
            this.m_txtListMainQuestion.TabIndex = 2;
            this.m_txtListMainQuestion.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_Controls_KeyDown);
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(9, 144);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(91, 14);
            this.label43.TabIndex = 117;
            this.label43.Text = "计　　划(P):";
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(9, 171);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(91, 14);
            this.label44.TabIndex = 120;
            this.label44.Text = "诊　 　　断:";
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(9, 118);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(91, 14);
            this.label42.TabIndex = 119;
            this.label42.Text = "评　　估(A):";
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(9, 91);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(91, 14);
            this.label41.TabIndex = 118;
            this.label41.Text = "客观资料(O):";
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(9, 64);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(91, 14);
            this.label40.TabIndex = 123;
            this.label40.Text = "主观资料(S):";
            // 
            // m_txtP
            // 
            this.m_txtP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtP.Location = new System.Drawing.Point(106, 139);
            this.m_txtP.Name = "m_txtP";
            this.m_txtP.Size = new System.Drawing.Size(449, 23);
            this.m_txtP.TabIndex = 6;
            this.m_txtP.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_Controls_KeyDown);
            // 
            // m_txtDiagnose
            // 
            this.m_txtDiagnose.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtDiagnose.Location = new System.Drawing.Point(106, 166);
            this.m_txtDiagnose.Name = "m_txtDiagnose";
            this.m_txtDiagnose.Size = new System.Drawing.Size(449, 23);
            this.m_txtDiagnose.TabIndex = 7;
            this.m_txtDiagnose.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_Controls_KeyDown);
            // 
            // m_txtA
            // 
            this.m_txtA.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtA.Location = new System.Drawing.Point(106, 113);
            this.m_txtA.Name = "m_txtA";
            this.m_txtA.Size = new System.Drawing.Size(449, 23);
            this.m_txtA.TabIndex = 5;
            this.m_txtA.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_Controls_KeyDown);
            // 
            // m_txtO
            // 
            this.m_txtO.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtO.Location = new System.Drawing.Point(106, 86);
            this.m_txtO.Name = "m_txtO";
            this.m_txtO.Size = new System.Drawing.Size(449, 23);
            this.m_txtO.TabIndex = 4;
            this.m_txtO.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_Controls_KeyDown);
            // 
            // m_txtS
            // 
            this.m_txtS.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtS.Location = new System.Drawing.Point(106, 59);
            this.m_txtS.Name = "m_txtS";
            this.m_txtS.Size = new System.Drawing.Size(449, 23);
            this.m_txtS.TabIndex = 3;
            this.m_txtS.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_Controls_KeyDown);
            // 
            // m_txtCheckNumber
            // 
            this.m_txtCheckNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtCheckNumber.Location = new System.Drawing.Point(288, 5);
            this.m_txtCheckNumber.Name = "m_txtCheckNumber";
            this.m_txtCheckNumber.Size = new System.Drawing.Size(108, 23);
            this.m_txtCheckNumber.TabIndex = 1;
            this.m_txtCheckNumber.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_Controls_KeyDown);
            // 
            // m_cmdExit
            // 
            this.m_cmdExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_cmdExit.Location = new System.Drawing.Point(397, 394);
            this.m_cmdExit.Name = "m_cmdExit";
            this.m_cmdExit.Size = new System.Drawing.Size(94, 32);
            this.m_cmdExit.TabIndex = 12;
            this.m_cmdExit.Text = "退出(&E)";
            this.m_cmdExit.UseVisualStyleBackColor = true;
            this.m_cmdExit.Click += new System.EventHandler(this.m_cmdExit_Click);
            // 
            // m_cmdAdd
            // 
            this.m_cmdAdd.Location = new System.Drawing.Point(76, 394);
            this.m_cmdAdd.Name = "m_cmdAdd";
            this.m_cmdAdd.Size = new System.Drawing.Size(94, 32);
            this.m_cmdAdd.TabIndex = 10;
            this.m_cmdAdd.Text = "新增(&A)";
            this.m_cmdAdd.UseVisualStyleBackColor = true;
            this.m_cmdAdd.Click += new System.EventHandler(this.m_cmdAdd_Click);
            // 
            // m_cmdSave
            // 
            this.m_cmdSave.Location = new System.Drawing.Point(183, 394);
            this.m_cmdSave.Name = "m_cmdSave";
            this.m_cmdSave.Size = new System.Drawing.Size(94, 32);
            this.m_cmdSave.TabIndex = 9;
            this.m_cmdSave.Text = "保存(&S)";
            this.m_cmdSave.UseVisualStyleBackColor = true;
            this.m_cmdSave.Click += new System.EventHandler(this.m_cmdSave_Click);
            // 
            // m_cmdDel
            // 
            this.m_cmdDel.Location = new System.Drawing.Point(290, 394);
            this.m_cmdDel.Name = "m_cmdDel";
            this.m_cmdDel.Size = new System.Drawing.Size(94, 32);
            this.m_cmdDel.TabIndex = 11;
            this.m_cmdDel.Text = "删除(&D)";
            this.m_cmdDel.UseVisualStyleBackColor = true;
            this.m_cmdDel.Click += new System.EventHandler(this.m_cmdDel_Click);
            // 
            // frmInMainHealthQuestion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(207)))), ((int)(((byte)(240)))));
            this.CancelButton = this.m_cmdExit;
            this.ClientSize = new System.Drawing.Size(567, 433);
            this.Controls.Add(this.m_cmdExit);
            this.Controls.Add(this.m_cmdAdd);
            this.Controls.Add(this.m_cmdDel);
            this.Controls.Add(this.m_cmdSave);
            this.Controls.Add(this.m_txtCheckNumber);
            this.Controls.Add(this.m_lvHealthyQuestion);
            this.Controls.Add(this.m_chkTreamScout);
            this.Controls.Add(this.label39);
            this.Controls.Add(this.label38);
            this.Controls.Add(this.label37);
            this.Controls.Add(this.m_dtpCheckedDat);
            this.Controls.Add(this.m_txtListMainQuestion);
            this.Controls.Add(this.label43);
            this.Controls.Add(this.label44);
            this.Controls.Add(this.label42);
            this.Controls.Add(this.label41);
            this.Controls.Add(this.label40);
            this.Controls.Add(this.m_txtP);
            this.Controls.Add(this.m_txtDiagnose);
            this.Controls.Add(this.m_txtA);
            this.Controls.Add(this.m_txtO);
            this.Controls.Add(this.m_txtS);
            this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmInMainHealthQuestion";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "居民主要健康问题";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// In order, the nine column headers are check date, main problem, exam plan number,
        /// tracking, S, O, A, P and diagnosis.
        /// </summary>
        private ColumnHeader columnHeader39;
        private ColumnHeader columnHeader40;
        private ColumnHeader columnHeader41;
        private ColumnHeader columnHeader42;
        private ColumnHeader columnHeader43;
        private ColumnHeader columnHeader44;
        private ColumnHeader columnHeader45;
        private ColumnHeader columnHeader46;
        private ColumnHeader columnHeader47;
        private CheckBox m_chkTreamScout;
        private Label label39;
        private Label label38;
        private Label label37;
        private txtListView m_txtListMainQuestion;
        private Label label43;
        private Label label44;
        private Label label42;
        private Label label41;
        private Label label40;
        private TextBox m_txtP;
        private TextBox m_txtDiagnose;
        private TextBox m_txtA;
        private TextBox m_txtO;
        private TextBox m_txtS;
        private TextBox m_txtCheckNumber;
        internal ListView m_lvHealthyQuestion;
        internal jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab m_dtpCheckedDat;
        private Button m_cmdExit;
        private Button m_cmdAdd;
        private Button m_cmdSave;
        private Button m_cmdDel;
    }
}
