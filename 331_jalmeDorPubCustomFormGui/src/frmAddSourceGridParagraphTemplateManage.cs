/*
 * Lets a user write or edit a paragraph template for one document type: a description, the content
 * text, a department and a paragraph chosen from two combo boxes filled by the service. Each
 * constructor loads both lookup tables through Inf_clsDefaultValueService2 and binds them. The
 * six-argument constructor also sets m_bolSwitch and preloads an existing template's values. The
 * save button checks the inputs and copies them into the m_str fields. It then calls either
 * UpdateparagraphManage or AddparagraphManage, which send those fields to the service and close
 * the form only when it returns 1.
 */
using System;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pub.Template.Gui;
using jalmeDor.Emr.Control;
using jalmeDor.Emr.Base.Gui;


namespace jalmeDor.Pub.CustomForm.Gui
{
    public partial class frmAddSourceGridParagraphTemplateManage : Form
    {

        /// <summary>
        /// These fields carry the values sent to the service. The creator and area fields are
        /// filled by InitializeProperty; the department, paragraph, content and description fields
        /// are filled only by button1_Click just before a save.
        /// </summary>
        private string m_strCreator;                           //创建者   
        private string m_strIDVchr;                           //ID
        private string m_strDept;                                //科室
        private string m_strContent;                             //模板内容
        private string m_strDescription;                       //模板描述/简介
        private string m_strClsFormname;                    //文档类型
        private string m_strParagraphId;                   //段落ID
        private string m_strHjalririaid;                       //院区id

        /// <summary>
        /// Chooses the save path in button1_Click. It is true only in the edit constructor, which
        /// routes saving to UpdateparagraphManage; otherwise AddparagraphManage is used.
        /// </summary>
        private bool m_bolSwitch = false;//false表示新增的时候


        /// <summary>
        /// Kept so the edit constructor can check whether the department combo was bound before
        /// selecting a value in it.
        /// </summary>
        private DataTable m_dtDeptData = null;            //科室信息表
        private DataTable m_dtTemplateData = null;         //段落模板信息表

        /// <summary>
        /// New-template constructor. m_strClsFormname must be set before m_mthLoadTemplateData
        /// runs, because that query filters paragraphs by document type.
        /// </summary>
        public frmAddSourceGridParagraphTemplateManage(string m_strClsformname)
        {
            InitializeComponent();
            m_bolSwitch = false;
            m_strClsFormname = m_strClsformname;               // 记录文档类型
            InitializeProperty();                                              // 初始化一般属性
            m_dtDeptData = m_mthLoadDeptData();                     // 加载科室数据
            // Bind only when rows came back. With an empty table the combo stays unbound with
            // blank text, so its SelectedValue is null and button1_Click refuses to save.
            if (m_dtDeptData.Rows.Count > 0)
            {
                this.ctlComboBox1.DataSource = m_dtDeptData;
                this.ctlComboBox1.DisplayMember = "DEPTNAME_VCHR";
                this.ctlComboBox1.ValueMember = "DEPTID_CHR";
            }
            else
            {
                this.ctlComboBox1.Text = "";
            }


            // The paragraphs offered are those the service returns for this document type and the
            // current hospital area id.
            m_dtTemplateData = m_mthLoadTemplateData();
            if (m_dtTemplateData.Rows.Count > 0)
            {
                this.ctlComboBox2.DataSource = m_dtTemplateData;
                this.ctlComboBox2.DisplayMember = "PARAGRAPHNAME_VCHR";
                this.ctlComboBox2.ValueMember = "PARAGRAPHID_VCHR";

            }
            else
            {
                this.ctlComboBox2.Text = "";
            }
        }

 /// <summary>
 /// Same setup as the one-argument constructor. It then prefills the content box with the given
 /// paragraph text and leaves description, department and paragraph for the user to choose.
 /// </summary>
 public frmAddSourceGridParagraphTemplateManage(string m_strClsformname,string m_strTextParagraph)
        {
            InitializeComponent();
            m_bolSwitch = false;
            m_strClsFormname = m_strClsformname;               // 记录文档类型
            InitializeProperty();                                              // 初始化一般属性
            m_dtDeptData = m_mthLoadDeptData();                     // 加载科室数据
            if (m_dtDeptData.Rows.Count > 0)
            {
                this.ctlComboBox1.DataSource = m_dtDeptData;
                this.ctlComboBox1.DisplayMember = "DEPTNAME_VCHR";
                this.ctlComboBox1.ValueMember = "DEPTID_CHR";
            }
            else
            {
                this.ctlComboBox1.Text = "";
            }


            m_dtTemplateData = m_mthLoadTemplateData();
            if (m_dtTemplateData.Rows.Count > 0)
            {
                this.ctlComboBox2.DataSource = m_dtTemplateData;
                this.ctlComboBox2.DisplayMember = "PARAGRAPHNAME_VCHR";
                this.ctlComboBox2.ValueMember = "PARAGRAPHID_VCHR";

            }
            else
            {
                this.ctlComboBox2.Text = "";
            }
            this.textBox2.Text = m_strTextParagraph;
        }

