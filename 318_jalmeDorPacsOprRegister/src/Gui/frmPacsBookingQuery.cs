/*
 * Lets the user search booking orders by any mix of criteria and passes the hits to the booking
 * management window. Each criterion has a checkbox whose handler enables its input. The query
 * handler reads only the checked criteria, validates each one, and sends them all to
 * m_objManage.m_lngGetPASBookingOrderByCondition, with unused criteria as empty strings. On load
 * the form fills the modality combo, the department picker and the check-part picker from service
 * proxies, and choosing a modality reloads the parts for it. m_mthGetParentApperance must be
 * called before a query runs, because the query writes dates, filters and results into that parent
 * window and then closes this form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

using jalmeDor.Pacs.ValueObject;
using jalmeDor.Base.Control;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pacs.Base.Svc;
using jalmeDor.Pacs.Opr.Register.Svc;

namespace jalmeDor.Pacs.Opr.Register.Gui
{
    /// <summary>
    /// 检查预约管理排队-查询病人
    /// </summary>
    public class frmPacsBookingQuery : frmMDI_Child_Base
    {
        #region 成员变量定义
        /// <summary>
        /// 业务逻辑管理类
        /// </summary>
        private clsDomainControlPacsBooking m_objManage = null;
        /// <summary>
        /// 父窗体
        /// </summary>
        private frmPacsBookingManage m_objParentViewer = null;
        /// <summary>
        /// 父窗体控制类
        /// </summary>
        private clsControlPacsBookingManage m_objParentController = null;
        /// <summary>
        /// 当前窗体业务处理类
        /// </summary>
        private clsControlPacsBooking m_objControlPacsBookingController = null;

        /// <summary>
        /// Modality names joined by commas, built in m_mthLoadModality with the trailing comma
        /// removed; for names A and B it ends as "A,B".
        /// </summary>
        private string m_strAllType = string.Empty;

        private Dictionary<int, string> m_lstTypeID = new Dictionary<int, string>();
        /// <summary>
        /// Maps each modality ID shown in m_cboCheckCategory to the name returned with it. The
        /// query and the part reload look values up by the combo's text, and every combo item is
        /// also added as a key here. A repeated ID makes Add throw.
        /// </summary>
        private Dictionary<string, string> m_lstType = new Dictionary<string, string>();

        private string tmphjalririaid = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;  //用来保存本种选择的医院

        #endregion

        #region 控件定义

        /// <summary>
        /// 取消按钮
        /// </summary>
        internal PinkieControls.ButtonXP cmdCancle;
        /// <summary>
        /// 确认查询按钮
        /// </summary>
        private PinkieControls.ButtonXP cmdQuery;
        /// <summary>
        /// 清空按钮
        /// </summary>
        private PinkieControls.ButtonXP cmdclear;

        private DateTimePicker m_dtpBeginDate;
        private DateTimePicker m_dtpEndDate;

        private TextBox m_txtName;
        private TextBox m_txtCheckNo;
        private CheckBox m_ckbCheckDate;

        /// <summary>
        /// 检查设备下拉框
        /// </summary>
        internal System.Windows.Forms.ComboBox m_cboCheckCategory;

        private CheckBox m_ckbCheckPart;
        private CheckBox m_ckbpatientname;
        private CheckBox m_ckbCheckNo;
        private CheckBox m_ckbCheckCategory;

        private TextBox m_txtInpatientNo;
        private CheckBox m_ckbdept;
        private CheckBox m_ckbinPatientno;

        /// <summary>
        /// Checkbox and text box for the diagnosis-result criterion, sent to the search as
        /// m_strdescription.
        /// </summary>
        private CheckBox checkBox1;
        private TextBox textBox1;

        //子控件送检联想部位
        private ctlTextBoxItemSelected m_txtCheckPart;

        /// <summary>
        /// Department picker bound to the table from m_mthLoadDeptList with deptid_chr as its value
        /// member; the query checks its SelectedValue but sends its Tag as the department ID.
        /// </summary>
        private ctlTextBoxItemSelected m_txtDept;


        #endregion


        /// <summary>
        /// InitializeComponent never assigns this container, so it stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        /// <summary>
        /// Builds the controls first, then the helpers. The passed controller goes to the inherited
        /// objController, while m_objParentController is a separate new instance that
        /// cmdQuery_Click uses to push results into the parent window.
        /// </summary>
        public frmPacsBookingQuery(clsControlPacsBookingManage p_objController)
        {
            InitializeComponent();

            m_objParentController = new clsControlPacsBookingManage();
            m_objManage = new clsDomainControlPacsBooking();
            m_objControlPacsBookingController = new clsControlPacsBooking();
            this.objController = p_objController;
        }

        private void cmdCancle_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void lblName_Click(object sender, EventArgs e)
        {

        }

        private void lblFrom_Click(object sender, EventArgs e)
        {

        }

        private void lblTo_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Both date pickers start disabled in the designer; only while this box is checked can
        /// they be changed, and the query reads them only then.
        /// </summary>
        private void ckbCheckDate_CheckedChanged(object sender, EventArgs e)
        {
            if (m_ckbCheckDate.Checked)
            {
                m_dtpBeginDate.Focus();
                m_dtpBeginDate.Enabled = true;
                m_dtpEndDate.Enabled = true;
            }
            else
            {
                m_dtpBeginDate.Enabled = false;
                m_dtpEndDate.Enabled = false;
            }
        }

        /// <summary>
        /// Checking the part box also checks the category box; if that box was unchecked, its
        /// handler selects the first modality, which reloads the part list. Unchecking the part box
        /// leaves the category unchanged.
        /// </summary>
        private void ckbCheckPart_CheckedChanged(object sender, EventArgs e)
        {
            if (m_ckbCheckPart.Checked)
            {
                m_ckbCheckCategory.Checked = true;
                m_cboCheckCategory.Enabled = true;
                m_txtCheckPart.Enabled = true;
                m_txtCheckPart.Focus();
            }
            else
                m_txtCheckPart.Enabled = false;
        }

        private void ckbpatientname_CheckedChanged(object sender, EventArgs e)
        {
            if (m_ckbpatientname.Checked)
            {
                m_txtName.Enabled = true;
                m_txtName.Focus();
            }
            else
                m_txtName.Enabled = false;
        }

        private void ckbCheckNo_CheckedChanged(object sender, EventArgs e)
        {
            if (m_ckbCheckNo.Checked)
            {
                m_txtCheckNo.Enabled = true;
                 m_txtCheckNo.Focus();
            }
            else
                m_txtCheckNo.Enabled = false;
        }



        /// <summary>
        /// Setting index 0 raises SelectedIndexChanged, which reloads the check-part list for the
        /// first modality.
        /// </summary>
        private void ckbCheckCategory_CheckedChanged(object sender, EventArgs e)
        {
            if (m_ckbCheckCategory.Checked)
            {
                m_cboCheckCategory.Enabled = true;
                m_cboCheckCategory.SelectedIndex = 0;
            }
            else
            {
                m_cboCheckCategory.Enabled = false;
            }
        }

        /// <summary>
        /// 触发送检领单部门复选框事件
        /// </summary>
        private void m_ckbdept_CheckedChanged(object sender, EventArgs e)
        {
            if (m_ckbdept.Checked == true)
            {
                m_txtDept.Enabled = true;
                m_txtDept.Focus();
            }
            else
            {
                m_txtDept.Enabled = false;
            }
        }


        /// <summary>
        /// 触发住院号复选框事件
        /// </summary>
        private void m_ckbinPatientno_CheckedChanged(object sender, EventArgs e)
        {
            if (m_ckbinPatientno.Checked)
            {
                this.m_txtInpatientNo.Enabled = true;
                this.m_txtInpatientNo.Focus();
            }
            else
                this.m_txtInpatientNo.Enabled = false;
        }


        /// <summary>
        /// 获取父窗体样式
        /// </summary>
        /// <param name="infrmPacsBookingManage">父窗体</param>
        public void m_mthGetParentApperance(frmPacsBookingManage infrmPacsBookingManage)
        {
            // Stores the window that cmdQuery_Click updates; it stays null until this is called,
            // and the query dereferences it in both date branches.
            m_objParentViewer = infrmPacsBookingManage;
        }

        private void cmdQuery_Click(object sender, EventArgs e)
        {

            //校验：
            string m_strCondition = "";

            // Early guard for a checked category with nothing selected; the category block below
            // repeats the same check.
            if (this.m_ckbCheckCategory.Checked && this.m_cboCheckCategory.SelectedIndex < 0)
            {
                MessageBox.Show("请选择检查类别");
                return;
            }
           
           

            //校验通过，查询符合条件的记录
            //入参
            long m_lngRes = 0;
            // Every criterion starts empty and stays empty unless its box is checked, so the
            // service receives empty strings for unused filters.
            string m_strBeginDate = "", m_strEndDate = "";
            string m_strCheckPart = "";
            string m_strName = "";
            string m_strExamType = "";
            string m_strCheckNo = "";
            string m_strSenderDept = "";
            string m_strInpatientNo = "";
            string m_strdescription = "";
            //出参
            clsPacsBookingOrder[] m_objPacsBookingArr = null;

            if (this.m_ckbCheckDate.Checked)
            {
                // The end bound is moved one day later so the whole end day is covered: picking
                // the 2nd to the 5th sends the 2nd and the 6th as short date strings in the
                // current culture's format. The parent gets the same range including the extra
                // day, while its pickers show the dates as picked.
                m_strBeginDate = this.m_dtpBeginDate.Value.ToShortDateString();
                m_strEndDate = this.m_dtpEndDate.Value.AddDays(1).ToShortDateString();
                m_objParentViewer.dtBegin = this.m_dtpBeginDate.Value;
                m_objParentViewer.dtEnd = this.m_dtpEndDate.Value.AddDays(1);
                m_objParentViewer.dtpBeginDate.Value = this.m_dtpBeginDate.Value;
                m_objParentViewer.dtpEndDate.Value = this.m_dtpEndDate.Value;
            }
            else
            {
                // Without a date filter the date strings stay empty, but the parent still gets a
                // range from 1900-01-01 to the day after the end picker's value.
                m_objParentViewer.dtBegin = DateTime.Parse("1900-01-01 00:00:00");
                m_objParentViewer.dtEnd = this.m_dtpEndDate.Value.AddDays(1);
            }

            if (this.m_ckbpatientname.Checked)
            {
                if (this.m_txtName.Text == "")
                {
                    MessageBox.Show("请输入病人姓名");
                    return;
                }
                // Emptiness is tested before trimming, so a name made only of spaces passes the
                // check and is sent as an empty string.
                m_strName = this.m_txtName.Text.ToString().Trim();
            }

            if (this.m_ckbCheckCategory.Checked)
            {
                if (this.m_cboCheckCategory.SelectedIndex < 0)
                {
                    MessageBox.Show("请选择检查类别");
                    return;
                }
                // The combo holds modality IDs; the exam type sent is the value m_lstType maps
                // that ID to.
                m_strExamType = m_lstType[this.m_cboCheckCategory.Text];
            }

            if (this.m_ckbCheckNo.Checked)
            {
                if (this.m_txtCheckNo.Text == "")
                {
                    MessageBox.Show("请输入检查号");
                    return;
                }
                m_strCheckNo = this.m_txtCheckNo.Text.ToString().Trim();
            }

            if (this.m_ckbCheckPart.Checked)
            {
                // Forces the category box on; if it was off, its handler selects the first
                // modality and reloads the part list.
                this.m_ckbCheckCategory.Checked = true;
                if (this.m_cboCheckCategory.SelectedIndex < 0)
                {
                    MessageBox.Show("请选择检查类别");
                    return;
                }
                // Only a non-empty SelectedValue counts as a chosen part.
                if (string.IsNullOrEmpty(m_txtCheckPart.SelectedValue))
                {
                    MessageBox.Show("请选择检查部位");
                    m_txtCheckPart.Focus();
                    return;
                }
                // This picker's ValueMember is partid, so the selected value is the part ID.
                m_strCheckPart = m_txtCheckPart.SelectedValue;  //得到部位id
            }

            if (this.m_ckbdept.Checked)
            {
                if (String.IsNullOrEmpty(m_txtDept.SelectedValue))
                {
                    MessageBox.Show( "请选择送检部门");
                    m_ckbdept.Focus();
                    return;
                }
                // The department is validated through SelectedValue, but the ID that is sent is
                // taken from the picker's Tag.
                m_strSenderDept = m_txtDept.Tag.ToString();//部门ID
            }

            //住院号
            if (this.m_ckbinPatientno.Checked)
            {
                if (this.m_txtInpatientNo.Text == "")
                {
                    MessageBox.Show("请输入住院号");
                    return;
                }
                m_strInpatientNo = this.m_txtInpatientNo.Text.ToString().Trim();
            }

            //结果诊断

            if (this.checkBox1.Checked)
            {
                if (this.textBox1.Text == "")
                {
                    MessageBox.Show("请输入诊断结果");
                    return;
                }
                m_strdescription = this.textBox1.Text.ToString().Trim();
            }

            // The concatenation only tests whether any criterion is non-empty; the combined string
            // itself is not sent. With every box unchecked all parts are empty and the query is
            // refused.
            m_strCondition = m_strBeginDate + m_strEndDate + m_strCheckPart + m_strName
                + m_strExamType + m_strCheckNo + m_strSenderDept + m_strInpatientNo + m_strdescription;
            if (m_strCondition == "")
            {
                MessageBox.Show("请输入查询条件");
                return;
            }


            m_objPacsBookingArr = null;

            // A positive return with a non-null array counts as success; any other outcome shows
            // the same no-records message as an empty result.
            m_lngRes = m_objManage.m_lngGetPASBookingOrderByCondition(
                m_strBeginDate, m_strEndDate, m_strCheckPart, m_strName, m_strExamType,
                m_strCheckNo, m_strSenderDept,
                m_strInpatientNo, m_strdescription, out m_objPacsBookingArr);


            if (m_lngRes > 0 && m_objPacsBookingArr != null)
            {

                // 如果查询结果记录数为0，给出提示
                if (m_objPacsBookingArr.Length == 0)
                {
                    MessageBox.Show("没有符合条件的记录！");
                }
                else
                {

                    //将主界面中选择类型修改为所有
                    m_objParentViewer.rdbAllPatient.Checked = true;
                    // Together with the line above, switches the parent's patient filter to all,
                    // clears label2 and selects its first check type. Any exception from setting
                    // that index, for example on an empty combo, is swallowed.
                    m_objParentViewer.label2.Text = "";
                    try
                    {
                        m_objParentViewer.m_cboChecktype.SelectedIndex = 0;
                    }
                    catch { }
             

                    //设置主界面显示属性
                    m_objParentController.m_objResultArr = m_objPacsBookingArr;
                   
                    // The array is stored and m_blnQueryFromRefresh is set false before the parent
                    // is restyled and the rows are shown. The form closes only on this success
                    // path, so after any message above it stays open for another try.
                    m_objParentController.m_blnQueryFromRefresh = false;
                    m_objParentController.Set_GUI_Apperance(m_objParentViewer);
                       
                     //数据返回主界面显示
                    m_objParentController.m_mthShowPASBookingOrderByCondition(m_objPacsBookingArr);

                    this.Close();
                 }


            }
            else
            {
                MessageBox.Show("没有符合条件的记录！");
            }

        }

        private void cmdclear_Click(object sender, EventArgs e)
        {
            // Resets inputs to today or to empty text but leaves every checkbox checked as it was.
            // A checked name, check number, inpatient number or diagnosis box will then make the
            // query ask for input.
            this.m_dtpBeginDate.Value = DateTime.Now;
            this.m_dtpEndDate.Value = DateTime.Now;
            this.m_cboCheckCategory.Text = "";
            this.m_txtDept.Text = "";
            this.m_txtCheckNo.Text = "";
            this.m_txtCheckPart.Text = "";
            this.m_txtName.Text = "";
            this.m_txtInpatientNo.Text = "";
            this.textBox1.Text = "";
         
       
        }

        private void frmPacsBookingQuery_Load(object sender, EventArgs e)
        {
            // Modalities load first so that m_lstType is filled before any category selection; the
            // part list starts unfiltered, requested with an empty type ID.
            m_mthLoadModality();
            m_mthLoadDeptList();
            m_mthLoadCheckPart(string.Empty);
        }

        //加载科室信息
        private void m_mthLoadDeptList()
        {
            DataTable dtbResult = null;
            long lngRes = 0;
            Inf_clsPACS_QuerySvc objPacsQuerySVC = clsServiceProxyFactory.Create<Inf_clsPACS_QuerySvc>();

            // Columns and data binding are set only when the call returns a positive result and a
            // table; otherwise the picker gets no data.
            lngRes = objPacsQuerySVC.m_lngGetdeptdescData(null, out dtbResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            if (lngRes > 0)
            {
                if (dtbResult != null)
                {
                    m_txtDept.Columns.AddRange(new ctlTextBoxItemSelected.TextBoxFilterColumn[]
                    {
                        new ctlTextBoxItemSelected.TextBoxFilterColumn("deptname_vchr","部门名称",80),
                        new ctlTextBoxItemSelected.TextBoxFilterColumn("code_vchr","编码",20)
                    });
                    m_txtDept.ValueMember = "deptid_chr";
                    m_txtDept.DataSource = dtbResult;
                }
            }
        }

        //加载检查部位
        private void m_mthLoadCheckPart(string p_strTypeID)
        {
            DataTable dtbResult = null;
            Inf_clsPACS_QuerySvc objPacsQuerySVC = clsServiceProxyFactory.Create<Inf_clsPACS_QuerySvc>();
            // The return code is not checked; only a non-null table leads to binding. Called on
            // load with an empty string and again on each modality change with that modality's
            // mapped value.
            objPacsQuerySVC.m_lngGetAllCheckPart(p_strTypeID, out dtbResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            if (dtbResult != null)
            {
                m_txtCheckPart.Columns.AddRange(new ctlTextBoxItemSelected.TextBoxFilterColumn[]
                {
                    new ctlTextBoxItemSelected.TextBoxFilterColumn("partname","部位名称",80),
                     new ctlTextBoxItemSelected.TextBoxFilterColumn("partid","部位ID",20)
                });
                m_txtCheckPart.ValueMember = "partid";
                m_txtCheckPart.DataSource = dtbResult;
            }
        }

        private void m_mthLoadModality()
        {
            Inf_clsPacsBaseQuerySvc queryProxy = clsServiceProxyFactory.Create<Inf_clsPacsBaseQuerySvc>();

            string strOutType1 = string.Empty;
            string strOutType2 = string.Empty;

            // Reads the module's configured types; only the second output, a comma-separated list,
            // is used.
            queryProxy.m_lngGetModuleInfo("0001", ref strOutType1, ref strOutType2, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            string[] arrType = null;

            if (!string.IsNullOrEmpty(strOutType2))
            {
                arrType = strOutType2.Split(',');
            }

            string strModalityID = string.Empty;
            string strModalityName = string.Empty;

            // With no module types configured arrType stays null and no type is added (as in the main form).
            foreach (var strType in arrType ?? new string[0])
            {
                // Each type is resolved to an ID and name pair; the ID becomes a combo item and a
                // key of m_lstType, and the name is appended to m_strAllType.
                queryProxy.m_lngGetModalityInfo(strType, ref strModalityID, ref strModalityName, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                m_lstType.Add(strModalityID, strModalityName);
                this.m_strAllType = this.m_strAllType + strModalityName + ",";
                this.m_cboCheckCategory.Items.Add(strModalityID);
            }

            // Removes the single trailing comma left by the loop; with no types the string stays
            // empty.
            if (this.m_strAllType.EndsWith(","))
            {
                this.m_strAllType = this.m_strAllType.Remove(this.m_strAllType.Length - 1, 1);
            }
        }

        /// <summary>
        /// 触发检查类型下拉框事件
        /// </summary>
        private void m_cboCheckCategory_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With no selection there is no key to look up, so nothing is reloaded.
            if ((this.m_cboCheckCategory.SelectedIndex == -1))
            {
                return;
            }
            // Reloads the part list with the value that m_lstType maps the selected ID to.
            m_mthLoadCheckPart(m_lstType[m_cboCheckCategory.Text]);
        }

        private void m_cboCheckPart_SelectedIndexChanged(object sender, EventArgs e)
        {
            if ((this.m_cboCheckCategory.SelectedIndex == -1))
            {
                MessageBox.Show("先选择检查类别");
                return;
            }
        }

        private void m_dtpBeginDate_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter moves focus to the query button rather than running the query; the KeyPress
            // handlers below follow the same pattern.
            if (e.KeyChar == '\r')
                cmdQuery.Focus();
        }

        private void m_dtpEndDate_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
                cmdQuery.Focus();
        }

        private void m_cboCheckCategory_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
                cmdQuery.Focus();
        }

        private void m_txtName_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
                cmdQuery.Focus();
        }

        private void m_txtCheckNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
                cmdQuery.Focus();
        }
        private void m_cboCheckPart_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
                cmdQuery.Focus();
        }
        private void m_ctlDept_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
                cmdQuery.Focus();
        }
        private void m_txtInpatientNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
                cmdQuery.Focus();

           
        }

       

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            // The diagnosis text box follows the same enable-and-focus pattern; cmdQuery_Click
            // reads it only while this box is checked.
            if (checkBox1.Checked)    
            {
                textBox1.Enabled = true;
                textBox1.Focus();
            }
            else
            {
                textBox1.Enabled = false;
            }
        }

        private void textBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
                cmdQuery.Focus();
        }

        #region 釋放資源方法

        protected override void Dispose(bool disposing)
        {
            // Components are released only when disposing; base.Dispose runs in every case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region 設計器生成代碼

        /// <summary>
        /// 設計器支持所需的方法 - 不要使用代碼編輯器修改
        /// 此方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_dtpBeginDate = new System.Windows.Forms.DateTimePicker();
            this.m_dtpEndDate = new System.Windows.Forms.DateTimePicker();
            this.m_txtName = new System.Windows.Forms.TextBox();
            this.m_txtCheckNo = new System.Windows.Forms.TextBox();
            this.m_ckbCheckDate = new System.Windows.Forms.CheckBox();
            this.m_cboCheckCategory = new System.Windows.Forms.ComboBox();
            this.cmdCancle = new PinkieControls.ButtonXP();
            this.cmdQuery = new PinkieControls.ButtonXP();
            this.cmdclear = new PinkieControls.ButtonXP();
            this.m_ckbCheckPart = new System.Windows.Forms.CheckBox();
            this.m_ckbpatientname = new System.Windows.Forms.CheckBox();
            this.m_ckbCheckNo = new System.Windows.Forms.CheckBox();
            this.m_ckbCheckCategory = new System.Windows.Forms.CheckBox();
            this.m_txtInpatientNo = new System.Windows.Forms.TextBox();
            this.m_ckbdept = new System.Windows.Forms.CheckBox();
            this.m_ckbinPatientno = new System.Windows.Forms.CheckBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.m_txtCheckPart = new jalmeDor.Base.Control.ctlTextBoxItemSelected();
            this.m_txtDept = new jalmeDor.Base.Control.ctlTextBoxItemSelected();
            this.SuspendLayout();
            // 
            // m_dtpBeginDate
            // 
            this.m_dtpBeginDate.Enabled = false;
            this.m_dtpBeginDate.Location = new System.Drawing.Point(236, 8);
            this.m_dtpBeginDate.Name = "m_dtpBeginDate";
            this.m_dtpBeginDate.Size = new System.Drawing.Size(156, 23);
            this.m_dtpBeginDate.TabIndex = 3;
            this.m_dtpBeginDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_dtpBeginDate_KeyPress);
            // 
            // m_dtpEndDate
            // 
            this.m_dtpEndDate.Enabled = false;
            this.m_dtpEndDate.Location = new System.Drawing.Point(236, 42);
            this.m_dtpEndDate.Name = "m_dtpEndDate";
            this.m_dtpEndDate.Size = new System.Drawing.Size(156, 23);
            this.m_dtpEndDate.TabIndex = 3;
            this.m_dtpEndDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_dtpEndDate_KeyPress);
            // 
            // m_txtName
            // 
            this.m_txtName.Enabled = false;
            this.m_txtName.Location = new System.Drawing.Point(236, 162);
            this.m_txtName.Name = "m_txtName";
            this.m_txtName.Size = new System.Drawing.Size(156, 23);
            this.m_txtName.TabIndex = 6;
            this.m_txtName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_txtName_KeyPress);
            // 
            // m_txtCheckNo
            // 
            this.m_txtCheckNo.Enabled = false;
            this.m_txtCheckNo.Location = new System.Drawing.Point(236, 191);
            this.m_txtCheckNo.Name = "m_txtCheckNo";
            this.m_txtCheckNo.Size = new System.Drawing.Size(156, 23);
            this.m_txtCheckNo.TabIndex = 6;
            this.m_txtCheckNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_txtCheckNo_KeyPress);
            // 
            // m_ckbCheckDate
            // 
            this.m_ckbCheckDate.Location = new System.Drawing.Point(24, 8);
            this.m_ckbCheckDate.Name = "m_ckbCheckDate";
            this.m_ckbCheckDate.Size = new System.Drawing.Size(88, 24);
            this.m_ckbCheckDate.TabIndex = 0;
            this.m_ckbCheckDate.Text = "检查时间";
            this.m_ckbCheckDate.CheckedChanged += new System.EventHandler(this.ckbCheckDate_CheckedChanged);
            // 
            // m_cboCheckCategory
            // 
            this.m_cboCheckCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cboCheckCategory.Enabled = false;
            this.m_cboCheckCategory.Location = new System.Drawing.Point(236, 76);
            this.m_cboCheckCategory.Name = "m_cboCheckCategory";
            this.m_cboCheckCategory.Size = new System.Drawing.Size(156, 22);
            this.m_cboCheckCategory.TabIndex = 9;
            this.m_cboCheckCategory.SelectedIndexChanged += new System.EventHandler(this.m_cboCheckCategory_SelectedIndexChanged);
            this.m_cboCheckCategory.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_cboCheckCategory_KeyPress);
            // 
            // cmdCancle
            // 
            this.cmdCancle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.cmdCancle.DefaultScheme = true;
            this.cmdCancle.DialogResult = System.Windows.Forms.DialogResult.None;
            this.cmdCancle.Hint = "";
            this.cmdCancle.Location = new System.Drawing.Point(288, 320);
            this.cmdCancle.Name = "cmdCancle";
            this.cmdCancle.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.cmdCancle.Size = new System.Drawing.Size(84, 28);
            this.cmdCancle.TabIndex = 70;
            this.cmdCancle.Text = "取  消";
            this.cmdCancle.Click += new System.EventHandler(this.cmdCancle_Click);
            // 
            // cmdQuery
            // 
            this.cmdQuery.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.cmdQuery.DefaultScheme = true;
            this.cmdQuery.DialogResult = System.Windows.Forms.DialogResult.None;
            this.cmdQuery.Hint = "";
            this.cmdQuery.Location = new System.Drawing.Point(32, 320);
            this.cmdQuery.Name = "cmdQuery";
            this.cmdQuery.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.cmdQuery.Size = new System.Drawing.Size(84, 28);
            this.cmdQuery.TabIndex = 50;
            this.cmdQuery.Text = "查询";
            this.cmdQuery.Click += new System.EventHandler(this.cmdQuery_Click);
            // 
            // cmdclear
            // 
            this.cmdclear.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.cmdclear.DefaultScheme = true;
            this.cmdclear.DialogResult = System.Windows.Forms.DialogResult.None;
            this.cmdclear.Hint = "";
            this.cmdclear.Location = new System.Drawing.Point(160, 320);
            this.cmdclear.Name = "cmdclear";
            this.cmdclear.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.cmdclear.Size = new System.Drawing.Size(84, 28);
            this.cmdclear.TabIndex = 60;
            this.cmdclear.Text = "清空";
            this.cmdclear.Click += new System.EventHandler(this.cmdclear_Click);
            // 
            // m_ckbCheckPart
            // 
            this.m_ckbCheckPart.Location = new System.Drawing.Point(24, 104);
            this.m_ckbCheckPart.Name = "m_ckbCheckPart";
            this.m_ckbCheckPart.Size = new System.Drawing.Size(104, 24);
            this.m_ckbCheckPart.TabIndex = 241;
            this.m_ckbCheckPart.Text = "检查部位";
            this.m_ckbCheckPart.CheckedChanged += new System.EventHandler(this.ckbCheckPart_CheckedChanged);
            // 
            // m_ckbpatientname
            // 
            this.m_ckbpatientname.Location = new System.Drawing.Point(24, 162);
            this.m_ckbpatientname.Name = "m_ckbpatientname";
            this.m_ckbpatientname.Size = new System.Drawing.Size(104, 24);
            this.m_ckbpatientname.TabIndex = 242;
            this.m_ckbpatientname.Text = "病人姓名";
            this.m_ckbpatientname.CheckedChanged += new System.EventHandler(this.ckbpatientname_CheckedChanged);
            // 
            // m_ckbCheckNo
            // 
            this.m_ckbCheckNo.Location = new System.Drawing.Point(24, 191);
            this.m_ckbCheckNo.Name = "m_ckbCheckNo";
            this.m_ckbCheckNo.Size = new System.Drawing.Size(104, 24);
            this.m_ckbCheckNo.TabIndex = 243;
            this.m_ckbCheckNo.Text = "检查号";
            this.m_ckbCheckNo.CheckedChanged += new System.EventHandler(this.ckbCheckNo_CheckedChanged);
            // 
            // m_ckbCheckCategory
            // 
            this.m_ckbCheckCategory.Location = new System.Drawing.Point(24, 72);
            this.m_ckbCheckCategory.Name = "m_ckbCheckCategory";
            this.m_ckbCheckCategory.Size = new System.Drawing.Size(104, 24);
            this.m_ckbCheckCategory.TabIndex = 244;
            this.m_ckbCheckCategory.Text = "检查类别";
            this.m_ckbCheckCategory.CheckedChanged += new System.EventHandler(this.ckbCheckCategory_CheckedChanged);
            // 
            // m_txtInpatientNo
            // 
            this.m_txtInpatientNo.Enabled = false;
            this.m_txtInpatientNo.Location = new System.Drawing.Point(236, 220);
            this.m_txtInpatientNo.Name = "m_txtInpatientNo";
            this.m_txtInpatientNo.Size = new System.Drawing.Size(156, 23);
            this.m_txtInpatientNo.TabIndex = 246;
            this.m_txtInpatientNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_txtInpatientNo_KeyPress);
            // 
            // m_ckbdept
            // 
            this.m_ckbdept.Location = new System.Drawing.Point(24, 133);
            this.m_ckbdept.Name = "m_ckbdept";
            this.m_ckbdept.Size = new System.Drawing.Size(104, 24);
            this.m_ckbdept.TabIndex = 247;
            this.m_ckbdept.Text = "送检部门";
            this.m_ckbdept.CheckedChanged += new System.EventHandler(this.m_ckbdept_CheckedChanged);
            // 
            // m_ckbinPatientno
            // 
            this.m_ckbinPatientno.Location = new System.Drawing.Point(24, 220);
            this.m_ckbinPatientno.Name = "m_ckbinPatientno";
            this.m_ckbinPatientno.Size = new System.Drawing.Size(104, 24);
            this.m_ckbinPatientno.TabIndex = 248;
            this.m_ckbinPatientno.Text = "住院号";
            this.m_ckbinPatientno.CheckedChanged += new System.EventHandler(this.m_ckbinPatientno_CheckedChanged);
            // 
            // checkBox1
            // 
            this.checkBox1.Location = new System.Drawing.Point(24, 244);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(201, 42);
            this.checkBox1.TabIndex = 251;
            this.checkBox1.Text = "结果诊断（摄片报告参考意见<模糊查询>）";
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // textBox1
            // 
            this.textBox1.Enabled = false;
            this.textBox1.Location = new System.Drawing.Point(236, 249);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(156, 23);
            this.textBox1.TabIndex = 250;
            this.textBox1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox1_KeyPress);
            // 
            // m_txtCheckPart
            // 
            this.m_txtCheckPart.IsEnterShow = true;
            this.m_txtCheckPart.Location = new System.Drawing.Point(236, 105);
            this.m_txtCheckPart.Name = "m_txtCheckPart";
            this.m_txtCheckPart.m_objTag = null;
            this.m_txtCheckPart.SelectedValue = "";
            this.m_txtCheckPart.Size = new System.Drawing.Size(156, 23);
            this.m_txtCheckPart.TabIndex = 252;
            // 
            // m_txtDept
            // 
            this.m_txtDept.IsEnterShow = true;
            this.m_txtDept.Location = new System.Drawing.Point(236, 134);
            this.m_txtDept.Name = "m_txtDept";
            this.m_txtDept.m_objTag = null;
            this.m_txtDept.SelectedValue = "";
            this.m_txtDept.Size = new System.Drawing.Size(156, 23);
            this.m_txtDept.TabIndex = 253;
            // 
            // frmPacsBookingQuery
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.ClientSize = new System.Drawing.Size(404, 362);
            this.Controls.Add(this.m_txtDept);
            this.Controls.Add(this.m_txtCheckPart);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.m_ckbinPatientno);
            this.Controls.Add(this.m_ckbdept);
            this.Controls.Add(this.m_txtInpatientNo);
            this.Controls.Add(this.cmdclear);
            this.Controls.Add(this.cmdQuery);
            this.Controls.Add(this.cmdCancle);
            this.Controls.Add(this.m_txtName);
            this.Controls.Add(this.m_txtCheckNo);
            this.Controls.Add(this.m_ckbCheckCategory);
            this.Controls.Add(this.m_ckbCheckNo);
            this.Controls.Add(this.m_ckbpatientname);
            this.Controls.Add(this.m_ckbCheckPart);
            this.Controls.Add(this.m_cboCheckCategory);
            this.Controls.Add(this.m_dtpBeginDate);
            this.Controls.Add(this.m_dtpEndDate);
            this.Controls.Add(this.m_ckbCheckDate);
            this.Font = new System.Drawing.Font("宋体", 10.5F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmPacsBookingQuery";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "查询病人";
            this.Load += new System.EventHandler(this.frmPacsBookingQuery_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
