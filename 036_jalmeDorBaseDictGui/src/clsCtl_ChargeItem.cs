/*
 * Drives the charge-item maintenance form: it loads lookup lists into the form's combo boxes,
 * searches items through clsDcl_ChargeItem and binds the result to dgvItems, copies the selected
 * row into the edit controls, and turns those controls back into value objects for add, update,
 * delete, category change and Excel import and export. Set_GUI_Apperance must run before any other
 * method, because every other method reads m_objViewer. Two tables are shared: dtBaseInfo is the
 * grid's data source from the last search, and dt caches full detail rows keyed by itemid_chr,
 * filled on demand by m_mthDataGridCellChange and refreshed after saves. btSave.Tag holds the id
 * of the item being edited; null means the next save inserts a new item.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Data;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Gui;
using jalmeDor.Base.DCL.Dict;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.DCL.InterFaceDcl;
using jalmeDor.Base.Global.Data;

namespace jalmeDor.Base.Dict.Gui
{
    /// <summary>
    /// 基础收费项目维护的Controller类。
    /// </summary>
    public class clsCtl_ChargeItem : clsController_Base
    {
        /// <summary>
        /// Service object created in the constructor; every data call in this class goes through
        /// it, and most calls pass m_ctlHjalririaSelected.SelectedHjalririaId as the last argument
        /// so results are scoped to that selection.
        /// </summary>
        private clsDcl_ChargeItem objSvc;							//声明Service对象
        /// <summary>
        /// Cache of full detail rows, one per itemid_chr, read by m_mthDataGridCellChange,
        /// m_mthGetData and m_mthUpdateDataTable. It can hold only the items viewed so far, or
        /// every item of the current search after m_mthFillDataTable replaces it.
        /// </summary>
        internal DataTable dt;	//声明存放数据结果集的DataTable
        /// <summary>
        /// Result of the last search in m_mthFindChargeItem, bound as dgvItems.DataSource. Delete
        /// and single category change remove rows from it by the grid's current row index, so its
        /// row order has to match the grid's.
        /// </summary>
        internal DataTable dtBaseInfo;	//声明存放数据结果集的DataTable
        /// <summary>
        /// Insurance type rows loaded by m_mthFillCARETYPE; reused by
        /// m_cmbFind_SelectedIndexChanged to offer the types as search choices, so it must be
        /// loaded before the find combo reaches index 7 or 8.
        /// </summary>
        internal DataTable dtCARETYPE;	//声明存放数据结果集的DataTable
        public frmChargeItem m_objViewer;                                    //用来引用frmChargeItem类
        /// <summary>
        /// Counts exports so each call to m_mthOutExcel names its table differently: Table1, then
        /// Table2, and so on for the life of this controller.
        /// </summary>
        private int intCount = 0;
        private object List;
        /// <summary>
        /// 创建一个clsCtl_ChargeItem类的新实例，并初始化该实例。
        /// </summary>
        public clsCtl_ChargeItem()
		{
            // Only the service is created here; m_objViewer stays null until Set_GUI_Apperance
            // attaches the form.
            objSvc = new clsDcl_ChargeItem();
		}

         /// <summary>
        /// 设置界面上各个控件的显示格式,如DataGrid的Style,Label的BackColor,TextBox的BorderStyle等等。
        /// </summary>
        /// <param name="frmMDI_Child_Base_in">界面窗体对象。</param>
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The cast throws InvalidCastException unless the form passed in is a frmChargeItem;
            // every other method depends on this reference being set.
            m_objViewer = (frmChargeItem)frmMDI_Child_Base_in;
        }
        #region 界面初始化加载方法
        /// <summary>
        /// 界面服务器加载初始化
        /// </summary>
        public void m_mthFormLoad()
        {
            // Lookup lists are filled before default selections are set, because m_mthSelectItem
            // and the fixed indices below need items in the combos to select.
            m_objViewer.m_cboMedItemType.SelectedIndex = 0;
            m_mthFillCat();
            m_mthFillAll();
            m_mthFillCARETYPE();
            m_mthSelectItem(m_objViewer.m_cmbCoustomPrice);
            m_mthSelectItem(m_objViewer.m_cmbOPUseUint);
            m_mthSelectItem(m_objViewer.m_cmbIPUseUint);
            m_mthSelectItem(m_objViewer.m_cmbCoustomPrice);
            m_mthSelectItem(m_objViewer.m_cboApplyType);
            m_mthSelectItem(m_objViewer.m_cmbIsExpensive);
            // Fixed defaults: m_cboKeepUse index 1 is the same default m_Clear restores, and
            // m_cmbFind index 2 maps to the ITEMCODE_VCHR column in
            // m_cmbFind_SelectedIndexChanged.
            m_objViewer.m_cmbIsInDocAdv.SelectedIndex = 1;
            m_objViewer.m_cboKeepUse.SelectedIndex = 1;
            m_objViewer.m_cmbFind.SelectedIndex = 2;
            m_mthSelectItem(m_objViewer.cmbExternCtrl);
        }
        /// <summary>
        /// 选择下拉框第一项
        /// </summary>
        /// <param name="cb"></param>
        private void m_mthSelectItem(ComboBox cb)
        {
            // Setting SelectedIndex to 0 on an empty ComboBox throws ArgumentOutOfRangeException,
            // so an empty list is left without a selection.
            if (cb.Items.Count > 0)
            {
                cb.SelectedIndex = 0;
            }
        }
        /// <summary>
        /// 加载费用类别
        /// </summary>
        private void m_mthFillCARETYPE()
        {
            // Both insurance combos are rebuilt only when the service returns a positive result
            // and a table; otherwise they keep whatever items they had.
            if (objSvc.m_getZALRANEXTYPE(out dtCARETYPE,m_objViewer.m_ctlHjalririaSelected.SelectedHjalririaId) > 0)
            {
                if (dtCARETYPE != null)
                {
                    m_objViewer.COBINSURANCETYPE.Items.Clear();
                    m_objViewer.cboInpInsuranceType.Items.Clear();
                    // A blank first entry lets an item with no insurance type be shown and saved
                    // as blank; m_mthGetText picks index 1 to skip it and take the first real
                    // type.
                    m_objViewer.COBINSURANCETYPE.Item.Add("", "");
                    m_objViewer.cboInpInsuranceType.Item.Add("", "");
                    string strName = string.Empty;
                    string strID = string.Empty;
                    for (int i = 0; i < dtCARETYPE.Rows.Count; i++)
                    {

                        // Each row adds TYPENAME_VCHR as the display text and TYPEID_CHR as the
                        // key, and m_mthDataGridCellChange later selects by that key through
                        // FindKey.
                        DataRow dr = dtCARETYPE.Rows[i];
                        strName = dr["TYPENAME_VCHR"].ToString();
                        strID = dr["TYPEID_CHR"].ToString();
                        m_objViewer.COBINSURANCETYPE.Item.Add(strName, strID);
                        m_objViewer.cboInpInsuranceType.Item.Add(strName, strID);
                    }
                }
            }
        }
        /// <summary>
        /// 加载类别
        /// </summary>
        private void m_mthFillCat()
        {
            // m_cmbType2 receives every category and is the target list for m_mthChangeCat, while
            // m_cmbType is filtered by the form's strPopedom when that string is not empty.
            clsBaseCharegeItemCat_VO[] objResultValue;
            long lngRes = objSvc.m_mthFindCat(out objResultValue,m_objViewer.m_ctlHjalririaSelected.SelectedHjalririaId);
            m_objViewer.m_cmbType.Items.Clear();
            m_objViewer.m_cmbType2.Items.Clear();
            if (lngRes > 0 && objResultValue != null)
            {
                for (int i = 0; i < objResultValue.Length; i++)
                {
                    m_objViewer.m_cmbType2.Item.Add(objResultValue[i].m_strItemCatName, objResultValue[i].m_strItemCatID);
                    // An empty strPopedom means no restriction, so every category is offered for
                    // searching.
                    if (m_objViewer.strPopedom == "")
                    {
                        m_objViewer.m_cmbType.Item.Add(objResultValue[i].m_strItemCatName, objResultValue[i].m_strItemCatID);
                    }
                    else
                    {
                        // Only categories whose trimmed id appears in strPopedom are added; see
                        // m_mthAddPopedom for how the list is matched.
                        if (m_mthAddPopedom(objResultValue[i].m_strItemCatID.Trim()))
                        {
                            m_objViewer.Name = m_objViewer.Name + i.ToString();
                            m_objViewer.m_cmbType.Item.Add(objResultValue[i].m_strItemCatName, objResultValue[i].m_strItemCatID);
                        }

                    }
                }
                // The "全部" entry with value "-1" is appended last and only when categories were
                // returned; m_mthFindChargeItem reads "-1" as a search over every category in the
                // list.
                m_objViewer.m_cmbType.Item.Add("全部", "-1");
            }
            if (m_objViewer.m_cmbType.Items.Count > 0)
            {
                m_objViewer.m_cmbType.SelectedIndex = 0;
                // m_mthDataGridCellChange reads CurrentRow without a null check, so it is called
                // only when the grid already has a current row.
                if (m_objViewer.dgvItems.CurrentRow != null)
                {
                    m_mthDataGridCellChange();
                }
                if (m_objViewer.m_cmbType2.Items.Count > 0)
                {
                    m_objViewer.m_cmbType2.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// strPopedom is a '*'-separated list of category ids. Example: "01*05" with strCatID "05"
        /// splits into "01" and "05"; the second matches after trimming, so the result is true.
        /// Empty pieces from a leading or trailing '*' never equal a non-empty id.
        /// </summary>
        private Boolean m_mthAddPopedom(string strCatID)
        {
            Boolean blnValue = false;
            string[] strTime = m_objViewer.strPopedom.Split('*');
            foreach (string strItem in strTime)
            {
                if (strItem.Trim() == strCatID)
                {
                    blnValue = true;
                    break;
                }
            }
            return blnValue;
        }
        #endregion

        #region 事件方法
        /// <summary>
        /// 快速查找按钮“检索”事件。
        /// </summary>
        public void m_mthFindChargeItem(string strCatID, string strType, string strContent)
        {
            // The category handler is detached so the list and grid changes made during the search
            // do not fire it again; it is re-attached at the end of this method.
            m_objViewer.m_cmbType.SelectedIndexChanged -= new System.EventHandler(m_objViewer.m_cmbType_SelectedIndexChanged);
            // An empty cached dt is disposed and reset to null, so m_mthDataGridCellChange
            // rebuilds it from the schema of the first item it fetches.
            if (dt != null && dt.Rows.Count < 1)
            {
                dt.Dispose();
                dt = null;
            }
            // Capacity is set to the number of category entries, the most the list can hold when
            // every category is searched.
            List<string> listSearch = new List<string>(m_objViewer.m_cmbType .Items .Count );
            if (strCatID != "-1")
            {
                listSearch.Add(strCatID);
            }
            else
            {
                string strTmpCatid = "";
                // For "-1" every value held by m_cmbType is collected, so an all-category search
                // still covers only the categories strPopedom allowed into that combo.
                for (int i = 0; i < m_objViewer.m_cmbType.Item.sValue.Count; i++)
                {
                    strTmpCatid = m_objViewer.m_cmbType.Item.sValue[i].ToString();
                    listSearch.Add(strTmpCatid);
                }
            }
            listSearch.TrimExcess();

            // The search text is upper-cased before it is sent, and chkStop's state is passed as
            // the first argument. dtBaseInfo is renamed right after the call, so the service has
            // to return a table even on failure.
            long lngRes = objSvc.m_mthFindBaseChargeItem(m_objViewer.chkStop.Checked, listSearch, strType, strContent.ToUpper(), out dtBaseInfo,m_objViewer.m_ctlHjalririaSelected.SelectedHjalririaId);
            dtBaseInfo.TableName = "dt";
            if (lngRes > 0)
            {
                // The grid is rebound only on a positive result; otherwise it keeps its previous
                // data source.
                m_objViewer.dgvItems.DataSource = dtBaseInfo;
            }
            // A non-empty result selects and displays the first row; an empty one clears every
            // edit field through m_Clear.
            if (dtBaseInfo.Rows.Count > 0)
            {
                m_objViewer.dgvItems.Rows[0].Selected = true;

                m_mthDataGridCellChange();
            }
            else
            {
                m_Clear();
            }
            m_objViewer.m_cmbType.SelectedIndexChanged += new System.EventHandler(m_objViewer.m_cmbType_SelectedIndexChanged);
        }


        /// <summary>
        /// 根据条件类别加载内容
        /// </summary>
        public void m_cmbFind_SelectedIndexChanged()
        {
            // The Tag stores the column name searched for the chosen index, so the case order must
            // match the item order of m_cmbFind. Cases 7 and 8 also fill m_txtFind with the
            // insurance types from dtCARETYPE, so the user picks a type instead of typing one.
            m_objViewer.m_txtFind.Items.Clear();
            int intSelect = m_objViewer.m_cmbFind.SelectedIndex;
            switch (intSelect)
            {
                case 0:
                    m_objViewer.m_cmbFind.Tag = "ITEMID_CHR";
                    break;
                case 1:
                    m_objViewer.m_cmbFind.Tag = "ITEMNAME_VCHR";
                    break;
                case 2:
                    m_objViewer.m_cmbFind.Tag = "ITEMCODE_VCHR";
                    break;
                case 3:
                    m_objViewer.m_cmbFind.Tag = "ITEMPYCODE_CHR";
                    break;
                case 4:
                    m_objViewer.m_cmbFind.Tag = "ITEMWBCODE_CHR";
                    break;
                case 5:
                    m_objViewer.m_cmbFind.Tag = "ITEMENGNAME_VCHR";
                    break;
                case 6:
                    m_objViewer.m_cmbFind.Tag = "itemopcode_chr";
                    break;
                case 7:
                    m_objViewer.m_cmbFind.Tag = "INSURANCETYPE_VCHR";
                    // Each insurance type becomes a ComboBoxItem whose Value is the type id, so
                    // the search runs against the stored id and not the display name.
                    foreach (DataRow dr in dtCARETYPE.Rows)
                    {
                        ComboBoxItem objItem = new ComboBoxItem();
                        objItem.Text = dr["TYPENAME_VCHR"].ToString();
                        objItem.Value = dr["typeid_chr"].ToString();
                        m_objViewer.m_txtFind.Items.Add(objItem);
                    }
                    break;
                case 8:
                    m_objViewer.m_cmbFind.Tag = "INPINSURANCETYPE_VCHR";
                    foreach (DataRow dr in dtCARETYPE.Rows)
                    {
                        ComboBoxItem objItem = new ComboBoxItem();
                        objItem.Text = dr["TYPENAME_VCHR"].ToString();
                        objItem.Value = dr["typeid_chr"].ToString();
                        m_objViewer.m_txtFind.Items.Add(objItem);
                    }
                    break;
                default:
                    break;
            }
            // Focus moves to the search box so the user can enter or pick a value at once.
            m_objViewer.m_txtFind.Select();
        }

        #region 辅助查询项目方法

        /// <summary>
        /// 加载各下拉菜单项
        /// </summary>
        private void m_mthFillAll()
        {
            // Unit lists and apply types are loaded here; categories and insurance types have
            // their own loaders called from m_mthFormLoad.
            m_FillUnit();
            m_FillApplyType();
        }
        /// <summary>
        /// 加载计量单位
        /// </summary>
        private void m_FillUnit()
        {
            // One unit list fills the four unit combos: base, dosage, outpatient and inpatient.
            // The combos are not cleared first; the method runs once, from m_mthFormLoad.
            clsBaseUnit_VO[] objResultValue;
            long lngRes = objSvc.m_mthGetUnit(out objResultValue, m_objViewer.m_ctlHjalririaSelected.SelectedHjalririaId);
            // objResultValue.Length is read only after a positive result, through short-circuit
            // evaluation of the condition.
            if (lngRes > 0 && objResultValue.Length > 0)
            {
                for (int i = 0; i < objResultValue.Length; i++)
                {
                    m_objViewer.m_cboUnit.Item.Add(objResultValue[i].m_strUnitName, objResultValue[i].m_strUnitID);
                    m_objViewer.m_cboDosUnit.Item.Add(objResultValue[i].m_strUnitName, objResultValue[i].m_strUnitID);
                    m_objViewer.m_cboOPUnit.Item.Add(objResultValue[i].m_strUnitName, objResultValue[i].m_strUnitID);
                    m_objViewer.m_cboIPUnit.Item.Add(objResultValue[i].m_strUnitName, objResultValue[i].m_strUnitID);
                }
            }
        }
        /// <summary>
        /// 加载检查类型
        /// </summary>
        private void m_FillApplyType()
        {
            // This local dt hides the cached field of the same name; the apply types never enter
            // the cache.
            DataTable dt;
            long lngRes = objSvc.m_mthFindApplyType(out dt, "",  m_objViewer.m_ctlHjalririaSelected.SelectedHjalririaId);
            // A blank entry keyed "-1" comes first; m_mthGetPartInfo loads check parts only when
            // SelectedIndex > 0, so this blank means no apply type.
            m_objViewer.m_cboApplyType.Item.Add("", "-1");
            if (lngRes > 0 && dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    m_objViewer.m_cboApplyType.Item.Add(dt.Rows[i]["TYPETEXT"].ToString().Trim(), dt.Rows[i]["TYPEID"].ToString().Trim());
                }
            }
        }
        #region 辅助查询
        /// <summary>
        /// 根据条件查找默认频率
        /// </summary>
        /// <param name="m_strFindText">所需查找数据条件</param>
        /// <returns>-1：未找到数据;1:找到数据;</returns>
        public int m_mthFindDefaultFreq(string m_strFindText)
        {
            // Returns 1 after filling lsvDefaultFreq with id, user code and name columns;
            // m_mthFillDefaultFreq then reads the id from column 0 and the name from sub item 2.
            // With no match it clears the text box, warns, refocuses and returns -1.
            DataTable m_DT = new DataTable();
            if (this.objSvc.m_mthFindRecipeFreq(m_strFindText, out  m_DT, this.m_objViewer.m_ctlHjalririaSelected.SelectedHjalririaId ) > 0 && m_DT.Rows.Count > 0)
            {
                this.m_objViewer.lsvDefaultFreq.Items.Clear();
                for (int i = 0; i < m_DT.Rows.Count; i++)
                {
                    ListViewItem li = new ListViewItem(m_DT.Rows[i]["freqid_chr"].ToString().Trim());
                    li.SubItems.Add(m_DT.Rows[i]["usercode_chr"].ToString().Trim());
                    li.SubItems.Add(m_DT.Rows[i]["freqname_chr"].ToString().Trim());
                    this.m_objViewer.lsvDefaultFreq.Items.Add(li);
                }
                return 1;
            }
            else
            {
                this.m_objViewer.m_txtDefaultFreq.Text = "";
                MessageBox.Show(this.m_objViewer, "找不到相应的默认频率！", "尚医云系统温馨提示:", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                this.m_objViewer.m_txtDefaultFreq.Focus();
                return -1;
            }
        }

        /// <summary>
        /// Three outcomes: exactly one match is filled straight into m_txtExeType and returns 0;
        /// several matches fill m_lsvExeType for the user to choose and return 1; none clears the
        /// box, warns and returns -1.
        /// </summary>
        public int m_mthFindExeType(string m_strFindText)
        {
            DataTable m_DT = new DataTable();
            if (this.objSvc.m_mthFindExeType(m_strFindText,  out  m_DT, this.m_objViewer.m_ctlHjalririaSelected.SelectedHjalririaId) > 0 && m_DT.Rows.Count > 0)
            {
                if (m_DT.Rows.Count == 1)
                {
                    m_objViewer.m_txtExeType.Text = m_DT.Rows[0]["ordercatename_vchr"].ToString().Trim();
                    m_objViewer.m_txtExeType.Tag = m_DT.Rows[0]["ORDERCATEID_CHR"].ToString().Trim();
                    // A single match needs no list choice, so a TAB keystroke is sent to move
                    // focus on to the next control.
                    SendKeys.Send("{TAB}");
                    return 0;
                }
                else
                {
                    this.m_objViewer.m_lsvExeType.Items.Clear();
                    for (int i = 0; i < m_DT.Rows.Count; i++)
                    {
                        ListViewItem li = new ListViewItem(m_DT.Rows[i]["ORDERCATEID_CHR"].ToString().Trim());
                        li.SubItems.Add(m_DT.Rows[i]["ordercatename_vchr"].ToString().Trim());
                        this.m_objViewer.m_lsvExeType.Items.Add(li);
                    }
                    return 1;
                }
            }
            else
            {
                this.m_objViewer.m_txtExeType.Text = "";
                MessageBox.Show(this.m_objViewer, "找不到相应的执行分类！", "尚医云系统温馨提示:", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                this.m_objViewer.m_txtExeType.Focus();
                return -1;
            }
        }
        /// <summary>
        /// 根据条件查找医嘱类型
        /// </summary>
        /// <param name="m_strFindText">所需查找数据条件</param>
        /// <returns>-1：未找到数据;1:找到数据;</returns>
        public int m_mthFindOrderCateType(string m_strFindText)
        {
            // Returns 1 after filling m_lsvOrderType with id and name columns, which
            // m_mthFillOrderCateType reads back; returns -1 after clearing and warning when
            // nothing matches.
            DataTable m_DT = new DataTable();
            if (this.objSvc.m_mthFindOrderType(m_strFindText, out  m_DT, this.m_objViewer.m_ctlHjalririaSelected.SelectedHjalririaId) > 0 && m_DT.Rows.Count > 0)
            {
                this.m_objViewer.m_lsvOrderType.Items.Clear();
                for (int i = 0; i < m_DT.Rows.Count; i++)
                {
                    ListViewItem li = new ListViewItem(m_DT.Rows[i]["ordercateid_chr"].ToString().Trim());
                    li.SubItems.Add(m_DT.Rows[i]["name_chr"].ToString().Trim());
                    this.m_objViewer.m_lsvOrderType.Items.Add(li);
                }
                return 1;
            }
            else
            {
                this.m_objViewer.m_txtOrderCateType.Text = "";
                MessageBox.Show(this.m_objViewer, "找不到相应的医嘱类型！", "尚医云系统温馨提示:", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                this.m_objViewer.m_txtOrderCateType.Focus();
                return -1;
            }
        }
        /// <summary>
        /// 根据条件查找用法
        /// </summary>
        /// <param name="m_strUsage">所需查找数据条件</param>
        /// <returns>-1：未找到数据;1:找到数据;</returns>
        public int m_mthFindUsage(string m_strUsage)
        {
            clsBaseUsageType_VO[] m_objUsageValue;
            // Fills lsvUsage with five columns in the order id, code, WB code, PY code and name;
            // m_mthFillUsage reads the id from column 0 and the name from sub item 4, so the two
            // must keep the same column order.
            if (this.objSvc.m_mthGetUsage(out m_objUsageValue, m_strUsage, this.m_objViewer.m_ctlHjalririaSelected.SelectedHjalririaId) > 0 && m_objUsageValue.Length > 0)
            {
                this.m_objViewer.lsvUsage.Items.Clear();
                for (int i = 0; i < m_objUsageValue.Length; i++)
                {
                    ListViewItem li = new ListViewItem(m_objUsageValue[i].m_strUsageID.ToString().Trim());
                    li.SubItems.Add(m_objUsageValue[i].m_strUsageCode.ToString().Trim());
                    li.SubItems.Add(m_objUsageValue[i].m_strUsageWBCODE.ToString().Trim());
                    li.SubItems.Add(m_objUsageValue[i].m_strUsagePYCODE.ToString().Trim());
                    li.SubItems.Add(m_objUsageValue[i].m_strUsageName.ToString().Trim());
                    this.m_objViewer.lsvUsage.Items.Add(li);    
                }
                return 1;

            }
            else
            {
                this.m_objViewer.txtUsage.Text = "";
                // Unlike the other lookups this message box is shown without the form as owner.
                MessageBox.Show("找不到该用法！", "尚医云系统温馨提示:", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                this.m_objViewer.txtUsage.Focus();
                return -1;
            }
        }
        #endregion
        #region 选择数据填充组
        /// <summary>
        /// 根据条件查找执行分类，选择数据后进行填充
        /// </summary>
        public void m_mthFillExeType()
        {
            // Requires a selected item in m_lsvExeType; SelectedItems[0] throws when nothing is
            // selected. The Tag gets the id and the Text the name, and focus moves along the entry
            // chain to the order type box.
            m_objViewer.m_txtExeType.Tag = m_objViewer.m_lsvExeType.SelectedItems[0].Text.Trim();
            m_objViewer.m_txtExeType.Text = m_objViewer.m_lsvExeType.SelectedItems[0].SubItems[1].Text.Trim();
            m_objViewer.m_txtOrderCateType.Focus();
        }
        /// <summary>
        /// 根据条件查找医嘱类型，选择数据后进行填充
        /// </summary>
        public void m_mthFillOrderCateType()
        {
            // The id goes to the Tag, which m_mthGetData saves as m_strOrderCateID; the name is
            // for display. Focus moves on to m_cboKeepUse.
            m_objViewer.m_txtOrderCateType.Tag = m_objViewer.m_lsvOrderType.SelectedItems[0].Text.Trim();
            m_objViewer.m_txtOrderCateType.Text = m_objViewer.m_lsvOrderType.SelectedItems[0].SubItems[1].Text.Trim();
            m_objViewer.m_cboKeepUse.Focus();
        }
        /// <summary>
        /// 根据条件查找默认频率，选择数据后进行填充
        /// </summary>
        public void m_mthFillDefaultFreq()
        {
            // The frequency id goes to the Tag and the name from sub item 2 to the Text; m_mthSave
            // refuses to save while this Tag is null.
            this.m_objViewer.m_txtDefaultFreq.Tag = m_objViewer.lsvDefaultFreq.SelectedItems[0].Text.Trim();
            m_objViewer.m_txtDefaultFreq.Text = m_objViewer.lsvDefaultFreq.SelectedItems[0].SubItems[2].Text.Trim();
            m_objViewer.m_cmbIsExpensive.Focus();
        }
        /// <summary>
        /// 根据条件查找用法，选择数据后进行填充
        /// </summary>
        public void m_mthFillUsage()
        {
            // The usage id goes to the Tag and the name from sub item 4 to the Text; m_mthGetData
            // saves the Tag as the usage id.
            m_objViewer.txtUsage.Tag = m_objViewer.lsvUsage.SelectedItems[0].Text.Trim();
            m_objViewer.txtUsage.Text = m_objViewer.lsvUsage.SelectedItems[0].SubItems[4].Text.Trim();
            m_objViewer.m_cboUnit.Focus();
        }
        /// <summary>
        /// 根据条件查找用法，清空选择数据后进行填充
        /// </summary>
        public void m_mthFillSpace()
        {
            // Clears both the usage Tag and Text, so the usage counts as not chosen and m_mthSave
            // will refuse to save until one is picked.
            m_objViewer.txtUsage.Tag = "";
            m_objViewer.txtUsage.Text = "";
            m_objViewer.m_cboOPUnit.Focus();
        }
        /// <summary>
        /// 点击界面清空按钮
        /// </summary>
        public void m_Clear()
        {
            // Resets every edit control to empty or its default index. btSave.Tag is left
            // untouched; m_mthAddNew and m_mthDeleteChargeItem set it to null themselves when they
            // need a new-item state.
            m_objViewer.COBINSURANCETYPE.Clear();
            m_objViewer.m_cboDosUnit.Clear();
            m_objViewer.m_txtIPCal.Clear();
            m_objViewer.m_txtIPInvoice.Clear();
            m_objViewer.m_cboIPUnit.Clear();
            m_objViewer.m_txtOPCal.Clear();
            m_objViewer.m_txtOPInvoice.Clear();
            m_objViewer.m_cboOPUnit.Clear();
            m_objViewer.m_cboUnit.Clear();
            m_objViewer.m_txtDosage.Clear();
            m_objViewer.m_txtName.Clear();
            m_objViewer.m_txtNo.Clear();
            m_objViewer.m_txtPrice.Clear();
            m_objViewer.m_txtPY.Clear();
            m_objViewer.m_txtSourName.Clear();
            m_objViewer.m_txtSpec.Clear();
            m_objViewer.m_txtWB.Clear();
            m_objViewer.m_txtchargeNO.Clear();
            m_objViewer.m_txtFind.Text = "";
            m_objViewer.m_txtInsuranceID.Clear();
            m_objViewer.m_txtPacQ.Clear();
            m_objViewer.m_txtTradePrice.Clear();
            m_objViewer.txtEnglishName.Clear();
            m_objViewer.txtCommName.Clear();
            // Cleared to no selection first, then moved to index 0 below when the combo has items.
            m_objViewer.m_cmbSelf.SelectedIndex = -1;
            m_objViewer.cboInpInsuranceType.Clear();
            m_objViewer.m_txtProductsRegNo.Clear();
            m_objViewer.m_txtProducer.Clear();
            if (m_objViewer.cmbIsStop.Items.Count > 0)
            {
                m_objViewer.cmbIsStop.SelectedIndex = 0;
            }
            m_objViewer.txtProduceing.Clear();
            if (m_objViewer.m_cmbIPUseUint.Items.Count > 0)
            {
                m_objViewer.m_cmbIPUseUint.SelectedIndex = 0;
            }
            if (m_objViewer.m_cmbSelf.Items.Count > 0)
            {
                m_objViewer.m_cmbSelf.SelectedIndex = 0;
            }
            m_objViewer.m_cboKeepUse.SelectedIndex = 1;
            // Setting the Tags to null matters: m_mthSave checks the frequency and usage Tags, not
            // only the Text, so these must be picked again from their lookup lists.
            m_objViewer.m_txtDefaultFreq.Tag = null;
            m_objViewer.m_txtDefaultFreq.Text = "";
            m_objViewer.txtUsage.Tag = null;
            m_objViewer.txtUsage.Text = "";
            m_objViewer.m_txtOrderCateType.Clear();
            m_objViewer.m_txtExeType.Clear();
            m_objViewer.m_cboMedItemType.SelectedIndex = 0;
            m_objViewer.cboIsDedicated.SelectedIndex = -1;
            // label1.Tag carries the category id saved by m_mthGetData; for a new item it is taken
            // from the current m_cmbType selection, so the item lands in the category being
            // browsed.
            if (m_objViewer.m_cmbType.SelectItemValue != null)
            {
                m_objViewer.label1.Tag = m_objViewer.m_cmbType.SelectItemValue.Trim();
            }
            // These three fixed indices assume each combo already has items; an empty combo makes
            // the assignment throw.
            m_objViewer.cmbExternCtrl.SelectedIndex = 0;
            m_objViewer.cmbGWJ.SelectedIndex = 0;
            m_objViewer.cbYBLimit.SelectedIndex = 0;
            m_objViewer.txtYBLimitDesc.Clear();
        }

        /// <summary>
        /// 点击数据表当前行，获取界面数据值
        /// </summary>
        public void m_mthDataGridCellChange()
        {
            // Requires a current grid row. The detail row is looked up first in the cached dt by
            // itemid_chr; when absent it is fetched by id, a copy is appended to dt for next time,
            // and dr points at the fetched row.
            string strItemId = m_objViewer.dgvItems.CurrentRow.Cells["colItemID"].Value.ToString().Trim();
            DataTable dt3 = null;
            DataRow[] dr3 = null;
            DataRow dr = null;
            if (this.dt != null && this.dt.Rows.Count > 0)
            {
                dr3 = this.dt.Select("itemid_chr = '" + strItemId + "'");
                if (dr3.Length == 0)
                {
                    this.objSvc.m_lngGetChargeItemInfoByItmeID(strItemId, out dt3, m_objViewer.m_ctlHjalririaSelected.SelectedHjalririaId);
                    if (dt3.Rows.Count > 0)
                    {
                        // BeginLoadData and EndLoadData suspend notifications and constraints
                        // during the append, and AcceptChanges marks the row unchanged so the
                        // cache holds no pending additions.
                        this.dt.BeginLoadData();
                        // ItemArray copies values by position, so dt must have the same column
                        // layout as the fetched table, which holds when dt was cloned from such a
                        // fetch or filled by m_mthFillDataTable.
                        this.dt.Rows.Add(dt3.Rows[0].ItemArray);
                        this.dt.EndLoadData();
                        this.dt.AcceptChanges();
                        dr = dt3.Rows[0];
                    }
                }
                else
                {
                    dr = dr3[0];
                }
            }
            else
            {
                this.objSvc.m_lngGetChargeItemInfoByItmeID(strItemId, out dt3, m_objViewer.m_ctlHjalririaSelected.SelectedHjalririaId);
                if (dt3.Rows.Count > 0)
                {
                    if (this.dt == null)
                    {
                        // Clone copies only the schema, giving an empty cache with the right
                        // columns for the rows copied in next.
                        this.dt = dt3.Clone();
                    }
                    this.dt.BeginLoadData();
                    this.dt.Rows.Add(dt3.Rows[0].ItemArray);
                    this.dt.EndLoadData();
                    this.dt.AcceptChanges();
                    dr = dt3.Rows[0];
                }
            }

            // dr stays null when the fetch returned no rows; the form is then left unchanged apart
            // from the message.
            if (dr == null)
            {
                MessageBox.Show("没有查找到相应数据，请重新刷新的操作。");
                return;
            }
            // Setting btSave.Tag to the item id switches the form to edit mode, so the next save
            // updates this item instead of inserting.
            m_objViewer.btSave.Tag = dr["ITEMID_CHR"].ToString().Trim();
            m_objViewer.m_txtName.Text = dr["ITEMNAME_VCHR"].ToString().Trim();
            m_objViewer.txtEnglishName.Text = dr["ITEMENGNAME_VCHR"].ToString().Trim();
            m_objViewer.txtCommName.Text = dr["ITEMCOMMNAME_VCHR"].ToString().Trim();
            // label36.Tag keeps the common name as loaded, so m_mthFillAlias can send it as the
            // old alias name even after the text box is edited.
            m_objViewer.label36.Tag = dr["ITEMCOMMNAME_VCHR"].ToString().Trim();
            m_objViewer.m_txtNo.Text = dr["ITEMCODE_VCHR"].ToString().Trim();
            m_objViewer.m_txtPY.Text = dr["ITEMPYCODE_CHR"].ToString().Trim();
            m_objViewer.m_txtWB.Text = dr["ITEMWBCODE_CHR"].ToString().Trim();
            m_objViewer.m_txtSpec.Text = dr["ITEMSPEC_VCHR"].ToString().Trim();
            m_objViewer.m_txtPrice.Text = dr["ITEMPRICE_MNY"].ToString().Trim();
            // The price Tag keeps the loaded price; m_mthGetData sends it as m_fltPrePrice, the
            // price before the edit.
            m_objViewer.m_txtPrice.Tag = dr["ITEMPRICE_MNY"].ToString().Trim();
            m_objViewer.m_cboUnit.Text = dr["ITEMUNIT_CHR"].ToString().Trim();
            m_objViewer.m_cboOPUnit.Text = dr["ITEMOPUNIT_CHR"].ToString().Trim();
            m_objViewer.m_cboIPUnit.Text = dr["ITEMIPUNIT_CHR"].ToString().Trim();
            // FindKey selects the combo entry whose key equals the stored type id, matching the
            // keys added in m_mthFillCARETYPE.
            m_objViewer.COBINSURANCETYPE.FindKey(dr["INSURANCETYPE_VCHR"].ToString().Trim());
            m_objViewer.cboInpInsuranceType.FindKey(dr["INPINSURANCETYPE_VCHR"].ToString().Trim());
            m_objViewer.label1.Tag = dr["itemcatid_chr"].ToString().Trim();
            // Each category text box pair holds the type name in Text for display and the type id
            // in Tag, which is what m_mthGetData saves.
            m_objViewer.m_txtOPCal.Text = dr["TYPENAME_VCHR"].ToString().Trim();
            m_objViewer.m_txtOPCal.Tag = dr["ITEMOPCALCTYPE_CHR"].ToString().Trim();
            m_objViewer.m_txtOPInvoice.Text = dr["TYPENAME_VCHR2"].ToString().Trim();
            m_objViewer.m_txtOPInvoice.Tag = dr["ITEMOPINVTYPE_CHR"].ToString().Trim();
            m_objViewer.m_txtIPCal.Text = dr["TYPENAME_VCHR1"].ToString().Trim();
            m_objViewer.m_txtIPCal.Tag = dr["ITEMIPCALCTYPE_CHR"].ToString().Trim();
            m_objViewer.m_txtIPInvoice.Text = dr["TYPENAME_VCHR3"].ToString().Trim();
            m_objViewer.m_txtIPInvoice.Tag = dr["ITEMIPINVTYPE_CHR"].ToString().Trim();
            m_objViewer.m_txtCaseCal.Text = dr["TYPENAME_VCHR4"].ToString().Trim();
            m_objViewer.m_txtCaseCal.Tag = dr["ITEMBIHCTYPE_CHR"].ToString().Trim();
            m_objViewer.m_cboApplyType.FindKey(dr["APPLY_TYPE_INT"].ToString().Trim());
            m_objViewer.cmbCheckPart.FindKey(dr["ITEMCHECKTYPE_CHR"].ToString().Trim());
            m_objViewer.txtUsage.Tag = dr["USAGEID_CHR"].ToString().Trim();
            m_objViewer.txtUsage.Text = dr["USAGENAME_VCHR"].ToString().Trim();
            m_objViewer.m_txtchargeNO.Text = dr["ITEMOPCODE_CHR"].ToString().Trim();
            m_objViewer.m_txtDosage.Text = dr["DOSAGE_DEC"].ToString().Trim();
            m_objViewer.m_cboDosUnit.Text = dr["DOSAGEUNIT_CHR"].ToString().Trim();
            m_objViewer.m_txtPacQ.Text = dr["PACKQTY_DEC"].ToString();
            // Flag columns become combo indices through m_mthGetIndex, so each combo's item order
            // must match the stored values 0, 1 and so on.
            m_objViewer.m_cmbCoustomPrice.SelectedIndex = m_mthGetIndex(dr["SELFDEFINE_INT"]);
            // "T" selects index 1 and any other value index 0; m_mthGetData maps back by the text
            // "是" rather than by index.
            if (dr["ISSELFPAY_CHR"].ToString() == "T")
            {
                m_objViewer.m_cmbSelf.SelectedIndex = 1;
            }
            else
            {
                m_objViewer.m_cmbSelf.SelectedIndex = 0;
            }
            m_objViewer.m_cmbIsExpensive.SelectedIndex = m_mthGetIndex(dr["ISRICH_INT"]);
            m_objViewer.m_cmbOPUseUint.SelectedIndex = m_mthGetIndex(dr["OPCHARGEFLG_INT"]);
            m_objViewer.m_txtInsuranceID.Text = dr["INSURANCEID_CHR"].ToString().Trim();
            m_objViewer.m_txtSourName.Text = dr["ITEMSRCNAME_VCHR"].ToString().Trim();
            m_objViewer.m_txtSour.Text = dr["ITEMSRCTYPENAME_VCHR"].ToString().Trim();
            m_objViewer.m_cmbIsInDocAdv.SelectedIndex = m_mthGetIndex(dr["POFLAG_INT"]);
            m_objViewer.cmbIsStop.SelectedIndex = m_mthGetIndex(dr["IFSTOP_INT"]);
            m_objViewer.m_txtTradePrice.Text = dr["TRADEPRICE_MNY"].ToString();
            m_objViewer.m_cboMedItemType.SelectedIndex = m_mthGetIndex(dr["mediitemtype_int"]);
            m_objViewer.txtProduceing.Text = dr["PDCAREA_VCHR"].ToString();
            m_objViewer.m_cmbIPUseUint.SelectedIndex = m_mthGetIndex(dr["IPCHARGEFLG_INT"]);
            m_objViewer.m_txtExeType.Text = dr["ordercatename_vchr"].ToString().Trim();
            m_objViewer.m_txtExeType.Tag = dr["ORDERCATEID_CHR"].ToString().Trim();
            m_objViewer.m_txtOrderCateType.Text = dr["name_chr"].ToString().Trim();
            m_objViewer.m_txtOrderCateType.Tag = dr["ORDERCATEID1_CHR"].ToString().Trim();
            m_objViewer.m_txtDefaultFreq.Tag = dr["FREQID_CHR"].ToString().Trim();
            m_objViewer.m_txtDefaultFreq.Text = dr["FREQNAME_CHR"].ToString().Trim();
            this.m_objViewer.m_txtYbScacle.Text = dr["ybself_scale"].ToString().Trim();
            this.m_objViewer.m_txtDes.Text  = dr["des_vchr"].ToString().Trim();
            this.m_objViewer.m_txtProductsRegNo.Text = dr["productsregno_vchr"].ToString().Trim();
            this.m_objViewer.m_txtProducer.Text = dr["producer_vchr"].ToString().Trim();
            // A blank isdedicated leaves the combo with no selection; a DBNull value turns into an
            // empty string through ToString and is caught by the second test.
            if (dr["isdedicated"] == null || dr["isdedicated"].ToString().Trim() == "") 
            {
                m_objViewer.cboIsDedicated.SelectedIndex = -1;
            }
            else
            {
                m_objViewer.cboIsDedicated.SelectedIndex = m_mthGetIndex(dr["isdedicated"]);
            }
            // A hype_int of "1" shows the 皮试 marker label; any other value hides the text.
            if (dr["hype_int"].ToString().Trim() == "1")
            {
                this.m_objViewer.lbePS.Text = "皮试";
            }
            else
            {
                this.m_objViewer.lbePS.Text = "";
            }
            this.m_objViewer.dgvItems.Rows[this.m_objViewer.dgvItems.CurrentRow.Index].Selected = true;
            // KEEPUSE_INT is parsed with int.Parse directly, not through m_mthGetIndex, so a blank
            // or non-numeric value throws FormatException here.
            this.m_objViewer.m_cboKeepUse.SelectedIndex = int.Parse(dr["KEEPUSE_INT"].ToString().Trim());
            // m_mthUpdateDataTable later parses this label back into a date after stripping the
            // "上次修改时间:" prefix, so the prefix must stay identical in both places.
            this.m_objViewer.lblModifydate.Text = string.Format("上次修改时间:{0}", dr["lastchange_dat"].ToString().Trim());
            this.m_objViewer.cmbExternCtrl.SelectedIndex = m_mthGetIndex(dr["externalcontrl_int"]);
            this.m_objViewer.cmbGWJ.SelectedIndex = m_mthGetIndex(dr["iszjgwj_int"]);
            // A mediitemtype_int of "0" shows the insurance-limit panel and loads its values; any
            // other type hides it and resets the values, and m_mthGetData also resets them before
            // saving when the panel is hidden.
            if (dr["mediitemtype_int"].ToString() == "0")
            {
                m_objViewer.panelYBLimit.Visible = true;
                this.m_objViewer.cbYBLimit.SelectedIndex = m_mthGetIndex(dr["yblimit_int"]);
                this.m_objViewer.txtYBLimitDesc.Text = dr["yblimitdesc_vchr"].ToString();
            }
            else
            {
                m_objViewer.panelYBLimit.Visible = false;
                this.m_objViewer.cbYBLimit.SelectedIndex = 0;
                this.m_objViewer.txtYBLimitDesc.Text = "";
            }
        }


        /// <summary>
        /// Null, blank or non-numeric input all give 0. Examples: "1" gives 1, " 2 " gives 2 after
        /// trimming, "T" fails to convert and gives 0, DBNull gives "" and so 0.
        /// </summary>
        private int m_mthGetIndex(object str)
        {
            try
            {
                if (str != null && str.ToString().Trim() != "")
                {
                    return Convert.ToInt32(str.ToString().Trim());
                }
                return 0;
            }
            catch
            {
                return 0;
            }
        }
        #endregion
        #region 计算建议零售价
        /// <summary>
        /// 根据界面输入字段自动计算门诊、住院收费价
        /// </summary>
        public void m_mthCalPrice()
        {
            //门诊收费价
            if (m_objViewer.m_cmbOPUseUint.SelectedIndex == 0)
            {
                // Outpatient unit index 0 shows the entered price as is; any other index divides
                // it by the package quantity. Example: price 12 and quantity 10 give 1.2000. Text
                // other than blank or "." that is not a number throws FormatException.
                if (m_objViewer.m_txtPrice.Text.Trim() != "" && m_objViewer.m_txtPrice.Text.Trim() != "." )
                {
                    m_objViewer.lbePrice.Text = (decimal.Parse(m_objViewer.m_txtPrice.Text)).ToString("0.0000");
                }
            }
            else
            {
                decimal decPac = 1;
                if (m_objViewer.m_txtPacQ.Text.Trim() != "" && m_objViewer.m_txtPacQ.Text.Trim() != ".")
                {
                    decPac = decimal.Parse(m_objViewer.m_txtPacQ.Text.Trim());
                    // A quantity of 0, blank or "." is replaced with 1, so the division never
                    // divides by zero and the price is then shown unchanged.
                    if (decPac == 0)
                    {
                        decPac = 1;
                    }
                }
                decimal decPrice = 0;
                if (m_objViewer.m_txtPrice.Text.Trim() != "" && m_objViewer.m_txtPrice.Text.Trim() !=".")
                {
                    decPrice = decimal.Parse(m_objViewer.m_txtPrice.Text.Trim());
                }
                // "0.0000" always shows four decimals: 10 divided by 3 displays as 3.3333.
                m_objViewer.lbePrice.Text = (decPrice / decPac).ToString("0.0000");
            }


            //住院收费价
            if (m_objViewer.m_cmbIPUseUint.SelectedIndex == 0)
            {
                // Inpatient price follows the same rule as the outpatient one, driven by
                // m_cmbIPUseUint and written to lbeIPPrice.
                if (m_objViewer.m_txtPrice.Text.Trim() != "" && m_objViewer.m_txtPrice.Text.Trim() != ".")
                {
                    m_objViewer.lbeIPPrice.Text = (decimal.Parse(m_objViewer.m_txtPrice.Text)).ToString("0.0000");
                }
            }
            else
            {
                decimal decPac = 1;
                if (m_objViewer.m_txtPacQ.Text.Trim() != "" && m_objViewer.m_txtPacQ.Text.Trim() != ".")
                {
                    decPac = decimal.Parse(m_objViewer.m_txtPacQ.Text.Trim());
                    if (decPac == 0)
                    {
                        decPac = 1;
                    }
                }
                decimal decPrice = 0;
                if (m_objViewer.m_txtPrice.Text.Trim() != "" && m_objViewer.m_txtPrice.Text.Trim() != ".")
                {
                    decPrice = decimal.Parse(m_objViewer.m_txtPrice.Text.Trim());
                }
                m_objViewer.lbeIPPrice.Text = (decPrice / decPac).ToString("0.0000");
            }
        }
        #endregion
        #region 保存更新条件项目选择
        /// <summary>
        /// 点击界面“保存”按钮
        /// </summary>
        public void m_mthSave()
        {
            //点击保存为判断必填项
            if (m_objViewer.m_txtchargeNO.Text.Trim() == "")
            {
                // Required fields are checked in a fixed order; the first empty one stops the
                // save, shows its message and puts focus on it, so the user fixes one field at a
                // time.
                MessageBox.Show("门诊收费编码不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                m_objViewer.m_txtchargeNO.Select();
                return;
            }
            if (m_objViewer.m_txtNo.Text.Trim() == "")
            {
                MessageBox.Show("项目编号不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                m_objViewer.m_txtNo.Select();
                return;
            }
            if (m_objViewer.m_txtName.Text.Trim() == "")
            {
                MessageBox.Show("项目名称不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                m_objViewer.m_txtName.Select();
                return;
            }
            if (m_objViewer.txtCommName.Text.Trim() == "")
            {
                MessageBox.Show("通用名称不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                m_objViewer.txtCommName.Select();
                return;
            }
            if (m_objViewer.m_txtDosage.Text.Trim() == "")
            {
                MessageBox.Show("基本用量不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                m_objViewer.m_txtDosage.Select();
                return;
            }
            if (m_objViewer.m_cboDosUnit.Text.Trim() == "")
            {
                MessageBox.Show("基本用量单位不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                m_objViewer.m_cboDosUnit.Select();
                return;
            }
            if (m_objViewer.m_txtPrice.Text.Trim() == "")
            {
                MessageBox.Show("价格不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                m_objViewer.m_txtPrice.Select();
                return;
            }
            if (this.m_objViewer.m_txtDefaultFreq.Text.ToString().Trim() == "")
            {
                MessageBox.Show("默认频率不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.m_objViewer.m_txtDefaultFreq.Focus();
                return;
            }
            if (this.m_objViewer.txtUsage.Text.ToString().Trim() == "")
            {
                MessageBox.Show("用法不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.m_objViewer.txtUsage.Focus();
                return;
            }
            if (this.m_objViewer.m_cboUnit.Text.ToString().Trim() == "")
            {
                MessageBox.Show("单位不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.m_objViewer.m_cboUnit.Focus();
                return;
            }
            if (m_objViewer.m_txtPacQ.Text.Trim() == "")
            {
                MessageBox.Show("包装量不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                m_objViewer.m_txtPacQ.Select();
                return;
            }
            if (m_objViewer.m_txtOPCal.Text.Trim() == "")
            {
                MessageBox.Show("门诊核算类别不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                m_objViewer.m_txtOPCal.Focus();
                return;
            }
            if (m_objViewer.m_txtOPInvoice.Text.Trim() == "")
            {
                MessageBox.Show("门诊发票类别不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                m_objViewer.m_txtOPInvoice.Focus();
                return;
            }
            if (m_objViewer.m_txtIPCal.Text.Trim() == "")
            {
                MessageBox.Show("住院核算类别不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                m_objViewer.m_txtIPCal.Focus();
                return;
            }
            if (m_objViewer.m_txtIPInvoice.Text.Trim() == "")
            {
                MessageBox.Show("住院发票类别不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                m_objViewer.m_txtIPInvoice.Focus();
                return;
            }
            if (m_objViewer.m_txtCaseCal.Text.Trim() == "")
            {
                MessageBox.Show("病案核算类别不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                m_objViewer.m_txtCaseCal.Focus();
                return;
            }
            if (m_objViewer.m_txtOrderCateType.Text.Trim() == "")
            {
                MessageBox.Show("医嘱类型不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                m_objViewer.m_txtOrderCateType.Focus();
                return;
            }
            // Text can be typed freely, but a Tag is set only by picking from a lookup list or
            // loading a row, so these checks require a frequency and a usage actually chosen.
            if (m_objViewer.m_txtDefaultFreq.Tag == null)
            {
                MessageBox.Show("请选择正确的频率！");
                m_objViewer.m_txtDefaultFreq.Focus();
                return;
            }
            if (m_objViewer.txtUsage.Tag == null)
            {
                MessageBox.Show("用法不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                m_objViewer.txtUsage.Focus();
                return;
            }
            //获取所有信息
            clsBaseChargeItem_VO objClsVO;
            clsBaseAlias_VO objAlias;
            long lngResult = 0;
            // Builds the item and alias value objects from the controls; for an existing item it
            // also reads the pre-edit values from the cached dt row.
            m_mthGetData(out objClsVO, out objAlias);
            //改变基础项目当前字段值
            if (m_objViewer.btSave.Tag != null)
            {
                //如果更改了编号则验证是否有重复数据
                if (objSvc.m_mthItemIsUsed(m_objViewer.m_txtNo.Text, m_objViewer.btSave.Tag.ToString(),m_objViewer.m_ctlHjalririaSelected.SelectedHjalririaId) > 0)
                {
                    // An item number already in use only warns: choosing Yes saves anyway,
                    // choosing No returns focus to the number box without saving.
                    if (MessageBox.Show("编号已被占用,是否继续?", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        m_objViewer.m_txtNo.Focus();
                        return;
                    }
                }
                // On a successful update the form values are written into the cached dt row, so
                // revisiting the row shows the saved values without another fetch.
                lngResult = objSvc.m_mthDoUpdChargeItem(objClsVO, objAlias, m_objViewer .LoginInfo .m_strEmpID ,m_objViewer .m_ctlHjalririaSelected.SelectedHjalririaId);
                if (lngResult > 0)
                {
                    m_mthUpdateDataTable();
                }
            }
            else              //新增基础项目
            {
                //验证编号是否有重复数据
                if (objSvc.m_mthItemIsUsed(m_objViewer.m_txtNo.Text, "",m_objViewer .m_ctlHjalririaSelected.SelectedHjalririaId) > 0)
                {
                    if (MessageBox.Show("编号已被占用,是否继续?", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        m_objViewer.m_txtNo.Focus();
                        return;
                    }
                }
                string newId = "";
                // The service returns the new item's id through newId, which becomes the row key
                // in the cache and the new btSave.Tag.
                lngResult = objSvc.m_mthDoAddNewChargeItem(objClsVO, objAlias, out newId , m_objViewer.m_ctlHjalririaSelected.SelectedHjalririaId);
                if (lngResult > 0)
                {
                    // With no cache yet, the new item is fetched only to get its schema; Clone
                    // keeps the columns and drops the row.
                    if (dt == null)
                    {
                        DataTable dtSchema;
                        objSvc.m_lngGetChargeItemInfoByItmeID(newId, out dtSchema, m_objViewer.m_ctlHjalririaSelected.SelectedHjalririaId);
                        dt = dtSchema.Clone();
                    }
                    // A placeholder row with "" in its first column is added, then keyed by
                    // ITEMID_CHR, so m_mthUpdateDataTable can find it by id and fill in the
                    // remaining columns.
                    dt.Rows.Add(new object[] { "" });
                    // After an insert btSave.Tag holds the new id, so a second click on save
                    // updates this item instead of inserting it again.
                    m_objViewer.btSave.Tag = newId;
                    int i = dt.Rows.Count-1;
                    dt.Rows[i]["ITEMID_CHR"] = newId;
                    m_mthUpdateDataTable();
                    if (m_objViewer.dgvItems.CurrentRow != null)
                    {
                        m_objViewer.dgvItems.Rows[m_objViewer.dgvItems .CurrentRow.Index ].Selected = true;
                    }
                    
                }
            }
            // One final message covers both paths; when the user declines the duplicate-number
            // prompt the method has already returned and no message appears.
            if (lngResult > 0)
            {
                MessageBox.Show("保存成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                MessageBox.Show("对不起,保存失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        /// <summary>
        /// 收费项目变更更新医嘱字典(正式版暂停使用)
        /// </summary>
        /// <param name="clsVO"></param>
        private void updateOrderDic(clsBaseChargeItem_VO clsVO)
        {
            objSvc.m_lngUpdateOrderDicByChargeItemId(clsVO,m_objViewer .m_ctlHjalririaSelected.SelectedHjalririaId);
        }
        /// <summary>
        /// 从界面获取拼音码、别名等数据
        /// </summary>
        /// <returns></returns>
        private clsBaseAlias_VO m_mthFillAlias()
        {
            // The id is set only for an existing item; the old alias name falls back to the
            // current common name when label36.Tag was never set.
            clsBaseAlias_VO objAlias = new clsBaseAlias_VO();
            if (m_objViewer.btSave.Tag != null)
            {
                objAlias.m_strItemid = m_objViewer.btSave.Tag.ToString();
            }
            objAlias.m_strAliasCode = m_objViewer.m_txtNo.Text.Trim();
            objAlias.m_strAliasName = m_objViewer.txtCommName.Text.Trim();
            if (m_objViewer.label36.Tag != null)
            {
                objAlias.m_strOldAliasName = m_objViewer.label36.Tag.ToString();
            }
            else
            {
                objAlias.m_strOldAliasName = m_objViewer.txtCommName.Text.Trim();
            }
            objAlias.m_strPyCode = m_objViewer.m_txtPY.Text.Trim();
            objAlias.m_strWbCode = m_objViewer.m_txtWB.Text.Trim();
            objAlias.m_strUserCode = "";
            objAlias.m_strOpCode = m_objViewer.m_txtchargeNO.Text;
            return objAlias;
        }


        /// <summary>
        /// 获取界面值赋值给对象
        /// </summary>
        /// <param name="clsVO">保存数据对象</param>
        /// <param name="objAlias">拼音码、别名等对象</param>
        private void m_mthGetData(out clsBaseChargeItem_VO clsVO, out clsBaseAlias_VO objAlias)
        {
            // Both out parameters are assigned first, so they are defined even when the method
            // returns early below.
            clsVO = new clsBaseChargeItem_VO();
            objAlias = new clsBaseAlias_VO();
            clsVO.m_DosageUnit = new clsBaseUnit_VO();
            // Unit fields take the combo's Text, not a key, so whatever text is shown or typed is
            // what gets saved as the unit id.
            clsVO.m_DosageUnit.m_strUnitID = m_objViewer.m_cboDosUnit.Text;
            if (m_objViewer.m_txtPrice.Text.Trim() != "")
            {
                // float.Parse throws FormatException on non-numeric price text; blank text leaves
                // the price at the value object's default.
                clsVO.m_fltItemPrice = float.Parse(m_objViewer.m_txtPrice.Text);
            }
            try
            {
                // The price Tag holds the price loaded with the row; a null or non-numeric Tag, as
                // for a new item, lands in the catch and gives 0.
                clsVO.m_fltPrePrice = float.Parse(m_objViewer.m_txtPrice.Tag.ToString());
            }
            catch
            {
                clsVO.m_fltPrePrice = 0;
            }
            // The execution type Tag is read only when its text is not empty, so a cleared box
            // saves an empty id.
            if (m_objViewer.m_txtExeType.Text.Trim() != string.Empty)
            {
                clsVO.m_strORDERCATEID = m_objViewer.m_txtExeType.Tag.ToString();
            }
            else
            {
                clsVO.m_strORDERCATEID = "";
            }
            clsVO.m_strORDERCATENAME = m_objViewer.m_txtExeType.Text.Trim();
            clsVO.m_strINSURANCETYPE = m_objViewer.COBINSURANCETYPE.SelectItemValue;
            clsVO.m_strINPINSURANCETYPE = m_objViewer.cboInpInsuranceType.SelectItemValue;
            clsVO.m_ItemCat = new clsBaseCharegeItemCat_VO();
            // label1.Tag must already be set, by m_Clear or m_mthDataGridCellChange, or ToString
            // throws NullReferenceException.
            clsVO.m_ItemCat.m_strItemCatID = m_objViewer.label1.Tag.ToString();
            clsVO.m_ItemIPCalcType = new clsBaseChargeItemEXType_VO();
            clsVO.m_ItemIPCalcType.m_strTypeID = m_objViewer.m_txtIPCal.Tag.ToString();
            clsVO.m_ItemIPInvType = new clsBaseChargeItemEXType_VO();
            clsVO.m_ItemIPInvType.m_strTypeID = m_objViewer.m_txtIPInvoice.Tag.ToString();
            clsVO.m_ItemIPUnit = new clsBaseUnit_VO();
            clsVO.m_ItemIPUnit.m_strUnitID = m_objViewer.m_cboIPUnit.Text;
            clsVO.m_ItemOPCalcType = new clsBaseChargeItemEXType_VO();
            clsVO.m_ItemOPCalcType.m_strTypeID = m_objViewer.m_txtOPCal.Tag.ToString();
            clsVO.m_strAPPLY_TYPE_INT = m_objViewer.m_cboApplyType.SelectItemValue;
            clsVO.m_strITEMBIHCTYPE_CHR = m_objViewer.m_txtCaseCal.Tag.ToString();
            clsVO.strCheckPartID = m_objViewer.cmbCheckPart.SelectItemValue;
            clsVO.m_ItemOPInvType = new clsBaseChargeItemEXType_VO();
            clsVO.m_ItemOPInvType.m_strTypeID = m_objViewer.m_txtOPInvoice.Tag.ToString();
            clsVO.m_ItemOPUnit = new clsBaseUnit_VO();
            clsVO.m_ItemOPUnit.m_strUnitID = m_objViewer.m_cboOPUnit.Text;
            clsVO.m_ItemUnit = new clsBaseUnit_VO();
            clsVO.m_ItemUnit.m_strUnitID = m_objViewer.m_cboUnit.Text;
            clsVO.m_ItemUnit.m_strUnitName = m_objViewer.m_cboUnit.Text;
            if (m_objViewer.m_txtDosage.Text != "")
            {
                clsVO.m_strDosage = float.Parse(m_objViewer.m_txtDosage.Text);
            }
            clsVO.m_strItemCode = m_objViewer.m_txtNo.Text;
            clsVO.m_strProducing = m_objViewer.txtProduceing.Text;
            clsVO.m_strItemName = m_objViewer.m_txtName.Text;
            clsVO.m_strItemPYCode = m_objViewer.m_txtPY.Text;
            clsVO.m_strItemSpec = m_objViewer.m_txtSpec.Text;
            clsVO.m_strItemWBCode = m_objViewer.m_txtWB.Text;
            clsVO.m_Usage = new clsBaseUsageType_VO();
            if (m_objViewer.txtUsage.Tag != null)
            {
                clsVO.m_Usage.m_strUsageID = m_objViewer.txtUsage.Tag.ToString().Trim();
            }
            else
            {
                // m_mthSave checks txtUsage.Tag before calling this method, so from there this
                // branch is not reached.
                MessageBox.Show("用法不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                m_objViewer.txtUsage.Focus();
                return;
            }
            if (m_objViewer.btSave.Tag != null)
            {
                clsVO.m_strItemID = m_objViewer.btSave.Tag.ToString();
            }
            clsVO.m_strITEMOPCODE_CHR = m_objViewer.m_txtchargeNO.Text.Trim();
            clsVO.m_strINSURANCEID_CHR = m_objViewer.m_txtInsuranceID.Text.Trim();
            try
            {
                // A blank or "0" quantity is replaced with "1" on the form itself, so both the
                // value object and the later cache update see 1; text that does not parse leaves
                // the form unchanged and saves 1 through the catch.
                if (m_objViewer.m_txtPacQ.Text.Trim() == "" || (m_objViewer.m_txtPacQ.Text.Trim() == "0"))
                {
                    m_objViewer.m_txtPacQ.Text = "1";
                }
                clsVO.m_decPACKQTY_DEC = decimal.Parse(m_objViewer.m_txtPacQ.Text.Trim());
            }
            catch
            {
                clsVO.m_decPACKQTY_DEC = 1;
            }
            // These flags read each combo's Tag, not SelectedIndex; int.Parse throws if a Tag is
            // null or non-numeric. The import in m_mthGetText sets several of these Tags directly.
            clsVO.m_intSELFDEFINE_INT = int.Parse(m_objViewer.m_cmbCoustomPrice.Tag.ToString());
            clsVO.m_intPOFLAG_INT = int.Parse(m_objViewer.m_cmbIsInDocAdv.Tag.ToString());
            clsVO.m_intISRICH_INT = int.Parse(m_objViewer.m_cmbIsExpensive.Tag.ToString());
            // Self-pay is saved as "T" only when the combo's text is exactly "是"; anything else,
            // including no selection, saves "F".
            if (m_objViewer.m_cmbSelf.Text == "是")
            {
                clsVO.m_strISSELFPAY_CHR = "T";
            }
            else
            {
                clsVO.m_strISSELFPAY_CHR = "F";
            }
            clsVO.m_intOPCHARGEFLG_INT = int.Parse(m_objViewer.m_cmbOPUseUint.Tag.ToString());
            clsVO.m_intIPCHARGEFLG_INT = int.Parse(m_objViewer.m_cmbIPUseUint.Tag.ToString());
            if (m_objViewer.m_txtTradePrice.Text.Trim() != "")
            {
                clsVO.m_fltTradePrice = float.Parse(m_objViewer.m_txtTradePrice.Text);
            }
            // The item type is saved as the combo's SelectedIndex, which m_mthDataGridCellChange
            // maps back with m_mthGetIndex.
            clsVO.m_intMedItemType = m_objViewer.m_cboMedItemType.SelectedIndex;
            clsVO.m_strEnglishName = m_objViewer.txtEnglishName.Text;
            // A null stop-flag Tag saves 0; the same value is used for the alias status below.
            if (m_objViewer.cmbIsStop.Tag != null)
            {
                clsVO.m_intStopFlag = int.Parse(m_objViewer.cmbIsStop.Tag.ToString());
            }
            else
            {
                clsVO.m_intStopFlag = 0;
            }
            clsVO.m_strCommName = m_objViewer.txtCommName.Text.Trim();
            clsVO.m_strDefaultFreq = this.m_objViewer.m_txtDefaultFreq.Tag.ToString().Trim();
            clsVO.m_strOrderCateID = this.m_objViewer.m_txtOrderCateType.Tag.ToString();
            clsVO.m_intKeepUse = m_objViewer.m_cboKeepUse.SelectedIndex;
            // The change time comes from clsGetCurrentTime and is also written to lblModifydate,
            // which m_mthUpdateDataTable parses back into the cached row.
            clsGetCurrentTime objGetCurTime = new clsGetCurrentTime();
            clsVO.m_datLastChangeTime = objGetCurTime.m_dtmDateTimeNow();
            objGetCurTime = null;
            clsVO.m_strYbScacle = m_objViewer.m_txtYbScacle.Text;
            m_objViewer.lblModifydate.Text = string.Format("上次修改时间:{0}", clsVO.m_datLastChangeTime.ToString().Trim());
            clsVO.m_intIsDedicated = m_objViewer.cboIsDedicated.SelectedIndex;
            clsVO.m_strProductsRegNo  = m_objViewer.m_txtProductsRegNo.Text;
            clsVO.m_strProducer  = m_objViewer.m_txtProducer.Text;
            clsVO.m_strDscText = m_objViewer.m_txtDes.Text;
            clsVO.m_intEXTCONTRL_INT = int.Parse(m_objViewer.cmbExternCtrl.Tag.ToString());
            clsVO.m_intZJWGJ_INT = int.Parse(m_objViewer.cmbGWJ.Tag.ToString());
            if (m_objViewer.btSave.Tag != null)
            {
                objAlias.m_strMedicineId = m_objViewer.btSave.Tag.ToString();
            }
            objAlias.m_strAliasCode = m_objViewer.m_txtNo.Text;
            objAlias.m_strAliasName = m_objViewer.m_txtName.Text;
            objAlias.m_strPyCode = m_objViewer.m_txtPY.Text;
            objAlias.m_strWbCode = m_objViewer.m_txtWB.Text;
            objAlias.m_strUserCode = m_objViewer.m_txtNo.Text;
            objAlias.m_strOpCode = m_objViewer.m_txtchargeNO.Text;
            // The alias is always sent with m_intFlag and m_intAliasFlag set to 1, whatever the
            // item's state.
            objAlias.m_intFlag = 1;
            if (m_objViewer.cmbIsStop.Tag != null)
            {
                objAlias.m_intStatus = int.Parse(m_objViewer.cmbIsStop.Tag.ToString());
            }
            else
            {
                objAlias.m_intStatus = 0;
            }
            objAlias.m_intAliasFlag = 1;
            objAlias.m_strProductor = m_objViewer.txtProduceing.Text;
            // For an existing item the original values are read from the cached dt row of the
            // current grid row, so old id, name and stop status are the values before editing. The
            // row must be in dt, which m_mthDataGridCellChange ensures when it displays the row.
            if (m_objViewer.btSave.Tag != null)
            {
                string strItemId = m_objViewer.dgvItems.CurrentRow.Cells["colItemID"].Value.ToString().Trim();
                DataRow[] dr3 = dt.Select("ITEMID_CHR = '" + strItemId + "'");
                objAlias.m_strOldId = dr3[0]["ITEMID_CHR"].ToString().Trim();
                objAlias.m_strOldAliasName = dr3[0]["ITEMNAME_VCHR"].ToString().Trim();
                // The stop flag is inverted: IFSTOP_INT "0" gives "1" and any other value gives
                // "0".
                objAlias.m_strOldFlag = ((dr3[0]["IFSTOP_INT"].ToString().Trim()) == "0") ? "1" : "0";//0，激活；1，停用
                clsVO.m_strOrgUserCode = dr3[0]["itemcode_vchr"].ToString().Trim();
            }
            // A hidden insurance-limit panel resets the limit to index 0 and clears its text, so
            // items of other types always save no limit.
            if (!m_objViewer.panelYBLimit.Visible)
            {
                m_objViewer.cbYBLimit.SelectedIndex = 0;
                m_objViewer.txtYBLimitDesc.Clear();
            }
            clsVO.m_intYBLimit = this.m_objViewer.cbYBLimit.SelectedIndex;
            clsVO.m_strYBLimitDesc = this.m_objViewer.txtYBLimitDesc.Text.Trim();
        }

        /// <summary>
        /// 更新DataTable
        /// </summary>
        private void m_mthUpdateDataTable()
        {
            // Finds the cached row by btSave.Tag and returns quietly when it is not found;
            // otherwise it writes each form value back into that row. dtBaseInfo, the grid's
            // source, is not changed here.
            DataRow drow = null;
            if (dt != null && dt.Rows.Count > 0)
            {
                DataRow[] drs = dt.Select("itemid_chr = '" + m_objViewer.btSave.Tag.ToString() + "'");
                if (drs.Length < 1)
                {
                    return;
                }
                drow = drs[0];
            }
            drow["ITEMNAME_VCHR"] = m_objViewer.m_txtName.Text;
            drow["ITEMCODE_VCHR"] = m_objViewer.m_txtNo.Text;
            drow["ITEMPYCODE_CHR"] = m_objViewer.m_txtPY.Text;
            drow["ITEMWBCODE_CHR"] = m_objViewer.m_txtWB.Text;
            drow["ITEMSPEC_VCHR"] = m_objViewer.m_txtSpec.Text;
            // A blank price is stored as "0", and the price Tag is updated as well, so the next
            // save sends the just-saved price as m_fltPrePrice.
            if (m_objViewer.m_txtPrice.Text.Trim() == "")
            {
                drow["ITEMPRICE_MNY"] = "0";
                m_objViewer.m_txtPrice.Tag = "0";
            }
            else
            {
                drow["ITEMPRICE_MNY"] = m_objViewer.m_txtPrice.Text;
                m_objViewer.m_txtPrice.Tag = m_objViewer.m_txtPrice.Text;
            }
            drow["ITEMUNIT_CHR"] = m_objViewer.m_cboUnit.Text;
            drow["ITEMOPUNIT_CHR"] = m_objViewer.m_cboOPUnit.Text;
            drow["ITEMIPUNIT_CHR"] = m_objViewer.m_cboIPUnit.Text;
            // Category columns store the Tag ids alongside the Text names below, mirroring the
            // column pairs read by m_mthDataGridCellChange.
            drow["ITEMOPCALCTYPE_CHR"] = m_objViewer.m_txtOPCal.Tag;
            drow["INSURANCETYPE_VCHR"] = this.m_objViewer.COBINSURANCETYPE.SelectItemValue;
            drow["INPINSURANCETYPE_VCHR"] = this.m_objViewer.cboInpInsuranceType.SelectItemValue;
            drow["ITEMIPCALCTYPE_CHR"] = m_objViewer.m_txtIPCal.Tag;
            drow["ITEMOPINVTYPE_CHR"] = m_objViewer.m_txtOPInvoice.Tag;
            drow["ITEMIPINVTYPE_CHR"] = m_objViewer.m_txtIPInvoice.Tag;
            drow["ITEMBIHCTYPE_CHR"] = m_objViewer.m_txtCaseCal.Tag;
            drow["TYPENAME_VCHR"] = m_objViewer.m_txtOPCal.Text;
            drow["TYPENAME_VCHR2"] = m_objViewer.m_txtOPInvoice.Text;
            drow["TYPENAME_VCHR1"] = m_objViewer.m_txtIPCal.Text;
            drow["TYPENAME_VCHR3"] = m_objViewer.m_txtIPInvoice.Text;
            drow["TYPENAME_VCHR4"] = m_objViewer.m_txtCaseCal.Text;
            // The apply type is written only when a non-blank key is selected; otherwise the
            // column keeps its previous value.
            if (m_objViewer.m_cboApplyType.SelectItemValue.Trim() != "")
            {
                drow["APPLY_TYPE_INT"] = m_objViewer.m_cboApplyType.SelectItemValue;
            }
            drow["ITEMCHECKTYPE_CHR"] = m_objViewer.cmbCheckPart.SelectItemValue;
            drow["USAGEID_CHR"] = m_objViewer.txtUsage.Tag.ToString().Trim();
            drow["usagename_vchr"] = m_objViewer.txtUsage.Text.ToString().Trim();
            drow["ITEMOPCODE_CHR"] = m_objViewer.m_txtchargeNO.Text;
            drow["itemcatid_chr"] = this.m_objViewer.label1.Tag;
            drow["DOSAGE_DEC"] = m_objViewer.m_txtDosage.Text;
            drow["DOSAGEUNIT_CHR"] = m_objViewer.m_cboDosUnit.Text;
            drow["PACKQTY_DEC"] = m_objViewer.m_txtPacQ.Text;
            drow["SELFDEFINE_INT"] = m_objViewer.m_cmbCoustomPrice.Tag.ToString();
            drow["ISRICH_INT"] = m_objViewer.m_cmbIsExpensive.Tag.ToString();
            drow["OPCHARGEFLG_INT"] = m_objViewer.m_cmbOPUseUint.Tag.ToString();
            drow["POFLAG_INT"] = m_objViewer.m_cmbIsInDocAdv.Tag.ToString();
            if (m_objViewer.m_cmbSelf.Text == "是")
            {
                drow["ISSELFPAY_CHR"] = "T";
            }
            else
            {
                drow["ISSELFPAY_CHR"] = "F";
            }
            drow["INSURANCEID_CHR"] = m_objViewer.m_txtInsuranceID.Text;
            drow["ITEMSRCNAME_VCHR"] = m_objViewer.m_txtSourName.Text;
            drow["ITEMSRCTYPENAME_VCHR"] = m_objViewer.m_txtSour.Text;
            drow["ITEMENGNAME_VCHR"] = m_objViewer.txtEnglishName.Text.Trim();
            drow["IFSTOP_INT"] = m_objViewer.cmbIsStop.Tag.ToString().Trim();
            drow["PDCAREA_VCHR"] = m_objViewer.txtProduceing.Text.Trim();
            drow["IPCHARGEFLG_INT"] = m_objViewer.m_cmbIPUseUint.Tag.ToString().Trim();
            drow["ORDERCATEID_CHR"] = m_objViewer.m_txtExeType.Tag.ToString();
            drow["ordercatename_vchr"] = m_objViewer.m_txtExeType.Text.Trim();
            drow["FREQID_CHR"] = this.m_objViewer.m_txtDefaultFreq.Tag;
            drow["FREQNAME_CHR"] = this.m_objViewer.m_txtDefaultFreq.Text.Trim();
            if (m_objViewer.m_txtTradePrice.Text.Trim() == "")
            {
                drow["TRADEPRICE_MNY"] = "0";
            }
            else
            {
                drow["TRADEPRICE_MNY"] = m_objViewer.m_txtTradePrice.Text;
            }
            drow["mediitemtype_int"] = m_objViewer.m_cboMedItemType.SelectedIndex;
            drow["ITEMCOMMNAME_VCHR"] = m_objViewer.txtCommName.Text.Trim();
            drow["ORDERCATEID1_CHR"] =m_objViewer.m_txtOrderCateType.Tag.ToString();
            drow["name_chr"] = m_objViewer.m_txtOrderCateType.Text.Trim();
            drow["KEEPUSE_INT"] = m_objViewer.m_cboKeepUse.SelectedIndex;
            drow["des_vchr"] = this.m_objViewer.m_txtDes.Text.Trim();
            drow["productsregno_vchr"] = this.m_objViewer.m_txtProductsRegNo.Text;
            drow["producer_vchr"] = this.m_objViewer.m_txtProducer.Text;
            drow["ybself_scale"] = this.m_objViewer.m_txtYbScacle.Text.Trim();
            drow["isdedicated"] = this.m_objViewer.cboIsDedicated.SelectedIndex;
            DateTime dtm;
            dtm = System.DateTime.Now;
            // The time is parsed back from the label after its prefix is removed; text that fails
            // to parse leaves lastchange_dat unchanged.
            if (DateTime.TryParse(m_objViewer.lblModifydate.Text.Replace("上次修改时间:", ""), out dtm))
            {
                drow["lastchange_dat"] = dtm;
            }
            drow["externalcontrl_int"] = this.m_objViewer.cmbExternCtrl.Tag.ToString();
            drow["iszjgwj_int"] = this.m_objViewer.cmbGWJ.Tag.ToString();
            drow["yblimit_int"] = this.m_objViewer.cbYBLimit.SelectedIndex;
            drow["yblimitdesc_vchr"] = this.m_objViewer.txtYBLimitDesc.Text;
        }
        /// <summary>
        /// 数据添加成功，更新DataTable
        /// </summary>
        /// <param name="clsVO">收费项目</param>
        private void m_mthAddNewRowToDataTable(clsBaseChargeItem_VO clsVO)
        {
        }


        /// <summary>
        /// 点击界面“增加”按钮
        /// </summary>
        public void m_mthAddNew()
        {
            // Clears the form and nulls btSave.Tag, so the next save goes down the insert path of
            // m_mthSave.
            m_Clear();
            m_objViewer.m_cboUnit.Enabled = true;
            m_objViewer.btSave.Tag = null;
            m_objViewer.m_txtchargeNO.Select();
        }
        /// <summary>
        /// 点击界面“复制增行”按钮
        /// </summary>
        public void m_mthCopyAdd()
        {
            // Keeps every field as it is and only nulls btSave.Tag, so saving creates a new item
            // copied from the one on screen.
            m_objViewer.btSave.Tag = null;
            m_objViewer.m_txtchargeNO.Select();
        }

        /// <summary>
        /// 删除所选的收费项目
        /// </summary>
        public void m_mthDeleteChargeItem()
        {
            // With no item loaded there is nothing to delete; the confirmation defaults to the No
            // button.
            if (m_objViewer.btSave.Tag == null)
            {
                return;
            }
            if (m_objViewer.dgvItems.CurrentRow != null)
            {
                if (System.Windows.Forms.MessageBox.Show("是否要删除所选记录?", "ixlavex", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button2)
                                == DialogResult.Yes)
                {
                    if (this.objSvc.m_mthDelChargeItem(m_objViewer.btSave.Tag.ToString(),m_objViewer.m_ctlHjalririaSelected.SelectedHjalririaId) > 0)
                    {
                        // The deleted row is removed from dtBaseInfo at the grid's current index,
                        // then the new current row is shown, or the form is cleared and set to
                        // new-item mode when none is left.
                        dtBaseInfo.Rows[m_objViewer.dgvItems.CurrentRow.Index].Delete();
                        dtBaseInfo.AcceptChanges();
                        if (m_objViewer.dgvItems.CurrentRow != null && dtBaseInfo.Rows.Count > 0)
                        {
                            m_mthDataGridCellChange();
                        }
                        else
                        {
                            m_Clear();
                            m_objViewer.btSave.Tag = null;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 更改分类
        /// </summary>
        public void m_mthChangeCat()
        {
            // The button is disabled while the change runs and enabled again at the end. In
            // multiple mode every checked row moves to the m_cmbType2 category and the grid is
            // refreshed; otherwise only the current item moves and is dropped from dtBaseInfo.
            if (m_objViewer.btSave.Tag == null)
            {
                return;
            }
            m_objViewer.btChangeCat.Enabled = false;
            if (m_objViewer.ckbMultiple.Checked)
            {
                List<string> listSelectedCat = new List<string>();
                string strItemId = m_objViewer.dgvItems.Rows[0].Cells["colItemID"].Value.ToString().Trim();
                foreach (DataGridViewRow drCurr in m_objViewer.dgvItems.Rows )
                {
                    // Column 0 must be a checkbox column; EditedFormattedValue includes a check
                    // the user has not yet committed, and rows without an item id are skipped.
                    if ((Boolean)drCurr.Cells[0].EditedFormattedValue && drCurr.Cells["colItemID"].Value != null)
                    {
                        listSelectedCat.Add(drCurr.Cells["colItemID"].Value.ToString().Trim());
                    }
                }
                if (objSvc.m_mthChangeCat(listSelectedCat, m_objViewer.m_cmbType2.SelectItemValue) > 0)
                {
                    m_objViewer.bt_Refresh_Click(null, null);
                }
                else
                {
                    MessageBox.Show("更改出错!");
                }
            }
            else
            {
                if (objSvc.m_mthChangeCat(m_objViewer.btSave.Tag.ToString(), m_objViewer.m_cmbType2.SelectItemValue,m_objViewer .m_ctlHjalririaSelected.SelectedHjalririaId) > 0)
                {
                    // The moved item no longer belongs to the category being browsed, so its row
                    // is removed and the next current row is shown and selected.
                    dtBaseInfo.Rows[m_objViewer.dgvItems.CurrentRow.Index].Delete();
                    dtBaseInfo.AcceptChanges();
                    if (m_objViewer.dgvItems.CurrentRow != null)
                    {
                        m_mthDataGridCellChange();
                        m_objViewer.dgvItems.Rows[m_objViewer.dgvItems.CurrentRow.Index].Selected = true;
                    }
                }
                else
                {
                    MessageBox.Show("更改出错!");
                }
            }
            m_objViewer.btChangeCat.Enabled = true;
        }
        #endregion
        /// <summary>
        /// 点击“打印”按钮
        /// </summary>
        public void m_mthPrintChargeItem()
        {
            // Printing only reloads dt with full details for every row of the current search.
            m_mthFillDataTable();
        }
        public void m_mthGetPartInfo()
        {
            // The check-part combo is cleared and given a blank "-1" entry; parts load only for a
            // real apply type, since index 0 is the blank added by m_FillApplyType.
            m_objViewer.cmbCheckPart.Clear();
            (m_objViewer.cmbCheckPart).Items.Clear();
            m_objViewer.cmbCheckPart.Item.Add("", "-1");
            DataTable dt;
            if (m_objViewer.m_cboApplyType.SelectedIndex > 0)
            {
                long lngRes = objSvc.m_mthLoadCheckType(out dt, m_objViewer.m_cboApplyType.SelectItemValue,m_objViewer .m_ctlHjalririaSelected.SelectedHjalririaId);
                if (lngRes > 0)
                {
                    if (dt.Rows.Count > 0)
                    {
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            m_objViewer.cmbCheckPart.Item.Add(dt.Rows[i]["TYPENAME"].ToString().Trim(), dt.Rows[i]["ID"].ToString().Trim());
                        }
                    }
                }

            }
        }
        #region 查询类别
        /// <summary>
        /// 根据条件查找核算、发票类别
        /// </summary>
        public int m_mthFindExeType(string m_strFindText, int m_intFlag, ref jalmeDor.Base.Control.UCTextBoxEx m_objTextBox)
        {
            // The flag picks which category list is searched, and the results go into the shared
            // list m_lsvExcType with id, user code and name columns. The text box passed in is
            // cleared and refocused when nothing matches; the return is 1 or -1.
            DataTable m_DT = new DataTable();
            if (this.objSvc.m_mthFindExeType(m_strFindText, m_intFlag, out  m_DT,m_objViewer .m_ctlHjalririaSelected.SelectedHjalririaId) > 0 && m_DT.Rows.Count > 0)
            {
                this.m_objViewer.m_lsvExcType.Items.Clear();
                for (int i = 0; i < m_DT.Rows.Count; i++)
                {
                    ListViewItem li = new ListViewItem(m_DT.Rows[i]["TYPEID_CHR"].ToString().Trim());
                    li.SubItems.Add(m_DT.Rows[i]["USERCODE_CHR"].ToString().Trim());
                    li.SubItems.Add(m_DT.Rows[i]["TYPENAME_VCHR"].ToString().Trim());
                    this.m_objViewer.m_lsvExcType.Items.Add(li);
                }
                return 1;
            }
            else
            {
                m_objTextBox.Text = "";
                MessageBox.Show(this.m_objViewer, "找不到相应的类别！", "尚医云系统温馨提示:", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                m_objTextBox.Focus();
                return -1;
            }

        }
        public void m_mthFillExeType(ref jalmeDor.Base.Control.UCTextBoxEx m_objTextBox)
        {
            // Writes the selected id and the name from sub item 2 into the text box passed in, so
            // one list serves every category box; an item must be selected.
            m_objTextBox.Tag = m_objViewer.m_lsvExcType.SelectedItems[0].Text.Trim();
            m_objTextBox.Text = m_objViewer.m_lsvExcType.SelectedItems[0].SubItems[2].Text.Trim();

        }
        #endregion

        /// <summary>
        /// 从DataTable导出excel
        /// </summary>
        /// <param name="p_dt">需要导出的DataTable;</param>
        public void m_mthOutExcel(DataTable p_dt)
        {
            // Copies p_dt into a new table whose column names lose "(" and ")". Example: "单价(元)"
            // becomes "单价元". Column types and values are copied unchanged, then exported through
            // clsExcelExporterNPOI with a success or failure message.
            this.intCount++;
            DataTable dt = new DataTable("Table" + intCount.ToString());
            string strNewColName = "";
            for (int j = 0; j < p_dt.Columns.Count; j++)
            {
                strNewColName = p_dt.Columns[j].ColumnName.Replace("(", "");
                strNewColName = strNewColName.Replace(")", "");
                dt.Columns.Add(strNewColName, p_dt.Columns[j].DataType);
            }

            DataRow drNew = null;
            for (int i = 0; i < p_dt.Rows.Count; i++)
            {
                drNew = dt.NewRow();
                for (int j = 0; j < p_dt.Columns.Count; j++)
                {
                    drNew[j] = p_dt.Rows[i][j];
                }
                dt.Rows.Add(drNew);
            }
            DataSet ds = new DataSet();
            ds.Tables.Clear();
            ds.Tables.Add(dt);

            clsExcelExporterNPOI objExport = new clsExcelExporterNPOI();
            objExport.DataSource = ds;
            if (objExport.m_mthExport())
            {
                MessageBox.Show("导出数据成功!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                MessageBox.Show("导出数据失败。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // The DataSet's table list is cleared once the export is done.
            ds.Tables.Clear();
            dt = null;
            ds = null;
        }

        /// <summary>
        /// 获取完整数据填充到DataTable中
        /// </summary>
        public void m_mthFillDataTable()
        {
            // Replaces dt with full details for every item id in dtBaseInfo, so the cache then
            // holds exactly the current search result.
            List<string> listFindItemId = new List<string>( dtBaseInfo .Rows .Count );
            foreach(DataRow dr in dtBaseInfo .Rows )
            {
                listFindItemId.Add(dr["itemid_chr"].ToString());
            }
            dt = null;
            objSvc.m_lngGetChargeItemInfoByItmeIDList(listFindItemId, out dt,m_objViewer .m_ctlHjalririaSelected.SelectedHjalririaId);
        }
        /// <summary>
        /// 上传文件数据
        /// </summary>
        internal void m_mthGetText()
        {
            // Before the file dialog opens, all lookup tables are loaded once: categories, usages,
            // frequencies, the four category lists and order types. Each Excel row is then written
            // into the form controls and inserted through m_mthSaveEx, failures are collected by
            // item name, and a summary is shown and logged.
            m_Clear();
            clsBaseCharegeItemCat_VO[] objResultValue;
            objSvc.m_mthFindCat(out objResultValue,null);
            DataTable m_dtUsage = null;
            clsDcl_Orderdic bllOrderdic = new clsDcl_Orderdic();
            bllOrderdic.m_lngGetUsageType(out m_dtUsage);

            DataTable m_dtFreq = null;
            bllOrderdic.m_lngGetFreq(out m_dtFreq);

            DataTable m_dttable = new DataTable();
            // The flag values line up with the matches in the loop below: 1 is outpatient
            // calculation, 2 outpatient invoice, 3 inpatient calculation and 4 inpatient invoice.
            objSvc.m_mthFindExeType("", 1, out m_dttable, m_objViewer .m_ctlHjalririaSelected.SelectedHjalririaId);
            DataTable m_dttable2 = new DataTable();
            objSvc.m_mthFindExeType("", 2, out m_dttable2, m_objViewer .m_ctlHjalririaSelected.SelectedHjalririaId);

            DataTable m_dttable3 = new DataTable();
            objSvc.m_mthFindExeType("", 3, out m_dttable3, m_objViewer .m_ctlHjalririaSelected.SelectedHjalririaId);

            DataTable m_dttable4 = new DataTable();
            objSvc.m_mthFindExeType("", 4, out m_dttable4, m_objViewer .m_ctlHjalririaSelected.SelectedHjalririaId);

            DataTable m_dttable5 = new DataTable();
            objSvc.m_mthFindOrderType("", out m_dttable5,m_objViewer .m_ctlHjalririaSelected.SelectedHjalririaId);

            OpenFileDialog fd = new OpenFileDialog();
            fd.InitialDirectory = Application.StartupPath + "\\common\\";
            if (fd.ShowDialog() == DialogResult.OK)
            {
                int upCount = 0;
                // The import reads the sheet selected by the second argument. Columns are looked
                // up by their Chinese header text, so a missing header throws ArgumentException;
                // only 产地 is optional, checked with Contains.
                DataTable xlsDT = clsExcelConverterNPOI.ImportExceltoDt(fd.FileName,1);
                StringBuilder sbErrMsg = new StringBuilder();
                foreach (DataRow dr in xlsDT.Rows)
                {

                    m_objViewer.m_cboDosUnit.Text = dr["基本用量单位"].ToString().Trim();

                    m_objViewer.m_txtPrice.Text = dr["单价"].ToString().Trim();
                    // Index 1 is the first real insurance type, after the blank entry added by
                    // m_mthFillCARETYPE.
                    m_objViewer.COBINSURANCETYPE.SelectedIndex = 1;
                    m_objViewer.cboInpInsuranceType.SelectedIndex = 1;
                    if (dr.Table.Columns.Contains("产地"))
                    {
                        this.m_objViewer.txtProduceing.Text = dr["产地"].ToString().Trim();
                    }
                    bool blnFind = objResultValue.Length != 0;
                    m_objViewer.m_cboIPUnit.Text = dr["最小单位"].ToString().Trim();

                    // Names are matched after trimming and the last match wins. m_Clear runs only
                    // once before the loop, so an unmatched value keeps what the previous row set.
                    foreach (DataRow row in m_dttable3.Rows)
                    {
                        if (dr["住院核算类别"].ToString().Trim() == row["typename_vchr"].ToString().Trim())
                        {
                            m_objViewer.m_txtIPCal.Text = dr["住院核算类别"].ToString().Trim();
                            m_objViewer.m_txtIPCal.Tag = row["typeid_chr"].ToString().Trim();
                        }
                    }
                    foreach (DataRow row in m_dttable4.Rows)
                    {
                        if (dr["住院发票类别"].ToString().Trim() == row["typename_vchr"].ToString().Trim())
                        {
                            m_objViewer.m_txtIPInvoice.Text = dr["住院发票类别"].ToString().Trim();
                            m_objViewer.m_txtIPInvoice.Tag = row["typeid_chr"].ToString().Trim();
                        }
                    }
                    foreach (DataRow row in m_dttable.Rows)
                    {
                        if (dr["门诊核算类别"].ToString().Trim() == row["typename_vchr"].ToString().Trim())
                        {
                            m_objViewer.m_txtOPCal.Text = dr["门诊核算类别"].ToString().Trim();
                            m_objViewer.m_txtOPCal.Tag = row["typeid_chr"].ToString().Trim();
                        }
                    }
                    foreach (DataRow row in m_dttable2.Rows)
                    {
                        if (dr["门诊发票类别"].ToString().Trim() == row["typename_vchr"].ToString().Trim())
                        {
                            m_objViewer.m_txtOPInvoice.Text = dr["门诊发票类别"].ToString().Trim();
                            m_objViewer.m_txtOPInvoice.Tag = row["typeid_chr"].ToString().Trim();
                        }
                    }
                    m_objViewer.m_cboApplyType.Text = "";
                    m_objViewer.m_cboOPUnit.Text = dr["基本单位"].ToString().Trim();
                    m_objViewer.m_txtDosage.Text = dr["基本用量"].ToString().Trim();
                    m_objViewer.m_txtNo.Text = dr["项目编码"].ToString().Trim();
                    m_objViewer.m_txtName.Text = dr["项目名称"].ToString().Trim();
                    m_objViewer.m_txtPY.Text = dr["拼音码"].ToString().Trim();
                    m_objViewer.m_txtSpec.Text = dr["项目规格"].ToString().Trim();
                    m_objViewer.m_txtWB.Text = dr["五笔码"].ToString().Trim();
                    int i = m_dtUsage.Rows.Count;
                    this.m_objViewer.txtUsage.Tag = dr["使用方法"].ToString().Trim();

                    m_objViewer.m_txtchargeNO.Text = dr["门诊收费编码"].ToString().Trim();
                    m_objViewer.m_txtInsuranceID.Text = dr["医保编码"].ToString().Trim();
                    m_objViewer.m_txtPacQ.Text = dr["包装数量"].ToString().Trim();
                    // 贵重 "是" sets the Tag to 1 and anything else to 0; m_mthGetData reads this Tag
                    // as m_intISRICH_INT.
                    if (dr["贵重"].ToString().Trim() == "是")
                    {
                        m_objViewer.m_cmbIsExpensive.Tag = 1;
                    }
                    else
                    {
                        m_objViewer.m_cmbIsExpensive.Tag = 0;
                    }
                    m_objViewer.m_cmbSelf.Text = "是";
                    // "最小单位" sets the Tag to 1 and anything else to 0; m_mthGetData saves these
                    // Tags as the outpatient and inpatient charge-unit flags.
                    if (dr["门诊收费单位"].ToString().Trim() == "最小单位")
                    {
                        m_objViewer.m_cmbOPUseUint.Tag = 1;
                    }
                    else
                    {
                        m_objViewer.m_cmbOPUseUint.Tag = 0;
                    }

                    if (dr["住院收费单位"].ToString().Trim() == "最小单位")
                    {
                        m_objViewer.m_cmbIPUseUint.Tag = 1;
                    }
                    else
                    {
                        m_objViewer.m_cmbIPUseUint.Tag = 0;
                    }

                    m_objViewer.m_txtTradePrice.Text = dr["批发价"].ToString().Trim();
                    m_objViewer.m_cboMedItemType.SelectedIndex = 1;
                    this.m_objViewer.cbYBLimit.SelectedIndex = 0;
                    this.m_objViewer.txtYBLimitDesc.Clear();
                    this.m_objViewer.txtCommName.Text = dr["通用名"].ToString().Trim();
                    if (dr["是否外检"].ToString().Trim() == "是")
                    {
                        this.m_objViewer.cmbExternCtrl.Tag = 1;
                    }
                    else
                    {
                        this.m_objViewer.cmbExternCtrl.Tag = 0;
                    }

                    // The default frequency prefers a row named "qd" or "每日一次", the last such row
                    // winning; the first frequency row is used when the Tag is still null.
                    if (m_dtFreq.Rows.Count > 0)
                    {
                        foreach (DataRow row in m_dtFreq.Rows)
                        {
                            if ("qd" == row["freqname_chr"].ToString().Trim() || row["freqname_chr"].ToString().Trim() == "每日一次")
                            {
                                m_objViewer.m_txtDefaultFreq.Tag = row["freqid_chr"].ToString();
                                m_objViewer.m_txtDefaultFreq.Text = row["freqname_chr"].ToString().Trim();
                            }
                        }
                        if (m_objViewer.m_txtDefaultFreq.Tag == null)
                        {
                            m_objViewer.m_txtDefaultFreq.Tag = m_dtFreq.Rows[0]["freqid_chr"].ToString();
                            m_objViewer.m_txtDefaultFreq.Text = m_dtFreq.Rows[0]["freqname_chr"].ToString();
                        }
                    }

                    foreach (DataRow row in m_dttable5.Rows)
                    {
                        if (dr["医嘱分类"].ToString().Trim() == row["name_chr"].ToString().Trim())
                        {
                            m_objViewer.m_txtOrderCateType.Text = dr["医嘱分类"].ToString().Trim();
                            m_objViewer.m_txtOrderCateType.Tag = row["ordercateid_chr"].ToString().Trim();
                        }
                    }

                    m_objViewer.m_cboKeepUse.SelectedIndex = 1;
                    m_objViewer.m_txtYbScacle.Text = "1";
                    m_objViewer.cboIsDedicated.SelectedIndex = -1;

                    string strResult = "";
                    // m_mthSaveEx validates and inserts whatever the controls now hold; a result
                    // of 0 or less adds the item name and the reason to the error list.
                    if (m_mthSaveEx(out strResult) <= 0)
                    {
                        sbErrMsg.AppendLine(dr["项目名称"].ToString().Trim() + ":" + strResult);
                    }
                    else
                    {
                        upCount++;
                    }
                }
                // The summary shows the total, the success count and every collected error, and
                // the same text is written to the log.
                DialogResult drs = MessageBox.Show("上传完成。总记录:" + xlsDT.Rows.Count.ToString() + "条，成功上传:" + upCount.ToString() + "条。 \r\n" + sbErrMsg .ToString () );
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("上传完成。总记录:" + xlsDT.Rows.Count.ToString() + "条，成功上传:" + upCount.ToString() + "条。 \r\n" + sbErrMsg.ToString());
                
            }
        }

        //添加一项收费项目,输出出错信息
        public int m_mthSaveEx(out string p_strMsg)
        {
            // Unlike m_mthSave this version shows no validation dialogs: each failure returns 0
            // with its reason in p_strMsg, and a number already in use is a hard failure instead
            // of a question.
            int intResult = 0;
            p_strMsg = string.Empty;
            if (m_objViewer.m_txtNo.Text.Trim() == "")
            {
                p_strMsg = "项目编号不能为空！";
                return intResult;
            }
            if (m_objViewer.txtCommName.Text.Trim() == "")
            {
                p_strMsg = "通用名称不能为空！";
                return intResult;
            }
            if (m_objViewer.m_txtName.Text.Trim() == "")
            {
                p_strMsg = "项目名称不能为空！";
                return intResult;
            }
            if (m_objViewer.m_txtPacQ.Text.Trim() == "")
            {
                p_strMsg = "包装量不能为空！";
                return intResult;
            }
            if (m_objViewer.m_txtDosage.Text.Trim() == "")
            {
                p_strMsg = "基本用量不能为空！";
                return intResult;
            }
            if (m_objViewer.m_txtPrice.Text.Trim() == "")
            {
                p_strMsg = "价格不能为空！";
                return intResult;
            }
            if (m_objViewer.m_txtOPCal.Text.Trim() == "")
            {
                p_strMsg = "门诊核算类别不能为空！";
                return intResult;
            }
            if (m_objViewer.m_txtOPInvoice.Text.Trim() == "")
            {
                p_strMsg = "门诊发票类别不能为空！";
                return intResult;
            }
            if (m_objViewer.m_txtOrderCateType.Text.Trim() == "")
            {
                p_strMsg = "医嘱类型不能为空！";
                return intResult;
            }
            if (m_objViewer.m_txtIPCal.Text.Trim() == "")
            {
                p_strMsg = "住院核算类别不能为空！";
                return intResult;
            }
            if (m_objViewer.m_txtIPInvoice.Text.Trim() == "")
            {
                p_strMsg = "住院发票类别不能为空！";
                return intResult;
            }
            if (this.m_objViewer.m_txtDefaultFreq.Text.ToString().Trim() == "")
            {
                p_strMsg = "默认频率不能为空！";
                return intResult;
            }

            clsBaseChargeItem_VO objClsVO;
            clsBaseAlias_VO objAlias;
            long lngResult = 0;
            m_mthGetData(out objClsVO, out objAlias);
            if (objSvc.m_mthItemIsUsed(m_objViewer.m_txtNo.Text, "",m_objViewer .m_ctlHjalririaSelected.SelectedHjalririaId) > 0)
            {
                p_strMsg = "项目编号已被占用";
                return intResult;
            }
            string newId = "";
            lngResult = objSvc.m_mthDoAddNewChargeItem(objClsVO, objAlias, out newId,m_objViewer .m_ctlHjalririaSelected.SelectedHjalririaId);
            if (lngResult > 0)
            {
                // Adds a placeholder row keyed by the new id, as in m_mthSave, but uses dt without
                // a null check, so dt and a current grid row must already exist.
                dt.Rows.Add(new object[] { "" });
                m_objViewer.btSave.Tag = newId;
                int i = dt.Rows.Count-1;
                dt.Rows[i]["ITEMID_CHR"] = newId;
                m_mthUpdateDataTable();
                m_objViewer.dgvItems.Rows[m_objViewer.dgvItems.CurrentRow.Index].Selected = true;
            }
            if (lngResult > 0)
            {
                intResult = 1;
            }
            return intResult;
        }

        /// <summary>
        /// 取得用法和关联该项目id
        /// </summary>
        public void m_mthGetUsageIDByItemID()
        {
            // Needs a current grid row; a blank id does nothing. Each linked usage's first column
            // is listed in one message, and nothing is shown when there are none.
            string strItemId = m_objViewer.dgvItems.CurrentRow.Cells["colItemID"].Value.ToString().Trim();
            if (string.IsNullOrEmpty(strItemId)) { return; }
            string strMessage = string.Empty;
            DataTable dt =null;
            if (objSvc.m_mthGetUsageIDByItemID(strItemId, out dt) > 0 && dt.Rows.Count > 0)
            {
                strMessage = "此项目有关联的用法，请检查：\r\n";
                foreach (DataRow dr in dt.Rows)
                {
                    strMessage += dr[0].ToString().Trim() + ";\r\n";
                }
                MessageBox.Show(strMessage, "系统提示");
            }
        }

        public void m_mthSaveExternCtrl()
        {
            List<string> listSelectedCat = new List<string>();
            // Rows whose checkbox in column 0 is ticked, including uncommitted ticks, are
            // collected, and all of them get cmbExternCtrl.Tag in one service call; the grid is
            // refreshed on success.
            string strItemId = m_objViewer.dgvItems.Rows[0].Cells["colItemID"].Value.ToString().Trim();
            foreach (DataGridViewRow drCurr in m_objViewer.dgvItems.Rows)
            {
                if ((Boolean)drCurr.Cells[0].EditedFormattedValue && drCurr.Cells["colItemID"].Value != null)
                {
                    listSelectedCat.Add(drCurr.Cells["colItemID"].Value.ToString().Trim());
                }
            }
            if (objSvc.m_mthUpdatExternCtrl(listSelectedCat, m_objViewer.cmbExternCtrl.Tag.ToString()) > 0)
            {
                m_objViewer.bt_Refresh_Click(null, null);
                
            }
            else
            {
                MessageBox.Show("保存失败!");
            }
        }

        public void m_mthOpenTableColumnExtendForm()
        {
            string strTableName = "t_bse_chargeitem";
            // The extension form is loaded by reflection from the DLL in the startup folder and
            // given the table name, the current item id and false. btSave.Tag must be set or
            // ToString throws; dynamic is used to set Text and call ShowDialog.
            dynamic frmTheme = System.Activator.CreateInstance(System.Reflection.Assembly.LoadFrom(Application.StartupPath + "\\Base.TableColumnExtend.Gui.dll").GetType("Base.TableColumnExtend.Gui.Viewer.frmTabColumnExtendUsing"), new object[] { strTableName,m_objViewer .btSave .Tag .ToString (),false });
            frmTheme.Text = m_objViewer.Text+" -- 扩展信息";
            frmTheme.ShowDialog();
        }
        #endregion
        #endregion
    }

}
