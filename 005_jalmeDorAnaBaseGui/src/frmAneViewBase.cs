/*
 * Base form for anaesthesia records. A tree lists one patient's saved records under a fixed root
 * node, and the selected node decides what the form shows and how it saves. Choosing a patient or
 * an operation rebuilds the tree through m_mthGetRecordList. Each selection change then runs
 * m_trvRecordDate_AfterSelect, which either switches to add-new mode (the root) or loads the full
 * record through m_objDomain and hands it to the overridable m_mthSetGUIFromContent. The IFile
 * Save, Delete and New calls go through m_lngSave, m_lngDelete and the root node. Subclasses
 * assign m_objDomain; only m_mthGetRecordList returns early when it is null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using jalmeDor.Ana.Base.CommonInfo;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Ana.Base.Interface;
using jalmeDor.Base.Control;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Template.Gui;
using jalmeDor.Pub.Utility;
using jalmeDor.Pub.DictionaryTool.Gui;


namespace jalmeDor.Ana.Base.Gui
{
    public class frmAneViewBase : frmViewBase, IPrintable, IFile
    {
        #region 保存用字段
        /// <summary>
        /// The fixed root of m_trvRecordDate. It is always Nodes[0], and selecting it means a new
        /// record is being entered.
        /// </summary>
        protected TreeNode m_trnRoot;
        /// <summary>
        /// Data access for records (list, load, add, modify, delete). It is left null here and must
        /// be set before saving, loading or deleting.
        /// </summary>
        protected clsRecordDomain m_objDomain;
        /// <summary>
        /// Created in the Load handler only when login info exists, so it stays null otherwise.
        /// </summary>
        clsTemplateClient m_objTemplate;
        #endregion

        #region 保存用字段的属性
        /// <summary>
        /// 此属性仅用于麻醉记录单加载用
        /// </summary>
        protected clsRecordContentBase m_objCurrentRecordContent;
        #endregion

        /// <summary>
        /// Open date of the record to select automatically when the list is rebuilt. It is set only
        /// by the second constructor.
        /// </summary>
        DateTime m_dtmOpenDate;

        DateTime m_dtmBeginTime = new DateTime(1900, 1, 1, 0, 0, 0);

        bool m_blnAutoSelectRecord = true;

        /// <summary>
        /// Anaesthesia ID used to pick a record node. It stays -1 until m_mthSetOperation or
        /// m_IntAnaesthesiaID sets it.
        /// </summary>
        protected int m_intAnaesthesiaID = -1;

        private System.ComponentModel.IContainer components;
        protected TreeView m_trvRecordDate;

        #region 构造函数
        public frmAneViewBase() : base()
        {
            InitializeComponent();

            // Adds the root node if the tree has none. This ensures Nodes[0] exists before it is
            // cached in m_trnRoot.
            if (m_trvRecordDate.Nodes.Count == 0)
            {
                m_trvRecordDate.Nodes.Add("记录时间");
            }

            m_trnRoot = m_trvRecordDate.Nodes[0];
        }

        public frmAneViewBase(DateTime p_dtmOpenDate) :base()
        {
            InitializeComponent();

            if (m_trvRecordDate.Nodes.Count == 0)
            {
                m_trvRecordDate.Nodes.Add("记录时间");
            }

            m_trnRoot = m_trvRecordDate.Nodes[0];
            this.m_dtmOpenDate = p_dtmOpenDate;
        }

        #endregion

        /// <summary>
        /// Selecting the root enters add-new mode. Selecting a child loads that record by the open
        /// date stored in its Tag. A child with a null Tag is ignored.
        /// </summary>
        protected virtual void m_trvRecordDate_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (m_trvRecordDate.SelectedNode == m_trnRoot)
            {
                //主控代码控制的属性，不应该手动控制选择顺序
                m_mthSelectRootNode();

                #region 恢复麻醉记录前个子类会自动清空纪录表的数据。然而病人表的数据还是以前的数据，故主动更新之
                if (m_objCurrentPatient != null)
                {
                    // In the base class this call changes nothing, because m_mthSetDefaultValue
                    // only assigns when the current patient is null. Overrides use it to refill
                    // patient-dependent defaults.
                    m_mthSetDefaultValue(m_objCurrentPatient);
                }
                #endregion
            }
            else if (m_trvRecordDate.SelectedNode.Tag != null)
            {
                m_mthSetSelectedRecord(m_objCurrentPatient, ((clsRecordContentBase)m_trvRecordDate.SelectedNode.Tag).m_dtmOpenDate);
            }
        }

        /// <summary>
        /// A null operation returns at once. The patient is reloaded by ID only when there is none
        /// or it differs from the operation's patient. m_mthSetPatient then rebuilds the tree, and
        /// the loop selects the matching node, which triggers AfterSelect and loads it.
        /// </summary>
        public virtual void m_mthSetOperation(clsOperation p_objOperation)
        {
            if (p_objOperation == null)
            {
                return;
            }

            //基类没有病人为空就先进行病人查询，而继承此方法的子类则必须已经选择了病人才可以调用他，因此并不对病人是否为空进行判断
            if ((m_objCurrentPatient == null) || (m_objCurrentPatient.m_strPatientID != p_objOperation.m_objPatient.m_strPatientID))
            {
                clsGlobalPatientBaseInfo_VO l_objPatient = null;
                clsAnePatientManager.m_lngGetPatientByID(p_objOperation.m_objPatient.m_strPatientID, out l_objPatient);

                this.m_mthSetPatient(l_objPatient);
            }

            this.m_intAnaesthesiaID = p_objOperation.m_intAnasthesiaID;

            clsRecordContentBase l_objRecordContent = null;

            m_trvRecordDate.Focus();

            // Every node is checked without breaking, so if several records share the anaesthesia
            // ID, the last one in the tree wins.
            foreach (TreeNode trn in m_trnRoot.Nodes)
            {
                l_objRecordContent = trn.Tag as clsRecordContentBase;
                if ((l_objRecordContent != null) && (l_objRecordContent.m_intAnaesthesiaID == m_intAnaesthesiaID))
                {
                    this.m_trvRecordDate.SelectedNode = trn;
                }
            }
        }

        /// <summary>
        /// Returns without changes if the patient is null or no record is found for that open date.
        /// Otherwise it sets the current patient and record first, then fills the GUI.
        /// </summary>
        protected void m_mthSetSelectedRecord(clsGlobalPatientBaseInfo_VO p_objSelectedPatient, DateTime p_dtmOpenDate)
        {
            if (p_objSelectedPatient == null)
            {
                return;
            }

            clsRecordContentBase l_objRecordContent = m_objGetRecordContent(p_objSelectedPatient, p_dtmOpenDate);

            if (l_objRecordContent == null)
            {
                return;
            }

            this.m_objCurrentPatient = p_objSelectedPatient;
            m_objCurrentRecordContent = l_objRecordContent;
           
            m_mthSetGUIFromContent(l_objRecordContent);
            

            this.m_BlnIsAddNew = false;
        }

        /// <summary>
        /// 用于在子类控制数据查询对应病人和手术时，是否需要使用登记号字段
        /// </summary>
        protected virtual bool m_blnUseRegisteID
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Returns null when the patient ID is null or empty, so no domain call is made.
        /// m_mthSetSelectedRecord then leaves the form untouched.
        /// </summary>
        public virtual clsRecordContentBase m_objGetRecordContent(clsGlobalPatientBaseInfo_VO p_objSelectedPatient, DateTime p_dtmOpenDate)
        {
            clsRecordContentBase l_objRecordContent = null;

            if (!String.IsNullOrEmpty(p_objSelectedPatient.m_strPatientID))
            {
                m_objDomain.m_lngGetRecordContentByPatientID(
                    p_objSelectedPatient.m_strPatientID, p_dtmOpenDate, out l_objRecordContent);
            }

            return l_objRecordContent;
        }

        /// <summary>
        /// In the base class this only sets m_BlnIsAddNew, which has an empty setter. Add-new mode
        /// actually comes from the root being selected.
        /// </summary>
        protected virtual void m_mthSelectRootNode()
        {
            this.m_BlnIsAddNew = true;
        }

        /// <summary>
        /// 在没有病人时，提供默认的操作人员，科室等参数
        /// </summary>
        /// <param name="p_objPatient"></param>
        protected virtual void m_mthSetDefaultValue(clsGlobalPatientBaseInfo_VO p_objPatient)
        {
            // Only fills an empty current patient. An existing patient is never replaced here.
            if (m_objCurrentPatient == null)
            {
                m_objCurrentPatient = p_objPatient;
            }
        }

        /// <summary>
        /// 在设置病人信息同时，设置麻醉记录列表
        /// </summary>
        protected override void m_mthSetPatientFormInfo(clsGlobalPatientBaseInfo_VO p_objSelectedPatient)
        {
            if (p_objSelectedPatient == null)
            {
                return;
            }

            // A hook of the base form, called when a patient is chosen. It rebuilds the record
            // tree for that patient.
            m_mthGetRecordList(p_objSelectedPatient);
        }

        /// <summary>
        /// 子类设置是否需要自动选定了病人后，自动打开对应的数据，默认值为 true。
        /// 子类中，如果此属性为 false 时，最好同时规定 m_trvRecordDate 不可见
        /// </summary>
        public bool AutoSelectRecord
        {
            set
            {
                m_blnAutoSelectRecord = value;
            }
        }

        /// <summary>
        /// Clears the tree and the selection, then loads the patient's record list. When the call
        /// returns 0 or less, or the list is null or empty, it selects the root through
        /// m_mthSetNodeSelected, which puts the form in add-new mode.
        /// </summary>
        protected virtual void m_mthGetRecordList(clsGlobalPatientBaseInfo_VO p_objSelectedPatient)
        {
            if ((p_objSelectedPatient == null) || (m_objDomain == null))
            {
                return;
            }

            long l_return = 0;
            // Clearing the selection first ensures that any later SelectedNode assignment counts
            // as a change and raises AfterSelect.
            this.m_trnRoot.Nodes.Clear();
            m_trvRecordDate.SelectedNode = null;

            List<clsRecordContentBase> l_lstRecordContent = null;

            if (!String.IsNullOrEmpty(p_objSelectedPatient.m_strPatientID))
            {
                l_return = m_objDomain.m_lngGetRecordTimeListByPatientID(p_objSelectedPatient.m_strPatientID, out l_lstRecordContent);
            }

            if ((l_return <= 0) || (l_lstRecordContent == null) || (l_lstRecordContent.Count == 0))
            {
                m_mthSetNodeSelected();

                return;
            }

            m_trvRecordDate.Focus();

            TreeNode l_trn = null;

            if (l_lstRecordContent != null)
            {
                foreach (clsRecordContentBase content in l_lstRecordContent)
                {
                    l_trn = new TreeNode(content.m_dtmOpenDate.ToString());
                    l_trn.Tag = content;
                    m_trnRoot.Nodes.Add(l_trn);
                    // A node matches by anaesthesia ID or by open date. Each later match overrides
                    // an earlier one, so for three records where the second and third match, the
                    // third stays selected.
                    if (m_blnAutoSelectRecord)
                    {
                        if (content.m_intAnaesthesiaID == m_intAnaesthesiaID)
                        {
                            this.m_trvRecordDate.SelectedNode = l_trn;
                        }
                        else if (content.m_dtmOpenDate == m_dtmOpenDate)
                        {
                            this.m_trvRecordDate.SelectedNode = l_trn;
                        }
                    }
                }

                //有记录时，默认打开第一行的记录
                m_trnRoot.ExpandAll();
                // When nothing matched, the first record is selected. With records listed as A, B,
                // C and no match, A is selected and loaded through AfterSelect.
                if (m_blnAutoSelectRecord && (m_trvRecordDate.SelectedNode == null || m_trvRecordDate.SelectedNode == m_trnRoot) && l_lstRecordContent.Count > 0)
                {
                    this.m_trvRecordDate.SelectedNode = m_trnRoot.Nodes[0];
                }
            }
        }

        public int m_IntAnaesthesiaID
        {
            get
            {
                return m_intAnaesthesiaID;
            }
            set
            {
                m_intAnaesthesiaID = value;
            }
        }
        
        /// <summary>
        /// Selects the root when there are no records, otherwise the first record. Either way
        /// AfterSelect runs and sets the form's mode.
        /// </summary>
        protected virtual void m_mthSetNodeSelected()
        {
            if (m_trnRoot.Nodes.Count == 0)
            {
                this.m_trvRecordDate.SelectedNode = m_trnRoot;
            }
            else
            {
                this.m_trvRecordDate.SelectedNode = m_trnRoot.Nodes[0];
            }
        }

        /// <summary>
        /// Inserts a node labelled with the creation date as "yyyy-MM-dd HH:mm:ss" and keeps the
        /// list in descending text order, with the newest first. Because that format is
        /// fixed-width, string order equals time order.
        /// </summary>
        protected virtual void m_mthAddNode(clsRecordContentBase p_objContent)
        {
            if (p_objContent == null)
            {
                return;
            }

            TreeNode l_trn = new TreeNode(p_objContent.m_dtmCreateDate.ToString("yyyy-MM-dd HH:mm:ss"));
            l_trn.Tag = p_objContent;

            // The new node goes to the end when the list is empty or it is older than the current
            // last node. For example, 2020-01-01 after a last node of 2021-05-03 is appended.
            if ((m_trnRoot.Nodes.Count == 0) || (l_trn.Text.CompareTo(m_trnRoot.LastNode.Text) < 0))
            {
                m_trnRoot.Nodes.Add(l_trn);
                this.m_trvRecordDate.SelectedNode = m_trnRoot.LastNode;

                return;
            }

            // Otherwise it goes before the first node that is older. For example, 2022-01-01 among
            // 2023, 2021 and 2020 is inserted at index 1.
            for (int jj = 0; jj < m_trnRoot.Nodes.Count; jj++)
            {
                if (l_trn.Text.CompareTo(m_trnRoot.Nodes[jj].Text) > 0)
                {
                    m_trnRoot.Nodes.Insert(jj, l_trn);
                    this.m_trvRecordDate.SelectedNode = m_trnRoot.Nodes[jj];

                    return;
                }
            }
        }

        /// <summary>
        /// Overridden by subclasses to show a loaded record. The base version shows nothing.
        /// </summary>
        protected virtual void m_mthSetGUIFromContent(clsRecordContentBase p_objContent)
        {
            
        }
      
        /// <summary>
        /// Overridden by subclasses to build a record from the controls. The base version returns
        /// null, which is passed straight to m_objDomain on save.
        /// </summary>
        protected virtual clsRecordContentBase m_objGetContentFromGUI()
        {
            return null;
        }

        /// <summary>
        /// Time of the last save. Only its Second field is compared by m_lngSave.
        /// </summary>
        protected DateTime m_dtmPreSave;

        protected long m_lngSave()
        {
            long l_lngReturn = 0;

            #region 防止快速、交替的在两个纪录间切换后保存，由于更换背景颜色的延时问题，导致后数据的保存反更到前一个
            // Only the seconds component is compared. A save at 10:00:05.8 after one at 10:00:05.2
            // waits 1 s, and so does one at 10:03:05 after 10:00:05. Because the default value has
            // Second 0, the first save in second 0 of a minute also waits.
            if ((DateTime.Now.Second == m_dtmPreSave.Second))
            {
                System.Threading.Thread.Sleep(1000);
            }
            #endregion

            this.Cursor = Cursors.WaitCursor;

            // The root being selected means add. Any other selected node means modify.
            if (m_BlnIsAddNew)
            {
                l_lngReturn = this.m_lngAdd();
            }
            else
            {
                l_lngReturn = this.m_lngModify();
            }
            m_dtmPreSave = DateTime.Now;
            this.Cursor = Cursors.Default;

            // A result of 1 or more counts as success. Zero or negative results skip the follow-up
            // step.
            if (l_lngReturn > 0)
            {
                m_mthAfterSuccessfulSave();
            }

            return l_lngReturn;
        }

        protected virtual void m_mthAfterSuccessfulSave()
        {
            // After a successful add the root is still selected, so the list is rebuilt to show
            // the new record and auto-select a node.
            if (m_BlnIsAddNew)
            {
                m_mthGetRecordList(m_objCurrentPatient);
            }
        }

        protected virtual long m_lngAdd()
        {
            clsRecordContentBase l_objContent = m_objGetContentFromGUI();

            return m_objDomain.m_lngAddNewRecord(l_objContent);
        }

        protected virtual long m_lngModify()
        {
            // Nodes[0] is the root. Modify needs a selected record node and a current patient, and
            // returns -1 after showing a message otherwise.
            if (m_trvRecordDate.SelectedNode == null || m_trvRecordDate.Nodes[0].IsSelected || m_objCurrentPatient == null)
            {
                MessageBox.Show("未选中任何记录！");
                return -1;
            }

            clsRecordContentBase l_objContent = m_objGetContentFromGUI();

            //此方法返回-1是表示没有数据需要修改，这时应该时提示信息的，否则用户以为出错了
            return m_objDomain.m_lngModifyRecord(l_objContent);
        }

        /// <summary>
        /// Uses the same guard as m_lngModify. It then stamps the selected record with the current
        /// patient's identifiers and the logged-in employee as deactivating operator, and removes
        /// the node only when the domain returns more than 0.
        /// </summary>
        protected virtual long m_lngDelete()
        {
            if ((this.m_trvRecordDate.SelectedNode == null)
                || (this.m_trvRecordDate.Nodes[0].IsSelected)
                || (this.m_objCurrentPatient == null))
            {
                MessageBox.Show("未选中任何记录！");
                return -1;
            }

            clsRecordContentBase l_objContent = m_trvRecordDate.SelectedNode.Tag as clsRecordContentBase;

            l_objContent.m_strInPatientID = this.m_objCurrentPatient.m_strInPatientID;
            l_objContent.m_dtmInPatientDate = this.m_objCurrentPatient.m_datInPatientDate;
            l_objContent.m_strRegisterID = this.m_ObjCurrentPatient.m_strRegisterID;
            l_objContent.m_strPatientID = this.m_objCurrentPatient.m_strPatientID;
            l_objContent.m_strPatientCardID = this.m_objCurrentPatient.m_strPatientCardNO;
            l_objContent.m_strDeActivedOperatorID = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;

            long l_lngReturn = m_objDomain.m_lngDeleteRecord(l_objContent);

            if (l_lngReturn > 0)
            {
                m_trvRecordDate.SelectedNode.Remove();
            }

            return l_lngReturn;
        }

        /// <summary>
        /// True exactly when the root node is selected. A null selection reads as false. Writes are
        /// ignored.
        /// </summary>
        protected virtual bool m_BlnIsAddNew 
        {
            get 
            {
                if (m_trvRecordDate.SelectedNode != m_trnRoot)
                {
                    return false;
                }

                return true;
            }
            set 
            {

            }
        }

        /// <summary>
        /// 设置本类，使其成为 IFile，IPrintable 的默认实现
        /// </summary>
        private void frmAneViewBase_Load(object sender, EventArgs e)
        {
            // The rich text boxes are set up before the login check, so this happens even when no
            // template client is created.
            clsMenuHelper l_objMenuHelper = new clsMenuHelper();

            //在这里执行此方法，可防止子类覆盖了此类的 Paste 方法，但未调用基类的方法时，这些RichTextBox仍在粘贴加亮处理
            l_objMenuHelper.m_mthSetRichTextBoxAttrib(this);
            if (clsGlobalValueTool.m_ObjGlobalLoginInfo == null)
            { return; }

            m_objTemplate = new clsTemplateClient(this, clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID,clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strDepartmentID, false);
            l_objMenuHelper.m_mthSetTemplateClient(m_objTemplate);
        }

        /// <summary>
        /// 为这些控件的键盘事件，加入一个回车转向TAB的功能。如果在这些控件中点击回车，控件可以自动跳到下一个
        /// </summary>
        protected void m_mthSetJumpControls(System.Windows.Forms.Control[] p_Controls)
        {
            // Each call attaches another handler. Passing the same control twice makes Enter send
            // two Tab presses.
            for (int i = 0; i < p_Controls.Length; i++)
            {
                p_Controls[i].KeyDown += new KeyEventHandler(m_mthSendKey);
            }
        }

        /// <summary>
        /// 了麻醉记录中控件点击回车触发TAB的功能
        /// </summary>
        private void m_mthSendKey(object sender, KeyEventArgs e)
        {
            // KeyData includes modifiers, so only a bare Enter matches. Shift+Enter does not.
            if (e.KeyData == Keys.Return)
            {
                SendKeys.Send("{TAB}");
            }
        }


        #region IFile Members

        /// <summary>
        /// Dispatches on the exact full type name, so subclasses of the listed controls fall to the
        /// default branch. The default copies the control's Text to the clipboard.
        /// </summary>
        public virtual void Copy()
        {
            System.Windows.Forms.Control l_Control = base.ActiveControl;

            switch (l_Control.GetType().FullName)
            {
                case "jalmeDor.Base.Control.ctlRichTextBox":
                    if (((ctlRichTextBox)l_Control).Text != "")
                    {
                        ((ctlRichTextBox)l_Control).Copy();
                    }
                    break;
                case "System.Windows.Forms.TextBox":
                    if (((TextBox)l_Control).Text != "")
                    {
                        ((TextBox)l_Control).Copy();
                    }
                    break;
                case "System.Windows.Forms.DataGridTextBox":
                    if (((DataGridTextBox)l_Control).Text != "")
                    {
                        ((DataGridTextBox)l_Control).Copy();
                    } break;
                default:
                    Clipboard.SetDataObject(l_Control.Text);
                    break;
            }
        }

        /// <summary>
        /// Like Copy, but unlisted control types do nothing.
        /// </summary>
        public virtual void Cut()
        {
            System.Windows.Forms.Control l_Control = base.ActiveControl;
            switch (l_Control.GetType().FullName)
            {
                case "jalmeDor.Base.Control.ctlRichTextBox":
                    if (((ctlRichTextBox)l_Control).Text != "")
                    {
                        ((ctlRichTextBox)l_Control).Cut();
                    }
                    break;
                case "jalmeDor.CustomForm.ctlRichTextBox":
                    if (((RichTextBox)l_Control).Text != "")
                    {
                        ((RichTextBox)l_Control).Cut();
                    }
                    break;
                case "System.Windows.Forms.TextBox":
                    if (((TextBox)l_Control).Text != "")
                    {
                        ((TextBox)l_Control).Cut();
                    }
                    break;
                case "System.Windows.Forms.DataGridTextBox":
                    if (((DataGridTextBox)l_Control).Text != "")
                    {
                        ((DataGridTextBox)l_Control).Cut();
                    }
                    break;
            }
        }

        public virtual void Delete()
        {
            m_lngDelete();
        }

        /// <summary>
        /// Pastes into the listed control types. Other types, and subclasses of the listed ones,
        /// are left unchanged.
        /// </summary>
        public virtual void Paste()
        {
            System.Windows.Forms.Control l_Control = base.ActiveControl;
            switch (l_Control.GetType().FullName)
            {
                case "jalmeDor.Base.Control.ctlRichTextBox":
                    ((ctlRichTextBox)l_Control).Paste();
                    break;
                case "jalmeDor.CustomForm.ctlRichTextBox":
                    ((RichTextBox)l_Control).Paste();
                    break;
                case "System.Windows.Forms.TextBox":
                    ((TextBox)l_Control).Paste();
                    break;
                case "System.Windows.Forms.DataGridTextBox":
                    ((DataGridTextBox)l_Control).Paste();
                    break;
            }
        }

        public virtual void Print()
        {
        }

        public void Redo()
        {
            
        }

        /// <summary>
        /// The result of m_lngSave is discarded, so failures are shown only by the messages raised
        /// inside it.
        /// </summary>
        public virtual void Save()
        {

            m_lngSave();
        }

        public void Undo()
        {

        }

        public virtual void PrintPrivew()
        {
            
        }

        public virtual void New()
        {
            // Selecting the root raises AfterSelect, which switches the form to add-new mode.
            this.m_trvRecordDate.SelectedNode = m_trnRoot;
        }

        #endregion IFile Members

        #region 关联查询

        /// <summary>
        /// 保存文本框关联关系
        /// </summary>
        protected void m_mthCorrelationPlate()
        {
            // Collects the qualifying text controls of the whole form. Nothing is sent and no
            // message shown when none qualify.
            List<clsCorrPateVO> lst_Plate = new List<clsCorrPateVO>();
            m_mthGetControl(this.Controls, ref lst_Plate);
            if (lst_Plate.Count > 0)
            {
                // The links are saved under the form name and the current hjalriria ID. A result of
                // zero or less counts as failure.
                if (clsServiceProxyFactory.Create<Inf_clsAneViewBaseSvc>().m_lngInsertCorrPate(this.Name, lst_Plate.ToArray(), clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) <= 0)
                {
                    clsMessageBox.Show("关联失败，请重新关联");
                    return;
                }
                else
                {
                    clsMessageBox.Show("关联成功");
                }
            }
        }

        /// <summary>
        /// Walks the control tree depth-first. Only controls without children are checked, so a
        /// matching control that has children is searched but not recorded itself. A control
        /// qualifies by its short type name and a non-empty AccessibleDescription, and its TabIndex
        /// becomes the order.
        /// </summary>
        private void m_mthGetControl(System.Windows.Forms.Control.ControlCollection p_Control, ref List<jalmeDor.Ana.ValueObject.clsCorrPateVO> p_lstCorrPate)
        {
            foreach (System.Windows.Forms.Control l_obj in p_Control)
            {
                if (!l_obj.HasChildren)
                {
                    string l_Type = l_obj.GetType().Name;
                    if ((l_Type == "TextBox" || l_Type == "RichTextBox" || l_Type == "ctlComboBox" || l_Type == "ctlRichTextBox")
                        && !string.IsNullOrEmpty(l_obj.AccessibleDescription))
                    {
                        clsCorrPateVO lobj_CorrPate = new clsCorrPateVO();
                        lobj_CorrPate.m_strCtlDescrible = l_obj.AccessibleDescription;
                        lobj_CorrPate.m_strCtlName = l_obj.Name;
                        lobj_CorrPate.m_strFormName = this.Name;
                        lobj_CorrPate.m_intOrder = l_obj.TabIndex;
                        p_lstCorrPate.Add(lobj_CorrPate);
                    }
                }
                else
                {
                    m_mthGetControl(l_obj.Controls, ref p_lstCorrPate);
                }
            }
        }

        /// <summary>
        /// 打开模板
        /// </summary>
        protected void m_mthCreateTemplete()
        {
            // Does nothing when the Load handler created no template client.
            if (m_objTemplate != null)
            {
                m_objTemplate.m_mthCreateTemplate();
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

        /// <summary>
        /// Puts the tree at the left of the top panel, 210 px wide. The patient selection and info
        /// controls start at x 208 beside it. AfterSelect and Load are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_trvRecordDate = new TreeView();
            this.m_pnlNewBase.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_pnlNewBase
            // 
            this.m_pnlNewBase.Controls.Add(this.m_trvRecordDate);
            this.m_pnlNewBase.Margin = new Padding(3, 6, 3, 6);
            this.m_pnlNewBase.Size = new Size(906, 54);
            this.m_pnlNewBase.Controls.SetChildIndex(this.m_ctlAreaPatientSelection, 0);
            this.m_pnlNewBase.Controls.SetChildIndex(this.m_ctlPatientInfo, 0);
            this.m_pnlNewBase.Controls.SetChildIndex(this.m_trvRecordDate, 0);
            // 
            // m_ctlAreaPatientSelection
            // 
            this.m_ctlAreaPatientSelection.Location = new Point(208, 0);
            this.m_ctlAreaPatientSelection.Margin = new Padding(3, 6, 3, 6);
            this.m_ctlAreaPatientSelection.Size = new Size(696, 26);
            // 
            // m_ctlPatientInfo
            // 
            this.m_ctlPatientInfo.Location = new Point(208, 26);
            this.m_ctlPatientInfo.Margin = new Padding(3, 6, 3, 6);
            this.m_ctlPatientInfo.Size = new Size(696, 26);
            // 
            // m_trvRecordDate
            // 
            this.m_trvRecordDate.BackColor = Color.White;
            this.m_trvRecordDate.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.m_trvRecordDate.ForeColor = Color.Black;
            this.m_trvRecordDate.HideSelection = false;
            this.m_trvRecordDate.Location = new Point(0, -1);
            this.m_trvRecordDate.Margin = new Padding(3, 4, 3, 4);
            this.m_trvRecordDate.Name = "m_trvRecordDate";
            this.m_trvRecordDate.Size = new Size(210, 54);
            this.m_trvRecordDate.TabIndex = 449;
            this.m_trvRecordDate.AfterSelect += new TreeViewEventHandler(this.m_trvRecordDate_AfterSelect);
            // 
            // frmAneViewBase
            // 
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.ClientSize = new Size(906, 684);
            this.Margin = new Padding(3, 6, 3, 6);
            this.Name = "frmAneViewBase";
            this.Text = "frmAneViewBase";
            this.Load += new EventHandler(this.frmAneViewBase_Load);
            this.m_pnlNewBase.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
