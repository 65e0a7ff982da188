/*
 * Lays out the second form page, adding lab-result labels and editable combo boxes to tabPage4 and
 * wiring their shared item handlers.
 */
#region 命名空间
using System;
using System.Drawing;
using System.Windows.Forms;

using jalmeDor;
using jalmeDor.Base.Control;
using jalmeDor.CommunitySystem;
using jalmeDor.CommunityModule;
#endregion

namespace jalmeDor.CommunityModule
{
    //怀孕妇女随访管理
    public partial class ctlPregnantWomanManageGB : ctlCSBaseControl, IWorkItem
    {

        #region 第二页
        /// <summary>
        /// Every control field must already be constructed before this runs, since it only adds and
        /// configures them.
        /// </summary>
        private void InitializeComponentPart3()
        {
            #region 第二页
            tabPage4.Controls.Add(this.label157);
            tabPage4.Controls.Add(this.label149);
            tabPage4.Controls.Add(this.label156);
            tabPage4.Controls.Add(this.label148);
            tabPage4.Controls.Add(this.label147);
            tabPage4.Controls.Add(this.label154);
            tabPage4.Controls.Add(this.label153);
            tabPage4.Controls.Add(this.label143);
            tabPage4.Controls.Add(this.label142);
            tabPage4.Controls.Add(this.m_cboGGN_JHDHS);
            tabPage4.Controls.Add(this.m_cboSGN_XNND);
            tabPage4.Controls.Add(this.m_cboSGN_XJND);
            tabPage4.Controls.Add(this.m_cboGGN_ZDHS);
            tabPage4.Controls.Add(this.m_cboGGN_BDB);
            tabPage4.Controls.Add(this.m_cboSGN_XNSD);
            tabPage4.Controls.Add(this.m_cboGGN_XQGCZAM);
            tabPage4.Controls.Add(this.m_cboSGN_XQJG);
            tabPage4.Controls.Add(this.m_cboGGN_XQGBZAM);
            tabPage4.Controls.Add(this.label133);
            tabPage4.Controls.Add(this.label134);
            tabPage4.Controls.Add(this.label135);
            tabPage4.Controls.Add(this.label138);
            tabPage4.Controls.Add(this.label139);
            tabPage4.Controls.Add(this.m_cboNCG_QT);
            tabPage4.Controls.Add(this.m_cboNCG_NQX);
            tabPage4.Controls.Add(this.m_cboNCG_NTT);
            tabPage4.Controls.Add(this.m_cboNCG_NT);
            tabPage4.Controls.Add(this.m_cboNCG_NDB);
            tabPage4.Controls.Add(this.label46);
            tabPage4.Controls.Add(this.label45);
            tabPage4.Controls.Add(this.label44);
            tabPage4.Controls.Add(this.label43);
            tabPage4.Controls.Add(this.m_cboXCG_XXBJSZ);
            tabPage4.Controls.Add(this.label47);
            tabPage4.Controls.Add(this.label166);
            tabPage4.Controls.Add(this.m_cboXCG_BXBJSZ);
            tabPage4.Controls.Add(this.m_cboXCG_QT);
            tabPage4.Controls.Add(this.label165);
            tabPage4.Controls.Add(this.m_cboXCG_XHDBZ);
            tabPage4.Controls.Add(this.panel10);
            tabPage4.Controls.Add(this.panel9);
            tabPage4.Controls.Add(this.panel12);
            tabPage4.Controls.Add(this.panel11);
            tabPage4.Controls.Add(this.label41);
            tabPage4.Controls.Add(this.label48);
            tabPage4.Controls.Add(this.label42);
            tabPage4.Controls.Add(this.label51);
            tabPage4.Controls.Add(this.label50);
            tabPage4.Controls.Add(this.label38);
            tabPage4.Controls.Add(this.label55);
            tabPage4.Controls.Add(this.label52);
            tabPage4.Controls.Add(this.label152);
            tabPage4.Controls.Add(this.label160);
            tabPage4.Controls.Add(this.label151);
            tabPage4.Controls.Add(this.label155);
            tabPage4.Location = new System.Drawing.Point(4, 34);
            tabPage4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            tabPage4.Name = "tabPage4";
            tabPage4.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            tabPage4.Size = new System.Drawing.Size(969, 645);
            tabPage4.TabIndex = 1;
            tabPage4.Text = "第二页";

            //
            //panel17
            //
            this.panel17.Controls.Add(this.m_chkYDFMW_WJYC);
            this.panel17.Controls.Add(this.m_chkYDFMW_DC);
            this.panel17.Controls.Add(this.m_chkYDFMW_MJ);
            this.panel17.Controls.Add(this.m_chkYDFMW_QT);
            this.panel17.Location = new System.Drawing.Point(186, 295);
            this.panel17.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel17.Name = "panel17";
            this.panel17.Size = new System.Drawing.Size(346, 33);
            this.panel17.TabIndex = 18;
            //
            //m_chkYDFMW_WJYC
            //
            this.m_chkYDFMW_WJYC.AutoSize = true;
            this.m_chkYDFMW_WJYC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkYDFMW_WJYC.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_chkYDFMW_WJYC.Location = new System.Drawing.Point(10, 4);
            this.m_chkYDFMW_WJYC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkYDFMW_WJYC.Name = "m_chkYDFMW_WJYC";
            this.m_chkYDFMW_WJYC.Size = new System.Drawing.Size(81, 24);
            this.m_chkYDFMW_WJYC.TabIndex = 18;
            this.m_chkYDFMW_WJYC.Text = "未见异常";
            this.m_chkYDFMW_WJYC.UseVisualStyleBackColor = true;
            //
            //m_chkYDFMW_DC
            //
            this.m_chkYDFMW_DC.AutoSize = true;
            this.m_chkYDFMW_DC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkYDFMW_DC.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_chkYDFMW_DC.Location = new System.Drawing.Point(119, 4);
            this.m_chkYDFMW_DC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkYDFMW_DC.Name = "m_chkYDFMW_DC";
            this.m_chkYDFMW_DC.Size = new System.Drawing.Size(53, 24);
            this.m_chkYDFMW_DC.TabIndex = 19;
            this.m_chkYDFMW_DC.Text = "滴虫";
            this.m_chkYDFMW_DC.UseVisualStyleBackColor = true;
            //
            //m_chkYDFMW_MJ
            //
            this.m_chkYDFMW_MJ.AutoSize = true;
            this.m_chkYDFMW_MJ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkYDFMW_MJ.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_chkYDFMW_MJ.Location = new System.Drawing.Point(197, 4);
            this.m_chkYDFMW_MJ.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkYDFMW_MJ.Name = "m_chkYDFMW_MJ";
            this.m_chkYDFMW_MJ.Size = new System.Drawing.Size(53, 24);
            this.m_chkYDFMW_MJ.TabIndex = 20;
            this.m_chkYDFMW_MJ.Text = "霉菌";
            this.m_chkYDFMW_MJ.UseVisualStyleBackColor = true;
            //
            //m_chkYDFMW_QT
            //
            this.m_chkYDFMW_QT.AutoSize = true;
            this.m_chkYDFMW_QT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkYDFMW_QT.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_chkYDFMW_QT.Location = new System.Drawing.Point(275, 4);
            this.m_chkYDFMW_QT.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkYDFMW_QT.Name = "m_chkYDFMW_QT";
            this.m_chkYDFMW_QT.Size = new System.Drawing.Size(53, 24);
            this.m_chkYDFMW_QT.TabIndex = 21;
            this.m_chkYDFMW_QT.Text = "其他";
            this.m_chkYDFMW_QT.UseVisualStyleBackColor = true;
            this.m_chkYDFMW_QT.CheckedChanged += new System.EventHandler(this.m_chkYDFMW_QT_CheckedChanged);
            //
            //label208
            //
            this.label208.AutoSize = true;
            this.label208.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label208.ForeColor = System.Drawing.Color.Black;
            this.label208.Location = new System.Drawing.Point(374, 503);
            this.label208.Name = "label208";
            this.label208.Size = new System.Drawing.Size(74, 20);
            this.label208.TabIndex = 90;
            this.label208.Text = "*随访医生:";
            //
            //m_cboZZJGJKS
            //
            this.m_cboZZJGJKS.AccessibleDescription = "";
            this.m_cboZZJGJKS.BorderColor = System.Drawing.Color.Silver;
            this.m_cboZZJGJKS.DropButtonBackColor = System.Drawing.Color.White;
            this.m_cboZZJGJKS.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboZZJGJKS.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboZZJGJKS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboZZJGJKS.Enabled = false;
            this.m_cboZZJGJKS.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboZZJGJKS.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboZZJGJKS.ListBackColor = System.Drawing.Color.White;
            this.m_cboZZJGJKS.ListForeColor = System.Drawing.Color.Black;
            this.m_cboZZJGJKS.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboZZJGJKS.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboZZJGJKS.Location = new System.Drawing.Point(679, 425);
            this.m_cboZZJGJKS.m_BlnEnableItemEventMenu = true;
            this.m_cboZZJGJKS.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cboZZJGJKS.MaxLength = 200;
            this.m_cboZZJGJKS.Name = "m_cboZZJGJKS";
            this.m_cboZZJGJKS.SelectedIndex = -1;
            this.m_cboZZJGJKS.SelectedItem = null;
            this.m_cboZZJGJKS.SelectionStart = 0;
            this.m_cboZZJGJKS.Size = new System.Drawing.Size(214, 26);
            this.m_cboZZJGJKS.TabIndex = 34;
            this.m_cboZZJGJKS.TextBackColor = System.Drawing.Color.White;
            this.m_cboZZJGJKS.TextForeColor = System.Drawing.Color.Black;
            this.m_cboZZJGJKS.DropDown += new System.EventHandler(this.m_mthComboBox_DropDown);
            this.m_cboZZJGJKS.evtAddItem += new System.EventHandler(this.m_mthComboBox_Additem);
            this.m_cboZZJGJKS.evtModifyItem += new System.EventHandler(this.m_mthComboBox_Modifyitem);
            this.m_cboZZJGJKS.evtDelItem += new System.EventHandler(this.m_mthComboBox_Deleteitem);
            //
            //m_cboZTPGYC
            //
            this.m_cboZTPGYC.AccessibleDescription = "";
            this.m_cboZTPGYC.BorderColor = System.Drawing.Color.Silver;
            this.m_cboZTPGYC.DropButtonBackColor = System.Drawing.Color.White;
            this.m_cboZTPGYC.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboZTPGYC.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboZTPGYC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboZTPGYC.Enabled = false;
            this.m_cboZTPGYC.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboZTPGYC.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboZTPGYC.ListBackColor = System.Drawing.Color.White;
            this.m_cboZTPGYC.ListForeColor = System.Drawing.Color.Black;
            this.m_cboZTPGYC.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboZTPGYC.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboZTPGYC.Location = new System.Drawing.Point(290, 380);
            this.m_cboZTPGYC.m_BlnEnableItemEventMenu = true;
            this.m_cboZTPGYC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cboZTPGYC.MaxLength = 2000;
            this.m_cboZTPGYC.Name = "m_cboZTPGYC";
            this.m_cboZTPGYC.SelectedIndex = -1;
            this.m_cboZTPGYC.SelectedItem = null;
            this.m_cboZTPGYC.SelectionStart = 0;
            this.m_cboZTPGYC.Size = new System.Drawing.Size(603, 26);
            this.m_cboZTPGYC.TabIndex = 28;
            this.m_cboZTPGYC.TextBackColor = System.Drawing.Color.White;
            this.m_cboZTPGYC.TextForeColor = System.Drawing.Color.Black;
            this.m_cboZTPGYC.DropDown += new System.EventHandler(this.m_mthComboBox_DropDown);
            this.m_cboZTPGYC.evtAddItem += new System.EventHandler(this.m_mthComboBox_Additem);
            this.m_cboZTPGYC.evtModifyItem += new System.EventHandler(this.m_mthComboBox_Modifyitem);
            this.m_cboZTPGYC.evtDelItem += new System.EventHandler(this.m_mthComboBox_Deleteitem);
            //
            //m_cboZZYY
            //
            this.m_cboZZYY.AccessibleDescription = "";
            this.m_cboZZYY.BorderColor = System.Drawing.Color.Silver;
            this.m_cboZZYY.DropButtonBackColor = System.Drawing.Color.White;
            this.m_cboZZYY.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboZZYY.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboZZYY.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboZZYY.Enabled = false;
            this.m_cboZZYY.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboZZYY.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboZZYY.ListBackColor = System.Drawing.Color.White;
            this.m_cboZZYY.ListForeColor = System.Drawing.Color.Black;
            this.m_cboZZYY.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboZZYY.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboZZYY.Location = new System.Drawing.Point(290, 425);
            this.m_cboZZYY.m_BlnEnableItemEventMenu = true;
            this.m_cboZZYY.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cboZZYY.MaxLength = 200;
            this.m_cboZZYY.Name = "m_cboZZYY";
            this.m_cboZZYY.SelectedIndex = -1;
            this.m_cboZZYY.SelectedItem = null;
            this.m_cboZZYY.SelectionStart = 0;
            this.m_cboZZYY.Size = new System.Drawing.Size(273, 26);
            this.m_cboZZYY.TabIndex = 32;
            this.m_cboZZYY.TextBackColor = System.Drawing.Color.White;
            this.m_cboZZYY.TextForeColor = System.Drawing.Color.Black;
            this.m_cboZZYY.DropDown += new System.EventHandler(this.m_mthComboBox_DropDown);
            this.m_cboZZYY.evtAddItem += new System.EventHandler(this.m_mthComboBox_Additem);
            this.m_cboZZYY.evtModifyItem += new System.EventHandler(this.m_mthComboBox_Modifyitem);
            this.m_cboZZYY.evtDelItem += new System.EventHandler(this.m_mthComboBox_Deleteitem);
            //
            //m_lsvSFYS
            //
            this.m_lsvSFYS.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.LI;
            this.m_lsvSFYS.Location = new System.Drawing.Point(453, 500);
            this.m_lsvSFYS.m_blnFocuseShow = true;
            this.m_lsvSFYS.m_blnIsReGetData = false;
            this.m_lsvSFYS.m_blnPagination = false;
            this.m_lsvSFYS.m_BlnSendTabSelectOK = true;
            this.m_lsvSFYS.m_dtbDataSourse = null;
            this.m_lsvSFYS.m_intDelayTime = 100;
            this.m_lsvSFYS.m_intPageRows = 10;
            this.m_lsvSFYS.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.Left;
            this.m_lsvSFYS.m_listViewSize = new System.Drawing.Point(200, 125);
            this.m_lsvSFYS.m_strFieldsArr = new string[] {
        "empno_chr",
        "lastname_vchr",
        "pycode_chr"};
            this.m_lsvSFYS.m_strSaveField = "empid_chr";
            this.m_lsvSFYS.m_strShowField = "lastname_vchr";
            this.m_lsvSFYS.m_strSQL = null;
            this.m_lsvSFYS.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_lsvSFYS.Name = "m_lsvSFYS";
            this.m_lsvSFYS.ReadOnly = true;
            this.m_lsvSFYS.Size = new System.Drawing.Size(150, 26);
            this.m_lsvSFYS.TabIndex = 38;
            this.m_lsvSFYS.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_lsvSFYS_GetListDataSource);
            //
            //label54
            //
            this.label54.AutoSize = true;
            this.label54.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label54.Location = new System.Drawing.Point(592, 428);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(82, 20);
            this.label54.TabIndex = 22;
            this.label54.Text = "机构及科室:";
            //
            //label207
            //
            this.label207.AutoSize = true;
            this.label207.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label207.Location = new System.Drawing.Point(664, 502);
            this.label207.Name = "label207";
            this.label207.Size = new System.Drawing.Size(74, 20);
            this.label207.TabIndex = 89;
            this.label207.Text = "*填表日期:";
            //
            //label53
            //
            this.label53.AutoSize = true;
            this.label53.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label53.Location = new System.Drawing.Point(237, 427);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(48, 20);
            this.label53.TabIndex = 22;
            this.label53.Text = "原  因:";
            //
            //m_dtpTBRQ
            //
            this.m_dtpTBRQ.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_dtpTBRQ.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpTBRQ.Location = new System.Drawing.Point(743, 499);
            this.m_dtpTBRQ.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.DateTimeFormat;
            this.m_dtpTBRQ.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_dtpTBRQ.Mask = "0000年90月90日";
            this.m_dtpTBRQ.Name = "m_dtpTBRQ";
            this.m_dtpTBRQ.Size = new System.Drawing.Size(150, 26);
            this.m_dtpTBRQ.TabIndex = 40;
            this.m_dtpTBRQ.ValidatingType = global::System.Type.GetType("System.DateTime");
            //
            //m_dtpXCSFRQ
            //
            this.m_dtpXCSFRQ.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_dtpXCSFRQ.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpXCSFRQ.Location = new System.Drawing.Point(121, 500);
            this.m_dtpXCSFRQ.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.DateTimeFormat;
            this.m_dtpXCSFRQ.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_dtpXCSFRQ.Mask = "0000年90月90日";
            this.m_dtpXCSFRQ.Name = "m_dtpXCSFRQ";
            this.m_dtpXCSFRQ.Size = new System.Drawing.Size(150, 26);
            this.m_dtpXCSFRQ.TabIndex = 36;
            this.m_dtpXCSFRQ.ValidatingType = global::System.Type.GetType("System.DateTime");
            //
            //label49
            //
            this.label49.AutoSize = true;
            this.label49.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label49.Location = new System.Drawing.Point(96, 301);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(82, 20);
            this.label49.TabIndex = 85;
            this.label49.Text = "阴道分泌物:";
            //
            //m_cboYDFMW_QT
            //
            this.m_cboYDFMW_QT.AccessibleDescription = "";
            this.m_cboYDFMW_QT.BorderColor = System.Drawing.Color.Silver;
            this.m_cboYDFMW_QT.DropButtonBackColor = System.Drawing.Color.White;
            this.m_cboYDFMW_QT.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboYDFMW_QT.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboYDFMW_QT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboYDFMW_QT.Enabled = false;
            this.m_cboYDFMW_QT.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboYDFMW_QT.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboYDFMW_QT.ListBackColor = System.Drawing.Color.White;
            this.m_cboYDFMW_QT.ListForeColor = System.Drawing.Color.Black;
            this.m_cboYDFMW_QT.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboYDFMW_QT.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboYDFMW_QT.Location = new System.Drawing.Point(538, 298);
            this.m_cboYDFMW_QT.m_BlnEnableItemEventMenu = true;
            this.m_cboYDFMW_QT.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cboYDFMW_QT.MaxLength = 2000;
            this.m_cboYDFMW_QT.Name = "m_cboYDFMW_QT";
            this.m_cboYDFMW_QT.SelectedIndex = -1;
            this.m_cboYDFMW_QT.SelectedItem = null;
            this.m_cboYDFMW_QT.SelectionStart = 0;
            this.m_cboYDFMW_QT.Size = new System.Drawing.Size(355, 26);
            this.m_cboYDFMW_QT.TabIndex = 22;
            this.m_cboYDFMW_QT.TextBackColor = System.Drawing.Color.White;
            this.m_cboYDFMW_QT.TextForeColor = System.Drawing.Color.Black;
            this.m_cboYDFMW_QT.DropDown += new System.EventHandler(this.m_mthComboBox_DropDown);
            this.m_cboYDFMW_QT.evtAddItem += new System.EventHandler(this.m_mthComboBox_Additem);
            this.m_cboYDFMW_QT.evtModifyItem += new System.EventHandler(this.m_mthComboBox_Modifyitem);
            this.m_cboYDFMW_QT.evtDelItem += new System.EventHandler(this.m_mthComboBox_Deleteitem);
            //
            //label146
            //
            this.label146.AutoSize = true;
            this.label146.Location = new System.Drawing.Point(445, 159);
            this.label146.Name = "label146";
            this.label146.Size = new System.Drawing.Size(65, 20);
            this.label146.TabIndex = 64;
            this.label146.Text = "总胆红素";
            //
            //label145
            //
            this.label145.AutoSize = true;
            this.label145.Location = new System.Drawing.Point(431, 194);
            this.label145.Name = "label145";
            this.label145.Size = new System.Drawing.Size(79, 20);
            this.label145.TabIndex = 63;
            this.label145.Text = "结合胆红素";
            //
            //label161
            //
            this.label161.AutoSize = true;
            this.label161.Location = new System.Drawing.Point(150, 269);
            this.label161.Name = "label161";
            this.label161.Size = new System.Drawing.Size(65, 20);
            this.label161.TabIndex = 69;
            this.label161.Text = "血钠浓度";
            //
            //label159
            //
            this.label159.AutoSize = true;
            this.label159.Location = new System.Drawing.Point(701, 232);
            this.label159.Name = "label159";
            this.label159.Size = new System.Drawing.Size(65, 20);
            this.label159.TabIndex = 67;
            this.label159.Text = "血钾浓度";
            //
            //label150
            //
            this.label150.AutoSize = true;
            this.label150.Location = new System.Drawing.Point(715, 160);
            this.label150.Name = "label150";
            this.label150.Size = new System.Drawing.Size(51, 20);
            this.label150.TabIndex = 68;
            this.label150.Text = "白蛋白";
            //
            //label158
            //
            this.label158.AutoSize = true;
            this.label158.Location = new System.Drawing.Point(444, 232);
            this.label158.Name = "label158";
            this.label158.Size = new System.Drawing.Size(65, 20);
            this.label158.TabIndex = 65;
            this.label158.Text = "血尿素氮";
            //
            //label144
            //
            this.label144.AutoSize = true;
            this.label144.Location = new System.Drawing.Point(150, 194);
            this.label144.Name = "label144";
            this.label144.Size = new System.Drawing.Size(107, 20);
            this.label144.TabIndex = 66;
            this.label144.Text = "血清谷草转氨酶";
            //
            //label157
            //
            this.label157.AutoSize = true;
            this.label157.Location = new System.Drawing.Point(873, 230);
            this.label157.Name = "label157";
            this.label157.Size = new System.Drawing.Size(61, 20);
            this.label157.TabIndex = 70;
            this.label157.Text = "mmol/L";
            //
            //label149
            //
            this.label149.AutoSize = true;
            this.label149.Location = new System.Drawing.Point(874, 159);
            this.label149.Name = "label149";
            this.label149.Size = new System.Drawing.Size(31, 20);
            this.label149.TabIndex = 78;
            this.label149.Text = "g/L";
            //
            //label156
            //
            this.label156.AutoSize = true;
            this.label156.Location = new System.Drawing.Point(608, 232);
            this.label156.Name = "label156";
            this.label156.Size = new System.Drawing.Size(61, 20);
            this.label156.TabIndex = 77;
            this.label156.Text = "mmol/L";
            //
            //label148
            //
            this.label148.AutoSize = true;
            this.label148.Location = new System.Drawing.Point(357, 194);
            this.label148.Name = "label148";
            this.label148.Size = new System.Drawing.Size(32, 20);
            this.label148.TabIndex = 79;
            this.label148.Text = "U/L";
            //
            //label147
            //
            this.label147.AutoSize = true;
            this.label147.Location = new System.Drawing.Point(356, 158);
            this.label147.Name = "label147";
            this.label147.Size = new System.Drawing.Size(32, 20);
            this.label147.TabIndex = 73;
            this.label147.Text = "U/L";
            //
            //label154
            //
            this.label154.AutoSize = true;
            this.label154.Location = new System.Drawing.Point(96, 231);
            this.label154.Name = "label154";
            this.label154.Size = new System.Drawing.Size(54, 20);
            this.label154.TabIndex = 74;
            this.label154.Text = "肾功能:";
            //
            //label153
            //
            this.label153.AutoSize = true;
            this.label153.Location = new System.Drawing.Point(150, 231);
            this.label153.Name = "label153";
            this.label153.Size = new System.Drawing.Size(65, 20);
            this.label153.TabIndex = 61;
            this.label153.Text = "血清肌酐";
            //
            //label143
            //
            this.label143.AutoSize = true;
            this.label143.Location = new System.Drawing.Point(96, 159);
            this.label143.Name = "label143";
            this.label143.Size = new System.Drawing.Size(54, 20);
            this.label143.TabIndex = 80;
            this.label143.Text = "肝功能:";
            //
            //label142
            //
            this.label142.AutoSize = true;
            this.label142.Location = new System.Drawing.Point(150, 158);
            this.label142.Name = "label142";
            this.label142.Size = new System.Drawing.Size(107, 20);
            this.label142.TabIndex = 62;
            this.label142.Text = "血清谷丙转氨酶";
            //
            //m_cboGGN_JHDHS
            //
            this.m_cboGGN_JHDHS.AccessibleDescription = "";
            this.m_cboGGN_JHDHS.BorderColor = System.Drawing.Color.Silver;
            this.m_cboGGN_JHDHS.DropButtonBackColor = System.Drawing.Color.White;
            this.m_cboGGN_JHDHS.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboGGN_JHDHS.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboGGN_JHDHS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboGGN_JHDHS.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboGGN_JHDHS.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboGGN_JHDHS.ListBackColor = System.Drawing.Color.White;
            this.m_cboGGN_JHDHS.ListForeColor = System.Drawing.Color.Black;
            this.m_cboGGN_JHDHS.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboGGN_JHDHS.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboGGN_JHDHS.Location = new System.Drawing.Point(514, 191);
            this.m_cboGGN_JHDHS.m_BlnEnableItemEventMenu = true;
            this.m_cboGGN_JHDHS.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cboGGN_JHDHS.MaxLength = 200;
            this.m_cboGGN_JHDHS.Name = "m_cboGGN_JHDHS";
            this.m_cboGGN_JHDHS.SelectedIndex = -1;
            this.m_cboGGN_JHDHS.SelectedItem = null;
            this.m_cboGGN_JHDHS.SelectionStart = 0;
            this.m_cboGGN_JHDHS.Size = new System.Drawing.Size(90, 26);
            this.m_cboGGN_JHDHS.TabIndex = 13;
            this.m_cboGGN_JHDHS.TextBackColor = System.Drawing.Color.White;
            this.m_cboGGN_JHDHS.TextForeColor = System.Drawing.Color.Black;
            this.m_cboGGN_JHDHS.DropDown += new System.EventHandler(this.m_mthComboBox_DropDown);
            this.m_cboGGN_JHDHS.evtAddItem += new System.EventHandler(this.m_mthComboBox_Additem);
            this.m_cboGGN_JHDHS.evtModifyItem += new System.EventHandler(this.m_mthComboBox_Modifyitem);
            this.m_cboGGN_JHDHS.evtDelItem += new System.EventHandler(this.m_mthComboBox_Deleteitem);
            this.m_cboGGN_JHDHS.Load += new System.EventHandler(this.m_cboGGN_JHDHS_Load);
            //
            //m_cboSGN_XNND
            //
            this.m_cboSGN_XNND.AccessibleDescription = "";
            this.m_cboSGN_XNND.BorderColor = System.Drawing.Color.Silver;
            this.m_cboSGN_XNND.DropButtonBackColor = System.Drawing.Color.White;
            this.m_cboSGN_XNND.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboSGN_XNND.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboSGN_XNND.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboSGN_XNND.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboSGN_XNND.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboSGN_XNND.ListBackColor = System.Drawing.Color.White;
            this.m_cboSGN_XNND.ListForeColor = System.Drawing.Color.Black;
            this.m_cboSGN_XNND.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboSGN_XNND.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboSGN_XNND.Location = new System.Drawing.Point(220, 266);
            this.m_cboSGN_XNND.m_BlnEnableItemEventMenu = true;
            this.m_cboSGN_XNND.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cboSGN_XNND.MaxLength = 200;
            this.m_cboSGN_XNND.Name = "m_cboSGN_XNND";
            this.m_cboSGN_XNND.SelectedIndex = -1;
            this.m_cboSGN_XNND.SelectedItem = null;
            this.m_cboSGN_XNND.SelectionStart = 0;
            this.m_cboSGN_XNND.Size = new System.Drawing.Size(96, 26);
            this.m_cboSGN_XNND.TabIndex = 17;
            this.m_cboSGN_XNND.TextBackColor = System.Drawing.Color.White;
            this.m_cboSGN_XNND.TextForeColor = System.Drawing.Color.Black;
            this.m_cboSGN_XNND.DropDown += new System.EventHandler(this.m_mthComboBox_DropDown);
            this.m_cboSGN_XNND.evtAddItem += new System.EventHandler(this.m_mthComboBox_Additem);
            this.m_cboSGN_XNND.evtModifyItem += new System.EventHandler(this.m_mthComboBox_Modifyitem);
            this.m_cboSGN_XNND.evtDelItem += new System.EventHandler(this.m_mthComboBox_Deleteitem);
            //
            //m_cboSGN_XJND
            //
            this.m_cboSGN_XJND.AccessibleDescription = "";
            this.m_cboSGN_XJND.BorderColor = System.Drawing.Color.Silver;
            this.m_cboSGN_XJND.DropButtonBackColor = System.Drawing.Color.White;
            this.m_cboSGN_XJND.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboSGN_XJND.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboSGN_XJND.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboSGN_XJND.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboSGN_XJND.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboSGN_XJND.ListBackColor = System.Drawing.Color.White;
            this.m_cboSGN_XJND.ListForeColor = System.Drawing.Color.Black;
            this.m_cboSGN_XJND.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboSGN_XJND.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboSGN_XJND.Location = new System.Drawing.Point(771, 228);
            this.m_cboSGN_XJND.m_BlnEnableItemEventMenu = true;
            this.m_cboSGN_XJND.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cboSGN_XJND.MaxLength = 200;
            this.m_cboSGN_XJND.Name = "m_cboSGN_XJND";
            this.m_cboSGN_XJND.SelectedIndex = -1;
            this.m_cboSGN_XJND.SelectedItem = null;
            this.m_cboSGN_XJND.SelectionStart = 0;
            this.m_cboSGN_XJND.Size = new System.Drawing.Size(99, 26);
            this.m_cboSGN_XJND.TabIndex = 16;
            this.m_cboSGN_XJND.TextBackColor = System.Drawing.Color.White;
            this.m_cboSGN_XJND.TextForeColor = System.Drawing.Color.Black;
            this.m_cboSGN_XJND.DropDown += new System.EventHandler(this.m_mthComboBox_DropDown);
            this.m_cboSGN_XJND.evtAddItem += new System.EventHandler(this.m_mthComboBox_Additem);
            this.m_cboSGN_XJND.evtModifyItem += new System.EventHandler(this.m_mthComboBox_Modifyitem);
            this.m_cboSGN_XJND.evtDelItem += new System.EventHandler(this.m_mthComboBox_Deleteitem);
            //
            //m_cboGGN_ZDHS
            //
            this.m_cboGGN_ZDHS.AccessibleDescription = "";
            this.m_cboGGN_ZDHS.BorderColor = System.Drawing.Color.Silver;
            this.m_cboGGN_ZDHS.DropButtonBackColor = System.Drawing.Color.White;
            this.m_cboGGN_ZDHS.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboGGN_ZDHS.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboGGN_ZDHS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboGGN_ZDHS.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboGGN_ZDHS.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboGGN_ZDHS.ListBackColor = System.Drawing.Color.White;
            this.m_cboGGN_ZDHS.ListForeColor = System.Drawing.Color.Black;
            this.m_cboGGN_ZDHS.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboGGN_ZDHS.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboGGN_ZDHS.Location = new System.Drawing.Point(514, 156);
            this.m_cboGGN_ZDHS.m_BlnEnableItemEventMenu = true;
            this.m_cboGGN_ZDHS.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cboGGN_ZDHS.MaxLength = 200;
            this.m_cboGGN_ZDHS.Name = "m_cboGGN_ZDHS";
            this.m_cboGGN_ZDHS.SelectedIndex = -1;
            this.m_cboGGN_ZDHS.SelectedItem = null;
            this.m_cboGGN_ZDHS.SelectionStart = 0;
            this.m_cboGGN_ZDHS.Size = new System.Drawing.Size(90, 26);
            this.m_cboGGN_ZDHS.TabIndex = 10;
            this.m_cboGGN_ZDHS.TextBackColor = System.Drawing.Color.White;
            this.m_cboGGN_ZDHS.TextForeColor = System.Drawing.Color.Black;
            this.m_cboGGN_ZDHS.DropDown += new System.EventHandler(this.m_mthComboBox_DropDown);
            this.m_cboGGN_ZDHS.evtAddItem += new System.EventHandler(this.m_mthComboBox_Additem);
            this.m_cboGGN_ZDHS.evtModifyItem += new System.EventHandler(this.m_mthComboBox_Modifyitem);
            this.m_cboGGN_ZDHS.evtDelItem += new System.EventHandler(this.m_mthComboBox_Deleteitem);
            //
            //m_cboGGN_BDB
            //
            this.m_cboGGN_BDB.AccessibleDescription = "";
            this.m_cboGGN_BDB.BorderColor = System.Drawing.Color.Silver;
            this.m_cboGGN_BDB.DropButtonBackColor = System.Drawing.Color.White;
            this.m_cboGGN_BDB.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboGGN_BDB.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboGGN_BDB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboGGN_BDB.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboGGN_BDB.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboGGN_BDB.ListBackColor = System.Drawing.Color.White;
            this.m_cboGGN_BDB.ListForeColor = System.Drawing.Color.Black;
            this.m_cboGGN_BDB.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboGGN_BDB.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboGGN_BDB.Location = new System.Drawing.Point(771, 156);
            this.m_cboGGN_BDB.m_BlnEnableItemEventMenu = true;
            this.m_cboGGN_BDB.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cboGGN_BDB.MaxLength = 200;
            this.m_cboGGN_BDB.Name = "m_cboGGN_BDB";
            this.m_cboGGN_BDB.SelectedIndex = -1;
            this.m_cboGGN_BDB.SelectedItem = null;
            this.m_cboGGN_BDB.SelectionStart = 0;
            this.m_cboGGN_BDB.Size = new System.Drawing.Size(99, 26);
            this.m_cboGGN_BDB.TabIndex = 11;
            this.m_cboGGN_BDB.TextBackColor = System.Drawing.Color.White;
            this.m_cboGGN_BDB.TextForeColor = System.Drawing.Color.Black;
            this.m_cboGGN_BDB.DropDown += new System.EventHandler(this.m_mthComboBox_DropDown);
            this.m_cboGGN_BDB.evtAddItem += new System.EventHandler(this.m_mthComboBox_Additem);
            this.m_cboGGN_BDB.evtModifyItem += new System.EventHandler(this.m_mthComboBox_Modifyitem);
            this.m_cboGGN_BDB.evtDelItem += new System.EventHandler(this.m_mthComboBox_Deleteitem);
            //
            //m_cboSGN_XNSD
            //
            this.m_cboSGN_XNSD.AccessibleDescription = "";
            this.m_cboSGN_XNSD.BorderColor = System.Drawing.Color.Silver;
            this.m_cboSGN_XNSD.DropButtonBackColor = System.Drawing.Color.White;
            this.m_cboSGN_XNSD.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboSGN_XNSD.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboSGN_XNSD.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboSGN_XNSD.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboSGN_XNSD.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboSGN_XNSD.ListBackColor = System.Drawing.Color.White;
            this.m_cboSGN_XNSD.ListForeColor = System.Drawing.Color.Black;
            this.m_cboSGN_XNSD.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboSGN_XNSD.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboSGN_XNSD.Location = new System.Drawing.Point(514, 229);
            this.m_cboSGN_XNSD.m_BlnEnableItemEventMenu = true;
            this.m_cboSGN_XNSD.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cboSGN_XNSD.MaxLength = 200;
            this.m_cboSGN_XNSD.Name = "m_cboSGN_XNSD";
            this.m_cboSGN_XNSD.SelectedIndex = -1;
            this.m_cboSGN_XNSD.SelectedItem = null;
            this.m_cboSGN_XNSD.SelectionStart = 0;
            this.m_cboSGN_XNSD.Size = new System.Drawing.Size(90, 26);
            this.m_cboSGN_XNSD.TabIndex = 15;
            this.m_cboSGN_XNSD.TextBackColor = System.Drawing.Color.White;
            this.m_cboSGN_XNSD.TextForeColor = System.Drawing.Color.Black;
            this.m_cboSGN_XNSD.DropDown += new System.EventHandler(this.m_mthComboBox_DropDown);
            this.m_cboSGN_XNSD.evtAddItem += new System.EventHandler(this.m_mthComboBox_Additem);
            this.m_cboSGN_XNSD.evtModifyItem += new System.EventHandler(this.m_mthComboBox_Modifyitem);
            this.m_cboSGN_XNSD.evtDelItem += new System.EventHandler(this.m_mthComboBox_Deleteitem);
            //
            //m_cboGGN_XQGCZAM
            //
            this.m_cboGGN_XQGCZAM.AccessibleDescription = "";
            this.m_cboGGN_XQGCZAM.BorderColor = System.Drawing.Color.Silver;
            this.m_cboGGN_XQGCZAM.DropButtonBackColor = System.Drawing.Color.White;
            this.m_cboGGN_XQGCZAM.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboGGN_XQGCZAM.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboGGN_XQGCZAM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboGGN_XQGCZAM.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboGGN_XQGCZAM.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboGGN_XQGCZAM.ListBackColor = System.Drawing.Color.White;
            this.m_cboGGN_XQGCZAM.ListForeColor = System.Drawing.Color.Black;
            this.m_cboGGN_XQGCZAM.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboGGN_XQGCZAM.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboGGN_XQGCZAM.Location = new System.Drawing.Point(262, 191);
            this.m_cboGGN_XQGCZAM.m_BlnEnableItemEventMenu = true;
            this.m_cboGGN_XQGCZAM.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cboGGN_XQGCZAM.MaxLength = 200;
            this.m_cboGGN_XQGCZAM.Name = "m_cboGGN_XQGCZAM";
            this.m_cboGGN_XQGCZAM.SelectedIndex = -1;
            this.m_cboGGN_XQGCZAM.SelectedItem = null;
            this.m_cboGGN_XQGCZAM.SelectionStart = 0;
            this.m_cboGGN_XQGCZAM.Size = new System.Drawing.Size(90, 26);
            this.m_cboGGN_XQGCZAM.TabIndex = 12;
            this.m_cboGGN_XQGCZAM.TextBackColor = System.Drawing.Color.White;
            this.m_cboGGN_XQGCZAM.TextForeColor = System.Drawing.Color.Black;
            this.m_cboGGN_XQGCZAM.DropDown += new System.EventHandler(this.m_mthComboBox_DropDown);
            this.m_cboGGN_XQGCZAM.evtAddItem += new System.EventHandler(this.m_mthComboBox_Additem);
            this.m_cboGGN_XQGCZAM.evtModifyItem += new System.EventHandler(this.m_mthComboBox_Modifyitem);
            this.m_cboGGN_XQGCZAM.evtDelItem += new System.EventHandler(this.m_mthComboBox_Deleteitem);
            //
            //m_cboSGN_XQJG
            //
            this.m_cboSGN_XQJG.AccessibleDescription = "";
            this.m_cboSGN_XQJG.BorderColor = System.Drawing.Color.Silver;
            this.m_cboSGN_XQJG.DropButtonBackColor = System.Drawing.Color.White;
            this.m_cboSGN_XQJG.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboSGN_XQJG.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboSGN_XQJG.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboSGN_XQJG.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboSGN_XQJG.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboSGN_XQJG.ListBackColor = System.Drawing.Color.White;
            this.m_cboSGN_XQJG.ListForeColor = System.Drawing.Color.Black;
            this.m_cboSGN_XQJG.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboSGN_XQJG.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboSGN_XQJG.Location = new System.Drawing.Point(219, 228);
            this.m_cboSGN_XQJG.m_BlnEnableItemEventMenu = true;
            this.m_cboSGN_XQJG.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cboSGN_XQJG.MaxLength = 200;
            this.m_cboSGN_XQJG.Name = "m_cboSGN_XQJG";
            this.m_cboSGN_XQJG.SelectedIndex = -1;
            this.m_cboSGN_XQJG.SelectedItem = null;
            this.m_cboSGN_XQJG.SelectionStart = 0;
            this.m_cboSGN_XQJG.Size = new System.Drawing.Size(96, 26);
            this.m_cboSGN_XQJG.TabIndex = 14;
            this.m_cboSGN_XQJG.TextBackColor = System.Drawing.Color.White;
            this.m_cboSGN_XQJG.TextForeColor = System.Drawing.Color.Black;
            this.m_cboSGN_XQJG.DropDown += new System.EventHandler(this.m_mthComboBox_DropDown);
            this.m_cboSGN_XQJG.evtAddItem += new System.EventHandler(this.m_mthComboBox_Additem);
            this.m_cboSGN_XQJG.evtModifyItem += new System.EventHandler(this.m_mthComboBox_Modifyitem);
            this.m_cboSGN_XQJG.evtDelItem += new System.EventHandler(this.m_mthComboBox_Deleteitem);
            //
            //m_cboGGN_XQGBZAM
            //
            this.m_cboGGN_XQGBZAM.AccessibleDescription = "";
            this.m_cboGGN_XQGBZAM.BorderColor = System.Drawing.Color.Silver;
            this.m_cboGGN_XQGBZAM.DropButtonBackColor = System.Drawing.Color.White;
            this.m_cboGGN_XQGBZAM.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboGGN_XQGBZAM.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboGGN_XQGBZAM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboGGN_XQGBZAM.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboGGN_XQGBZAM.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboGGN_XQGBZAM.ListBackColor = System.Drawing.Color.White;
            this.m_cboGGN_XQGBZAM.ListForeColor = System.Drawing.Color.Black;
            this.m_cboGGN_XQGBZAM.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboGGN_XQGBZAM.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboGGN_XQGBZAM.Location = new System.Drawing.Point(262, 155);
            this.m_cboGGN_XQGBZAM.m_BlnEnableItemEventMenu = true;
            this.m_cboGGN_XQGBZAM.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cboGGN_XQGBZAM.MaxLength = 200;
            this.m_cboGGN_XQGBZAM.Name = "m_cboGGN_XQGBZAM";
            this.m_cboGGN_XQGBZAM.SelectedIndex = -1;
            this.m_cboGGN_XQGBZAM.SelectedItem = null;
            this.m_cboGGN_XQGBZAM.SelectionStart = 0;
            this.m_cboGGN_XQGBZAM.Size = new System.Drawing.Size(90, 26);
            this.m_cboGGN_XQGBZAM.TabIndex = 9;
            this.m_cboGGN_XQGBZAM.TextBackColor = System.Drawing.Color.White;
            this.m_cboGGN_XQGBZAM.TextForeColor = System.Drawing.Color.Black;
            this.m_cboGGN_XQGBZAM.DropDown += new System.EventHandler(this.m_mthComboBox_DropDown);
            this.m_cboGGN_XQGBZAM.evtAddItem += new System.EventHandler(this.m_mthComboBox_Additem);
            this.m_cboGGN_XQGBZAM.evtModifyItem += new System.EventHandler(this.m_mthComboBox_Modifyitem);
            this.m_cboGGN_XQGBZAM.evtDelItem += new System.EventHandler(this.m_mthComboBox_Deleteitem);
            //
            //label133
            //
            this.label133.AutoSize = true;
            this.label133.Location = new System.Drawing.Point(532, 86);
            this.label133.Name = "label133";
            this.label133.Size = new System.Drawing.Size(51, 20);
            this.label133.TabIndex = 50;
            this.label133.Text = "尿酮体";
            //
            //label134
            //
            this.label134.AutoSize = true;
            this.label134.Location = new System.Drawing.Point(728, 86);
            this.label134.Name = "label134";
            this.label134.Size = new System.Drawing.Size(51, 20);
            this.label134.TabIndex = 49;
            this.label134.Text = "尿潜血";
            //
            //label135
            //
            this.label135.AutoSize = true;
            this.label135.Location = new System.Drawing.Point(346, 86);
            this.label135.Name = "label135";
            this.label135.Size = new System.Drawing.Size(49, 20);
            this.label135.TabIndex = 51;
            this.label135.Text = "尿   糖";
            //
            //label138
            //
            this.label138.AutoSize = true;
            this.label138.Location = new System.Drawing.Point(150, 85);
            this.label138.Name = "label138";
            this.label138.Size = new System.Drawing.Size(51, 20);
            this.label138.TabIndex = 48;
            this.label138.Text = "尿蛋白";
            //
            //label139
            //
            this.label139.AutoSize = true;
            this.label139.Location = new System.Drawing.Point(150, 124);
            this.label139.Name = "label139";
            this.label139.Size = new System.Drawing.Size(49, 20);
            this.label139.TabIndex = 47;
            this.label139.Text = "其   他";
            //
            //m_cboNCG_QT
            //
            this.m_cboNCG_QT.AccessibleDescription = "";
            this.m_cboNCG_QT.BorderColor = System.Drawing.Color.Silver;
            this.m_cboNCG_QT.DropButtonBackColor = System.Drawing.Color.White;
            this.m_cboNCG_QT.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboNCG_QT.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboNCG_QT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboNCG_QT.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboNCG_QT.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboNCG_QT.ListBackColor = System.Drawing.Color.White;
            this.m_cboNCG_QT.ListForeColor = System.Drawing.Color.Black;
            this.m_cboNCG_QT.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboNCG_QT.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboNCG_QT.Location = new System.Drawing.Point(204, 120);
            this.m_cboNCG_QT.m_BlnEnableItemEventMenu = true;
            this.m_cboNCG_QT.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cboNCG_QT.MaxLength = 2000;
            this.m_cboNCG_QT.Name = "m_cboNCG_QT";
            this.m_cboNCG_QT.SelectedIndex = -1;
            this.m_cboNCG_QT.SelectedItem = null;
            this.m_cboNCG_QT.SelectionStart = 0;
            this.m_cboNCG_QT.Size = new System.Drawing.Size(670, 26);
            this.m_cboNCG_QT.TabIndex = 8;
            this.m_cboNCG_QT.TextBackColor = System.Drawing.Color.White;
            this.m_cboNCG_QT.TextForeColor = System.Drawing.Color.Black;
            this.m_cboNCG_QT.DropDown += new System.EventHandler(this.m_mthComboBox_DropDown);
            this.m_cboNCG_QT.evtAddItem += new System.EventHandler(this.m_mthComboBox_Additem);
            this.m_cboNCG_QT.evtModifyItem += new System.EventHandler(this.m_mthComboBox_Modifyitem);
            this.m_cboNCG_QT.evtDelItem += new System.EventHandler(this.m_mthComboBox_Deleteitem);
            //
            //m_cboNCG_NQX
            //
            this.m_cboNCG_NQX.AccessibleDescription = "";
            this.m_cboNCG_NQX.BorderColor = System.Drawing.Color.Silver;
            this.m_cboNCG_NQX.DropButtonBackColor = System.Drawing.Color.White;
            this.m_cboNCG_NQX.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboNCG_NQX.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboNCG_NQX.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboNCG_NQX.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboNCG_NQX.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboNCG_NQX.ListBackColor = System.Drawing.Color.White;
            this.m_cboNCG_NQX.ListForeColor = System.Drawing.Color.Black;
            this.m_cboNCG_NQX.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboNCG_NQX.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboNCG_NQX.Location = new System.Drawing.Point(783, 83);
            this.m_cboNCG_NQX.m_BlnEnableItemEventMenu = true;
            this.m_cboNCG_NQX.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cboNCG_NQX.MaxLength = 200;
            this.m_cboNCG_NQX.Name = "m_cboNCG_NQX";
            this.m_cboNCG_NQX.SelectedIndex = -1;
            this.m_cboNCG_NQX.SelectedItem = null;
            this.m_cboNCG_NQX.SelectionStart = 0;
            this.m_cboNCG_NQX.Size = new System.Drawing.Size(99, 26);
            this.m_cboNCG_NQX.TabIndex = 7;
            this.m_cboNCG_NQX.TextBackColor = System.Drawing.Color.White;
            this.m_cboNCG_NQX.TextForeColor = System.Drawing.Color.Black;
            this.m_cboNCG_NQX.DropDown += new System.EventHandler(this.m_mthComboBox_DropDown);
            this.m_cboNCG_NQX.evtAddItem += new System.EventHandler(this.m_mthComboBox_Additem);
            this.m_cboNCG_NQX.evtModifyItem += new System.EventHandler(this.m_mthComboBox_Modifyitem);
            this.m_cboNCG_NQX.evtDelItem += new System.EventHandler(this.m_mthComboBox_Deleteitem);
            //
            //m_cboNCG_NTT
            //
            this.m_cboNCG_NTT.AccessibleDescription = "";
            this.m_cboNCG_NTT.BorderColor = System.Drawing.Color.Silver;
            this.m_cboNCG_NTT.DropButtonBackColor = System.Drawing.Color.White;
            this.m_cboNCG_NTT.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboNCG_NTT.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboNCG_NTT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboNCG_NTT.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboNCG_NTT.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboNCG_NTT.ListBackColor = System.Drawing.Color.White;
            this.m_cboNCG_NTT.ListForeColor = System.Drawing.Color.Black;
            this.m_cboNCG_NTT.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboNCG_NTT.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboNCG_NTT.Location = new System.Drawing.Point(587, 82);
            this.m_cboNCG_NTT.m_BlnEnableItemEventMenu = true;
            this.m_cboNCG_NTT.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cboNCG_NTT.MaxLength = 200;
            this.m_cboNCG_NTT.Name = "m_cboNCG_NTT";
            this.m_cboNCG_NTT.SelectedIndex = -1;
            this.m_cboNCG_NTT.SelectedItem = null;
            this.m_cboNCG_NTT.SelectionStart = 0;
            this.m_cboNCG_NTT.Size = new System.Drawing.Size(90, 26);
            this.m_cboNCG_NTT.TabIndex = 6;
            this.m_cboNCG_NTT.TextBackColor = System.Drawing.Color.White;
            this.m_cboNCG_NTT.TextForeColor = System.Drawing.Color.Black;
            this.m_cboNCG_NTT.DropDown += new System.EventHandler(this.m_mthComboBox_DropDown);
            this.m_cboNCG_NTT.evtAddItem += new System.EventHandler(this.m_mthComboBox_Additem);
            this.m_cboNCG_NTT.evtModifyItem += new System.EventHandler(this.m_mthComboBox_Modifyitem);
            this.m_cboNCG_NTT.evtDelItem += new System.EventHandler(this.m_mthComboBox_Deleteitem);
            //
            //m_cboNCG_NT
            //
            this.m_cboNCG_NT.AccessibleDescription = "";
            this.m_cboNCG_NT.BorderColor = System.Drawing.Color.Silver;
            this.m_cboNCG_NT.DropButtonBackColor = System.Drawing.Color.White;
            this.m_cboNCG_NT.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboNCG_NT.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboNCG_NT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboNCG_NT.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboNCG_NT.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboNCG_NT.ListBackColor = System.Drawing.Color.White;
            this.m_cboNCG_NT.ListForeColor = System.Drawing.Color.Black;
            this.m_cboNCG_NT.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboNCG_NT.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboNCG_NT.Location = new System.Drawing.Point(399, 82);
            this.m_cboNCG_NT.m_BlnEnableItemEventMenu = true;
            this.m_cboNCG_NT.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cboNCG_NT.MaxLength = 200;
            this.m_cboNCG_NT.Name = "m_cboNCG_NT";
            this.m_cboNCG_NT.SelectedIndex = -1;
            this.m_cboNCG_NT.SelectedItem = null;
            this.m_cboNCG_NT.SelectionStart = 0;
            this.m_cboNCG_NT.Size = new System.Drawing.Size(90, 26);
            this.m_cboNCG_NT.TabIndex = 5;
            this.m_cboNCG_NT.TextBackColor = System.Drawing.Color.White;
            this.m_cboNCG_NT.TextForeColor = System.Drawing.Color.Black;
            this.m_cboNCG_NT.DropDown += new System.EventHandler(this.m_mthComboBox_DropDown);
            this.m_cboNCG_NT.evtAddItem += new System.EventHandler(this.m_mthComboBox_Additem);
            this.m_cboNCG_NT.evtModifyItem += new System.EventHandler(this.m_mthComboBox_Modifyitem);
            this.m_cboNCG_NT.evtDelItem += new System.EventHandler(this.m_mthComboBox_Deleteitem);
            //
            //m_cboNCG_NDB
            //
            this.m_cboNCG_NDB.AccessibleDescription = "";
            this.m_cboNCG_NDB.BorderColor = System.Drawing.Color.Silver;
            this.m_cboNCG_NDB.DropButtonBackColor = System.Drawing.Color.White;
            this.m_cboNCG_NDB.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboNCG_NDB.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboNCG_NDB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboNCG_NDB.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboNCG_NDB.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboNCG_NDB.ListBackColor = System.Drawing.Color.White;
            this.m_cboNCG_NDB.ListForeColor = System.Drawing.Color.Black;
            this.m_cboNCG_NDB.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboNCG_NDB.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboNCG_NDB.Location = new System.Drawing.Point(204, 82);
            this.m_cboNCG_NDB.m_BlnEnableItemEventMenu = true;
            this.m_cboNCG_NDB.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cboNCG_NDB.MaxLength = 200;
            this.m_cboNCG_NDB.Name = "m_cboNCG_NDB";
            this.m_cboNCG_NDB.SelectedIndex = -1;
            this.m_cboNCG_NDB.SelectedItem = null;
        }
        #endregion
        #endregion
    }
}
