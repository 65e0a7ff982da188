// 设计器用到的几个对话框: 模板名称与可见范围 frmInputName(frmCustomFormDesign 保存模板),
// 表单打印设置 frmPrintSet(frmSubmitCtlConfig 提交后), 表单类别维护 frmMaintenType(frmSubmitCtlConfig).
// 树中没有这些类; 按它们的调用者与 frmSubmitCtlConfig(同样的可见范围与科室列表)写成.
using System;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.ValueObject;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Pub.CustomForm.Gui
{
    /// <summary>
    /// 模板名称与可见范围(0 个人, 1 全院, 2 科室; 科室可见时所选科室)
    /// </summary>
    public class frmInputName : Form
    {
        private TextBox m_txtName = new TextBox();
        private RadioButton m_rdbPrivate = new RadioButton();
        private RadioButton m_rdbPublic = new RadioButton();
        private RadioButton m_rdbDept = new RadioButton();
        private CheckedListBox m_lstDept = new CheckedListBox();
        private Button m_cmdOK = new Button();
        private Button m_cmdCancel = new Button();
        private jalmeDor.Base.ValueObject.clsDepart_VO[] m_objDeptArr = new jalmeDor.Base.ValueObject.clsDepart_VO[0];

        /// <summary>保存者</summary>
        public string getEmpID { get; set; }
        /// <summary>修改已有模板时的模板ID</summary>
        public string m_StrTemplateID { get; set; }
        /// <summary>模板名称</summary>
        public string strName { get { return m_txtName.Text.Trim(); } }
        /// <summary>可见范围: 0 个人, 1 全院, 2 科室</summary>
        public int m_IntVisbleLevel { get { return m_rdbPrivate.Checked ? 0 : m_rdbPublic.Checked ? 1 : 2; } }
        /// <summary>科室可见时所选科室ID</summary>
        public string[] m_StrDeptArr
        {
            get
            {
                if (!m_rdbDept.Checked) return null;
                string[] strArr = new string[m_lstDept.CheckedIndices.Count];
                for (int i = 0; i < strArr.Length; i++) strArr[i] = m_objDeptArr[m_lstDept.CheckedIndices[i]].m_strDEPTID_CHR;
                return strArr;
            }
        }

        public frmInputName()
        {
            this.Text = "模板名称";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ClientSize = new Size(320, 330);
            Label lbl = new Label();
            lbl.Text = "名称";
            lbl.Location = new Point(10, 14);
            lbl.AutoSize = true;
            m_txtName.Location = new Point(60, 10);
            m_txtName.Width = 245;
            m_rdbPrivate.Text = "个人";
            m_rdbPublic.Text = "全院";
            m_rdbDept.Text = "科室";
            RadioButton[] rdbs = { m_rdbPrivate, m_rdbPublic, m_rdbDept };
            for (int i = 0; i < rdbs.Length; i++)
            {
                rdbs[i].Location = new Point(60 + i * 80, 40);
                rdbs[i].AutoSize = true;
                rdbs[i].CheckedChanged += delegate { m_lstDept.Enabled = m_rdbDept.Checked; };
            }
            m_rdbPrivate.Checked = true;
            m_lstDept.Location = new Point(10, 70);
            m_lstDept.Size = new Size(295, 210);
            m_lstDept.CheckOnClick = true;
            m_lstDept.Enabled = false;
            m_cmdOK.Text = "确定";
            m_cmdOK.Location = new Point(140, 292);
            m_cmdOK.Click += new EventHandler(m_cmdOK_Click);
            m_cmdCancel.Text = "取消";
            m_cmdCancel.Location = new Point(225, 292);
            m_cmdCancel.DialogResult = DialogResult.Cancel;
            this.Controls.AddRange(new Control[] { lbl, m_txtName, m_rdbPrivate, m_rdbPublic, m_rdbDept, m_lstDept, m_cmdOK, m_cmdCancel });
            this.AcceptButton = m_cmdOK;
            this.CancelButton = m_cmdCancel;
            this.Load += new EventHandler(frmInputName_Load);
        }

        private void frmInputName_Load(object sender, EventArgs e)
        {
            Inf_clsCustomFormServ objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsCustomFormServ>();
                objSvc.m_lngGetDeptInfo(null, out m_objDeptArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                new clsLogText().LogError("连接中间件Inf_clsCustomFormServ)操作异常，" + objEx.Message);
            }
            finally
            {
                objSvc = null;
            }
            if (m_objDeptArr == null) m_objDeptArr = new jalmeDor.Base.ValueObject.clsDepart_VO[0];
            m_lstDept.Items.Clear();
            foreach (jalmeDor.Base.ValueObject.clsDepart_VO objDept in m_objDeptArr)
                m_lstDept.Items.Add(objDept.m_strDEPTNAME_VCHR);
        }

        private void m_cmdOK_Click(object sender, EventArgs e)
        {
            if (strName.Length == 0)
            {
                MessageBox.Show("请输入名称！", "提示");
                return;
            }
            if (m_rdbDept.Checked && m_lstDept.CheckedIndices.Count == 0)
            {
                MessageBox.Show("请选择可见的科室！", "提示");
                return;
            }
            this.DialogResult = DialogResult.OK;
        }
    }

    /// <summary>
    /// 表单打印设置: 打印所用的文件与参数(按表单打印键 frmCustomForm_表单号 保存)
    /// </summary>
    public class frmPrintSet : Form
    {
        private string m_strAppFormID;
        private clsCustom_Print_Set m_objPrintSet;
        private TextBox m_txtFileName = new TextBox();
        private TextBox m_txtParameter = new TextBox();
        private Button m_cmdOK = new Button();
        private Button m_cmdCancel = new Button();

        public frmPrintSet(string p_strAppFormID)
        {
            m_strAppFormID = p_strAppFormID;
            this.Text = "打印设置";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ClientSize = new Size(420, 230);
            Label lblFile = new Label();
            lblFile.Text = "打印文件";
            lblFile.Location = new Point(10, 14);
            lblFile.AutoSize = true;
            m_txtFileName.Location = new Point(80, 10);
            m_txtFileName.Width = 330;
            Label lblPara = new Label();
            lblPara.Text = "参数";
            lblPara.Location = new Point(10, 44);
            lblPara.AutoSize = true;
            m_txtParameter.Location = new Point(80, 40);
            m_txtParameter.Size = new Size(330, 140);
            m_txtParameter.Multiline = true;
            m_txtParameter.ScrollBars = ScrollBars.Vertical;
            m_cmdOK.Text = "确定";
            m_cmdOK.Location = new Point(250, 195);
            m_cmdOK.Click += new EventHandler(m_cmdOK_Click);
            m_cmdCancel.Text = "取消";
            m_cmdCancel.Location = new Point(335, 195);
            m_cmdCancel.DialogResult = DialogResult.Cancel;
            this.Controls.AddRange(new Control[] { lblFile, m_txtFileName, lblPara, m_txtParameter, m_cmdOK, m_cmdCancel });
            this.CancelButton = m_cmdCancel;
            this.Load += new EventHandler(frmPrintSet_Load);
        }

        private void frmPrintSet_Load(object sender, EventArgs e)
        {
            Inf_clsCustomPrintSetServ objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsCustomPrintSetServ>();
                objSvc.m_lngGetCustomPrintSet(m_strAppFormID, out m_objPrintSet);
            }
            catch (Exception objEx)
            {
                new clsLogText().LogError("连接中间件Inf_clsCustomPrintSetServ)操作异常，" + objEx.Message);
            }
            finally
            {
                objSvc = null;
            }
            if (m_objPrintSet != null)
            {
                m_txtFileName.Text = m_objPrintSet.m_strFileName;
                m_txtParameter.Text = m_objPrintSet.m_strParameterXML;
            }
        }

        private void m_cmdOK_Click(object sender, EventArgs e)
        {
            bool blnNew = m_objPrintSet == null;
            clsCustom_Print_Set objSet = blnNew ? new clsCustom_Print_Set() : m_objPrintSet;
            objSet.m_strAppForm_ID = m_strAppFormID;
            objSet.m_strFileName = m_txtFileName.Text.Trim();
            objSet.m_strParameterXML = m_txtParameter.Text;
            long lngRes = 0;
            Inf_clsCustomPrintSetServ_modify objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsCustomPrintSetServ_modify>();
                lngRes = blnNew ? objSvc.m_lngAddCustomPrintSet(objSet) : objSvc.m_lngUpdateCustomPrintSet(objSet);
            }
            catch (Exception objEx)
            {
                new clsLogText().LogError("连接中间件Inf_clsCustomPrintSetServ_modify)操作异常，" + objEx.Message);
            }
            finally
            {
                objSvc = null;
            }
            if (lngRes > 0)
            {
                m_objPrintSet = objSet;
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                MessageBox.Show("保存打印设置失败！", "提示");
            }
        }
    }

    /// <summary>
    /// 表单类别维护: 类别树上新增(为选中类别的子类)、改名、删除
    /// </summary>
    public class frmMaintenType : Form
    {
        private TreeView m_trvType = new TreeView();
        private TextBox m_txtTypeName = new TextBox();
        private Button m_cmdAdd = new Button();
        private Button m_cmdRename = new Button();
        private Button m_cmdDelete = new Button();
        private Button m_cmdClose = new Button();
        private bool m_blnChanged = false;

        public frmMaintenType()
        {
            this.Text = "表单类别维护";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ClientSize = new Size(420, 360);
            m_trvType.Location = new Point(10, 10);
            m_trvType.Size = new Size(250, 340);
            m_trvType.HideSelection = false;
            m_trvType.AfterSelect += delegate { m_txtTypeName.Text = m_trvType.SelectedNode == null ? "" : m_trvType.SelectedNode.Text; };
            m_txtTypeName.Location = new Point(270, 10);
            m_txtTypeName.Width = 140;
            Button[] cmds = { m_cmdAdd, m_cmdRename, m_cmdDelete, m_cmdClose };
            string[] strTexts = { "新增子类", "改名", "删除", "关闭" };
            for (int i = 0; i < cmds.Length; i++)
            {
                cmds[i].Text = strTexts[i];
                cmds[i].Location = new Point(270, 45 + i * 35);
                cmds[i].Width = 140;
            }
            m_cmdAdd.Click += new EventHandler(m_cmdAdd_Click);
            m_cmdRename.Click += new EventHandler(m_cmdRename_Click);
            m_cmdDelete.Click += new EventHandler(m_cmdDelete_Click);
            m_cmdClose.Click += delegate { this.DialogResult = m_blnChanged ? DialogResult.OK : DialogResult.Cancel; };
            this.Controls.AddRange(new Control[] { m_trvType, m_txtTypeName, m_cmdAdd, m_cmdRename, m_cmdDelete, m_cmdClose });
            this.Load += delegate { m_mthLoad(); };
        }

        private void m_mthLoad()
        {
            new clsCustomPublicFuntion().m_mthLoadType(m_trvType);
            m_trvType.ExpandAll();
        }

        private string m_strHjalririaID { get { return clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR; } }

        private void m_cmdAdd_Click(object sender, EventArgs e)
        {
            string strName = m_txtTypeName.Text.Trim();
            if (strName.Length == 0)
                return;
            clsCustom_Type objParent = m_trvType.SelectedNode == null ? null : m_trvType.SelectedNode.Tag as clsCustom_Type;
            clsCustom_Type objType = new clsCustom_Type();
            objType.m_intParentID = objParent == null ? 0 : objParent.m_intTypeID;
            objType.m_strTypeName = strName;
            objType.m_strCreateID = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpNo;
            long lngRes = m_lngCall(delegate (Inf_clsCustomFormServ objSvc) { return objSvc.m_lngAddType(ref objType, m_strHjalririaID); });
            if (lngRes > 0) { m_blnChanged = true; m_mthLoad(); }
        }

        private void m_cmdRename_Click(object sender, EventArgs e)
        {
            clsCustom_Type objType = m_trvType.SelectedNode == null ? null : m_trvType.SelectedNode.Tag as clsCustom_Type;
            string strName = m_txtTypeName.Text.Trim();
            if (objType == null || strName.Length == 0)
                return;
            objType.m_strTypeName = strName;
            long lngRes = m_lngCall(delegate (Inf_clsCustomFormServ objSvc) { return objSvc.m_lngUpdateType(objType, m_strHjalririaID); });
            if (lngRes > 0) { m_blnChanged = true; m_mthLoad(); }
        }

        private void m_cmdDelete_Click(object sender, EventArgs e)
        {
            clsCustom_Type objType = m_trvType.SelectedNode == null ? null : m_trvType.SelectedNode.Tag as clsCustom_Type;
            if (objType == null)
                return;
            int intTypes = 0, intSubmits = 0;
            m_lngCall(delegate (Inf_clsCustomFormServ objSvc) { return objSvc.m_lngCheckChildType(objType.m_intTypeID, out intTypes, out intSubmits, m_strHjalririaID); });
            if (intTypes > 0 || intSubmits > 0)
            {
                MessageBox.Show("该类别下还有子类别或表单，不能删除！", "提示");
                return;
            }
            if (MessageBox.Show("确定删除类别“" + objType.m_strTypeName + "”吗？", "提示", MessageBoxButtons.YesNo) != DialogResult.Yes)
                return;
            long lngRes = m_lngCall(delegate (Inf_clsCustomFormServ objSvc) { return objSvc.m_lngDeleteType(objType.m_intTypeID, m_strHjalririaID); });
            if (lngRes > 0) { m_blnChanged = true; m_mthLoad(); }
        }

        private long m_lngCall(Func<Inf_clsCustomFormServ, long> p_fnCall)
        {
            try
            {
                return p_fnCall(clsServiceProxyFactory.Create<Inf_clsCustomFormServ>());
            }
            catch (Exception objEx)
            {
                new clsLogText().LogError("连接中间件Inf_clsCustomFormServ)操作异常，" + objEx.Message);
                return 0;
            }
        }
    }
}
