namespace jalmeDor.Emr.ModuleConfig.Gui
{
    partial class ctlEmrModuleFormSetting
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlModuleSetting = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.m_cmdRun = new System.Windows.Forms.Button();
            this.pnlFormInfo = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.m_rdbRecordForm = new System.Windows.Forms.RadioButton();
            this.m_rdbMultiRecordForm = new System.Windows.Forms.RadioButton();
            this.m_rdbListForm = new System.Windows.Forms.RadioButton();
            this.m_rdbSpCaseForm = new System.Windows.Forms.RadioButton();
            this.m_rdbNomorlForm = new System.Windows.Forms.RadioButton();
            this.m_rdbCustomForm = new System.Windows.Forms.RadioButton();
            this.m_rdbNotForm = new System.Windows.Forms.RadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.m_rdbDeactiveNo = new System.Windows.Forms.RadioButton();
            this.m_rdbDeactiveYes = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.lblFormState = new System.Windows.Forms.Label();
            this.lblIsDeactive = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.m_lblParentName = new System.Windows.Forms.Label();
            this.m_txtNameSpace = new System.Windows.Forms.TextBox();
            this.m_txtDllName = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.m_txtModuleName = new System.Windows.Forms.TextBox();
            this.lblNameSpace = new System.Windows.Forms.Label();
            this.lblDll = new System.Windows.Forms.Label();
            this.lblFormName = new System.Windows.Forms.Label();
            this.lblOperationClass = new System.Windows.Forms.Label();
            this.m_txtOprClassName = new System.Windows.Forms.TextBox();
            this.lblOperationMo = new System.Windows.Forms.Label();
            this.m_txtOprName = new System.Windows.Forms.TextBox();
            this.lblClassName = new System.Windows.Forms.Label();
            this.m_txtClassName = new System.Windows.Forms.TextBox();
            this.pnlEsign = new System.Windows.Forms.Panel();
            this.m_rdbNoESign = new System.Windows.Forms.RadioButton();
            this.m_rdbIsESign = new System.Windows.Forms.RadioButton();
            this.panel4 = new System.Windows.Forms.Panel();
            this.m_rdbPrintRole = new System.Windows.Forms.RadioButton();
            this.m_rdbPrintAll = new System.Windows.Forms.RadioButton();
            this.m_rdbPrintNo = new System.Windows.Forms.RadioButton();
            this.m_cmdPrintRole = new System.Windows.Forms.Button();
            this.pnlSubForm = new System.Windows.Forms.Panel();
            this.m_rdoNotSubForm = new System.Windows.Forms.RadioButton();
            this.m_rdoIsSubForm = new System.Windows.Forms.RadioButton();
            this.lblIsSign = new System.Windows.Forms.Label();
            this.lblIsChild = new System.Windows.Forms.Label();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.panel7 = new System.Windows.Forms.Panel();
            this.m_lsvForm = new System.Windows.Forms.ListView();
            this.columnHeader7 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader1 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader3 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader4 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.m_txtFindForm = new System.Windows.Forms.TextBox();
            this.panel6 = new System.Windows.Forms.Panel();
            this.m_cmdGetConfig = new System.Windows.Forms.Button();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.m_cmdInitForm = new System.Windows.Forms.Button();
            this.m_cmdRefresh = new System.Windows.Forms.Button();
            this.m_cmdAddSub = new System.Windows.Forms.Button();
            this.m_cmdSave = new System.Windows.Forms.Button();
            this.m_cmdDelete = new System.Windows.Forms.Button();
            this.tipMessage = new System.Windows.Forms.ToolTip(this.components);
            this.pnlModuleSetting.SuspendLayout();
            this.panel5.SuspendLayout();
            this.pnlFormInfo.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnlEsign.SuspendLayout();
            this.panel4.SuspendLayout();
            this.pnlSubForm.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlModuleSetting
            // 
            this.pnlModuleSetting.Controls.Add(this.panel5);
            this.pnlModuleSetting.Controls.Add(this.panel6);
            this.pnlModuleSetting.Controls.Add(this.panel3);
            this.pnlModuleSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlModuleSetting.Location = new System.Drawing.Point(0, 0);
            this.pnlModuleSetting.Name = "pnlModuleSetting";
            this.pnlModuleSetting.Size = new System.Drawing.Size(750, 534);
            this.pnlModuleSetting.TabIndex = 3;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.m_cmdRun);
            this.panel5.Controls.Add(this.pnlFormInfo);
            this.panel5.Controls.Add(this.splitter1);
            this.panel5.Controls.Add(this.panel7);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(0, 68);
            this.panel5.Name = "panel5";
            this.panel5.Padding = new System.Windows.Forms.Padding(5);
            this.panel5.Size = new System.Drawing.Size(750, 414);
            this.panel5.TabIndex = 40;
            // 
            // m_cmdRun
            // 
            this.m_cmdRun.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_cmdRun.BackColor = System.Drawing.SystemColors.Control;
            this.m_cmdRun.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdRun.ForeColor = System.Drawing.SystemColors.Control;
            this.m_cmdRun.Location = new System.Drawing.Point(657, 396);
            this.m_cmdRun.Name = "m_cmdRun";
            this.m_cmdRun.Size = new System.Drawing.Size(75, 23);
            this.m_cmdRun.TabIndex = 59;
            this.m_cmdRun.Text = "Run";
            this.m_cmdRun.UseVisualStyleBackColor = false;
            this.m_cmdRun.Click += new System.EventHandler(this.m_cmdRun_Click);
            // 
            // pnlFormInfo
            // 
            this.pnlFormInfo.Controls.Add(this.panel2);
            this.pnlFormInfo.Controls.Add(this.panel1);
            this.pnlFormInfo.Controls.Add(this.label1);
            this.pnlFormInfo.Controls.Add(this.lblFormState);
            this.pnlFormInfo.Controls.Add(this.lblIsDeactive);
            this.pnlFormInfo.Controls.Add(this.label8);
            this.pnlFormInfo.Controls.Add(this.m_lblParentName);
            this.pnlFormInfo.Controls.Add(this.m_txtNameSpace);
            this.pnlFormInfo.Controls.Add(this.m_txtDllName);
            this.pnlFormInfo.Controls.Add(this.label9);
            this.pnlFormInfo.Controls.Add(this.m_txtModuleName);
            this.pnlFormInfo.Controls.Add(this.lblNameSpace);
            this.pnlFormInfo.Controls.Add(this.lblDll);
            this.pnlFormInfo.Controls.Add(this.lblFormName);
            this.pnlFormInfo.Controls.Add(this.lblOperationClass);
            this.pnlFormInfo.Controls.Add(this.m_txtOprClassName);
            this.pnlFormInfo.Controls.Add(this.lblOperationMo);
            this.pnlFormInfo.Controls.Add(this.m_txtOprName);
            this.pnlFormInfo.Controls.Add(this.lblClassName);
            this.pnlFormInfo.Controls.Add(this.m_txtClassName);
            this.pnlFormInfo.Controls.Add(this.pnlEsign);
            this.pnlFormInfo.Controls.Add(this.panel4);
            this.pnlFormInfo.Controls.Add(this.pnlSubForm);
            this.pnlFormInfo.Controls.Add(this.lblIsSign);
            this.pnlFormInfo.Controls.Add(this.lblIsChild);
            this.pnlFormInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFormInfo.Location = new System.Drawing.Point(312, 5);
            this.pnlFormInfo.Name = "pnlFormInfo";
            this.pnlFormInfo.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.pnlFormInfo.Size = new System.Drawing.Size(433, 404);
            this.pnlFormInfo.TabIndex = 34;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.m_rdbRecordForm);
            this.panel2.Controls.Add(this.m_rdbMultiRecordForm);
            this.panel2.Controls.Add(this.m_rdbListForm);
            this.panel2.Controls.Add(this.m_rdbSpCaseForm);
            this.panel2.Controls.Add(this.m_rdbNomorlForm);
            this.panel2.Controls.Add(this.m_rdbCustomForm);
            this.panel2.Controls.Add(this.m_rdbNotForm);
            this.panel2.Location = new System.Drawing.Point(82, 310);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(338, 50);
            this.panel2.TabIndex = 60;
            // 
            // m_rdbRecordForm
            // 
            this.m_rdbRecordForm.ForeColor = System.Drawing.Color.Black;
            this.m_rdbRecordForm.Location = new System.Drawing.Point(193, 23);
            this.m_rdbRecordForm.Name = "m_rdbRecordForm";
            this.m_rdbRecordForm.Size = new System.Drawing.Size(83, 24);
            this.m_rdbRecordForm.TabIndex = 2;
            this.m_rdbRecordForm.Text = "护理表单";
            // 
            // m_rdbMultiRecordForm
            // 
            this.m_rdbMultiRecordForm.ForeColor = System.Drawing.Color.Black;
            this.m_rdbMultiRecordForm.Location = new System.Drawing.Point(241, 1);
            this.m_rdbMultiRecordForm.Name = "m_rdbMultiRecordForm";
            this.m_rdbMultiRecordForm.Size = new System.Drawing.Size(95, 24);
            this.m_rdbMultiRecordForm.TabIndex = 1;
            this.m_rdbMultiRecordForm.Text = "多记录表单";
            // 
            // m_rdbListForm
            // 
            this.m_rdbListForm.ForeColor = System.Drawing.Color.Black;
            this.m_rdbListForm.Location = new System.Drawing.Point(161, 0);
            this.m_rdbListForm.Name = "m_rdbListForm";
            this.m_rdbListForm.Size = new System.Drawing.Size(83, 24);
            this.m_rdbListForm.TabIndex = 1;
            this.m_rdbListForm.Text = "列表表单";
            // 
            // m_rdbSpCaseForm
            // 
            this.m_rdbSpCaseForm.ForeColor = System.Drawing.Color.Black;
            this.m_rdbSpCaseForm.Location = new System.Drawing.Point(81, 0);
            this.m_rdbSpCaseForm.Name = "m_rdbSpCaseForm";
            this.m_rdbSpCaseForm.Size = new System.Drawing.Size(83, 24);
            this.m_rdbSpCaseForm.TabIndex = 1;
            this.m_rdbSpCaseForm.Text = "专科表单";
            // 
            // m_rdbNomorlForm
            // 
            this.m_rdbNomorlForm.Checked = true;
            this.m_rdbNomorlForm.ForeColor = System.Drawing.Color.Black;
            this.m_rdbNomorlForm.Location = new System.Drawing.Point(1, 0);
            this.m_rdbNomorlForm.Name = "m_rdbNomorlForm";
            this.m_rdbNomorlForm.Size = new System.Drawing.Size(83, 24);
            this.m_rdbNomorlForm.TabIndex = 1;
            this.m_rdbNomorlForm.TabStop = true;
            this.m_rdbNomorlForm.Text = "一般表单";
            // 
            // m_rdbCustomForm
            // 
            this.m_rdbCustomForm.Location = new System.Drawing.Point(95, 23);
            this.m_rdbCustomForm.Name = "m_rdbCustomForm";
            this.m_rdbCustomForm.Size = new System.Drawing.Size(95, 24);
            this.m_rdbCustomForm.TabIndex = 0;
            this.m_rdbCustomForm.Text = "自定义表单";
            // 
            // m_rdbNotForm
            // 
            this.m_rdbNotForm.Location = new System.Drawing.Point(0, 23);
            this.m_rdbNotForm.Name = "m_rdbNotForm";
            this.m_rdbNotForm.Size = new System.Drawing.Size(95, 24);
            this.m_rdbNotForm.TabIndex = 0;
            this.m_rdbNotForm.Text = "非病历表单";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.m_rdbDeactiveNo);
            this.panel1.Controls.Add(this.m_rdbDeactiveYes);
            this.panel1.Location = new System.Drawing.Point(153, 279);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(249, 24);
            this.panel1.TabIndex = 60;
            // 
            // m_rdbDeactiveNo
            // 
            this.m_rdbDeactiveNo.ForeColor = System.Drawing.Color.Black;
            this.m_rdbDeactiveNo.Location = new System.Drawing.Point(76, 0);
            this.m_rdbDeactiveNo.Name = "m_rdbDeactiveNo";
            this.m_rdbDeactiveNo.Size = new System.Drawing.Size(52, 24);
            this.m_rdbDeactiveNo.TabIndex = 1;
            this.m_rdbDeactiveNo.Text = "否";
            // 
            // m_rdbDeactiveYes
            // 
            this.m_rdbDeactiveYes.Checked = true;
            this.m_rdbDeactiveYes.Location = new System.Drawing.Point(8, 0);
            this.m_rdbDeactiveYes.Name = "m_rdbDeactiveYes";
            this.m_rdbDeactiveYes.Size = new System.Drawing.Size(52, 24);
            this.m_rdbDeactiveYes.TabIndex = 0;
            this.m_rdbDeactiveYes.TabStop = true;
            this.m_rdbDeactiveYes.Text = "是";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(11, 367);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 14);
            this.label1.TabIndex = 59;
            this.label1.Text = "打印权限:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblFormState
            // 
            this.lblFormState.Location = new System.Drawing.Point(10, 311);
            this.lblFormState.Name = "lblFormState";
            this.lblFormState.Size = new System.Drawing.Size(102, 23);
            this.lblFormState.TabIndex = 59;
            this.lblFormState.Text = "表单类型:";
            this.lblFormState.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblIsDeactive
            // 
            this.lblIsDeactive.Location = new System.Drawing.Point(10, 280);
            this.lblIsDeactive.Name = "lblIsDeactive";
            this.lblIsDeactive.Size = new System.Drawing.Size(102, 23);
            this.lblIsDeactive.TabIndex = 59;
            this.lblIsDeactive.Text = "需要作废查询:";
            this.lblIsDeactive.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(18, 9);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(102, 23);
            this.label8.TabIndex = 47;
            this.label8.Text = "关 联 模 块:";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_lblParentName
            // 
            this.m_lblParentName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_lblParentName.Location = new System.Drawing.Point(126, 9);
            this.m_lblParentName.Name = "m_lblParentName";
            this.m_lblParentName.Size = new System.Drawing.Size(276, 23);
            this.m_lblParentName.TabIndex = 48;
            this.m_lblParentName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_txtNameSpace
            // 
            this.m_txtNameSpace.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_txtNameSpace.Location = new System.Drawing.Point(87, 74);
            this.m_txtNameSpace.Name = "m_txtNameSpace";
            this.m_txtNameSpace.Size = new System.Drawing.Size(340, 23);
            this.m_txtNameSpace.TabIndex = 1;
            // 
            // m_txtDllName
            // 
            this.m_txtDllName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_txtDllName.Location = new System.Drawing.Point(87, 132);
            this.m_txtDllName.Name = "m_txtDllName";
            this.m_txtDllName.Size = new System.Drawing.Size(340, 23);
            this.m_txtDllName.TabIndex = 3;
            // 
            // label9
            // 
            this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label9.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label9.Location = new System.Drawing.Point(2, 40);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(428, 2);
            this.label9.TabIndex = 58;
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // m_txtModuleName
            // 
            this.m_txtModuleName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_txtModuleName.Location = new System.Drawing.Point(87, 45);
            this.m_txtModuleName.Name = "m_txtModuleName";
            this.m_txtModuleName.Size = new System.Drawing.Size(340, 23);
            this.m_txtModuleName.TabIndex = 0;
            // 
            // lblNameSpace
            // 
            this.lblNameSpace.Location = new System.Drawing.Point(10, 73);
            this.lblNameSpace.Name = "lblNameSpace";
            this.lblNameSpace.Size = new System.Drawing.Size(76, 24);
            this.lblNameSpace.TabIndex = 39;
            this.lblNameSpace.Text = "命名空间:";
            this.lblNameSpace.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDll
            // 
            this.lblDll.Location = new System.Drawing.Point(10, 131);
            this.lblDll.Name = "lblDll";
            this.lblDll.Size = new System.Drawing.Size(76, 24);
            this.lblDll.TabIndex = 39;
            this.lblDll.Text = "DLL 名称:";
            this.lblDll.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblFormName
            // 
            this.lblFormName.Location = new System.Drawing.Point(10, 45);
            this.lblFormName.Name = "lblFormName";
            this.lblFormName.Size = new System.Drawing.Size(76, 23);
            this.lblFormName.TabIndex = 37;
            this.lblFormName.Text = "表单名称:";
            this.lblFormName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblOperationClass
            // 
            this.lblOperationClass.Location = new System.Drawing.Point(10, 161);
            this.lblOperationClass.Name = "lblOperationClass";
            this.lblOperationClass.Size = new System.Drawing.Size(76, 23);
            this.lblOperationClass.TabIndex = 41;
            this.lblOperationClass.Text = "操作类名:";
            this.lblOperationClass.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_txtOprClassName
            // 
            this.m_txtOprClassName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_txtOprClassName.Location = new System.Drawing.Point(87, 161);
            this.m_txtOprClassName.Name = "m_txtOprClassName";
            this.m_txtOprClassName.Size = new System.Drawing.Size(340, 23);
            this.m_txtOprClassName.TabIndex = 4;
            // 
            // lblOperationMo
            // 
            this.lblOperationMo.Location = new System.Drawing.Point(10, 190);
            this.lblOperationMo.Name = "lblOperationMo";
            this.lblOperationMo.Size = new System.Drawing.Size(76, 23);
            this.lblOperationMo.TabIndex = 41;
            this.lblOperationMo.Text = "操作方法:";
            this.lblOperationMo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_txtOprName
            // 
            this.m_txtOprName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_txtOprName.Location = new System.Drawing.Point(87, 190);
            this.m_txtOprName.Name = "m_txtOprName";
            this.m_txtOprName.Size = new System.Drawing.Size(340, 23);
            this.m_txtOprName.TabIndex = 5;
            // 
            // lblClassName
            // 
            this.lblClassName.Location = new System.Drawing.Point(10, 103);
            this.lblClassName.Name = "lblClassName";
            this.lblClassName.Size = new System.Drawing.Size(76, 23);
            this.lblClassName.TabIndex = 40;
            this.lblClassName.Text = "类 名 称:";
            this.lblClassName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_txtClassName
            // 
            this.m_txtClassName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_txtClassName.Location = new System.Drawing.Point(87, 103);
            this.m_txtClassName.Name = "m_txtClassName";
            this.m_txtClassName.Size = new System.Drawing.Size(340, 23);
            this.m_txtClassName.TabIndex = 2;
            // 
            // pnlEsign
            // 
            this.pnlEsign.Controls.Add(this.m_rdbNoESign);
            this.pnlEsign.Controls.Add(this.m_rdbIsESign);
            this.pnlEsign.Location = new System.Drawing.Point(153, 249);
            this.pnlEsign.Name = "pnlEsign";
            this.pnlEsign.Size = new System.Drawing.Size(249, 24);
            this.pnlEsign.TabIndex = 56;
            // 
            // m_rdbNoESign
            // 
            this.m_rdbNoESign.Checked = true;
            this.m_rdbNoESign.ForeColor = System.Drawing.Color.Black;
            this.m_rdbNoESign.Location = new System.Drawing.Point(76, 0);
            this.m_rdbNoESign.Name = "m_rdbNoESign";
            this.m_rdbNoESign.Size = new System.Drawing.Size(52, 24);
            this.m_rdbNoESign.TabIndex = 1;
            this.m_rdbNoESign.TabStop = true;
            this.m_rdbNoESign.Text = "否";
            // 
            // m_rdbIsESign
            // 
            this.m_rdbIsESign.Location = new System.Drawing.Point(8, 0);
            this.m_rdbIsESign.Name = "m_rdbIsESign";
            this.m_rdbIsESign.Size = new System.Drawing.Size(52, 24);
            this.m_rdbIsESign.TabIndex = 0;
            this.m_rdbIsESign.Text = "是";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.m_rdbPrintRole);
            this.panel4.Controls.Add(this.m_rdbPrintAll);
            this.panel4.Controls.Add(this.m_rdbPrintNo);
            this.panel4.Controls.Add(this.m_cmdPrintRole);
            this.panel4.Location = new System.Drawing.Point(103, 363);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(213, 24);
            this.panel4.TabIndex = 54;
            // 
            // m_rdbPrintRole
            // 
            this.m_rdbPrintRole.Location = new System.Drawing.Point(106, 0);
            this.m_rdbPrintRole.Name = "m_rdbPrintRole";
            this.m_rdbPrintRole.Size = new System.Drawing.Size(72, 24);
            this.m_rdbPrintRole.TabIndex = 1;
            this.m_rdbPrintRole.Text = "按角色";
            this.tipMessage.SetToolTip(this.m_rdbPrintRole, "只有相应角色的员工才有权限打印");
            this.m_rdbPrintRole.CheckedChanged += new System.EventHandler(this.m_rdbPrintRole_CheckedChanged);
            // 
            // m_rdbPrintAll
            // 
            this.m_rdbPrintAll.Location = new System.Drawing.Point(56, 0);
            this.m_rdbPrintAll.Name = "m_rdbPrintAll";
            this.m_rdbPrintAll.Size = new System.Drawing.Size(54, 24);
            this.m_rdbPrintAll.TabIndex = 1;
            this.m_rdbPrintAll.Text = "全部";
            this.tipMessage.SetToolTip(this.m_rdbPrintAll, "所有用户都有权限打印");
            // 
            // m_rdbPrintNo
            // 
            this.m_rdbPrintNo.Checked = true;
            this.m_rdbPrintNo.Location = new System.Drawing.Point(8, 0);
            this.m_rdbPrintNo.Name = "m_rdbPrintNo";
            this.m_rdbPrintNo.Size = new System.Drawing.Size(45, 24);
            this.m_rdbPrintNo.TabIndex = 0;
            this.m_rdbPrintNo.TabStop = true;
            this.m_rdbPrintNo.Text = "无";
            this.tipMessage.SetToolTip(this.m_rdbPrintNo, "全部用户都没有权限打印");
            // 
            // m_cmdPrintRole
            // 
            this.m_cmdPrintRole.Enabled = false;
            this.m_cmdPrintRole.Location = new System.Drawing.Point(177, 1);
            this.m_cmdPrintRole.Name = "m_cmdPrintRole";
            this.m_cmdPrintRole.Size = new System.Drawing.Size(32, 21);
            this.m_cmdPrintRole.TabIndex = 4;
            this.m_cmdPrintRole.Text = "...";
            this.m_cmdPrintRole.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.tipMessage.SetToolTip(this.m_cmdPrintRole, "点击这里添加或者移除角色");
            this.m_cmdPrintRole.UseVisualStyleBackColor = true;
            this.m_cmdPrintRole.Click += new System.EventHandler(this.m_cmdPrintRole_Click);
            // 
            // pnlSubForm
            // 
            this.pnlSubForm.Controls.Add(this.m_rdoNotSubForm);
            this.pnlSubForm.Controls.Add(this.m_rdoIsSubForm);
            this.pnlSubForm.Location = new System.Drawing.Point(153, 220);
            this.pnlSubForm.Name = "pnlSubForm";
            this.pnlSubForm.Size = new System.Drawing.Size(249, 24);
            this.pnlSubForm.TabIndex = 54;
            // 
            // m_rdoNotSubForm
            // 
            this.m_rdoNotSubForm.Location = new System.Drawing.Point(76, 0);
            this.m_rdoNotSubForm.Name = "m_rdoNotSubForm";
            this.m_rdoNotSubForm.Size = new System.Drawing.Size(52, 24);
            this.m_rdoNotSubForm.TabIndex = 1;
            this.m_rdoNotSubForm.Text = "否";
            // 
            // m_rdoIsSubForm
            // 
            this.m_rdoIsSubForm.Checked = true;
            this.m_rdoIsSubForm.Location = new System.Drawing.Point(8, 0);
            this.m_rdoIsSubForm.Name = "m_rdoIsSubForm";
            this.m_rdoIsSubForm.Size = new System.Drawing.Size(52, 24);
            this.m_rdoIsSubForm.TabIndex = 0;
            this.m_rdoIsSubForm.TabStop = true;
            this.m_rdoIsSubForm.Text = "是";
            // 
            // lblIsSign
            // 
            this.lblIsSign.Location = new System.Drawing.Point(10, 250);
            this.lblIsSign.Name = "lblIsSign";
            this.lblIsSign.Size = new System.Drawing.Size(102, 23);
            this.lblIsSign.TabIndex = 44;
            this.lblIsSign.Text = "需要电子签名:";
            this.lblIsSign.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblIsChild
            // 
            this.lblIsChild.Location = new System.Drawing.Point(10, 221);
            this.lblIsChild.Name = "lblIsChild";
            this.lblIsChild.Size = new System.Drawing.Size(85, 23);
            this.lblIsChild.TabIndex = 43;
            this.lblIsChild.Text = "是否子窗体:";
            this.lblIsChild.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(305, 5);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(7, 404);
            this.splitter1.TabIndex = 35;
            this.splitter1.TabStop = false;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.m_lsvForm);
            this.panel7.Controls.Add(this.m_txtFindForm);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel7.Location = new System.Drawing.Point(5, 5);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(300, 404);
            this.panel7.TabIndex = 33;
            // 
            // m_lsvForm
            // 
            this.m_lsvForm.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader7,
            this.columnHeader1,
            this.columnHeader3,
            this.columnHeader4});
            this.m_lsvForm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_lsvForm.FullRowSelect = true;
            this.m_lsvForm.GridLines = true;
            this.m_lsvForm.Location = new System.Drawing.Point(0, 23);
            this.m_lsvForm.MultiSelect = false;
            this.m_lsvForm.Name = "m_lsvForm";
            this.m_lsvForm.Size = new System.Drawing.Size(300, 381);
            this.m_lsvForm.TabIndex = 0;
            this.m_lsvForm.UseCompatibleStateImageBehavior = false;
            this.m_lsvForm.View = System.Windows.Forms.View.Details;
            this.m_lsvForm.SelectedIndexChanged += new System.EventHandler(this.m_lsvForm_SelectedIndexChanged);
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "";
            this.columnHeader7.Width = 0;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "名称";
            this.columnHeader1.Width = 160;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "DLL";
            this.columnHeader3.Width = 100;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "类";
            this.columnHeader4.Width = 100;
            // 
            // m_txtFindForm
            // 
            this.m_txtFindForm.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_txtFindForm.Location = new System.Drawing.Point(0, 0);
            this.m_txtFindForm.Name = "m_txtFindForm";
            this.m_txtFindForm.Size = new System.Drawing.Size(300, 23);
            this.m_txtFindForm.TabIndex = 1;
            this.m_txtFindForm.TextChanged += new System.EventHandler(this.m_txtFindForm_TextChanged);
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.m_cmdGetConfig);
            this.panel6.Controls.Add(this.label11);
            this.panel6.Controls.Add(this.label10);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel6.Location = new System.Drawing.Point(0, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(750, 68);
            this.panel6.TabIndex = 41;
            // 
            // m_cmdGetConfig
            // 
            this.m_cmdGetConfig.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_cmdGetConfig.BackColor = System.Drawing.SystemColors.Control;
            this.m_cmdGetConfig.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdGetConfig.ForeColor = System.Drawing.SystemColors.Control;
            this.m_cmdGetConfig.Location = new System.Drawing.Point(721, 39);
            this.m_cmdGetConfig.Name = "m_cmdGetConfig";
            this.m_cmdGetConfig.Size = new System.Drawing.Size(26, 23);
            this.m_cmdGetConfig.TabIndex = 59;
            this.m_cmdGetConfig.Text = "G";
            this.m_cmdGetConfig.UseVisualStyleBackColor = false;
            this.m_cmdGetConfig.Click += new System.EventHandler(this.m_cmdGetConfig_Click);
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(8, 40);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(100, 23);
            this.label11.TabIndex = 27;
            this.label11.Text = "电子病历表单:";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label10
            // 
            this.label10.Dock = System.Windows.Forms.DockStyle.Top;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label10.Location = new System.Drawing.Point(0, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(750, 56);
            this.label10.TabIndex = 25;
            this.label10.Text = "电子病历表单管理";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.m_cmdInitForm);
            this.panel3.Controls.Add(this.m_cmdRefresh);
            this.panel3.Controls.Add(this.m_cmdAddSub);
            this.panel3.Controls.Add(this.m_cmdSave);
            this.panel3.Controls.Add(this.m_cmdDelete);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 482);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(750, 52);
            this.panel3.TabIndex = 39;
            // 
            // m_cmdInitForm
            // 
            this.m_cmdInitForm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_cmdInitForm.Location = new System.Drawing.Point(11, 11);
            this.m_cmdInitForm.Name = "m_cmdInitForm";
            this.m_cmdInitForm.Size = new System.Drawing.Size(120, 31);
            this.m_cmdInitForm.TabIndex = 3;
            this.m_cmdInitForm.Text = "窗体元素关联(&E)";
            this.m_cmdInitForm.UseVisualStyleBackColor = true;
            this.m_cmdInitForm.Click += new System.EventHandler(this.m_cmdInitForm_Click);
            // 
            // m_cmdRefresh
            // 
            this.m_cmdRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_cmdRefresh.Location = new System.Drawing.Point(166, 11);
            this.m_cmdRefresh.Name = "m_cmdRefresh";
            this.m_cmdRefresh.Size = new System.Drawing.Size(117, 31);
            this.m_cmdRefresh.TabIndex = 2;
            this.m_cmdRefresh.Text = "刷新(&R)";
            this.m_cmdRefresh.UseVisualStyleBackColor = true;
            this.m_cmdRefresh.Click += new System.EventHandler(this.m_cmdRefresh_Click);
            // 
            // m_cmdAddSub
            // 
            this.m_cmdAddSub.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_cmdAddSub.Location = new System.Drawing.Point(318, 11);
            this.m_cmdAddSub.Name = "m_cmdAddSub";
            this.m_cmdAddSub.Size = new System.Drawing.Size(117, 31);
            this.m_cmdAddSub.TabIndex = 1;
            this.m_cmdAddSub.Text = "添加(&A)";
            this.m_cmdAddSub.UseVisualStyleBackColor = true;
            this.m_cmdAddSub.Click += new System.EventHandler(this.m_cmdAddSub_Click);
            // 
            // m_cmdSave
            // 
            this.m_cmdSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_cmdSave.Location = new System.Drawing.Point(470, 11);
            this.m_cmdSave.Name = "m_cmdSave";
            this.m_cmdSave.Size = new System.Drawing.Size(117, 31);
            this.m_cmdSave.TabIndex = 0;
            this.m_cmdSave.Text = "保存(&S)";
            this.m_cmdSave.UseVisualStyleBackColor = true;
            this.m_cmdSave.Click += new System.EventHandler(this.m_cmdSave_Click);
            // 
            // m_cmdDelete
            // 
            this.m_cmdDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_cmdDelete.Location = new System.Drawing.Point(622, 11);
            this.m_cmdDelete.Name = "m_cmdDelete";
            this.m_cmdDelete.Size = new System.Drawing.Size(117, 31);
            this.m_cmdDelete.TabIndex = 4;
            this.m_cmdDelete.Text = "删除(&D)";
            this.m_cmdDelete.UseVisualStyleBackColor = true;
            this.m_cmdDelete.Click += new System.EventHandler(this.m_cmdDelete_Click);
            // 
            // tipMessage
            // 
            this.tipMessage.IsBalloon = true;
            this.tipMessage.StripAmpersands = true;
            this.tipMessage.ToolTipTitle = "温馨提示";
            // 
            // ctlEmrModuleFormSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlModuleSetting);
            this.Font = new System.Drawing.Font("宋体", 10.5F);
            this.Name = "ctlEmrModuleFormSetting";
            this.Size = new System.Drawing.Size(750, 534);
            this.pnlModuleSetting.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.pnlFormInfo.ResumeLayout(false);
            this.pnlFormInfo.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.pnlEsign.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.pnlSubForm.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.Panel pnlModuleSetting;
        private System.Windows.Forms.ToolTip tipMessage;
        private int m_intStatus = -1;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel pnlFormInfo;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button m_cmdAddSub;
        private System.Windows.Forms.Button m_cmdSave;
        private System.Windows.Forms.Button m_cmdDelete;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label m_lblParentName;
        private System.Windows.Forms.TextBox m_txtNameSpace;
        private System.Windows.Forms.TextBox m_txtDllName;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox m_txtModuleName;
        private System.Windows.Forms.Label lblNameSpace;
        private System.Windows.Forms.Label lblDll;
        private System.Windows.Forms.Label lblFormName;
        private System.Windows.Forms.Label lblOperationMo;
        private System.Windows.Forms.TextBox m_txtOprName;
        private System.Windows.Forms.Label lblClassName;
        private System.Windows.Forms.TextBox m_txtClassName;
        private System.Windows.Forms.Panel pnlEsign;
        private System.Windows.Forms.RadioButton m_rdbNoESign;
        private System.Windows.Forms.RadioButton m_rdbIsESign;
        private System.Windows.Forms.Panel pnlSubForm;
        private System.Windows.Forms.RadioButton m_rdoNotSubForm;
        private System.Windows.Forms.RadioButton m_rdoIsSubForm;
        private System.Windows.Forms.Label lblIsSign;
        private System.Windows.Forms.Label lblIsChild;
        private System.Windows.Forms.Button m_cmdRun;
        private System.Windows.Forms.ListView m_lsvForm;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.Button m_cmdInitForm;
        private System.Windows.Forms.Button m_cmdRefresh;
        private System.Windows.Forms.Label lblOperationClass;
        private System.Windows.Forms.TextBox m_txtOprClassName;
        private System.Windows.Forms.TextBox m_txtFindForm;
        private System.Windows.Forms.Button m_cmdGetConfig;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton m_rdbDeactiveNo;
        private System.Windows.Forms.RadioButton m_rdbDeactiveYes;
        private System.Windows.Forms.Label lblIsDeactive;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.RadioButton m_rdbMultiRecordForm;
        private System.Windows.Forms.RadioButton m_rdbListForm;
        private System.Windows.Forms.RadioButton m_rdbSpCaseForm;
        private System.Windows.Forms.RadioButton m_rdbNomorlForm;
        private System.Windows.Forms.RadioButton m_rdbNotForm;
        private System.Windows.Forms.Label lblFormState;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button m_cmdPrintRole;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.RadioButton m_rdbPrintRole;
        private System.Windows.Forms.RadioButton m_rdbPrintAll;
        private System.Windows.Forms.RadioButton m_rdbPrintNo;
        private System.Windows.Forms.RadioButton m_rdbCustomForm;
        private System.Windows.Forms.RadioButton m_rdbRecordForm;
    }
}
