/*
 * Shows a patient's record fields as a tree and builds a text from them. Each leaf the user
 * double-clicks either inserts a bracketed placeholder (template mode) or the real value (value
 * mode). The two-argument constructor loads the patient through reflection, then m_mthFillTree
 * adds fixed field groups and groups filled from clsDataShareToolDomain queries. Record objects go
 * into the Tag of each record node, and leaves carry a category string in their own Tag. The
 * double-click handler picks a branch by that string and reads the matching field from the
 * parent's Tag, or hands a placeholder to clsDataShareReplace. The "专科病历" branch loads lazily from
 * the medical-record service and keeps each created leaf in m_hasMenuItems.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using jalmeDor.Emr.ValueObject;
using jalmeDor.Emr.IWcf;
using Microsoft.CSharp.RuntimeBinder;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;
using System.Reflection;


namespace jalmeDor.Emr.DataEngine.Gui
{
    /// <summary>
    /// frmDataShareTool 的摘要说明。
    /// </summary>
    public class frmDataShareTool : System.Windows.Forms.Form
    {
        /// <summary>
        /// Maps each leaf node created for a specialty-record item to the clsInpatMedRec_Type_Item
        /// it came from. Keys are always freshly created nodes, so Hashtable.Add never sees a
        /// duplicate key. The double-click handler's generic branch checks this table to choose
        /// between an item placeholder and a "[group--leaf]" placeholder.
        /// </summary>
        Hashtable m_hasMenuItems = new Hashtable();

        /// <summary>
        /// The designer sets PathSeparator to "&gt;&gt;". FullPath therefore joins node texts with
        /// "&gt;&gt;", which the path matching in m_mthAddNodeItem and m_trnFindNode depends on.
        /// </summary>
        private System.Windows.Forms.TreeView m_trvDataShare;
        /// <summary>
        /// Filled from the result box only by the OK button; m_mthShowDataShareTool reads it after
        /// the dialog returns OK.
        /// </summary>
        public string m_strResult = string.Empty;
        /// <summary>
        /// Null until the "专科病历" node is first expanded. m_strGetTypeName searches it to turn a
        /// type ID back into a display name.
        /// </summary>
        private jalmeDor.Emr.ValueObject.clsInpatMedRec_Type[] m_objType_DeptArr;

        /// <summary>
        /// Labels for the top-level groups, picked by index in m_mthFillTree. The index is not the
        /// display order: for example, index 2 is added after index 22 and index 21 exists only in
        /// the eye build. Several labels also equal the Tag strings stamped on leaves, which the
        /// double-click branches compare against.
        /// </summary>
        private string[] m_strOtherType = new string[]{"病人","住院病历","手术记录单","出院记录","首次病程记录","病程记录","交班记录",
                                                         "接班记录","转出记录","转入记录","阶段小结","查房记录","病例讨论","术前讨论",
                                                         "死亡病例讨论","死亡记录","抢救记录","手术后病程记录","术前小结","会诊记录","中医科首次病程记录",
                                                         "眼科住院病历","住院病案首页"};
        private System.Windows.Forms.ToolTip ttpMain = new System.Windows.Forms.ToolTip();
        private System.Windows.Forms.RadioButton m_rdbGetTemplate;
        private System.Windows.Forms.RadioButton m_rdbGetValue;
        private System.Windows.Forms.GroupBox m_grpGetValueType;
        /// <summary>
        /// Filled through the out parameter in m_mthInitCurrentPatient. Its REGISTERID is passed to
        /// every domain query and every replacement call. It stays null when the constructor
        /// returns early on an empty register ID.
        /// </summary>
        private jalmeDor.Emr.ValueObject.clsEmrPatient_VO objPatient;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.RichTextBox m_txtDataResult;
        private System.Windows.Forms.GroupBox m_grp1;
        private System.Windows.Forms.Button m_btnCancel;
        private System.Windows.Forms.Button m_btnOk;
        internal System.Windows.Forms.Label m_lblPatientName;
        /// <summary>
        /// Set only by m_mthShowEMRData. It makes AfterSelect run the double-click logic, and makes
        /// each pick replace the whole result text instead of inserting at the caret.
        /// </summary>
        private bool m_blnIsFromExternal = false;
        /// <summary>
        /// Reallocated to the full item count on each specialty expansion. Only slots whose item
        /// type passes the filter in m_mthSetShareChildItem are written.
        /// </summary>
        private jalmeDor.Emr.ValueObject.clsInpatMedRec_Type_Item[] m_objType_ItemArr1;
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Builds only the controls. No patient is loaded and the tree stays empty until the
        /// two-argument constructor fills it.
        /// </summary>
        public frmDataShareTool()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
        }


        /// <summary>
        /// The patient must be loaded before the label and the tree, because every query in
        /// m_mthFillTree reads objPatient.m_strREGISTERID_CHR.
        /// </summary>
        public frmDataShareTool(string p_strRegisterID,bool p_blnIsGetTemalate):this()
        {
            // A null or empty register ID leaves a form with controls but an empty tree and a null
            // objPatient.
            if (string.IsNullOrEmpty(p_strRegisterID))
            {
                return;
            }
            m_mthInitCurrentPatient(p_strRegisterID);
            // Appends the surname to the label's fixed "病人姓名:" prefix. The label is hidden unless
            // m_mthShowEMRData makes it visible.
            m_lblPatientName.Text += objPatient.m_strLASTNAME_VCHR;
            // Exactly one radio button ends up checked. "Template" means the double-click inserts
            // placeholders, and "value" means it inserts resolved data.
            m_rdbGetTemplate.Checked = p_blnIsGetTemalate;
            m_rdbGetValue.Checked = !p_blnIsGetTemalate;
            // Runs last, after the patient and the mode are set, so the database-backed groups can
            // query by the patient's register ID.
            m_mthFillTree();
        }


        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // The designer container is disposed only on an explicit dispose; base disposal runs
            // in both cases.
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDataShareTool));
            this.m_trvDataShare = new System.Windows.Forms.TreeView();
            this.m_rdbGetTemplate = new System.Windows.Forms.RadioButton();
            this.m_rdbGetValue = new System.Windows.Forms.RadioButton();
            this.m_grpGetValueType = new System.Windows.Forms.GroupBox();
            this.m_grp1 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.m_txtDataResult = new System.Windows.Forms.RichTextBox();
            this.m_btnCancel = new System.Windows.Forms.Button();
            this.m_btnOk = new System.Windows.Forms.Button();
            this.m_lblPatientName = new System.Windows.Forms.Label();
            this.m_grpGetValueType.SuspendLayout();
            this.m_grp1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_trvDataShare
            // 
            this.m_trvDataShare.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_trvDataShare.Location = new System.Drawing.Point(9, 16);
            this.m_trvDataShare.Name = "m_trvDataShare";
            this.m_trvDataShare.PathSeparator = ">>";
            this.m_trvDataShare.Size = new System.Drawing.Size(327, 524);
            this.m_trvDataShare.TabIndex = 0;
            this.m_trvDataShare.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.m_trvDataShare_BeforeExpand);
            this.m_trvDataShare.DoubleClick += new System.EventHandler(this.m_trvDataShare_DoubleClick);
            this.m_trvDataShare.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.m_trvDataShare_AfterSelect);
            this.m_trvDataShare.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_trvDataShare_MouseMove);
            // 
            // m_rdbGetTemplate
            // 
            this.m_rdbGetTemplate.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_rdbGetTemplate.Location = new System.Drawing.Point(8, 25);
            this.m_rdbGetTemplate.Name = "m_rdbGetTemplate";
            this.m_rdbGetTemplate.Size = new System.Drawing.Size(112, 24);
            this.m_rdbGetTemplate.TabIndex = 5;
            this.m_rdbGetTemplate.Text = "智能嵌入";
            // 
            // m_rdbGetValue
            // 
            this.m_rdbGetValue.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_rdbGetValue.Location = new System.Drawing.Point(136, 24);
            this.m_rdbGetValue.Name = "m_rdbGetValue";
            this.m_rdbGetValue.Size = new System.Drawing.Size(96, 24);
            this.m_rdbGetValue.TabIndex = 6;
            this.m_rdbGetValue.Text = "直接嵌入";
            // 
            // m_grpGetValueType
            // 
            this.m_grpGetValueType.Controls.Add(this.m_lblPatientName);
            this.m_grpGetValueType.Controls.Add(this.m_rdbGetValue);
            this.m_grpGetValueType.Controls.Add(this.m_rdbGetTemplate);
            this.m_grpGetValueType.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_grpGetValueType.Location = new System.Drawing.Point(359, 8);
            this.m_grpGetValueType.Name = "m_grpGetValueType";
            this.m_grpGetValueType.Size = new System.Drawing.Size(421, 56);
            this.m_grpGetValueType.TabIndex = 7;
            this.m_grpGetValueType.TabStop = false;
            this.m_grpGetValueType.Text = "方式";
            // 
            // m_grp1
            // 
            this.m_grp1.Controls.Add(this.m_trvDataShare);
            this.m_grp1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_grp1.Location = new System.Drawing.Point(6, 8);
            this.m_grp1.Name = "m_grp1";
            this.m_grp1.Size = new System.Drawing.Size(344, 546);
            this.m_grp1.TabIndex = 9;
            this.m_grp1.TabStop = false;
            this.m_grp1.Text = "项目";
            // 
            // groupBox3
            // 
            this.groupBox3.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox3.Location = new System.Drawing.Point(368, 232);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(8, 8);
            this.groupBox3.TabIndex = 11;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "groupBox3";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.m_txtDataResult);
            this.groupBox4.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox4.Location = new System.Drawing.Point(359, 79);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(421, 437);
            this.groupBox4.TabIndex = 12;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "结果";
            // 
            // m_txtDataResult
            // 
            this.m_txtDataResult.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.m_txtDataResult.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtDataResult.Location = new System.Drawing.Point(11, 24);
            this.m_txtDataResult.Name = "m_txtDataResult";
            this.m_txtDataResult.Size = new System.Drawing.Size(404, 407);
            this.m_txtDataResult.TabIndex = 9;
            this.m_txtDataResult.Text = "";
            // 
            // m_btnCancel
            // 
            this.m_btnCancel.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_btnCancel.Location = new System.Drawing.Point(600, 522);
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.Size = new System.Drawing.Size(80, 32);
            this.m_btnCancel.TabIndex = 507;
            this.m_btnCancel.Text = "取消";
            this.m_btnCancel.Click += new System.EventHandler(this.m_btnCancel_Click);
            // 
            // m_btnOk
            // 
            this.m_btnOk.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_btnOk.Location = new System.Drawing.Point(480, 522);
            this.m_btnOk.Name = "m_btnOk";
            this.m_btnOk.Size = new System.Drawing.Size(80, 32);
            this.m_btnOk.TabIndex = 506;
            this.m_btnOk.Text = "确定";
            this.m_btnOk.Click += new System.EventHandler(this.m_btnOk_Click);
            // 
            // m_lblPatientName
            // 
            this.m_lblPatientName.AutoSize = true;
            this.m_lblPatientName.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_lblPatientName.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.m_lblPatientName.Location = new System.Drawing.Point(238, 29);
            this.m_lblPatientName.Name = "m_lblPatientName";
            this.m_lblPatientName.Size = new System.Drawing.Size(70, 14);
            this.m_lblPatientName.TabIndex = 509;
            this.m_lblPatientName.Text = "病人姓名:";
            this.m_lblPatientName.Visible = false;
            // 
            // frmDataShareTool
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(792, 566);
            this.Controls.Add(this.m_btnCancel);
            this.Controls.Add(this.m_btnOk);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.m_grp1);
            this.Controls.Add(this.m_grpGetValueType);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDataShareTool";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "数据引擎";
            this.TopMost = true;
            this.m_grpGetValueType.ResumeLayout(false);
            this.m_grpGetValueType.PerformLayout();
            this.m_grp1.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        /// <summary>
        /// Loads Emr.PatientManage.Gui.dll by path from the application's startup folder and
        /// creates the named class from it. The method is then called through dynamic, so its name
        /// and signature are resolved only at run time. Assembly.CreateInstance returns null when
        /// the type is not found, and the dynamic call on null then throws a
        /// RuntimeBinderException.
        /// </summary>
        private  void m_mthInitCurrentPatient( string p_strRegisterID)
        {
            Assembly tmpAssembly = Assembly.LoadFrom(Application.StartupPath +@"\Emr.PatientManage.Gui.dll");
            dynamic tmpControl = tmpAssembly.CreateInstance(@"jalmeDor.Emr.PatientManage.Gui.clsHjalririaManagerDomain");
            // The out argument writes straight into the objPatient field, which the constructor
            // reads right after this returns.
            tmpControl.m_lngGetPatientInfoDetail(p_strRegisterID,out objPatient);
        }

        /// <summary>
        /// The m_mthAdd* helpers all follow one pattern: one child per label, each stamped with a
        /// fixed category string in its Tag. The double-click handler compares that string to pick
        /// its branch and then casts the parent's Tag to the matching record type. Here, leaves are
        /// tagged for consultation records, whose parent Tag is stuConsultation.
        /// </summary>
        private void m_mthAddConsultation(TreeNode p_trvNode, string[] p_strValue)
        {
            for (int i = 0; i < p_strValue.Length; i++)
            {
                TreeNode item = p_trvNode.Nodes.Add(p_strValue[i]);
                item.Tag = "会诊记录";
            }
        }

        /// <summary>
        /// Leaves under a GD operation record node; their parent Tag is stuOperationRecord_GDValue.
        /// </summary>
        private void m_mthAddOperationValue(TreeNode p_trvNode, string[] p_strValue)
        {
            for (int i = 0; i < p_strValue.Length; i++)
            {
                TreeNode item = p_trvNode.Nodes.Add(p_strValue[i]);
                item.Tag = "手术记录单";
            }
        }

        /// <summary>
        /// Unlike the other helpers, this one leaves Tag null. Those leaves fall through to the
        /// generic branch, which builds "[parent text--leaf text]" and, in value mode, resolves it
        /// through clsDataShareReplace.
        /// </summary>
        private void m_mthAddOther(TreeNode p_trvNode,string[] p_strValue)
        {
            for (int i = 0; i < p_strValue.Length; i++)
            {
                p_trvNode.Nodes.Add(p_strValue[i]);
            }
        }

        /// <summary>
        /// Leaves under a disease-course record node; their parent Tag is stuDiseaseType.
        /// </summary>
        private void m_mthAdDiease(TreeNode p_trvNode, string[] p_strValue)
        {
            for (int i = 0; i < p_strValue.Length; i++)
            {
                TreeNode item = p_trvNode.Nodes.Add(p_strValue[i]);
                item.Tag = "病程记录";
            }
        }

        /// <summary>
        /// Leaves under a ward-round record node; their parent Tag is stuCheckRoomInfoShare.
        /// </summary>
        private void m_mthAdCheckRoom(TreeNode p_trvNode, string[] p_strValue)
        {
            for (int i = 0; i < p_strValue.Length; i++)
            {
                TreeNode item = p_trvNode.Nodes.Add(p_strValue[i]);
                item.Tag = "查房记录";
            }
        }
        /// <summary>
        /// Leaves under a post-operative record node; their parent Tag is
        /// strAfterOPRecordInfoShare.
        /// </summary>
        private void m_mthAddAfterOPRecord(TreeNode p_trvNode, string[] p_strValue)
        {
            for (int i = 0; i < p_strValue.Length; i++)
            {
                TreeNode item = p_trvNode.Nodes.Add(p_strValue[i]);
                item.Tag = "手术后病程记录";
            }
        }
        /// <summary>
        /// Leaves under a pre-operative summary node; their parent Tag is strSummaryBeforeOP.
        /// </summary>
        private void m_mthAddSummaryBeforeOP(TreeNode p_trvNode, string[] p_strValue)
        {
            for (int i = 0; i < p_strValue.Length; i++)
            {
                TreeNode item = p_trvNode.Nodes.Add(p_strValue[i]);
                item.Tag = "术前小结";
            }
        }
        /// <summary>
        /// Leaves under one front-page diagnosis; their parent Tag is
        /// clsInHjalririaMainRecord_Diagnosis.
        /// </summary>
        private void m_mthAddDiagnosis(TreeNode p_trvNode, string[] p_strValue)
        {
            for (int i = 0; i < p_strValue.Length; i++)
            {
                TreeNode item = p_trvNode.Nodes.Add(p_strValue[i]);
                item.Tag = "其他诊断";
            }
        }
        /// <summary>
        /// Leaves under one chemotherapy entry; their parent Tag is
        /// clsInHjalririaMainRecord_Chemotherapy.
        /// </summary>
        private void m_mthAddChemotherapy(TreeNode p_trvNode, string[] p_strValue)
        {
            for (int i = 0; i < p_strValue.Length; i++)
            {
                TreeNode item = p_trvNode.Nodes.Add(p_strValue[i]);
                item.Tag = "化疗记录";
            }
        }
        /// <summary>
        /// Leaves under one baby entry; their parent Tag is clsInHjalririaMainRecord_Baby.
        /// </summary>
        private void m_mthAddBaby(TreeNode p_trvNode, string[] p_strValue)
        {
            for (int i = 0; i < p_strValue.Length; i++)
            {
                TreeNode item = p_trvNode.Nodes.Add(p_strValue[i]);
                item.Tag = "产科记录";
            }
        }
        /// <summary>
        /// Leaves under one front-page operation entry; their parent Tag is
        /// clsInHjalririaMainRecord_Operation.
        /// </summary>
        private void m_mthAddOperation(TreeNode p_trvNode, string[] p_strValue)
        {
            for (int i = 0; i < p_strValue.Length; i++)
            {
                TreeNode item = p_trvNode.Nodes.Add(p_strValue[i]);
                item.Tag = "手术记录";
            }
        }
        /// <summary>
        /// Leaves tagged for the stay section. Their parent Tag is either the transfer-department
        /// instance or a TransInfo, depending on where they sit.
        /// </summary>
        private void m_mthAddTrans(TreeNode p_trvNode, string[] p_strValue)
        {
            for (int i = 0; i < p_strValue.Length; i++)
            {
                TreeNode item = p_trvNode.Nodes.Add(p_strValue[i]);
                item.Tag = "住院情况";
            }
        }

        /// <summary>
        /// Builds the whole tree top-down in display order. Groups come in three kinds: fixed label
        /// lists, lists that depend on the hjalriria setting or the eye build, and groups that
        /// appear only when a clsDataShareToolDomain query returns a non-null, non-empty array. The
        /// last group is always the lazily loaded "专科病历".
        /// </summary>
        private void m_mthFillTree(){
            // Patient basics, as untagged leaves resolved by the generic "[病人--label]" path.
            TreeNode tmpPatientTree = m_trvDataShare.Nodes.Add(m_strOtherType[0]);
            m_mthAddOther(tmpPatientTree, new string[] {"姓名","性别","年龄","籍贯","地址","科室","病区","床号","住院号","入院时间"});
            // The admission-record group is always added; only its leaf list varies with the
            // setting below.
            tmpPatientTree = m_trvDataShare.Nodes.Add(m_strOtherType[1]);
            // These hjalririas get the 初步诊断/诊断/最后诊断 items instead of the single 入院诊断 item.
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == Base.Global.Data.enmHjalriria.M_YBY || clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == Base.Global.Data.enmHjalriria.S_ZSY)
            {
                m_mthAddOther(tmpPatientTree, new string[] {"主诉","现病史","既往史","个人史","婚姻史","月经生育史","家族史","体温","脉搏","呼吸",
                                                           "血压","体格检查","专科检查","辅助检查","初步诊断","诊断","最后诊断","入院日期"});
            }
            else
            {
                m_mthAddOther(tmpPatientTree, new string[] {"主诉","现病史","既往史","个人史","婚姻史","月经生育史","家族史","体温","脉搏","呼吸",
                                                           "血压","体格检查","专科检查","辅助检查","入院诊断","入院日期"});
            }
            // The eye build adds its own admission group with per-eye fields; these are plain
            // untagged leaves.
            if (clsGlobalValueTool.m_blnDeriveVersionChecking(Base.Global.Data.enmDeriveVersion.EYE))
            {
                tmpPatientTree = m_trvDataShare.Nodes.Add(m_strOtherType[21]);
                m_mthAddOther(tmpPatientTree, new string[] {"主诉","现病史","既往史","个人史","婚姻史","月经生育史","家族史","体温","脉搏","呼吸",
                                                           "血压","体重","体格检查","辅助检查","可靠度","陈述者","文化程度","采集时间","初步诊断","诊断时间",
                                                     "月经初潮","月经经期","月经周期","闭经年龄","末次闭经日期","左眼视力","右眼视力","左眼眼睑","右眼眼睑",
                                                     "左眼泪器","右眼泪器","左眼眼球","右眼眼球","左眼结膜",
                                                     "右眼结膜","左眼角膜","右眼角膜","左眼巩膜",
                                                     "右眼巩膜","左眼前房","右眼前房","左眼虹膜",
                                                     "右眼虹膜","左眼瞳孔","右眼瞳孔","左眼晶体",
            "右眼晶体","左眼玻璃体","右眼玻璃体",
            "左眼眼底","右眼眼底","左眼眼压","右眼眼压"});
            }

            #region 住院病案首页
            // The front-page group exists only for the general hjalriria setting and not in the eye
            // build.
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == Base.Global.Data.enmHjalriria.General && !clsGlobalValueTool.m_blnDeriveVersionChecking(Base.Global.Data.enmDeriveVersion.EYE))
            {
                // Static front-page fields come first, followed by sub-groups filled from separate
                // front-page queries on the same domain object.
                tmpPatientTree = m_trvDataShare.Nodes.Add(m_strOtherType[22]);
                m_mthAddOther(tmpPatientTree, new string[] {"健康卡号","医保卡号","医疗付款方式","联系人姓名","联系人关系","联系人电话","联系人地址","门（急）诊诊断","主要诊断","入院时病情",
                                                           "入院后确诊日期","入院途径","入院病例分型","抢救次数","成功抢救次数","损伤,中毒的外部因素","病理诊断","药物过敏","血型","门诊与出院符合情况",
                                                           "入院与出院符合情况","术前与术后符合情况","临床与病理符合情况","放射与病理符合情况","病案质量","质控日期","阴道分娩情况","器械辅助分娩","离院方式","拟接收医疗机构名称",
                                                           "颅脑损伤患者昏迷时间(入院前)","颅脑损伤患者昏迷时间(入院后)","31天内再住院计划","是否15日内再住院","是否15-31日内再住院","红细胞","血小板","血浆","输血其他","输血反应",
                                                           "输液反应","是否感染病例"});
                TreeNode tmpChildTree;
                // One domain object serves all front-page queries below.
                clsDataShareToolDomain tmpFirstPageObj = new clsDataShareToolDomain();

                clsInHjalririaMainRecord_Diagnosis[] tmpDiagnosis_Arr = null;
                // The status code is stored but not checked. The sub-group is added only when the
                // out array is non-null and non-empty.
                long tmpState = tmpFirstPageObj.m_lngGetAllDiagnosisInfo(objPatient.m_strREGISTERID_CHR, out tmpDiagnosis_Arr);
                if (tmpDiagnosis_Arr != null && tmpDiagnosis_Arr.Length != 0)
                {
                    tmpChildTree = tmpPatientTree.Nodes.Add("其他诊断");
                    for (int j = 0; j < tmpDiagnosis_Arr.Length; j++)
                    {
                        // The label combines the record's open date and sequence ID. The diagnosis
                        // object goes into this node's Tag so that leaf clicks can read it from
                        // Parent.Tag.
                        TreeNode diagnosisTree = tmpChildTree.Nodes.Add("记录时间" + tmpDiagnosis_Arr[j].m_strOPENDATE + "第" + tmpDiagnosis_Arr[j].m_strSEQID + "项诊断");
                        diagnosisTree.Tag = tmpDiagnosis_Arr[j];
                        m_mthAddDiagnosis(diagnosisTree, new string[] { "诊断内容", "ICD码", "入院病情" });
                    }
                }

                // This node is added even when no transfer data comes back; it gets children only
                // when the query returns an object.
                tmpChildTree = tmpPatientTree.Nodes.Add("住院情况");
                clsInHjalririaMainTransDeptInstance tmpTransDept = null;
                tmpState = tmpFirstPageObj.m_lngGetTransDept(objPatient.m_strREGISTERID_CHR, out tmpTransDept);
                if (tmpTransDept != null)
                {
                    // Storing the instance on this node is what lets the admission and discharge
                    // department leaves cast Parent.Tag to it.
                    tmpChildTree.Tag = tmpTransDept;
                    TreeNode transItem = tmpChildTree.Nodes.Add("入院科别");
                    transItem.Tag = "住院情况";
                    transItem = tmpChildTree.Nodes.Add("出院科别");
                    transItem.Tag = "住院情况";
                    transItem = tmpChildTree.Nodes.Add("出院日期");
                    transItem.Tag = "住院情况";
                    // Transfer entries are built only when the target-area name array has items.
                    if (tmpTransDept.m_strTransTargetAreaNameArr != null && tmpTransDept.m_strTransTargetAreaNameArr.Length != 0)
                    {
                        TreeNode transRecordTree = tmpChildTree.Nodes.Add("转科记录");
                        // Zips the three parallel arrays (source department, target department,
                        // date) into one TransInfo per transfer. The count comes from the
                        // target-department name array, and the other two arrays are read at the
                        // same index.
                        int tmpTransCount = tmpTransDept.m_strTransTargetDeptNameArr.Length;
                        clsDataShareToolDomain.TransInfo[] tmpTransInfo_Arr = new clsDataShareToolDomain.TransInfo[tmpTransCount];
                        for (int j = 0; j < tmpTransDept.m_strTransTargetDeptNameArr.Length; j++)
                        {
                            tmpTransInfo_Arr[j].strSourceDept = tmpTransDept.m_strTransSourceDeptNameArr[j];
                            tmpTransInfo_Arr[j].strTargetDept = tmpTransDept.m_strTransTargetDeptNameArr[j];
                            tmpTransInfo_Arr[j].strTransDate = tmpTransDept.m_strTransDeptDateArr[j];
                        }
                        for (int j = 0; j < tmpTransCount; j++)
                        {
                            // Each transfer node holds its TransInfo, so the transfer leaves
                            // tagged for the stay section read department and date from
                            // Parent.Tag.
                            TreeNode transTree = transRecordTree.Nodes.Add("转科时间:" + tmpTransInfo_Arr[j].strTransDate);
                            transTree.Tag = tmpTransInfo_Arr[j];
                            m_mthAddTrans(transTree, new string[] { "转科日期", "转出科室", "转入科室" });
                        }
                    }
                }

                // Staff-role fields are untagged and resolved through the generic placeholder
                // path.
                tmpChildTree = tmpPatientTree.Nodes.Add("人员相关");
                m_mthAddOther(tmpChildTree, new string[] { "门(急)诊医生", "科主任", "主任(副主任)医师", "主治医师", "住院医师", "进修医师", "责任护士", "实习医师", "编码员", "质控医师", "质控护士" });

                clsInHjalririaMainRecord_Operation[] tmpOperation_Arr = null;
                tmpState = tmpFirstPageObj.m_lngGetAllOperationInfo(objPatient.m_strREGISTERID_CHR, out tmpOperation_Arr);
                if (tmpOperation_Arr != null && tmpOperation_Arr.Length != 0)
                {
                    tmpChildTree = tmpPatientTree.Nodes.Add("手术记录");
                    for (int j = 0; j < tmpOperation_Arr.Length; j++)
                    {
                        // Label "手术日期<date>(<operation name>)"; the operation object in Tag backs
                        // every leaf below it.
                        TreeNode operationTree = tmpChildTree.Nodes.Add("手术日期" + tmpOperation_Arr[j].m_strOperationDate + "(" + tmpOperation_Arr[j].m_strOperationName + ")");
                        operationTree.Tag = tmpOperation_Arr[j];
                        m_mthAddOperation(operationTree, new string[] {"手术日期","手术名称","手术编码","择期手术","手术级别","术者","一助","二助","切口愈合","麻醉方式",
                                                                      "麻醉医师","是否二次手术","术中是否实施自体血回输","术中是否实施心肺复苏治疗","手术冰冻与石蜡诊断是否符合",
                                                                      "术前诊断与术后病理诊断是否符合","临床与放射诊断是否符合","超声与病理诊断是否符合","手术后多少小时内停止预防性抗菌药物"});
                    }
                }

                clsInHjalririaMainRecord_Chemotherapy[] tmpChemotherapy_Arr = null;
                tmpState = tmpFirstPageObj.m_lngGetAllChemotherapyInfo(objPatient.m_strREGISTERID_CHR, out tmpChemotherapy_Arr);
                if (tmpChemotherapy_Arr != null && tmpChemotherapy_Arr.Length != 0)
                {
                    tmpChildTree = tmpPatientTree.Nodes.Add("化疗记录");
                    for (int j = 0; j < tmpChemotherapy_Arr.Length; j++)
                    {
                        // Label made from the open date and the medicine name; the chemotherapy
                        // object is stored for the leaves.
                        TreeNode chemotherapyTree = tmpChildTree.Nodes.Add("记录时间" + tmpChemotherapy_Arr[j].m_strOpenDate + "(" + tmpChemotherapy_Arr[j].m_strMedicineName + ")");
                        chemotherapyTree.Tag = tmpChemotherapy_Arr[j];
                        m_mthAddChemotherapy(chemotherapyTree, new string[] { "开始日期", "结束日期", "药品名称(剂量)", "疗程", "疗效消失(CR)", "显效(PR)", "稳定(SD)", "进展(PD)", "未定(NA)" });
                    }
                }

                clsInHjalririaMainRecord_Baby[] tmpBaby_Arr = null;
                tmpState = tmpFirstPageObj.m_lngGetAllBaby(objPatient.m_strREGISTERID_CHR, out tmpBaby_Arr);
                if (tmpBaby_Arr != null && tmpBaby_Arr.Length != 0)
                {
                    tmpChildTree = tmpPatientTree.Nodes.Add("产科记录");
                    for (int j = 0; j < tmpBaby_Arr.Length; j++)
                    {
                        // TryParse leaves 0 when parsing fails, so the label shows the parsed
                        // value plus one. For example, a seq ID of "0" and an unparsable one both
                        // display "婴儿编号:1", and "1" displays 2.
                        int tmpBabyNo = 0;
                        int.TryParse(tmpBaby_Arr[j].m_strSeqID, out tmpBabyNo);
                        TreeNode babyTree = tmpChildTree.Nodes.Add("记录时间" + tmpBaby_Arr[j].m_strOpenDate + ",婴儿编号:" + (tmpBabyNo + 1).ToString());
                        babyTree.Tag = tmpBaby_Arr[j];
                        m_mthAddBaby(babyTree, new string[] { "性别", "产时情况", "目前情况", "婴儿体重(g)", "窒息情况", "抢救次数", "成功抢救次数" });
                    }
                }

                // Built detached, filled, then attached; the result is the same as adding it to
                // the tree first.
                tmpChildTree = new TreeNode("费用");
                m_mthAddOther(tmpChildTree, new string[] {"住院费用总计","自付金额","一般医疗服务费","一般治疗操作费","护理费","其他费用","病理诊断费","实验室诊断费","映像学诊断费","临床诊断项目费",
                                                         "非手术治疗项目费","临床物理治疗费","手术治疗费","麻醉费","手术费","康复费","中医治疗费","西药费","抗菌药物费","中成药费",
                                                         "中草药费","输血费","白蛋白类制品费","球蛋白制品费","凝血因子类制品费","细胞因子类制品费","检查用一次性医用材料费","治疗用一次性医用材料费","手术性用一次性医用材料费","其他费"});
                tmpPatientTree.Nodes.Add(tmpChildTree);

                tmpChildTree = new TreeNode("肿瘤相关");
                m_mthAddOther(tmpChildTree, new string[] {"肿瘤分期类型","T","N","M","分期","放疗方式","放疗装置","放疗程式","原发灶次数","原发灶剂量",
                                                         "原发灶起止日期","原发灶终止日期","区域淋巴结次数","区域淋巴结剂量","区域淋巴结起止日期","区域淋巴结终止日期","转移灶剂量","转移灶起止日期","转移灶终止日期","化疗方式",
                                                         "化疗方法"});
                tmpPatientTree.Nodes.Add(tmpChildTree);

                // Contact fields again as plain untagged leaves, separate from the contact leaves
                // in the static front-page list above.
                tmpChildTree = tmpPatientTree.Nodes.Add("联系人信息");
                m_mthAddOther(tmpChildTree, new string[] { "联系人姓名", "联系人电话", "联系人关系", "联系人地址", "联系人邮编" });
            }
            #endregion

            clsDataShareToolDomain.stuOperationRecord_GDValue[] tmpHos_OperationType_Arr_GD;
            // Queried for every setting, outside the front-page block. The group is added only
            // when at least one GD operation record exists, so it appears after the front-page
            // group even though its label sits at index 2.
            long tmpState_GD = new clsDataShareToolDomain().m_lngGetOperationInfo_GD(objPatient.m_strREGISTERID_CHR,out tmpHos_OperationType_Arr_GD);
            if (tmpHos_OperationType_Arr_GD != null)
            {
                if (tmpHos_OperationType_Arr_GD.Length != 0)
                {
                    tmpPatientTree = m_trvDataShare.Nodes.Add(m_strOtherType[2]);
                    for (int j = 0; j < tmpHos_OperationType_Arr_GD.Length; j++)
                    {
                        // Each record node is labelled by its operation start time and holds the
                        // GD record that its leaves read.
                        TreeNode operationRecordTree = tmpPatientTree.Nodes.Add("记录时间:" + tmpHos_OperationType_Arr_GD[j].m_strOperationBeginTime);
                        operationRecordTree.Tag = tmpHos_OperationType_Arr_GD[j];
                        m_mthAddOperationValue(operationRecordTree, new string[] { "手术开始时间","术毕时间","手术名称", "麻醉种类", "术前诊断","术中诊断", "手术经过" });
                    }
                }
            }


            //常规
            tmpPatientTree = m_trvDataShare.Nodes.Add(m_strOtherType[3]);
            // Discharge summary fields; untagged, so they use the generic path.
            m_mthAddOther(tmpPatientTree, new string[] {"入院诊断", "出院诊断", "入院情况","诊疗经过","出院情况","出院医嘱"});

            #region 首次病程记录
            // The first-course-record leaf list has three variants chosen by the hjalriria
            // setting: M_YBY or S_ZSY, R_RJ, and all others.
            tmpPatientTree = m_trvDataShare.Nodes.Add(m_strOtherType[4]);
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == Base.Global.Data.enmHjalriria.M_YBY||clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == Base.Global.Data.enmHjalriria.S_ZSY)
            {
                m_mthAddOther(tmpPatientTree, new string[] {"主要内容","病例特点", "诊断与鉴别诊断", "治疗计划"});
            }
            else if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == Base.Global.Data.enmHjalriria.R_RJ)
            {
                m_mthAddOther(tmpPatientTree, new string[] {"主要内容", "病例特点", "初步诊断", "诊断依据", "鉴别诊断", "治疗计划"});
            }
            else
            {
                m_mthAddOther(tmpPatientTree, new string[] {"主要内容", "初步诊断", "诊断依据", "鉴别诊断", "治疗计划"});
            }
            #endregion


            #region 中医科首次病程记录
            // The TCM first-course record is always added with a fixed list.
            tmpPatientTree = m_trvDataShare.Nodes.Add(m_strOtherType[20]);
            m_mthAddOther(tmpPatientTree, new string[] { "主要内容", "初步诊断", "中医辨病辨证依据", "西医诊断依据", "中医鉴别诊断", "西医鉴别诊断", "诊疗计划" });
            #endregion

            #region 病程记录
            // This domain object and the reused status variable serve every remaining record query
            // in this method.
            clsDataShareToolDomain tmpDataObj = new clsDataShareToolDomain();
            clsDataShareToolDomain.stuDiseaseType[] tmpclsDiseaseType_Arr;
            tmpState_GD = tmpDataObj.m_lngGetAllDiseaseRecord(objPatient.m_strREGISTERID_CHR, out tmpclsDiseaseType_Arr);
            if (tmpclsDiseaseType_Arr != null)
            {
                if (tmpclsDiseaseType_Arr.Length != 0)
                {
                    tmpPatientTree = m_trvDataShare.Nodes.Add(m_strOtherType[5]);
                    for (int j = 0; j < tmpclsDiseaseType_Arr.Length; j++)
                    {
                        // The label shows the record time and its disease type. The stuDiseaseType
                        // in Tag supplies the name and the content for the two leaves.
                        TreeNode diseaseRecordTree = tmpPatientTree.Nodes.Add("记录时间:" + tmpclsDiseaseType_Arr[j].m_strDiseaseTime + "(" + tmpclsDiseaseType_Arr[j].m_strDiseaseType +")");
                        diseaseRecordTree.Tag = tmpclsDiseaseType_Arr[j];
                        m_mthAdDiease(diseaseRecordTree, new string[] {"记录名称", "主要内容"});
                    }
                }
            }
            #endregion
      

            // Handover, takeover, transfer-out, transfer-in and stage-summary groups are fixed and
            // untagged; the same label, such as "初步诊断", resolves per group because the generic
            // placeholder includes the group text.
            tmpPatientTree = m_trvDataShare.Nodes.Add(m_strOtherType[6]);
            m_mthAddOther(tmpPatientTree, new string[] {"初步诊断", "目前诊断", "病情简介","诊疗计划"});

            tmpPatientTree = m_trvDataShare.Nodes.Add(m_strOtherType[7]);
            m_mthAddOther(tmpPatientTree, new string[] { "初步诊断", "目前诊断", "病情简介", "诊疗计划" });

            tmpPatientTree = m_trvDataShare.Nodes.Add(m_strOtherType[8]);
            m_mthAddOther(tmpPatientTree, new string[] { "初步诊断", "转出诊断", "病史简介","会诊情况","转出原因","提请接受科室注意事项" });

            tmpPatientTree = m_trvDataShare.Nodes.Add(m_strOtherType[9]);
            m_mthAddOther(tmpPatientTree, new string[] { "转入前病情", "转入原因", "转入后情况","转入后诊断","治疗计划" });

            tmpPatientTree = m_trvDataShare.Nodes.Add(m_strOtherType[10]);
            m_mthAddOther(tmpPatientTree, new string[] { "入院情况", "入院诊断", "诊疗经过","目前情况","目前诊断","诊疗计划" });


            #region 查房记录
            // Ward-round records appear only when the query returns at least one record.
            clsDataShareToolDomain.stuCheckRoomInfoShare[] tmpCheckRoomInfoShare_Arr;
            tmpState_GD = tmpDataObj.m_lngGetAllCheckRoomRecord(objPatient.m_strREGISTERID_CHR, out tmpCheckRoomInfoShare_Arr);
            if (tmpCheckRoomInfoShare_Arr!=null)
            {
                if (tmpCheckRoomInfoShare_Arr.Length!=0)
                {
                    tmpPatientTree = m_trvDataShare.Nodes.Add(m_strOtherType[11]);
                    for (int j = 0; j < tmpCheckRoomInfoShare_Arr.Length; j++)
                    {
                        // Each node is labelled by its creation date and holds the
                        // stuCheckRoomInfoShare read by its five leaves.
                        TreeNode diseaseRecordTree = tmpPatientTree.Nodes.Add("记录时间:" + tmpCheckRoomInfoShare_Arr[j].m_strCreateDate);
                        diseaseRecordTree.Tag = tmpCheckRoomInfoShare_Arr[j];
                        m_mthAdCheckRoom(diseaseRecordTree, new string[] { "患者病情", "诊断", "鉴别诊断", "当前治疗", "下一步治疗"});
                    }
                }
            }
            #endregion

            // Discussion, death and rescue groups are fixed, untagged lists.
            tmpPatientTree = m_trvDataShare.Nodes.Add(m_strOtherType[12]);
            m_mthAddOther(tmpPatientTree, new string[] { "地点", "讨论内容" });
            tmpPatientTree = m_trvDataShare.Nodes.Add(m_strOtherType[13]);
            m_mthAddOther(tmpPatientTree, new string[] { "地点", "讨论内容" });

            tmpPatientTree = m_trvDataShare.Nodes.Add(m_strOtherType[14]);
            m_mthAddOther(tmpPatientTree, new string[] { "地点", "讨论内容", "死亡诊断", "死亡原因", "参照本例应借鉴的问题" });
            tmpPatientTree = m_trvDataShare.Nodes.Add(m_strOtherType[15]);
            m_mthAddOther(tmpPatientTree, new string[] { "入院情况", "初步诊断", "诊疗经过", "死亡疾病诊断", "死亡原因", "经验教训" });
            tmpPatientTree = m_trvDataShare.Nodes.Add(m_strOtherType[16]);
            m_mthAddOther(tmpPatientTree, new string[] { "危重病情名称", "病情变化情况及抢救措施", "抢救结果","在场家属" });


            #region 手术后病程记录
            // Post-operative records appear only when the query returns at least one.
            clsDataShareToolDomain.strAfterOPRecordInfoShare[] tmpAfterOPRecordInfoShare_Arr;
            tmpState_GD = tmpDataObj.m_lngGetAllAfterOPRecord(objPatient.m_strREGISTERID_CHR, out tmpAfterOPRecordInfoShare_Arr);
            if (tmpAfterOPRecordInfoShare_Arr != null)
            {
                if (tmpAfterOPRecordInfoShare_Arr.Length != 0)
                {
                    tmpPatientTree = m_trvDataShare.Nodes.Add(m_strOtherType[17]);
                    for (int j = 0; j < tmpAfterOPRecordInfoShare_Arr.Length; j++)
                    {
                        TreeNode diseaseRecordTree = tmpPatientTree.Nodes.Add("记录时间:" + tmpAfterOPRecordInfoShare_Arr[j].strRecordTime);
                        diseaseRecordTree.Tag = tmpAfterOPRecordInfoShare_Arr[j];
                        m_mthAddAfterOPRecord(diseaseRecordTree, new string[] { "麻醉方式", "手术名称", "术中诊断", "手术中所见", "术后处理","术后注意","伤口愈合情况" });
                    }
                }
            }
            #endregion

            #region 术前小结
            // Pre-operative summaries appear only when the query returns at least one.
            clsDataShareToolDomain.strSummaryBeforeOP[] tmpSummaryBeforeOP_Arr;
            tmpState_GD = tmpDataObj.m_lngGetAllSummaryBeforeOP(objPatient.m_strREGISTERID_CHR, out tmpSummaryBeforeOP_Arr);
            if (tmpSummaryBeforeOP_Arr != null)
            {
                if (tmpSummaryBeforeOP_Arr.Length != 0)
                {
                    tmpPatientTree = m_trvDataShare.Nodes.Add(m_strOtherType[18]);
                    for (int j = 0; j < tmpSummaryBeforeOP_Arr.Length; j++)
                    {
                        TreeNode diseaseRecordTree = tmpPatientTree.Nodes.Add("记录时间:" + tmpSummaryBeforeOP_Arr[j].strRecordTime);
                        diseaseRecordTree.Tag = tmpSummaryBeforeOP_Arr[j];
                        m_mthAddSummaryBeforeOP(diseaseRecordTree, new string[] { "病情摘要", "术前诊断", "诊断依据", "手术指征", "手术方式", "麻醉方式","注意事项","术前准备" });
                    }
                }
            }
            #endregion  

            #region 会诊记录
            // Consultation records appear only when the query returns at least one.
            clsDataShareToolDomain.stuConsultation[] tmpConsultation_Arr;
            tmpState_GD = tmpDataObj.m_lngGetAllConsultation(objPatient.m_strREGISTERID_CHR, out tmpConsultation_Arr);
            if (tmpConsultation_Arr != null)
            {
                if (tmpConsultation_Arr.Length != 0)
                {
                    tmpPatientTree = m_trvDataShare.Nodes.Add(m_strOtherType[19]);
                    for (int j = 0; j < tmpConsultation_Arr.Length; j++)
                    {
                        TreeNode diseaseRecordTree = tmpPatientTree.Nodes.Add("记录时间:" + tmpConsultation_Arr[j].m_strCreateDate);
                        diseaseRecordTree.Tag = tmpConsultation_Arr[j];
                        m_mthAddConsultation(diseaseRecordTree, new string[] { "简要病历及会诊目的", "目前诊断", "会诊回复"});
                    }
                }
            }
            #endregion

            // The empty child makes the tree draw an expander. BeforeExpand sees exactly one
            // child, clears it and loads the record types in its place.
            tmpPatientTree = m_trvDataShare.Nodes.Add("专科病历");
            tmpPatientTree.Nodes.Add("");
        }

        /// <summary>
        /// Replaces the "Items" placeholder under a specialty type node with that type's items. The
        /// node's Tag holds the type ID set in BeforeExpand, and the call also passes the current
        /// hjalriria ID. Only items whose type is one of the three text or combo controls are
        /// added, and each item name may be a "&gt;&gt;" path that m_mthAddNodeItem turns into
        /// nested nodes. BeforeExpand calls this again on a later expand only while the node still
        /// has exactly one child.
        /// </summary>
        private void m_mthSetShareChildItem(TreeNode p_trvCaseItem)
        {
            p_trvCaseItem.Nodes.Clear();
            Inf_clsInpatMedRecServ tmpMedRecord = clsServiceProxyFactory.Create<Inf_clsInpatMedRecServ>();
            clsInpatMedRec_Type_Item[] tmpItemArr;
            long lngState = tmpMedRecord.m_lngGetType_ItemRecord(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, p_trvCaseItem.Tag.ToString(), out tmpItemArr);
            // A null or empty result leaves the node with no children, since the placeholder was
            // already cleared.
            if ((tmpItemArr != null) && (tmpItemArr.Length) > 0)
            {
                m_objType_ItemArr1 = new clsInpatMedRec_Type_Item[tmpItemArr.Length];
                for (int i = 0; i < tmpItemArr.Length; i++)
                {
                    // Items of any other control type get no node and no entry in m_hasMenuItems.
                    if (tmpItemArr[i].m_strItemType == "ctlRichTextBox" || tmpItemArr[i].m_strItemType == "RichTextBox" || tmpItemArr[i].m_strItemType =="ctlComboBox")
                    {
                        m_objType_ItemArr1[i] = new clsInpatMedRec_Type_Item();
                        m_objType_ItemArr1[i] = tmpItemArr[i];
                        // The item's name is used as a path relative to the type node.
                        m_mthAddNodeItem(tmpItemArr[i], p_trvCaseItem, tmpItemArr[i].m_strItemName);
                    }
                }
            }
            tmpMedRecord = null;
        }

        /// <summary>
        /// Places one item under a type node, reusing existing path nodes. p_strItemName is a
        /// "&gt;&gt;" path relative to p_trvItem. For example, with "检查&gt;&gt;视力" added first, the
        /// type node has no children, so the search returns the type node itself; the loop creates
        /// "检查" and then the leaf "视力". Adding "检查&gt;&gt;眼压" next, the search finds "检查" as a
        /// two-segment prefix. The name is cut to "眼压" and the leaf goes under the existing "检查".
        /// </summary>
        private void m_mthAddNodeItem(clsInpatMedRec_Type_Item p_objContent, TreeNode p_trvItem, string p_strItemName)
        {
            // Length of the type node's FullPath. Adding 2 skips the ">>" so that descendants'
            // FullPaths can be compared as relative paths.
            int tmpLength = p_trvItem.FullPath.Length;
            TreeNode FoundNode = m_trnFindNode(p_trvItem, p_strItemName, tmpLength);
            if (FoundNode != null && !FoundNode.Equals(p_trvItem))
            {
                try
                {
                    // Drops the matched node's relative path plus its ">>" from the item name. If
                    // the name is too short for that cut, Substring throws and the item is skipped
                    // with no node added.
                    p_strItemName = p_strItemName.Substring(FoundNode.FullPath.Substring(tmpLength + 2).Length + 2);
                }
                catch
                {
                    return;
                }
            }
            else 
            {
                // No usable match: the whole path is built from the type node down.
                FoundNode = p_trvItem;
            }

            if (p_strItemName.Length > 0)
            {
                // Each segment before a ">>" becomes a new intermediate node, and the walk moves
                // into it; for "a>>b>>c" this creates "a", then "b" under it, leaving "c".
                int pos = p_strItemName.IndexOf(">>");
                while (pos >= 0)
                {
                    TreeNode tmpNode = FoundNode.Nodes.Add(p_strItemName.Substring(0, pos));
                    FoundNode = tmpNode;

                     p_strItemName = p_strItemName.Substring(pos + 2);

                    pos = p_strItemName.IndexOf(">>");
                }
                // A path ending in ">>" leaves an empty last segment, so no leaf is created or
                // registered.
                if (p_strItemName.Length > 0)
                {
                    // The new leaf becomes the key, and its item becomes the value the
                    // double-click handler reads back.
                    m_hasMenuItems.Add(FoundNode.Nodes.Add(p_strItemName), p_objContent);
                }
            }
        }

        /// <summary>
        /// Finds where a relative path attaches below p_trnParentNode. p_intLength is the FullPath
        /// length of the type node all paths are relative to. It returns the node itself when it
        /// has no children, and the parent when a child's relative path equals p_strPath exactly.
        /// When a child's relative path is a string prefix of p_strPath, it returns that child for
        /// a two-segment path and otherwise searches deeper. It returns null when no child matches.
        /// </summary>
        private TreeNode m_trnFindNode(TreeNode p_trnParentNode, string p_strPath, int p_intLength)
        {
            // A node without children ends the descent; the caller treats getting the start node
            // back as "nothing to reuse".
            if (p_trnParentNode.Nodes.Count == 0)
                return p_trnParentNode;

            foreach (TreeNode trnOne in p_trnParentNode.Nodes)
            {
                // Cuts the type node's path and the ">>" from the child's FullPath, leaving its
                // path relative to the type node.
                if (p_strPath == trnOne.FullPath.Substring(p_intLength + 2))
                {
                    return trnOne.Parent;
                }

                if (p_strPath.StartsWith(trnOne.FullPath.Substring(p_intLength + 2)))
                {
                    // Replaces each ">>" with "&" and splits to count segments. Exactly two
                    // segments, as in "检查>>眼压", means the matched child is the direct parent of
                    // the new leaf.
                    if (p_strPath.Replace(">>", "&").Split('&').Length == 2)
                        return trnOne;
                    TreeNode result = m_trnFindNode(trnOne, p_strPath, p_intLength);
                    // When the deeper search finds nothing, the matched child itself is the
                    // deepest known prefix.
                    return result == null ? trnOne : result;
                }
            }

            return null;
        }

        /// <summary>
        /// Linear search of the loaded type list, returning the first matching name. It returns
        /// null when the list is not loaded yet, is empty, the ID is null, or no entry matches.
        /// Concatenating that null into a placeholder yields an empty name, e.g. "[--itemName]".
        /// </summary>
        private string m_strGetTypeName(string p_strTypeID)
        {
            if (m_objType_DeptArr == null || m_objType_DeptArr.Length < 1 || p_strTypeID == null)
                return null;

            for (int i = 0; i < m_objType_DeptArr.Length; i++)
            {
                if (m_objType_DeptArr[i].m_strTypeID == p_strTypeID)
                {
                    return m_objType_DeptArr[i].m_strTypeName;
                }
            }

            return null;
        }

        /// <summary>
        /// Works out the text for the selected leaf and adds it to the result box. Tagged leaves
        /// cast their parent's Tag to the matching record type and read one field in value mode, or
        /// build "[&lt;record kind&gt;:&lt;time&gt;--&lt;leaf&gt;]" in template mode. Other leaves
        /// build a placeholder and, in value mode, resolve it through clsDataShareReplace. Every
        /// branch prefixes "," when the box already holds text. AfterSelect also calls this with
        /// null event args, which are not read.
        /// </summary>
        private void m_trvDataShare_DoubleClick(object sender, System.EventArgs e)
        {
            string tmpstrResult;

            // A click that leaves nothing selected returns before the cursor changes.
            TreeNode currentNode = ((TreeView)sender).SelectedNode;
            if (currentNode == null) return;

            this.Cursor = Cursors.WaitCursor;

            string tmpOtherType_Value;
            // Only leaves from the tagged helpers carry a string Tag. Record nodes hold objects
            // and plain leaves hold null, and both map to "" and fall to the generic branch.
            if (currentNode.Tag is string)
            {
                tmpOtherType_Value = currentNode.Tag.ToString();
            }
            else
            {
                tmpOtherType_Value = "";
            }

            //处理固定数据项。
            if (((TreeView)sender).SelectedNode.LastNode == null)
            {
                // Stays empty when a value-mode label matches no field in its branch. The comma
                // rule then inserts just "," when the box is not empty.
                string str_m_txtXMZY = "";
                #region 病程记录
                if (tmpOtherType_Value == "病程记录")
                {
                    #region 获得值
                    // The unchecked template button means value mode: the actual field is read
                    // from the parent's stuDiseaseType.
                    if (!this.m_rdbGetTemplate.Checked)
                    {
                        if (currentNode.Text == "记录名称")
                        {
                            str_m_txtXMZY = ((clsDataShareToolDomain.stuDiseaseType)(currentNode.Parent.Tag)).m_strDiseaseType;
                        }
                        if (currentNode.Text == "主要内容")
                        {
                            str_m_txtXMZY = ((clsDataShareToolDomain.stuDiseaseType)(currentNode.Parent.Tag)).m_strDiseaseContent;
                        }
                    }
                    else
                    {
                        // The template placeholder carries the record time so that different
                        // records of the same kind stay distinct, e.g. "[病程记录时间:<time>--主要内容]".
                        str_m_txtXMZY = "[病程记录时间:" + ((clsDataShareToolDomain.stuDiseaseType)(currentNode.Parent.Tag)).m_strDiseaseTime + "--" + currentNode.Text + "]";
                    }
                    #endregion
                    #region 填充值
                    // Join rule: the first piece goes in trimmed and bare, and later pieces get a
                    // leading ",". For example, with "A" already in the box, a value " B " becomes
                    // ",B".
                    str_m_txtXMZY = this.m_txtDataResult.Text =="" ? str_m_txtXMZY.Trim() : "," + str_m_txtXMZY.Trim();
                    #endregion

                }
                #endregion
                #region 手术记录单
                else if (tmpOtherType_Value == "手术记录单")
                {
                    if (!this.m_rdbGetTemplate.Checked)
                    {
                        if (currentNode.Text == "手术名称")
                        {
                            str_m_txtXMZY = ((clsDataShareToolDomain.stuOperationRecord_GDValue)(currentNode.Parent.Tag)).m_strOperationName;
                        }
                        else if (currentNode.Text == "麻醉种类")
                        {
                            str_m_txtXMZY = ((clsDataShareToolDomain.stuOperationRecord_GDValue)(currentNode.Parent.Tag)).m_strAnaesthesiaCategoryDosage;
                        }
                        else if (currentNode.Text == "术中诊断")
                        {
                            str_m_txtXMZY = ((clsDataShareToolDomain.stuOperationRecord_GDValue)(currentNode.Parent.Tag)).m_strDiagnoseInOperation;
                        }
                        else if (currentNode.Text == "术前诊断")
                        {
                            str_m_txtXMZY = ((clsDataShareToolDomain.stuOperationRecord_GDValue)(currentNode.Parent.Tag)).m_strDiagnoseBeforeOperation;
                        }
                        else if (currentNode.Text == "手术经过")
                        {
                            str_m_txtXMZY = ((clsDataShareToolDomain.stuOperationRecord_GDValue)(currentNode.Parent.Tag)).m_strOperationProcess;
                        }
                        else if (currentNode.Text == "手术开始时间")
                        {
                            str_m_txtXMZY = ((clsDataShareToolDomain.stuOperationRecord_GDValue)(currentNode.Parent.Tag)).m_strOperationBeginTime;
                        }
                        else if (currentNode.Text == "术毕时间")
                        {
                            str_m_txtXMZY = ((clsDataShareToolDomain.stuOperationRecord_GDValue)(currentNode.Parent.Tag)).m_strOperationEndTime;
                        }
                    }
                    else
                    {
                        // This placeholder has no time, so the same leaf under different GD
                        // operation records yields the same text.
                        str_m_txtXMZY = "[手术记录单" + "--" + currentNode.Text + "]";
                    }

                    // The same comma join rule as the other branches.
                    str_m_txtXMZY = this.m_txtDataResult.Text == "" ? str_m_txtXMZY.Trim() : "," + str_m_txtXMZY.Trim();
                }
                #endregion
                #region 会诊记录
                else if (tmpOtherType_Value == "会诊记录")
                {
                    if (!m_rdbGetTemplate.Checked)
                    {
                        if (currentNode.Text == "简要病历及会诊目的")
                        {
                            // The two value-mode leaves read from the parent's stuConsultation
                            // fields.
                            str_m_txtXMZY = ((clsDataShareToolDomain.stuConsultation)(currentNode.Parent.Tag)).m_strCaseHistory;
                        }
                        else if (currentNode.Text == "目前诊断")
                        {
                            str_m_txtXMZY = ((clsDataShareToolDomain.stuConsultation)(currentNode.Parent.Tag)).m_strConsultationOrder;
                        }
                        else if (currentNode.Text == "会诊回复")
                        {
                            str_m_txtXMZY = ((clsDataShareToolDomain.stuConsultation)(currentNode.Parent.Tag)).m_strConsultationReply;
                        }
                    }
                    else
                    {
                        // Placeholder keyed by the consultation's creation date.
                        str_m_txtXMZY = "[会诊记录时间:" + ((clsDataShareToolDomain.stuConsultation)(currentNode.Parent.Tag)).m_strCreateDate + "--" + currentNode.Text + "]";
                    }

                    str_m_txtXMZY = this.m_txtDataResult.Text == "" ? str_m_txtXMZY.Trim() : "," + str_m_txtXMZY.Trim();
                }
                #endregion
                #region 查房记录
                else if (tmpOtherType_Value == "查房记录")
                {
                    if (!m_rdbGetTemplate.Checked)
                    {
                        if (currentNode.Text == "患者病情")
                        {
                            // The five ward-round leaves each map to one stuCheckRoomInfoShare
                            // field.
                            str_m_txtXMZY = ((clsDataShareToolDomain.stuCheckRoomInfoShare)(currentNode.Parent.Tag)).m_strPatientstate;
                        }
                        else if (currentNode.Text == "诊断")
                        {
                            str_m_txtXMZY = ((clsDataShareToolDomain.stuCheckRoomInfoShare)(currentNode.Parent.Tag)).m_strDiagnose;
                        }
                        else if (currentNode.Text == "鉴别诊断")
                        {
                            str_m_txtXMZY = ((clsDataShareToolDomain.stuCheckRoomInfoShare)(currentNode.Parent.Tag)).m_strDifferentiatediagnose;
                        }
                        else if (currentNode.Text == "当前治疗")
                        {
                            str_m_txtXMZY = ((clsDataShareToolDomain.stuCheckRoomInfoShare)(currentNode.Parent.Tag)).m_strCurrentcure;
                        }
                        else if (currentNode.Text == "下一步治疗")
                        {
                            str_m_txtXMZY = ((clsDataShareToolDomain.stuCheckRoomInfoShare)(currentNode.Parent.Tag)).m_strNextcure;
                        }
                    }
                    else
                    {
                        // Placeholder keyed by the ward-round creation date.
                        str_m_txtXMZY = "[查房记录时间:" + ((clsDataShareToolDomain.stuCheckRoomInfoShare)(currentNode.Parent.Tag)).m_strCreateDate + "--" + currentNode.Text + "]";
                    }

                    str_m_txtXMZY = this.m_txtDataResult.Text == "" ? str_m_txtXMZY.Trim() : "," + str_m_txtXMZY.Trim();
                }
                #endregion
                #region 手术后病程记录
                else if (tmpOtherType_Value == "手术后病程记录")
                {
                    if (!this.m_rdbGetTemplate.Checked)
                    {
                        if (currentNode.Text == "麻醉方式")
                        {
                            // Post-operative leaves map one-to-one onto strAfterOPRecordInfoShare
                            // fields.
                            str_m_txtXMZY = ((clsDataShareToolDomain.strAfterOPRecordInfoShare)(currentNode.Parent.Tag)).strAnaesthesiaMode;
                        }
                        else if (currentNode.Text == "手术名称")
                        {
                            str_m_txtXMZY = ((clsDataShareToolDomain.strAfterOPRecordInfoShare)(currentNode.Parent.Tag)).strOperationName;
                        }
                        else if (currentNode.Text == "术中诊断")
                        {
                            str_m_txtXMZY = ((clsDataShareToolDomain.strAfterOPRecordInfoShare)(currentNode.Parent.Tag)).strOperationDiagnose;
                        }
                        else if (currentNode.Text == "手术中所见")
                        {
                            str_m_txtXMZY = ((clsDataShareToolDomain.strAfterOPRecordInfoShare)(currentNode.Parent.Tag)).strInOperationSeeing;
                        }
                        else if (currentNode.Text == "术后处理")
                        {
                            str_m_txtXMZY = ((clsDataShareToolDomain.strAfterOPRecordInfoShare)(currentNode.Parent.Tag)).strAfterOperationDeal;
                        }
                        else if (currentNode.Text == "术后注意")
                        {
                            str_m_txtXMZY = ((clsDataShareToolDomain.strAfterOPRecordInfoShare)(currentNode.Parent.Tag)).strAfterOperationNotice;
                        }
                        else if (currentNode.Text == "伤口愈合情况")
                        {
                            str_m_txtXMZY = ((clsDataShareToolDomain.strAfterOPRecordInfoShare)(currentNode.Parent.Tag)).strCutHealupStatus;
                        }
                    }
                    else
                    {
                        // Placeholder keyed by the record time, in the same "[kind:time--leaf]"
                        // shape as the other branches.
                        str_m_txtXMZY = "[手术后病程记录时间:" + ((clsDataShareToolDomain.strAfterOPRecordInfoShare)(currentNode.Parent.Tag)).strRecordTime + "--" + currentNode.Text + "]";
                    }

                    str_m_txtXMZY = this.m_txtDataResult.Text == "" ? str_m_txtXMZY.Trim() : "," + str_m_txtXMZY.Trim();
                }
                #endregion
                #region 术前小结
                else if (tmpOtherType_Value == "术前小结")
                {
                    if (!this.m_rdbGetTemplate.Checked)
                    {
                        if (currentNode.Text == "病情摘要")
                        {
                            // Pre-operative summary leaves map one-to-one onto strSummaryBeforeOP
                            // fields.
                            str_m_txtXMZY = ((clsDataShareToolDomain.strSummaryBeforeOP)(currentNode.Parent.Tag)).strDISEASESUMMARY;
                        }
                        else if (currentNode.Text == "术前诊断")
                        {
                            str_m_txtXMZY = ((clsDataShareToolDomain.strSummaryBeforeOP)(currentNode.Parent.Tag)).strDIAGNOSISBEFOREOP;
                        }
                        else if (currentNode.Text == "诊断依据")
                        {
                            str_m_txtXMZY = ((clsDataShareToolDomain.strSummaryBeforeOP)(currentNode.Parent.Tag)).strDIAGNOSISGIST;
                        }
                        else if (currentNode.Text == "手术指征")
                        {
                            str_m_txtXMZY = ((clsDataShareToolDomain.strSummaryBeforeOP)(currentNode.Parent.Tag)).strOPINDICATION;
                        }
                        else if (currentNode.Text == "手术方式")
                        {
                            str_m_txtXMZY = ((clsDataShareToolDomain.strSummaryBeforeOP)(currentNode.Parent.Tag)).strOPMODE;
                        }
                        else if (currentNode.Text == "麻醉方式")
                        {
                            str_m_txtXMZY = ((clsDataShareToolDomain.strSummaryBeforeOP)(currentNode.Parent.Tag)).strANAMODE;
                        }
                        else if (currentNode.Text == "注意事项")
                        {
                            str_m_txtXMZY = ((clsDataShareToolDomain.strSummaryBeforeOP)(currentNode.Parent.Tag)).strPROCEEDING;
                        }
                        else if (currentNode.Text == "术前准备")
                        {
                            str_m_txtXMZY = ((clsDataShareToolDomain.strSummaryBeforeOP)(currentNode.Parent.Tag)).strPREPAREBEFOREOP;
                        }
                    }
                    else
                    {
                        // Placeholder keyed by the summary's record time.
                        str_m_txtXMZY = "[术前小结记录时间:" + ((clsDataShareToolDomain.strSummaryBeforeOP)(currentNode.Parent.Tag)).strRecordTime + "--" + currentNode.Text + "]";
                    }

                    str_m_txtXMZY = this.m_txtDataResult.Text == "" ? str_m_txtXMZY.Trim() : "," + str_m_txtXMZY.Trim();
                }
                #endregion
                #region 其他诊断
                else if (tmpOtherType_Value == "其他诊断")
                {
                    if (!this.m_rdbGetTemplate.Checked)
                    {
                        if (currentNode.Text == "诊断内容")
                            str_m_txtXMZY = ((jalmeDor.Emr.ValueObject.clsInHjalririaMainRecord_Diagnosis)(currentNode.Parent.Tag)).m_strDIAGNOSIS;
                        else if (currentNode.Text == "ICD码")
                            str_m_txtXMZY = ((jalmeDor.Emr.ValueObject.clsInHjalririaMainRecord_Diagnosis)(currentNode.Parent.Tag)).m_strICD10;
                        else if (currentNode.Text == "入院病情")
                        {
                            // The stored code maps to display text: "0" to 有, "1" to 临床未确定, "2" to
                            // 情况不明, "3" to 无. Any other code leaves the text empty.
                            string strUN = ((jalmeDor.Emr.ValueObject.clsInHjalririaMainRecord_Diagnosis)(currentNode.Parent.Tag)).m_strRESULT;
                            switch (strUN)
                            {
                                case "0":
                                    str_m_txtXMZY = "有";
                                    break;
                                case "1":
                                    str_m_txtXMZY = "临床未确定";
                                    break;
                                case "2":
                                    str_m_txtXMZY = "情况不明";
                                    break;
                                case "3":
                                    str_m_txtXMZY = "无";
                                    break;
                            }
                        }


                    }
                    else
                    {
                        // The diagnosis placeholder carries both the open date and the sequence
                        // number, e.g. "[其他诊断时间:<date>,第<seq>项诊断--ICD码]".
                        str_m_txtXMZY = "[其他诊断时间:" + ((jalmeDor.Emr.ValueObject.clsInHjalririaMainRecord_Diagnosis)(currentNode.Parent.Tag)).m_strOPENDATE + ",第" + ((jalmeDor.Emr.ValueObject.clsInHjalririaMainRecord_Diagnosis)(currentNode.Parent.Tag)).m_strSEQID + "项诊断--" + currentNode.Text + "]";
                    }

                    str_m_txtXMZY = this.m_txtDataResult.Text == "" ? str_m_txtXMZY.Trim() : "," + str_m_txtXMZY.Trim();
                }
                #endregion
                #region 化疗记录
                else if (tmpOtherType_Value == "化疗记录")
                {
                    if (!this.m_rdbGetTemplate.Checked)
                    {
                        // Date, medicine and period leaves copy their fields as stored.
                        if (currentNode.Text == "开始日期")
                            str_m_txtXMZY = ((jalmeDor.Emr.ValueObject.clsInHjalririaMainRecord_Chemotherapy)(currentNode.Parent.Tag)).m_strChemotherapyDate;
                        else if (currentNode.Text == "结束日期")
                            str_m_txtXMZY = ((jalmeDor.Emr.ValueObject.clsInHjalririaMainRecord_Chemotherapy)(currentNode.Parent.Tag)).m_strChemotherapyDate1;
                        else if (currentNode.Text == "药品名称(剂量)")
                            str_m_txtXMZY = ((jalmeDor.Emr.ValueObject.clsInHjalririaMainRecord_Chemotherapy)(currentNode.Parent.Tag)).m_strMedicineName;
                        else if (currentNode.Text == "疗程")
                            str_m_txtXMZY = ((jalmeDor.Emr.ValueObject.clsInHjalririaMainRecord_Chemotherapy)(currentNode.Parent.Tag)).m_strPeriod;
                        else if (currentNode.Text == "疗效消失(CR)")
                        {
                            // "1" shows 是 and "0" shows 否; any other value leaves the text empty.
                            // The same rule holds for PR, SD and NA.
                            switch (((jalmeDor.Emr.ValueObject.clsInHjalririaMainRecord_Chemotherapy)(currentNode.Parent.Tag)).m_strField_CR)
                            {
                                case "1":
                                    str_m_txtXMZY = "是";
                                    break;
                                case "0":
                                    str_m_txtXMZY = "否";
                                    break;
                            }
                        }
                        else if (currentNode.Text == "显效(PR)")
                        {
                            switch (((jalmeDor.Emr.ValueObject.clsInHjalririaMainRecord_Chemotherapy)(currentNode.Parent.Tag)).m_strField_PR)
                            {
                                case "1":
                                    str_m_txtXMZY = "是";
                                    break;
                                case "0":
                                    str_m_txtXMZY = "否";
                                    break;
                            }
                        }
                        else if (currentNode.Text == "稳定(SD)")
                        {
                            switch (((jalmeDor.Emr.ValueObject.clsInHjalririaMainRecord_Chemotherapy)(currentNode.Parent.Tag)).m_strField_S)
                            {
                                case "1":
                                    str_m_txtXMZY = "是";
                                    break;
                                case "0":
                                    str_m_txtXMZY = "否";
                                    break;
                            }
                        }
                        else if (currentNode.Text == "进展(PD)")
                        {
                            // The progression flag alone is shown as 有/无 rather than 是/否.
                            switch (((jalmeDor.Emr.ValueObject.clsInHjalririaMainRecord_Chemotherapy)(currentNode.Parent.Tag)).m_strField_P)
                            {
                                case "1":
                                    str_m_txtXMZY = "有";
                                    break;
                                case "0":
                                    str_m_txtXMZY = "无";
                                    break;
                            }
                        }
                        else if (currentNode.Text == "未定(NA)")
                        {
                            switch (((jalmeDor.Emr.ValueObject.clsInHjalririaMainRecord_Chemotherapy)(currentNode.Parent.Tag)).m_strField_NA)
                            {
                                case "1":
                                    str_m_txtXMZY = "是";
                                    break;
                                case "0":
                                    str_m_txtXMZY = "否";
                                    break;
                            }
                        }


                    }
                    else
                    {
                        // Placeholder joins the open date and the sequence ID with a comma.
                        str_m_txtXMZY = "[化疗时间:" + ((jalmeDor.Emr.ValueObject.clsInHjalririaMainRecord_Chemotherapy)(currentNode.Parent.Tag)).m_strOpenDate + "," + ((jalmeDor.Emr.ValueObject.clsInHjalririaMainRecord_Chemotherapy)(currentNode.Parent.Tag)).m_strSeqID + "--" + currentNode.Text + "]";
                    }

                    str_m_txtXMZY = this.m_txtDataResult.Text == "" ? str_m_txtXMZY.Trim() : "," + str_m_txtXMZY.Trim();
                }
                #endregion
                #region 产科记录
                else if (tmpOtherType_Value == "产科记录")
                {
                    // Cast once for the whole branch, because every leaf below reads the same baby
                    // record.
                    jalmeDor.Emr.ValueObject.clsInHjalririaMainRecord_Baby tmpBaby = (jalmeDor.Emr.ValueObject.clsInHjalririaMainRecord_Baby)(currentNode.Parent.Tag);
                    if (!this.m_rdbGetTemplate.Checked)
                    {
                        if (currentNode.Text == "性别")
                        {
                            // Flag fields are tested in order and the first one equal to "1" wins.
                            // For example, with both the male and female flags at "1" the text is
                            // 男; with none set it is empty. Birth status, current status and
                            // asphyxia follow the same chain rule.
                            str_m_txtXMZY = tmpBaby.m_strMale == "1" ? "男" : tmpBaby.m_strFemale == "1" ? "女" : "";
                        }
                        else if (currentNode.Text == "产时情况")
                        {
                            str_m_txtXMZY = tmpBaby.m_strLiveBorn == "1" ? "活产" : tmpBaby.m_strDieBorn == "1" ? "死产" : tmpBaby.m_strDieNotBorn == "1" ? "死胎" : "";
                        }
                        else if (currentNode.Text == "婴儿体重(g)")
                            str_m_txtXMZY = tmpBaby.m_strWeight;
                        else if (currentNode.Text == "目前情况")
                        {
                            str_m_txtXMZY = tmpBaby.m_strDie == "1" ? "死亡" : tmpBaby.m_strChangeDepartment == "1" ? "转科" : tmpBaby.m_strOutHjalriria == "1" ? "出院" : "";
                        }
                        else if (currentNode.Text == "窒息情况")
                        {
                            str_m_txtXMZY = tmpBaby.m_strNaturalCondiction == "1" ? "自然" : tmpBaby.m_strSuffocate1 == "1" ? "一度窒息" : tmpBaby.m_strSuffocate2 == "1" ? "二度窒息" : "";
                        }
                        else if (currentNode.Text == "抢救次数")
                            str_m_txtXMZY = tmpBaby.m_strSalveTimes;
                        else if (currentNode.Text == "成功抢救次数")
                            str_m_txtXMZY = tmpBaby.m_strSalveSuccessTimes;

                    }
                    else
                    {
                        // Placeholder joins the open date and the sequence ID.
                        str_m_txtXMZY = "[产科记录时间:" + tmpBaby.m_strOpenDate + "," + tmpBaby.m_strSeqID + "--" + currentNode.Text + "]";
                    }

                    str_m_txtXMZY = this.m_txtDataResult.Text == "" ? str_m_txtXMZY.Trim() : "," + str_m_txtXMZY.Trim();
                }
                #endregion
                #region 手术记录
                else if (tmpOtherType_Value == "手术记录")
                {
                    // Despite the local name, this holds the front-page operation record stored in
                    // the parent's Tag.
                    jalmeDor.Emr.ValueObject.clsInHjalririaMainRecord_Operation tmpBaby = (jalmeDor.Emr.ValueObject.clsInHjalririaMainRecord_Operation)(currentNode.Parent.Tag);
                    // Lookup tables indexed directly by the record's int fields, with index 0
                    // meaning 无记录. For example, m_intSFECFSS = 1 gives 是, m_intBDYSLZDSFFH = 3
                    // gives 不符合, and m_intTZYFXKJYW = 3 gives 72.
                    string[] tmpSelectBox = { "无记录", "是", "否"};
                    string[] tmpSelectBox1 = { "无记录", "符合", "不肯定", "不符合"};
                    string[] tmpSelectBox2 = { "无记录", "24", "48", "72", "96", "120", "超过120" };
                    if (!this.m_rdbGetTemplate.Checked)
                    {
                        // Text fields of the operation are copied as stored.
                        if (currentNode.Text == "手术日期")
                            str_m_txtXMZY = tmpBaby.m_strOperationDate;
                        else if (currentNode.Text == "手术名称")
                            str_m_txtXMZY = tmpBaby.m_strOperationName;
                        else if (currentNode.Text == "手术级别")
                            str_m_txtXMZY = tmpBaby.m_strOperationLevel;
                        else if (currentNode.Text == "术者")
                            str_m_txtXMZY = tmpBaby.m_strOperatorName;
                        else if (currentNode.Text == "一助")
                            str_m_txtXMZY = tmpBaby.m_strAssistant1Name;
                        else if (currentNode.Text == "二助")
                            str_m_txtXMZY = tmpBaby.m_strAssistant2Name;
                        else if (currentNode.Text == "切口愈合")
                            str_m_txtXMZY = tmpBaby.m_strCutLevel;
                        else if (currentNode.Text == "麻醉方式")
                            str_m_txtXMZY = tmpBaby.m_strAanaesthesiaModeName;
                        else if (currentNode.Text == "麻醉医师")
                            str_m_txtXMZY = tmpBaby.m_strAnaesthetistName;
                        else if (currentNode.Text == "手术编码")
                            str_m_txtXMZY = tmpBaby.m_strOperationID;
                        else if (currentNode.Text == "择期手术")
                            str_m_txtXMZY = tmpBaby.m_strOpreationElective == "1" ? "是" : "否";
                        else if (currentNode.Text == "是否二次手术")
                        {
                            str_m_txtXMZY = tmpSelectBox[tmpBaby.m_intSFECFSS];
                        }
                        else if (currentNode.Text == "术中是否实施自体血回输")
                        {
                            str_m_txtXMZY = tmpSelectBox[tmpBaby.m_intSFSSZTXHS];
                        }
                        else if (currentNode.Text == "术中是否实施心肺复苏治疗")
                        {
                            str_m_txtXMZY = tmpSelectBox[tmpBaby.m_intSFSSXFFSZL];
                        }
                        else if (currentNode.Text == "手术冰冻与石蜡诊断是否符合")
                        {
                            str_m_txtXMZY = tmpSelectBox1[tmpBaby.m_intBDYSLZDSFFH];
                        }
                        else if (currentNode.Text == "术前诊断与术后病理诊断是否符合")
                        {
                            str_m_txtXMZY = tmpSelectBox1[tmpBaby.m_intSQZDYSHBLZDSFFH];
                        }
                        else if (currentNode.Text == "临床与放射诊断是否符合")
                        {
                            str_m_txtXMZY = tmpSelectBox1[tmpBaby.m_intLCYFSZDSFFH];
                        }
                        else if (currentNode.Text == "超声与病理诊断是否符合")
                        {
                            str_m_txtXMZY = tmpSelectBox1[tmpBaby.m_intCSYBLZDSFFH];
                        }
                        else if (currentNode.Text == "手术后多少小时内停止预防性抗菌药物")
                        {
                            str_m_txtXMZY = tmpSelectBox2[tmpBaby.m_intTZYFXKJYW];
                        }
                    }
                    else
                    {
                        // Placeholder joins the open date and the sequence ID.
                        str_m_txtXMZY = "[手术记录时间:" + tmpBaby.m_strOpenDate + "," + tmpBaby.m_strSeqID + "--" + currentNode.Text + "]";
                    }

                    str_m_txtXMZY = this.m_txtDataResult.Text == "" ? str_m_txtXMZY.Trim() : "," + str_m_txtXMZY.Trim();
                }
                #endregion
                #region 住院情况
                else if (tmpOtherType_Value == "住院情况")
                {
                    // Admission and discharge department leaves sit under the node whose Tag is
                    // clsInHjalririaMainTransDeptInstance. Transfer leaves sit under a node whose
                    // Tag is TransInfo, so the cast depends on which label was clicked.
                    if (!this.m_rdbGetTemplate.Checked)
                    {
                        if (currentNode.Text == "入院科别")
                            str_m_txtXMZY = ((jalmeDor.Emr.ValueObject.clsInHjalririaMainTransDeptInstance)(currentNode.Parent.Tag)).m_strInPatientDeptName;
                        else if (currentNode.Text == "出院科别")
                            str_m_txtXMZY = ((jalmeDor.Emr.ValueObject.clsInHjalririaMainTransDeptInstance)(currentNode.Parent.Tag)).m_strOutPatientDeptName;
                        else if (currentNode.Text == "出院时间")
                        { }
                        else if (currentNode.Text == "转出科室")
                            str_m_txtXMZY = ((clsDataShareToolDomain.TransInfo)(currentNode.Parent.Tag)).strSourceDept;
                        else if (currentNode.Text == "转入科室")
                            str_m_txtXMZY = ((clsDataShareToolDomain.TransInfo)(currentNode.Parent.Tag)).strTargetDept;
                        else if (currentNode.Text == "转科日期")
                            str_m_txtXMZY = ((clsDataShareToolDomain.TransInfo)(currentNode.Parent.Tag)).strTransDate;


                    }
                    else
                    {
                        // The stay placeholder holds only the leaf label, so the same label under
                        // different transfer nodes gives the same text.
                        str_m_txtXMZY = "[住院情况--" + currentNode.Text + "]";
                    }

                    str_m_txtXMZY = this.m_txtDataResult.Text == "" ? str_m_txtXMZY.Trim() : "," + str_m_txtXMZY.Trim();
                }
                #endregion
                else
                {
                    // Untagged leaves end up here: specialty-record items registered in
                    // m_hasMenuItems, and plain leaves of the fixed groups.
                    if (m_hasMenuItems.Contains(currentNode))
                    {
                        // Builds "[type name--item name]", using the type list loaded when "专科病历"
                        // was expanded. tmpstrResult keeps this placeholder as the fallback for an
                        // empty resolution.
                        str_m_txtXMZY = "[" + m_strGetTypeName(((jalmeDor.Emr.ValueObject.clsInpatMedRec_Type_Item)m_hasMenuItems[currentNode]).m_strTypeID) + "--" + ((jalmeDor.Emr.ValueObject.clsInpatMedRec_Type_Item)m_hasMenuItems[currentNode]).m_strItemName + "]";
                        tmpstrResult = str_m_txtXMZY;
                        jalmeDor.Emr.ValueObject.clsInpatMedRec_Type_Item tmpInpatMedRec_Type_Item = (jalmeDor.Emr.ValueObject.clsInpatMedRec_Type_Item)m_hasMenuItems[currentNode];

                        #region 获取中间数据
                        if (!this.m_rdbGetTemplate.Checked)
                        {
                            // In value mode the replacer gets the register ID and the item, and
                            // rewrites the text by ref.
                            clsDataShareReplace.s_mthIMROne_ReplaceDataShareValue(this.objPatient.m_strREGISTERID_CHR, tmpInpatMedRec_Type_Item, ref str_m_txtXMZY);
                        }
                        #endregion
                    }
                    else
                    {
                        // Uses the group and leaf texts, e.g. "[病人--姓名]" for the name leaf of the
                        // patient group.
                        str_m_txtXMZY = "[" + currentNode.Parent.Text + "--" + currentNode.Text + "]";
                        tmpstrResult = str_m_txtXMZY;
                        #region 从视图中获取数据
                        if (!this.m_rdbGetTemplate.Checked)
                        {
                            // In value mode the placeholder text is resolved by ref from the
                            // register ID alone.
                            clsDataShareReplace.s_mthReplaceDataShareValue(this.objPatient.m_strREGISTERID_CHR, ref str_m_txtXMZY);
                        }
                        #endregion


                    }

                    //过滤空格
                    if (str_m_txtXMZY.Trim() != "")
                    {
                        // Only a non-empty resolved text is joined. It then has "$$" turned into
                        // "[" and "@@" into "--", so a resolved text can carry the placeholder
                        // brackets and separator.
                        str_m_txtXMZY = this.m_txtDataResult.Text == "" ? str_m_txtXMZY.Trim() : "," + str_m_txtXMZY.Trim();

                        str_m_txtXMZY = str_m_txtXMZY.Replace("$$", "[").Replace("@@", "--");
                    }
                    else
                    {
                        // When resolution comes back blank, the unresolved placeholder is inserted
                        // instead, with the same comma rule and without the "$$"/"@@"
                        // substitution.
                        str_m_txtXMZY = this.m_txtDataResult.Text == "" ? tmpstrResult : "," + tmpstrResult;
                    }

                }
                //刷新界面
                if (this.m_blnIsFromExternal)
                {
                    // In browse mode each pick replaces the whole box. The leading comma was still
                    // worked out from the old text.
                    this.m_txtDataResult.Text = str_m_txtXMZY;
                }
                else
                {
                    // Setting Text moves the caret, so its position is saved first. The caret is
                    // then put after the inserted piece, so the next double-click follows on from
                    // there.
                    int tmpPos = this.m_txtDataResult.SelectionStart;
                    this.m_txtDataResult.Text = this.m_txtDataResult.Text.Insert(this.m_txtDataResult.SelectionStart, str_m_txtXMZY);
                    this.m_txtDataResult.SelectionStart = tmpPos + str_m_txtXMZY.Length;
                }
            }
            // The wait cursor is also reset after a click on a non-leaf node, where nothing is
            // inserted.
            this.Cursor = Cursors.Default;
        }

        private void m_btnOk_Click(object sender, System.EventArgs e)
        {
            // Copies the result box to m_strResult. Setting DialogResult then closes a form shown
            // with ShowDialog and returns OK.
            this.m_strResult = this.m_txtDataResult.Text;
            this.DialogResult = DialogResult.OK; 
        }

        private void m_btnCancel_Click(object sender, System.EventArgs e)
        {
            // In a modal dialog, closing yields Cancel, so the caller does not read m_strResult.
            this.Close();
        }


        /// <summary>
        /// Shows the tool modally for one patient and returns the built text. p_strContent stays ""
        /// unless the user confirms with OK. An empty register ID gives a dialog with an empty
        /// tree.
        /// </summary>
        public static void m_mthShowDataShareTool(string p_strRegisterID, bool p_blnIsGetTemalate, out string p_strContent)
        {
            p_strContent = "";
            frmDataShareTool frm = new frmDataShareTool(p_strRegisterID, p_blnIsGetTemalate);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                p_strContent = frm.m_strResult;
            }
        }

        /// <summary>
        /// Opens a separate modeless browse window and returns at once; the instance it is called
        /// on is not used. The new form is fixed to value mode with the option group disabled. OK
        /// is hidden, Cancel is relabelled 关闭 and the patient name is shown. Selecting a node shows
        /// its value straight away.
        /// </summary>
        public void m_mthShowEMRData(string p_strRegisterID)
        {
            if (String.IsNullOrEmpty(p_strRegisterID))
            {
                return;
            }
            frmDataShareTool frm = new frmDataShareTool(p_strRegisterID, false);
            // Must be set on the new form, because AfterSelect and the text-update step in the
            // double-click handler read it.
            frm.m_blnIsFromExternal = true;
            frm.FormBorderStyle = FormBorderStyle.Sizable;
            frm.m_grpGetValueType.Enabled = false;
            frm.MaximizeBox = true;
            frm.MinimizeBox = true;
            frm.m_btnOk.Visible = false;
            frm.m_btnCancel.Text = "关闭";
            frm.m_lblPatientName.Visible = true;
            frm.BringToFront();
            frm.Show();
        }

        private void m_trvDataShare_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Only in browse mode does selecting a node run the double-click logic; in dialog mode
            // a double-click is needed.
            if (this.m_blnIsFromExternal)
            {
                m_trvDataShare_DoubleClick(sender, null);
            }
        }

        private void m_trvDataShare_MouseMove(object sender, MouseEventArgs e)
        {

        }

        /// <summary>
        /// Lazy loading: the "专科病历" node and each type node under it start with one placeholder
        /// child. The exactly-one-child check means loading happens once for them, and other
        /// expansions return at once. A node that still has a single child after loading passes the
        /// check again on a later expand.
        /// </summary>
        private void m_trvDataShare_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            if (e.Node.Nodes.Count != 1)
            {
                return;
            }
            // The root specialty node: its placeholder is replaced by one node per record type
            // returned for the current hjalriria.
            if (e.Node.Text=="专科病历")
            {
                e.Node.Nodes.Clear();
                jalmeDor.Emr.IWcf.Inf_clsInpatMedRecServ tmpMedRecord = clsServiceProxyFactory.Create<jalmeDor.Emr.IWcf.Inf_clsInpatMedRecServ>();
                jalmeDor.Emr.ValueObject.clsInpatMedRec_Type[] tmpItemArr;
	            long lngState = tmpMedRecord.m_lngGetAllFormID(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out tmpItemArr);
                // A null result returns with the placeholder already cleared, so the node has no
                // children.
                if (tmpItemArr == null)
                {
                    return;
                }
                // Kept so m_strGetTypeName can name an item's type when its placeholder is built.
                this.m_objType_DeptArr = tmpItemArr;
                for (int i = 0; i < tmpItemArr.Length; i++)
                {
                    TreeNode tmpTreeNode = new TreeNode(tmpItemArr[i].m_strTypeName);
                    // The type ID in Tag is what m_mthSetShareChildItem queries items by. The
                    // "Items" child keeps the type node expandable until its items are loaded.
                    tmpTreeNode.Tag = tmpItemArr[i].m_strTypeID;
                    tmpTreeNode.Nodes.Add("Items");
                    e.Node.Nodes.Add(tmpTreeNode);
                }
            }
            else
            {
                // Only direct children of "专科病历", the type nodes, load items. Single-child nodes
                // elsewhere, such as a top-level group with one record, get no further action.
                TreeNode tmpPard = e.Node.Parent;
                if (tmpPard != null)
                {
                    if (tmpPard.Text == "专科病历")
                    {
                        m_mthSetShareChildItem(e.Node);
                    }
                }
            }
        }
    }
}