        /// <summary>
        /// Edit constructor. m_bolSwitch is true, so a save updates the record whose id is
        /// m_strIdVchr. The combos are bound first, so the selections further down are applied to
        /// the loaded lists.
        /// </summary>
        public frmAddSourceGridParagraphTemplateManage(string m_strIdVchr, string m_strParagraphName, string m_strContent, string m_strDescription, string m_strDEPT, string m_strClsformname)
        {
            InitializeComponent();
            m_bolSwitch = true;
            m_strClsFormname = m_strClsformname;
            InitializeProperty();
            m_dtDeptData = m_mthLoadDeptData();
            if (m_dtDeptData.Rows.Count > 0)
            {
                this.ctlComboBox1.DataSource = m_dtDeptData;
                this.ctlComboBox1.DisplayMember = "DEPTNAME_VCHR";
                this.ctlComboBox1.ValueMember = "DEPTID_CHR";
            }
            else
            {
                this.ctlComboBox1.Text = "";
            }

            m_dtTemplateData = m_mthLoadTemplateData();
            if (m_dtTemplateData.Rows.Count > 0)
            {
                this.ctlComboBox2.DataSource = m_dtTemplateData;
                this.ctlComboBox2.DisplayMember = "PARAGRAPHNAME_VCHR";
                this.ctlComboBox2.ValueMember = "PARAGRAPHID_VCHR";

            }
            else
            {
                this.ctlComboBox2.Text = "";
            }

            m_strIDVchr            = m_strIdVchr;
            if (m_dtDeptData.Rows.Count > 0)
            {
                // The department is matched by its DEPTID_CHR value. The paragraph below is
                // matched by its displayed name, since only the name is passed in.
                this.ctlComboBox1.SelectedValue = m_strDEPT;
            }
            if (m_dtTemplateData.Rows.Count > 0)
            {
                this.ctlComboBox2.Text = m_strParagraphName;
            }
            // The description and content boxes are filled even when the lookups returned no rows.
            textBox1.Text          =m_strDescription; 
            textBox2.Text          = m_strContent; 
 
        }
        /// <summary>
        /// init property
        /// </summary>
        public void InitializeProperty()
        {
            // Copies the current employee id and hospital area id from the global session values.
            // Both are sent with every add and update.
            m_strCreator = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;          //创建者   
            m_strHjalririaid = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR; //院区id
        }

        /// <summary>
        /// Asks the service for the department list for the current hospital area and employee. If
        /// the call throws, the error is logged and the method still returns the table variable,
        /// which is the empty table created here unless the service already replaced it. Null is
        /// returned only when the service set the out argument to null.
        /// </summary>
        private DataTable m_mthLoadDeptData()
        {
            long lngRes = 0;
            Inf_clsDefaultValueService2 obj = null;
            DataTable dtbDept = new DataTable();
            try
            {
                obj = clsServiceProxyFactory.Create<Inf_clsDefaultValueService2>();
                lngRes = obj.m_lngGetComboboxlateSG(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR, out dtbDept);
            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError("连接中间件Inf_clsDefaultValueService2)操作异常，" + objEx.Message);
            }
            finally
            {
                if (obj != null)
                {
                    obj = null;
                }
            }

            if (dtbDept != null)
            {
                return dtbDept;
            }
            else
                return null;

        }

        /// <summary>
        /// Same pattern as m_mthLoadDeptData, but it queries paragraph definitions filtered by
        /// hospital area and m_strClsFormname. The constructors bind its PARAGRAPHNAME_VCHR and
        /// PARAGRAPHID_VCHR columns.
        /// </summary>
        private DataTable m_mthLoadTemplateData()
        {
            long lngRes = 0;
            Inf_clsDefaultValueService2 obj = null;
            DataTable dtbTemplate = new DataTable();
            try
            {
                obj = clsServiceProxyFactory.Create<Inf_clsDefaultValueService2>();
                lngRes = obj.m_lngGetParagraphManageSG(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,m_strClsFormname, out dtbTemplate);
            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError("连接中间件Inf_clsDefaultValueService2)操作异常，" + objEx.Message);
            }
            finally
            {
                if (obj != null)
                {
                    obj = null;
                }
            }

            if (dtbTemplate != null)
            {
                return dtbTemplate;
            }
            else
                return null;
        }

