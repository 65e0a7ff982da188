/*
 * Queries outpatient prescriptions by status, type, date range, pharmacy and an optional search
 * field, lists them in a grid, and prints or previews them. On load the form builds a quoted list
 * of the login's department ids and restores the saved prescription type. The query path is
 * btnQuery_Click, then possibly the pharmacy menu, then m_mthGetPrintData. That method calls the
 * query service, applies a client-side RowFilter, and adds one grid row per prescription with the
 * source DataRowView in the row's Tag. Printing reads those Tags, marks the chosen prescriptions
 * as printed through the update service, then prints each one and removes its row. Closing the
 * form writes the type selection back to the print config.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using jalmeDor;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Opd.Base.Gui;
using jalmeDor.Opd.Print.Recipe;

namespace jalmeDor.Opd.Pharmacy.Gui
{
    /// <summary>
    /// 处方集中打印
    /// </summary>  
    public class frmRecipeBatchPrint :jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// Prescription status filter (全部/已提交/已收费/已发药). Index 3 makes the query button show the
        /// pharmacy menu and switches how the status column is worked out.
        /// </summary>
        private System.Windows.Forms.ComboBox cboRecipeType;
        internal System.Windows.Forms.DateTimePicker dteBeginDate;
        internal System.Windows.Forms.DateTimePicker dteEndDate;
        private System.Windows.Forms.Panel panel1;
        internal System.Windows.Forms.Button btnQuery;
        internal System.Windows.Forms.Button btnClose;
        internal System.Windows.Forms.Button btnPrint;
        internal System.Windows.Forms.Button btnPreview;
        private System.Windows.Forms.Splitter splitter1;
        private Panel panel2;
        internal DataGridView dtItem;

        /// <summary>
        /// Filled from the global hjalriria name on load and copied onto every print or preview
        /// value object.
        /// </summary>
        private string m_strHjalririaTitle = string.Empty;
        /// <summary>
        /// Built on first use by m_mthShowSelectMenu through its ref parameter, then reused for
        /// later queries.
        /// </summary>
        private ContextMenu MedstoreMenu = null;
        /// <summary>
        /// Prescription type selection, sent to the query service. Its index is saved on close and
        /// restored on load.
        /// </summary>
        private ComboBox m_cboRecipeType;
        private Label label6;
        private CheckBox cboAllPatient;
        /// <summary>
        /// Print-state filter (全部/未打印/已打印). Its SelectedIndex goes straight to the query service;
        /// load sets it to 1.
        /// </summary>
        private ComboBox m_cboPrinted;
        /// <summary>
        /// Hidden DataWindow control passed to clsRecipePrinter.m_mthPrint for each printed
        /// prescription.
        /// </summary>
        internal Sybase.DataWindow.DataWindowControl dwc;
        /// <summary>
        /// Free-text search box. The three picker boxes are moved onto its location, and
        /// BringToFront decides which one is visible.
        /// </summary>
        internal TextBox m_txtValuse;
        internal jalmeDor.Base.Control.ctlTextBoxItemSelected textBoxPayType;
        internal jalmeDor.Base.Control.ctlTextBoxItemSelected textBoxDoc;
        internal jalmeDor.Base.Control.ctlTextBoxItemSelected textBoxDep;
        /// <summary>
        /// Search field names. Items exist only in the SouthHjalriria branch of load, so the switch
        /// in m_cboFildName_SelectedIndexChanged depends on that item order.
        /// </summary>
        internal ComboBox m_cboFildName;
        private Label label22;
        private Label label23;

        /// <summary>
        /// Pharmacy id from the last query, or null when no pharmacy restriction was chosen. It is
        /// passed on to the query service.
        /// </summary>
        private string m_strCurrentMedStore = null;
        /// <summary>
        /// Only m_mthShow sets this to true. While it is true, btnPrint_Click also checks the
        /// prescription's department against m_strFilterDept.
        /// </summary>
        public bool blnShowAllRecipe = false;
        /// <summary>
        /// Comma-separated list of quoted department ids built on load, for example two departments
        /// A1 and B2 give "'A1','B2'". It stays empty when the login has no outpatient departments.
        /// </summary>
        public string m_strFilterDept = string.Empty;

        /// <summary>
        /// A parameter of "1" (after trimming) enables blnShowAllRecipe before the form is shown;
        /// any other value leaves the flag unchanged. The parameter must not be null because Trim
        /// is called on it.
        /// </summary>
        public void m_mthShow(string strParameter)
        {
            if (strParameter.Trim() == "1")
            {
                blnShowAllRecipe = true;
               
            }
            
            this.Show();

        }
        /// <summary>
        /// Lower bound of the prescription drug amount. It is visible only in the SouthHjalriria
        /// layout, and an empty or unparsable value means no bound.
        /// </summary>
        internal TextBox txtMoney;
        private Label lblMoney;
        internal TextBox txtMoney_End;
        private DataGridViewTextBoxColumn serno;
        private DataGridViewTextBoxColumn colDoctor;
        private DataGridViewTextBoxColumn colDept;
        private DataGridViewTextBoxColumn colrq;
        private DataGridViewTextBoxColumn invoname;
        private DataGridViewTextBoxColumn colxb;
        private DataGridViewTextBoxColumn colnl;
        private DataGridViewTextBoxColumn coljzsj;
        private DataGridViewTextBoxColumn colzd;
        private DataGridViewTextBoxColumn colcfzt;
        private DataGridViewTextBoxColumn coldyzt;
        /// <summary>
        /// Hidden column holding outpatrecipeid_chr (arrItem[11]); preview reads the prescription
        /// id from here.
        /// </summary>
        private DataGridViewTextBoxColumn colcfid;
        /// <summary>
        /// Hidden columns filled from arrItem[12] and arrItem[13]. Print and preview copy them onto
        /// the print value object.
        /// </summary>
        private DataGridViewTextBoxColumn m_dgvtxtTreamtEmpName;
        private DataGridViewTextBoxColumn m_dgvtxtSendEmpName;
        private System.ComponentModel.IContainer components = null;


        public frmRecipeBatchPrint()
        {
            InitializeComponent();
        }


        #region 初始化
        /// <summary>
        /// Load order matters: the department list and saved type come first, then the default
        /// filters, then the layout branch, which may bind the pickers.
        /// </summary>
        private void frmRecipePrint_Load(object sender, System.EventArgs e)
        {

            // Builds m_strFilterDept by appending "'id'," for each department. The trailing comma
            // is trimmed only when something was appended, so an empty department array leaves the
            // field empty.
            clsGlobalDeptVO[] deptArr = clsGlobalValueTool.m_ObjGlobalEmployee.m_objOutDept;
            StringBuilder sb = new StringBuilder(256);
            foreach (clsGlobalDeptVO dept in deptArr)
            {
                sb.Append("'").Append(dept.m_strDEPTID_CHR).Append("',");
            }
            m_strFilterDept = sb.ToString().Trim();
            if (m_strFilterDept != string.Empty)
            {
                m_strFilterDept = m_strFilterDept.TrimEnd(',');
            }

           // Restores the type index saved by frmRecipeBatchPrint_FormClosing. If the stored text
           // does not parse, TryParse leaves 0 ("普通"). A stored value outside 0–6 would make the
           // SelectedIndex assignment throw.
           string strValue = clsXmlReader.m_mthNodeKeyValue("Main.register", "RecipeType_RP", XmlConfig.PrintConfig, false);
           int intIndex = 0;
           int.TryParse(strValue, out intIndex);
           m_cboRecipeType.SelectedIndex = intIndex;


            // Defaults the status filter to 已发药 (index 3), so the first query opens the pharmacy
            // menu.
            this.cboRecipeType.SelectedIndex = 3;
            this.m_cboPrinted.SelectedIndex = 1;
            m_strHjalririaTitle = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;
            // SouthHjalriria gets the second filter row: the money range, the search field and
            // stacked pickers, on a panel 76 pixels high. Other hjalriria keep a 46-pixel panel,
            // which hides that row.
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.SouthHjalriria)
            {
                this.lblMoney.Visible = true;
                this.txtMoney.Visible = true;
                this.txtMoney_End.Visible = true;
                this.textBoxDep.Location = this.m_txtValuse.Location;
                this.textBoxDoc.Location = this.m_txtValuse.Location;
                this.textBoxPayType.Location = this.m_txtValuse.Location;
                this.panel1.Height = 76;
                // The item order defines the indexes used in m_cboFildName_SelectedIndexChanged: 2
                // is patient identity, 4 is department, and 5–7 are doctor, cashier and balancer.
                this.m_cboFildName.Items.AddRange(new object[] { "诊疗卡号", "发票编号", "病人身份", "病人名称", "科室名称", "医生名称", "收费员", "结帐员" });

                // Selecting 发票编号 fires SelectedIndexChanged. That clears the search inputs and
                // brings m_txtValuse to the front before the pickers are bound.
                this.m_cboFildName.SelectedIndex = 1;

                this.m_lngFillData();
            }
            else
            {
                // In this branch the search combo has no items, so its Text is empty and
                // m_mthGetPrintData applies no field filter.
                this.m_cboFildName.SelectedIndex = -1;
                this.panel1.Height = 46;
            }
        }
        #endregion

        #region 控件赋值
        /// <summary>
        /// 控件赋值
        /// </summary>
        public void m_lngFillData()
        {
            System.Data.DataTable dtDept = null;
            System.Data.DataTable dtDoc= null;
            // Department and doctor lists come from the remoting service for this hjalriria and
            // from clsOpdBase for all others. If the service call fails, the error is only logged
            // and both tables stay null.
            if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.InnerMongolia)
            {
                Inf_clsSvc_RecipePrint_Query _objRemotingObject = null;
                try
                {
                    _objRemotingObject = clsServiceProxyFactory.Create<Inf_clsSvc_RecipePrint_Query>();
                    _objRemotingObject.m_lngGetOpDept(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtDept);
                    _objRemotingObject.m_lngGetOPDoctor("", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtDoc);
                }
                catch (Exception objEx)
                {
                    clsLogText objLogText = new clsLogText();
                    objLogText.LogError("连接中间件clsSvc_ChargeCheck_Query)操作异常，" + objEx.Message);
                }
                finally
                {
                    if (_objRemotingObject != null)
                    {
                        _objRemotingObject = null;
                    }
                }
            }
            else
            {
                clsOpdBase clsOpd = new clsOpdBase();
                clsOpd.m_lngGetOpDept(this.LoginInfo.m_strHjalririaId, out dtDept);
                clsOpd.m_lngGetOPDoctor(this.LoginInfo.m_strHjalririaId, "", out dtDoc);
                clsOpd = null;
            }
             
            // Department columns come from the service table. Selecting an item later yields
            // deptid_chr as SelectedValue, which m_mthGetPrintData sends as the department filter.
            if (dtDept != null && dtDept.Rows.Count > 0)
            {
                textBoxDep.DisplayMember = "deptname_vchr";
                textBoxDep.ValueMember = "deptid_chr";

                jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn TextBoxFilterColumn = null;

                TextBoxFilterColumn = new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("deptid_chr", "ID", 0);
                textBoxDep.Columns.Add(TextBoxFilterColumn);

                TextBoxFilterColumn = new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("code_vchr", "编码", 80);
                textBoxDep.Columns.Add(TextBoxFilterColumn);

                TextBoxFilterColumn = new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("deptname_vchr", "科室名称", 120);
                textBoxDep.Columns.Add(TextBoxFilterColumn);

                TextBoxFilterColumn = new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("pycode_chr", "拼音码", 0);
                textBoxDep.Columns.Add(TextBoxFilterColumn);

                textBoxDep.DataSource = dtDept;


            }
            // Doctor picker. Its empid_chr SelectedValue is also what the cashier and balancer
            // searches read, because those fields bring this same picker to the front.
            if (dtDoc != null && dtDoc.Rows.Count > 0)
            {
                textBoxDoc.DisplayMember = "lastname_vchr";
                textBoxDoc.ValueMember = "empid_chr";

                jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn TextBoxFilterColumn = null;

                TextBoxFilterColumn = new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("empid_chr", "ID", 0);
                textBoxDoc.Columns.Add(TextBoxFilterColumn);

                TextBoxFilterColumn = new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("empno_chr", "编码", 80);
                textBoxDoc.Columns.Add(TextBoxFilterColumn);

                TextBoxFilterColumn = new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("lastname_vchr", "医生姓名", 120);
                textBoxDoc.Columns.Add(TextBoxFilterColumn);

                TextBoxFilterColumn = new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("pycode_chr", "拼音码", 0);
                textBoxDoc.Columns.Add(TextBoxFilterColumn);


                textBoxDoc.DataSource = dtDoc;

            }

            // The pay-type list always comes from the query service, whatever the hjalriria. A
            // failure is only logged, which leaves the picker unbound.
            System.Data.DataTable dtPaytype = null;
            Inf_clsSvc_RecipePrint_Query objService = null;
            try
            {
                objService = clsServiceProxyFactory.Create<Inf_clsSvc_RecipePrint_Query>();
                objService.m_lngGetPatientPayType(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtPaytype);
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsSvc_ChargeCheck_Query)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objService != null)
                {
                    objService = null;
                }
            }

            // Pay-type picker. Its SelectedValue (paytypeid_chr) becomes strPayID for the 病人身份
            // search.
            if (dtPaytype != null && dtPaytype.Rows.Count > 0)
            {
                textBoxPayType.DisplayMember = "paytypename_vchr";
                textBoxPayType.ValueMember = "paytypeid_chr";

                jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn TextBoxFilterColumn = null;

                TextBoxFilterColumn = new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("paytypeid_chr", "ID", 0);
                textBoxPayType.Columns.Add(TextBoxFilterColumn);

                TextBoxFilterColumn = new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("paytypeno_vchr", "编码", 80);
                textBoxPayType.Columns.Add(TextBoxFilterColumn);

                TextBoxFilterColumn = new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("paytypename_vchr", "病人身份", 120);
                textBoxPayType.Columns.Add(TextBoxFilterColumn);

                textBoxPayType.DataSource = dtPaytype;
            }


        }
        #endregion
        #region 按钮事件
        /// <summary>
        /// 查询处方
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnQuery_Click(object sender, System.EventArgs e)
        {

            // When the status is 已发药, the query waits for a pharmacy choice from the menu. Any
            // other status queries at once with no pharmacy restriction.
            if (this.cboRecipeType.SelectedIndex == 3)//筛选药房
            {
                this.m_mthShowSelectMenu(ref this.MedstoreMenu);
            }
            else
            {
                this.m_mthGetPrintData(null);
            }

        }

        /// <summary>
        /// 打印处方
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPrint_Click(object sender, System.EventArgs e)
        {
            // arrRow and listPrintedRecipeId are parallel lists: arrRow[i] is the grid index of
            // prescription listPrintedRecipeId[i].
            List<int> arrRow = new List<int>();
            List<string> listPrintedRecipeId = new List<string>();
            clsOutpatientPrintRecipe_VO objPrintRecipeVO = null;
            clsRecipeType_VO objRecipeTypeVO = null;

            if (dtItem.Rows.Count == 0)
            {
                return;
            }

            if (dtItem.SelectedRows.Count == 0)
            {
                MessageBox.Show("请选择需要打印的处方。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }


            // SelectedRows comes back in selection order, so it is sorted by Index first. The
            // removal loop below relies on ascending indexes when it subtracts removeCount.
            foreach (DataGridViewRow drow in dtItem.SelectedRows.Cast<DataGridViewRow>().OrderBy(r => r.Index))
            {
                // Rows get their Tag (the source DataRowView) in m_mthGetPrintData; rows without
                // one are skipped.
                if (drow.Tag == null)
                {
                    continue;
                }

                #region 过滤病人列表，如果不是配置的科室或没有权限的病人去除
                DataRowView drv = drow.Tag as DataRowView;
                string strDoctorDept = drv["diagdept_chr"].ToString().Trim();
                bool blnIsPrinted = drv["centerprinted_int"].ToString().Trim() == "1";
                // A row is kept when blnShowAllRecipe is false, or its diagnosis department id
                // occurs in m_strFilterDept, or it is already marked as printed.
                if ((this.blnShowAllRecipe == false || (this.m_strFilterDept.Contains(strDoctorDept) == true)) || blnIsPrinted)
                {
                    arrRow.Add(drow.Index);
                    listPrintedRecipeId.Add(drv["outpatrecipeid_chr"].ToString().Trim());
                }
                #endregion

            }



            // Reached when every selected row was filtered out.
            if (listPrintedRecipeId.Count == 0)
            {

                MessageBox.Show("没有选中处方或权限不足以打印此处方。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }



            #region 修改打印标识
            // 修改为打印标志
            long lngRes = 0;

            // The print flags are written before printing. If the service throws, the error is
            // logged, lngRes stays 0, and nothing is printed or removed from the grid.
            Inf_clsSvc_RecipePrint_Update objService = null;
            try
            {
                objService = clsServiceProxyFactory.Create<Inf_clsSvc_RecipePrint_Update>();
                lngRes = objService.m_lngUpdateRecipePrnFlagByArr(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, listPrintedRecipeId);
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsSvc_RecipePrint_Update)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objService != null)
                {
                    objService = null;
                }
            }

            #endregion
               
            
            if (lngRes > 0)
            {
                // removeCount tracks how many rows this loop has already removed, so arrRow values
                // can be shifted to current positions.
                int removeCount = 0, tempUsedRow = 0;

                for (int i = 0; i < listPrintedRecipeId.Count; i++)
                {
                    // Example: selected rows 2, 5 and 7 are removed at 2, then at 5−1=4, then at
                    // 7−2=5.
                    tempUsedRow = arrRow[i] - removeCount;

                    // 处方id
                    string strPrintedRecipeId = listPrintedRecipeId[i];

                    // 处理业务数据对象后，打印
                    #region 打印
                    clsOpdBase clsOpd = new clsOpdBase();
                    // The two value objects are declared outside the loop and filled by reference
                    // for each prescription id.
                    clsOpd.m_lngGetAllRecipePrintData(strPrintedRecipeId,
                                                       ref objPrintRecipeVO,
                                                       ref objRecipeTypeVO,
                                                       clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);
                    clsOpd = null;

                    // The dispenser names come from the hidden grid columns rather than from the
                    // fetched print data.
                    objPrintRecipeVO.m_strTreatEmpName = this.dtItem.Rows[tempUsedRow].Cells["m_dgvtxtTreamtEmpName"].Value.ToString().Trim();
                    objPrintRecipeVO.m_strSendEmpName = this.dtItem.Rows[tempUsedRow].Cells["m_dgvtxtSendEmpName"].Value.ToString().Trim();
                    objPrintRecipeVO.m_strHjalririaName = this.m_strHjalririaTitle;

                    if (objPrintRecipeVO != null && objRecipeTypeVO != null)
                    {
                        // Prints only when both value objects were filled.
                        jalmeDor.Opd.Print.Recipe.clsRecipePrinter.m_mthPrint(this.dwc, objPrintRecipeVO, objRecipeTypeVO);
                    }

                    #endregion



                    #region 更改病人列表信息
                    this.dtItem.Rows[tempUsedRow].Cells["coldyzt"].Value = "已打印";

                    // A printed prescription is removed from the list, so it does not appear among
                    // later selections.
                    this.dtItem.Rows.RemoveAt(tempUsedRow);

                    removeCount++;
                    #endregion

                }

                #region 刷新剩余行数
                // Renumbers the serial column 1..n over the rows that remain after removal.
                if (listPrintedRecipeId.Count > 0)
                {
                    int icountRow = 1;
                    foreach (System.Windows.Forms.DataGridViewRow drow in dtItem.Rows)
                    {
                        drow.Cells["serno"].Value = icountRow++;
                    }
                }
                #endregion
            }
        }

        /// <summary>
        /// 预览处方
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPreview_Click(object sender, System.EventArgs e)
        {
            clsOutpatientPrintRecipe_VO objPrintRecipeVO = null;
            clsRecipeType_VO objRecipeTypeVO = null;

            if (dtItem.SelectedRows.Count == 0)
            {
                return;
            }

            // The prescription id is read from the hidden colcfid column.
            string strPrintedRecipeId = dtItem.SelectedRows[0].Cells["colcfid"].Value.ToString().Trim();

            clsOpdBase clsOpd = new clsOpdBase();
            clsOpd.m_lngGetAllRecipePrintData(strPrintedRecipeId,
                                               ref objPrintRecipeVO,
                                               ref objRecipeTypeVO,
                                               clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);
            clsOpd = null;

            // Stops with a warning when the prescription has no items in either drug list
            // (objPRDArr, objPRDArr2).
            if (objPrintRecipeVO != null)
            {
                if (objPrintRecipeVO.objPRDArr.Count == 0 && objPrintRecipeVO.objPRDArr2.Count == 0)
                {
                    System.Windows.Forms.MessageBox.Show("该处方不含药品，不能打印。", "系统提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    return;
                }
            }
            objPrintRecipeVO.m_strTreatEmpName = this.dtItem.SelectedRows[0].Cells["m_dgvtxtTreamtEmpName"].Value.ToString().Trim();
            objPrintRecipeVO.m_strSendEmpName = this.dtItem.SelectedRows[0].Cells["m_dgvtxtSendEmpName"].Value.ToString().Trim();
            objPrintRecipeVO.m_strHjalririaName = this.m_strHjalririaTitle;

            if (objPrintRecipeVO != null && objRecipeTypeVO != null)
            {
                // Preview turns off the background-colour option on the value object before
                // calling m_mthPreview.
                objPrintRecipeVO.m_blnPrintBackgroudColor = false;
                jalmeDor.Opd.Print.Recipe.clsRecipePrinter.m_mthPreview(objPrintRecipeVO, objRecipeTypeVO);
            }
        }

        private void btnClose_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// 双击病人处方预览
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dtItem_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double-click on the column header reports RowIndex −1 and is ignored.
            if (e.RowIndex < 0)
            {
                return;
            }


            // Clears every other selection so that btnPreview_Click's SelectedRows[0] is the row
            // that was double-clicked.
            for (int i = 0; i < dtItem.Rows.Count; i++)
            {
                dtItem.Rows[i].Selected = false;
            }

            dtItem.Rows[e.RowIndex].Selected = true;
            this.btnPreview_Click(null, null);
        }

        private void frmRecipeBatchPrint_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Saves the prescription type index under the same key that frmRecipePrint_Load reads
            // back.
            jalmeDor.Pub.Utility.clsXmlReader.m_mthModdfyKeyValue("Main.register", "RecipeType_RP", XmlConfig.PrintConfig, false, this.m_cboRecipeType.SelectedIndex.ToString());
        }
        #endregion

        private void cboAllPatient_CheckedChanged(object sender, EventArgs e)
        {
            // Selects or deselects every current row. m_mthGetPrintData reapplies the selection
            // after each reload while the box is checked.
            for (int i = 0; i < this.dtItem.Rows.Count; i++)
            {
                this.dtItem.Rows[i].Selected = this.cboAllPatient.Checked;
            }
            
        }



        #region 药房
        /// <summary>
        /// 显示药房选择菜单
        /// </summary>
        public void m_mthShowSelectMenu(ref ContextMenu menu)
        {
            if (menu == null)
            {
                menu = new System.Windows.Forms.ContextMenu();
                System.Windows.Forms.MenuItem mniFindAll = new System.Windows.Forms.MenuItem();
                mniFindAll.Text = "查找全部";
                mniFindAll.Index = 0;
                mniFindAll.Click += new EventHandler(this.mniFindAll_Click);


                System.Windows.Forms.MenuItem mniLine2 = new System.Windows.Forms.MenuItem();
                mniLine2.Text = "-";
                mniLine2.Index = 1;

                System.Windows.Forms.MenuItem mniFindWM = new System.Windows.Forms.MenuItem();
                mniFindWM.Text = "西药房";
                mniFindWM.Index = 2;
                mniFindWM.Click += new EventHandler(this.mniFindWM_Click);


                System.Windows.Forms.MenuItem mniLine1 = new System.Windows.Forms.MenuItem();
                mniLine1.Text = "-";
                mniLine1.Index = 3;

                System.Windows.Forms.MenuItem mniFindCM = new System.Windows.Forms.MenuItem();
                mniFindCM.Text = "中药房";
                mniFindCM.Index = 4;
                mniFindCM.Click += new EventHandler(this.mniFindCM_Click);

                menu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] { mniFindAll, mniLine2, mniFindWM, mniLine1, mniFindCM });
            }
            menu.Show(this.btnQuery, new Point(-28, 31));
        }
        private void mniFindCM_Click(object sender, EventArgs e)
        {
            //中药房
            this.m_mthGetPrintData(jalmeDor.Pub.Utility.clsXmlReader.m_mthNodeKeyValue("Main.register.CMedicinestore", "value", XmlConfig.MedStoreConfig,true));
        }
        private void mniFindWM_Click(object sender, EventArgs e)
        {
            //西药房
            this.m_mthGetPrintData(jalmeDor.Pub.Utility.clsXmlReader.m_mthNodeKeyValue("Main.register.WMedicinestore", "value", XmlConfig.MedStoreConfig,true));
        }
        private void mniFindAll_Click(object sender, EventArgs e)
        {
            //查询全部
            this.m_mthGetPrintData(null);
        }

        #endregion

        #region 窗口方法
        /// <summary>
        /// 门诊处方打印
        /// </summary>
        public void m_mthGetPrintData(string p_strMedStoreID)
        {
            // The pharmacy id is kept so that the value for this query is the one stored in the
            // field.
            this.m_strCurrentMedStore = p_strMedStoreID;

            if (!btnQuery.Focused)
            {
                btnQuery.Focus();
            }

            // The grid is emptied before querying, so a failed or empty query leaves an empty
            // list.
            dtItem.Rows.Clear();

            // The status combo's index goes to the service as iAppRecipeType; the type combo's
            // index is passed separately.
            int iAppRecipeType = this.cboRecipeType.SelectedIndex;//处方类型
            // Only the date part is sent, so the range runs from the begin day to the end day as
            // the service treats them.
            string strBeginRecipeDate = dteBeginDate.Value.ToString("yyyy-MM-dd");//处方日期开始
            string strEndRecipeDate = dteEndDate.Value.ToString("yyyy-MM-dd");//处方日期结束

            jalmeDor.Opd.Base.Gui.ProgressBar.Show("系统提示", "正在检索处方信息，请稍候...");
            try
            {
                this.btnPrint.Enabled = false;
                string filterString = "";
                // −1 means no amount bound. An empty box, or text that Convert.ToDecimal cannot
                // parse, leaves −1.
                decimal decMinMoney = -1;
                if (txtMoney.Text.Trim() != "")
                {
                    try
                    {
                        decMinMoney = Convert.ToDecimal(txtMoney.Text.Trim());
                    }
                    catch
                    {
                        decMinMoney = -1;
                    }
                }
                decimal decMaxMoney = -1;
                if (txtMoney_End.Text.Trim() != "")
                {
                    try
                    {
                        decMaxMoney = Convert.ToDecimal(txtMoney_End.Text.Trim());
                    }
                    catch
                    {
                        decMaxMoney = -1;

                    }
                }
                string strDeptID = "";
                string stdDocID = "";
                string strPayID = "";
                string strCashierID = "";
                string strBalancedID = "";

                // The search field produces one of two things. Card number, name and invoice build
                // a RowFilter applied locally. Department, doctor, pay type, cashier and balancer
                // set an id passed to the service. An empty m_txtValuse skips the search field
                // altogether.
                if (this.m_txtValuse.Text.Trim() != "")
                {
                  
                    if (m_cboFildName.Text.Trim() == "诊疗卡号")
                    {
                        // Single quotes are doubled to escape the RowFilter literal, for example
                        // O'Neil becomes 'O''Neil'.
                        filterString = "patientcardid_chr='" + m_txtValuse.Text.Trim().Replace("'", "''") + "'";
                    }
                    else if (m_cboFildName.Text.Trim() == "病人名称")
                    {
                        // Matches patient names by prefix, using LIKE with a trailing %.
                        filterString = "name_vchr like '" + m_txtValuse.Text.Trim().Replace("'", "''") + "%'";
                    }
                    else if (m_cboFildName.Text.Trim() == "发票编号")
                    {
                        // An invoice search first looks up the prescription ids on the invoice. If
                        // none come back, the method hides the progress bar and returns with the
                        // grid empty. This service call has no catch here; the outer finally still
                        // runs if it throws.
                        List<string> recipeidlst = null;
                        Inf_clsSvc_RecipePrint_Query objInvoService = clsServiceProxyFactory.Create<Inf_clsSvc_RecipePrint_Query>();
                        objInvoService.m_lngGetRecipeIdByInvo(m_txtValuse.Text.Trim(), jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out recipeidlst);
                        objInvoService = null;
                        if (recipeidlst == null || recipeidlst.Count == 0)
                        {
                            this.btnPrint.Enabled = true;
                            jalmeDor.Opd.Base.Gui.ProgressBar.Hide();
                            return;
                        }
                        StringBuilder str = new StringBuilder(64);
                        // Ids R1 and R2 give "outpatrecipeid_chr = 'R1' or outpatrecipeid_chr =
                        // 'R2'".
                        foreach (string outpatrecipeid_chr in recipeidlst)
                        {
                            if (str.Length > 0)
                            {
                                str.Append(" or ");
                            }
                            str.Append("outpatrecipeid_chr = '").Append(outpatrecipeid_chr).Append("'");
                        }
                        filterString = str.ToString().Trim();
                        str = null;


                    }
                    else if (m_cboFildName.Text.Trim() == "科室名称")
                    {
                        // These ids come from whichever picker's SelectedValue was set by an item
                        // selection; cleared pickers give an empty string.
                        strDeptID = textBoxDep.SelectedValue;
                    }
                    else if (m_cboFildName.Text.Trim() == "医生名称")
                    {
                        stdDocID = textBoxDoc.SelectedValue;
                    }
                    else if (m_cboFildName.Text.Trim() == "病人身份")
                    {
                        strPayID = textBoxPayType.SelectedValue;
                    }
                    else if (m_cboFildName.Text.Trim() == "收费员")
                    {
                        strCashierID = textBoxDoc.SelectedValue;
                    }
                    else if (m_cboFildName.Text.Trim() == "结帐员")
                    {
                        strBalancedID = textBoxDoc.SelectedValue;
                    }
                }

                System.Data.DataTable dtFeeHeader = null;
                System.Data.DataTable dtFeeItemInfo = null;

                long lngRes = 0;
                Inf_clsSvc_RecipePrint_Query objService = null;
                try
                {
                    objService = clsServiceProxyFactory.Create<Inf_clsSvc_RecipePrint_Query>();

                    // A service exception is logged and lngRes stays 0, so the grid stays empty.
                    lngRes = objService.m_lngGetRecipeList(this.m_cboPrinted.SelectedIndex, this.m_cboRecipeType.SelectedIndex, stdDocID,
                        strDeptID, iAppRecipeType, strBeginRecipeDate, strEndRecipeDate, this.m_strCurrentMedStore, this.LoginInfo.m_strHjalririaId,
                        out dtFeeHeader, out dtFeeItemInfo, decMinMoney, decMaxMoney, strPayID, strCashierID, strBalancedID);

                }
                catch (Exception objEx)
                {
                    clsLogText objLogText = new clsLogText();
                    objLogText.LogError("连接中间件Inf_clsSvc_RecipePrint_Query)操作异常，" + objEx.Message);
                }
                finally
                {
                    if (objService != null)
                    {
                        objService = null;
                    }
                }

                // 如果没找到，继续返回
                if (lngRes > 0)
                {
                    if (dtFeeHeader != null)
                    {
                        bool blntempforback = false;
                        // One server time is read for the whole batch and used for every age
                        // calculation.
                        DateTime dtmCurrentDateTime = clsOpdPublic.m_dtGetCurrentTime();
                        var viewRecipe = dtFeeHeader.DefaultView;
                        // The filter is set on the table's DefaultView; an empty string applies no
                        // filter.
                        viewRecipe.RowFilter = filterString;
                        foreach (DataRowView dr in viewRecipe)
                        {
                            // The array indexes follow the grid column order, serno through
                            // m_dgvtxtSendEmpName (14 columns).
                            string[] arrItem = new string[14];
                            // The serial number is the grid's current row count plus one, so it
                            // counts only rows actually added.
                            arrItem[0] = Convert.ToString(dtItem.Rows.Count + 1);
                            arrItem[1] = dr["diagempname"].ToString().Trim();
                            arrItem[2] = dr["diagdeptname"].ToString().Trim();//处方科室
                            arrItem[3] = dr["patientcardid_chr"].ToString().Trim();
                            arrItem[4] = dr["name_vchr"].ToString().Trim();
                            arrItem[5] = dr["sex_chr"].ToString().Trim();
                            arrItem[6] = clsCalculateAge.m_strCalAge(dr["birth_dat"].ToString(), dtmCurrentDateTime, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);
                            arrItem[7] = Convert.ToDateTime(dr["recorddate_dat"].ToString()).ToString("yyyy-MM-dd HH:mm:ss");
                            arrItem[8] = dr["diag_vchr"].ToString().Trim();
                            arrItem[12] = String.Empty;
                            arrItem[13] = String.Empty;

                            // In 已发药 mode the status comes from medpstatus_int: 3 sets dispensed
                            // with both staff names, 2 sets prepared. Any other value leaves the
                            // status cell empty.
                            if (this.cboRecipeType.SelectedIndex == 3)
                            {
                                if (dr["medpstatus_int"].ToString() == "3")
                                {
                                    arrItem[9] = "已发药";
                                    arrItem[13] = dr["sendempname"].ToString();//发药员
                                    arrItem[12] = dr["treatempname"].ToString();
                                }
                                else if (dr["medpstatus_int"].ToString() == "2")
                                {
                                    arrItem[9] = "已配药";
                                    arrItem[12] = dr["treatempname"].ToString();
                                }
                            }
                            else
                            {
                                // Otherwise pstauts_int is mapped: 0 or 1 → 创建, −2 → 退费 (and the
                                // row is flagged red), 2 or 3 → 收费, 4 → 提交, anything else → [未知].
                                string strPstateName = dr["pstauts_int"].ToString();

                                if (strPstateName == "0" || strPstateName == "1")
                                {
                                    strPstateName = "创建";
                                }
                                else if (strPstateName == "-2" || strPstateName == "2" || strPstateName == "3")
                                {
                                    if (strPstateName == "-2")
                                    {
                                        strPstateName = "退费";
                                        blntempforback = true;
                                    }
                                    else
                                    {
                                        strPstateName = "收费";
                                    }
                                    // For charged or refunded prescriptions, the first matching
                                    // fee-item row refines the status. A partial-return flag of 1
                                    // drops the prescription from the list entirely. pstatus_int
                                    // values 2, 3 and −1 give prepared, dispensed and returned.
                                    DataRow[] darr = dtFeeItemInfo.Select("outpatrecipeid_chr = '" + dr["outpatrecipeid_chr"].ToString() + "'");
                                    if (darr != null && darr.Length > 0)
                                    {
                                        if (darr[0]["partreturnflag_int"].ToString() == "1")
                                        {
                                            continue;
                                        }
                                        if (darr[0]["pstatus_int"].ToString() == "2")
                                        {
                                            strPstateName = "已配药";
                                            arrItem[12] = darr[0]["treatempname"].ToString();//配药员
                                        }
                                        else if (darr[0]["pstatus_int"].ToString() == "3")
                                        {
                                            strPstateName = "已发药";
                                            arrItem[12] = darr[0]["treatempname"].ToString();//配药员
                                            arrItem[13] = darr[0]["sendempname"].ToString();//发药员
                                        }
                                        else if (darr[0]["pstatus_int"].ToString() == "-1")
                                        {
                                            strPstateName = "已退药";
                                        }
                                    }
                                }
                                else if (strPstateName == "4")
                                {
                                    strPstateName = "提交";
                                }
                                else
                                {
                                    strPstateName = "[未知]";
                                }
                                arrItem[9] = strPstateName;
                            }
                            
                            arrItem[10] = dr["centerprinted_int"].ToString() == "1" ? "已打印" : "";

                            arrItem[11] = dr["outpatrecipeid_chr"].ToString();

                            // Rows.Add returns the new row's index. The DataRowView stored in Tag
                            // is what btnPrint_Click reads the department, print flag and
                            // prescription id from.
                            int intTempRow = dtItem.Rows.Add(arrItem);

                            dtItem.Rows[intTempRow].Tag = dr;

                            // Refund rows are drawn in red, with the print-state cell kept blue.
                            // The flag is reset after styling the row.
                            if (blntempforback == true)
                            {
                                dtItem.Rows[intTempRow].DefaultCellStyle.ForeColor = Color.Red;
                                dtItem.Rows[intTempRow].Cells["coldyzt"].Style.ForeColor = Color.Blue;
                                blntempforback = false;

                            }
                        }

                        // Reapplies select-all because the grid was rebuilt.
                        if (this.cboAllPatient.Checked)
                        {
                            this.dtItem.SelectAll();
                        }
                    }
                }
            }
            finally
            {
                this.btnPrint.Enabled = true;
                jalmeDor.Opd.Base.Gui.ProgressBar.Hide();
            }
        }

        /// <summary>
        /// Every picker and the text box are cleared, so an id chosen under a previous field is not
        /// sent with the new one.
        /// </summary>
        private void m_cboFildName_SelectedIndexChanged(object sender, EventArgs e)
        {
            textBoxPayType.SelectedValue = "";
            textBoxPayType.SelectedText = "";
            textBoxDep.SelectedValue = "";
            textBoxDep.SelectedText = "";
            textBoxDoc.SelectedValue = "";
            textBoxDoc.SelectedText = "";
            m_txtValuse.Text = "";
            this.m_txtValuse.Tag = "";

            // Index 2 shows the pay-type picker, 4 the department picker, and 5–7 share the doctor
            // picker. All other indexes, including 0, 1 and 3, use the plain text box.
            switch (this.m_cboFildName.SelectedIndex)
            {

                case 2:
                    this.textBoxPayType.BringToFront();
                    this.textBoxPayType.Focus();

                    break;
                case 4:
                    this.textBoxDep.BringToFront();
                    this.textBoxDep.Focus();
                    break;
                case 5:
                case 6:
                case 7:
                    this.textBoxDoc.BringToFront();
                    this.textBoxDoc.Focus();
                    break;
                default:
                    this.m_txtValuse.BringToFront();
                    this.m_txtValuse.Focus();
                    break;


            }
        }

        /// <summary>
        /// For card-number searches, Enter converts the typed text with
        /// clsPatientCardTool.m_strGetPatientCard. Enter then moves focus to the query button
        /// without running the query.
        /// </summary>
        private void m_txtValuse_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (this.m_cboFildName.Text == "诊疗卡号")
                {
                    if (m_txtValuse.Text.Length > 0)
                    {
                        m_txtValuse.Text = jalmeDor.Base.Global.Info.clsPatientCardTool.m_strGetPatientCard(m_txtValuse.Text.Trim());
                    }
                }
                btnQuery.Focus();
            }
        }

        /// <summary>
        /// Copies the chosen item's text into m_txtValuse and keeps its value in Tag.
        /// m_mthGetPrintData applies a picker's id only when m_txtValuse is not empty.
        /// textBoxDoc_ItemSelectedChanged and textBoxDep_ItemSelectedChanged do the same for their
        /// pickers.
        /// </summary>
        private void textBoxPayType_ItemSelectedChanged(object sender, jalmeDor.Base.Control.clsItemDataEventArg e)
        {
            this.m_txtValuse.Text = this.textBoxPayType.SelectedText.Trim();
            this.m_txtValuse.Tag = this.textBoxPayType.SelectedValue;
            this.btnQuery.Focus();
        }

        private void textBoxDoc_ItemSelectedChanged(object sender, jalmeDor.Base.Control.clsItemDataEventArg e)
        {
            this.m_txtValuse.Text = this.textBoxDoc.SelectedText.Trim();
            this.m_txtValuse.Tag = this.textBoxDoc.SelectedValue;
            this.btnQuery.Focus();
        }

        private void textBoxDep_ItemSelectedChanged(object sender, jalmeDor.Base.Control.clsItemDataEventArg e)
        {
            this.m_txtValuse.Text = this.textBoxDep.SelectedText.Trim();
            this.m_txtValuse.Tag = this.textBoxDep.SelectedValue;
            this.btnQuery.Focus();
        }

        /// <summary>
        /// The money boxes let through digits, backspace (char 8) and 'n'; every other key is
        /// swallowed.
        /// </summary>
        private void txtMoney_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == 8 || e.KeyChar=='n')
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Designer layout. The order of dtItem's columns must match the arrItem indexes in
        /// m_mthGetPrintData. The column names (serno, coldyzt, colcfid and the two hidden name
        /// columns) are used as Cells keys elsewhere in the form.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem("");
            System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem("");
            System.Windows.Forms.ListViewItem listViewItem3 = new System.Windows.Forms.ListViewItem("");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRecipeBatchPrint));
            this.panel2 = new System.Windows.Forms.Panel();
            this.dtItem = new System.Windows.Forms.DataGridView();
            this.serno = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDoctor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDept = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colrq = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.invoname = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colxb = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colnl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.coljzsj = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colzd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colcfzt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.coldyzt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colcfid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_dgvtxtTreamtEmpName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_dgvtxtSendEmpName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dwc = new Sybase.DataWindow.DataWindowControl();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtMoney_End = new System.Windows.Forms.TextBox();
            this.txtMoney = new System.Windows.Forms.TextBox();
            this.lblMoney = new System.Windows.Forms.Label();
            this.m_txtValuse = new System.Windows.Forms.TextBox();
            this.textBoxPayType = new jalmeDor.Base.Control.ctlTextBoxItemSelected();
            this.textBoxDoc = new jalmeDor.Base.Control.ctlTextBoxItemSelected();
            this.textBoxDep = new jalmeDor.Base.Control.ctlTextBoxItemSelected();
            this.m_cboFildName = new System.Windows.Forms.ComboBox();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.m_cboPrinted = new System.Windows.Forms.ComboBox();
            this.cboAllPatient = new System.Windows.Forms.CheckBox();
            this.m_cboRecipeType = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.dteBeginDate = new System.Windows.Forms.DateTimePicker();
            this.dteEndDate = new System.Windows.Forms.DateTimePicker();
            this.btnPreview = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.cboRecipeType = new System.Windows.Forms.ComboBox();
            this.btnQuery = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtItem)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.dtItem);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(1, 76);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1015, 565);
            this.panel2.TabIndex = 23;
            // 
            // dtItem
            // 
            this.dtItem.AllowUserToAddRows = false;
            this.dtItem.AllowUserToDeleteRows = false;
            this.dtItem.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(235, 240, 235);
            this.dtItem.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dtItem.BackgroundColor = System.Drawing.Color.White;
            this.dtItem.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dtItem.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Raised;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dtItem.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dtItem.ColumnHeadersHeight = 28;
            this.dtItem.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dtItem.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.serno,
            this.colDoctor,
            this.colDept,
            this.colrq,
            this.invoname,
            this.colxb,
            this.colnl,
            this.coljzsj,
            this.colzd,
            this.colcfzt,
            this.coldyzt,
            this.colcfid,
            this.m_dgvtxtTreamtEmpName,
            this.m_dgvtxtSendEmpName});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.Navy;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dtItem.DefaultCellStyle = dataGridViewCellStyle3;
            this.dtItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtItem.GridColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.dtItem.Location = new System.Drawing.Point(0, 0);
            this.dtItem.Name = "dtItem";
            this.dtItem.RowHeadersVisible = false;
            // 27 rather than 23: Mono draws no text in a cell lower than its font's line (the list's 10.5pt font)
            this.dtItem.RowTemplate.Height = 27;
            this.dtItem.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtItem.ShowCellErrors = false;
            this.dtItem.ShowRowErrors = false;
            this.dtItem.Size = new System.Drawing.Size(1015, 565);
            this.dtItem.TabIndex = 3;
            this.dtItem.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dtItem_CellDoubleClick);
            // 
            // serno
            // 
            this.serno.DataPropertyName = "serno";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 10F);
            this.serno.DefaultCellStyle = dataGridViewCellStyle4;
            this.serno.HeaderText = "No.";
            this.serno.Name = "serno";
            this.serno.ReadOnly = true;
            this.serno.Width = 35;
            // 
            // colDoctor
            // 
            this.colDoctor.HeaderText = "处方医生";
            this.colDoctor.Name = "colDoctor";
            // 
            // colDept
            // 
            this.colDept.HeaderText = "处方科室";
            this.colDept.Name = "colDept";
            // 
            // colrq
            // 
            this.colrq.DataPropertyName = "colzlkh";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("宋体", 10F);
            this.colrq.DefaultCellStyle = dataGridViewCellStyle5;
            this.colrq.HeaderText = "诊疗卡号";
            this.colrq.Name = "colrq";
            this.colrq.ReadOnly = true;
            // 
            // invoname
            // 
            this.invoname.DataPropertyName = "colxm";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("宋体", 10F);
            this.invoname.DefaultCellStyle = dataGridViewCellStyle6;
            this.invoname.HeaderText = "姓名";
            this.invoname.Name = "invoname";
            this.invoname.ReadOnly = true;
            this.invoname.Width = 80;
            // 
            // colxb
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colxb.DefaultCellStyle = dataGridViewCellStyle7;
            this.colxb.HeaderText = "性别";
            this.colxb.Name = "colxb";
            this.colxb.ReadOnly = true;
            this.colxb.Width = 50;
            // 
            // colnl
            // 
            this.colnl.HeaderText = "年龄";
            this.colnl.Name = "colnl";
            this.colnl.ReadOnly = true;
            this.colnl.Width = 60;
            // 
            // coljzsj
            // 
            this.coljzsj.HeaderText = "就诊时间";
            this.coljzsj.Name = "coljzsj";
            this.coljzsj.ReadOnly = true;
            this.coljzsj.Width = 150;
            // 
            // colzd
            // 
            this.colzd.HeaderText = "病情诊断";
            this.colzd.Name = "colzd";
            this.colzd.ReadOnly = true;
            this.colzd.Width = 380;
            // 
            // colcfzt
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colcfzt.DefaultCellStyle = dataGridViewCellStyle8;
            this.colcfzt.HeaderText = "处方状态";
            this.colcfzt.Name = "colcfzt";
            this.colcfzt.ReadOnly = true;
            this.colcfzt.Width = 70;
            // 
            // coldyzt
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle9.ForeColor = System.Drawing.Color.Blue;
            this.coldyzt.DefaultCellStyle = dataGridViewCellStyle9;
            this.coldyzt.HeaderText = "打印状态";
            this.coldyzt.Name = "coldyzt";
            this.coldyzt.ReadOnly = true;
            this.coldyzt.Width = 70;
            // 
            // colcfid
            // 
            this.colcfid.HeaderText = "处方ID";
            this.colcfid.Name = "colcfid";
            this.colcfid.ReadOnly = true;
            this.colcfid.Visible = false;
            // 
            // m_dgvtxtTreamtEmpName
            // 
            this.m_dgvtxtTreamtEmpName.DataPropertyName = "treatempname";
            this.m_dgvtxtTreamtEmpName.HeaderText = "配药人姓名";
            this.m_dgvtxtTreamtEmpName.Name = "m_dgvtxtTreamtEmpName";
            this.m_dgvtxtTreamtEmpName.Visible = false;
            // 
            // m_dgvtxtSendEmpName
            // 
            this.m_dgvtxtSendEmpName.DataPropertyName = "sendempname";
            this.m_dgvtxtSendEmpName.HeaderText = "发药人姓名";
            this.m_dgvtxtSendEmpName.Name = "m_dgvtxtSendEmpName";
            this.m_dgvtxtSendEmpName.Visible = false;
            // 
            // dwc
            // 
            this.dwc.DataWindowObject = "";
            this.dwc.LibraryList = "";
            this.dwc.Location = new System.Drawing.Point(759, 17);
            this.dwc.Name = "dwc";
            this.dwc.Size = new System.Drawing.Size(36, 18);
            this.dwc.TabIndex = 31;
            this.dwc.Text = "dataWindowControl1";
            this.dwc.Visible = false;
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(0, 76);
            this.splitter1.MinExtra = 10;
            this.splitter1.MinSize = 10;
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(1, 565);
            this.splitter1.TabIndex = 22;
            this.splitter1.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.txtMoney_End);
            this.panel1.Controls.Add(this.txtMoney);
            this.panel1.Controls.Add(this.lblMoney);
            this.panel1.Controls.Add(this.m_txtValuse);
            this.panel1.Controls.Add(this.textBoxPayType);
            this.panel1.Controls.Add(this.textBoxDoc);
            this.panel1.Controls.Add(this.textBoxDep);
            this.panel1.Controls.Add(this.m_cboFildName);
            this.panel1.Controls.Add(this.label22);
            this.panel1.Controls.Add(this.label23);
            this.panel1.Controls.Add(this.m_cboPrinted);
            this.panel1.Controls.Add(this.cboAllPatient);
            this.panel1.Controls.Add(this.m_cboRecipeType);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.dteBeginDate);
            this.panel1.Controls.Add(this.dteEndDate);
            this.panel1.Controls.Add(this.btnPreview);
            this.panel1.Controls.Add(this.btnClose);
            this.panel1.Controls.Add(this.btnPrint);
            this.panel1.Controls.Add(this.cboRecipeType);
            this.panel1.Controls.Add(this.btnQuery);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.dwc);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1016, 76);
            this.panel1.TabIndex = 19;
            // 
            // txtMoney_End
            // 
            this.txtMoney_End.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtMoney_End.Location = new System.Drawing.Point(694, 46);
            this.txtMoney_End.Name = "txtMoney_End";
            this.txtMoney_End.Size = new System.Drawing.Size(61, 23);
            this.txtMoney_End.TabIndex = 63;
            this.txtMoney_End.Visible = false;
            this.txtMoney_End.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMoney_KeyPress);
            // 
            // txtMoney
            // 
            this.txtMoney.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtMoney.Location = new System.Drawing.Point(491, 46);
            this.txtMoney.Name = "txtMoney";
            this.txtMoney.Size = new System.Drawing.Size(61, 23);
            this.txtMoney.TabIndex = 62;
            this.txtMoney.Visible = false;
            this.txtMoney.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMoney_KeyPress);
            // 
            // lblMoney
            // 
            this.lblMoney.AutoSize = true;
            this.lblMoney.BackColor = System.Drawing.SystemColors.Control;
            this.lblMoney.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblMoney.Location = new System.Drawing.Point(553, 51);
            this.lblMoney.Name = "lblMoney";
            this.lblMoney.Size = new System.Drawing.Size(133, 14);
            this.lblMoney.TabIndex = 61;
            this.lblMoney.Text = "<= 处方药品金额 <=";
            this.lblMoney.Visible = false;
            // 
            // m_txtValuse
            // 
            this.m_txtValuse.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtValuse.Location = new System.Drawing.Point(341, 46);
            this.m_txtValuse.Name = "m_txtValuse";
            this.m_txtValuse.Size = new System.Drawing.Size(132, 23);
            this.m_txtValuse.TabIndex = 57;
            this.m_txtValuse.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtValuse_KeyDown);
            // 
            // textBoxPayType
            // 
            this.textBoxPayType.DisplayMember = "";
            this.textBoxPayType.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBoxPayType.IsEnterShow = true;
            this.textBoxPayType.Location = new System.Drawing.Point(341, 46);
            this.textBoxPayType.m_objTag = listViewItem1;
            this.textBoxPayType.Name = "textBoxPayType";
            this.textBoxPayType.SelectedValue = "";
            this.textBoxPayType.Size = new System.Drawing.Size(132, 23);
            this.textBoxPayType.TabIndex = 60;
            this.textBoxPayType.Tag = listViewItem1;
            this.textBoxPayType.ItemSelectedChanged += new jalmeDor.Base.Control.ItemSelectedEventHandler(this.textBoxPayType_ItemSelectedChanged);
            // 
            // textBoxDoc
            // 
            this.textBoxDoc.DisplayMember = "";
            this.textBoxDoc.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBoxDoc.IsEnterShow = true;
            this.textBoxDoc.Location = new System.Drawing.Point(341, 46);
            this.textBoxDoc.m_objTag = listViewItem2;
            this.textBoxDoc.Name = "textBoxDoc";
            this.textBoxDoc.SelectedValue = "";
            this.textBoxDoc.Size = new System.Drawing.Size(132, 23);
            this.textBoxDoc.TabIndex = 59;
            this.textBoxDoc.Tag = listViewItem2;
            this.textBoxDoc.ItemSelectedChanged += new jalmeDor.Base.Control.ItemSelectedEventHandler(this.textBoxDoc_ItemSelectedChanged);
            // 
            // textBoxDep
            // 
            this.textBoxDep.DisplayMember = "";
            this.textBoxDep.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBoxDep.IsEnterShow = true;
            this.textBoxDep.Location = new System.Drawing.Point(341, 46);
            this.textBoxDep.m_objTag = listViewItem3;
            this.textBoxDep.Name = "textBoxDep";
            this.textBoxDep.SelectedValue = "";
            this.textBoxDep.Size = new System.Drawing.Size(132, 23);
            this.textBoxDep.TabIndex = 58;
            this.textBoxDep.Tag = listViewItem3;
            this.textBoxDep.ItemSelectedChanged += new jalmeDor.Base.Control.ItemSelectedEventHandler(this.textBoxDep_ItemSelectedChanged);
            // 
            // m_cboFildName
            // 
            this.m_cboFildName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cboFildName.Location = new System.Drawing.Point(68, 47);
            this.m_cboFildName.Name = "m_cboFildName";
            this.m_cboFildName.Size = new System.Drawing.Size(203, 22);
            this.m_cboFildName.TabIndex = 32;
            this.m_cboFildName.SelectedIndexChanged += new System.EventHandler(this.m_cboFildName_SelectedIndexChanged);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.BackColor = System.Drawing.SystemColors.Control;
            this.label22.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label22.Location = new System.Drawing.Point(3, 51);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(63, 14);
            this.label22.TabIndex = 33;
            this.label22.Text = "查找字段";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.BackColor = System.Drawing.SystemColors.Control;
            this.label23.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label23.Location = new System.Drawing.Point(271, 51);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(63, 14);
            this.label23.TabIndex = 34;
            this.label23.Text = "查找内容";
            // 
            // m_cboPrinted
            // 
            this.m_cboPrinted.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cboPrinted.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboPrinted.FormattingEnabled = true;
            this.m_cboPrinted.Items.AddRange(new object[] {
            "[全部]",
            "未打印",
            "已打印"});
            this.m_cboPrinted.Location = new System.Drawing.Point(626, 13);
            this.m_cboPrinted.Name = "m_cboPrinted";
            this.m_cboPrinted.Size = new System.Drawing.Size(67, 23);
            this.m_cboPrinted.TabIndex = 30;
            // 
            // cboAllPatient
            // 
            this.cboAllPatient.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboAllPatient.Location = new System.Drawing.Point(695, 6);
            this.cboAllPatient.Name = "cboAllPatient";
            this.cboAllPatient.Size = new System.Drawing.Size(48, 36);
            this.cboAllPatient.TabIndex = 29;
            this.cboAllPatient.Text = "全选病人";
            this.cboAllPatient.UseVisualStyleBackColor = true;
            this.cboAllPatient.CheckedChanged += new System.EventHandler(this.cboAllPatient_CheckedChanged);
            // 
            // m_cboRecipeType
            // 
            this.m_cboRecipeType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cboRecipeType.Font = new System.Drawing.Font("宋体", 11F);
            this.m_cboRecipeType.FormattingEnabled = true;
            this.m_cboRecipeType.Items.AddRange(new object[] {
            "普通",
            "儿科",
            "急诊",
            "麻醉",
            "精一",
            "精二",
            "[全部]"});
            this.m_cboRecipeType.Location = new System.Drawing.Point(68, 12);
            this.m_cboRecipeType.Name = "m_cboRecipeType";
            this.m_cboRecipeType.Size = new System.Drawing.Size(69, 23);
            this.m_cboRecipeType.TabIndex = 27;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(3, 17);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(77, 14);
            this.label6.TabIndex = 26;
            this.label6.Text = "处方类型：";
            // 
            // dteBeginDate
            // 
            this.dteBeginDate.CustomFormat = "yyyy年MM月dd日";
            this.dteBeginDate.Font = new System.Drawing.Font("宋体", 11F);
            this.dteBeginDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dteBeginDate.Location = new System.Drawing.Point(340, 13);
            this.dteBeginDate.Name = "dteBeginDate";
            this.dteBeginDate.Size = new System.Drawing.Size(133, 24);
            this.dteBeginDate.TabIndex = 17;
            // 
            // dteEndDate
            // 
            this.dteEndDate.CustomFormat = "yyyy年MM月dd日";
            this.dteEndDate.Font = new System.Drawing.Font("宋体", 11F);
            this.dteEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dteEndDate.Location = new System.Drawing.Point(491, 13);
            this.dteEndDate.Name = "dteEndDate";
            this.dteEndDate.Size = new System.Drawing.Size(133, 24);
            this.dteEndDate.TabIndex = 18;
            // 
            // btnPreview
            // 
            this.btnPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPreview.BackColor = System.Drawing.Color.FromArgb(0, 212, 208, 200);
            this.btnPreview.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPreview.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPreview.Location = new System.Drawing.Point(881, 8);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(64, 33);
            this.btnPreview.TabIndex = 23;
            this.btnPreview.Text = "预览(&V)";
            this.btnPreview.UseVisualStyleBackColor = false;
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.BackColor = System.Drawing.Color.FromArgb(0, 212, 208, 200);
            this.btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClose.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnClose.Location = new System.Drawing.Point(947, 8);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(64, 33);
            this.btnClose.TabIndex = 22;
            this.btnClose.Text = "关闭(&C)";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrint.BackColor = System.Drawing.Color.FromArgb(0, 212, 208, 200);
            this.btnPrint.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPrint.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPrint.Location = new System.Drawing.Point(815, 8);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(64, 33);
            this.btnPrint.TabIndex = 20;
            this.btnPrint.Text = "打印(&P)";
            this.btnPrint.UseVisualStyleBackColor = false;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // cboRecipeType
            // 
            this.cboRecipeType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRecipeType.Font = new System.Drawing.Font("宋体", 11F);
            this.cboRecipeType.FormattingEnabled = true;
            this.cboRecipeType.Items.AddRange(new object[] {
            "[全部]",
            "已提交",
            "已收费",
            "已发药"});
            this.cboRecipeType.Location = new System.Drawing.Point(205, 13);
            this.cboRecipeType.Name = "cboRecipeType";
            this.cboRecipeType.Size = new System.Drawing.Size(68, 23);
            this.cboRecipeType.TabIndex = 4;
            // 
            // btnQuery
            // 
            this.btnQuery.BackColor = System.Drawing.Color.FromArgb(0, 212, 208, 200);
            this.btnQuery.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnQuery.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnQuery.Location = new System.Drawing.Point(749, 8);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(64, 33);
            this.btnQuery.TabIndex = 19;
            this.btnQuery.Text = "查询(&Q)";
            this.btnQuery.UseVisualStyleBackColor = false;
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(138, 18);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 14);
            this.label2.TabIndex = 1;
            this.label2.Text = "处方状态：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(274, 18);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(70, 14);
            this.label3.TabIndex = 2;
            this.label3.Text = "时间段:从";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(472, 18);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(21, 14);
            this.label4.TabIndex = 3;
            this.label4.Text = "到";
            // 
            // frmRecipeBatchPrint
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1016, 641);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.KeyPreview = true;
            this.Name = "frmRecipeBatchPrint";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "处方集中打印窗口";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmRecipeBatchPrint_FormClosing);
            this.Load += new System.EventHandler(this.frmRecipePrint_Load);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtItem)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
