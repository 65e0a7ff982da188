/*
 * Builds and runs a right-click menu for text-entry controls on a form. The menu offers
 * double-strike and superscript/subscript formatting, templates, patient-data insertion, lab and
 * exam result viewers loaded by reflection, a special-symbol picker, and copy/paste.
 * m_mthAddTextBox registers each control and hooks its Enter event, so the last registered control
 * to take focus becomes the target m_ctlText. Menu handlers write into that target through
 * m_mthInertText. Patient data for direct insertion is cached in static fields shared by all
 * instances and re-queried only when the global patient's fields differ from the cached copy. The
 * constructor reads hjalriria info without a guard, so it must be loaded before any instance is
 * built.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Reflection;
using System.Collections;
using System.IO;


using jalmeDor.Ana.ValueObject;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Control;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Utility;
using jalmeDor.Pub.Template.Gui;
using jalmeDor.Pub.CustomForm.Gui;

namespace jalmeDor.Ana.Base.CommonInfo
{    
    /// <summary>
    /// Each instance builds one ContextMenuStrip in its constructor and shares it among all
    /// controls registered without their own strip.
    /// </summary>
    public class clsRightMenu
    {
        private ArrayList m_arlExpandedNodes;
        /// <summary>
        /// Insertion and formatting target. m_mthAddTextBox sets it and each Enter of a registered
        /// control replaces it. Handlers use it without a null check, so m_mthAddTextBox must run
        /// before the menu is used.
        /// </summary>
        private Control m_ctlText;

        /// <summary>
        /// Static cache of the last global patient for which a service query succeeded. Every
        /// instance shares it, and m_mthDataShareInvokingItemClick2 compares it field by field with
        /// the current global patient.
        /// </summary>
        private static clsGlobalPatientBaseInfo_VO m_objGlobalPatientInfo;
        /// <summary>
        /// Static full patient record from the last query. clsDataShareReplace reads it to turn a
        /// placeholder into a value.
        /// </summary>
        private static clsPatientBaseInfo m_objPatientInfo;
        /// <summary>
        /// Built only by the m_objForm setter. m_mthAddTextBox sets _objForm directly, so
        /// registering a control never creates this client.
        /// </summary>
        private clsTemplateClient m_objTemplate;
        /// <summary>
        /// Static, so it records the form for which any instance last built a client. Example:
        /// instance A builds for form "frmX". Setting A's m_objForm to another form named "frmX"
        /// keeps A's client, while "frmY" rebuilds it. A fresh instance B always builds, because
        /// its own client is null.
        /// </summary>
        private static Form _frm;

        private Form _objForm;
        /// <summary>
        /// Setting the form may rebuild the template client, as described on _frm. Reading it
        /// returns whatever was set here or by m_mthAddTextBox.
        /// </summary>
        public Form m_objForm
        {
            set
            {               
                _objForm = value;
                //更新m_objTemplate
                if (m_objTemplate == null || _frm == null || _frm.Name != _objForm.Name)
                {
                    // Without hjalriria info nothing is built and _frm is left unchanged, so the
                    // next set tries again.
                    if (clsGlobalValueTool.m_OblGlobalHjalriria != null)
                    {
                        m_objTemplate = new clsTemplateClient(_objForm, clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID, clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strDepartmentID, false);
                        _frm = _objForm;
                    }
                }
            }
            get { return _objForm; }
        }

        /// <summary>
        /// Static and overwritten by every constructor. In m_ctmCheckResult_Click, "2" and "1"
        /// select different viewers, and any other value makes that click do nothing.
        /// </summary>
        private static string m_str6003 = "";

        /// <summary>
        /// 右键菜单
        /// </summary>
        private ContextMenuStrip m_ppmMenu = new ContextMenuStrip();
        private ToolStripMenuItem m_mncDoubleStrike = new ToolStripMenuItem("双划线删除");

        /// <summary>
        /// 模板
        /// </summary>
        private ToolStripMenuItem m_mncTemplate = new ToolStripMenuItem("模板");
        /// <summary>
        /// Not placed in m_ppmMenu. m_mthAddTextBox adds it only to a control's own strip, and the
        /// Opening handler enables it only when it has sub-items.
        /// </summary>
        private ToolStripMenuItem m_mncCommonUse = new ToolStripMenuItem("常用值模板");

        /// <summary>
        /// These two items hold identical patient-data trees. This one inserts a bracketed
        /// placeholder, while m_mncDataShareInvoking inserts the resolved value.
        /// </summary>
        private ToolStripMenuItem m_mncDataShare = new ToolStripMenuItem("智能数据引擎");
        private ToolStripMenuItem m_mncDataShareInvoking = new ToolStripMenuItem("直接数据嵌入");

        private ToolStripMenuItem m_mncApplyReport = new ToolStripMenuItem("图文工作站");

        /// <summary>
        /// 检验结果
        /// </summary>
        private ToolStripMenuItem m_mncLabCheckResult = new ToolStripMenuItem("检验结果");

        /// <summary>
        /// 检查结果
        /// </summary>
        private ToolStripMenuItem m_mncCheckResult = new ToolStripMenuItem("检查结果");

        private ToolStripMenuItem m_mncSuperSubScript = new ToolStripMenuItem("上下标");

        private ToolStripMenuItem m_mncTextTemplate = new ToolStripMenuItem("最小元素集");
        /// <summary>
        /// 生成模板
        /// </summary>
        private ToolStripMenuItem m_mncCreteTextTemplate = new ToolStripMenuItem("生成模板");

        private Hashtable m_htCommonUseItem = new Hashtable();
        /// <summary>
        /// Maps each registered control to its control ID. The Enter handler reads it back, and
        /// registering the same control again overwrites the ID.
        /// </summary>
        private Hashtable m_hasContolIDs = new Hashtable();
        private string m_strFormID = "";
        private string m_strControlID = "";
        private string m_strKeyWord = "";
        /// <summary>
        /// Keyed by form. A non-null entry means the form's first control that had its own strip
        /// already received the template items. Later controls on that form get m_ppmMenu instead.
        /// </summary>
        private Hashtable htIfAddMenuItem = new Hashtable();

        public clsRightMenu()
        {
            m_arlExpandedNodes = new ArrayList();
            m_mthInit();
        }

        /// <summary>
        /// The data-share trees are filled before events are attached, because the recursive attach
        /// only reaches leaves that already exist.
        /// </summary>
        private void m_mthInit()
        {
            s_mthInitDataShareItems(m_mncDataShare);
            s_mthInitDataShareItems(m_mncDataShareInvoking);
            m_mthAssociateDataShareItemsEvent(m_mncDataShare);
            m_mthAssociateDataShareInvokingItemsEvent(m_mncDataShareInvoking);

            m_mncDoubleStrike.Click += new EventHandler(m_mniDoubleStrike_Click);

            m_mncTemplate.Click += new System.EventHandler(m_ctmTemplate_Click);
            m_mncLabCheckResult.Click += new EventHandler(m_ctmLabCheckResult_Click);
            m_mncCheckResult.Click += new EventHandler(m_ctmCheckResult_Click);

            m_mncTextTemplate.Click += new EventHandler(m_mniTextTemplate_Click);
            m_mncCreteTextTemplate.Click += new EventHandler(m_mncCreteTextTemplate_Click);


            // One handler serves all three script items. SuperSubScript_Click tells them apart by
            // their Text.
            EventHandler eventHandler = new EventHandler(SuperSubScript_Click);
            ToolStripMenuItem TmpitemSup = new ToolStripMenuItem("上标", null, eventHandler);
            ToolStripMenuItem TmpitemSub = new ToolStripMenuItem("下标", null, eventHandler);
            ToolStripMenuItem TmpitemNormal = new ToolStripMenuItem("正常", null, eventHandler);            
            m_mncSuperSubScript.DropDownItems.Add(TmpitemSup);
            m_mncSuperSubScript.DropDownItems.Add(TmpitemSub);
            m_mncSuperSubScript.DropDownItems.Add(TmpitemNormal);

            // A frmImageList is created only to borrow its m_ImgMenu. The ImageIndex values and
            // Images[8..10] index into that list, so reordering it changes the icons.
            frmImageList TmpfrmImageList = new frmImageList();
            m_ppmMenu.ImageList = TmpfrmImageList.m_ImgMenu;
            m_mncDoubleStrike.ImageIndex = 0;
            m_mncSuperSubScript.ImageIndex = 1;
            m_mncTemplate.ImageIndex = 2;//模板
            m_mncCreteTextTemplate.ImageIndex = 3;//生成模板
            m_mncDataShare.ImageIndex = 4;
            m_mncDataShareInvoking.ImageIndex = 5;
            m_mncLabCheckResult.ImageIndex = 6;
            m_ppmMenu.Items.Add(m_mncDoubleStrike);
            m_ppmMenu.Items.Add(m_mncDoubleStrike);
            m_ppmMenu.Items.Add(m_mncSuperSubScript);
            m_ppmMenu.Items.Add(m_mncTemplate);
            m_ppmMenu.Items.Add(m_mncCreteTextTemplate);
            m_ppmMenu.Items.Add(new ToolStripSeparator());
            // The special-symbol, copy and paste items are built inline with a Name only, so no
            // field refers to them.
            m_ppmMenu.Items.Add(new ToolStripMenuItem("特殊符号", TmpfrmImageList.m_ImgMenu.Images[10], new EventHandler(m_mthInvokeSpecialSymbol), ("m_mncSpecialSymbol")));
            m_ppmMenu.Items.Add(new ToolStripSeparator());

            m_ppmMenu.Items.Add(m_mncDataShare);
            m_ppmMenu.Items.Add(m_mncDataShareInvoking);
            m_ppmMenu.Items.Add(m_mncApplyReport);
            m_ppmMenu.Items.Add(m_mncLabCheckResult);
            m_ppmMenu.Items.Add(m_mncCheckResult);
            m_ppmMenu.Items.Add(m_mncTextTemplate);
            m_ppmMenu.Items.Add(new ToolStripSeparator());
            m_ppmMenu.Items.Add(new ToolStripMenuItem("复制(&C)", TmpfrmImageList.m_ImgMenu.Images[8], new EventHandler(m_mthCopy), "m_mncCopy"));
            m_ppmMenu.Items.Add(new ToolStripMenuItem("粘贴(&P)", TmpfrmImageList.m_ImgMenu.Images[9], new EventHandler(m_mthPaste), "m_mncPaste"));

            // On each opening the menu refreshes the common-use submenu.
            m_ppmMenu.Opening += new System.ComponentModel.CancelEventHandler(this.ContextMenuStrip_Opening);
            // Reads hjalriria info without a null check, so hjalriria info must be loaded before a
            // menu is constructed. The setting chooses which exam viewer m_ctmCheckResult_Click
            // opens.
            m_str6003 = clsGlobalParameterSettingTool.s_strGetSysSettingValue("6003", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// Creates a template through the template client. Without a client the click does nothing.
        /// </summary>
        void m_mncCreteTextTemplate_Click(object sender, EventArgs e)
        {
            if (this.m_objTemplate != null)
            { this.m_objTemplate.m_mthCreateTemplate(); }
        }

        /// <summary>
        /// 对菜单项进行统一定义
        /// </summary>
        /// <param name="p_mniDataShare">病人数据引擎菜单上下文菜单项</param>
        public static void s_mthInitDataShareItems(MenuItem p_mniDataShare)
        {
            p_mniDataShare.MenuItems.AddRange(new MenuItem[]{
                new MenuItem("病人"),
                new MenuItem("-"),
                new MenuItem("其他信息")});
            p_mniDataShare.MenuItems[0].MenuItems.
                AddRange(new MenuItem[]{
                    new MenuItem("姓名"),
                    new MenuItem("性别"),
                    new MenuItem("年龄"),
                    new MenuItem("籍贯"),
                    new MenuItem("地址"),
                    new MenuItem("科室"),
                    new MenuItem("病区"),
                    new MenuItem("床号"),
                    new MenuItem("住院号"),
                    new MenuItem("入院时间")});
        }
        /// <summary>
        /// 对菜单项进行统一定义
        /// </summary>
        /// <param name="p_mniDataShare">病人数据引擎菜单上下文菜单项</param>
        public static void s_mthInitDataShareItems(ToolStripMenuItem p_mniDataShare)
        {
            // Resulting tree: "病人" with ten field leaves, a separator, then a childless "其他信息"
            // item. Index 0 is "病人", so the cast to ToolStripMenuItem holds.
            p_mniDataShare.DropDownItems.AddRange(new ToolStripItem[]{
                new ToolStripMenuItem("病人"),
                new ToolStripSeparator(),
                new ToolStripMenuItem("其他信息")});
            (p_mniDataShare.DropDownItems[0] as ToolStripMenuItem).DropDownItems.
                AddRange(new ToolStripItem[]{
                    new ToolStripMenuItem("姓名"),
                    new ToolStripMenuItem("性别"),
                    new ToolStripMenuItem("年龄"),
                    new ToolStripMenuItem("籍贯"),
                    new ToolStripMenuItem("地址"),
                    new ToolStripMenuItem("科室"),
                    new ToolStripMenuItem("病区"),
                    new ToolStripMenuItem("床号"),
                    new ToolStripMenuItem("住院号"),
                    new ToolStripMenuItem("入院时间")});
        }

        /// <summary>
        /// 给病人数据菜单项注册同一事件
        /// </summary>
        /// <param name="p_mniRoot">病人数据菜单项</param>
        private void m_mthAssociateDataShareItemsEvent(ToolStripMenuItem p_mniRoot)
        {
            if (p_mniRoot.DropDownItems.Count > 0)
            {
                for (int i = 0; i < p_mniRoot.DropDownItems.Count; i++)
                {
                    if (p_mniRoot.DropDownItems[i] is ToolStripMenuItem)
                    {
                        m_mthAssociateDataShareItemsEvent(p_mniRoot.DropDownItems[i] as ToolStripMenuItem);
                    }
                }
            }
            else
            {
                p_mniRoot.Click += new EventHandler(this.m_mthDataShareItemClick);
            }
        }
        /// <summary>
        /// 给病人数据菜单项注册同一事件
        /// </summary>
        /// <param name="p_mniRoot">病人数据菜单项</param>
        private void m_mthAssociateDataShareItemsEvent(MenuItem p_mniRoot)
        {
            if (p_mniRoot.MenuItems.Count > 0)
            {
                for (int i = 0; i < p_mniRoot.MenuItems.Count; i++)
                {
                    m_mthAssociateDataShareItemsEvent(p_mniRoot.MenuItems[i]);
                }
            }
            else
            {
                p_mniRoot.Click += new EventHandler(this.m_mthDataShareItemClick);
            }
        }
        /// <summary>
        /// 病人数据项点击
        /// </summary>
        private void m_mthDataShareItemClick(object sender, EventArgs e)
        {
            string sItemName = "";
            string strType = string.Empty;
            bool blnIsToolStripMenuItem = false;
            if (sender is MenuItem)
            {
                strType = (sender as MenuItem).Text;
            }
            else if (sender is ToolStripMenuItem)
            {
                strType = (sender as ToolStripMenuItem).Text;
                blnIsToolStripMenuItem = true;
            }
            if (strType != "其他信息")
            {               
                //获取嵌入点名称
                if (!blnIsToolStripMenuItem)
                {
                    // The parent name comes from the parent menu's ToString() output, keeping what
                    // follows the 6-character "Text: " marker.
                    sItemName = "[" + ((sender as MenuItem).Parent.ToString()).Substring(((sender as MenuItem).Parent.ToString()).IndexOf("Text: ") + 6) + "--" + (sender as MenuItem).Text + "]";
                }
                else
                {
                    // OwnerItem is the item whose dropdown holds the clicked item, here "病人".
                    sItemName = "[" + (sender as ToolStripMenuItem).OwnerItem.Text + "--" + (sender as ToolStripMenuItem).Text + "]";
                }
                m_mthInertText(sItemName);
            }
            else
            {
                if (sItemName != "")
                {
                    m_mthInertText(sItemName);
                }
            }
        }

        /// <summary>
        /// Dispatches on the exact runtime FullName. A subclass of these types matches no case, and
        /// nothing is inserted.
        /// </summary>
        private void m_mthInertText(string p_strText)
        {
            string sFullName = m_ctlText.GetType().FullName;
            switch (sFullName)
            {
                case "jalmeDor.Base.Control.ctlRichTextBox":
                    {
                        ctlRichTextBox TmpctlRichTextBox = m_ctlText as ctlRichTextBox;
                        // The custom rich text control inserts through its own method at the
                        // current caret.
                        TmpctlRichTextBox.m_mthInsertText(p_strText, TmpctlRichTextBox.SelectionStart);
                        break;
                    }
                case "System.Windows.Forms.TextBox":
                    {
                        TextBox Tmptext = m_ctlText as TextBox;
                        // Assigning Text moves the caret, so the old position is saved and the
                        // caret is put after the insert. Example: text "abc", caret 1, insert
                        // "[X]" gives "a[X]bc" with caret 4.
                        int pos = Tmptext.SelectionStart;
                        Tmptext.Text = Tmptext.Text.Insert(Tmptext.SelectionStart, p_strText);
                        Tmptext.SelectionStart = pos + p_strText.Length;
                        break;
                    }
                case "jalmeDor.Base.Control.ctlComboBox":
                    {
                        ctlComboBox TmpctlComboBox = m_ctlText as ctlComboBox;
                        int pos = TmpctlComboBox.SelectionStart;
                        TmpctlComboBox.Text = TmpctlComboBox.Text.Insert(TmpctlComboBox.SelectionStart, p_strText);
                        TmpctlComboBox.SelectionStart = pos + p_strText.Length;
                        break;
                    }
                case "System.Windows.Forms.ComboBox":
                    {
                        ComboBox TmpctlComboBox = m_ctlText as ComboBox;
                        int pos = TmpctlComboBox.SelectionStart;
                        TmpctlComboBox.Text = TmpctlComboBox.Text.Insert(TmpctlComboBox.SelectionStart, p_strText);
                        TmpctlComboBox.SelectionStart = pos + p_strText.Length;
                        break;
                    }
            }
        }

        /// <summary>
        /// A rich text control is cleared through its own method, and any other control by emptying
        /// Text.
        /// </summary>
        private void m_mthClearText()
        {
            string sFullName = m_ctlText.GetType().FullName;
            switch (sFullName)
            {
                case "jalmeDor.Base.Control.ctlRichTextBox":
                    {
                        ctlRichTextBox TmpctlRichTextBox = m_ctlText as ctlRichTextBox;
                        TmpctlRichTextBox.m_mthClearText();
                        break;
                    }
                default:
                    {
                        m_ctlText.Text = "";
                        break;
                    }
            }
        }
        /// <summary>
        /// 给病人数据引擎菜单项注册同一事件
        /// </summary>
        /// <param name="p_mniRoot">病人数据引擎菜单项</param>
        private void m_mthAssociateDataShareInvokingItemsEvent(ToolStripMenuItem p_mniRoot)
        {
            if (p_mniRoot.DropDownItems.Count > 0)
            {
                for (int i = 0; i < p_mniRoot.DropDownItems.Count; i++)
                {
                    if (p_mniRoot.DropDownItems[i] is ToolStripMenuItem)
                    {
                        m_mthAssociateDataShareInvokingItemsEvent(p_mniRoot.DropDownItems[i] as ToolStripMenuItem);
                    }
                }
            }
            else
            {
                p_mniRoot.Click += new EventHandler(this.m_mthDataShareInvokingItemClick);
            }
        }
        /// <summary>
        /// 病人数据引擎项点击事件(嵌入数据方式)
        /// </summary>
        private void m_mthDataShareInvokingItemClick(object sender, EventArgs e)
        {
            m_mthDataShareInvokingItemClick2(sender, e);
        }
        /// <summary>
        /// 病人数据引擎项点击事件(直接数据)
        /// </summary>
        private void m_mthDataShareInvokingItemClick2(object sender, EventArgs e)
        {
            if (clsGlobalValueTool.s_objGlobalPatient == null)
            {
                MessageBox.Show("请选择患者！");
                return;
            }
            // The service is queried only when there is no cache yet or some instance field of the
            // global patient differs from the cached copy.
            if (m_objGlobalPatientInfo == null || !m_mthEquals(m_objGlobalPatientInfo, clsGlobalValueTool.s_objGlobalPatient))
            {
                if (m_objGlobalPatientInfo == null)
                {
                    m_objGlobalPatientInfo = new clsGlobalPatientBaseInfo_VO();
                }
                // Only value-type and string fields are copied into the cache, as m_mthCopyTo
                // does.
                m_mthCopyTo(clsGlobalValueTool.s_objGlobalPatient, m_objGlobalPatientInfo);
                Inf_clsPatientInfoSvc TmpInf_clsPatientInfoSvc = clsServiceProxyFactory.Create<Inf_clsPatientInfoSvc>();
                // Success needs a positive return and a non-null record. The queried record then
                // gets the global patient's identifying and location fields written over it, so
                // inserted values match the current selection.
                if (TmpInf_clsPatientInfoSvc.m_lngQueryPatientInfo(m_objGlobalPatientInfo.m_strPatientID, out m_objPatientInfo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) > 0 && m_objPatientInfo != null)
                {
                    m_objPatientInfo.m_strSex = m_objGlobalPatientInfo.m_strSex;
                    m_objPatientInfo.m_strName = m_objGlobalPatientInfo.m_strName;
                    m_objPatientInfo.m_strPatientID = m_objGlobalPatientInfo.m_strPatientID;
                    m_objPatientInfo.m_strPatientCardID = m_objGlobalPatientInfo.m_strPatientCardNO;
                    m_objPatientInfo.m_strAge = m_objGlobalPatientInfo.m_strAge;
                    m_objPatientInfo.m_strAreaName = m_objGlobalPatientInfo.m_strAreaName;
                    m_objPatientInfo.m_strDeptName = m_objGlobalPatientInfo.m_strDaptName;
                    m_objPatientInfo.m_dtmInPatientDate = m_objGlobalPatientInfo.m_datInPatientDate;
                    m_objPatientInfo.m_strBedNO = m_objGlobalPatientInfo.m_strBedName;
                    m_objPatientInfo.m_strInPatientID = m_objGlobalPatientInfo.m_strInPatientID;
                }
                else
                {
                    // Clearing the cache makes the next click query again instead of reusing a
                    // failed lookup.
                    m_objGlobalPatientInfo = null;
                    MessageBox.Show("请选择患者！");
                    return;
                }
            }
            string sItemName = "";
            string strParent = "";
            string strType = "";
            if (sender is MenuItem)
            {
                // Same ToString parsing of the parent menu as in m_mthDataShareItemClick.
                strParent = ((sender as MenuItem).Parent.ToString()).Substring(((sender as MenuItem).Parent.ToString()).IndexOf("Text: ") + 6);
                strType = (sender as MenuItem).Text;
            }
            else if (sender is ToolStripMenuItem)
            {
                strParent = (sender as ToolStripMenuItem).OwnerItem.Text;
                strType = (sender as ToolStripMenuItem).Text;
            }
            if (strType != "其他信息")
            {
                sItemName = "[" + strParent + "--" + strType + "]";
                // The placeholder string is replaced in place through ref with the value taken
                // from m_objPatientInfo.
                clsDataShareReplace.s_mthReplaceDataShareValue(m_objPatientInfo, ref sItemName, true);
                m_mthInertText(sItemName);
            }
            else 
            {
                if (sItemName != "")
                { 
                    m_mthInertText(sItemName);
                }
                    
            }
        }

        /// <summary>
        /// Uses "is", so subclasses of ctlRichTextBox also qualify, unlike the exact-name match in
        /// m_mthInertText. Other controls are ignored.
        /// </summary>
        private void m_mniDoubleStrike_Click(object sender, EventArgs e)
        {
            if (m_ctlText is ctlRichTextBox)
                (m_ctlText as ctlRichTextBox).m_mthSelectionDoubleStrikeThough(true);
        }

        private void m_ctmTemplate_Click(object sender, EventArgs e)
        {
            // Without a template client, meaning hjalriria info was not loaded when the form was
            // set, the click does nothing.
            if (m_objTemplate != null)
            { m_objTemplate.m_mthUseTemplate(); }
        }

        /// <summary>
        /// Returns silently without a global patient. Otherwise it loads the viewer assembly from
        /// the startup folder, creates the form by type name (ignoring case), sets SetPatientInfo
        /// through dynamic binding and shows it modally. Any failure, including a missing file, is
        /// logged and not shown.
        /// </summary>
        private void m_ctmLabCheckResult_Click(object sender, EventArgs e)
        {
            if (clsGlobalValueTool.s_objGlobalPatient == null)
            {
                return;
            }
            string path = Application.StartupPath + "\\Mt.Lis.Gui.dll";
            try
            {
                dynamic m_instance = Assembly.LoadFrom(path).CreateInstance("jalmeDor.Mt.Lis.Gui.frmLISResult_jalmeDor", true);
                m_instance.SetPatientInfo = clsGlobalValueTool.s_objGlobalPatient;
                m_instance.ShowDialog();
            }
            catch(Exception ex)
            {
                clsLogText Tmplogtext = new clsLogText();
                Tmplogtext.LogDetailError(ex, false);
            }
        }

        /// <summary>
        /// Returns silently without a global patient. Failures are shown in a message box.
        /// </summary>
        private void m_ctmCheckResult_Click(object sender, EventArgs e)
        {
            if (clsGlobalValueTool.s_objGlobalPatient == null)
            {
                return;
            }
         
            try
            {
                if (m_str6003 == "2")
                {
                    Assembly a = Assembly.LoadFile(Application.StartupPath + "\\PACS_GUI.dll");
                    // For "2", the form is built with the current employee ID and an empty string,
                    // so clsAneEmployeeManager.m_objEmployee must be set. It receives the card
                    // number and the inpatient ID.
                    object[] PacsWoSLeftParams = { clsAneEmployeeManager.m_objEmployee.m_strEMPID_CHR, "" };
                    object AssmblyInstance = a.CreateInstance("com.obsania.jalmeDor.gui.PACS.frmPacsWSLeftNew", true, System.Reflection.BindingFlags.CreateInstance, null,
                        PacsWoSLeftParams, null, null);//初始化并创建程序集类型
                    AssmblyInstance.GetType().InvokeMember("m_mthSetPatientInfo", BindingFlags.InvokeMethod, null, AssmblyInstance, new object[] { clsGlobalValueTool.s_objGlobalPatient.m_strPatientCardNO, clsGlobalValueTool.s_objGlobalPatient.m_strInPatientID });
                    AssmblyInstance.GetType().InvokeMember("ShowDialog", BindingFlags.InvokeMethod, null, AssmblyInstance, null);
                }
                else if (m_str6003 == "1")
                {
                    // For "1", the form is created with no arguments and receives only the card
                    // number.
                    object m_Instance;
                    Assembly Result = System.Reflection.Assembly.LoadFile(Application.StartupPath + "\\Pacs.Opr.Doctor.Gui.dll");
                    m_Instance = Result.CreateInstance("jalmeDor.Pacs.Opr.Doctor.Gui.frmPacsWSLeftNew");
                    m_Instance.GetType().InvokeMember("m_mthSetPatientInfo", BindingFlags.InvokeMethod, null, m_Instance, new object[] { clsGlobalValueTool.s_objGlobalPatient.m_strPatientCardNO });
                    m_Instance.GetType().InvokeMember("ShowDialog", BindingFlags.InvokeMethod, null, m_Instance, null);
                }
               
            
            }
            catch (Exception ex)
            { MessageBox.Show(ex.Message); }
         
            
        }

        /// <summary>
        /// Opens the text-template dialog on the current target control with the form and control
        /// IDs from the latest registration or Enter.
        /// </summary>
        private void m_mniTextTemplate_Click(object sender, EventArgs e)
        {
            frmTextTemplate frmTempTest = new frmTextTemplate(m_ctlText, m_strFormID, m_strControlID,0,DateTime.Now);
            frmTempTest.ShowDialog();
        }

        /// <summary>
        /// "上标" maps to 0 and "下标" to 1. Any other text, which here means "正常", removes the script.
        /// Nothing happens unless the target is a ctlRichTextBox.
        /// </summary>
        private void SuperSubScript_Click(object sender, EventArgs e)
        {
            string sName = "";
            if (sender is MenuItem)
            {
                sName = (sender as MenuItem).Text;
            }
            else if (sender is ToolStripMenuItem)
            {
                sName = (sender as ToolStripMenuItem).Text;
            }
            ctlRichTextBox Tmp = m_ctlText as ctlRichTextBox;
            if (Tmp != null)
            {
                if (sName == "上标")
                {
                    Tmp.m_mthSetSelectionScript(0);
                }
                else if (sName == "下标")
                {
                    Tmp.m_mthSetSelectionScript(1);
                }
                else
                {
                    Tmp.m_mthUndoSuperSubScript();
                }
            }
        }

        /// <summary>
        /// Shows the symbol list modally, then reads its m_StrOutputSpectialSymbol property and
        /// inserts the result. A null result or any load or call failure leaves an empty string,
        /// which changes no text in a TextBox.
        /// </summary>
        private void m_mthInvokeSpecialSymbol(object sender, EventArgs e)
        {
            string strResult = "";
            try
            {
                try
                {
                    object m_Instance;
                    Assembly Result = System.Reflection.Assembly.LoadFrom(Application.StartupPath + "\\Emr.AssistantTool.Gui.dll");
                    m_Instance = Result.CreateInstance("jalmeDor.Emr.AssistantTool.Gui.frmSpecialSymbolList");
                    m_Instance.GetType().InvokeMember("ShowDialog", BindingFlags.InvokeMethod, null, m_Instance, null);
                    strResult = (string)m_Instance.GetType().InvokeMember("m_StrOutputSpectialSymbol", BindingFlags.GetProperty, null, m_Instance, null);
                    if (strResult == null)
                        strResult = "";
                }
                catch (Exception e1)
                {
                    MessageBox.Show(e1.Message);
                }
            }
            catch
            {
                strResult = "";
            }
            m_mthInertText(strResult);
        }

        /// <summary>
        /// Same matching as m_mthCopy, but cuts. It also skips controls with empty text.
        /// </summary>
        private void m_mthCut(object sender, EventArgs e)
        {
            Control TmpcontrolActive = m_objForm.ActiveControl;
            string sName = TmpcontrolActive.GetType().Name;
            if (sName == "ctlRichTextBox" || sName == "RichTextBox" || sName == "TextBox" || sName == "DataGridTextBox")
            {
                switch (sName)
                {
                    case "ctlRichTextBox":
                        if ((TmpcontrolActive as ctlRichTextBox).Text != "")
                        {
                            (TmpcontrolActive as ctlRichTextBox).Cut();
                        }
                        break;
                    case "RichTextBox":
                        if ((TmpcontrolActive as RichTextBox).Text != "")
                        {
                            (TmpcontrolActive as RichTextBox).Cut();
                        }
                        break;
                    case "TextBox":
                        if ((TmpcontrolActive as TextBox).Text != "")
                        {
                            (TmpcontrolActive as TextBox).Cut();
                        }
                        break;
                    case "DataGridTextBox":
                        if ((TmpcontrolActive as DataGridTextBox).Text != "")
                        {
                            (TmpcontrolActive as DataGridTextBox).Cut();
                        }
                        break;
                    default:
                        Clipboard.SetDataObject("");
                        break;
                }
            }
        }
        /// <summary>
        /// Acts on the form's ActiveControl, not on m_ctlText, so m_objForm must be set and have a
        /// focused control. Controls are matched by short type Name, so other names are ignored.
        /// Empty text skips the copy and leaves the clipboard unchanged.
        /// </summary>
        private void m_mthCopy(object sender, EventArgs e)
        {
            Control TmpcontrolActive = m_objForm.ActiveControl;
            string sName = TmpcontrolActive.GetType().Name;
            if (sName == "ctlRichTextBox" || sName == "RichTextBox" || sName == "TextBox" || sName == "DataGridTextBox")
            {
                switch (sName)
                {
                    case "ctlRichTextBox":
                        if ((TmpcontrolActive as ctlRichTextBox).Text != "")
                        {
                            (TmpcontrolActive as ctlRichTextBox).Copy();
                        }
                        break;
                    case "RichTextBox":
                        if ((TmpcontrolActive as RichTextBox).Text != "")
                        {
                            (TmpcontrolActive as RichTextBox).Copy();
                        }
                        break;
                    case "TextBox":
                        if ((TmpcontrolActive as TextBox).Text != "")
                        {
                            (TmpcontrolActive as TextBox).Copy();
                        }
                        break;
                    case "DataGridTextBox":
                        if ((TmpcontrolActive as DataGridTextBox).Text != "")
                        {
                            (TmpcontrolActive as DataGridTextBox).Copy();
                        }
                        break;
                    default:
                        Clipboard.SetDataObject("");
                        break;
                }
            }
        }
        /// <summary>
        /// Same ActiveControl matching as m_mthCopy, but pastes without checking whether the
        /// control is empty.
        /// </summary>
        private void m_mthPaste(object sender, EventArgs e)
        {
            Control TmpcontrolActive = m_objForm.ActiveControl;
            string sName = TmpcontrolActive.GetType().Name;
            if (sName == "ctlRichTextBox" || sName == "RichTextBox" || sName == "TextBox" || sName == "DataGridTextBox")
            {
                switch (sName)
                {
                    case "ctlRichTextBox":
                        (TmpcontrolActive as ctlRichTextBox).Paste();
                        break;
                    case "RichTextBox":
                        (TmpcontrolActive as RichTextBox).Paste();
                        break;
                    case "TextBox":
                        (TmpcontrolActive as TextBox).Paste();
                        break;
                    case "DataGridTextBox":
                        (TmpcontrolActive as DataGridTextBox).Paste();
                        break;
                }
            }
        }

        /// <summary>
        /// 初次运行时生成常用值的子菜单
        /// </summary>
        private void ContextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                m_mthLoadCommonUseTemplate(m_mncCommonUse);
                m_mncCommonUse.Enabled = m_mncCommonUse.DropDownItems.Count > 0;
            }
            catch (Exception ex)
            {
                string sFormUri = ex.Message;
            }
        }

        /// <summary>
        /// 加载常用值模板
        /// </summary>
        /// <param name="p_ppmMenu"></param>
        private void m_mthLoadCommonUseTemplate(ToolStripMenuItem p_ppmMenu)
        {
        }
        /// <summary>
        /// 显示常用值
        /// </summary>
        private void m_ctmCommonTemplate_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 创建常用值，文本控件中选取的文本为常用值，表单中的控件为对应关系
        /// </summary>
        /// <param name="p_frmInput">表单对象</param>
        /// <param name="p_txtInput"></param>
        /// <param name="p_strFormID"></param>
        /// <param name="p_strControlID"></param>
        public void m_mthAddTextBox(Form p_frmInput, Control p_txtInput, string p_strFormID, string p_strControlID)
        {
            m_hasContolIDs[p_txtInput] = p_strControlID;
            _objForm = p_frmInput;
            m_ctlText = p_txtInput;
            m_strFormID = p_strFormID;
            m_strControlID = p_strControlID;
            // The first control with its own strip on a given form gets the template and
            // common-use items. The stored false only marks the form as done.
            if (p_txtInput.ContextMenuStrip != null && htIfAddMenuItem[p_frmInput] == null)
            {
                // A ToolStripItem has a single owner, so the form's own menu gets a separate
                // template item that shares the click handler.
                m_ctlText.ContextMenuStrip.Items.Add(new ToolStripMenuItem(m_mncTemplate.Text, null, new EventHandler(m_ctmTemplate_Click)));
                m_ctlText.ContextMenuStrip.Items.Add(m_mncCommonUse);
                htIfAddMenuItem[p_frmInput] = false;
            }
            else
                m_ctlText.ContextMenuStrip = m_ppmMenu;

            m_mthCalculatePosition(_objForm, m_ctlText);
            m_ctlText.Enter += new EventHandler(m_ctlText_Enter);
        }


        /// <summary>
        /// Left offset of the target from the form, summed over each ancestor's Location.X.
        /// Example: a box at (10,5) inside a panel at (100,40) on the form gives (110,45).
        /// </summary>
        int m_intLeftOfferset;

        int m_intTopOfferset;

        /// <summary>
        /// 计算偏移量
        /// </summary>
        private void m_mthCalculatePosition(Form p_frmInput, Control p_txtInput)
        {
            Control TmpC = p_txtInput;
            Control TmpForm = p_frmInput;
            if (TmpForm == null) return;
            m_intLeftOfferset = 0;
            m_intTopOfferset = 0;
            // Walks parents up to the form. If the chain ends first, it returns with the partial
            // sums reached so far. A null form returns early and leaves the old offsets in place.
            while (!TmpC.Equals(TmpForm))
            {
                if (TmpC.Parent == null)
                {
                    return;
                }
                else
                {
                    m_intLeftOfferset += TmpC.Location.X;
                    m_intTopOfferset += TmpC.Location.Y;
                }
                TmpC = TmpC.Parent;
            }
        }

        /// <summary>
        /// Focus switches the target to the entered control and recomputes its offsets. The ID
        /// lookup succeeds because only registered controls have this handler.
        /// </summary>
        void m_ctlText_Enter(object sender, EventArgs e)
        {
            m_ctlText = (Control)sender;
            m_mthCalculatePosition(_objForm, m_ctlText);
            m_strControlID = m_hasContolIDs[m_ctlText].ToString();
        }

        /// <summary>
        /// True only when both objects have the same runtime type and every instance field compares
        /// equal with Equals. Fields without an Equals override compare by reference, and GetFields
        /// does not return private fields declared in base classes.
        /// </summary>
        private bool m_mthEquals(object obj1, object obj2)
        {
            if (obj1.GetType() != obj2.GetType())
                return false;

            foreach (System.Reflection.FieldInfo TmpprtProperty in obj1.GetType().GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance))
            {
                object Tmpvalue1 = TmpprtProperty.GetValue(obj1);
                object Tmpvalue2 = TmpprtProperty.GetValue(obj2);
                if (Tmpvalue1 == null && Tmpvalue2 != null)
                    return false;
                if (Tmpvalue1 != null && Tmpvalue2 == null)
                    return false;
                if (Tmpvalue1 != null || Tmpvalue2 != null)
                {
                    if (!Tmpvalue1.Equals(Tmpvalue2))
                        return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Returns with no change when either object is null or the types differ. Only value-type
        /// and string fields are copied, so the target keeps its own values for other reference
        /// fields.
        /// </summary>
        private void m_mthCopyTo(object obj1, object obj2)
        {
            if (obj1 == null || obj2 == null)
                return;

            if (obj1.GetType() != obj2.GetType())
                return;

            foreach (System.Reflection.FieldInfo TmpprtProperty in obj1.GetType().GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance))
            {
                if (TmpprtProperty.FieldType.IsValueType || TmpprtProperty.FieldType == typeof(System.String))
                {
                    object Tmpvalue1 = TmpprtProperty.GetValue(obj1);
                    TmpprtProperty.SetValue(obj2, Tmpvalue1, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, null);
                }
            }
        }

    }
}
