/*
 * Adds saved text templates to the edit controls of a Windows Forms form. Once the form has
 * controls, the template service is asked which controls are registered for the form's trimmed
 * Name. Those registrations are matched by name against every TextBoxBase and ctlComboBox in the
 * form's control tree. GotFocus on every edit box keeps m_objLastFocusItem current, and each
 * matched control can get a template entry in its context menu. Templates can be saved from the
 * current content of the controls. A set picked in frmUseTemplate is applied by control ID, either
 * replacing or inserting content. A static registry returns one client per form.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Reflection;

using jalmeDor;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Control;
using jalmeDor.Emr.ValueObject;

namespace jalmeDor.Pub.Template.Gui
{
    /// <summary>
    /// Per-form template helper. m_arrControlItems and m_objLastFocusItem join focus tracking,
    /// menus and template application, so m_mthInit must have run before any create or use call.
    /// </summary>
    public class clsTemplateClient
    {
        /// <summary>
        /// Raised only by m_mthUseTemplateClosed, after the chosen set has been applied in replace
        /// mode. The insert path and the tree path apply templates without raising it.
        /// </summary>
        public delegate void OnUseTemplateClosedHandler(clsTemplateSet objTemplateSet);
        public event OnUseTemplateClosedHandler m_evtOnUseTemplateClosed;

        /// <summary>
        /// Text of the context-menu entry added to each matched control. In WinForms menus the
        /// '&amp;' makes the following letter the access key.
        /// </summary>
        private const string c_strTemplateSet = "调用模板(&T)";
        /// <summary>
        /// Records every context menu this client has extended. m_mthInitTextBoxMenu uses it to
        /// avoid extending a menu twice, and the popup handler uses it to find the entry to enable
        /// or disable.
        /// </summary>
        private clsTemplateMenu m_objTemplateMenu;
        private Form m_objForm;
        private string m_strEmployeeID;
        private string m_strDepartmentID;
        /// <summary>
        /// Read-only view of the department used for service lookups. m_mthUseTemplate(Control,
        /// string) overwrites the field behind it, and the new value stays for all later calls.
        /// </summary>
        public string m_StrDepartmentID
        {
            get { return m_strDepartmentID; }
        }
        /// <summary>
        /// Builds the common-use (const) template entries in a popup menu. Clicking one raises
        /// m_evtUseConstTemplateset, which is wired to m_mthUseConstTemplateset.
        /// </summary>
        private clsTemplateMenuTree m_objTemplateMenuTool;

        /// <summary>
        /// Filled in m_mthInit from the system parameter when empty. m_mthManageTemplate opens a
        /// form-scoped manager only when this value contains the current form ID.
        /// </summary>
        private string m_setID = "";

        /// <summary>
        /// One item per edit box whose name matches a registered control ID. It stays null until
        /// m_mthInit runs, and most methods index it without a null check.
        /// </summary>
        private clsControlItem[] m_arrControlItems = null;
        /// <summary>
        /// Set by m_txtControl_GotFocus. It is null when the focused edit box has no matching item,
        /// and the use and popup methods then stop early.
        /// </summary>
        private clsControlItem m_objLastFocusItem = null;

        /// <summary>
        /// null means not fetched yet. An empty array means a fetch was made and gave nothing (see
        /// m_mthInitDept).
        /// </summary>
        private clsDeptItem[] m_arrDeptItems = null;
        /// <summary>
        /// Every TextBoxBase and ctlComboBox in the form, in depth-first order through each
        /// Controls collection.
        /// </summary>
        private Control[] m_arrAllEditBox = null;

        /// <summary>
        /// Chooses the ward-based department list, the replace-style use path, and the
        /// edit-deadline check and data-share substitution in m_mthApplyTemplate. It is not read
        /// during m_mthInit.
        /// </summary>
        private bool m_blnIsEMRForm = false;

        /// <summary>
        /// When false, m_mthInit still matches controls and hooks focus, but adds no template
        /// entries to context menus.
        /// </summary>
        private bool m_blnNeedInitMenu = true;

        /// <summary>
        /// Cache for the system parameter read in m_mthFormIDFromSysSetting. An empty value causes
        /// the parameter to be read again on the next call.
        /// </summary>
        private string _getFormID = "";

        /// <summary>
        /// Static, so it is shared by all instances. s_objGetTemplateClient only ever adds entries
        /// to it.
        /// </summary>
        private static ArrayList s_arlFormTemplate = new ArrayList();
        private class clsFormTemplate
        {
            public Form m_objForm;
            public clsTemplateClient m_objClient;
        }

        #region constructor...

        /// <summary>
        /// Leaves every field unset. m_mthEMRShowManageTemplate initializes such an instance itself
        /// through m_mthInitStructure.
        /// </summary>
        public clsTemplateClient()
        {
        }

        public clsTemplateClient(Form objForm, string strEmployeeID, string strDepartmentID)
        {
            m_mthInitStructure(objForm, strEmployeeID, strDepartmentID);
        }

        /// <summary>
        /// The flag is assigned before m_mthInitStructure because that call may run m_mthInit
        /// immediately, and m_mthInit reads the flag.
        /// </summary>
        public clsTemplateClient(Form objForm, string strEmployeeID, string strDepartmentID, bool p_blnNeedInitMenu)
        {
            m_blnNeedInitMenu = p_blnNeedInitMenu;
            m_mthInitStructure(objForm, strEmployeeID, strDepartmentID);
        }

        /// <summary>
        /// The EMR flag is set after the chained constructor has finished. This is fine because
        /// m_mthInit never reads it; only the department, use and apply methods do.
        /// </summary>
        public clsTemplateClient(Form objForm, string strEmployeeID, string strDepartmentID, bool p_blnNeedInitMenu, bool p_blnIsEMRForm)
            : this(objForm, strEmployeeID, strDepartmentID, p_blnNeedInitMenu)
        {
            m_blnIsEMRForm = p_blnIsEMRForm;
        }

        /// <summary>
        /// Stores the IDs, creates new menu helpers and wires the tree event. m_mthInit then runs
        /// now, or on the form's Load event. With a null form no control scan happens and
        /// m_arrControlItems stays null.
        /// </summary>
        private void m_mthInitStructure(Form objForm, string strEmployeeID, string strDepartmentID)
        {
            // One specific employee ID is replaced, and both the employee ID and the department ID
            // are then set to the same fixed value.
            if (strEmployeeID == "00000")
            {
                strEmployeeID = "0000001";
                strDepartmentID = "0000001";
            }
            m_objTemplateMenu = new clsTemplateMenu();
            m_objForm = objForm;
            m_strEmployeeID = strEmployeeID;
            m_strDepartmentID = strDepartmentID;
            m_objTemplateMenuTool = new clsTemplateMenuTree();
            m_objTemplateMenuTool.m_evtUseConstTemplateset += new EventHandler(m_mthUseConstTemplateset);
            if (m_objForm != null)
            {
                // A form that has no child controls yet is initialized on Load instead, so that
                // the control tree is scanned only after it has been populated.
                if (m_objForm.Controls.Count > 0)
                    m_mthInit();
                else
                    m_objForm.Load += new EventHandler(m_mthFormLoad);
            }
        }
        #endregion

        private void m_mthFormLoad(object sender, EventArgs e)
        {
            if (m_objForm != null)
            {
                m_mthInit();
            }
        }

        /// <summary>
        /// Returns an empty string for a null form. The trimmed Name is the key used for every
        /// service lookup and for saved templates.
        /// </summary>
        private string m_strGetFormID()
        {
            string strRst = "";
            if (m_objForm == null)
                return "";
            strRst = m_objForm.Name.Trim();
            return strRst;
        }

        /// <summary>
        /// A failed call or a null result counts as no registered controls, so later loops run over
        /// an empty array. The edit box array must be gathered before m_mthGetControlItem, which
        /// matches against it.
        /// </summary>
        private void m_mthInit()
        {
            string strFormID = m_strGetFormID();

            // m_setID is loaded only while it is empty, so a non-empty value is kept for the life
            // of the instance.
            if (string.IsNullOrEmpty(m_setID))
                m_setID = m_strFormIDFromSysSetting();

            clsControl[] arrControl;

            Inf_clsTemplateSvc inf_clsTemplateSvc = clsServiceProxyFactory.Create<Inf_clsTemplateSvc>();
            long lngResult = inf_clsTemplateSvc.m_lngGetControlList(strFormID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out arrControl);
            if (lngResult <= 0 || arrControl == null)
                arrControl = new clsControl[0];
            m_arrAllEditBox = m_arrGetAllEditBox();
            m_arrControlItems = m_mthGetControlItem(arrControl);

            // GotFocus is hooked on every edit box, not only on matched ones. Focusing an
            // unmatched box therefore clears m_objLastFocusItem.
            for (int nst = 0; nst < m_arrAllEditBox.Length; nst++)
            {
                m_arrAllEditBox[nst].GotFocus += new EventHandler(m_txtControl_GotFocus);
            }

            if (m_blnNeedInitMenu)
            {
                for (int i = 0; i < m_arrControlItems.Length; i++)
                {
                    m_mthInitTextBoxMenu(m_arrControlItems[i]);
                }
            }
        }

        /// <summary>
        /// Adds the control itself when it is an edit box, then descends into its children. A text
        /// box nested in panels is found, and children of matched controls are searched as well.
        /// </summary>
        private void m_mthGetCtrlItem(List<Control> arlItems, Control ctlCur)
        {
            if (ctlCur is TextBoxBase || ctlCur is ctlComboBox)
            {
                arlItems.Add(ctlCur);
            }
            if (ctlCur.Controls != null && ctlCur.Controls.Count > 0)
            {
                for (int i = 0; i < ctlCur.Controls.Count; i++)
                {
                    m_mthGetCtrlItem(arlItems, ctlCur.Controls[i]);
                }
            }
        }

        /// <summary>
        /// Walks from the form's top-level controls. Callers only reach this with a non-null
        /// m_objForm.
        /// </summary>
        private Control[] m_arrGetAllEditBox()
        {
            List<Control> lstItems = new List<Control>();
            foreach (Control ctlCurrent in m_objForm.Controls)
            {
                m_mthGetCtrlItem(lstItems, ctlCurrent);
            }
            return lstItems.ToArray();
        }

        /// <summary>
        /// For each edit box, each registered control whose trimmed ID equals the box's trimmed
        /// Name yields a new item. Example: boxes txtA and txtC with registrations txtA and txtB
        /// give one item, for txtA. A duplicated registration ID gives two items for the same box.
        /// Registrations with no matching box are dropped, and the order follows the edit box
        /// order.
        /// </summary>
        private clsControlItem[] m_mthGetControlItem(clsControl[] arrControl)
        {
            if (m_arrAllEditBox == null)
                m_arrAllEditBox = new Control[0];
            List<clsControlItem> lstItems = new List<clsControlItem>();
            for (int i = 0; i < m_arrAllEditBox.Length; i++)
            {
                Control ctlCurrent = m_arrAllEditBox[i];
                for (int j = 0; j < arrControl.Length; j++)
                {
                    if (ctlCurrent.Name.Trim() == arrControl[j].m_strControlID.Trim())
                    {
                        clsControlItem objItem = new clsControlItem(arrControl[j]);
                        objItem.m_txtControl = ctlCurrent;
                        lstItems.Add(objItem);
                    }
                }
            }
            return lstItems.ToArray();
        }

        /// <summary>
        /// Makes an item for every edit box without consulting the service: the ID is the box name,
        /// the description is a placeholder text and the form ID is empty.
        /// </summary>
        private clsControlItem[] m_mthGetAllControlItem()
        {
            ArrayList arlItems = new ArrayList();
            for (int i = 0; i < m_arrAllEditBox.Length; i++)
            {
                Control ctlCurrent = m_arrAllEditBox[i];
                clsControlItem objItem = new clsControlItem();
                objItem.m_strControlID = ctlCurrent.Name.Trim();
                objItem.m_strControlDesc = "<未知>";
                objItem.m_strFormID = "";
                objItem.m_txtControl = ctlCurrent;

                arlItems.Add(objItem);
            }
            return (clsControlItem[])arlItems.ToArray(typeof(clsControlItem));
        }

        /// <summary>
        /// Department list is fetched once and cached. After a failure it stays an empty array and
        /// is not fetched again. EMR forms list the departments in the ward of the current
        /// department, and other forms list all departments of the hjalriria.
        /// </summary>
        private void m_mthInitDept()
        {
            if (m_arrDeptItems != null)
                return;
            Inf_clsTemplateSvc inf_clsTemp = clsServiceProxyFactory.Create<Inf_clsTemplateSvc>();
            clsDepartment[] arrDept;
            long lngResult = 0;
            if (m_blnIsEMRForm)
            {
                string strWardID = string.Empty;
                // The return value of the ward lookup is overwritten by the next call, so only the
                // ward-list result decides success.
                lngResult = inf_clsTemp.m_lngGetWardAttribute(m_strDepartmentID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out strWardID);
                lngResult = inf_clsTemp.m_lngGetAllInWardlist(strWardID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out arrDept);
            }
            else
            {
                lngResult = inf_clsTemp.m_lngGetDepartmentList(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out arrDept);
            }
            if (lngResult > 0 && arrDept != null)
            {
                m_arrDeptItems = new clsDeptItem[arrDept.Length];
                for (int i = 0; i < arrDept.Length; i++)
                {
                    m_arrDeptItems[i] = new clsDeptItem(arrDept[i]);
                }
            }
            else
            {
                m_arrDeptItems = new clsDeptItem[0];
            }
        }

        public void m_mthCreateTemplate()
        {
            m_mthAddNewTemplate(false);
        }

        public void m_mthCreateCommonUseTemplate()
        {
            m_mthAddNewTemplate(true);
        }

        /// <summary>
        /// Returns silently when there is no form or no matched control, and asks for content when
        /// every non-null item is blank. On OK from the dialog it creates the keyword path, the
        /// set, the department links when needed, and one template per selected item. A failure
        /// stops at that step with a message, and records already created are left as they are by
        /// this method.
        /// </summary>
        private void m_mthAddNewTemplate(bool p_blnIsAddCommonUseTemplate)
        {
            if (m_objForm == null)
                return;

            if (m_arrControlItems.Length == 0)
                return;

            bool blnTemplateValid = false;
            for (int i = 0; i < m_arrControlItems.Length; i++)
            {
                if (m_arrControlItems[i] == null)
                {
                    continue;
                }
                // One non-null item with non-blank content is enough to continue.
                if (m_arrControlItems[i].m_strContent.Trim() != "")
                {
                    blnTemplateValid = true;
                    break;
                }
            }
            if (!blnTemplateValid)
            {
                m_mthShowMessage("请输入模板内容!");
                return;
            }

            // Loaded before the dialog because frmCreateTemplate receives the department items and
            // marks the selected ones in place.
            m_mthInitDept();

            Inf_clsTemplateSvc inf_clsTemp = clsServiceProxyFactory.Create<Inf_clsTemplateSvc>();
            clsTemplateSet[] arrSet;
            // Neither result code is checked. The set and path arrays go to the dialog exactly as
            // returned.
            long lngResult = inf_clsTemp.m_lngGetTemplateSetList(m_strGetFormID(), m_strEmployeeID, m_strDepartmentID, false, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out arrSet, true);
            clsTemplatePath[] arrPath;
            lngResult = inf_clsTemp.m_lngGetTemplatePath(m_strGetFormID(), m_strEmployeeID, m_strDepartmentID, false, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out arrPath, true);

            frmCreateTemplate frmCreateTemp = null;
            // The common-use variant also passes true and the employee ID to the dialog.
            if (p_blnIsAddCommonUseTemplate)
            {
                frmCreateTemp = new frmCreateTemplate(m_arrControlItems, m_arrDeptItems, arrSet, arrPath, true, m_strEmployeeID);
            }
            else
            {
                frmCreateTemp = new frmCreateTemplate(m_arrControlItems, m_arrDeptItems, arrSet, arrPath);
            }
            frmCreateTemp.m_strCurrentDeptID = m_strDepartmentID;
            if (frmCreateTemp.ShowDialog(m_objForm) == DialogResult.OK)
            {
                Inf_clsTemplateSvc_Modify inf_clsTempModify = clsServiceProxyFactory.Create<Inf_clsTemplateSvc_Modify>();

                // Only a negative result aborts here, while the later steps treat zero as a
                // failure too.
                lngResult = inf_clsTempModify.m_lngCreateTemplatePath(frmCreateTemp.m_strKeyword, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                if (lngResult < 0)
                {
                    m_mthShowMessage("保存目录失败!");
                    return;
                }

                clsTemplateSet objSet = new clsTemplateSet();
                objSet.m_strSetID = "";
                objSet.m_strSetName = frmCreateTemp.m_strTemplateName;
                // Validity runs from now to the same moment ten years later. A set created now
                // expires exactly ten years from creation.
                objSet.m_dtStartDate = DateTime.Now;
                objSet.m_dtEndDate = DateTime.Now.AddYears(10);
                objSet.m_intVisiblityLevel = frmCreateTemp.m_intVisiblityLevel;

                objSet.m_strEmployeeID = m_strEmployeeID;
                objSet.m_strKeyword = frmCreateTemp.m_strKeyword;
                objSet.m_strKeywordPY = "";

                objSet.m_intKeywordType = 1;
                objSet.m_intOrderNo = 0;
                objSet.m_strFormID = m_strGetFormID();
                string strTemplateSetID = string.Empty;
                lngResult = inf_clsTempModify.m_lngCreateTemplateSet(objSet, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out strTemplateSetID);
                // The returned set ID is required, because the department links and every template
                // record refer to it.
                if (lngResult <= 0 || string.IsNullOrEmpty(strTemplateSetID))
                {
                    m_mthShowMessage("创建模板失败!");
                    return;
                }

                // Only at visibility level 2 are the department items marked selected in the
                // dialog linked to the new set. At other levels no departments are sent.
                if (objSet.m_intVisiblityLevel == 2)
                {
                    List<clsDepartment> lstDept = new List<clsDepartment>();
                    for (int i = 0; i < m_arrDeptItems.Length; i++)
                    {
                        if (m_arrDeptItems[i].m_blnIsSelected)
                            lstDept.Add((clsDepartment)m_arrDeptItems[i]);
                    }

                    lngResult = inf_clsTempModify.m_lngSetTemplateSetDepartment(strTemplateSetID, lstDept.ToArray(), clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                    if (lngResult <= 0)
                    {
                        m_mthShowMessage("设置模板科室失败!");
                        return;
                    }
                }

                // One template record per selected item. Its order number is the control's tab
                // index, and an empty template ID is sent. The first failure stops the remaining
                // items.
                for (int i = 0; i < m_arrControlItems.Length; i++)
                {
                    if (!m_arrControlItems[i].m_blnIsSelected)
                    {
                        continue;
                    }

                    clsTemplate objTemplate = new clsTemplate();
                    objTemplate.m_strTemplateID = "";
                    objTemplate.m_strContent = m_arrControlItems[i].m_strContent;
                    objTemplate.m_strContentXml = m_arrControlItems[i].m_strContentXml;
                    objTemplate.m_strTemplateSetID = strTemplateSetID;
                    objTemplate.m_strFormID = objSet.m_strFormID;
                    objTemplate.m_strControlID = m_arrControlItems[i].m_strControlID;
                    objTemplate.m_intOrderNo = m_arrControlItems[i].m_intTabIndex;

                    lngResult = inf_clsTempModify.m_lngAddTemplate(objTemplate, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                    if (lngResult <= 0)
                    {
                        m_mthShowMessage("保存模板明细失败!");
                        return;
                    }
                }
            }
        }


        /// <summary>
        /// 供病历使用
        /// </summary>
        /// <param name="p_txtInput"></param>
        /// <param name="p_strDeptId"></param>
        public void m_mthUseTemplate(Control p_txtInput, string p_strDeptId)
        {
            if (m_objForm == null)
                return;

            m_strDepartmentID = p_strDeptId;
            m_mthUseTemplate(p_txtInput);
        }

        /// <summary>
        /// When txtInput is not the tracked item, it is focused and the GotFocus handler is called
        /// directly. This makes m_objLastFocusItem point at it even if the event has not fired. EMR
        /// forms then use the replace path, and other forms use the insert path.
        /// </summary>
        public void m_mthUseTemplate(Control txtInput)
        {
            if (m_objForm == null)
                return;

            //取得txtInput的焦点
            if (m_objLastFocusItem == null || m_objLastFocusItem.m_txtControl != txtInput)
            {
                txtInput.Select();
                txtInput.Focus();
                m_txtControl_GotFocus(txtInput, null);
            }

            if (m_blnIsEMRForm)
                m_mthUseTemplate();
            else
                m_mthUseTemplate(true);
        }

        /// <summary>
        /// Loads the sets and paths for the focused control's ID. The path result code is not
        /// checked, and only the set result decides whether the dialog opens. The dialog is
        /// modeless, and m_mthUseTemplateClosed applies the choice in replace mode.
        /// </summary>
        public void m_mthUseTemplate()
        {
            if (m_objLastFocusItem == null)
                return;

            Inf_clsTemplateSvc inf_clsTemp = clsServiceProxyFactory.Create<Inf_clsTemplateSvc>();
            clsTemplateSet[] arrSet = null;
            long lngResult = inf_clsTemp.m_lngGetTemplateSetList(m_strGetFormID(), m_objLastFocusItem.m_strControlID, m_strEmployeeID, m_strDepartmentID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out arrSet, true);
            clsTemplatePath[] arrPath = null;
            long lngPathResult = inf_clsTemp.m_lngGetTemplatePath(m_strGetFormID(), m_objLastFocusItem.m_strControlID, m_strEmployeeID, m_strDepartmentID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out arrPath);

            //3025-模板分级显示
            if (clsGlobalParameterSettingTool.s_strGetSysSettingValue("3025", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1")
            {
                this.m_mthSetTemplateLevelSort(ref arrSet, ref arrPath);
            }

            if (lngResult > 0 && arrSet != null)
            {
                Point ptInput = m_ptGetControlPosition(m_objLastFocusItem.m_txtControl);
                frmUseTemplate frmTemplate = new frmUseTemplate(arrSet, arrPath, ptInput, new EventHandler(m_mthUseTemplateClosed), m_strEmployeeID);
                frmTemplate.m_blnIsEMRForm = true;
                frmTemplate.Show(m_objForm);
            }
            else
            {
                m_mthShowMessage("没有可用模板!");
            }
        }

        /// <summary>
        /// blnInsert chooses the closing callback: false replaces content through
        /// m_mthUseTemplateClosed, and true inserts through m_mthInsertTemplateClosed with the
        /// dialog's EMR flag cleared. The dialog is shown modeless over the form.
        /// </summary>
        public void m_mthUseTemplate(bool blnInsert)
        {
            if (m_objLastFocusItem == null)
                return;

            Inf_clsTemplateSvc inf_clsTemp = clsServiceProxyFactory.Create<Inf_clsTemplateSvc>();
            clsTemplateSet[] arrSet;
            long lngResult = inf_clsTemp.m_lngGetTemplateSetList(m_strGetFormID(), m_objLastFocusItem.m_strControlID, m_strEmployeeID, m_strDepartmentID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out arrSet, true);
            clsTemplatePath[] arrPath;
            long lngPathResult = inf_clsTemp.m_lngGetTemplatePath(m_strGetFormID(), m_objLastFocusItem.m_strControlID, m_strEmployeeID, m_strDepartmentID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out arrPath);

            //3025-模板分级显示
            if (clsGlobalParameterSettingTool.s_strGetSysSettingValue("3025", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1")
            {
                this.m_mthSetTemplateLevelSort(ref arrSet, ref arrPath);
            }

            if (lngResult > 0 && arrSet != null)
            {
                Point ptInput = m_ptGetControlPosition(m_objLastFocusItem.m_txtControl);
                if (!blnInsert)
                {
                    frmUseTemplate frmTemplate = new frmUseTemplate(arrSet, arrPath, ptInput, new EventHandler(m_mthUseTemplateClosed), m_strEmployeeID);
                    this.frmTemplate = new frmUseTemplate(arrSet, arrPath, ptInput, new EventHandler(m_mthUseTemplateClosed), m_strEmployeeID);
                    frmTemplate.Show(m_objForm);
                    return;
                }
                else
                {
                    frmUseTemplate frmTemplate = new frmUseTemplate(arrSet, arrPath, ptInput, new EventHandler(m_mthInsertTemplateClosed), m_strEmployeeID);
                    this.frmTemplate = new frmUseTemplate(arrSet, arrPath, ptInput, new EventHandler(m_mthInsertTemplateClosed), m_strEmployeeID);
                    frmTemplate.m_blnIsEMRForm = false;
                    frmTemplate.Show(m_objForm);
                }
            }
            else
            {
                m_mthShowMessage("没有可用模板!");
            }
        }

        /// <summary>
        /// Objects inside both arrays are changed in place. When the path array is non-empty it is
        /// replaced by a longer one. Sets and paths at visibility level 0 get the 'my templates'
        /// prefix; all other levels get the 'public templates' prefix.
        /// </summary>
        private void m_mthSetTemplateLevelSort(ref clsTemplateSet[] p_arrSet, ref clsTemplatePath[] p_arrPath)
        {
            if (p_arrSet != null && p_arrSet.Length != 0)
            {
                for (int i = 0; i < p_arrSet.Length; i++)
                {
                    //根据可见级别分级显示
                    if (p_arrSet[i].m_intVisiblityLevel == 0)
                    {
                        p_arrSet[i].m_strKeyword = "我的模板>>" + p_arrSet[i].m_strKeyword;
                    }
                    else
                    {
                        p_arrSet[i].m_strKeyword = "公用模板>>" + p_arrSet[i].m_strKeyword;
                    }
                }
            }

            // Two virtual root folders are put in front of the paths: ID -2 for 'my templates' and
            // ID -1 for 'public templates'. Both have visibility 1, so they go through the else
            // branch below, where their negative IDs leave the text and parent unchanged.
            if (p_arrPath != null && p_arrPath.Length != 0)
            {
                //构造2个虚拟文件夹
                clsTemplatePath objCommonUseTemplate = new clsTemplatePath();
                objCommonUseTemplate.m_intOrderNo = 0;
                objCommonUseTemplate.m_intParentID = 0;
                objCommonUseTemplate.m_intPathID = -1;
                objCommonUseTemplate.m_intVisiblityLevel = 1;
                objCommonUseTemplate.m_strFullPath = "公用模板";
                objCommonUseTemplate.m_strPathName = "公用模板";

                clsTemplatePath objMyTemplate = new clsTemplatePath();
                objMyTemplate.m_intOrderNo = 0;
                objMyTemplate.m_intParentID = 0;
                objMyTemplate.m_intPathID = -2;
                objMyTemplate.m_intVisiblityLevel = 1;
                objMyTemplate.m_strFullPath = "我的模板";
                objMyTemplate.m_strPathName = "我的模板";

                //根目录增加2个文件夹【公用模板】和【我的模板】
                clsTemplatePath[] arrTemp = new clsTemplatePath[p_arrPath.Length + 2];
                arrTemp[0] = objMyTemplate;
                arrTemp[1] = objCommonUseTemplate;
                Array.Copy(p_arrPath, 0, arrTemp, 2, p_arrPath.Length);
                p_arrPath = arrTemp;
                for (int i = 0; i < p_arrPath.Length; i++)
                {
                    //根据可见级别分级显示
                    if (p_arrPath[i].m_intVisiblityLevel == 0)//setlevel=0 是我的模板
                    {
                        //目录显示的时候子目录要“我的模板>>”开头
                        if (p_arrPath[i].m_intPathID >= 0)
                        {
                            p_arrPath[i].m_strFullPath = "我的模板>>" + p_arrPath[i].m_strFullPath;
                        }
                        //原1级目录挂到【我的模板】目录下
                        if (p_arrPath[i].m_intParentID != 0)
                        {
                            //pathid取负数，以消除与其他目录的id冲突
                            p_arrPath[i].m_intParentID = objMyTemplate.m_intPathID - p_arrPath[i].m_intParentID;
                        }
                        else
                        {
                            if (p_arrPath[i].m_intPathID >= 0)//自己不是虚拟目录
                            {
                                p_arrPath[i].m_intParentID = objMyTemplate.m_intPathID;
                            }
                        }
                        p_arrPath[i].m_intPathID = objMyTemplate.m_intPathID - p_arrPath[i].m_intPathID;
                    }
                    else
                    {
                        //目录显示的时候子目录要“公用模板>>”开头
                        if (p_arrPath[i].m_intPathID >= 0)
                        {
                            p_arrPath[i].m_strFullPath = "公用模板>>" + p_arrPath[i].m_strFullPath;
                        }
                        // Public paths keep their IDs. Only root-level real folders are moved
                        // under the virtual folder with ID -1.
                        if (p_arrPath[i].m_intParentID == 0)
                        {
                            //原1级目录挂到【公用模板】目录下
                            if (p_arrPath[i].m_intPathID >= 0)//自己不是虚拟目录
                            {
                                p_arrPath[i].m_intParentID = objCommonUseTemplate.m_intPathID;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Acts only on OK with a selected set whose templates are already loaded. It applies the
        /// set in replace mode, then raises m_evtOnUseTemplateClosed with that set.
        /// </summary>
        private void m_mthUseTemplateClosed(object sender, EventArgs e)
        {
            frmUseTemplate frmTemp = (frmUseTemplate)sender;
            if (frmTemp.DialogResult == DialogResult.OK)
            {
                if (frmTemp.m_objSelectedTemplateSet == null || frmTemp.m_objSelectedTemplateSet.m_arrTemplate == null)
                {
                    return;
                }
                m_mthApplyTemplate(frmTemp.m_objSelectedTemplateSet, false);
                if (m_evtOnUseTemplateClosed != null)
                    m_evtOnUseTemplateClosed(frmTemp.m_objSelectedTemplateSet);
            }
        }

        /// <summary>
        /// Same checks as m_mthUseTemplateClosed, but it inserts the content and raises no event.
        /// </summary>
        private void m_mthInsertTemplateClosed(object sender, EventArgs e)
        {
            frmUseTemplate frmTemp = (frmUseTemplate)sender;
            if (frmTemp.DialogResult == DialogResult.OK)
            {
                if (frmTemp.m_objSelectedTemplateSet == null || frmTemp.m_objSelectedTemplateSet.m_arrTemplate == null)
                {
                    return;
                }
                m_mthApplyTemplate(frmTemp.m_objSelectedTemplateSet, true);
            }
        }

        public frmUseTemplate frmTemplate;

        /// <summary>
        /// On EMR forms a true m_BlnIsMark property on the form blocks reuse with a warning. A
        /// missing property makes the call throw, the exception is swallowed, and the template is
        /// applied anyway.
        /// </summary>
        private void m_mthApplyTemplate(clsTemplateSet objSet, bool blnInsert)
        {
            if (m_objForm != null && m_blnIsEMRForm)
            {
                //直接使用emr的控制
                try
                {
                    Type objType = m_objForm.GetType();
                    System.Reflection.PropertyInfo IsMark = objType.GetProperty("m_BlnIsMark");
                    object objHas = IsMark.GetValue(m_objForm, null);
                    if (objHas != null && Convert.ToBoolean(objHas))
                    {
                        MessageBox.Show(m_objForm, "当前病案已超过修改时限，不能复用模板！", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }
                catch (Exception ex)
                {
                    string strMsg = ex.Message;
                }
            }
            // Templates are loaded on demand. If they are still missing after the load, nothing is
            // applied.
            if (objSet.m_arrTemplate == null)
            {
                Inf_clsTemplateSvc inf_clsTemp = clsServiceProxyFactory.Create<Inf_clsTemplateSvc>();

                clsTemplate[] arrTemp;
                if (inf_clsTemp.m_lngGetTemplateArr(objSet.m_strSetID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out arrTemp) > 0)
                {
                    objSet.m_arrTemplate = arrTemp;
                }
            }

            if (objSet.m_arrTemplate == null)
                return;
            clsEmrPatient_VO objEmrPatient = null;

            // The current patient is read from the form's m_ObjCurrentEmrPatient property by
            // reflection. Any failure leaves it null, so data-share substitution is skipped.
            try
            {
                if (m_blnIsEMRForm)
                {
                    Type objType = m_objForm.GetType();
                    System.Reflection.PropertyInfo objPropertyInfo = objType.GetProperty("m_ObjCurrentEmrPatient");

                    objEmrPatient = objPropertyInfo.GetValue(m_objForm, null) as clsEmrPatient_VO;
                }
            }
            catch (Exception ex)
            {
                string strMsg = ex.Message;
            }

            string strContent = "";
            int lngTmpCount = objSet.m_arrTemplate.Length;
            // Each template goes to the first control item whose ID matches exactly, without
            // trimming. Templates with no matching item are skipped.
            for (int i = 0; i < lngTmpCount; i++)
            {
                clsTemplate objTemp = objSet.m_arrTemplate[i];
                strContent = objTemp.m_strContent;

                clsControlItem objItem = null;
                for (int j = 0, count = m_arrControlItems.Length; j < count; j++)
                {
                    objItem = m_arrControlItems[j];
                    if (objItem.m_strControlID == objTemp.m_strControlID)
                    {
                        if (blnInsert)
                        {
                            objItem.m_mthInsertContent(strContent, objTemp.m_strContentXml);
                        }
                        else
                        {
                            if (m_blnIsEMRForm)
                            {
                                if (objEmrPatient != null)
                                {
                                    // Only in EMR replace mode with a known patient. The assembly
                                    // is loaded from the startup folder and called late-bound for
                                    // each matching template. The one-element array is passed by
                                    // ref so the call can hand back rewritten content.
                                    Assembly assembly = Assembly.LoadFrom(Application.StartupPath + "\\Emr.DataEngine.Gui.dll");
                                    object objClass = assembly.CreateInstance("jalmeDor.Emr.DataEngine.Gui.clsDataShareReplace");
                                    string[] content = new string[] { strContent };
                                    dynamic obj = objClass;
                                    obj.m_mthReplaceDataShareValue(objEmrPatient, ref content);
                                    strContent = content[0];
                                }
                                objItem.m_mthSetContent_EMR(strContent, objTemp.m_strContentXml);
                            }
                            else
                            {
                                objItem.m_mthSetContent(strContent, objTemp.m_strContentXml);
                            }
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Returns a screen point for the popup. Location is relative to the parent, so the
        /// parent's PointToScreen converts it; a parentless control keeps its raw Location.
        /// Example: a text box at (10,30) in a panel whose client origin is at (200,100) on screen
        /// gives (210,130), then (230,130) after the 20-pixel shift.
        /// </summary>
        private Point m_ptGetControlPosition(Control ctlCur)
        {
            if (ctlCur == null)
                return new Point(0, 0);

            Point ptControl = ctlCur.Location;
            Control ctlParent = ctlCur.Parent;
            if (ctlParent == null)
            {
                //病程场景中有的文本框确实Parent==null
            }
            else
            {
                ptControl = ctlParent.PointToScreen(ptControl);
            }

            // RichTextBox: the point moves to the caret's character position, plus 20 pixels down
            // so the dialog opens below the current line.
            if (ctlCur is RichTextBox)
            {
                RichTextBox rtbCur = (RichTextBox)ctlCur;
                Point ptTextBox = rtbCur.GetPositionFromCharIndex(rtbCur.SelectionStart);
                ptControl.Offset(ptTextBox.X, ptTextBox.Y + 20);
            }
            else
            {
                ptControl.Offset(20, 0);
            }

            return ptControl;
        }

        /// <summary>
        /// Reads the system parameter once and caches it. A thrown exception is swallowed and
        /// leaves the cache empty, so the read is tried again next time.
        /// </summary>
        private string m_strFormIDFromSysSetting()
        {
            if (string.IsNullOrEmpty(_getFormID))
            {
                try
                {
                    _getFormID = clsGlobalParameterSettingTool.s_strGetSysParameterValue("9527", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                }
                catch { }
            }
            return _getFormID;
        }

        #region 模板设计

        /// <summary>
        /// The form-scoped manager is used only when m_setID is set and contains the form ID as a
        /// substring. Otherwise the general manager opens. It is shown modeless, brought to the
        /// front and restored to a normal window.
        /// </summary>
        public void m_mthManageTemplate()
        {
            m_mthInitDept();
            frmManageTemplate objForm = null;
            string formID = m_strGetFormID();
            if (!string.IsNullOrEmpty(m_setID) && m_setID.Contains(formID))
                objForm = new frmManageTemplate(formID, m_setID, m_strEmployeeID, m_strDepartmentID, m_arrDeptItems);
            else
                objForm = new frmManageTemplate(m_strEmployeeID, m_strDepartmentID, m_arrDeptItems);
            if (m_objForm != null)
            {
                objForm.m_mthSetCurrentForm(m_strGetFormID());
            }
            objForm.Show();
            objForm.Activate();
            objForm.WindowState = FormWindowState.Normal;
        }

        /// <summary>
        /// 供emr使用(模板维护可以外面发起)
        /// </summary>
        public void m_mthEMRShowManageTemplate()
        {
            string strEmployeeID = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
            // A missing default department becomes an empty string.
            string strDepartmentID = clsGlobalValueTool.m_ObjGlobalEmployee.m_strDefaultIPDID ?? string.Empty;

            m_blnNeedInitMenu = false;
            m_mthInitStructure(null, strEmployeeID, strDepartmentID);
            m_blnIsEMRForm = true;

            m_mthInitDept();
            frmManageTemplate objForm = new frmManageTemplate(m_strEmployeeID, m_strDepartmentID, m_arrDeptItems, true);
            if (m_objForm != null)
            {
                objForm.m_mthSetCurrentForm(m_strGetFormID());
            }

            // Opened maximized as an MDI child of the global parent form.
            objForm.MdiParent = clsGlobalValueTool.s_frmMDIParent;
            objForm.WindowState = FormWindowState.Maximized;
            objForm.Show();
        }

        #endregion

        /// <summary>
        /// 使用常用模板(点击Tree触发的事件)
        /// </summary>
        private void m_mthUseConstTemplateset(object sender, EventArgs e)
        {
            if (e is clsTemplateTreeNodeArgs)
            {
                clsTemplateSet objTemplateSet = ((clsTemplateTreeNodeArgs)e).m_objTemplateSet;
                if (objTemplateSet == null)
                {
                    return;
                }
                if (objTemplateSet.m_arrTemplate == null)
                {
                    Inf_clsTemplateSvc inf_clsTemplateSvc = clsServiceProxyFactory.Create<Inf_clsTemplateSvc>();
                    clsTemplate[] arrTempLate;
                    if (inf_clsTemplateSvc.m_lngGetTemplateArr(objTemplateSet.m_strSetID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out arrTempLate) <= 0)
                    {
                        m_mthShowMessage("加载模板信息失败!");
                        return;
                    }
                    objTemplateSet.m_arrTemplate = arrTempLate;
                }
                //使用模板
                this.m_mthApplyTemplate(objTemplateSet, true);
            }
        }

        /// <summary>
        /// Returns null for a null or empty ID, and whatever the service leaves in the out
        /// parameter otherwise. The result code is ignored.
        /// </summary>
        public clsTemplate[] m_objCommonUseTemplateArr(string p_strSetID)
        {
            clsTemplate[] arrTemp = null;
            if (!string.IsNullOrEmpty(p_strSetID))
            {
                Inf_clsTemplateSvc inf_clsTemplateSvc = clsServiceProxyFactory.Create<Inf_clsTemplateSvc>();
                long lngRes = inf_clsTemplateSvc.m_lngGetTemplateArr(p_strSetID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out arrTemp);
            }
            return arrTemp;
        }

        /// <summary>
        /// Matches by reference against each item's control. Focus on a control without an item
        /// clears the tracking.
        /// </summary>
        private void m_txtControl_GotFocus(object sender, EventArgs e)
        {
            m_objLastFocusItem = null;
            for (int i = 0; i < m_arrControlItems.Length; i++)
            {
                if (sender == m_arrControlItems[i].m_txtControl)
                {
                    m_objLastFocusItem = m_arrControlItems[i];
                    break;
                }
            }
        }

        /// <summary>
        /// The menu entry always uses the parameterless use path, which applies in replace mode,
        /// whatever m_blnIsEMRForm is.
        /// </summary>
        private void m_mnuTemplate_Click(object sender, EventArgs e)
        {
            m_mthUseTemplate();
        }

        /// <summary>
        /// Rebuilds the template entries each time the menu opens, for whichever control it was
        /// opened on.
        /// </summary>
        private void m_mnuBeforeTemplatePopup(object sender, EventArgs e)
        {
            Inf_clsTemplateSvc inf_clsTemp = clsServiceProxyFactory.Create<Inf_clsTemplateSvc>();
            if (!(sender is ContextMenu))
                return;

            ContextMenu cm = (ContextMenu)sender;
            MenuItem mnu = m_objTemplateMenu.GetTemplateMenuItem(cm);
            if (mnu == null)
                return;

            // Disabled first, so that every early return below leaves the entry disabled.
            mnu.Enabled = false;

            if (cm.SourceControl != null)
            {
                if (!(cm.SourceControl is TextBoxBase) && !(cm.SourceControl is ctlComboBox))
                    return;

                // Focusing the source control and pumping messages lets the GotFocus handler
                // update m_objLastFocusItem before the lookups below use it.
                if (m_objLastFocusItem == null || m_objLastFocusItem.m_txtControl != cm.SourceControl)
                {
                    cm.SourceControl.Focus();
                    Application.DoEvents();
                }
            }

            if (m_objLastFocusItem == null)
                return;

            clsTemplatePath[] arrPath = null;
            long lngRes = inf_clsTemp.m_lngGetTemplatePath(m_strGetFormID(), m_objLastFocusItem.m_strControlID, m_strEmployeeID, m_strDepartmentID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out arrPath);
            // Enabled only when the focused control has at least one template path.
            if (lngRes > 0 && arrPath != null && arrPath.Length != 0)
            {
                //有数据再开启菜单
                mnu.Enabled = true;
            }
            arrPath = null;
            // The common-use paths and sets are handed to the tree tool unchecked, and the tree
            // tool builds the const entries from them.
            lngRes = inf_clsTemp.m_lngGetTemplatePath_Const(m_strGetFormID(), m_objLastFocusItem.m_strControlID, m_strEmployeeID, m_strDepartmentID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out arrPath);
            clsTemplateSet[] arrSet = null;
            long result = inf_clsTemp.m_lngGetTemplateSetList_Const(m_strGetFormID(), m_objLastFocusItem.m_strControlID, m_strEmployeeID, m_strDepartmentID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out arrSet);

            m_objTemplateMenuTool.ProcessConstMenuItem(cm, arrSet, arrPath);
        }

        /// <summary>
        /// Same lookup as the popup uses, but with IDs supplied by the caller. The result code is
        /// ignored, so it may return null.
        /// </summary>
        public clsTemplateSet[] m_objCommonUseTemplateSetList(string strFormID, string strControlID, string strEmployeeID, string strDepartmentID)
        {
            Inf_clsTemplateSvc inf_clsTemp = clsServiceProxyFactory.Create<Inf_clsTemplateSvc>();
            clsTemplateSet[] arrSet = null;
            long result = inf_clsTemp.m_lngGetTemplateSetList_Const(strFormID, strControlID, strEmployeeID, strDepartmentID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out arrSet);
            return arrSet;
        }

        private ContextMenu m_objCreateContextMenu()
        {
            return new ContextMenu();
        }


        private MenuItem m_objCreateMenuItem(string strText)
        {
            MenuItem objItem = new MenuItem();
            objItem.Text = strText;
            return objItem;
        }

        /// <summary>
        /// Skips null items and controls, and controls whose menu is already registered. The
        /// registry check keeps a box matched by two registration IDs from getting two entries. An
        /// existing menu is reused and a separator is added when its last item is not already one.
        /// </summary>
        private void m_mthInitTextBoxMenu(clsControlItem objControlItem)
        {
            if (objControlItem == null)
                return;

            if (objControlItem.m_txtControl == null)
                return;

            Control ctlCur = objControlItem.m_txtControl;
            if (m_objTemplateMenu.Exist(ctlCur.ContextMenu))
                return;

            ContextMenu objContextMenu;
            if (ctlCur.ContextMenu == null)
            {
                objContextMenu = m_objCreateContextMenu();
                ctlCur.ContextMenu = objContextMenu;
            }
            else
            {
                objContextMenu = ctlCur.ContextMenu;
            }
            objContextMenu.Popup += new EventHandler(m_mnuBeforeTemplatePopup);
            if ((objContextMenu.MenuItems.Count > 0) && (objContextMenu.MenuItems[objContextMenu.MenuItems.Count - 1].Text != "-"))
            {
                objContextMenu.MenuItems.Add(m_objCreateMenuItem("-"));
            }

            MenuItem mnuTemplate = m_objCreateMenuItem(c_strTemplateSet);

            mnuTemplate.Click += new EventHandler(m_mnuTemplate_Click);

            objContextMenu.MenuItems.Add(mnuTemplate);

            m_objTemplateMenu.Add(objControlItem, objContextMenu, mnuTemplate);
        }

        /// <summary>
        /// Shows the message with a fixed caption and information icon. If that throws, it falls
        /// back to a plain message box.
        /// </summary>
        public static void m_mthShowMessage(string strMessage)
        {
            try
            {
                MessageBox.Show(null, strMessage, "模板管理", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception)
            {
                MessageBox.Show(strMessage);
            }
        }

        /// <summary>
        /// A null form gets a new, unregistered client on every call. Otherwise the form is looked
        /// up by reference. The first call for a form creates and registers a client with the given
        /// IDs, and later calls return that client and ignore the IDs passed. Example: calls with
        /// department A and then department B both return the client built with A.
        /// </summary>
        public static clsTemplateClient s_objGetTemplateClient(Form objForm, string strEmpID, string strDeptID)
        {
            if (objForm == null)
            {
                return new clsTemplateClient(null, strEmpID, strDeptID);
            }

            clsFormTemplate objFormTemplate = null;
            for (int i = 0; i < s_arlFormTemplate.Count; i++)
            {
                if ((s_arlFormTemplate[i] as clsFormTemplate).m_objForm == objForm)
                {
                    objFormTemplate = s_arlFormTemplate[i] as clsFormTemplate;
                    break;
                }
            }

            if (objFormTemplate == null)
            {
                objFormTemplate = new clsFormTemplate();
                objFormTemplate.m_objClient = new clsTemplateClient(objForm, strEmpID, strDeptID);
                objFormTemplate.m_objForm = objForm;
                s_arlFormTemplate.Add(objFormTemplate);
            }

            return objFormTemplate.m_objClient;
        }

        /// <summary>
        /// Registry of the context menus extended by the client. Each lookup is a linear search by
        /// reference, and a miss returns false or null.
        /// </summary>
        private class clsTemplateMenu
        {
            private ArrayList m_arlItem = new ArrayList();

            private class clsItem
            {
                public clsControlItem m_objControlItem;
                public ContextMenu m_objContextMenu;
                public MenuItem m_objMenuItem;
            }

            public void Add(clsControlItem objControlItem, ContextMenu objContextMenu, MenuItem mnuTemplate)
            {
                clsItem objItem = new clsItem();
                objItem.m_objContextMenu = objContextMenu;
                objItem.m_objControlItem = objControlItem;
                objItem.m_objMenuItem = mnuTemplate;

                m_arlItem.Add(objItem);
            }

            public bool Exist(ContextMenu objContextMenu)
            {
                for (int i = 0; i < m_arlItem.Count; i++)
                {
                    if (((clsItem)m_arlItem[i]).m_objContextMenu == objContextMenu)
                        return true;
                }
                return false;
            }

            public MenuItem GetTemplateMenuItem(ContextMenu cm)
            {
                for (int i = 0; i < m_arlItem.Count; i++)
                {
                    if (((clsItem)m_arlItem[i]).m_objContextMenu == cm)
                        return ((clsItem)m_arlItem[i]).m_objMenuItem;
                }
                return null;
            }

            /// <summary>
            /// Looks up the entry by the control it was added for instead of by menu.
            /// </summary>
            public MenuItem GetTemplateMenuItem(TextBoxBase tbb)
            {
                for (int i = 0; i < m_arlItem.Count; i++)
                {
                    if (((clsItem)m_arlItem[i]).m_objControlItem.m_txtControl == tbb)
                        return ((clsItem)m_arlItem[i]).m_objMenuItem;
                }
                return null;
            }
        }
    }
}
