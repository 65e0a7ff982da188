/*
 * Lets the user pick a drug from a category tree and record a continuous drug on the parent
 * anaesthesia record. The user enters one of three kinds of input: a mixed local anaesthetic with
 * concentration and volume for up to three drugs, a single concentration, or a rate with a unit.
 * The constructors set the mode: with no existing entry the form adds one, and with a goods
 * argument or an existing entry it modifies that entry. Load asks the domain object to fill the
 * tree and the route and unit lists, and m_mthInitDrug then copies any existing entry back into
 * the controls. Whichever of three group boxes is visible decides the input kind ("2", "3" or "4")
 * that validation and m_objGetDrugItemXML read. The lists m_arlDrugInfo, m_arlDrugChromaJMInfo and
 * m_lstfltDose hold the drug, concentration and volume per mix slot, with the slot (0 to 2) chosen
 * by the two mix check boxes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;

using jalmeDor;
using jalmeDor.Ana.Base.CommonInfo;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ana.Opr.Doctor.Gui
{
	/// <summary>
	/// Summary description for frmAnaContinuesDrug.
	/// </summary>
	public class frmAnaContinuesDrug : System.Windows.Forms.Form
	{

        #region 窗体变量;
        /// <summary>
        /// Parent form. The OK, reuse and modify paths return when it is null and act only when its
        /// runtime type name is frmAnaesthesiaRecord; they then cast it to call that form's list
        /// methods. The delete path casts it without that check.
        /// </summary>
        private System.Windows.Forms.Form m_frmPartent;
        /// <summary>
        /// Entry being edited or created. The edit constructors set it from their arguments;
        /// otherwise the tree AfterSelect handler creates an empty one, which OK then fills and
        /// saves.
        /// </summary>
        private ValueObject.clsAnaContinueDrugInfo m_objContinueDrug;
        /// <summary>
        /// Holds the parent's list item when editing. Whether its m_objAnaContinueDrugInfo is null
        /// is the test that sends OK to the add or the modify path, and that picks the time rule in
        /// m_objGetDrugItemXML.
        /// </summary>
        private ValueObject.clsGoodsArg m_objGoodsArg;
        /// <summary>
        /// Drug from the last selected child node's Tag. It comes first when choosing the drug ID
        /// for the item XML, and after a save it is used to look up the route default.
        /// </summary>
        private ValueObject.clsAnaDrugDesc m_objDrugInfo;
        /// <summary>
        /// Setting object passed unchanged into every domain add, modify and delete call made by
        /// this form.
        /// </summary>
        private ValueObject.clsParamSetting m_objCollectSetting;
        /// <summary>
        /// Anaesthesia record ID written onto each entry before it is saved. It is internal so the
        /// owner can set it; the default is 0.
        /// </summary>
        internal int m_intAnaID = 0;
        /// <summary>
        /// Static, so the value is shared by every instance of this form and outlives each one. It
        /// holds the route text remembered after saving a drug found under the 局麻药 category, and
        /// AfterSelect passes it to the domain when the selected drug changes.
        /// </summary>
        private static string m_strGiveDrugRouteDefault = "";
        #endregion

		#region Controls
		protected internal System.Windows.Forms.TextBox m_txtQuantity;
        private System.Windows.Forms.Label m_lblDrugName;
		private System.Windows.Forms.Label label71;
        private PinkieControls.ButtonXP m_cmdCancel;
        private PinkieControls.ButtonXP m_cmdOK;
        /// <summary>
        /// Internal so the domain object, which receives this form, can fill it. Top-level nodes
        /// are categories and their children carry clsAnaDrugDesc tags.
        /// </summary>
        internal System.Windows.Forms.TreeView m_trvDrugList;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Domain object created with this form, and with the parent in three of the constructors.
        /// It loads the tree and lists on Load and performs the record add, modify and delete
        /// calls.
        /// </summary>
        private clsAnaContinuesDrugDomain m_objDomain;
        private PinkieControls.ButtonXP m_cmdDelete;
        private System.Windows.Forms.Label lblAnaTime;
        /// <summary>
        /// Panel for the single-concentration kind "3". Validation, OK and XML building check only
        /// whether it is visible to choose this kind.
        /// </summary>
        internal System.Windows.Forms.GroupBox m_gpbXRMZY;
        internal System.Windows.Forms.TextBox m_txtChromaXR;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        /// <summary>
        /// Holds the drug label, the recommended amount and the route box, and stays visible
        /// whichever input panel is shown.
        /// </summary>
        internal System.Windows.Forms.GroupBox m_gpbTitle;
        /// <summary>
        /// Route box whose add, modify and delete item events go to clsOperationAnaDrugDomain.
        /// AfterSelect presets it by category, and the remembered default is read from its text.
        /// </summary>
        internal jalmeDor.Base.Control.ctlComboBox m_cboGiveDrugRoute;
        private System.Windows.Forms.Label m_lblGiveDrugRoute;
        internal System.Windows.Forms.TextBox m_txtReComendQuantity;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// Volume in ml per mix slot: index 0 is the main drug, 1 the first mix and 2 the second.
        /// m_txtQuantityJM_TextChanged writes it and m_strGetDrugDose reads it.
        /// </summary>
        private List<float> m_lstfltDose = new List<float>();
        /// <summary>
        /// Panel for the mix kind "2", hidden in the initial layout. While it is visible, tree
        /// picks and typed values go into the slot lists instead of replacing the drug name.
        /// </summary>
        internal System.Windows.Forms.GroupBox m_gpbJMY;
        private System.Windows.Forms.Label label2;
        internal System.Windows.Forms.TextBox m_txtQuantityJM;
        private System.Windows.Forms.Label label3;
        internal System.Windows.Forms.TextBox m_txtChromaJM;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        /// <summary>
        /// With m_chkMix1 this selects the slot that the mix inputs write to: neither box checked
        /// is slot 0, mix 1 is slot 1 and mix 2 is slot 2. Their handlers keep at most one of them
        /// checked.
        /// </summary>
        private System.Windows.Forms.CheckBox m_chkMix2;
        private System.Windows.Forms.CheckBox m_chkMix1;
        /// <summary>
        /// Panel for the rate-and-unit kind "4". It is also the fallback that m_mthShowPanel uses
        /// for any flag other than 2 or 3.
        /// </summary>
        internal System.Windows.Forms.GroupBox m_gpbQTY;
        internal jalmeDor.Base.Control.ctlComboBox m_cboUnit;
        private PinkieControls.ButtonXP m_btnReuse;
        internal System.Windows.Forms.DateTimePicker m_dtpDate;
        /// <summary>
        /// Drugs picked in the tree, keyed by drug ID. Picking a drug that is already a key removes
        /// it, so a second pick of the same drug toggles it off.
        /// </summary>
        private Dictionary<string, ValueObject.clsAnaDrugDesc> m_dictAnaDrugInfo = new Dictionary<string, jalmeDor.Ana.ValueObject.clsAnaDrugDesc>();
        /// <summary>
        /// Concentration per mix slot, stored as boxed numbers: decimals restored from XML, floats
        /// from typing. Readers go through Convert, so either type works.
        /// </summary>
        private List<object> m_arlDrugChromaJMInfo = new List<object>();
        /// <summary>
        /// clsAnaDrugDesc per mix slot, indexed the same way as the concentration and volume lists.
        /// </summary>
        private List<object> m_arlDrugInfo = new List<object>();
        private PinkieControls.ButtonXP m_btnModify;
        /// <summary>
        /// 窗体析构变量;
        /// </summary>
        private System.ComponentModel.Container components = null;
        #endregion
        #region 设计窗体函数;
        /// <summary>
        /// Constructor without a parent. OK, reuse and modify validate and build the item XML, then
        /// return at the null-parent check without saving.
        /// </summary>
        public frmAnaContinuesDrug()
		{
            InitializeComponent();
            m_objDomain = new clsAnaContinuesDrugDomain(this);
            m_objGoodsArg = new jalmeDor.Ana.ValueObject.clsGoodsArg();
        }

        /// <summary>
        /// 添加麻醉单实例
        /// </summary>
        /// <param name="frmPartent">麻醉单窗体</param>
        /// <param name="p_objCollectSetting"></param>
        public frmAnaContinuesDrug(System.Windows.Forms.Form frmPartent, ValueObject.clsParamSetting p_objCollectSetting)
        {
            // Add constructor. The goods argument starts empty and m_objContinueDrug stays null
            // until a tree node is selected, so OK takes the add path.
            InitializeComponent();
            m_objDomain = new clsAnaContinuesDrugDomain(this, frmPartent);
            m_frmPartent = frmPartent;
            
            m_objCollectSetting = p_objCollectSetting;
            m_objGoodsArg = new jalmeDor.Ana.ValueObject.clsGoodsArg();
        }

        /// <summary>
        /// 修改麻醉单实例
        /// </summary>
        /// <param name="frmPartent">麻醉单窗体</param>
        /// <param name="p_objCollectSetting"></param>
        public frmAnaContinuesDrug(System.Windows.Forms.Form frmPartent, ValueObject.clsGoodsArg p_objGoodsArg,ValueObject.clsParamSetting p_objCollectSetting,ValueObject.enmRecordType p_enmRecordType)
        {
            // Edit constructor from the parent's list item. The entry comes from the goods
            // argument, so its non-null entry sends OK to the modify path. The record type
            // argument is not stored.
            InitializeComponent();
            m_objDomain = new clsAnaContinuesDrugDomain(this, frmPartent);
            m_frmPartent = frmPartent;
            m_objCollectSetting = p_objCollectSetting;
            m_objGoodsArg = p_objGoodsArg;
            m_objContinueDrug = p_objGoodsArg.m_objAnaContinueDrugInfo;
            // Marks the item as not modified when the form opens on it.
            m_objGoodsArg.m_enmUseThing = ValueObject.enmOperateUseThing.NotModify;
        }

        /// <summary>
        /// Edit constructor from a bare entry. It wraps the entry in a new goods argument so that
        /// OK sees a non-null entry and modifies it; the record type argument is not stored.
        /// </summary>
        public frmAnaContinuesDrug(System.Windows.Forms.Form frmPartent, jalmeDor.Ana.ValueObject.clsAnaContinueDrugInfo p_objContinueDrug,ValueObject.clsParamSetting p_objCollectSetting, ValueObject.enmRecordType p_enmRecordType)
        {
            InitializeComponent();

            m_objDomain = new clsAnaContinuesDrugDomain(this, frmPartent);
            m_frmPartent = frmPartent;
            m_objCollectSetting = p_objCollectSetting;
            m_objContinueDrug = p_objContinueDrug;
            m_objGoodsArg = new jalmeDor.Ana.ValueObject.clsGoodsArg();
            m_objGoodsArg.m_objAnaContinueDrugInfo = p_objContinueDrug;
            m_objGoodsArg.m_enmUseThing = ValueObject.enmOperateUseThing.NotModify;
        }

        #endregion;

        #region 设置用药时间函数
        /// <summary>
        /// 获取用药时间
        /// </summary>
        /// <param name="p_strUserInputTime"></param>
        /// <returns></returns>
        private long m_lngGetUserInputTime(out string p_strUserInputTime)
        {
            // Formats the picker time as "yyyy-MM-dd HH:mm:ss", the same format the save paths
            // use, and returns 1 without any check.
            p_strUserInputTime = m_dtpDate.Value.ToString("yyyy-MM-dd HH:mm:ss");
            return 1;
        }
        #endregion

        /// <summary>
        /// 添加新药品到药品列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_cmdOK_Click(object sender, System.EventArgs e)
        {
            #region 验证数据;
            // Validation runs in a fixed order: drug label, then route, then the input of the
            // visible panel. Each failure shows a message, focuses the field and returns without
            // saving. Negative values are rejected; zero passes and is treated further down as
            // stopping the drug.
            if (m_lblDrugName.Text == null || m_lblDrugName.Text.Trim() == "")
            {
                clsMessageBox.Show("请选择麻醉用药！");
                m_trvDrugList.Focus();
                return;
            }
            if (string.IsNullOrEmpty(m_cboGiveDrugRoute.Text))
            {
                clsMessageBox.Show("请选择用药途径！");
                m_cboGiveDrugRoute.Focus();
                return;
            }
            // The panel order here (mix, concentration, otherwise rate) matches
            // m_objGetDrugItemXML, so the field checked is the one read afterwards.
            if (m_gpbJMY.Visible == true)
            {
                if (null == m_txtQuantityJM.Text || m_txtQuantityJM.Text == "" || Convert.ToDecimal(m_txtQuantityJM.Text) < 0)
                {
                    clsMessageBox.Show("请正确输入药品的剂量！");
                    m_txtQuantityJM.Focus();
                    return;
                }
            }
            else if (m_gpbXRMZY.Visible == true)
            {
                if (null == m_txtChromaXR.Text || m_txtChromaXR.Text == "" || Convert.ToDecimal(m_txtChromaXR.Text) < 0)
                {
                    clsMessageBox.Show("请正确输入药品的浓度！");
                    m_txtChromaXR.Focus();
                    return;
                }
            }
            else
            {
                if (null == m_txtQuantity.Text || m_txtQuantity.Text == "" || Convert.ToDecimal(m_txtQuantity.Text) < 0)
                {
                    clsMessageBox.Show("请正确输入药品的速率！");
                    m_txtQuantity.Focus();
                    return;
                }
                // The rate kind also needs a unit. On a blank unit the first item is preselected
                // when the list holds more than one, so a second OK can pass.
                if (m_cboUnit.Text.Trim() == "")
                {
                    clsMessageBox.Show("请选择速率单位！");
                    m_cboUnit.Focus();
                    if (m_cboUnit.GetItemsCount() > 1)
                        m_cboUnit.SelectedIndex = 0;
                    return;
                }
            } 
            #endregion;

            // Builds the item XML from the controls. Its time, name, dosage, unit text, ID and the
            // object itself are then put into p_arlData in that fixed order, which the domain
            // modify call and the parent's modify method receive.
            ValueObject.clsAnaDrugsItemXML p_objItemXML = m_objGetDrugItemXML();

            // 录入药品
            long p_lngRes = 0;
            
            //添加常规药物输入信息
            var p_arlData = new List<object>();
            // Element 0 is the XML's "yyyy-MM-dd HH:mm:ss" string converted back to a DateTime.
            p_arlData.Add(Convert.ToDateTime(p_objItemXML.strDateTime));
            p_arlData.Add(p_objItemXML.strItemName);
            p_arlData.Add(p_objItemXML.dmlDosage.ToString());
            p_arlData.Add(p_objItemXML.strDosageUnitName);
            p_arlData.Add(p_objItemXML.strItemID);
            p_arlData.Add(p_objItemXML);

            // With no parent, nothing is saved and the form stays open.
            if (m_frmPartent == null) return;

            //调用主窗体用药列表添加用药信息
            if (m_frmPartent.GetType().Name == "frmAnaesthesiaRecord")
            {
                // Name, ID and unit are copied onto the entry whether it is being added or
                // modified.
                m_objContinueDrug.m_strName = p_objItemXML.strItemName;
                m_objContinueDrug.m_strID = p_objItemXML.strItemID;
                m_objContinueDrug.strUnit = p_objItemXML.strDosageUnitName;
                // A nonzero dose overwrites fltQuantity. A zero dose leaves the previous quantity
                // so that stopping the drug keeps its last value.
                if (p_objItemXML.dmlDosage != 0)
                {
                    m_objContinueDrug.fltQuantity = (float) p_objItemXML.dmlDosage;
                }

                // A zero dose marks the drug stopped: status 0, stop date from the picker, and the
                // XML dosage set back to the kept quantity. For example, an entry at 5 with 0
                // entered ends with status 0 and a stored dosage of 5.
                if (p_objItemXML.dmlDosage == 0)
                {
                    m_objContinueDrug.m_intDrugstatus_int = 0;

                    jalmeDor.Base.Global.Info.clsGetCurrentTime p_objGetTime = new jalmeDor.Base.Global.Info.clsGetCurrentTime();
                    m_objContinueDrug.m_dtStopDate = m_dtpDate.Value;
                    p_objItemXML.dmlDosage = Convert.ToDecimal(m_objContinueDrug.fltQuantity);
                }
                else
                {
                    // A nonzero dose marks the drug running with status 1.
                    m_objContinueDrug.m_intDrugstatus_int = 1;
                }
                // A fixed 0 to 100 scale is written here, as on the reuse and modify paths.
                m_objContinueDrug.m_fltMaxScale = 100;
                m_objContinueDrug.m_fltMinScale = 0;
                // The XML text is taken after the zero-dose adjustment above, so a stopped entry
                // stores the kept quantity rather than 0.
                m_objContinueDrug.strDescXML = p_objItemXML.m_strGetXML();
                m_objContinueDrug.m_intAnaid_int = m_intAnaID;
                // The XML object stays on the entry as m_objTag. m_mthInitDrug reads it back when
                // the form later opens on this entry.
                m_objContinueDrug.m_objTag = p_objItemXML;

                //增加药品
                if (m_objGoodsArg.m_objAnaContinueDrugInfo == null) // 防止增加含 现有的药品
                {
                    // The add date is stamped only on the add path, from the picker.
                    m_objContinueDrug.strAddDrugDate = m_dtpDate.Value.ToString("yyyy-MM-dd HH:mm:ss");
                    // Saves through the domain. A result of 0 or less means failure, and the form
                    // stays open with nothing added to the parent.
                    p_lngRes = m_objDomain.m_lngAddAnaConDrugRecord(m_objContinueDrug, m_objCollectSetting, p_objItemXML.strDateTime);

                    if (p_lngRes <= 0)
                    {
                        return;
                    }
                    ((frmAnaesthesiaRecord)m_frmPartent).m_mthAddAnaItem(m_objContinueDrug);
                }
                else
                {
                    // Modify path: the domain receives the entry plus p_arlData, and on failure
                    // the method returns before the parent list is touched.
                    p_lngRes = m_objDomain.m_lngModifyAnaDrugRecord(m_objContinueDrug, p_arlData, m_objCollectSetting);
                    if (!(p_lngRes > 0)) return;
                    ((frmAnaesthesiaRecord)m_frmPartent).m_mthModifyGoodsItem(m_objGoodsArg, p_arlData);
                }
                // After a successful save, remembers the current route when the drug sits under
                // the 局麻药 category. See m_mthSeachDrugItem.
                if (m_objDrugInfo != null)
                    m_mthGetGiveDrugRouteDefault(m_objDrugInfo.strDrugID);

                ((frmAnaesthesiaRecord)m_frmPartent).m_mthSortListView(ValueObject.enmOperationAnaItem.ContinueDrug);
                ((frmAnaesthesiaRecord)m_frmPartent).m_tbcAnaItem.SelectedIndex = 1;
                // Closes only after the parent has added or modified the item, re-sorted its list
                // and switched to tab 1.
                this.Close();
                
            }
        }

        /// <summary>
        /// Searches the subtree under each top-level category node for the drug ID and stops as
        /// soon as a match sets the flag. Each top-level node's text is passed down as the category
        /// name.
        /// </summary>
        private void m_mthGetGiveDrugRouteDefault(string p_strItemID)
        {
            bool blnIsSeach = false;
            for (int i = 0; i < m_trvDrugList.Nodes.Count; i++)
            {
                if (blnIsSeach)
                    return;
                // The flag is passed by ref, so a match deep in one subtree also ends this outer
                // loop.
                m_mthSeachDrugItem(m_trvDrugList.Nodes[i], p_strItemID, m_trvDrugList.Nodes[i].Text, ref blnIsSeach);
            }
        }

        /// <summary>
        /// Depth-first search. A node whose Tag is a clsAnaDrugDesc with the given ID, inside the
        /// category named 局麻药, copies the current route text into the static default and sets the
        /// flag. A match in any other category sets nothing, so the search goes on through the
        /// remaining nodes.
        /// </summary>
        private void m_mthSeachDrugItem(TreeNode p_Node, string p_strItemID, string p_strCategoryName, ref bool p_blnIsSeach)
        {
            if (p_Node.Tag is ValueObject.clsAnaDrugDesc)
            {
                if (((ValueObject.clsAnaDrugDesc)p_Node.Tag).strDrugID == p_strItemID)
                {
                    // The category name is the top-level text fixed at the first call, not the
                    // text of this node.
                    if (p_strCategoryName == "局麻药")
                    {
                        m_strGiveDrugRouteDefault = m_cboGiveDrugRoute.Text;
                        p_blnIsSeach = true;
                    }
                }
            }

            // Each child is visited in order, and the flag is checked before each one so the
            // search stops right after a match.
            for (int i = 0; i < p_Node.Nodes.Count; i++)
            {
                if (p_blnIsSeach)
                    return;
                m_mthSeachDrugItem(p_Node.Nodes[i], p_strItemID, p_strCategoryName, ref p_blnIsSeach);
            }
        
            
        }
        /// <summary>
        /// 初始化连续用药窗体
        /// </summary>
        /// <param name="p_objAnaContinueDrug">连续用药信息</param>
        private void m_mthInitDrug(ValueObject.clsAnaContinueDrugInfo p_objAnaContinueDrug)
        {
            // Server time seeds the picker for a new entry.
            DateTime dtmServerDateTimeNow = clsSystemTime.m_dtmNow;
            // 设置添加药品的默认时间和速率
            if (p_objAnaContinueDrug == null)
            {
                // Add mode only sets the time. The panel, the drug and the inputs keep their
                // initial layout.
                m_dtpDate.Value = dtmServerDateTimeNow;
                
            }
            else
            {
                ValueObject.clsAnaDrugsItemXML p_objDetail = null;
                // An entry without an XML tag leaves the form as laid out, including the picker
                // time.
                if (p_objAnaContinueDrug.m_objTag == null) return;
                // The tag is cast directly to clsAnaDrugsItemXML, the type that every save path
                // stores there.
                p_objDetail = (ValueObject.clsAnaDrugsItemXML)p_objAnaContinueDrug.m_objTag;
                m_lblDrugName.Text = p_objDetail.strItemName;
                // strFlag is the kind written by m_objGetDrugItemXML. It picks the panel and must
                // be numeric text for Int32.Parse.
                m_mthShowPanel(Int32.Parse(p_objDetail.strFlag));
                // Restores the route as text; the unit for the rate kinds is restored the same way
                // further down.
                m_cboGiveDrugRoute.Text = p_objDetail.strRoute;
                switch (p_objDetail.strFlag.Trim())
                {
                    // Kind 2 unchecks both mix boxes so slot 0 is current, then rebuilds the three
                    // slot lists from the XML's drug list. Every slot gets the same volume, the
                    // XML's single dosage: for example, a two-drug mix with dosage 10 gives
                    // m_lstfltDose [10, 10].
                    case "2":
                        m_chkMix1.Checked = false;
                        m_chkMix2.Checked = false;
                        m_arlDrugInfo = new List<object>();
                        m_arlDrugChromaJMInfo = new List<object>();
                        m_lstfltDose = new List<float>();
                        for (int i = 0; i < p_objDetail.m_intGetDrugCount(); i++)
                        {
                            ValueObject.clsAnaDrugDesc p_objDrugDesc = new jalmeDor.Ana.ValueObject.clsAnaDrugDesc();
                            p_objDrugDesc.strDrugID = p_objDetail.m_strGetDrugID(i);
                            p_objDrugDesc.strDrugName = p_objDetail.m_strGetDrugName(i);
                            m_arlDrugInfo.Add(p_objDrugDesc);
                            m_arlDrugChromaJMInfo.Add(p_objDetail.m_dmlGetChroma(i));
                            m_lstfltDose.Add(Convert.ToSingle(p_objDetail.dmlDosage));
                        }
                        // The text box shows slot 0's concentration.
                        m_txtChromaJM.Text = p_objDetail.m_dmlGetChroma(0).ToString();
                        // Setting this text fires m_txtQuantityJM_TextChanged. With both mix boxes
                        // unchecked, that rewrites slot 0 with the same value and rebuilds the
                        // label from the slot lists, replacing the name set above.
                        m_txtQuantityJM.Text = p_objDetail.dmlDosage.ToString();
                        break;
                    // Kind 3 restores only the concentration.
                    case "3":
                        m_txtChromaXR.Text = p_objDetail.m_dmlGetChroma(0).ToString();
                        break;
                    // Kind 4 and any other flag restore the rate and unit in the same way.
                    case "4":
                        m_txtQuantity.Text = p_objDetail.dmlDosage.ToString();
                        m_cboUnit.Text = p_objDetail.strDosageUnitName;
                        break;
                    default:
                        m_txtQuantity.Text = p_objDetail.dmlDosage.ToString();
                        m_cboUnit.Text = p_objDetail.strDosageUnitName;
                        break;
                }

                //浅复制类型
                if (p_objDetail == null)
                {
                    //清空输入框内容;
                    m_txtQuantity.Text = "";
                    m_txtQuantityJM.Text = "";
                    // 清除药品信息
                    m_objGoodsArg.m_objAnaContinueDrugInfo = null;
                    m_objDrugInfo = new jalmeDor.Ana.ValueObject.clsAnaDrugDesc();
                    m_objDrugInfo.strDrugID = p_objDetail.strItemID;
                    m_objDrugInfo.strDrugName = p_objDetail.strItemName;


                    // 设置当前日期和时间
                    m_dtpDate.Value = dtmServerDateTimeNow;

                    m_cmdDelete.Enabled = false;
                }
                else
                {
                    // An edited entry reopens at its saved time, parsed from the XML's time
                    // string.
                    m_dtpDate.Value = Convert.ToDateTime(p_objDetail.strDateTime);
                }

            }
        }

        /// <summary>
        /// 用药控件显示
        /// </summary>
        /// <param name="intPanel"></param>
        private void m_mthShowPanel(int intPanel)
        {
            // Leaves exactly one of the three panels visible; any value other than 2 or 3 shows
            // the rate panel. Later code reads only this visibility to decide the kind.
            switch (intPanel)
            {
                case 2:
                    m_gpbJMY.Visible = true;
                    m_gpbXRMZY.Visible = false;
                    m_gpbQTY.Visible = false;
                    break;
                case 3:
                    m_gpbJMY.Visible = false;
                    m_gpbXRMZY.Visible = true;
                    m_gpbQTY.Visible = false;
                    break;
                default:
                    m_gpbJMY.Visible = false;
                    m_gpbXRMZY.Visible = false;
                    m_gpbQTY.Visible = true;
                    break;

            }
        }

        /// <summary>
        /// Clears and focuses the input of the visible panel so a value can be typed for the drug
        /// just picked. Enter on a drug node calls this with null EventArgs, which are not read.
        /// </summary>
        private void m_trvDrugList_DoubleClick(object sender, System.EventArgs e)
        {
            //操作按钮置可用
            if (m_gpbJMY.Visible == true)
            {
                m_txtChromaJM.Text = "";
                m_txtChromaJM.Focus();
            }
            if (m_gpbQTY.Visible == true)
            {
                m_txtQuantity.Text = "";
                m_txtQuantity.Focus();
            }
            if (m_gpbXRMZY.Visible == true)
            {
                m_txtChromaXR.Text = "";
                m_txtChromaXR.Focus();
            }
        }

        /// <summary>
        /// Closes without saving; the button's DialogResult is also Cancel.
        /// </summary>
        private void m_cmdCancel_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void frmAnaContinuesDrug_Load(object sender, System.EventArgs e)
        {
            // Fixed screen position, which takes effect because StartPosition is Manual.
            this.Location = new System.Drawing.Point(600, 88);
            // Load ComboBox
            m_objDomain.m_mthGetDrugCategory();

            // Load treeView
            m_objDomain.m_mthGetDrugItemsOnCategory();

            // Load 给药途径待选择
            m_objDomain.m_mthGetGiveDrugRoute();

            // 获取速率输入控件单位
            m_objDomain.m_mthGetSuggestDosageSpeed();

            //初始化药物信息
            m_mthInitDrug(m_objContinueDrug);
            //设置默认焦点
            m_cmdOK.Focus();
        }

        private void m_cmdDelete_Click(object sender, System.EventArgs e)
        {

            // Returns when there is no entry to delete.
            if (m_objContinueDrug == null) return;

            // Domain delete. A result of 0 or less leaves the form open and the parent untouched.
            long lngRes = m_objDomain.m_lngDeleteContinueDrug(m_objContinueDrug, m_objCollectSetting);
            if (lngRes <= 0)
                return;

            ((frmAnaesthesiaRecord)m_frmPartent).m_mthDeleteDrugItem(m_objGoodsArg);
            // After the parent's own delete, also removes the parent list item whose Tag is this
            // same entry object. Items are compared by reference, and the loop stops at the first
            // match.
            for (int i = 0; i < ((frmAnaesthesiaRecord)m_frmPartent).m_lsvContinueDrug.Items.Count; i++)
            {
                if (m_objContinueDrug == (ValueObject.clsAnaContinueDrugInfo)((frmAnaesthesiaRecord)m_frmPartent).m_lsvContinueDrug.Items[i].Tag)
                {
                    ((frmAnaesthesiaRecord)m_frmPartent).m_lsvContinueDrug.Items[i].Remove();
                    break;
                }
            }
            // The form closes before the parent re-sorts and switches to tab 2, whereas the save
            // paths switch to tab 1.
            Close();
            ((frmAnaesthesiaRecord)m_frmPartent).m_mthSortListView(jalmeDor.Ana.ValueObject.enmOperationAnaItem.ContinueDrug);
            ((frmAnaesthesiaRecord)m_frmPartent).m_tbcAnaItem.SelectedIndex = 2;
        }

        private void m_txtQuantity_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Enter in a non-empty rate box moves to the unit box and preselects the first unit
            // when the list has two or more items.
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                if (m_txtQuantity.Text.Trim() != "")
                {
                    m_cboUnit.Focus();
                    if (m_cboUnit.GetItemsCount() >= 2)
                        m_cboUnit.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Closing handler with no work, so nothing here cancels the close.
        /// </summary>
        private void frmAnaContinuesDrug_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        /// <summary>
        /// 药品+剂量输入不能输入非数字
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_txtDrugTimeHour_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Shared key filter for the rate, mix concentration, mix volume and single
            // concentration boxes. p_blnNum starts true and turns false for '0' to '9' or '.',
            // then becomes e.Handled, so any other key is dropped: '5' is typed, 'a' is not.
            // Backspace (char 8) returns before that and is never blocked.
            bool p_blnNum = true;
            for (int i = 0; i <= 9; i++)
            {
                if (e.KeyChar.ToString() == i.ToString())
                {
                    p_blnNum = false;
                    break;
                }
            }

            if (e.KeyChar.ToString() == ".".ToString())
            {
                p_blnNum = false;
            }

            if (e.KeyChar == Convert.ToChar(8))
            {
                return;
            }
            if (e.KeyChar.ToString() != Keys.Back.ToString())
                e.Handled = p_blnNum;
        }

        private void frmAnaContinuesDrug_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // KeyPreview is on, so Escape anywhere in the form closes it without saving.
            Keys key = e.KeyCode;
            switch (key)
            {
                case Keys.Escape:
                    this.Close();
                    break;
                default:
                    break;
            }
        }

        private void m_trvDrugList_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            // While the mix panel is shown and a mix box is checked, the domain's panel change is
            // skipped so the inputs of the earlier slots stay. Otherwise the domain handles the
            // new node and is given the remembered route default.
            if (m_gpbJMY.Visible == true && (m_chkMix1.Checked == true || m_chkMix2.Checked == true))
            {
            }
            else
            {
                //更换药物时，清空输入
                m_objDomain.m_mthChangeDrugPanel(sender, e, m_strGiveDrugRouteDefault);
            }



            //分类处取ID
            if (m_objContinueDrug == null)
                m_objContinueDrug = new ValueObject.clsAnaContinueDrugInfo();
            // The lines above create m_objContinueDrug only when none exists, so OK, Modify and
            // Delete keep acting on the entry given to the constructor. A node without a parent is
            // a category and sets nothing else.
            if (this.m_trvDrugList.SelectedNode == null || this.m_trvDrugList.SelectedNode.Parent == null)//只选中了父节点
            {

            }
            else
            {
                // Only child nodes reach this branch; their Tag is cast to clsAnaDrugDesc.
                m_objDrugInfo = (ValueObject.clsAnaDrugDesc)(this.m_trvDrugList.SelectedNode.Tag);
                //检查药物是否存在,存在则去除
                //characters get key:  药物ID
                if (m_dictAnaDrugInfo.ContainsKey(m_objDrugInfo.strDrugID))
                {
                    // Picking a drug that is already in the dictionary removes it, which toggles
                    // that pick off.
                    m_dictAnaDrugInfo.Remove(m_objDrugInfo.strDrugID);
                }
                else
                {
                    // A first pick stores the drug under its ID.
                    m_dictAnaDrugInfo.Add(m_objDrugInfo.strDrugID, m_objDrugInfo);

                }
                //去除时 ”+“ 复位
                string p_strDrugName = "";
                foreach (KeyValuePair<string, ValueObject.clsAnaDrugDesc> p_objKeyVal in m_dictAnaDrugInfo)
                {
                    p_strDrugName = p_objKeyVal.Value.strDrugName + "+";
                }
                p_strDrugName = p_strDrugName.TrimEnd('+');
                //添加药物属于分类，自动添加给药途径
                switch (m_objDrugInfo.strCategoryID)
                {
                    // Category "001" presets the route 硬外腔, "003" presets 气管内 and any other
                    // category presets 静滴. This overwrites whatever route was entered before the
                    // pick.
                    case "001":
                        m_cboGiveDrugRoute.Text = "硬外腔";
                        break;
                    case "003":
                        m_cboGiveDrugRoute.Text = "气管内";
                        break;
                    default:
                        m_cboGiveDrugRoute.Text = "静滴";
                        break;
                }
                // On the mix panel, m_mthHandleDrugUse then rebuilds this label from the slot
                // lists.
                m_lblDrugName.Text = p_strDrugName;
                if (m_gpbJMY.Visible == true)
                    m_mthHandleDrugUse(m_objDrugInfo);
                //药物剂量单位名称类型?
                m_cboUnit.Text = "mg/kg/h";
            }
        
        }

        /// <summary>
        /// 药品剂量选择复合选项2
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_chkMix2_CheckedChanged(object sender, System.EventArgs e)
        {
            // 防止冲突
            if (m_chkMix1.Checked && m_chkMix2.Checked)
                m_chkMix1.Checked = false;

            // Shows the concentration stored for the newly current slot and clears the recommended
            // amount. Checking mix 2 while mix 1 is on unchecks mix 1 first, which runs mix 1's
            // handler as well.
            m_mthRefreshChroma();

            m_txtReComendQuantity.Text = "";
        }

        /// <summary>
        /// 药品剂量选择复合选项1
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_chkMix1_CheckedChanged(object sender, System.EventArgs e)
        {
            //防止冲突
            if (m_chkMix1.Checked && m_chkMix2.Checked)
                m_chkMix2.Checked = false;

            // Same as the mix 2 handler with the slots swapped: checking mix 1 unchecks mix 2 and
            // shows slot 1.
            m_mthRefreshChroma();

            m_txtReComendQuantity.Text = "";
        }
        /// <summary>
        /// 刷新药物浓度
        /// </summary>
        private void m_mthRefreshChroma()
        {
            // Slots apply only to the mix panel.
            if (!m_gpbJMY.Visible) return;


            decimal p_dmlChrom = new decimal();
            // A conversion failure is swallowed and leaves 0, which clears the box.
            try
            {
                // If both boxes are checked, mix 2 is unchecked and the value stays 0. The uncheck
                // fires mix 2's handler, which refreshes again for slot 1.
                if (this.m_chkMix1.Checked == true && this.m_chkMix2.Checked == true)
                {
                    this.m_chkMix2.Checked = false;
                }
                else if (this.m_chkMix1.Checked == true)
                {
                    // Mix 1 reads slot 1, mix 2 slot 2 and neither slot 0, and a missing slot
                    // gives 0. For example, a list [2, 1.5] with mix 2 checked shows an empty box.
                    p_dmlChrom = Convert.ToDecimal(m_arlDrugChromaJMInfo.Count > 1 ? m_arlDrugChromaJMInfo[1] : 0);
                }
                else if (this.m_chkMix2.Checked == true)
                {
                    p_dmlChrom = Convert.ToDecimal(m_arlDrugChromaJMInfo.Count > 2 ? m_arlDrugChromaJMInfo[2] : 0);
                }
                else
                {
                    p_dmlChrom = Convert.ToDecimal(m_arlDrugChromaJMInfo.Count > 0 ? m_arlDrugChromaJMInfo[0] : 0);
                }
            }
            catch (Exception)
            {


            }

            // Zero is shown as an empty box, so a stored 0 and a missing slot look the same.
            m_txtChromaJM.Text = p_dmlChrom == 0 ? "" : p_dmlChrom.ToString();

        }


        /// <summary>
        /// 药品剂量选择复合
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_txtChromaJM_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Runs on every key release and mirrors the box into the current slot of
            // m_arlDrugChromaJMInfo, then rebuilds the label.
            string p_strChroma = this.m_txtChromaJM.Text.Trim();
            if (string.IsNullOrEmpty(p_strChroma))
            {
                if (m_gpbJMY.Visible == true)
                {
                    if (this.m_chkMix1.Checked == false && this.m_chkMix2.Checked == false)
                    {
                        // With no slot 0 yet, clearing the box only rebuilds the label.
                        if (m_arlDrugChromaJMInfo.Count == 0)//没有第一个浓度 
                        {
                            m_mthSetDrugString();
                        }
                        else
                        {
                            // Kept as 0 while a later slot exists, so later slots keep their index.
                            if (m_arlDrugChromaJMInfo.Count == 1) m_arlDrugChromaJMInfo.RemoveAt(0);
                            else m_arlDrugChromaJMInfo[0] = 0f;
                            m_mthSetDrugString();
                        }
                    }
                    else if (this.m_chkMix1.Checked == true)
                    {
                        // Mix 1 with a single entry means slot 1 does not exist, so only the label
                        // is rebuilt.
                        if (m_arlDrugChromaJMInfo.Count == 1) //没有第二个浓度 
                        {
                            m_mthSetDrugString();
                        }
                        else if (m_arlDrugChromaJMInfo.Count > 1)
                        {
                            if (m_arlDrugChromaJMInfo.Count == 2) m_arlDrugChromaJMInfo.RemoveAt(1);
                            else m_arlDrugChromaJMInfo[1] = 0f;
                            m_mthSetDrugString();
                        }
                    }
                    else if (this.m_chkMix2.Checked == true)
                    {
                        // For mix 2, a count of 2 means slot 2 is absent. A count of 3 removes it,
                        // which shifts nothing because it is the last slot.
                        if (m_arlDrugChromaJMInfo.Count == 2)
                        {
                            m_mthSetDrugString();
                        }
                        else if (m_arlDrugChromaJMInfo.Count == 3)//没有第三个浓度 
                        {
                            m_arlDrugChromaJMInfo.RemoveAt(2);
                            m_mthSetDrugString();
                        }
                    }
                }
            }
            else
            {
                float p_fltChroma;
                // Text that does not parse as a float leaves the list unchanged.
                if (!float.TryParse(p_strChroma, out p_fltChroma)) return;

                if (m_gpbJMY.Visible == true)
                {
                    if (this.m_chkMix1.Checked == false && this.m_chkMix2.Checked == false)
                    {
                        // Slot 0 is appended when the list is empty and otherwise replaced in
                        // place with RemoveAt followed by Insert at the same index.
                        if (m_arlDrugChromaJMInfo.Count == 0)//没有第一个浓度 
                        {
                            m_arlDrugChromaJMInfo.Add(p_fltChroma);
                            m_mthSetDrugString();
                        }
                        else
                        {
                            //将第一个浓度替换掉
                            m_arlDrugChromaJMInfo.RemoveAt(0);
                            m_arlDrugChromaJMInfo.Insert(0, p_fltChroma);
                            m_mthSetDrugString();
                        }
                    }
                    else if (this.m_chkMix1.Checked == true)
                    {
                        // Slot 1 is appended only when exactly slot 0 exists, so an empty list
                        // stores nothing and the indices stay aligned with the drug list. For
                        // example, [2] with mix 1 checked and "1.5" typed becomes [2, 1.5].
                        if (m_arlDrugChromaJMInfo.Count == 1) //没有第二个浓度 
                        {
                            m_arlDrugChromaJMInfo.Add(p_fltChroma);
                            m_mthSetDrugString();
                        }
                        else if (m_arlDrugChromaJMInfo.Count > 1)
                        {
                            //将第二个浓度替换掉
                            m_arlDrugChromaJMInfo.RemoveAt(1);
                            m_arlDrugChromaJMInfo.Insert(1, p_fltChroma);
                            m_mthSetDrugString();
                        }


                    }
                    else if (this.m_chkMix2.Checked == true)
                    {
                        // Slot 2 likewise needs exactly two entries; a count of 0 or 1 stores
                        // nothing.
                        if (m_arlDrugChromaJMInfo.Count == 2)//没有第三个浓度 
                        {
                            m_arlDrugChromaJMInfo.Add(p_fltChroma);
                            m_mthSetDrugString();
                        }

                        else if (m_arlDrugChromaJMInfo.Count == 3)
                        {
                            //将第三个浓度替换掉
                            m_arlDrugChromaJMInfo.RemoveAt(2);
                            m_arlDrugChromaJMInfo.Insert(2, p_fltChroma);
                            m_mthSetDrugString();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 药物剂量处理
        /// </summary>
        /// <param name="p_objDrugInfo">药物信息</param>
        private void m_mthHandleDrugUse(ValueObject.clsAnaDrugDesc p_objDrugInfo)
        {
            //已添加的药物以+分割
            string[] p_strDrugNames = this.m_lblDrugName.Text.Trim().Split('+');

            // 判断是否为复合用药
            if (m_gpbJMY.Visible == true)
            {
                // Same slot rule as the concentration list: neither box means slot 0, mix 1 means
                // slot 1 and mix 2 means slot 2. The drug is appended when its slot is the next
                // free one and replaced in place when the slot exists. For example, drugs [A] with
                // mix 1 checked and B picked become [A, B].
                if (this.m_chkMix1.Checked == false && this.m_chkMix2.Checked == false)
                {
                    if (m_arlDrugInfo.Count == 0)//没有第一种药品
                    {
                        //将药品信息添加至列表
                        m_arlDrugInfo.Add(p_objDrugInfo);
                        m_mthSetDrugString();
                    }
                    else
                    {
                        //将药品信息添加至化学药品第一个位置，替换已有药品
                        m_arlDrugInfo.RemoveAt(0);
                        m_arlDrugInfo.Insert(0, p_objDrugInfo);
                        m_mthSetDrugString();
                    }
                }
                else if (this.m_chkMix1.Checked == true)
                {
                    // With mix 1 checked and slot 0 empty the count is 0, so the pick is ignored.
                    if (m_arlDrugInfo.Count == 1) //没有第二种药品
                    {
                        //将药品信息添加至化学药品第二个位置
                        m_arlDrugInfo.Add(p_objDrugInfo);
                        m_mthSetDrugString();
                    }
                    else if (m_arlDrugInfo.Count > 1)
                    {
                        //将药品信息添加至化学药品第二个位置，替换已有药品
                        m_arlDrugInfo.RemoveAt(1);
                        m_arlDrugInfo.Insert(1, p_objDrugInfo);
                        m_mthSetDrugString();
                    }


                }
                else if (this.m_chkMix2.Checked == true)
                {
                    // Slot 2 needs slots 0 and 1 to be filled first; otherwise the pick is
                    // ignored.
                    if (m_arlDrugInfo.Count == 2)//没有第三种药品
                    {
                        //将药品信息添加至化学药品第三个位置
                        m_arlDrugInfo.Add(p_objDrugInfo);
                        m_mthSetDrugString();

                    }

                    else if (m_arlDrugInfo.Count == 3)
                    {
                        //将药品信息添加至化学药品第三个位置，替换已有药品
                        m_arlDrugInfo.RemoveAt(2);
                        m_arlDrugInfo.Insert(2, p_objDrugInfo);
                        m_mthSetDrugString();

                    }
                }
                
            }
            else
            {
                // Panels other than the mix panel show only the selected drug's name.
                m_lblDrugName.Text = m_objDrugInfo.strDrugName;
            }
           
        }




        /// <summary>
        /// 拼药品效果
        /// </summary>
        private void m_mthSetDrugString()
        {
            // Builds the label as concentration%, name and volume in ml for each slot, joined by
            // '+'. An empty drug list leaves the label empty. For example, drugs [A, B],
            // concentrations [2, 1.5] and volumes [10] give "2%A10ml+1.5%B".
            string p_strItemText = "";
            if (m_arlDrugInfo.Count == 0)
            {
            }
            //药品至少要有第0个药品
            else
            {
                for (int i = 0; i < m_arlDrugInfo.Count; i++)
                {
                    // Slot 2 with no concentration, or with "0%", is written as its name plus the
                    // fixed text (1:20万) and no volume.
                    if (i == 2 && ( m_strGetDrugChromaJM(i) == "" || m_strGetDrugChromaJM(i) == "0%"))
                        p_strItemText += ((ValueObject.clsAnaDrugDesc)m_arlDrugInfo[i]).strDrugName + "(1:20万)+";
                    else
                        p_strItemText += m_strGetDrugChromaJM(i) +((ValueObject.clsAnaDrugDesc)m_arlDrugInfo[i]).strDrugName + m_strGetDrugDose(i) + "+";
                }
                // Removes the '+' appended after the last slot.
                p_strItemText = p_strItemText.Substring(0, p_strItemText.Length - 1);

            }
            //UPdate shows
            m_lblDrugName.Text = p_strItemText;
        }



        /// <summary>
        /// Returns the slot's concentration followed by "%", or "" when the slot does not exist; a
        /// stored 0 gives "0%" and 1.5 gives "1.5%".
        /// </summary>
        private string m_strGetDrugChromaJM(int p_intIndex)
        {
            string p_strRes = "";
            if (m_arlDrugChromaJMInfo.Count <= 0) p_strRes = "";
            if (p_intIndex <= m_arlDrugChromaJMInfo.Count - 1)
            {

                p_strRes = m_arlDrugChromaJMInfo[p_intIndex].ToString()+ "%";
            }
            return p_strRes;
        }

        /// <summary>
        /// Returns the slot's volume followed by "ml", or "" when the slot does not exist.
        /// </summary>
        private string m_strGetDrugDose(int p_intIdx)
        {
            string p_strRes = "";
            if (m_lstfltDose.Count <= 0) p_strRes = "";
            if (p_intIdx <= m_lstfltDose.Count - 1)
            {

                p_strRes = m_lstfltDose[p_intIdx].ToString() + "ml";
            }
            return p_strRes;
        }


        /// <summary>
        /// On the mix panel, clears the drug and concentration slots, the label and both inputs,
        /// and unchecks both boxes. Emptying m_txtQuantityJM fires its TextChanged handler, which
        /// edits the volume slot that the check boxes select at that moment.
        /// </summary>
        private void m_lblDrugName_DoubleClick(object sender, System.EventArgs e)
        {
            // clear
            if (m_gpbJMY.Visible == true)
            {
                m_arlDrugInfo.Clear();
                m_arlDrugChromaJMInfo.Clear();
                m_lblDrugName.Text = "";
                m_txtChromaJM.Text = "";
                m_txtQuantityJM.Text = "";

                this.m_chkMix1.Checked = false;
                this.m_chkMix2.Checked = false;
            }
        }

        private ValueObject.clsAnaDrugsItemXML m_objGetDrugItemXML()
        {
            // Builds the item XML for the visible panel. The main info is drug ID, label text,
            // route text and index, time, kind, dosage, unit index and text, and an empty note,
            // followed by one drug line per component.
            ValueObject.clsAnaDrugsItemXML p_objItemXML = new ValueObject.clsAnaDrugsItemXML();
            string p_strDateTime;
            string p_strDrugID = "";

            string p_strItemName = "";
            string p_strRouteText = "";
            string p_strRoute = "";
            string p_strFlag_type = "";
            decimal p_dmlDosage = 0;
            string p_strUnit = "";
            string p_strUnitText = "";

            string p_strDrID = "";
            string p_strDrName = "";
            decimal p_dmlDrChroma = 0;
            string p_strNote = "";

            // 药品ID
            // 药品输入信息处理
            if (this.m_objDrugInfo != null) p_strDrugID = m_objDrugInfo.strDrugID;
            else if (this.m_objContinueDrug != null) p_strDrugID = m_objContinueDrug.m_strID;
            else p_strDrugID = "";

            // 药品名称
            p_strItemName = m_lblDrugName.Text.Trim();
            // 给药途径
            p_strRouteText = m_cboGiveDrugRoute.Text.Trim();
            // 给药途径对应索引用于备查
            p_strRoute = m_cboGiveDrugRoute.SelectedIndex.ToString(); ;
            //输入类型
            if (m_gpbJMY.Visible == true)
            {
                // Kind 2 takes its dosage from the mix volume box, with an empty unit index and
                // unit text "ml".
                p_strFlag_type = "2";
                p_dmlDosage = Convert.ToDecimal(m_txtQuantityJM.Text.Trim());
                p_strUnit = "";
                p_strUnitText = "ml";
                //for update
                if (m_objGoodsArg.m_objAnaContinueDrugInfo == null)
                {
                    p_strDateTime = m_dtpDate.Value.ToString("yyyy-MM-dd HH:mm:ss");
                }
                else
                {
                    //用药量为0时修改药物时间为停用药时间
                    if (p_dmlDosage != 0)
                    {
                        p_strDateTime = m_dtpDate.Value.ToString("yyyy-MM-dd HH:mm:ss");
                    }
                    else
                    {
                        p_strDateTime = m_objGoodsArg.m_objAnaContinueDrugInfo.m_DtmOperateTime.ToString("yyyy-MM-dd HH:mm:ss");
                    }
                }

                p_objItemXML.m_mthSetMainInfo(p_strDrugID, p_strItemName, p_strRouteText,p_strRoute, p_strDateTime, p_strFlag_type, p_dmlDosage, p_strUnit, p_strUnitText, p_strNote);

                //解析复合浓度
                if (m_arlDrugInfo != null)
                {
                    // Writes one drug line per slot in m_arlDrugInfo with that slot's
                    // concentration, or 0 when the concentration list is shorter. For example,
                    // drugs [A, B] with concentrations [2] give A at 2 and B at 0.
                    for (int i = 0; i < m_arlDrugInfo.Count; i++)
                    {
                        p_strDrID = ((ValueObject.clsAnaDrugDesc)(m_arlDrugInfo[i])).strDrugID;
                        p_strDrName = ((ValueObject.clsAnaDrugDesc)(m_arlDrugInfo[i])).strDrugName;
                        // ToString followed by Convert.ToDecimal accepts both the decimal and the
                        // float values stored in the list.
                        if (i < m_arlDrugChromaJMInfo.Count) p_dmlDrChroma = Convert.ToDecimal(m_arlDrugChromaJMInfo[i].ToString());
                        else p_dmlDrChroma = 0;

                        p_objItemXML.m_mthAddDrugInfo(p_strDrID, p_strDrName, p_dmlDrChroma, p_strUnit, p_strUnitText);
                    }
                }
            }
            else if (m_gpbXRMZY.Visible == true)
            {
                // Kind 3 also uses the concentration as the dosage, with unit text "%". Its single
                // drug line reuses the label text as the name.
                p_strFlag_type = "3";
                p_strUnit = "";
                p_strUnitText = "%";
                p_dmlDrChroma = Convert.ToDecimal(m_txtChromaXR.Text);
                p_dmlDosage = p_dmlDrChroma;

                //for update
                if (m_objGoodsArg.m_objAnaContinueDrugInfo == null)
                {
                    p_strDateTime = m_dtpDate.Value.ToString("yyyy-MM-dd HH:mm:ss");
                }
                else
                {
                    if (p_dmlDosage != 0)
                    {
                        p_strDateTime = m_dtpDate.Value.ToString("yyyy-MM-dd HH:mm:ss");
                    }
                    else
                    {
                        p_strDateTime = m_objGoodsArg.m_objAnaContinueDrugInfo.m_DtmOperateTime.ToString("yyyy-MM-dd HH:mm:ss");
                    }
                }

                p_objItemXML.m_mthSetMainInfo(p_strDrugID, p_strItemName, p_strRouteText, p_strRoute, p_strDateTime, p_strFlag_type, p_dmlDosage, p_strUnit, p_strUnitText, p_strNote);
                p_objItemXML.m_mthAddDrugInfo(p_strDrugID, p_strItemName, p_dmlDrChroma, p_strUnit, p_strUnitText);
            }
            else
            {
                // Kind 4 uses the rate as the dosage and takes the unit index and text from the
                // combo box; its drug line has concentration 0.
                p_strFlag_type = "4";
                p_dmlDosage = Convert.ToDecimal(m_txtQuantity.Text.Trim());
                p_strUnit = m_cboUnit.SelectedIndex.ToString();
                p_strUnitText = m_cboUnit.Text.Trim();
                //for update
                if (m_objGoodsArg.m_objAnaContinueDrugInfo == null)
                {
                    p_strDateTime = m_dtpDate.Value.ToString("yyyy-MM-dd HH:mm:ss");
                }
                else
                {
                    if (p_dmlDosage != 0)
                    {
                        p_strDateTime = m_dtpDate.Value.ToString("yyyy-MM-dd HH:mm:ss");
                    }
                    else
                    {
                        p_strDateTime = m_objGoodsArg.m_objAnaContinueDrugInfo.m_DtmOperateTime.ToString("yyyy-MM-dd HH:mm:ss");
                    }
                }

                p_objItemXML.m_mthSetMainInfo(p_strDrugID, p_strItemName, p_strRouteText, p_strRoute, p_strDateTime, p_strFlag_type, p_dmlDosage, p_strUnit, p_strUnitText, p_strNote);
                p_dmlDrChroma = 0;
                p_objItemXML.m_mthAddDrugInfo(p_strDrugID, p_strItemName, p_dmlDrChroma, p_strUnit, p_strUnitText);
            }

            return p_objItemXML;
        }

        #region 回车事件处理
        private void m_trvDrugList_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Enter on a child node, meaning a drug rather than a category, acts like a
            // double-click.
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                if (m_trvDrugList.SelectedNode != null && m_trvDrugList.SelectedNode.Parent != null)
                    m_trvDrugList_DoubleClick(sender, null);
            }
        }

        private void m_txtChromaXR_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Enter with a concentration submits through OK. The null sender and arguments are not
            // read there.
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                if (m_txtChromaXR.Text.Trim() != "")
                {
                    m_cmdOK_Click(null, null);
                }
            }
        }

        private void m_txtChromaJM_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Enter after a mix concentration moves to the volume box with its text selected.
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                if (m_txtChromaJM.Text.Trim() != "")
                {
                    m_txtQuantityJM.SelectAll();
                    m_txtQuantityJM.Focus();
                }
            }
        }

        private void m_txtQuantityJM_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Enter with a mix volume submits through OK.
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                if (m_txtQuantityJM.Text.Trim() != "")
                {
                    m_cmdOK_Click(null, null);
                }
            }
        }

        private void m_cboUnit_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Enter submits only when a unit item is selected; typed text that selects no item
            // does nothing.
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                if (m_cboUnit.SelectedIndex >= 0)
                {
                    m_cmdOK_Click(null, null);
                }
            }
        }
        #endregion

        private void frmAnaContinuesDrug_Activated(object sender, System.EventArgs e)
        {
            // Activated handler with no work.
            try
            {
            }
            catch (Exception)
            { }
        }

        #region 给药途径设置
        private void m_cboGiveDrugRoute_evtAddItem(object sender, EventArgs e)
        {
            // Route list edits are delegated to a new clsOperationAnaDrugDomain, which is given
            // the combo box to change.
            new clsOperationAnaDrugDomain().m_mthGiveDrugRout_evtAddItem(m_cboGiveDrugRoute);
        }

        private void m_cboGiveDrugRoute_evtDelItem(object sender, EventArgs e)
        {
            new clsOperationAnaDrugDomain().m_cboGiveDrugRout_evtDelItem(m_cboGiveDrugRoute);
        }

        private void m_cboGiveDrugRoute_evtModifyItem(object sender, EventArgs e)
        {
            new clsOperationAnaDrugDomain().m_mthGiveDrugRout_evtModifyItem(m_cboGiveDrugRoute);
        }
        #endregion

        #region 修改剂量值 分块计算相关
        private void m_txtQuantityJM_TextChanged(object sender, EventArgs e)
        {
            // Mirrors m_txtQuantityJM into m_lstfltDose using the same slot rules as the
            // concentration KeyUp handler. It runs on TextChanged, so text set by code also
            // updates the list and the label.
            string p_strDose = this.m_txtQuantityJM.Text.Trim();
            if (p_strDose == null || p_strDose == "")
            {
                if (m_gpbJMY.Visible == true)
                {
                    if (this.m_chkMix1.Checked == false && this.m_chkMix2.Checked == false)
                    {
                        if (m_lstfltDose.Count == 0)//没有第一个剂量 
                        {
                            m_mthSetDrugString(); 
                        }
                        else
                        {
                            // When slot 0 is emptied, a single entry is removed; otherwise the
                            // slot is set to 0 so that slots 1 and 2 keep their indices.
                            if (m_lstfltDose.Count == 1) m_lstfltDose.RemoveAt(0);
                            else m_lstfltDose[0] = 0f;
                            m_mthSetDrugString(); 
                        }
                    }
                    else if (this.m_chkMix1.Checked == true)
                    {
                        if (m_lstfltDose.Count == 1) //没有第二个剂量 
                        {
                            m_mthSetDrugString(); 
                        }
                        else if (m_lstfltDose.Count > 1)
                        {
                            // The same rule for slot 1: it is removed only when it is the last
                            // slot and otherwise set to 0.
                            if (m_lstfltDose.Count == 2) m_lstfltDose.RemoveAt(1);
                            else m_lstfltDose[1] = 0f;
                            m_mthSetDrugString(); 
                        }
                    }
                    else if (this.m_chkMix2.Checked == true)
                    {
                        if (m_lstfltDose.Count == 2)
                        {
                            m_mthSetDrugString(); 
                        }
                        else if (m_lstfltDose.Count == 3)//没有第三个剂量 
                        {
                            m_lstfltDose.RemoveAt(2);
                            m_mthSetDrugString(); 
                        }
                    }
                }
            }
            else
            {
                float p_fltDose;
                // Text that does not parse as a float leaves the list unchanged.
                if (!float.TryParse(p_strDose, out p_fltDose)) return;

                if (m_gpbJMY.Visible == true)
                {
                    if (this.m_chkMix1.Checked == false && this.m_chkMix2.Checked == false)
                    {
                        if (m_lstfltDose.Count == 0)//没有第一个剂量 
                        {
                            // Slot 0 is appended when empty and otherwise replaced in place.
                            m_lstfltDose.Add(p_fltDose);
                            m_mthSetDrugString(); 
                        }
                        else
                        {
                            m_lstfltDose.RemoveAt(0);
                            m_lstfltDose.Insert(0, p_fltDose);
                            m_mthSetDrugString(); 
                        }
                    }
                    else if (this.m_chkMix1.Checked == true)
                    {
                        // Slot 1 is appended only after slot 0 exists. For example, volumes [10]
                        // with mix 1 checked and "5" typed become [10, 5], and the label then
                        // shows 10ml and 5ml.
                        if (m_lstfltDose.Count == 1) //没有第二个剂量 
                        {
                            m_lstfltDose.Add(p_fltDose);
                            m_mthSetDrugString(); 
                        }
                        else if (m_lstfltDose.Count > 1)
                        {
                            m_lstfltDose.RemoveAt(1);
                            m_lstfltDose.Insert(1, p_fltDose);
                            m_mthSetDrugString(); 
                        }
                    }
                    else if (this.m_chkMix2.Checked == true)
                    {
                        // Slot 2 is appended only when slots 0 and 1 exist and is replaced when
                        // all three exist.
                        if (m_lstfltDose.Count == 2)//没有第三个剂量 
                        {
                            m_lstfltDose.Add(p_fltDose);
                            m_mthSetDrugString(); 
                        }

                        else if (m_lstfltDose.Count == 3)//第2个位置
                        {
                            m_lstfltDose.RemoveAt(2);
                            m_lstfltDose.Insert(2, p_fltDose);
                            m_mthSetDrugString(); 
                        }
                    }
                }
            }
        }
        #endregion
        /// <summary>
        /// 复用
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_btnReuse_Click(object sender, EventArgs e)
        {
            #region 验证数据;
            // Runs the same validation, in the same order, as OK.
            if (m_lblDrugName.Text == null || m_lblDrugName.Text.Trim() == "")
            {
                clsMessageBox.Show("请选择麻醉用药！");
                m_trvDrugList.Focus();
                return;
            }
            if (string.IsNullOrEmpty(m_cboGiveDrugRoute.Text))
            {
                clsMessageBox.Show("请选择用药途径！");
                m_cboGiveDrugRoute.Focus();
                return;
            }
            if (m_gpbJMY.Visible == true)
            {
                if (null == m_txtQuantityJM.Text || m_txtQuantityJM.Text == "" || Convert.ToDecimal(m_txtQuantityJM.Text) < 0)
                {
                    clsMessageBox.Show("请正确输入药品的剂量！");
                    m_txtQuantityJM.Focus();
                    return;
                }
            }
            else if (m_gpbXRMZY.Visible == true)
            {
                if (null == m_txtChromaXR.Text || m_txtChromaXR.Text == "" || Convert.ToDecimal(m_txtChromaXR.Text) < 0)
                {
                    clsMessageBox.Show("请正确输入药品的浓度！");
                    m_txtChromaXR.Focus();
                    return;
                }
            }
            else
            {
                if (null == m_txtQuantity.Text || m_txtQuantity.Text == "" || Convert.ToDecimal(m_txtQuantity.Text) < 0)
                {
                    clsMessageBox.Show("请正确输入药品的速率！");
                    m_txtQuantity.Focus();
                    return;
                }
                if (m_cboUnit.Text.Trim() == "")
                {
                    clsMessageBox.Show("请选择速率单位！");
                    m_cboUnit.Focus();
                    if (m_cboUnit.GetItemsCount() > 1)
                        m_cboUnit.SelectedIndex = 0;
                    return;
                }
            }
            #endregion;

            // Builds the item XML from the controls as OK does. Reuse always creates a new entry,
            // and the entry the form was opened on is not changed.
            ValueObject.clsAnaDrugsItemXML p_objItemXML = m_objGetDrugItemXML();

            // 录入药品
            long p_lngRes = 0;

            //添加常规药物输入信息
            var p_arlData = new List<object>();
            p_arlData.Add(Convert.ToDateTime(p_objItemXML.strDateTime));
            p_arlData.Add(p_objItemXML.strItemName);
            p_arlData.Add(p_objItemXML.dmlDosage.ToString());
            p_arlData.Add(p_objItemXML.strDosageUnitName);
            p_arlData.Add(p_objItemXML.strItemID);
            p_arlData.Add(p_objItemXML);

            if (m_frmPartent == null) return;

            //调用主窗体用药列表添加用药信息
            if (m_frmPartent.GetType().Name == "frmAnaesthesiaRecord")
            {
                // The new entry object is separate from m_objContinueDrug.
                ValueObject.clsAnaContinueDrugInfo p_objAnaContinueDrugInfo = new ValueObject.clsAnaContinueDrugInfo();
                p_objAnaContinueDrugInfo.m_strName = p_objItemXML.strItemName;
                p_objAnaContinueDrugInfo.m_strID = p_objItemXML.strItemID;
                p_objAnaContinueDrugInfo.strUnit = p_objItemXML.strDosageUnitName;
                p_objAnaContinueDrugInfo.strAddDrugDate = m_dtpDate.Value.ToString("yyyy-MM-dd HH:mm:ss");
                if (p_objItemXML.dmlDosage != 0)
                {
                    p_objAnaContinueDrugInfo.fltQuantity = (float) p_objItemXML.dmlDosage;
                }

                // A zero dose marks the new entry stopped, and its XML dosage is taken from
                // m_objContinueDrug's kept quantity.
                if (p_objItemXML.dmlDosage == 0)
                {
                    p_objAnaContinueDrugInfo.m_intDrugstatus_int = 0;

                    jalmeDor.Base.Global.Info.clsGetCurrentTime p_objGetTime = new jalmeDor.Base.Global.Info.clsGetCurrentTime();
                    // The stop time here is the database's current time, whereas OK uses the
                    // picker.
                    p_objAnaContinueDrugInfo.m_dtStopDate = p_objGetTime.m_dtmDateTimeNowFromDB();
                    p_objItemXML.dmlDosage = Convert.ToDecimal(m_objContinueDrug.fltQuantity);
                }
                else { p_objAnaContinueDrugInfo.m_intDrugstatus_int = 1; }

                p_objAnaContinueDrugInfo.m_fltMaxScale = 100;
                p_objAnaContinueDrugInfo.m_fltMinScale = 0;
                p_objAnaContinueDrugInfo.strDescXML = p_objItemXML.m_strGetXML();
                p_objAnaContinueDrugInfo.m_objTag = p_objItemXML;
                p_objAnaContinueDrugInfo.m_intAnaid_int = m_intAnaID;
                // Always goes through the add call, with the picker time as the add date; a result
                // of 0 or less returns and leaves the form open.
                p_lngRes = m_objDomain.m_lngAddAnaConDrugRecord(p_objAnaContinueDrugInfo, m_objCollectSetting, p_objItemXML.strDateTime);

                if (p_lngRes <= 0)
                {
                    return;
                }
                ((frmAnaesthesiaRecord)m_frmPartent).m_mthAddAnaItem(p_objAnaContinueDrugInfo);
                // Remembers the route default for a 局麻药 drug, as after OK.
                if (m_objDrugInfo != null)
                {
                    m_mthGetGiveDrugRouteDefault(m_objDrugInfo.strDrugID);
                }

                ((frmAnaesthesiaRecord)m_frmPartent).m_mthSortListView(ValueObject.enmOperationAnaItem.ContinueDrug);
                ((frmAnaesthesiaRecord)m_frmPartent).m_tbcAnaItem.SelectedIndex = 1;
                // Closes after the parent adds, re-sorts and switches to tab 1.
                this.Close();

            }
        }

        #region 修改操作
        /// <summary>
        /// 修改药品
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_btnModify_Click(object sender, EventArgs e)
        {
         	//验证数据
            if (m_lblDrugName.Text == null || m_lblDrugName.Text.Trim() == "")
            {
                // Validation matches OK: drug label, route, then the visible panel's input.
                clsMessageBox.Show("请选择麻醉用药！");
                m_trvDrugList.Focus();
                return;
            }
            if (string.IsNullOrEmpty(m_cboGiveDrugRoute.Text))
            {
                clsMessageBox.Show("请选择用药途径！");
                m_cboGiveDrugRoute.Focus();
                return;
            }
            if (m_gpbJMY.Visible == true)
            {
                if (null == m_txtQuantityJM.Text || m_txtQuantityJM.Text == "" || Convert.ToDecimal(m_txtQuantityJM.Text) < 0)
                {
                    clsMessageBox.Show("请正确输入药品的剂量！");
                    m_txtQuantityJM.Focus();
                    return;
                }
            }
            else if (m_gpbXRMZY.Visible == true)
            {
                if (null == m_txtChromaXR.Text || m_txtChromaXR.Text == "" || Convert.ToDecimal(m_txtChromaXR.Text) < 0)
                {
                    clsMessageBox.Show("请正确输入药品的浓度！");
                    m_txtChromaXR.Focus();
                    return;
                }
            }
            else
            {
                if (null == m_txtQuantity.Text || m_txtQuantity.Text == "" || Convert.ToDecimal(m_txtQuantity.Text) < 0)
                {
                    clsMessageBox.Show("请正确输入药品的速率！");
                    m_txtQuantity.Focus();
                    return;
                }
                if (m_cboUnit.Text.Trim() == "")
                {
                    clsMessageBox.Show("请选择速率单位！");
                    m_cboUnit.Focus();
                    if (m_cboUnit.GetItemsCount() > 1)
                        m_cboUnit.SelectedIndex = 0;
                    return;
                }
            }
            

            // When the edited entry's tag is an item XML, its name replaces the label text, so a
            // modify never renames the drug.
            ValueObject.clsAnaDrugsItemXML p_objItemXML = m_objGetDrugItemXML();
            ValueObject.clsAnaDrugsItemXML item = m_objContinueDrug.m_objTag as ValueObject.clsAnaDrugsItemXML;
            if (null != item)
            {
                //药品名称修改时保持不变
                p_objItemXML.strItemName = item.strItemName;
            }
            // 录入药品
            long p_lngRes = 0;

            //添加常规药物输入信息
            var p_arlData = new List<object>();
            p_arlData.Add(Convert.ToDateTime(p_objItemXML.strDateTime));
            p_arlData.Add(p_objItemXML.strItemName);
            p_arlData.Add(p_objItemXML.dmlDosage.ToString());
            p_arlData.Add(p_objItemXML.strDosageUnitName);
            p_arlData.Add(p_objItemXML.strItemID);
            p_arlData.Add(p_objItemXML);

            if (m_frmPartent == null) return;

            //调用主窗体用药列表添加用药信息
            if (m_frmPartent.GetType().Name == "frmAnaesthesiaRecord")
            {
                // A new entry object is filled to show in the parent list, while the domain call
                // below modifies the original entry.
                ValueObject.clsAnaContinueDrugInfo p_objAnaContinueDrugInfo = new ValueObject.clsAnaContinueDrugInfo();
                p_objAnaContinueDrugInfo.m_strName = p_objItemXML.strItemName;
                p_objAnaContinueDrugInfo.m_strID = p_objItemXML.strItemID;
                p_objAnaContinueDrugInfo.strUnit = p_objItemXML.strDosageUnitName;
                p_objAnaContinueDrugInfo.strAddDrugDate = m_dtpDate.Value.ToString("yyyy-MM-dd HH:mm:ss");
                if (p_objItemXML.dmlDosage != 0)
                {
                    p_objAnaContinueDrugInfo.fltQuantity = (float)p_objItemXML.dmlDosage;
                }

                if (p_objItemXML.dmlDosage == 0)
                {
                    p_objAnaContinueDrugInfo.m_intDrugstatus_int = 0;

                    jalmeDor.Base.Global.Info.clsGetCurrentTime p_objGetTime = new jalmeDor.Base.Global.Info.clsGetCurrentTime();
                    p_objAnaContinueDrugInfo.m_dtStopDate = p_objGetTime.m_dtmDateTimeNowFromDB();
                    p_objItemXML.dmlDosage = Convert.ToDecimal(m_objContinueDrug.fltQuantity);
                }
                else { p_objAnaContinueDrugInfo.m_intDrugstatus_int = 1; }

                p_objAnaContinueDrugInfo.m_fltMaxScale = 100;
                p_objAnaContinueDrugInfo.m_fltMinScale = 0;
                p_objAnaContinueDrugInfo.strDescXML = p_objItemXML.m_strGetXML();
                p_objAnaContinueDrugInfo.m_objTag = p_objItemXML;
                p_objAnaContinueDrugInfo.m_intAnaid_int = m_intAnaID;
                // Only this path copies the picker time into m_DtmOperateTime.
                p_objAnaContinueDrugInfo.m_DtmOperateTime = m_dtpDate.Value;
                // The domain receives the original m_objContinueDrug; the new values travel in
                // p_arlData.
                p_lngRes = m_objDomain.m_lngModifyDrug(m_objContinueDrug, p_arlData, m_objCollectSetting);
  
                if (p_lngRes <= 0)
                {
                    return;
                }
                // After success, the original's two sequence numbers are copied onto the new
                // object before the parent adds it.
                p_objAnaContinueDrugInfo.m_intDrugseq = m_objContinueDrug.m_intDrugseq;
                p_objAnaContinueDrugInfo.m_intSeq_drug = m_objContinueDrug.m_intSeq_drug;
                ((frmAnaesthesiaRecord)m_frmPartent).m_mthAddAnaItem(p_objAnaContinueDrugInfo);
                if (m_objDrugInfo != null)
                {
                    m_mthGetGiveDrugRouteDefault(m_objDrugInfo.strDrugID);
                }

                ((frmAnaesthesiaRecord)m_frmPartent).m_mthSortListView(ValueObject.enmOperationAnaItem.ContinueDrug);
                ((frmAnaesthesiaRecord)m_frmPartent).m_tbcAnaItem.SelectedIndex = 1;
                // Closes after the parent adds, re-sorts and switches to tab 1.
                this.Close();

            }
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the components container only when disposing is true, then lets the base
            // form release its own resources.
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAnaContinuesDrug));
            this.m_txtQuantity = new System.Windows.Forms.TextBox();
            this.m_lblDrugName = new System.Windows.Forms.Label();
            this.label71 = new System.Windows.Forms.Label();
            this.m_cmdCancel = new PinkieControls.ButtonXP();
            this.m_cmdOK = new PinkieControls.ButtonXP();
            this.m_trvDrugList = new System.Windows.Forms.TreeView();
            this.label1 = new System.Windows.Forms.Label();
            this.m_cmdDelete = new PinkieControls.ButtonXP();
            this.m_gpbQTY = new System.Windows.Forms.GroupBox();
            this.m_cboUnit = new jalmeDor.Base.Control.ctlComboBox();
            this.lblAnaTime = new System.Windows.Forms.Label();
            this.m_gpbXRMZY = new System.Windows.Forms.GroupBox();
            this.m_txtChromaXR = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.m_gpbTitle = new System.Windows.Forms.GroupBox();
            this.m_cboGiveDrugRoute = new jalmeDor.Base.Control.ctlComboBox();
            this.m_lblGiveDrugRoute = new System.Windows.Forms.Label();
            this.m_txtReComendQuantity = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.m_gpbJMY = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.m_txtQuantityJM = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.m_txtChromaJM = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.m_chkMix2 = new System.Windows.Forms.CheckBox();
            this.m_chkMix1 = new System.Windows.Forms.CheckBox();
            this.m_dtpDate = new System.Windows.Forms.DateTimePicker();
            this.m_btnReuse = new PinkieControls.ButtonXP();
            this.m_btnModify = new PinkieControls.ButtonXP();
            this.m_gpbQTY.SuspendLayout();
            this.m_gpbXRMZY.SuspendLayout();
            this.m_gpbTitle.SuspendLayout();
            this.m_gpbJMY.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_txtQuantity
            // 
            this.m_txtQuantity.BackColor = System.Drawing.SystemColors.Info;
            this.m_txtQuantity.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtQuantity.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_txtQuantity.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.m_txtQuantity.Location = new System.Drawing.Point(57, 16);
            this.m_txtQuantity.MaxLength = 8;
            this.m_txtQuantity.Name = "m_txtQuantity";
            this.m_txtQuantity.Size = new System.Drawing.Size(51, 23);
            this.m_txtQuantity.TabIndex = 30;
            this.m_txtQuantity.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtQuantity_KeyDown);
            this.m_txtQuantity.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_txtDrugTimeHour_KeyPress);
            // 
            // m_lblDrugName
            // 
            this.m_lblDrugName.AutoSize = true;
            this.m_lblDrugName.BackColor = System.Drawing.SystemColors.Control;
            this.m_lblDrugName.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_lblDrugName.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_lblDrugName.Location = new System.Drawing.Point(63, 19);
            this.m_lblDrugName.Name = "m_lblDrugName";
            this.m_lblDrugName.Size = new System.Drawing.Size(0, 14);
            this.m_lblDrugName.TabIndex = 29284;
            this.m_lblDrugName.DoubleClick += new System.EventHandler(this.m_lblDrugName_DoubleClick);
            // 
            // label71
            // 
            this.label71.AutoSize = true;
            this.label71.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label71.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label71.Location = new System.Drawing.Point(9, 19);
            this.label71.Name = "label71";
            this.label71.Size = new System.Drawing.Size(42, 14);
            this.label71.TabIndex = 29282;
            this.label71.Text = "速率:";
            // 
            // m_cmdCancel
            // 
            this.m_cmdCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.m_cmdCancel.DefaultScheme = true;
            this.m_cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_cmdCancel.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdCancel.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_cmdCancel.Hint = "";
            this.m_cmdCancel.Location = new System.Drawing.Point(331, 548);
            this.m_cmdCancel.Name = "m_cmdCancel";
            this.m_cmdCancel.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdCancel.Size = new System.Drawing.Size(57, 28);
            this.m_cmdCancel.TabIndex = 70;
            this.m_cmdCancel.Text = "取 消";
            this.m_cmdCancel.Click += new System.EventHandler(this.m_cmdCancel_Click);
            // 
            // m_cmdOK
            // 
            this.m_cmdOK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.m_cmdOK.DefaultScheme = true;
            this.m_cmdOK.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdOK.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdOK.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_cmdOK.Hint = "";
            this.m_cmdOK.Location = new System.Drawing.Point(102, 548);
            this.m_cmdOK.Name = "m_cmdOK";
            this.m_cmdOK.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdOK.Size = new System.Drawing.Size(57, 28);
            this.m_cmdOK.TabIndex = 10;
            this.m_cmdOK.Text = "确 定";
            this.m_cmdOK.Click += new System.EventHandler(this.m_cmdOK_Click);
            // 
            // m_trvDrugList
            // 
            this.m_trvDrugList.BackColor = System.Drawing.SystemColors.Info;
            this.m_trvDrugList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_trvDrugList.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_trvDrugList.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_trvDrugList.HideSelection = false;
            this.m_trvDrugList.ItemHeight = 18;
            this.m_trvDrugList.Location = new System.Drawing.Point(6, 3);
            this.m_trvDrugList.Name = "m_trvDrugList";
            this.m_trvDrugList.Size = new System.Drawing.Size(378, 409);
            this.m_trvDrugList.TabIndex = 300;
            this.m_trvDrugList.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.m_trvDrugList_AfterSelect);
            this.m_trvDrugList.DoubleClick += new System.EventHandler(this.m_trvDrugList_DoubleClick);
            this.m_trvDrugList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_trvDrugList_KeyDown);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label1.Location = new System.Drawing.Point(9, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(42, 14);
            this.label1.TabIndex = 29292;
            this.label1.Text = "药品:";
            // 
            // m_cmdDelete
            // 
            this.m_cmdDelete.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.m_cmdDelete.DefaultScheme = true;
            this.m_cmdDelete.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdDelete.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdDelete.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_cmdDelete.Hint = "";
            this.m_cmdDelete.Location = new System.Drawing.Point(274, 548);
            this.m_cmdDelete.Name = "m_cmdDelete";
            this.m_cmdDelete.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdDelete.Size = new System.Drawing.Size(57, 28);
            this.m_cmdDelete.TabIndex = 60;
            this.m_cmdDelete.Text = "删 除";
            this.m_cmdDelete.Click += new System.EventHandler(this.m_cmdDelete_Click);
            // 
            // m_gpbQTY
            // 
            this.m_gpbQTY.Controls.Add(this.m_cboUnit);
            this.m_gpbQTY.Controls.Add(this.m_txtQuantity);
            this.m_gpbQTY.Controls.Add(this.label71);
            this.m_gpbQTY.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_gpbQTY.Location = new System.Drawing.Point(3, 496);
            this.m_gpbQTY.Name = "m_gpbQTY";
            this.m_gpbQTY.Size = new System.Drawing.Size(378, 46);
            this.m_gpbQTY.TabIndex = 20;
            this.m_gpbQTY.TabStop = false;
            // 
            // m_cboUnit
            // 
            this.m_cboUnit.BackColor = System.Drawing.SystemColors.Control;
            this.m_cboUnit.BorderColor = System.Drawing.SystemColors.WindowText;
            this.m_cboUnit.DropButtonBackColor = System.Drawing.SystemColors.Control;
            this.m_cboUnit.DropButtonCursor = System.Windows.Forms.Cursors.Hand;
            this.m_cboUnit.DropButtonForeColor = System.Drawing.SystemColors.WindowText;
            this.m_cboUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboUnit.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboUnit.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboUnit.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_cboUnit.ListBackColor = System.Drawing.SystemColors.Info;
            this.m_cboUnit.ListForeColor = System.Drawing.SystemColors.WindowText;
            this.m_cboUnit.ListSelectedBackColor = System.Drawing.Color.LightSteelBlue;
            this.m_cboUnit.ListSelectedForeColor = System.Drawing.SystemColors.WindowText;
            this.m_cboUnit.Location = new System.Drawing.Point(126, 16);
            this.m_cboUnit.m_BlnEnableItemEventMenu = false;
            this.m_cboUnit.MaxLength = 32767;
            this.m_cboUnit.Name = "m_cboUnit";
            this.m_cboUnit.SelectedIndex = -1;
            this.m_cboUnit.SelectedItem = null;
            this.m_cboUnit.SelectionStart = 0;
            this.m_cboUnit.Size = new System.Drawing.Size(162, 23);
            this.m_cboUnit.TabIndex = 29297;
            this.m_cboUnit.TextBackColor = System.Drawing.SystemColors.Info;
            this.m_cboUnit.TextForeColor = System.Drawing.SystemColors.WindowText;
            this.m_cboUnit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_cboUnit_KeyDown);
            // 
            // lblAnaTime
            // 
            this.lblAnaTime.AutoSize = true;
            this.lblAnaTime.BackColor = System.Drawing.SystemColors.Control;
            this.lblAnaTime.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblAnaTime.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblAnaTime.Location = new System.Drawing.Point(3, 555);
            this.lblAnaTime.Name = "lblAnaTime";
            this.lblAnaTime.Size = new System.Drawing.Size(42, 14);
            this.lblAnaTime.TabIndex = 29285;
            this.lblAnaTime.Text = "时间:";
            // 
            // m_gpbXRMZY
            // 
            this.m_gpbXRMZY.Controls.Add(this.m_txtChromaXR);
            this.m_gpbXRMZY.Controls.Add(this.label7);
            this.m_gpbXRMZY.Controls.Add(this.label8);
            this.m_gpbXRMZY.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_gpbXRMZY.Location = new System.Drawing.Point(3, 496);
            this.m_gpbXRMZY.Name = "m_gpbXRMZY";
            this.m_gpbXRMZY.Size = new System.Drawing.Size(252, 33);
            this.m_gpbXRMZY.TabIndex = 22;
            this.m_gpbXRMZY.TabStop = false;
            // 
            // m_txtChromaXR
            // 
            this.m_txtChromaXR.BackColor = System.Drawing.SystemColors.Info;
            this.m_txtChromaXR.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtChromaXR.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_txtChromaXR.Location = new System.Drawing.Point(36, 9);
            this.m_txtChromaXR.MaxLength = 8;
            this.m_txtChromaXR.Name = "m_txtChromaXR";
            this.m_txtChromaXR.Size = new System.Drawing.Size(84, 26);
            this.m_txtChromaXR.TabIndex = 29299;
            this.m_txtChromaXR.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtChromaXR_KeyDown);
            this.m_txtChromaXR.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_txtDrugTimeHour_KeyPress);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.SystemColors.Control;
            this.label7.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label7.Location = new System.Drawing.Point(123, 12);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(14, 14);
            this.label7.TabIndex = 29298;
            this.label7.Text = "%";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.SystemColors.Control;
            this.label8.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label8.Location = new System.Drawing.Point(3, 12);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(42, 14);
            this.label8.TabIndex = 29297;
            this.label8.Text = "浓度:";
            // 
            // m_gpbTitle
            // 
            this.m_gpbTitle.Controls.Add(this.m_cboGiveDrugRoute);
            this.m_gpbTitle.Controls.Add(this.m_lblGiveDrugRoute);
            this.m_gpbTitle.Controls.Add(this.m_txtReComendQuantity);
            this.m_gpbTitle.Controls.Add(this.label4);
            this.m_gpbTitle.Controls.Add(this.m_lblDrugName);
            this.m_gpbTitle.Controls.Add(this.label1);
            this.m_gpbTitle.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_gpbTitle.Location = new System.Drawing.Point(6, 418);
            this.m_gpbTitle.Name = "m_gpbTitle";
            this.m_gpbTitle.Size = new System.Drawing.Size(378, 71);
            this.m_gpbTitle.TabIndex = 23;
            this.m_gpbTitle.TabStop = false;
            // 
            // m_cboGiveDrugRoute
            // 
            this.m_cboGiveDrugRoute.BackColor = System.Drawing.SystemColors.Control;
            this.m_cboGiveDrugRoute.BorderColor = System.Drawing.SystemColors.WindowText;
            this.m_cboGiveDrugRoute.DropButtonBackColor = System.Drawing.SystemColors.Control;
            this.m_cboGiveDrugRoute.DropButtonCursor = System.Windows.Forms.Cursors.Hand;
            this.m_cboGiveDrugRoute.DropButtonForeColor = System.Drawing.SystemColors.WindowText;
            this.m_cboGiveDrugRoute.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboGiveDrugRoute.flatFont = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboGiveDrugRoute.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboGiveDrugRoute.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_cboGiveDrugRoute.ListBackColor = System.Drawing.SystemColors.Info;
            this.m_cboGiveDrugRoute.ListForeColor = System.Drawing.SystemColors.WindowText;
            this.m_cboGiveDrugRoute.ListSelectedBackColor = System.Drawing.Color.LightSteelBlue;
            this.m_cboGiveDrugRoute.ListSelectedForeColor = System.Drawing.SystemColors.WindowText;
            this.m_cboGiveDrugRoute.Location = new System.Drawing.Point(206, 41);
            this.m_cboGiveDrugRoute.m_BlnEnableItemEventMenu = true;
            this.m_cboGiveDrugRoute.MaxLength = 32767;
            this.m_cboGiveDrugRoute.Name = "m_cboGiveDrugRoute";
            this.m_cboGiveDrugRoute.SelectedIndex = -1;
            this.m_cboGiveDrugRoute.SelectedItem = null;
            this.m_cboGiveDrugRoute.SelectionStart = 0;
            this.m_cboGiveDrugRoute.Size = new System.Drawing.Size(85, 26);
            this.m_cboGiveDrugRoute.TabIndex = 29296;
            this.m_cboGiveDrugRoute.TextBackColor = System.Drawing.SystemColors.Info;
            this.m_cboGiveDrugRoute.TextForeColor = System.Drawing.SystemColors.WindowText;
            this.m_cboGiveDrugRoute.evtAddItem += new System.EventHandler(this.m_cboGiveDrugRoute_evtAddItem);
            this.m_cboGiveDrugRoute.evtModifyItem += new System.EventHandler(this.m_cboGiveDrugRoute_evtModifyItem);
            this.m_cboGiveDrugRoute.evtDelItem += new System.EventHandler(this.m_cboGiveDrugRoute_evtDelItem);
            // 
            // m_lblGiveDrugRoute
            // 
            this.m_lblGiveDrugRoute.AutoSize = true;
            this.m_lblGiveDrugRoute.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_lblGiveDrugRoute.Location = new System.Drawing.Point(144, 44);
            this.m_lblGiveDrugRoute.Name = "m_lblGiveDrugRoute";
            this.m_lblGiveDrugRoute.Size = new System.Drawing.Size(56, 14);
            this.m_lblGiveDrugRoute.TabIndex = 29295;
            this.m_lblGiveDrugRoute.Text = "途  径:";
            // 
            // m_txtReComendQuantity
            // 
            this.m_txtReComendQuantity.BackColor = System.Drawing.SystemColors.Info;
            this.m_txtReComendQuantity.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtReComendQuantity.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtReComendQuantity.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_txtReComendQuantity.Location = new System.Drawing.Point(51, 41);
            this.m_txtReComendQuantity.MaxLength = 8;
            this.m_txtReComendQuantity.Name = "m_txtReComendQuantity";
            this.m_txtReComendQuantity.ReadOnly = true;
            this.m_txtReComendQuantity.Size = new System.Drawing.Size(87, 23);
            this.m_txtReComendQuantity.TabIndex = 29285;
            this.m_txtReComendQuantity.TabStop = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.SystemColors.Control;
            this.label4.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label4.Location = new System.Drawing.Point(9, 44);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(42, 14);
            this.label4.TabIndex = 29284;
            this.label4.Text = "推荐:";
            // 
            // m_gpbJMY
            // 
            this.m_gpbJMY.Controls.Add(this.label2);
            this.m_gpbJMY.Controls.Add(this.m_txtQuantityJM);
            this.m_gpbJMY.Controls.Add(this.label3);
            this.m_gpbJMY.Controls.Add(this.m_txtChromaJM);
            this.m_gpbJMY.Controls.Add(this.label5);
            this.m_gpbJMY.Controls.Add(this.label6);
            this.m_gpbJMY.Controls.Add(this.m_chkMix2);
            this.m_gpbJMY.Controls.Add(this.m_chkMix1);
            this.m_gpbJMY.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_gpbJMY.Location = new System.Drawing.Point(3, 499);
            this.m_gpbJMY.Name = "m_gpbJMY";
            this.m_gpbJMY.Size = new System.Drawing.Size(252, 30);
            this.m_gpbJMY.TabIndex = 29286;
            this.m_gpbJMY.TabStop = false;
            this.m_gpbJMY.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.SystemColors.Control;
            this.label2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label2.Location = new System.Drawing.Point(231, 12);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(21, 14);
            this.label2.TabIndex = 29299;
            this.label2.Text = "ml";
            // 
            // m_txtQuantityJM
            // 
            this.m_txtQuantityJM.BackColor = System.Drawing.SystemColors.Info;
            this.m_txtQuantityJM.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtQuantityJM.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_txtQuantityJM.Location = new System.Drawing.Point(195, 8);
            this.m_txtQuantityJM.MaxLength = 8;
            this.m_txtQuantityJM.Name = "m_txtQuantityJM";
            this.m_txtQuantityJM.Size = new System.Drawing.Size(33, 26);
            this.m_txtQuantityJM.TabIndex = 29297;
            this.m_txtQuantityJM.TextChanged += new System.EventHandler(this.m_txtQuantityJM_TextChanged);
            this.m_txtQuantityJM.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtQuantityJM_KeyDown);
            this.m_txtQuantityJM.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_txtDrugTimeHour_KeyPress);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(162, 11);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(42, 14);
            this.label3.TabIndex = 29298;
            this.label3.Text = "剂量:";
            // 
            // m_txtChromaJM
            // 
            this.m_txtChromaJM.BackColor = System.Drawing.SystemColors.Info;
            this.m_txtChromaJM.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtChromaJM.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_txtChromaJM.Location = new System.Drawing.Point(126, 8);
            this.m_txtChromaJM.MaxLength = 8;
            this.m_txtChromaJM.Name = "m_txtChromaJM";
            this.m_txtChromaJM.Size = new System.Drawing.Size(27, 26);
            this.m_txtChromaJM.TabIndex = 29296;
            this.m_txtChromaJM.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtChromaJM_KeyDown);
            this.m_txtChromaJM.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_txtDrugTimeHour_KeyPress);
            this.m_txtChromaJM.KeyUp += new System.Windows.Forms.KeyEventHandler(this.m_txtChromaJM_KeyUp);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.SystemColors.Control;
            this.label5.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label5.Location = new System.Drawing.Point(153, 11);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(14, 14);
            this.label5.TabIndex = 29295;
            this.label5.Text = "%";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.SystemColors.Control;
            this.label6.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label6.Location = new System.Drawing.Point(93, 11);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(42, 14);
            this.label6.TabIndex = 29289;
            this.label6.Text = "浓度:";
            // 
            // m_chkMix2
            // 
            this.m_chkMix2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkMix2.Location = new System.Drawing.Point(48, 9);
            this.m_chkMix2.Name = "m_chkMix2";
            this.m_chkMix2.Size = new System.Drawing.Size(48, 18);
            this.m_chkMix2.TabIndex = 40;
            this.m_chkMix2.Text = "复合2";
            this.m_chkMix2.CheckedChanged += new System.EventHandler(this.m_chkMix2_CheckedChanged);
            // 
            // m_chkMix1
            // 
            this.m_chkMix1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkMix1.Location = new System.Drawing.Point(3, 9);
            this.m_chkMix1.Name = "m_chkMix1";
            this.m_chkMix1.Size = new System.Drawing.Size(48, 18);
            this.m_chkMix1.TabIndex = 30;
            this.m_chkMix1.Text = "复合1";
            this.m_chkMix1.CheckedChanged += new System.EventHandler(this.m_chkMix1_CheckedChanged);
            // 
            // m_dtpDate
            // 
            this.m_dtpDate.CalendarFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtpDate.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtpDate.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.m_dtpDate.Location = new System.Drawing.Point(42, 551);
            this.m_dtpDate.Name = "m_dtpDate";
            this.m_dtpDate.Size = new System.Drawing.Size(60, 23);
            this.m_dtpDate.TabIndex = 29287;
            // 
            // m_btnReuse
            // 
            this.m_btnReuse.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.m_btnReuse.DefaultScheme = true;
            this.m_btnReuse.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_btnReuse.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_btnReuse.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_btnReuse.Hint = "";
            this.m_btnReuse.Location = new System.Drawing.Point(159, 548);
            this.m_btnReuse.Name = "m_btnReuse";
            this.m_btnReuse.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_btnReuse.Size = new System.Drawing.Size(57, 28);
            this.m_btnReuse.TabIndex = 29288;
            this.m_btnReuse.Text = "复 用";
            this.m_btnReuse.Click += new System.EventHandler(this.m_btnReuse_Click);
            // 
            // m_btnModify
            // 
            this.m_btnModify.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.m_btnModify.DefaultScheme = true;
            this.m_btnModify.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_btnModify.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_btnModify.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_btnModify.Hint = "";
            this.m_btnModify.Location = new System.Drawing.Point(216, 548);
            this.m_btnModify.Name = "m_btnModify";
            this.m_btnModify.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_btnModify.Size = new System.Drawing.Size(57, 28);
            this.m_btnModify.TabIndex = 29289;
            this.m_btnModify.Text = "修改";
            this.m_btnModify.Click += new System.EventHandler(this.m_btnModify_Click);
            // 
            // frmAnaContinuesDrug
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(389, 591);
            this.Controls.Add(this.m_btnModify);
            this.Controls.Add(this.m_btnReuse);
            this.Controls.Add(this.m_dtpDate);
            this.Controls.Add(this.m_gpbTitle);
            this.Controls.Add(this.m_trvDrugList);
            this.Controls.Add(this.m_cmdCancel);
            this.Controls.Add(this.m_cmdDelete);
            this.Controls.Add(this.m_cmdOK);
            this.Controls.Add(this.lblAnaTime);
            this.Controls.Add(this.m_gpbQTY);
            this.Controls.Add(this.m_gpbXRMZY);
            this.Controls.Add(this.m_gpbJMY);
            this.ForeColor = System.Drawing.SystemColors.WindowText;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmAnaContinuesDrug";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "术中连续用药";
            this.TopMost = true;
            this.Activated += new System.EventHandler(this.frmAnaContinuesDrug_Activated);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.frmAnaContinuesDrug_Closing);
            this.Load += new System.EventHandler(this.frmAnaContinuesDrug_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmAnaContinuesDrug_KeyDown);
            this.m_gpbQTY.ResumeLayout(false);
            this.m_gpbQTY.PerformLayout();
            this.m_gpbXRMZY.ResumeLayout(false);
            this.m_gpbXRMZY.PerformLayout();
            this.m_gpbTitle.ResumeLayout(false);
            this.m_gpbTitle.PerformLayout();
            this.m_gpbJMY.ResumeLayout(false);
            this.m_gpbJMY.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
