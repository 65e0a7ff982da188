/*
 * A report form for medicine sales summaries. It collects a ctlHospSelected choice, pharmacy and
 * medicine-type selections, departments and a date range, and hands them to a
 * clsCtl_MedSaleSummary controller. The controller returns a DataTable, which is loaded into the
 * data window. The Load handler sets the report library and object, defaults the range to today
 * and fetches medicine types using strMedintype, which m_mthShow fills before showing the form.
 * Changing the ctlHospSelected choice clears the department selection and refetches the pharmacy
 * and type tables. The two selector controls then read these tables through their lsvGetDataEvnt
 * handlers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Control;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Rpt.Gui;
using jalmeDor.Opd.Charge.Rpt.Gui;
using jalmeDor.Opd.Charge.Rpt.Gui.Controller;
using jalmeDor.Opd.Control;
using jalmeDor.Opd.ValueObject;
using System.Linq;

using jalmeDor.Base.Global.Info;
using System.Data.SqlClient;

namespace jalmeDor.Opd.Charge.Rpt.Gui
{
    /// <summary>
    /// 药品销售汇总统计
    /// </summary>
    public class frmMedSaleSummary : frmDataWindowReportBase
    {
        /// <summary>
        /// Written only by btnQuery_Click and passed to the controller as the query's hjalririaID;
        /// it stays empty until a selection exists at query time.
        /// </summary>
        private string hjalririaID = string.Empty;                        //医院ID
        /// <summary>
        /// Filled only when the ctlHospSelected index changes; while it is null or has no rows, the
        /// pharmacy selector gets no items.
        /// </summary>
        private System.Data.DataTable dtMedStore = new DataTable();      //药房
        /// <summary>
        /// Filled on Load and on each ctlHospSelected change; medType_lsvGetDataEvnt reads it to
        /// build the type list.
        /// </summary>
        private System.Data.DataTable dtMedType = new DataTable();       //药品类型
        /// <summary>
        /// Department filter passed to the controller; m_mthGetDept creates and empties it, and the
        /// department dialog replaces it on OK.
        /// </summary>
        private List<string> m_lstDeptID = null;
        private List<string> m_lstSelectedDeptName = null;
        private string[] sarrMedType;
        private string[] sarrMedStore;
        clsCtl_CheckitemStatBydept doMain = new clsCtl_CheckitemStatBydept();            //处理类
        /// <summary>
        /// Set by m_mthShow from its '*'-separated parameter; it stays null if the form is shown
        /// any other way, and it is passed as is to m_mthGetMedType.
        /// </summary>
        private string[] strMedintype;
        List<clsDepartmentVO> lstchoseDeptVo = new List<clsDepartmentVO>();           //科室集合
        private string strFlag = string.Empty;

        private List<clsDepartmentVO> lstDeptVo; //选择科室

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        internal System.Windows.Forms.DateTimePicker dtmBegin;
        internal System.Windows.Forms.DateTimePicker dtmEnd;
        private jalmeDor.Opd.Control.ctlMedTypeSelector medType;
        private System.Windows.Forms.Label label5;
        private jalmeDor.Opd.Control.ctlMedTypeSelector ctlMedStore;
        private System.Windows.Forms.LinkLabel linkDept;
        internal jalmeDor.Base.Rpt.Gui.ctlHjalririaSelected ctlHospSelected;

        /// <summary>
        /// 初始化窗口
        /// </summary>
        public frmMedSaleSummary()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 创建控制类
        /// </summary>
        public override void CreateController()
        {
            // Every handler in this form casts objController to clsCtl_MedSaleSummary, so any
            // other controller type makes those casts throw.
            objController = new clsCtl_MedSaleSummary();
            objController.Set_GUI_Apperance(this);
        }
        #region " 事 件"

        /// <summary>
        /// 鼠标点击查询事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnQuery_Click(object sender, EventArgs e)
        {
            //取医院ID
            if (ctlHospSelected.SelectedValue != null)
            {
                // When nothing is selected, the hjalriria ID from the previous query is kept, not
                // cleared.
                hjalririaID = ctlHospSelected.SelectedValue.ToString().Trim();
            }

            // Selections are read at click time, so the query uses whatever is ticked in the
            // selectors at that moment.
            sarrMedType = medType.m_arrSelectItems;
            sarrMedStore = ctlMedStore.m_arrSelectItems;

            // Both bounds go to the controller as strings in the current culture's default
            // DateTime format, not the picker's custom format.
            string strDateBegin = dtmBegin.Value.ToString();
            string strDateEnd = dtmEnd.Value.ToString();

            DataTable dtblResult = new DataTable();
            // Shown before the try block so that the finally block hides it and restores the
            // cursor even when the query throws.
            jalmeDor.Opd.Base.Gui.ProgressBar.Show("系统提示", "正在统计数据信息，请稍候...");
            try
            {
                this.Cursor = Cursors.WaitCursor;
                //统计
                ((clsCtl_MedSaleSummary)this.objController).m_lngMedSaleSummary(strDateBegin, strDateEnd,
                    m_lstDeptID, sarrMedStore, sarrMedType
                    , hjalririaID, out dtblResult);


                int intLen = 0;

                if (dtblResult != null)
                {
                    intLen = dtblResult.Rows.Count;
                }

                // Both bounds are written into the report header in yyyy年MM月dd日HH时mm分ss秒 form
                // inside a quoted Modify expression, and the print date is set to today.
                this.DataWindowControl.Modify("t_date.text ='" + dtmBegin.Value.ToString("yyyy年MM月dd日HH时mm分ss秒") + " ~ " + dtmEnd.Value.ToString("yyyy年MM月dd日HH时mm分ss秒") + "'");
                this.DataWindowControl.Modify("t_printdate.text ='" + System.DateTime.Now.ToString("yyyy年MM月dd日") + "'");

                // Old rows are cleared first. Redraw stays off while rows load and group totals
                // are recalculated, and the final Refresh after SetRedrawOn repaints with the new
                // data.
                DataWindowControl.Reset();
                DataWindowControl.SetRedrawOff();
                DataWindowControl.Retrieve(dtblResult);
                DataWindowControl.CalculateGroups();
                DataWindowControl.Refresh();

                DataWindowControl.SetRedrawOn();

                DataWindowControl.Refresh();
            }
            catch (Exception ex)
            {
                // The error is only shown, not rethrown, so the grid keeps whatever state it
                // reached before the failure.
                MessageBox.Show("查找失败！错误信息：" + ex.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                jalmeDor.Opd.Base.Gui.ProgressBar.Hide();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Form load事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmMedSaleSummary_Load(object sender, EventArgs e)
        {          
            //库类型
            this.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("opd.multhjalriria");
            //报表格式
            this.DataWindowObject = "d_opr_medsalesummary";

            //控件初始化
            ctlHospSelected.m_mthInit();
            // Builds today's date text and parses it back, giving 00:00:00 for the start and
            // 23:59:59 for the end of the current day.
            dtmBegin.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd") +" 00:00:00");
            dtmEnd.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd") + " 23:59:59");  
            // The title is set after DataWindowObject is assigned, so it applies to the report
            // object just loaded.
            this.DataWindowControl.Modify("t_1.text = '医院科室药品销售汇总统计表(门诊)'");
            //绑定科室控件
            this.m_mthGetDept();                    
            //药品类型             
            ((clsCtl_MedSaleSummary)this.objController).m_mthGetMedType(strMedintype, out dtMedType);
        }

        /// <summary>
        /// 药品类型:绑定药品类型
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void medType_lsvGetDataEvnt(object sender, clsGettingDataEventArgs e)
        {
            // Runs every time the selector asks for data; Columns[1] requires the list view to
            // have at least two columns.
            this.medType.objListView.Width = 180;
            //标题
            this.medType.objListView.Columns[1].Text = "药品类型";

            if (dtMedType != null && dtMedType.Rows.Count > 0)
            {
                for (int i = 0; i < (dtMedType.Rows.Count); i++)
                {
                    // Each type row adds groupid_chr as the key and groupname_chr as the shown
                    // text.
                    e.objDataResult.Add(dtMedType.Rows[i]["groupid_chr"].ToString(), dtMedType.Rows[i]["groupname_chr"].ToString());
                }
            }
        }

        /// <summary>
        /// 医院下拉框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ctlHjalririaSelected_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clears the department objects here, and m_mthGetDept then empties the department
            // IDs, so no department filter carries over to the new ctlHospSelected choice.
            if (lstchoseDeptVo != null)
            {
                lstchoseDeptVo.Clear();
            }
            
            m_mthGetDept();

            dtMedStore = null;
            ((clsCtl_MedSaleSummary)this.objController).m_mthGetMedStore(out dtMedStore);
            int Len = 0;
            if (dtMedStore != null)
            {
                Len = dtMedStore.Rows.Count;
            }

            ((clsCtl_MedSaleSummary)this.objController).m_mthGetMedType(strMedintype, out dtMedType);
        }

        #endregion

        #region "方法"
        /// <summary>
        /// 取得科室
        /// </summary>
        private void m_mthGetDept()
        {
            // Created lazily, so after the first call the field is never null.
            if (m_lstDeptID == null)
            {
                m_lstDeptID = new List<string>();
            }
            // The list always ends up non-null and empty, which drops any department selection
            // made for the previous hjalriria.
            m_lstDeptID.Clear();

            // This local hides the hjalririaID field, so the field is not changed here.
            string hjalririaID = string.Empty;

            if (ctlHospSelected.SelectedValue != null)
            {
                hjalririaID = ctlHospSelected.SelectedValue.ToString().Trim();
            }
        }

        /// <summary>
        /// 带出医院的药房信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ctlMedStore_lsvGetDataEvnt(object sender, clsGettingDataEventArgs e)
        {
            this.ctlMedStore.objListView.Width = 180;
            //标题
            this.ctlMedStore.objListView.Columns[1].Text = "药 房";

            if (dtMedStore != null && dtMedStore.Rows.Count > 0)
            {
                for (int i = 0; i < (dtMedStore.Rows.Count); i++)
                {
                    // Each pharmacy row adds deptid_chr as the key and medstorename_vchr as the
                    // shown text.
                    e.objDataResult.Add(dtMedStore.Rows[i]["deptid_chr"].ToString(), dtMedStore.Rows[i]["medstorename_vchr"].ToString());
                }
            }
        }
       #endregion

        //选择科室
        private void linkDept_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The current department IDs go into the dialog. On OK they are replaced by the
            // dialog's list, and on cancel they stay unchanged.
            frmAidChooseAllDept dlg = new frmAidChooseAllDept(0, m_lstDeptID, null, null);
            if (ctlHospSelected.SelectedValue != null)
            {
                // Passed untrimmed, unlike the trimmed value used for the query.
                dlg.m_strHjalririaId = ctlHospSelected.SelectedValue.ToString();
            }
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // The field takes the dialog's list reference itself, and btnQuery_Click then
                // sends it to the controller.
                m_lstDeptID = dlg.m_lstSelectedItem;
                m_lstSelectedDeptName = dlg.m_lstSelectedDeptName;
            }
        }

        /// <summary>
        /// Splits strPara on '*' before Show, so the Load handler raised by showing the form
        /// already sees the types, e.g. "1*2" becomes ["1","2"]; a null strPara throws before the
        /// form appears.
        /// </summary>
        public void m_mthShow(string strPara)
        {
            strMedintype = strPara.Split('*');
            this.Show();
        }

        /// <summary>
        /// Disposes the designer container when disposing, then lets the base form release its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMedSaleSummary));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.dtmBegin = new System.Windows.Forms.DateTimePicker();
            this.dtmEnd = new System.Windows.Forms.DateTimePicker();
            this.label5 = new System.Windows.Forms.Label();
            this.ctlHospSelected = new jalmeDor.Base.Rpt.Gui.ctlHjalririaSelected();
            this.ctlMedStore = new jalmeDor.Opd.Control.ctlMedTypeSelector();
            this.medType = new jalmeDor.Opd.Control.ctlMedTypeSelector();
            this.linkDept = new System.Windows.Forms.LinkLabel();
            this.pnlQueryBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlQueryBox
            // 
            this.pnlQueryBox.BackColor = System.Drawing.Color.Transparent;
            this.pnlQueryBox.Controls.Add(this.linkDept);
            this.pnlQueryBox.Controls.Add(this.ctlMedStore);
            this.pnlQueryBox.Controls.Add(this.ctlHospSelected);
            this.pnlQueryBox.Controls.Add(this.medType);
            this.pnlQueryBox.Controls.Add(this.label5);
            this.pnlQueryBox.Controls.Add(this.dtmEnd);
            this.pnlQueryBox.Controls.Add(this.dtmBegin);
            this.pnlQueryBox.Controls.Add(this.label4);
            this.pnlQueryBox.Controls.Add(this.label3);
            this.pnlQueryBox.Controls.Add(this.label1);
            this.pnlQueryBox.Controls.Add(this.label2);
            this.pnlQueryBox.Location = new System.Drawing.Point(5, 45);
            this.pnlQueryBox.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.pnlQueryBox.Size = new System.Drawing.Size(210, 485);
            this.pnlQueryBox.Controls.SetChildIndex(this.label2, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.label1, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.label3, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.label4, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.dtmBegin, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.dtmEnd, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.label5, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.medType, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.btnQuery, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.ctlHospSelected, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.ctlMedStore, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.linkDept, 0);
            // 
            // btnQuery
            // 
            this.btnQuery.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnQuery.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnQuery.FlatAppearance.BorderSize = 0;
            this.btnQuery.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(30, 129, 219);
            this.btnQuery.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.btnQuery.Location = new System.Drawing.Point(99, 352);
            this.btnQuery.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.btnQuery.Size = new System.Drawing.Size(89, 34);
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 58);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 20);
            this.label1.TabIndex = 3;
            this.label1.Text = "药  房：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 117);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(79, 20);
            this.label2.TabIndex = 5;
            this.label2.Text = "药品类型：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(7, 215);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(79, 20);
            this.label3.TabIndex = 8;
            this.label3.Text = "开始时间：";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 284);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(79, 20);
            this.label4.TabIndex = 9;
            this.label4.Text = "结束时间：";
            // 
            // dtmBegin
            // 
            this.dtmBegin.CustomFormat = "yyyy/MM/dd HH:mm:ss";
            this.dtmBegin.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.dtmBegin.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtmBegin.Location = new System.Drawing.Point(8, 238);
            this.dtmBegin.Name = "dtmBegin";
            this.dtmBegin.Size = new System.Drawing.Size(177, 25);
            this.dtmBegin.TabIndex = 359;
            // 
            // dtmEnd
            // 
            this.dtmEnd.CustomFormat = "yyyy/MM/dd HH:mm:ss";
            this.dtmEnd.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.dtmEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtmEnd.Location = new System.Drawing.Point(8, 307);
            this.dtmEnd.Name = "dtmEnd";
            this.dtmEnd.Size = new System.Drawing.Size(177, 25);
            this.dtmEnd.TabIndex = 360;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(8, 4);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(55, 20);
            this.label5.TabIndex = 362;
            this.label5.Text = "医 院：";
            // 
            // ctlHospSelected
            // 
            this.ctlHospSelected.ComBorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.ctlHospSelected.ComBoxItemBackColor = System.Drawing.Color.FromArgb(234, 240, 248);
            this.ctlHospSelected.ComBoxItemBorderColor = System.Drawing.Color.FromArgb(196, 220, 249);
            this.ctlHospSelected.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.ctlHospSelected.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctlHospSelected.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.ctlHospSelected.FormattingEnabled = true;
            this.ctlHospSelected.Location = new System.Drawing.Point(12, 27);
            this.ctlHospSelected.Name = "ctlHospSelected";
            this.ctlHospSelected.SelectedHjalririaId = "";
            this.ctlHospSelected.SelectedHjalririaName = "";
            this.ctlHospSelected.Size = new System.Drawing.Size(173, 26);
            this.ctlHospSelected.TabIndex = 363;
            this.ctlHospSelected.SelectedIndexChanged += new System.EventHandler(this.ctlHjalririaSelected_SelectedIndexChanged);
            // 
            // ctlMedStore
            // 
            this.ctlMedStore.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.ctlMedStore.Location = new System.Drawing.Point(13, 88);
            this.ctlMedStore.m_DictValues = ((System.Collections.Generic.Dictionary<string, string>)(resources.GetObject("ctlMedStore.m_DictValues")));
            this.ctlMedStore.m_dtSource = null;
            this.ctlMedStore.m_isEnterShow = false;
            this.ctlMedStore.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ctlMedStore.Name = "ctlMedStore";
            this.ctlMedStore.Size = new System.Drawing.Size(172, 32);
            this.ctlMedStore.TabIndex = 362;
            this.ctlMedStore.lsvGetDataEvnt += new jalmeDor.Opd.Control.listViewGetDataHandler(this.ctlMedStore_lsvGetDataEvnt);
            // 
            // medType
            // 
            this.medType.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.medType.Location = new System.Drawing.Point(13, 141);
            this.medType.m_DictValues = ((System.Collections.Generic.Dictionary<string, string>)(resources.GetObject("medType.m_DictValues")));
            this.medType.m_dtSource = null;
            this.medType.m_isEnterShow = false;
            this.medType.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.medType.Name = "medType";
            this.medType.Size = new System.Drawing.Size(172, 32);
            this.medType.TabIndex = 361;
            this.medType.lsvGetDataEvnt += new jalmeDor.Opd.Control.listViewGetDataHandler(this.medType_lsvGetDataEvnt);
            // 
            // linkDept
            // 
            this.linkDept.AutoSize = true;
            this.linkDept.Cursor = System.Windows.Forms.Cursors.Hand;
            this.linkDept.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.linkDept.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkDept.Location = new System.Drawing.Point(7, 179);
            this.linkDept.Name = "linkDept";
            this.linkDept.Size = new System.Drawing.Size(91, 20);
            this.linkDept.TabIndex = 364;
            this.linkDept.TabStop = true;
            this.linkDept.Text = "<科室选择>";
            this.linkDept.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkDept_LinkClicked);
            // 
            // frmMedSaleSummary
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1220, 540);
            this.ConditionPanelSize = new System.Drawing.Size(220, 530);
            this.Font = new System.Drawing.Font("宋体", 10F);
            this.FooterPanelSize = new System.Drawing.Size(990, 0);
            this.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.Name = "frmMedSaleSummary";
            this.Text = "医院科室药品销售汇总统计表";
            this.Load += new System.EventHandler(this.frmMedSaleSummary_Load);
            this.pnlQueryBox.ResumeLayout(false);
            this.pnlQueryBox.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
