/*
 * Dialog that edits field links between custom forms and external forms in two directions, each on
 * its own tab: outflow sends custom-form fields to controls of a target form, and inflow fills
 * custom-form fields from controls of a source form. The constructor fills the form combo boxes
 * from the custom form service. Each selection change reloads the field and control lists and then
 * lays the link saved for that pair over them. Dragging an item from a left list onto a row of the
 * right list writes the chosen control ID into a clsCustomSyncField object in place, so the lists
 * themselves hold the unsaved mapping. Saving turns the linked fields into XML and adds or updates
 * the stored link, chosen by a per-direction flag that loading or saving an existing link clears.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Pub.CustomForm.Gui
{
    public class frmSetSyncField : Form
    {
        #region Fields

        private Button m_cmdOK;
        private Button m_cmdCancle;
        private ListBox m_lstField;
        private Label label1;
        private System.ComponentModel.IContainer components;
        private ComboBox m_cboCustomForm;
        private ToolTip toolTipMain;
        private Label label3;
        private ComboBox m_cboTargetForm;
        /// <summary>
        /// Chooses add versus update in m_cmdOK_Click: it becomes true whenever the outflow lists
        /// are reloaded or the stored link is deleted, and false once a saved link is loaded or a
        /// save succeeds.
        /// </summary>
        private bool m_blnIsAddTarNew = true;//是否为新添加目标模板与自定义表单的同步条目
        /// <summary>
        /// Plays the same role for the inflow tab and m_cmdSaveIn_Click; m_mthLoadSouSyncField and
        /// a successful inflow save clear it.
        /// </summary>
        private bool m_blnIsAddSouNew = true;//是否为新添加自定义表单与目标模板的同步条目
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ListView m_lsvTarget;
        private GroupBox groupBox1;
        private ContextMenu ctmOutField;
        private MenuItem menuItem1;
        private MenuItem menuItem2;
        private TabControl m_tabFieldLinks;
        private TabPage m_tbpFormToCustom;
        private TabPage m_tbpCustomToForm;
        private GroupBox groupBox2;
        private ComboBox m_cboSourceForm;
        private ListBox m_lstSourceField;
        private ListView m_lsvCustomFormIn;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private ComboBox m_cboCustomFormIn;
        private Label label2;
        private Label label4;
        /// <summary>
        /// Custom form the active tab works on. Both tabs share it, so m_mthLoadOutField,
        /// m_mthLoadInField, the public setter and tab switching each overwrite it, and every save
        /// and delete reads its m_intFormID.
        /// </summary>
        private jalmeDor.Base.ValueObject.clsCustom_SubmitValue m_objSubmitValue;
        private ContextMenu ctmInField;
        private MenuItem mniDeleteField;
        private MenuItem mniDeleteAll;
        /// <summary>
        /// Item under the pointer at the last mouse-down in either left list. It stays set through
        /// the blocking DoDragDrop call so the drop handlers can read its ID, and MouseMove clears
        /// it afterwards.
        /// </summary>
        private object m_objItem;
        /// <summary>
        /// Drops and unlinking set it and a successful save clears it; OnClosing reads it to decide
        /// whether to offer a save.
        /// </summary>
        private bool m_blnIsModify = false;//是否修改过表单字段与控件的关联
        /// <summary>
        /// Tab switching sets it, and OnClosing uses it to pick m_cmdOK_Click or m_cmdSaveIn_Click.
        /// </summary>
        private bool m_blnIsOut = true;/*默认为选择的数据流出*/
        private Button m_cmdSaveIn;
        private Button m_cmdExit2;
        #endregion

        #region Constructors
        /// <summary>
        /// Order matters: InitializeComponent wires the SelectedIndexChanged handlers before the
        /// loaders fill the combo boxes, so the default selection made in m_mthLoadOuterForm
        /// already loads fields and any saved link.
        /// </summary>
        public frmSetSyncField()
        {
            InitializeComponent();
            m_mthLoadCustomForm();
            m_mthLoadOuterForm();
        }
        /// <summary>
        /// Write-only property that pins both tabs to one custom form: each custom-form combo box
        /// is emptied, given only this item and disabled. Selecting the item raises
        /// SelectedIndexChanged, whose handler reloads that tab's fields and saved link. A null
        /// value is ignored, and the lists filled by the constructor then remain.
        /// </summary>
        public jalmeDor.Base.ValueObject.clsCustom_SubmitValue m_ObjSubmitValue
        {
            set
            {
                if (value != null)
                {
                    m_objSubmitValue = value;
                    m_cboCustomForm.Items.Clear();
                    m_cboCustomForm.Items.Add(m_objSubmitValue);
                    m_cboCustomForm.SelectedItem = m_objSubmitValue;
                    m_cboCustomForm.Enabled = false;

                    m_cboCustomFormIn.Items.Clear();
                    m_cboCustomFormIn.Items.Add(m_objSubmitValue);
                    m_cboCustomFormIn.SelectedItem = m_objSubmitValue;
                    m_cboCustomFormIn.Enabled = false;
                }
            }
        }
        #endregion

        #region Methods 窗体操作事件
        /// <summary>
        /// 往源数据列表中加入需要同步的表单字段
        /// </summary>
        private void m_mthLoadCustomForm()
        {
            jalmeDor.Base.ValueObject.clsCustom_SubmitValue[] p_objSubmitArr = null;
            // Department IDs are gathered from the employee's in, lab and out department arrays in
            // that order, and repeats are kept. With no IDs at all the service is not called and
            // both custom-form combo boxes stay empty.
            List<string> deptid = new List<string>();
            //获取当前科室ID
            if (clsGlobalValueTool.m_ObjGlobalEmployee.m_objInDept != null && clsGlobalValueTool.m_ObjGlobalEmployee.m_objInDept.Length > 0)
            {
                for (int i = 0; i < clsGlobalValueTool.m_ObjGlobalEmployee.m_objInDept.Length; i++)
                {
                    deptid.Add(clsGlobalValueTool.m_ObjGlobalEmployee.m_objInDept[i].m_strDEPTID_CHR);
                }

            }
            if (clsGlobalValueTool.m_ObjGlobalEmployee.m_objLabDept != null && clsGlobalValueTool.m_ObjGlobalEmployee.m_objLabDept.Length > 0)
            {
                for (int j = 0; j < clsGlobalValueTool.m_ObjGlobalEmployee.m_objLabDept.Length; j++)
                {
                    deptid.Add(clsGlobalValueTool.m_ObjGlobalEmployee.m_objLabDept[j].m_strDEPTID_CHR);
                }
            }
            if (clsGlobalValueTool.m_ObjGlobalEmployee.m_objOutDept != null && clsGlobalValueTool.m_ObjGlobalEmployee.m_objOutDept.Length > 0)
            {
                for (int k = 0; k < clsGlobalValueTool.m_ObjGlobalEmployee.m_objOutDept.Length; k++)
                {
                    deptid.Add(clsGlobalValueTool.m_ObjGlobalEmployee.m_objOutDept[k].m_strDEPTID_CHR);
                }
            }
            if (deptid.Count > 0)
            {
                long lngRes = 0;
                Inf_clsCustomFormServ objCustomFormServ = null;

                try
                {
                    // The service proxy is created for each call here and in the other loaders.
                    // Any exception is only logged, which leaves lngRes at 0 so the result check
                    // below skips filling.
                    objCustomFormServ = clsServiceProxyFactory.Create<Inf_clsCustomFormServ>();
                    lngRes = objCustomFormServ.m_lngGetSubmitForms(clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPNO_CHR, deptid.ToArray(), out p_objSubmitArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                }
                catch (Exception exp)
                {
                    clsLogText objLogText = new clsLogText();
                    objLogText.LogError("连接中间件Inf_clsCustomFormServ)操作异常，" + exp.Message);
                }
                finally
                {
                    if (objCustomFormServ != null)
                    {
                        objCustomFormServ = null;
                    }
                }

                // A positive result code and a non-empty array are both required. The same objects
                // go into both combo boxes, so the outflow and inflow tabs list the same
                // clsCustom_SubmitValue instances.
                if (lngRes > 0 && p_objSubmitArr != null && p_objSubmitArr.Length > 0)
                {
                    m_cboCustomForm.Items.AddRange(p_objSubmitArr);
                    m_cboCustomFormIn.Items.AddRange(p_objSubmitArr);
                }
            }
        }
        /// <summary>
        ///外部表单源数据列表中加入需要同步的表单字段
        /// </summary>
        private void m_mthLoadOuterForm()
        {
            jalmeDor.Base.ValueObject.clsCustom_Target_GUI[] p_objTarFormArr = null;
            long lngRes = 0;
            Inf_clsCustomFormServ objCustomFormServ = null;

            try
            {
                objCustomFormServ = clsServiceProxyFactory.Create<Inf_clsCustomFormServ>();
                lngRes = objCustomFormServ.m_lngGetAllTarget_GUI(out p_objTarFormArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception exp)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsCustomFormServ)操作异常，" + exp.Message);
            }
            finally
            {
                if (objCustomFormServ != null)
                {
                    objCustomFormServ = null;
                }
            }

            // Target forms feed the outflow tab. The source-form list for the inflow tab is
            // fetched only when at least one target form came back.
            if (lngRes > 0 && p_objTarFormArr != null && p_objTarFormArr.Length > 0)
            {
                m_cboTargetForm.Items.AddRange(p_objTarFormArr);

                p_objTarFormArr = null;
                objCustomFormServ = clsServiceProxyFactory.Create<Inf_clsCustomFormServ>();
                lngRes = objCustomFormServ.m_lngGetAllSource_GUI(out p_objTarFormArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                objCustomFormServ = null;
                if (lngRes > 0 && p_objTarFormArr != null && p_objTarFormArr.Length > 0)
                {
                    m_cboSourceForm.Items.AddRange(p_objTarFormArr);

                    // Default selections are made only when the source list is non-empty. The
                    // custom form is chosen first, so its handler sets m_objSubmitValue before the
                    // source handler uses it to look up a saved inflow link. The target combo box
                    // gets no default, so the outflow control list stays empty until the user
                    // picks a target.
                    if (m_cboCustomForm.Items.Count > 0) m_cboCustomForm.SelectedIndex = 0;
                    if (m_cboSourceForm.Items.Count > 0) m_cboSourceForm.SelectedIndex = 0;
                }
            }

        }
        /// <summary>
        /// 加载外部表单的控件列表。
        /// </summary>
        /// <param name="p_objTarget">外部表单属性</param>
        private void m_mthLoadTargetFormControl(jalmeDor.Base.ValueObject.clsCustom_Target_GUI p_objTarget)
        {
            // Each control becomes one row: column 0 shows its description and column 1 starts
            // empty and later shows the linked field name. Tag keeps the clsCustom_Target_Control,
            // so drops, unlinking and m_mthLoadTarSyncField can match rows by m_strControl_ID.
            if (p_objTarget.m_objControlArr != null)
            {
                for (int i = 0; i < p_objTarget.m_objControlArr.Length; i++)
                {
                    ListViewItem item = new ListViewItem(p_objTarget.m_objControlArr[i].m_strControl_Desc);
                    item.SubItems.Add("");
                    item.Tag = p_objTarget.m_objControlArr[i];
                    m_lsvTarget.Items.Add(item);
                }

            }
        }
        private void m_mthLoadSourceFormControl(jalmeDor.Base.ValueObject.clsCustom_Target_GUI p_objTarget)
        {
            if (p_objTarget.m_objControlArr != null)
            {
                // The controls go into the list as objects and the list shows their ToString text.
                // m_mthLoadSouSyncField copies that same text into column 1 of the inflow rows.
                m_lstSourceField.Items.AddRange(p_objTarget.m_objControlArr);

            }
        }
        /// <summary>
        /// 加载表单自定义表单（流出时为源数据表单）的字段列表
        /// </summary>
        /// <param name="p_objSubmitValue">自定义表单提交信息</param>
        private void m_mthLoadOutField(jalmeDor.Base.ValueObject.clsCustom_SubmitValue p_objSubmitValue)
        {
            if (p_objSubmitValue == null) return;
            m_lstField.Items.Clear();
            // Fields are collected from the configuration XML of every page, in page order. Items
            // of the previously shown form are removed by the Clear above, together with any
            // control IDs set on them.
            for (int i = 0; i < p_objSubmitValue.m_objPagesArr.Length; i++)
            {
                clsCustomSyncField[] p_objArr = new clsConfigXmlTool().m_objGetSyncFieldFromSubmitXml(p_objSubmitValue.m_objPagesArr[i].m_strConfiguration);
                if (p_objArr != null)
                {
                    m_lstField.Items.AddRange(p_objArr);
                }
            }
            // Reloading the field list resets the add flag; m_mthLoadTarSyncField clears it again
            // if a saved link exists.
            m_blnIsAddTarNew = true;
            m_objSubmitValue = p_objSubmitValue;
            m_lstField.Enabled = true;

            toolTipMain.SetToolTip(m_lstField, "可以拖动需要同步发送的字段到右边列表相应字段中。");
        }
        /// <summary>
        /// 加载表单自定义表单（流入时为目标表单）的字段列表
        /// </summary>
        /// <param name="p_objSubmitValue">自定义表单提交信息</param>
        private void m_mthLoadInField(jalmeDor.Base.ValueObject.clsCustom_SubmitValue p_objSubmitValue)
        {
            if (p_objSubmitValue == null) return;

            m_lsvCustomFormIn.Items.Clear();
            // Each field becomes a row whose Tag is the clsCustomSyncField itself, so on this tab
            // a drop writes the control ID straight into the row's own object.
            for (int i = 0; i < p_objSubmitValue.m_objPagesArr.Length; i++)
            {
                clsCustomSyncField[] p_objArr = new clsConfigXmlTool().m_objGetSyncFieldFromSubmitXml(p_objSubmitValue.m_objPagesArr[i].m_strConfiguration);
                if (p_objArr != null)
                {
                    for (int j = 0; j < p_objArr.Length; j++)
                    {
                        ListViewItem item = new ListViewItem(p_objArr[j].m_strFieldName);
                        item.SubItems.Add("");
                        item.Tag = p_objArr[j];
                        m_lsvCustomFormIn.Items.Add(item);
                    }
                }
            }

            // As on the outflow tab, the add flag stays true until m_mthLoadSouSyncField finds a
            // saved link.
            m_blnIsAddSouNew = true;
            m_objSubmitValue = p_objSubmitValue;
            m_lsvCustomFormIn.Enabled = true;


        }
        /// <summary>
        /// 加载某个自定义表单与目标模板之间的数据流出的对应关系
        /// </summary>
        /// <param name="p_intFormID">自定义表单ID</param>
        /// <param name="p_strTargetFormID">目标表单ID</param>
        private void m_mthLoadTarSyncField(int p_intFormID, string p_strTargetFormID)
        {
            // A form ID of 0 or below, or a null or empty target ID, returns at once and leaves
            // the lists and the add flag as they are.
            if (p_intFormID <= 0 || p_strTargetFormID == null || p_strTargetFormID == string.Empty)
                return;
            jalmeDor.Base.ValueObject.clsCustom_Sync p_objSyncValue = null;
            long lngRes = 0;
            Inf_clsCustomFormServ objCustomFormServ = null;

            try
            {
                objCustomFormServ = clsServiceProxyFactory.Create<Inf_clsCustomFormServ>();
                lngRes = objCustomFormServ.m_lngGetTarSyncField(p_intFormID, p_strTargetFormID, out p_objSyncValue, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception exp)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsCustomFormServ)操作异常，" + exp.Message);
            }
            finally
            {
                if (objCustomFormServ != null)
                {
                    objCustomFormServ = null;
                }
            }

            // A missing link, a service failure and null XML all return here with m_blnIsAddTarNew
            // still true, so the next save adds a new record.
            if (p_objSyncValue == null)
            {
                return;
            }
            string xmlSync = p_objSyncValue.m_strSyncField;
            if (xmlSync == null)
                return;

            clsCustomSyncField[] objSyncFieldArr = new clsConfigXmlTool().m_objConfigSyncXmlToSyncField(xmlSync);

            if (objSyncFieldArr == null || objSyncFieldArr.Length == 0) return;

            // Both lists must already be loaded, because each saved pair is matched against them.
            // Example: a saved pair with field ID F1 and control ID C7 writes the field name into
            // column 1 of the row whose control is C7, and sets C7 on the m_lstField entry whose
            // field ID is F1. Each inner loop stops at its first match, and pairs with no match
            // are skipped.
            for (int i = 0; i < objSyncFieldArr.Length; i++)
            {
                for (int j = 0; j < m_lsvTarget.Items.Count; j++)
                {
                    if (((clsCustom_Target_Control)m_lsvTarget.Items[j].Tag).m_strControl_ID == objSyncFieldArr[i].m_strControlID)
                    {
                        m_lsvTarget.Items[j].SubItems[1].Text = objSyncFieldArr[i].m_strFieldName;
                        break;
                    }
                }
                for (int j = 0; j < m_lstField.Items.Count; j++)
                {
                    if (((clsCustomSyncField)m_lstField.Items[j]).m_strFieldID == objSyncFieldArr[i].m_strFieldID)
                    {
                        ((clsCustomSyncField)m_lstField.Items[j]).m_strControlID = objSyncFieldArr[i].m_strControlID;
                        break;
                    }
                }
            }

            // Reached only when at least one saved pair was parsed, so later saves update the
            // stored record instead of adding one.
            m_blnIsAddTarNew = false;
        }
        /// <summary>
        /// 加载某个自定义表单与待同步的外部表单之间的数据流入的对应关系
        /// </summary>
        /// <param name="p_intFormID">自定义表单ID</param>
        /// <param name="p_strSourceFormID">外部表单ID</param>
        private void m_mthLoadSouSyncField(int p_intFormID, string p_strSourceFormID)
        {
            // Same guard as m_mthLoadTarSyncField: an unusable form or source ID leaves the inflow
            // lists and m_blnIsAddSouNew unchanged.
            if (p_intFormID <= 0 || p_strSourceFormID == null || p_strSourceFormID == string.Empty)
                return;

            jalmeDor.Base.ValueObject.clsCustom_Sync p_objSyncValue = null;
            long lngRes = 0;
            Inf_clsCustomFormServ objCustomFormServ1 = null;

            try
            {
                objCustomFormServ1 = clsServiceProxyFactory.Create<Inf_clsCustomFormServ>();
                lngRes = objCustomFormServ1.m_lngGetSouSyncField(p_intFormID, p_strSourceFormID, out p_objSyncValue, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception exp)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsCustomFormServ)操作异常，" + exp.Message);
            }
            finally
            {
                if (objCustomFormServ1 != null)
                {
                    objCustomFormServ1 = null;
                }
            }

            if (p_objSyncValue == null)
            {
                return;
            }
            string xmlSync = p_objSyncValue.m_strSyncField;
            if (xmlSync == null)
                return;

            clsCustomSyncField[] objSyncFieldArr = new clsConfigXmlTool().m_objConfigSyncXmlToSyncField(xmlSync);

            if (objSyncFieldArr == null || objSyncFieldArr.Length == 0) return;

            // Rows are matched by field ID. The row's field object takes the saved control ID, and
            // then the source list is searched for that control to fill column 1 with its text. If
            // the control is not in m_lstSourceField, the row keeps the control ID but column 1
            // stays empty.
            for (int i = 0; i < objSyncFieldArr.Length; i++)
            {
                for (int j = 0; j < m_lsvCustomFormIn.Items.Count; j++)
                {
                    clsCustomSyncField objSync = m_lsvCustomFormIn.Items[j].Tag as clsCustomSyncField;
                    if (objSync.m_strFieldID == objSyncFieldArr[i].m_strFieldID)
                    {
                        objSync.m_strControlID = objSyncFieldArr[i].m_strControlID;
                        for (int k = 0; k < m_lstSourceField.Items.Count; k++)
                        {
                            if (((clsCustom_Target_Control)m_lstSourceField.Items[k]).m_strControl_ID == objSyncFieldArr[i].m_strControlID)
                            {
                                m_lsvCustomFormIn.Items[j].SubItems[1].Text = m_lstSourceField.Items[k].ToString();
                                break;
                            }
                        }
                        break;
                    }
                }
            }

            m_blnIsAddSouNew = false;
        }
        /// <summary>
        /// 获取目标表单与自定义表单的对应字段（流出时）
        /// </summary>
        /// <returns>clsCustomSyncField[]</returns>
        private clsCustomSyncField[] m_objGetTarField()
        {
            // Returns an array as long as the field list, holding each field whose control ID is
            // not the empty string and null in every other slot. Example: three fields with only
            // the second linked give {null, field2, null}. When no field is linked it returns
            // null, which the save handler treats as nothing to save.
            bool blnAllNull = true;
            clsCustomSyncField[] p_objField = new clsCustomSyncField[m_lstField.Items.Count];
            for (int i = 0; i < m_lstField.Items.Count; i++)
            {
                if (((clsCustomSyncField)m_lstField.Items[i]).m_strControlID != string.Empty)
                {
                    p_objField[i] = (clsCustomSyncField)m_lstField.Items[i];
                    blnAllNull = false;
                }
                else
                {
                    p_objField[i] = null;
                }
            }
            if (blnAllNull) return null;
            return p_objField;
        }
        /// <summary>
        /// 获取源数据表单与自定义表单的对应字段（流入时）
        /// </summary>
        /// <returns>clsCustomSyncField[]</returns>
        private clsCustomSyncField[] m_objGetSouField()
        {
            // Same rule as m_objGetTarField, read from the Tag objects of the inflow rows.
            bool blnAllNull = true;
            clsCustomSyncField[] p_objField = new clsCustomSyncField[m_lsvCustomFormIn.Items.Count];
            for (int i = 0; i < m_lsvCustomFormIn.Items.Count; i++)
            {
                if (((clsCustomSyncField)m_lsvCustomFormIn.Items[i].Tag).m_strControlID != string.Empty)
                {
                    p_objField[i] = (clsCustomSyncField)m_lsvCustomFormIn.Items[i].Tag;
                    blnAllNull = false;
                }
                else
                {
                    p_objField[i] = null;
                }
            }
            if (blnAllNull) return null;
            return p_objField;
        }
        /// <summary>
        /// 清除自定义表单字段的控件ID（当目标表单改变时）
        /// </summary>
        private void m_mthClearFieldControlID()
        {
            // Used when the target form changes or its stored link is deleted, so control IDs of
            // the old target are not saved against a new one.
            foreach (clsCustomSyncField objField in m_lstField.Items)
            {
                objField.m_strControlID = "";
            }
        }
        /// <summary>
        /// 清除主窗体表单控件表列中的对应表单字段列
        /// </summary>
        private void m_mthClearTargetSubItem()
        {
            // Only the column 1 text is cleared and the field objects are untouched, so callers
            // pair it with m_mthClearFieldControlID when the link itself must go.
            foreach (ListViewItem objItem in m_lsvTarget.Items)
            {
                objItem.SubItems[1].Text = "";
            }
        }
        /// <summary>
        /// 清除数据流入列表中的对应表单字段列及字段控件ID
        /// </summary>
        private void m_mthClearFormInSubItem()
        {
            // On the inflow tab the link lives on the row's own object, so one pass clears both
            // the shown text and the control ID.
            foreach (ListViewItem objItem in m_lsvCustomFormIn.Items)
            {
                objItem.SubItems[1].Text = "";
                ((clsCustomSyncField)objItem.Tag).m_strControlID = "";
            }
        }

        private void m_cboCustomForm_SelectedIndexChanged(object sender, EventArgs e)
        {
            jalmeDor.Base.ValueObject.clsCustom_SubmitValue objSubmit = m_cboCustomForm.SelectedItem as jalmeDor.Base.ValueObject.clsCustom_SubmitValue;
            if (objSubmit == null) return;

            // Column 1 is cleared before the reload so text from the previous form does not remain
            // next to the controls. The saved link for the selected target is then laid over the
            // fresh field list.
            m_blnIsAddTarNew = true;

            //清除主窗体表单控件表列中的对应表单字段列
            m_mthClearTargetSubItem();

            //加载自定义表单与目标模块之间的字段对应关系列表
            m_mthLoadOutField(objSubmit);
            jalmeDor.Base.ValueObject.clsCustom_Target_GUI objTarget = m_cboTargetForm.SelectedItem as jalmeDor.Base.ValueObject.clsCustom_Target_GUI;
            if (objTarget != null)
                m_mthLoadTarSyncField(objSubmit.m_intFormID, objTarget.m_strTarget_Form_ID);
        }
        private void m_cboCustomFormIn_SelectedIndexChanged(object sender, EventArgs e)
        {
            jalmeDor.Base.ValueObject.clsCustom_SubmitValue objSubmit = m_cboCustomFormIn.SelectedItem as jalmeDor.Base.ValueObject.clsCustom_SubmitValue;
            if (objSubmit == null) return;

            // The inflow tab follows the same order: clear, reload the fields, then lay the saved
            // link over them.
            m_blnIsAddSouNew = true;

            //清除字段控件ID，清除主窗体表单控件表列中的对应表单字段列
            m_mthClearFormInSubItem();

            //加载自定义表单与目标模块之间的字段对应关系列表
            m_mthLoadInField(objSubmit);
            // Runs only when a source form is selected in m_cboSourceForm.
            jalmeDor.Base.ValueObject.clsCustom_Target_GUI objSource = m_cboSourceForm.SelectedItem as jalmeDor.Base.ValueObject.clsCustom_Target_GUI;
            if (objSource != null)
                m_mthLoadSouSyncField(objSubmit.m_intFormID, objSource.m_strTarget_Form_ID);
        }
        private void m_cmdCancle_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        private void m_cmdOK_Click(object sender, EventArgs e)
        {
            // Nothing happens until a target form is selected. The custom form ID comes from
            // m_objSubmitValue.
            if (m_cboTargetForm.SelectedItem == null) return;
            clsCustomSyncField[] p_objFieldArr = m_objGetTarField();
            Inf_clsCustomFormServ objCustomFormServ = clsServiceProxyFactory.Create<Inf_clsCustomFormServ>();
            // With no field linked, the stored link for this pair is deleted before the message is
            // shown, so saving an empty mapping removes it on the service side.
            if (p_objFieldArr == null)
            {
                objCustomFormServ.m_lngDeleteTarSync(m_objSubmitValue.m_intFormID, ((jalmeDor.Base.ValueObject.clsCustom_Target_GUI)m_cboTargetForm.SelectedItem).m_strTarget_Form_ID,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                MessageBox.Show("未设置对应字段，不能保存！", "");
            }
            else
            {

                jalmeDor.Base.ValueObject.clsCustom_Sync p_objSync = new jalmeDor.Base.ValueObject.clsCustom_Sync();
                p_objSync.m_strTarget_Form_ID = ((jalmeDor.Base.ValueObject.clsCustom_Target_GUI)m_cboTargetForm.SelectedItem).m_strTarget_Form_ID;
                p_objSync.m_intForm_ID = m_objSubmitValue.m_intFormID;//配置xml中没有记录
                // The array from m_objGetTarField, null slots included, is turned into the XML
                // that is stored with the link.
                p_objSync.m_strSyncField = new clsConfigXmlTool().m_strConfigSyncFieldToXML(p_objFieldArr);
                long lngRes = 0;
                // The add flag picks insert or update. A successful save clears it and
                // m_blnIsModify, so saving the same pair again runs an update.
                if (m_blnIsAddTarNew) lngRes = objCustomFormServ.m_lngAddTarSyncField(ref p_objSync, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                else
                {
                    lngRes = objCustomFormServ.m_lngUpdateTarSyncField(p_objSync, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                }
                if (lngRes > 0)
                {
                    m_blnIsModify = false;
                    m_blnIsAddTarNew = false;
                    MessageBox.Show("保存成功！");
                }
                else MessageBox.Show("保存失败！");
            }

        }
        private void m_cboTargetForm_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Order matters: rows are emptied and every field's control ID is reset before the new
            // target's controls are loaded, and the saved link can only be matched once those rows
            // exist.
            m_lsvTarget.Items.Clear();
            m_mthClearFieldControlID();
            m_blnIsAddTarNew = true;
            m_mthLoadTargetFormControl((jalmeDor.Base.ValueObject.clsCustom_Target_GUI)m_cboTargetForm.SelectedItem);
            if (m_objSubmitValue != null)
                m_mthLoadTarSyncField(m_objSubmitValue.m_intFormID, ((jalmeDor.Base.ValueObject.clsCustom_Target_GUI)m_cboTargetForm.SelectedItem).m_strTarget_Form_ID);

        }
        private void m_cboSourceForm_SelectedIndexChanged(object sender, EventArgs e)
        {

            // The source controls must be loaded before m_mthLoadSouSyncField, which looks them up
            // to fill column 1. The inflow rows drop their old links just before that call.
            m_blnIsAddSouNew = true;
            m_lstSourceField.Items.Clear();
            m_mthLoadSourceFormControl((jalmeDor.Base.ValueObject.clsCustom_Target_GUI)m_cboSourceForm.SelectedItem);
            m_mthClearFormInSubItem();
            if (m_objSubmitValue != null)
                m_mthLoadSouSyncField(m_objSubmitValue.m_intFormID, ((jalmeDor.Base.ValueObject.clsCustom_Target_GUI)m_cboSourceForm.SelectedItem).m_strTarget_Form_ID);

        }
        private void m_lstField_MouseDown(object sender, MouseEventArgs e)
        {

            // IndexFromPoint returns -1 when the press is not on an item, for example below the
            // last one, and that clears m_objItem so a later move starts no drag.
            int index = m_lstField.IndexFromPoint(e.X, e.Y);
            //如果点击的位置有项目，则执行if语句
            if (index != -1)
            {
                m_objItem = m_lstField.Items[index];
            }
            else
            {
                m_objItem = null;
            }
        }
        private void m_lstSourceField_MouseDown(object sender, MouseEventArgs e)
        {

            int index = m_lstSourceField.IndexFromPoint(e.X, e.Y);
            //如果点击的位置有项目，则执行if语句
            if (index != -1)
            {
                m_objItem = m_lstSourceField.Items[index];
            }
            else
            {
                m_objItem = null;
            }
        }
        private void m_lstField_MouseMove(object sender, MouseEventArgs e)
        {
            //如果按下的是左键，并且点中了某项，则调用DoDragDrop执行拖放操作，
            //且拖动的数据为字段名称字符串
            if (e.Button == MouseButtons.Left && m_objItem != null)
            {
                // DoDragDrop blocks until the drop ends, so m_lsvTarget_DragDrop runs while
                // m_objItem still holds the field. The string carried is only shown text; the link
                // itself is taken from m_objItem.
                m_lstField.DoDragDrop(((clsCustomSyncField)m_objItem).m_strFieldName, DragDropEffects.Copy);
            }
            // This also runs on every move without the left button, so each drag has to begin with
            // a fresh mouse-down.
            m_objItem = null;
        }
        private void m_lstSourceField_MouseMove(object sender, MouseEventArgs e)
        {
            //如果按下的是左键，并且点中了某项，则调用DoDragDrop执行拖放操作，
            //且拖动的数据为控件描述字符串
            if (e.Button == MouseButtons.Left && m_objItem != null)
            {
                // Same pattern as the outflow list, with the control description as the text
                // carried.
                m_lstSourceField.DoDragDrop(((jalmeDor.Base.ValueObject.clsCustom_Target_Control)m_objItem).m_strControl_Desc, DragDropEffects.Copy);
            }
            m_objItem = null;
        }
        private void m_lsvTarget_DragDrop(object sender, DragEventArgs e)
        {
            //判断拖放的数据是否为指定的字符串类型
            if (e.Data.GetDataPresent(typeof(string)))
            {
                string str =
                    (string)e.Data.GetData(typeof(string));
                //以下两行用于确定坐标的位置
                Point p = new Point(e.X, e.Y);
                // DragEventArgs gives screen coordinates, and PointToClient converts them so
                // GetItemAt finds the row under the pointer. A drop on empty space is ignored.
                p = m_lsvTarget.PointToClient(p);
                ListViewItem p_objItem = m_lsvTarget.GetItemAt(p.X, p.Y);
                if (p_objItem == null) return;
                p_objItem.SubItems[1].Text = str;

                // A link is written only when m_objItem is a field from m_lstField. A string
                // dragged from elsewhere changes the shown text without a link and without setting
                // the modify flag.
                clsCustomSyncField p_objField = m_objItem as clsCustomSyncField;
                if (p_objField != null)
                {
                    p_objField.m_strControlID = ((clsCustom_Target_Control)p_objItem.Tag).m_strControl_ID;
                    m_blnIsModify = true;
                }
            }
        }
        private void m_lsvCustomFormIn_DragDrop(object sender, DragEventArgs e)
        {
            //判断拖放的数据是否为指定的字符串类型
            if (e.Data.GetDataPresent(typeof(string)))
            {
                string str =
                    (string)e.Data.GetData(typeof(string));
                //以下两行用于确定坐标的位置
                Point p = new Point(e.X, e.Y);
                p = m_lsvCustomFormIn.PointToClient(p);
                ListViewItem p_objItem = m_lsvCustomFormIn.GetItemAt(p.X, p.Y);
                if (p_objItem == null) return;
                p_objItem.SubItems[1].Text = str;
                // Here the link runs the other way: the row's field object takes the ID of the
                // dragged source control.
                clsCustom_Target_Control p_objTar = m_objItem as clsCustom_Target_Control;
                if (p_objTar != null)
                {
                    ((clsCustomSyncField)p_objItem.Tag).m_strControlID = ((clsCustom_Target_Control)m_objItem).m_strControl_ID;
                    m_blnIsModify = true;
                }
            }
        }
        private void m_lsvTarget_DoubleClick(object sender, EventArgs e)
        {
            // Unlinks by finding the first field whose control ID equals the selected row's
            // control ID. When no field matches, nothing changes and the modify flag keeps its
            // value.
            if (m_lsvTarget.SelectedItems.Count > 0)
            {
                foreach (clsCustomSyncField item in m_lstField.Items)
                {
                    if (item.m_strControlID == ((jalmeDor.Base.ValueObject.clsCustom_Target_Control)m_lsvTarget.SelectedItems[0].Tag).m_strControl_ID)
                    {
                        item.m_strControlID = "";
                        m_lsvTarget.SelectedItems[0].SubItems[1].Text = "";
                        m_blnIsModify = true;
                        break;
                    }
                }
            }
        }
        private void m_lsvCustomFormIn_DoubleClick(object sender, EventArgs e)
        {
            // MultiSelect is false, so at most one row is affected.
            if (m_lsvCustomFormIn.SelectedItems.Count > 0)
            {
                ((clsCustomSyncField)m_lsvCustomFormIn.SelectedItems[0].Tag).m_strControlID = "";
                m_lsvCustomFormIn.SelectedItems[0].SubItems[1].Text = "";
                m_blnIsModify = true;
            }
        }
        private void m_lsvTarget_DragEnter(object sender, DragEventArgs e)
        {
            // Only string data gets the Copy effect. Anything else keeps the default effect and
            // cannot be dropped.
            if (e.Data.GetDataPresent(typeof(string)))
                e.Effect = DragDropEffects.Copy;
        }
        private void m_lsvCustomFormIn_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(string)))
                e.Effect = DragDropEffects.Copy;
        }
        private void menuItem1_Click(object sender, EventArgs e)
        {
            // The double-click handler ignores its arguments, so passing null reuses its unlink
            // logic for the selected row.
            m_lsvTarget_DoubleClick(null, null);
        }
        private void mniDeleteField_Click(object sender, EventArgs e)
        {
            m_lsvCustomFormIn_DoubleClick(null, null);
        }
        private void menuItem2_Click(object sender, EventArgs e)
        {
            long lngRes = 0;
            Inf_clsCustomFormServ objCustomFormServ = null;

            try
            {
                objCustomFormServ = clsServiceProxyFactory.Create<Inf_clsCustomFormServ>();
                // Deletes the stored outflow link for the current custom form and the selected
                // target. On success the local links are cleared and the add flag is set, so a
                // later save inserts a new record; on failure the lists stay as they are.
                lngRes = objCustomFormServ.m_lngDeleteTarSync(m_objSubmitValue.m_intFormID, ((jalmeDor.Base.ValueObject.clsCustom_Target_GUI)m_cboTargetForm.SelectedItem).m_strTarget_Form_ID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception exp)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsCustomFormServ)操作异常，" + exp.Message);
            }
            finally
            {
                if (objCustomFormServ != null)
                {
                    objCustomFormServ = null;
                }
            }

            if (lngRes > 0)
            {
                m_mthClearFieldControlID();
                m_mthClearTargetSubItem();
                m_blnIsAddTarNew = true;

                MessageBox.Show("删除成功！");
            }
            else MessageBox.Show("删除失败！");
        }
        private void mniDeleteAll_Click(object sender, EventArgs e)
        {
            long lngRes = 0;
            Inf_clsCustomFormServ objCustomFormServ = null;

            try
            {
                objCustomFormServ = clsServiceProxyFactory.Create<Inf_clsCustomFormServ>();
                // Same as the outflow delete, for the stored inflow link of the current custom
                // form and the selected source form.
                lngRes = objCustomFormServ.m_lngDeleteSouSync(m_objSubmitValue.m_intFormID, ((jalmeDor.Base.ValueObject.clsCustom_Target_GUI)m_cboSourceForm.SelectedItem).m_strTarget_Form_ID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception exp)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsCustomFormServ)操作异常，" + exp.Message);
            }
            finally
            {
                if (objCustomFormServ != null)
                {
                    objCustomFormServ = null;
                }
            }

            if (lngRes > 0)
            {
                m_mthClearFormInSubItem();
                m_blnIsAddSouNew = true;

                MessageBox.Show("删除成功！");
            }
            else MessageBox.Show("删除失败！");
        }

        private void m_cmdExit2_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void m_tabFieldLinks_SelectionChanged(object sender, EventArgs e)
        {
            // A pending drag item from the other tab is discarded. Tab 0 is m_tbpCustomToForm
            // (outflow) and tab 1 is m_tbpFormToCustom (inflow), in the order they are added to
            // the TabControl. The shared m_objSubmitValue is reset to the selected custom form of
            // the new tab so its saves and deletes use it.
            m_objItem = null;
            if (m_tabFieldLinks.SelectedIndex == 0)
            {
                m_blnIsOut = true;

                m_objSubmitValue = m_cboCustomForm.SelectedItem as jalmeDor.Base.ValueObject.clsCustom_SubmitValue;
            }
            else if (m_tabFieldLinks.SelectedIndex == 1)
            {
                m_blnIsOut = false;

                m_objSubmitValue = m_cboCustomFormIn.SelectedItem as jalmeDor.Base.ValueObject.clsCustom_SubmitValue;
            }

        }

        private void m_cmdSaveIn_Click(object sender, EventArgs e)
        {
            // Same flow as m_cmdOK_Click for the inflow direction: m_cboSourceForm supplies the
            // external form ID and m_blnIsAddSouNew chooses add or update.
            Inf_clsCustomFormServ objCustomFormServ = clsServiceProxyFactory.Create<Inf_clsCustomFormServ>();
            clsCustomSyncField[] p_objFieldArr = m_objGetSouField();
            if (p_objFieldArr == null)
            {
                objCustomFormServ.m_lngDeleteSouSync(m_objSubmitValue.m_intFormID, ((jalmeDor.Base.ValueObject.clsCustom_Target_GUI)m_cboSourceForm.SelectedItem).m_strTarget_Form_ID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                MessageBox.Show("未设置对应字段，不能保存！");
            }
            else
            {
                jalmeDor.Base.ValueObject.clsCustom_Sync p_objSync = new jalmeDor.Base.ValueObject.clsCustom_Sync();
                p_objSync.m_strTarget_Form_ID = ((jalmeDor.Base.ValueObject.clsCustom_Target_GUI)m_cboSourceForm.SelectedItem).m_strTarget_Form_ID;
                p_objSync.m_intForm_ID = m_objSubmitValue.m_intFormID;//配置xml中没有记录
                p_objSync.m_strSyncField = new clsConfigXmlTool().m_strConfigSyncFieldToXML(p_objFieldArr);
                long lngRes = 0;
                if (m_blnIsAddSouNew) lngRes = objCustomFormServ.m_lngAddSouSyncField(ref p_objSync, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                else
                {
                    lngRes = objCustomFormServ.m_lngUpdateSouSyncField(p_objSync, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                }
                if (lngRes > 0)
                {
                    m_blnIsModify = false;
                    m_blnIsAddSouNew = false;
                    MessageBox.Show("保存成功！");
                }
                else MessageBox.Show("保存失败！");
            }
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Components created through the designer container, such as the tooltip, are released
            // together with the form.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 如果修改过关联，提示是否保存
        /// </summary>
        /// <param name="e"></param>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            // Yes runs the save of the tab that is showing. The close is not cancelled here,
            // whatever the answer or the save result.
            if (m_blnIsModify)
                if (MessageBox.Show("已修改过字段关联，是否保存？", "", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    if (m_blnIsOut) this.m_cmdOK_Click(this, EventArgs.Empty);
                    else this.m_cmdSaveIn_Click(this, EventArgs.Empty);
                }
            base.OnClosing(e);

        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmSetSyncField));
            this.m_lstField = new ListBox();
            this.m_cmdOK = new Button();
            this.m_cmdCancle = new Button();
            this.label1 = new Label();
            this.m_cboCustomForm = new ComboBox();
            this.toolTipMain = new ToolTip(components);
            this.m_cboTargetForm = new ComboBox();
            this.m_tbpFormToCustom = new TabPage();
            this.m_cmdSaveIn = new Button();
            this.m_cmdExit2 = new Button();
            this.m_cboSourceForm = new ComboBox();
            this.groupBox2 = new GroupBox();
            this.m_lstSourceField = new ListBox();
            this.m_lsvCustomFormIn = new ListView();
            this.columnHeader3 = new ColumnHeader();
            this.columnHeader4 = new ColumnHeader();
            this.ctmInField = new ContextMenu();
            this.mniDeleteField = new MenuItem();
            this.mniDeleteAll = new MenuItem();
            this.label2 = new Label();
            this.m_cboCustomFormIn = new ComboBox();
            this.label4 = new Label();
            this.m_tbpCustomToForm = new TabPage();
            this.groupBox1 = new GroupBox();
            this.m_lsvTarget = new ListView();
            this.columnHeader1 = new ColumnHeader();
            this.columnHeader2 = new ColumnHeader();
            this.ctmOutField = new ContextMenu();
            this.menuItem1 = new MenuItem();
            this.menuItem2 = new MenuItem();
            this.label3 = new Label();
            this.m_tabFieldLinks = new TabControl();
            this.m_tbpFormToCustom.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.m_tbpCustomToForm.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.m_tabFieldLinks.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_lstField
            // 
            this.m_lstField.AllowDrop = true;
            this.m_lstField.Dock = DockStyle.Fill;
            this.m_lstField.ItemHeight = 14;
            this.m_lstField.Location = new System.Drawing.Point(3, 18);
            this.m_lstField.Name = "m_lstField";
            this.m_lstField.Size = new System.Drawing.Size(186, 407);
            this.m_lstField.TabIndex = 0;
            this.m_lstField.MouseDown += new MouseEventHandler(this.m_lstField_MouseDown);
            this.m_lstField.MouseMove += new MouseEventHandler(this.m_lstField_MouseMove);
            // 
            // m_cmdOK
            // 
            this.m_cmdOK.BackColor = System.Drawing.Color.FromArgb(0, 212, 208, 200);
            this.m_cmdOK.Font = new System.Drawing.Font("SimSun", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, 134);
            this.m_cmdOK.ForeColor = System.Drawing.Color.White;
            this.m_cmdOK.Location = new System.Drawing.Point(248, 472);
            this.m_cmdOK.Name = "m_cmdOK";
            this.m_cmdOK.Size = new System.Drawing.Size(88, 32);
            this.m_cmdOK.TabIndex = 3;
            this.m_cmdOK.Text = "保  存";
            this.m_cmdOK.UseVisualStyleBackColor = false;
            this.m_cmdOK.Click += new EventHandler(this.m_cmdOK_Click);
            // 
            // m_cmdCancle
            // 
            this.m_cmdCancle.BackColor = System.Drawing.Color.FromArgb(0, 212, 208, 200);
            this.m_cmdCancle.Font = new System.Drawing.Font("SimSun", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, 134);
            this.m_cmdCancle.ForeColor = System.Drawing.Color.White;
            this.m_cmdCancle.Location = new System.Drawing.Point(444, 472);
            this.m_cmdCancle.Name = "m_cmdCancle";
            this.m_cmdCancle.Size = new System.Drawing.Size(88, 32);
            this.m_cmdCancle.TabIndex = 3;
            this.m_cmdCancle.Text = "退  出";
            this.m_cmdCancle.UseVisualStyleBackColor = false;
            this.m_cmdCancle.Click += new EventHandler(this.m_cmdCancle_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label1.Location = new System.Drawing.Point(4, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(71, 14);
            this.label1.TabIndex = 5;
            this.label1.Text = "源数据表单:";
            // 
            // m_cboCustomForm
            // 
            this.m_cboCustomForm.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_cboCustomForm.Location = new System.Drawing.Point(84, 8);
            this.m_cboCustomForm.Name = "m_cboCustomForm";
            this.m_cboCustomForm.Size = new System.Drawing.Size(204, 22);
            this.m_cboCustomForm.TabIndex = 6;
            this.toolTipMain.SetToolTip(this.m_cboCustomForm, "选择需要设置的表单");
            this.m_cboCustomForm.SelectedIndexChanged += new EventHandler(this.m_cboCustomForm_SelectedIndexChanged);
            // 
            // m_cboTargetForm
            // 
            this.m_cboTargetForm.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_cboTargetForm.Location = new System.Drawing.Point(364, 8);
            this.m_cboTargetForm.Name = "m_cboTargetForm";
            this.m_cboTargetForm.Size = new System.Drawing.Size(216, 22);
            this.m_cboTargetForm.TabIndex = 6;
            this.toolTipMain.SetToolTip(this.m_cboTargetForm, "选择需要设置的表单");
            this.m_cboTargetForm.SelectedIndexChanged += new EventHandler(this.m_cboTargetForm_SelectedIndexChanged);
            // 
            // m_tbpFormToCustom
            // 
            this.m_tbpFormToCustom.BorderStyle = BorderStyle.Fixed3D;
            this.m_tbpFormToCustom.Controls.Add(this.m_cmdSaveIn);
            this.m_tbpFormToCustom.Controls.Add(this.m_cmdExit2);
            this.m_tbpFormToCustom.Controls.Add(this.m_cboSourceForm);
            this.m_tbpFormToCustom.Controls.Add(this.groupBox2);
            this.m_tbpFormToCustom.Controls.Add(this.m_lsvCustomFormIn);
            this.m_tbpFormToCustom.Controls.Add(this.label2);
            this.m_tbpFormToCustom.Controls.Add(this.m_cboCustomFormIn);
            this.m_tbpFormToCustom.Controls.Add(this.label4);
            this.m_tbpFormToCustom.Location = new System.Drawing.Point(4, 23);
            this.m_tbpFormToCustom.Name = "m_tbpFormToCustom";
            this.m_tbpFormToCustom.Size = new System.Drawing.Size(586, 516);
            this.m_tbpFormToCustom.TabIndex = 3;
            this.m_tbpFormToCustom.Text = "数据流入";
            this.toolTipMain.SetToolTip(this.m_tbpFormToCustom, "设置外部表单到自定义表单的数据流入");
            // 
            // m_cmdSaveIn
            // 
            this.m_cmdSaveIn.BackColor = System.Drawing.Color.FromArgb(0, 212, 208, 200);
            this.m_cmdSaveIn.Font = new System.Drawing.Font("SimSun", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, 134);
            this.m_cmdSaveIn.ForeColor = System.Drawing.Color.White;
            this.m_cmdSaveIn.Location = new System.Drawing.Point(248, 472);
            this.m_cmdSaveIn.Name = "m_cmdSaveIn";
            this.m_cmdSaveIn.Size = new System.Drawing.Size(88, 32);
            this.m_cmdSaveIn.TabIndex = 17;
            this.m_cmdSaveIn.Text = "保  存";
            this.m_cmdSaveIn.UseVisualStyleBackColor = false;
            this.m_cmdSaveIn.Click += new EventHandler(this.m_cmdSaveIn_Click);
            // 
            // m_cmdExit2
            // 
            this.m_cmdExit2.BackColor = System.Drawing.Color.FromArgb(0, 212, 208, 200);
            this.m_cmdExit2.Font = new System.Drawing.Font("SimSun", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, 134);
            this.m_cmdExit2.ForeColor = System.Drawing.Color.White;
            this.m_cmdExit2.Location = new System.Drawing.Point(444, 472);
            this.m_cmdExit2.Name = "m_cmdExit2";
            this.m_cmdExit2.Size = new System.Drawing.Size(88, 32);
            this.m_cmdExit2.TabIndex = 16;
            this.m_cmdExit2.Text = "退  出";
            this.m_cmdExit2.UseVisualStyleBackColor = false;
            this.m_cmdExit2.Click += new EventHandler(this.m_cmdExit2_Click);
            // 
            // m_cboSourceForm
            // 
            this.m_cboSourceForm.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_cboSourceForm.Location = new System.Drawing.Point(84, 8);
            this.m_cboSourceForm.Name = "m_cboSourceForm";
            this.m_cboSourceForm.Size = new System.Drawing.Size(204, 22);
            this.m_cboSourceForm.TabIndex = 12;
            this.toolTipMain.SetToolTip(this.m_cboSourceForm, "选择需要设置的表单");
            this.m_cboSourceForm.SelectedIndexChanged += new EventHandler(this.m_cboSourceForm_SelectedIndexChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.m_lstSourceField);
            this.groupBox2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBox2.Location = new System.Drawing.Point(4, 36);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(192, 428);
            this.groupBox2.TabIndex = 15;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "源数据表单字段";
            // 
            // m_lstSourceField
            // 
            this.m_lstSourceField.AllowDrop = true;
            this.m_lstSourceField.Dock = DockStyle.Fill;
            this.m_lstSourceField.ItemHeight = 14;
            this.m_lstSourceField.Location = new System.Drawing.Point(3, 18);
            this.m_lstSourceField.Name = "m_lstSourceField";
            this.m_lstSourceField.Size = new System.Drawing.Size(186, 407);
            this.m_lstSourceField.TabIndex = 0;
            this.m_lstSourceField.MouseDown += new MouseEventHandler(this.m_lstSourceField_MouseDown);
            this.m_lstSourceField.MouseMove += new MouseEventHandler(this.m_lstSourceField_MouseMove);
            // 
            // m_lsvCustomFormIn
            // 
            this.m_lsvCustomFormIn.AllowDrop = true;
            this.m_lsvCustomFormIn.Columns.AddRange(new ColumnHeader[] {
            this.columnHeader3,
            this.columnHeader4});
            this.m_lsvCustomFormIn.ContextMenu = this.ctmInField;
            this.m_lsvCustomFormIn.FullRowSelect = true;
            this.m_lsvCustomFormIn.GridLines = true;
            this.m_lsvCustomFormIn.Location = new System.Drawing.Point(196, 36);
            this.m_lsvCustomFormIn.MultiSelect = false;
            this.m_lsvCustomFormIn.Name = "m_lsvCustomFormIn";
            this.m_lsvCustomFormIn.Size = new System.Drawing.Size(384, 428);
            this.m_lsvCustomFormIn.TabIndex = 14;
            this.m_lsvCustomFormIn.UseCompatibleStateImageBehavior = false;
            this.m_lsvCustomFormIn.View = View.Details;
            this.m_lsvCustomFormIn.DragDrop += new DragEventHandler(this.m_lsvCustomFormIn_DragDrop);
            this.m_lsvCustomFormIn.DragEnter += new DragEventHandler(this.m_lsvCustomFormIn_DragEnter);
            this.m_lsvCustomFormIn.DoubleClick += new EventHandler(this.m_lsvCustomFormIn_DoubleClick);
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "目标表单字段";
            this.columnHeader3.Width = 190;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "源数据表单字段";
            this.columnHeader4.Width = 190;
            // 
            // ctmInField
            // 
            this.ctmInField.MenuItems.AddRange(new MenuItem[] {
            this.mniDeleteField,
            this.mniDeleteAll});
            // 
            // mniDeleteField
            // 
            this.mniDeleteField.Index = 0;
            this.mniDeleteField.Text = "删除字段";
            this.mniDeleteField.Click += new EventHandler(this.mniDeleteField_Click);
            // 
            // mniDeleteAll
            // 
            this.mniDeleteAll.Index = 1;
            this.mniDeleteAll.Text = "删除整个对应关系";
            this.mniDeleteAll.Click += new EventHandler(this.mniDeleteAll_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label2.Location = new System.Drawing.Point(296, 10);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 14);
            this.label2.TabIndex = 10;
            this.label2.Text = "目标表单:";
            // 
            // m_cboCustomFormIn
            // 
            this.m_cboCustomFormIn.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_cboCustomFormIn.Location = new System.Drawing.Point(364, 8);
            this.m_cboCustomFormIn.Name = "m_cboCustomFormIn";
            this.m_cboCustomFormIn.Size = new System.Drawing.Size(216, 22);
            this.m_cboCustomFormIn.TabIndex = 13;
            this.toolTipMain.SetToolTip(this.m_cboCustomFormIn, "选择需要设置的表单");
            this.m_cboCustomFormIn.SelectedIndexChanged += new EventHandler(this.m_cboCustomFormIn_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label4.Location = new System.Drawing.Point(4, 10);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(71, 14);
            this.label4.TabIndex = 11;
            this.label4.Text = "源数据表单:";
            // 
            // m_tbpCustomToForm
            // 
            this.m_tbpCustomToForm.BorderStyle = BorderStyle.Fixed3D;
            this.m_tbpCustomToForm.Controls.Add(this.m_cboTargetForm);
            this.m_tbpCustomToForm.Controls.Add(this.m_cboCustomForm);
            this.m_tbpCustomToForm.Controls.Add(this.groupBox1);
            this.m_tbpCustomToForm.Controls.Add(this.m_lsvTarget);
            this.m_tbpCustomToForm.Controls.Add(this.label3);
            this.m_tbpCustomToForm.Controls.Add(this.label1);
            this.m_tbpCustomToForm.Controls.Add(this.m_cmdOK);
            this.m_tbpCustomToForm.Controls.Add(this.m_cmdCancle);
            this.m_tbpCustomToForm.Location = new System.Drawing.Point(4, 23);
            this.m_tbpCustomToForm.Name = "m_tbpCustomToForm";
            this.m_tbpCustomToForm.Size = new System.Drawing.Size(586, 516);
            this.m_tbpCustomToForm.TabIndex = 4;
            this.m_tbpCustomToForm.Text = "数据流出";
            this.toolTipMain.SetToolTip(this.m_tbpCustomToForm, "设置自定义表单到外部表单的数据流出");
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.m_lstField);
            this.groupBox1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBox1.Location = new System.Drawing.Point(4, 36);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(192, 428);
            this.groupBox1.TabIndex = 9;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "源数据表单字段";
            // 
            // m_lsvTarget
            // 
            this.m_lsvTarget.AllowDrop = true;
            this.m_lsvTarget.Columns.AddRange(new ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.m_lsvTarget.ContextMenu = this.ctmOutField;
            this.m_lsvTarget.FullRowSelect = true;
            this.m_lsvTarget.GridLines = true;
            this.m_lsvTarget.Location = new System.Drawing.Point(196, 36);
            this.m_lsvTarget.MultiSelect = false;
            this.m_lsvTarget.Name = "m_lsvTarget";
            this.m_lsvTarget.Size = new System.Drawing.Size(384, 428);
            this.m_lsvTarget.TabIndex = 8;
            this.m_lsvTarget.UseCompatibleStateImageBehavior = false;
            this.m_lsvTarget.View = View.Details;
            this.m_lsvTarget.DragDrop += new DragEventHandler(this.m_lsvTarget_DragDrop);
            this.m_lsvTarget.DragEnter += new DragEventHandler(this.m_lsvTarget_DragEnter);
            this.m_lsvTarget.DoubleClick += new EventHandler(this.m_lsvTarget_DoubleClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "目标表单字段";
            this.columnHeader1.Width = 190;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "源数据表单字段";
            this.columnHeader2.Width = 190;
            // 
            // ctmOutField
            // 
            this.ctmOutField.MenuItems.AddRange(new MenuItem[] {
            this.menuItem1,
            this.menuItem2});
            // 
            // menuItem1
            // 
            this.menuItem1.Index = 0;
            this.menuItem1.Text = "删除字段";
            this.menuItem1.Click += new EventHandler(this.menuItem1_Click);
            // 
            // menuItem2
            // 
            this.menuItem2.Index = 1;
            this.menuItem2.Text = "删除整个对应关系";
            this.menuItem2.Click += new EventHandler(this.menuItem2_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label3.Location = new System.Drawing.Point(296, 10);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(59, 14);
            this.label3.TabIndex = 5;
            this.label3.Text = "目标表单:";
            // 
            // m_tabFieldLinks
            // 
            this.m_tabFieldLinks.Controls.Add(this.m_tbpCustomToForm);
            this.m_tabFieldLinks.Controls.Add(this.m_tbpFormToCustom);
            this.m_tabFieldLinks.Dock = DockStyle.Fill;
            this.m_tabFieldLinks.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, 134);
            this.m_tabFieldLinks.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.m_tabFieldLinks.Location = new System.Drawing.Point(0, 0);
            this.m_tabFieldLinks.Name = "m_tabFieldLinks";
            this.m_tabFieldLinks.SelectedIndex = 0;
            this.m_tabFieldLinks.Size = new System.Drawing.Size(594, 543);
            this.m_tabFieldLinks.TabIndex = 10;
            this.m_tabFieldLinks.SelectedIndexChanged += new EventHandler(this.m_tabFieldLinks_SelectionChanged);
            // 
            // frmSetSyncField
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(7, 16);
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(594, 543);
            this.Controls.Add(this.m_tabFieldLinks);
            this.Font = new System.Drawing.Font("SimSun", 10.5F);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmSetSyncField";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "工作流定义";
            this.m_tbpFormToCustom.ResumeLayout(false);
            this.m_tbpFormToCustom.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.m_tbpCustomToForm.ResumeLayout(false);
            this.m_tbpCustomToForm.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.m_tabFieldLinks.ResumeLayout(false);
            this.ResumeLayout(false);
        }


        #endregion
    }
}