        /// <summary>
        /// Wired by the designer but empty; all setup happens in the constructors.
        /// </summary>
        private void frmAddSourceGridParagraphTemplateManage_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Sends the fields filled by button1_Click to the service as a new template. Only a result
        /// of 1 counts as success and closes the form.
        /// </summary>
        public void AddparagraphManage()
        {
            long lngRes = 0;
            Inf_clsDefaultValueService2 obj = null;

            try
            {
                // When the document type is empty or null the service is not called. lngRes then
                // stays 0 and the failure message is shown.
                if ((m_strClsFormname !="")&&(m_strClsFormname !=null))
                {
                    obj = clsServiceProxyFactory.Create<Inf_clsDefaultValueService2>();
                    lngRes = obj.m_lngAddParagraphTemplateSG(m_strParagraphId, m_strDept, m_strClsFormname, m_strContent, m_strCreator, m_strDescription, m_strHjalririaid);

                }
                if (lngRes == 1)
                {
                    this.Close();
                }
                else
                {
                    MessageBox.Show("添加失败");
                }
            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError("连接中间件Inf_clsParagraphTemplateSvc_Modify)操作异常，" + objEx.Message);
            }
            finally
            {
                if (obj != null)
                {
                    obj = null;
                }
            }
        }

        /// <summary>
        /// Same flow as AddparagraphManage, but for an existing template identified by m_strIDVchr,
        /// which only the edit constructor sets.
        /// </summary>
        public void UpdateparagraphManage()
        {
            long lngRes = 0;
            Inf_clsDefaultValueService2 obj = null;
           
            try
            {
                if ((m_strClsFormname != "") && (m_strClsFormname != null))
                {
                    obj = clsServiceProxyFactory.Create<Inf_clsDefaultValueService2>();
                    lngRes = obj.m_lngUpdateParagraphTemplateSG(m_strIDVchr, m_strCreator, m_strDept, m_strContent, m_strDescription,m_strParagraphId,m_strClsFormname,m_strHjalririaid);

                }
                if (lngRes == 1)
                {
                    this.Close();
                }
                else
                {
                    MessageBox.Show("修改失败");
                }
            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError("连接中间件Inf_clsParagraphTemplateSvc_Modify)操作异常，" + objEx.Message);
            }
            finally
            {
                if (obj != null)
                {
                    obj = null;
                }
            }
        }

      

        //保存
        private void button1_Click(object sender, EventArgs e)
        {
            // Checks run in this order: description, content, paragraph, department. The first
            // failure shows its message and nothing is saved; for example, an empty description
            // with filled content reports only the description.
            if (textBox1.Text != "")
            {
                if (textBox2.Text != "")
                {
                    // SelectedValue is null when the combo has no data source. The cast then
                    // yields null, which the next check rejects.
                    m_strParagraphId = (string)ctlComboBox2.SelectedValue;
                    if ((m_strParagraphId != "") && (m_strParagraphId != null))
                    {
                        m_strDept = (string)ctlComboBox1.SelectedValue;
                        if ((m_strDept != "") && (m_strDept != null))
                        {
                            // The field values are copied only after all checks pass, so the save
                            // methods send the values from this click.
                            m_strContent = textBox2.Text;
                            m_strDescription = textBox1.Text;

                            // Choosing Cancel in the confirmation leaves the form open with the
                            // inputs unchanged.
                            if (MessageBox.Show("确认保存", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                            {
                                if(m_bolSwitch)
                                {
                                    
                                    UpdateparagraphManage();
                                }
                                else
                                {

                                    this.AddparagraphManage();

                                }

                            }

                        }
                        else
                        {
                            MessageBox.Show("请选择科室");
                        }
                    }
                    else
                    {
                        MessageBox.Show("请选择段落");
                    }
                }
                else
                {
                    MessageBox.Show("模板内容为空，请输入！");
                }

            }
            else
            {
                MessageBox.Show("模板描述/简介内容为空，请输入！");
            }
        }

        /// <summary>
        /// Repeats the department query of m_mthLoadDeptData with the same arguments and the same
        /// error handling.
        /// </summary>
        private DataTable m_dtLoadCombBox()
        {
            DataTable dataTable = new DataTable();
            long lngRes = 0;
            Inf_clsDefaultValueService2 obj = null;
            try
            {
                obj = clsServiceProxyFactory.Create<Inf_clsDefaultValueService2>();
                lngRes = obj.m_lngGetComboboxlateSG(
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR, out dataTable);
            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError("连接中间件Inf_clsDefaultValueService2)操作异常，" + objEx.Message);
            }
            finally
            {
                if (obj != null)
                {
                    obj = null;
                }
            }

            if (dataTable != null)
            {
                return dataTable;
            }
            else
                return null;

        }
        //取消按钮
        private void button2_Click(object sender, EventArgs e)
        {
            // Closes without saving and without contacting the service.
            this.Close();
        }

        
    }
}
