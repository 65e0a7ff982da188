/*
 * Runs a dictionary form for charge items. It fills lookup combos, lists the items of the chosen
 * categories in a grid and shows the details of the grid's current row. It also checks and saves
 * edits or new items, deletes items, moves an item to another category and prepares rows for
 * export. Set_GUI_Apperance must run first, because every method reads and writes controls on
 * m_objViewer. The button btSave.Tag holds the current item ID, and null there means the next save
 * inserts a new item. dtBaseInfo is the grid's list, and dt keeps one full detail row per item ID
 * for later lookups.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.Gui;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ana.Dict.Gui
{
    /// <summary>
    /// Controller between frmChargeItem and the clsDcl_ChargeItem calls. Its methods set control
    /// text, tags and selections directly rather than passing values around, so the order in which
    /// the form calls them decides what each one finds in the controls.
    /// </summary>
    public class clsCtl_ChargeItem : clsController_Base
    {
        /// <summary>
        /// Assigned only in Set_GUI_Apperance; any other method called before that dereferences
        /// null.
        /// </summary>
        public frmChargeItem m_objViewer;
        /// <summary>
        /// Created in the constructor. Every read and write of data goes through it, and throughout
        /// the class a returned value above zero is treated as success.
        /// </summary>
        private clsDcl_ChargeItem objSvc = null;
        /// <summary>
        /// Full detail rows keyed by itemid_chr. m_mthDataGridCellChange fills it one item at a
        /// time and m_mthFillDataTable replaces it wholesale. m_mthGetData and m_mthUpdateDataTable
        /// look rows up here by ITEMID_CHR.
        /// </summary>
        internal DataTable dt = null;
        /// <summary>
        /// The list bound to dataGrid1. Grid row N is row N of this table, and the detail loader,
        /// delete and change-category all index it with dataGrid1.CurrentRowIndex.
        /// </summary>
        internal DataTable dtBaseInfo = null;
        /// <summary>
        /// Counts exports so each exported table gets its own name: the first is Table1, the next
        /// Table2.
        /// </summary>
        private int intCount = 0;

        /// <summary>
        /// Only the service object is built here; the form reference arrives later through
        /// Set_GUI_Apperance.
        /// </summary>
        public clsCtl_ChargeItem()
        {
            objSvc = new clsDcl_ChargeItem();
        }
        #region 方法
        #region 界面设置
        /// <summary>
        /// The cast throws InvalidCastException if the child form passed in is not a frmChargeItem,
        /// so this controller serves only that form.
        /// </summary>
        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            m_objViewer = (frmChargeItem)frmMDI_Child_Base_in;
        }
        #endregion
        #region 加载数据
        /// <summary>
        /// Categories are loaded first so that m_cmbType has its entries before anything searches
        /// by it; then units, apply types and insurance types are filled, and the default
        /// selections are set last, once the combos have items.
        /// </summary>
        public void m_mthFormLoad()
        {
            // Index 0 is the same medical item type that m_Clear restores, so a fresh form and a
            // cleared form start alike.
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
            // Index 1 is preset here; m_mthGetData later saves m_cmbIsInDocAdv.Tag, not this
            // index.
            m_objViewer.m_cmbIsInDocAdv.SelectedIndex = 1;

            // m_cboKeepUse starts at index 1, which is also the value m_Clear restores; its index
            // is what gets saved as m_intKeepUse.
            m_objViewer.m_cboKeepUse.SelectedIndex = 1;
            // Index 2 is the case that m_cmbFind_SelectedIndexChanged maps to the ITEMCODE_VCHR
            // column.
            m_objViewer.m_cmbFind.SelectedIndex = 2;
        }
        /// <summary>
        /// Selects the first entry only when the combo has one; setting SelectedIndex to 0 on an
        /// empty ComboBox would throw ArgumentOutOfRangeException.
        /// </summary>
        private void m_mthSelectItem(ComboBox cb)
        {
            if (cb.Items.Count > 0)
            {
                cb.SelectedIndex = 0;
            }
        }
        /// <summary>
        /// Puts the same insurance type list into both the outpatient and inpatient insurance
        /// combos. If the query fails, neither combo gets any entry, not even the blank one.
        /// </summary>
        private void m_mthFillCARETYPE()
        {
            DataTable dtCARETYPE = new DataTable();

            long lngRes = objSvc.m_getZALRANEXTYPE(out dtCARETYPE);

            if (lngRes > 0 && dtCARETYPE != null)
            {
                // A blank entry with an empty key is added first so an item with no insurance type
                // can still be shown and saved.
                m_objViewer.COBINSURANCETYPE.Item.Add("", "");
                m_objViewer.cboInpInsuranceType.Item.Add("", "");
                for (int i = 0; i < dtCARETYPE.Rows.Count; i++)
                {
                    m_objViewer.COBINSURANCETYPE.Item.Add(dtCARETYPE.Rows[i]["TYPENAME_VCHR"].ToString(), dtCARETYPE.Rows[i]["TYPEID_CHR"].ToString());
                    m_objViewer.cboInpInsuranceType.Item.Add(dtCARETYPE.Rows[i]["TYPENAME_VCHR"].ToString(), dtCARETYPE.Rows[i]["TYPEID_CHR"].ToString());
                }
            }
        }
        /// <summary>
        /// Loads charge categories into two combos. m_cmbType2, the target list for m_mthChangeCat,
        /// always gets every category. m_cmbType, which drives searches, gets only the categories
        /// allowed by strPopedom, followed by an entry keyed "-1".
        /// </summary>
        private void m_mthFillCat()
        {
            clsBaseCharegeItemCat_VO[] objItemCat;
            long lngRes = objSvc.m_mthFindCat(out objItemCat);

            m_objViewer.m_cmbType.Items.Clear();
            m_objViewer.m_cmbType2.Items.Clear();
            if (lngRes > 0 && objItemCat != null)
            {
                for (int i = 0; i < objItemCat.Length; i++)
                {
                    m_objViewer.m_cmbType2.Item.Add(objItemCat[i].m_strItemCatName, objItemCat[i].m_strItemCatID);
                    // An empty strPopedom means no restriction, so every category goes into the
                    // search combo.
                    if (m_objViewer.strPopedom == "")
                    {
                        m_objViewer.m_cmbType.Item.Add(objItemCat[i].m_strItemCatName, objItemCat[i].m_strItemCatID);
                    }
                    else
                    {
                        if (m_mthAddPopedom(objItemCat[i].m_strItemCatID.Trim()))
                        {
                            m_objViewer.Name += i;
                            m_objViewer.m_cmbType.Item.Add(objItemCat[i].m_strItemCatName, objItemCat[i].m_strItemCatID);
                        }
                    }
                }
                // The "-1" entry is added after the loop. m_mthFindChargeItem expands "-1" into
                // the keys held by m_cmbType, so it covers only the permitted categories.
                m_objViewer.m_cmbType.Item.Add("全部", "-1");
            }
            // If the query failed, both combos were cleared and nothing was added, so this block
            // is skipped and no selection is set.
            if (m_objViewer.m_cmbType.Items.Count > 0)
            {
                m_objViewer.m_cmbType.SelectedIndex = 0;
                // CurrentRowIndex is -1 when the grid has no current row, and the detail loader
                // indexes dtBaseInfo by that value, so it is only called when a row exists.
                if (m_objViewer.dataGrid1.CurrentRowIndex != -1)
                {
                    m_mthDataGridCellChange();
                }
                m_objViewer.m_cmbType2.SelectedIndex = 0;
            }
        }
        /// <summary>
        /// Tests whether a category ID appears in strPopedom, a list of IDs separated by '*'. For
        /// example, "01*03 * 07" split on '*' gives "01", "03 " and " 07"; after trimming, a
        /// strCatID of "03" matches and the method returns true. The caller trims the ID, so the
        /// two sides compare the same way.
        /// </summary>
        private bool m_mthAddPopedom(string strCatID)
        {
            bool Blnflag = false;
            string[] strOwner = m_objViewer.strPopedom.Split(new char[] { '*' });
            for (int ii = 0; ii < strOwner.Length; ii++)
            {
                if (strOwner[ii].Trim() == strCatID)
                {
                    Blnflag = true;
                    break;
                }
            }
            return Blnflag;
        }
        #endregion
        #region 数据查询
        /// <summary>
        /// Searches the charge items of one category, or of all listed categories when strCatID is
        /// "-1", binds the result to the grid and loads the details of the first row. The category
        /// combo's change handler is detached for the whole search so that changes to the combo
        /// during the search do not start a second search.
        /// </summary>
        public void m_mthFindChargeItem(string strCatID, string strType, string strContent)
        {
            m_objViewer.m_cmbType.SelectedIndexChanged -= new EventHandler(m_objViewer.m_cmbType_SelectedIndexChanged);
            List<string> m_lstCat = new List<string>(m_objViewer.m_cmbType.Items.Count);
            // An empty dt is thrown away so that the next detail lookup builds a new one from the
            // service's schema through Clone.
            if (dt != null && dt.Rows.Count < 1)
            {
                dt.Dispose();
                dt = null;
            }
            // "-1" is the entry added last by m_mthFillCat; any other value is one concrete
            // category ID.
            if (strCatID != "-1")
            {
                m_lstCat.Add(strCatID);
            }
            else
            {
                string m_strItem = "";
                // Every key held by the search combo is gathered, so "all" means all categories
                // this user is allowed to see, not every category in the database.
                for (int ii = 0; ii < m_objViewer.m_cmbType.Item.sValue.Count; ii++)
                {
                    m_strItem = m_objViewer.m_cmbType.Item.sValue[ii].ToString();
                    m_lstCat.Add(m_strItem);
                }
            }
            // The list was sized to the combo's item count; with a single category most of that
            // capacity is unused, so it is trimmed before the call.
            m_lstCat.TrimExcess();
            // The search text is upper-cased before it is sent. strType is the column name chosen
            // through m_cmbFind.Tag, and chkStop.Checked is passed as the first argument.
            long lngRes = objSvc.m_mthFindBaseChargeItem(m_objViewer.chkStop.Checked, m_lstCat, strType, strContent.ToUpper(), out dtBaseInfo);
            // The result table is renamed "dt" on every search, whatever name the service gives
            // it.
            dtBaseInfo.TableName = "dt";
            if (lngRes > 0)
            {
                // The grid is rebound only on success; dtBaseInfo is replaced by the out value in
                // either case.
                m_objViewer.dataGrid1.DataSource = dtBaseInfo;
            }
            // The cursor goes to the first row before the detail load, because
            // m_mthDataGridCellChange reads the row index from the grid.
            m_objViewer.dataGrid1.CurrentCell = new DataGridCell(0, 0);
            // With no rows there is nothing to show, so the detail controls are cleared rather
            // than left showing the previous item.
            if (dtBaseInfo.Rows.Count > 0)
            {
                m_mthDataGridCellChange();
            }
            else
            {
                m_Clear();
            }
            // The handler is attached again only here at the end, so it stays detached while the
            // search and the detail load run.
            m_objViewer.m_cmbType.SelectedIndexChanged += new EventHandler(m_objViewer.m_cmbType_SelectedIndexChanged);
        }
        /// <summary>
        /// Turns the chosen search-field index into a column name stored in m_cmbFind.Tag, which
        /// the form then passes as strType to m_mthFindChargeItem. Index 3, for example, stores
        /// ITEMPYCODE_CHR. An index outside 0 to 6, such as -1, leaves the previous Tag unchanged.
        /// Focus then returns to the search box.
        /// </summary>
        public void m_cmbFind_SelectedIndexChanged()
        {
            switch (m_objViewer.m_cmbFind.SelectedIndex)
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
            }
            m_objViewer.m_txtFind.Select();
        }
        /// <summary>
        /// Fills the unit combos first and the apply types second; the two do not depend on each
        /// other.
        /// </summary>
        private void m_mthFillAll()
        {
            m_FillUnit();
            m_FillApplyType();
        }
        /// <summary>
        /// Adds the same unit list, in the service's order, to the four unit combos: item, dosage,
        /// outpatient and inpatient. Each entry is added with the unit name and the unit ID.
        /// </summary>
        private void m_FillUnit()
        {
            clsBaseUnit_VO[] objUnits;
            long lngRes = objSvc.m_mthGetUnit(out objUnits);
            if (lngRes > 0 && objUnits.Length != 0)
            {
                for (int i = 0; i < objUnits.Length; i++)
                {
                    m_objViewer.m_cboUnit.Item.Add(objUnits[i].m_strUnitName, objUnits[i].m_strUnitID);
                    m_objViewer.m_cboDosUnit.Item.Add(objUnits[i].m_strUnitName, objUnits[i].m_strUnitID);
                    m_objViewer.m_cboOPUnit.Item.Add(objUnits[i].m_strUnitName, objUnits[i].m_strUnitID);
                    m_objViewer.m_cboIPUnit.Item.Add(objUnits[i].m_strUnitName, objUnits[i].m_strUnitID);
                }
            }
        }
        /// <summary>
        /// Fills the apply-type combo. A blank entry keyed "-1" is added before the query and stays
        /// even when the query fails. m_mthGetPartInfo later loads check parts for whichever key is
        /// selected here.
        /// </summary>
        private void m_FillApplyType()
        {
            DataTable dt;
            long lngRes = objSvc.m_mthFindApplyType(out dt, "");

            m_objViewer.m_cboApplyType.Item.Add("", "-1");
            if (lngRes > 0 && dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    m_objViewer.m_cboApplyType.Item.Add(dt.Rows[i]["TYPETEXT"].ToString().Trim(),
                        dt.Rows[i]["TYPEID"].ToString().Trim());
                }
            }
        }
        /// <summary>
        /// Looks up default frequencies matching the typed text. It returns 0 when exactly one
        /// matches and it was written into m_txtDefaultFreq, 1 when several match and were put in
        /// lsvDefaultFreq for the user to pick, and -1 when nothing matches or the query fails.
        /// </summary>
        public int m_mthFindDefaultFreq(string m_strFindText)
        {
            long lngRes = -1;
            DataTable objDT = new DataTable();

            lngRes = objSvc.m_mthFindRecipeFreq(m_strFindText, out objDT);
            if (lngRes > 0 && objDT.Rows.Count > 0)
            {
                if (objDT.Rows.Count == 1)
                {
                    // The text box shows the frequency name, while its Tag keeps the frequency ID
                    // that m_mthGetData saves.
                    m_objViewer.m_txtDefaultFreq.Text = objDT.Rows[0]["freqname_chr"].ToString().Trim();
                    m_objViewer.m_txtDefaultFreq.Tag = objDT.Rows[0]["freqid_chr"].ToString().Trim();
                    // Sending a Tab key press moves focus to the next control, just as if the user
                    // had pressed Tab after a single match.
                    SendKeys.Send("{TAB}");
                    return 0;
                }
                else
                {
                    m_objViewer.lsvDefaultFreq.Items.Clear();
                    for (int i = 0; i < objDT.Rows.Count; i++)
                    {
                        // Columns are ID, user code, name in that order; m_mthFillDefaultFreq
                        // reads the ID from the item text and the name from SubItems[2].
                        ListViewItem objLi = new ListViewItem(objDT.Rows[i]["freqid_chr"].ToString().Trim());
                        objLi.SubItems.Add(objDT.Rows[i]["usercode_chr"].ToString().Trim());
                        objLi.SubItems.Add(objDT.Rows[i]["freqname_chr"].ToString().Trim());
                        m_objViewer.lsvDefaultFreq.Items.Add(objLi);
                    }
                    return 1;
                }
            }
            else
            {
                // The text is blanked but the Tag is left as it was, and focus goes back so the
                // user can type again.
                m_objViewer.m_txtDefaultFreq.Text = "";
                MessageBox.Show(m_objViewer, "找不到相应的默认频率！", "iCare系统温馨提示:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                m_objViewer.m_txtDefaultFreq.Focus();
                return -1;
            }
        }
        /// <summary>
        /// Same lookup pattern for execution categories: 0 for one match written into m_txtExeType,
        /// 1 for a list in m_lsvExeType, and -1 for none.
        /// </summary>
        public int m_mthFindExeType(string m_strFindText)
        {
            long lngRes = -1;
            DataTable objDT = new DataTable();

            lngRes = objSvc.m_mthFindExeType(m_strFindText, out objDT);
            if (lngRes > 0 && objDT.Rows.Count > 0)
            {
                if (objDT.Rows.Count == 1)
                {
                    m_objViewer.m_txtExeType.Text = objDT.Rows[0]["ordercatename_vchr"].ToString().Trim();
                    m_objViewer.m_txtExeType.Tag = objDT.Rows[0]["ORDERCATEID_CHR"].ToString().Trim();
                    SendKeys.Send("{TAB}");
                    return 0;
                }
                else
                {
                    m_objViewer.m_lsvExeType.Items.Clear();
                    for (int i = 0; i < objDT.Rows.Count; i++)
                    {
                        // Two columns, ID then name; m_mthFillExeType reads the name from
                        // SubItems[1].
                        ListViewItem objLi = new ListViewItem(objDT.Rows[i]["ORDERCATEID_CHR"].ToString().Trim());
                        objLi.SubItems.Add(objDT.Rows[i]["ordercatename_vchr"].ToString().Trim());
                        m_objViewer.m_lsvExeType.Items.Add(objLi);
                    }
                    return 1;
                }
            }
            else
            {
                m_objViewer.m_txtExeType.Text = "";
                MessageBox.Show(m_objViewer, "找不到相应的执行分类！", "iCare系统温馨提示:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                m_objViewer.m_txtExeType.Focus();
                return -1;
            }
        }
        /// <summary>
        /// Same lookup pattern for order types: 0 for one match written into m_txtOrderCateType, 1
        /// for a list in m_lsvOrderType, and -1 for none or failure.
        /// </summary>
        public int m_mthFindOrderCateType(string m_strFindText)
        {
            long lngRes = -1;
            DataTable objDT = new DataTable();

            lngRes = objSvc.m_mthFindOrderType(m_strFindText, out objDT);
            if (lngRes > 0 && objDT.Rows.Count > 0)
            {
                if (objDT.Rows.Count == 1)
                {
                    m_objViewer.m_txtOrderCateType.Text = objDT.Rows[0]["name_chr"].ToString().Trim();
                    m_objViewer.m_txtOrderCateType.Tag = objDT.Rows[0]["ordercateid_chr"].ToString().Trim();
                    SendKeys.Send("{TAB}");
                    return 0;
                }
                else
                {
                    m_objViewer.m_lsvOrderType.Items.Clear();
                    for (int i = 0; i < objDT.Rows.Count; i++)
                    {
                        // Two columns, ID then name; m_mthFillOrderCateType takes the name from
                        // SubItems[1].
                        ListViewItem objLi = new ListViewItem(objDT.Rows[i]["ordercateid_chr"].ToString().Trim());
                        objLi.SubItems.Add(objDT.Rows[i]["name_chr"].ToString().Trim());
                        m_objViewer.m_lsvOrderType.Items.Add(objLi);
                    }
                    return 1;
                }
            }
            else
            {
                m_objViewer.m_txtOrderCateType.Text = "";
                MessageBox.Show(m_objViewer, "找不到相应的医嘱类型！", "iCare系统温馨提示:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                m_objViewer.m_txtOrderCateType.Focus();
                return -1;
            }
        }
        /// <summary>
        /// Looks up usages. It returns 0, 1 or -1 like the other lookups, but a single match sends
        /// no Tab, so focus stays on the usage box. Its message box is shown without the form as
        /// owner.
        /// </summary>
        public int m_mthFindUsage(string m_strUsage)
        {
            long lngRes = -1;
            clsBaseUsageType_VO[] objUsageType;

            lngRes = objSvc.m_mthGetUsage(out objUsageType, m_strUsage);
            if (lngRes > 0 && objUsageType.Length != 0)
            {
                if (objUsageType.Length == 1)
                {
                    // The Tag keeps the usage ID and the Text keeps the name; m_mthGetData saves
                    // the Tag and m_mthUpdateDataTable also copies the Text into the cached row.
                    m_objViewer.txtUsage.Tag = objUsageType[0].m_strUsageID.ToString().Trim();
                    m_objViewer.txtUsage.Text = objUsageType[0].m_strUsageName.ToString().Trim();
                    return 0;
                }
                else
                {
                    m_objViewer.lsvUsage.Items.Clear();
                    for (int i = 0; i < objUsageType.Length; i++)
                    {
                        // Five columns: ID, code, WB code, PY code, name. m_mthFillUsage reads the
                        // name at index 4, so this order must stay in step with it.
                        ListViewItem objLi = new ListViewItem(objUsageType[i].m_strUsageID.ToString().Trim());
                        objLi.SubItems.Add(objUsageType[i].m_strUsageCode.ToString().Trim());
                        objLi.SubItems.Add(objUsageType[i].m_strUsageWBCODE.ToString().Trim());
                        objLi.SubItems.Add(objUsageType[i].m_strUsagePYCODE.ToString().Trim());
                        objLi.SubItems.Add(objUsageType[i].m_strUsageName.ToString().Trim());
                        m_objViewer.lsvUsage.Items.Add(objLi);
                    }
                    return 1;
                }
            }
            else
            {
                m_objViewer.txtUsage.Text = "";
                MessageBox.Show("找不到该用法！", "iCare系统温馨提示:", MessageBoxButtons.OK,
                    MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                m_objViewer.txtUsage.Focus();
                return -1;
            }
        }

        /// <summary>
        /// Copies the chosen execution category from the list into m_txtExeType and moves focus on
        /// to the order type. The list must have a selected item; with none, SelectedItems[0]
        /// throws ArgumentOutOfRangeException.
        /// </summary>
        public void m_mthFillExeType()
        {
            m_objViewer.m_txtExeType.Tag = m_objViewer.m_lsvExeType.SelectedItems[0].Text.Trim();
            m_objViewer.m_txtExeType.Text = m_objViewer.m_lsvExeType.SelectedItems[0].SubItems[1].Text.Trim();
            m_objViewer.m_txtOrderCateType.Focus();
        }
        /// <summary>
        /// Copies the chosen order type into m_txtOrderCateType and moves focus to the keep-use
        /// combo, the next field in the entry sequence.
        /// </summary>
        public void m_mthFillOrderCateType()
        {
            m_objViewer.m_txtOrderCateType.Tag = m_objViewer.m_lsvOrderType.SelectedItems[0].Text.Trim();
            m_objViewer.m_txtOrderCateType.Text = m_objViewer.m_lsvOrderType.SelectedItems[0].SubItems[1].Text.Trim();
            m_objViewer.m_cboKeepUse.Focus();
        }
        /// <summary>
        /// Copies the chosen frequency: the ID from the item text into the Tag and the name from
        /// column 2 into the Text, then moves focus on to usage.
        /// </summary>
        public void m_mthFillDefaultFreq()
        {
            m_objViewer.m_txtDefaultFreq.Tag = m_objViewer.lsvDefaultFreq.SelectedItems[0].Text.Trim();
            m_objViewer.m_txtDefaultFreq.Text = m_objViewer.lsvDefaultFreq.SelectedItems[0].SubItems[2].Text.Trim();
            m_objViewer.txtUsage.Focus();
        }
        /// <summary>
        /// Copies the chosen usage: the ID into the Tag and the name from column 4 into the Text,
        /// then moves focus on to the unit combo.
        /// </summary>
        public void m_mthFillUsage()
        {
            m_objViewer.txtUsage.Tag = m_objViewer.lsvUsage.SelectedItems[0].Text.Trim();
            m_objViewer.txtUsage.Text = m_objViewer.lsvUsage.SelectedItems[0].SubItems[4].Text.Trim();
            m_objViewer.m_cboUnit.Focus();
        }
        //主要用于清空用法
        public void m_mthFillSpace()
        {
            // An empty tag saves the item with no usage.
            m_objViewer.txtUsage.Tag = "";
            m_objViewer.txtUsage.Text = "";
            m_objViewer.m_cboUnit.Focus();
        }
        #endregion
        #region 数据绑定和清空
        /// <summary>
        /// Resets every detail control to an empty or default state. It does not touch btSave.Tag,
        /// so a caller that wants the next save to insert, such as m_mthAddNew, has to set that to
        /// null itself.
        /// </summary>
        public void m_Clear()
        {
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
            // m_cmbSelf is first set to no selection and then moved to index 0 further down when
            // it has items, so it ends at -1 only when the combo is empty.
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
            // Same keep-use default as m_mthFormLoad, so a cleared form matches a freshly opened
            // one.
            m_objViewer.m_cboKeepUse.SelectedIndex = 1;
            //切换查询条件时避免默认频率、医嘱类型、执行分类产生混乱
            m_objViewer.m_txtDefaultFreq.Tag = null;
            m_objViewer.m_txtDefaultFreq.Text = "";
            m_objViewer.txtUsage.Tag = null;
            m_objViewer.txtUsage.Text = "";
            m_objViewer.m_txtOrderCateType.Clear();
            m_objViewer.m_txtExeType.Clear();
            m_objViewer.m_txtHISItemID.Clear();
            // Index 0 is the medical item type of a blank item; m_mthGetData saves this index
            // directly as m_intMedItemType.
            m_objViewer.m_cboMedItemType.SelectedIndex = 0;
            // -1 means nothing is selected, and that -1 is what m_mthGetData stores in
            // m_intIsDedicated.
            m_objViewer.cboIsDedicated.SelectedIndex = -1;
        }
        /// <summary>
        /// Shows the item on the grid's current row. It takes the row's itemid_chr from dtBaseInfo
        /// and looks for a full detail row in dt. When dt has none, it fetches one from the service
        /// and adds a copy to dt. It then copies every field into the controls and puts the item ID
        /// in btSave.Tag, which puts the form in edit mode.
        /// </summary>
        public void m_mthDataGridCellChange()
        {
            int intRowIndex = m_objViewer.dataGrid1.CurrentRowIndex;
            string m_strItemId = dtBaseInfo.Rows[intRowIndex]["itemid_chr"].ToString().Trim();
            DataTable objDt = null;
            DataRow[] objDRN = null;
            DataRow objDR = null;
            long lngRes = -1;

            // When dt already has rows, it serves as a cache and is searched first by item ID.
            if (dt != null && dt.Rows.Count > 0)
            {
                objDRN = dt.Select("itemid_chr = '" + m_strItemId + "'");
                if (objDRN.Length == 0)
                {
                    // On a cache miss the row is fetched and its ItemArray is appended to dt,
                    // which copies values by position. This works because dt's columns were cloned
                    // from an earlier result of the same service call.
                    lngRes = objSvc.m_lngGetChargeItemInfoByItmeID(m_strItemId, out objDt);
                    if (objDt.Rows.Count > 0)
                    {
                        // BeginLoadData suspends notifications and constraints during the add, and
                        // AcceptChanges marks the new row Unchanged, so the cached copy does not
                        // count as a pending edit.
                        dt.BeginLoadData();
                        dt.Rows.Add(objDt.Rows[0].ItemArray);
                        dt.EndLoadData();
                        dt.AcceptChanges();
                        // The controls are filled from the fetched row; later edits by
                        // m_mthUpdateDataTable go to the copy held in dt.
                        objDR = objDt.Rows[0];
                    }
                }
                else
                {
                    objDR = objDRN[0];
                }
            }
            else
            {
                lngRes = objSvc.m_lngGetChargeItemInfoByItmeID(m_strItemId, out objDt);
                if (objDt.Rows.Count > 0)
                {
                    // A null dt gets its schema from this first result. An empty dt that was not
                    // disposed is reused as it is.
                    if (dt == null)
                    {
                        dt = objDt.Clone();
                    }
                    dt.BeginLoadData();
                    dt.Rows.Add(objDt.Rows[0].ItemArray);
                    dt.EndLoadData();
                    dt.AcceptChanges();
                    objDR = objDt.Rows[0];
                }
            }
            // When nothing is found, the message is shown and the method returns. The controls and
            // btSave.Tag still hold the previous item.
            if (objDR == null)
            {
                MessageBox.Show("没有查找到相应数据，请重新刷新的操作。");
                return;
            }
            // From here on, save, delete and change-category all act on this ID.
            m_objViewer.btSave.Tag = objDR["ITEMID_CHR"].ToString().Trim();
            m_objViewer.m_txtName.Text = objDR["ITEMNAME_VCHR"].ToString().Trim();
            m_objViewer.txtEnglishName.Text = objDR["ITEMENGNAME_VCHR"].ToString().Trim();
            m_objViewer.txtCommName.Text = objDR["ITEMCOMMNAME_VCHR"].ToString().Trim();
            // label36.Tag keeps the common name as loaded.
            m_objViewer.label36.Tag = objDR["ITEMCOMMNAME_VCHR"].ToString().Trim();
            m_objViewer.m_txtNo.Text = objDR["ITEMCODE_VCHR"].ToString().Trim();
            m_objViewer.m_txtPY.Text = objDR["ITEMPYCODE_CHR"].ToString().Trim();
            m_objViewer.m_txtWB.Text = objDR["ITEMWBCODE_CHR"].ToString().Trim();
            m_objViewer.m_txtSpec.Text = objDR["ITEMSPEC_VCHR"].ToString().Trim();
            m_objViewer.m_txtPrice.Text = objDR["ITEMPRICE_MNY"].ToString().Trim();
            // The Tag keeps the price as loaded; m_mthGetData parses it into m_fltPrePrice, so the
            // save call gets both the old and the new price.
            m_objViewer.m_txtPrice.Tag = objDR["ITEMPRICE_MNY"].ToString().Trim();
            m_objViewer.m_cboUnit.Text = objDR["ITEMUNIT_CHR"].ToString().Trim();
            m_objViewer.m_cboOPUnit.Text = objDR["ITEMOPUNIT_CHR"].ToString().Trim();
            m_objViewer.m_cboIPUnit.Text = objDR["ITEMIPUNIT_CHR"].ToString().Trim();
            // Each insurance combo is set through FindKey with the type ID stored on the item.
            m_objViewer.COBINSURANCETYPE.FindKey(objDR["INSURANCETYPE_VCHR"].ToString().Trim());
            m_objViewer.cboInpInsuranceType.FindKey(objDR["INPINSURANCETYPE_VCHR"].ToString().Trim());
            // For each accounting and invoice type below, the Text holds the type name and the Tag
            // holds the type ID. m_mthSave checks the Text for emptiness, and m_mthGetData saves
            // the Tag.
            m_objViewer.m_txtOPCal.Text = objDR["TYPENAME_VCHR"].ToString().Trim();
            m_objViewer.m_txtOPCal.Tag = objDR["ITEMOPCALCTYPE_CHR"].ToString().Trim();
            m_objViewer.m_txtOPInvoice.Text = objDR["TYPENAME_VCHR2"].ToString().Trim();
            m_objViewer.m_txtOPInvoice.Tag = objDR["ITEMOPINVTYPE_CHR"].ToString().Trim();
            m_objViewer.m_txtIPCal.Text = objDR["TYPENAME_VCHR1"].ToString().Trim();
            m_objViewer.m_txtIPCal.Tag = objDR["ITEMIPCALCTYPE_CHR"].ToString().Trim();
            m_objViewer.m_txtIPInvoice.Text = objDR["TYPENAME_VCHR3"].ToString().Trim();
            m_objViewer.m_txtIPInvoice.Tag = objDR["ITEMIPINVTYPE_CHR"].ToString().Trim();
            m_objViewer.m_txtCaseCal.Text = objDR["TYPENAME_VCHR4"].ToString().Trim();
            m_objViewer.m_txtCaseCal.Tag = objDR["ITEMBIHCTYPE_CHR"].ToString().Trim();
            m_objViewer.m_cboApplyType.FindKey(objDR["APPLY_TYPE_INT"].ToString().Trim());
            m_objViewer.cmbCheckPart.FindKey(objDR["ITEMCHECKTYPE_CHR"].ToString().Trim());
            m_objViewer.txtUsage.Tag = objDR["USAGEID_CHR"].ToString().Trim();
            m_objViewer.txtUsage.Text = objDR["USAGENAME_VCHR"].ToString().Trim();
            m_objViewer.m_txtchargeNO.Text = objDR["ITEMOPCODE_CHR"].ToString().Trim();
            m_objViewer.m_txtDosage.Text = objDR["DOSAGE_DEC"].ToString().Trim();
            m_objViewer.m_cboDosUnit.Text = objDR["DOSAGEUNIT_CHR"].ToString().Trim();
            m_objViewer.m_txtPacQ.Text = objDR["PACKQTY_DEC"].ToString();
            // Stored flags become combo indexes through m_mthGetIndex: "1" gives index 1, and a
            // blank or DBNull value gives index 0.
            m_objViewer.m_cmbCoustomPrice.SelectedIndex = m_mthGetIndex(objDR["SELFDEFINE_INT"]);
            // "T" selects index 1; any other value, including DBNull, selects index 0. On save,
            // the combo's text decides between "T" and "F".
            if (objDR["ISSELFPAY_CHR"].ToString() == "T")
            {
                m_objViewer.m_cmbSelf.SelectedIndex = 1;
            }
            else
            {
                m_objViewer.m_cmbSelf.SelectedIndex = 0;
            }
            m_objViewer.m_cmbIsExpensive.SelectedIndex = m_mthGetIndex(objDR["ISRICH_INT"]);
            m_objViewer.m_cmbOPUseUint.SelectedIndex = m_mthGetIndex(objDR["OPCHARGEFLG_INT"]);
            m_objViewer.m_txtInsuranceID.Text = objDR["INSURANCEID_CHR"].ToString().Trim();
            m_objViewer.m_txtSourName.Text = objDR["ITEMSRCNAME_VCHR"].ToString().Trim();
            m_objViewer.m_txtSour.Text = objDR["ITEMSRCTYPENAME_VCHR"].ToString().Trim();
            m_objViewer.m_cmbIsInDocAdv.SelectedIndex = m_mthGetIndex(objDR["POFLAG_INT"]); ;
            m_objViewer.cmbIsStop.SelectedIndex = m_mthGetIndex(objDR["IFSTOP_INT"]);
            m_objViewer.m_txtTradePrice.Text = objDR["TRADEPRICE_MNY"].ToString();
            // int.Parse requires mediitemtype_int to hold integer text; a DBNull value gives ""
            // and throws FormatException.
            m_objViewer.m_cboMedItemType.SelectedIndex = int.Parse(objDR["mediitemtype_int"].ToString());
            m_objViewer.txtProduceing.Text = objDR["PDCAREA_VCHR"].ToString();
            m_objViewer.m_cmbIPUseUint.SelectedIndex = m_mthGetIndex(objDR["IPCHARGEFLG_INT"]);
            m_objViewer.m_txtExeType.Text = objDR["ordercatename_vchr"].ToString().Trim();
            m_objViewer.m_txtExeType.Tag = objDR["ORDERCATEID_CHR"].ToString().Trim();
            m_objViewer.m_txtOrderCateType.Text = objDR["name_chr"].ToString().Trim();
            m_objViewer.m_txtOrderCateType.Tag = objDR["ORDERCATEID1_CHR"].ToString().Trim();
            m_objViewer.m_txtDefaultFreq.Tag = objDR["FREQID_CHR"].ToString().Trim();
            m_objViewer.m_txtDefaultFreq.Text = objDR["FREQNAME_CHR"].ToString().Trim();
            m_objViewer.m_txtYbScacle.Text = objDR["ybself_scale"].ToString().Trim();
            m_objViewer.m_txtDes.Text = objDR["des_vchr"].ToString().Trim();
            m_objViewer.m_txtProductsRegNo.Text = objDR["productsregno_vchr"].ToString().Trim();
            m_objViewer.m_txtProducer.Text = objDR["producer_vchr"].ToString().Trim();
            // A DBNull cell is not null, but its ToString() is "", so the second test catches it.
            // In that case nothing is selected (-1) instead of the first entry.
            if (objDR["isdedicated"] == null || objDR["isdedicated"].ToString().Trim() == "")
            {
                m_objViewer.cboIsDedicated.SelectedIndex = -1;
            }
            else
            {
                m_objViewer.cboIsDedicated.SelectedIndex = m_mthGetIndex(objDR["isdedicated"]);
            }
            // Only "1" shows the label text; any other value, including DBNull, leaves the label
            // empty.
            if (objDR["hype_int"].ToString().Trim() == "1")
            {
                m_objViewer.lbePS.Text = "皮试";
            }
            else
            {
                m_objViewer.lbePS.Text = "";
            }
            // Highlights the current row so it stands out after the fields change.
            m_objViewer.dataGrid1.Select(m_objViewer.dataGrid1.CurrentRowIndex);

            // The stored value is used directly as the combo index, so it must be integer text
            // within the combo's range.
            m_objViewer.m_cboKeepUse.SelectedIndex = int.Parse(objDR["KEEPUSE_INT"].ToString().Trim());
            // m_mthUpdateDataTable later strips this same prefix and parses the rest back into
            // lastchange_dat, so the format of this label and that parse have to match.
            m_objViewer.lblModifydate.Text = string.Format("上次修改时间:{0}", objDR["lastchange_dat"].ToString().Trim());
            // Only "1" shows as one choice; any other value, including blank, shows the other.
            if (objDR["is_anamaterials_chr"].ToString().Trim() == "1")
            {
                m_objViewer.m_cboIsAna.Text = "是";
            }
            else
            {
                m_objViewer.m_cboIsAna.Text = "否";
            }
            m_objViewer.m_txtHISItemID.Text = objDR["his_itemid_vchr"].ToString().Trim();
        }
        /// <summary>
        /// Turns a stored flag into a combo index and falls back to 0 in every other case. For
        /// example, " 2 " gives 2, while null, "", DBNull, "1.5" and "abc" all give 0. "1.5" and
        /// "abc" reach Convert.ToInt32, throw FormatException, and are caught.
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

        /// <summary>
        /// Computes the outpatient and inpatient unit prices shown in two labels. When a flag combo
        /// is at index 0, its label shows the price as entered. Otherwise the price is divided by
        /// the pack quantity, where a blank, "." or zero quantity counts as 1. Example: price 12
        /// and pack 10 give 1.2000; price 12 and pack 0 give 12.0000; a blank price gives 0.0000.
        /// </summary>
        public void m_mthCalPrice()
        {
            if (m_objViewer.m_cmbOPUseUint.SelectedIndex == 0)
            {
                // "." is excluded so that a number the user is still typing, such as ".5" just
                // begun, does not reach decimal.Parse. A blank price leaves the label as it was.
                if (m_objViewer.m_txtPrice.Text.Trim() != ""
                    && m_objViewer.m_txtPrice.Text.Trim() != ".")
                {
                    m_objViewer.lbePrice.Text = decimal.Parse(m_objViewer.m_txtPrice.Text).ToString("0.0000");
                }
            }
            else
            {
                decimal decPrice = 1;
                if (m_objViewer.m_txtPacQ.Text.Trim() != ""
                    && m_objViewer.m_txtPacQ.Text.Trim() != ".")
                {
                    decPrice = decimal.Parse(m_objViewer.m_txtPacQ.Text.Trim());
                    // A zero pack quantity is replaced by 1, which avoids a DivideByZeroException
                    // and treats the price as the unit price.
                    if (decPrice == 0)
                    {
                        decPrice = 1;
                    }
                }

                decimal decTemp = 0;

                if (m_objViewer.m_txtPrice.Text.Trim() != ""
                    && m_objViewer.m_txtPrice.Text.Trim() != ".")
                {
                    decTemp = decimal.Parse(m_objViewer.m_txtPrice.Text.Trim());
                }

                m_objViewer.lbePrice.Text = (decTemp / decPrice).ToString("0.0000");
            }

            //ip价格
            if (m_objViewer.m_cmbIPUseUint.SelectedIndex == 0)
            {
                // The inpatient price repeats the outpatient logic but is driven by m_cmbIPUseUint
                // and written to lbeIPPrice.
                if (m_objViewer.m_txtPrice.Text.Trim() != ""
                   && m_objViewer.m_txtPrice.Text.Trim() != ".")
                {
                    m_objViewer.lbeIPPrice.Text = decimal.Parse(m_objViewer.m_txtPrice.Text).ToString("0.0000");
                }
            }
            else
            {
                decimal decPrice = 1;
                if (m_objViewer.m_txtPacQ.Text.Trim() != ""
                    && m_objViewer.m_txtPacQ.Text.Trim() != ".")
                {
                    decPrice = decimal.Parse(m_objViewer.m_txtPacQ.Text.Trim());
                    if (decPrice == 0)
                    {
                        decPrice = 1;
                    }
                }

                decimal decTemp = 0;

                if (m_objViewer.m_txtPrice.Text.Trim() != ""
                    && m_objViewer.m_txtPrice.Text.Trim() != ".")
                {
                    decTemp = decimal.Parse(m_objViewer.m_txtPrice.Text.Trim());
                }

                m_objViewer.lbeIPPrice.Text = (decTemp / decPrice).ToString("0.0000");
            }
        }
        #endregion
        #region 增加，保存，编辑，删除
        /// <summary>
        /// Saves the form. Required fields are checked in a fixed order, and the first empty one
        /// gets a message and the focus. The values are then gathered with m_mthGetData. btSave.Tag
        /// chooses between an update and an insert, and an item code already in use needs the
        /// user's confirmation. The result message is shown only when the method gets past every
        /// early return.
        /// </summary>
        public void m_mthSave()
        {
            //验证
            if (m_objViewer.m_txtNo.Text.Trim() == "")
            {
                MessageBox.Show("项目编号不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                m_objViewer.m_txtNo.Select();
                return;
            }
            if (m_objViewer.txtCommName.Text.Trim() == "")
            {
                MessageBox.Show("通用名称不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                m_objViewer.txtCommName.Select();
                return;
            }
            if (m_objViewer.m_txtName.Text.Trim() == "")
            {
                MessageBox.Show("项目名称不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                m_objViewer.m_txtName.Select();
                return;
            }
            if (m_objViewer.m_txtPacQ.Text.Trim() == "")
            {
                MessageBox.Show("包装量不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                m_objViewer.m_txtPacQ.Select();
                return;
            }
            if (m_objViewer.m_txtDosage.Text.Trim() == "")
            {
                MessageBox.Show("基本用量不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                m_objViewer.m_txtDosage.Select();
                return;
            }
            if (m_objViewer.m_txtPrice.Text.Trim() == "")
            {
                MessageBox.Show("价格不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                m_objViewer.m_txtPrice.Select();
                return;
            }
            if (m_objViewer.m_txtOPCal.Text.Trim() == "")
            {
                MessageBox.Show("门诊核算类别不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                m_objViewer.m_txtOPCal.Focus();
                return;
            }
            if (m_objViewer.m_txtOPInvoice.Text.Trim() == "")
            {
                MessageBox.Show("住院核算类别不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                m_objViewer.m_txtOPInvoice.Focus();
                return;
            }
            if (m_objViewer.m_txtOrderCateType.Text.Trim() == "")
            {
                MessageBox.Show("医嘱类型不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                m_objViewer.m_txtOrderCateType.Focus();
                return;
            }
            if (m_objViewer.m_txtIPCal.Text.Trim() == "")
            {
                MessageBox.Show("门诊发票类别不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                m_objViewer.m_txtIPCal.Focus();
                return;
            }
            if (m_objViewer.m_txtIPInvoice.Text.Trim() == "")
            {
                MessageBox.Show("住院发票类别不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                m_objViewer.m_txtIPInvoice.Focus();
                return;
            }
            if (m_objViewer.m_txtDefaultFreq.Text.ToString().Trim() == "")
            {
                MessageBox.Show("默认频率不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                m_objViewer.m_txtDefaultFreq.Focus();
                return;
            }
            //数据拼写
            clsBaseChargeItem_VO m_objVO;
            clsBaseAlias_VO objAlias;
            long lngRes = 0;
            m_mthGetData(out m_objVO, out objAlias);
            //判断是新增还是修改,TAG保存为空为新增
            if (m_objViewer.btSave.Tag != null)
            {
                // In edit mode the current item ID is passed with the code; an insert passes ""
                // instead. A positive result asks the user before going on, and answering No
                // returns with no message.
                if (objSvc.m_mthItemIsUsed(m_objViewer.m_txtNo.Text, m_objViewer.btSave.Tag.ToString()) > 0)
                {
                    if (MessageBox.Show("编号已被占用,是否继续?", "提示", MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question) == DialogResult.No)
                    {
                        m_objViewer.m_txtNo.Focus();
                        return;
                    }
                }
                // The update call also receives the logged-in employee ID.
                lngRes = objSvc.m_mthDoUpdChargeItem(m_objVO, objAlias, m_objViewer.LoginInfo.m_strEmpID);
                if (lngRes > 0)
                {
                    // After a successful update, the cached dt row is rewritten from the controls
                    // so that reopening the item does not show stale values.
                    m_mthUpdateDataTable(m_objViewer.dataGrid1.CurrentRowIndex);
                }
            }
            else
            {
                if (objSvc.m_mthItemIsUsed(m_objViewer.m_txtNo.Text, "") > 0)
                {
                    if (MessageBox.Show("编号已被占用,是否继续?", "提示", MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question) == DialogResult.No)
                    {
                        m_objViewer.m_txtNo.Focus();
                        return;
                    }
                }
                string newID;
                // The service returns the ID it gave the new item through newID.
                lngRes = objSvc.m_mthDoAddNewChargeItem(m_objVO, objAlias, out newID);
                if (lngRes > 0)
                {
                    // With no cache to update, a new search is enough to bring the item into the
                    // grid.
                    if (dt == null)
                    {
                        m_mthFindChargeItem(m_objViewer.m_cmbType.SelectItemValue.Trim(), "", "");
                    }
                    else
                    {
                        // A blank row is added to dt and given the new ID. btSave.Tag must hold
                        // newID before m_mthUpdateDataTable runs, because that method finds its
                        // row by btSave.Tag.
                        dt.Rows.Add(new object[] { "" });
                        m_objViewer.btSave.Tag = newID;
                        int index = dt.Rows.Count - 1;
                        dt.Rows[index]["ITEMID_CHR"] = newID;
                        m_mthUpdateDataTable(index);
                        // The list is searched again so the grid shows the new item, and the
                        // cursor moves to its row when it is listed.
                        m_mthFindChargeItem(m_objViewer.m_cmbType.SelectItemValue.Trim(), "", "");
                        // The new item is looked for in the new search result. If its category is
                        // outside the current search, it is not found and the cursor stays on the
                        // first row.
                        DataRow[] objNewRows = dtBaseInfo.Select("itemid_chr = '" + newID + "'");
                        if (objNewRows.Length > 0)
                        {
                            m_objViewer.dataGrid1.CurrentCell = new DataGridCell(dtBaseInfo.Rows.IndexOf(objNewRows[0]), 0);
                            m_mthDataGridCellChange();
                        }
                    }
                }
            }
            if (lngRes > 0)
            {
                MessageBox.Show("保存成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("对不起,保存失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// 非收费项目自动保存到医嘱字典表
        /// </summary>
        /// <param name="clsVO"></param>
        private void updateOrderDic(clsBaseChargeItem_VO clsVO)
        {
            objSvc.m_lngUpdateOrderDicByChargeItemId(clsVO);
        }

        private clsBaseAlias_VO m_mthFillAlias()
        {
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
                objAlias.m_strOldAliasName = m_objViewer.txtCommName.Text.Trim(); ;
            }
            objAlias.m_strPyCode = m_objViewer.m_txtPY.Text.Trim();
            objAlias.m_strWbCode = m_objViewer.m_txtWB.Text.Trim();
            objAlias.m_strUserCode = "";
            objAlias.m_strOpCode = m_objViewer.m_txtchargeNO.Text;
            return objAlias;
        }
        /// <summary>
        /// Builds the charge item and alias objects from the controls. Type IDs come from the Tag
        /// of each type text box, and most fields are copied as typed. In edit mode the previous
        /// ID, name, stop flag and item code are read from the cached dt row of the current grid
        /// row. Parse calls run on the text of several fields, and each Tag read here with
        /// ToString() must be set.
        /// </summary>
        private void m_mthGetData(out clsBaseChargeItem_VO clsVO, out clsBaseAlias_VO objAlias)
        {
            clsVO = new clsBaseChargeItem_VO();
            objAlias = new clsBaseAlias_VO();
            clsVO.m_DosageUnit = new clsBaseUnit_VO();
            clsVO.m_DosageUnit.m_strUnitID = m_objViewer.m_cboDosUnit.Text;
            if (m_objViewer.m_txtPrice.Text.Trim() != "")
            {
                clsVO.m_fltItemPrice = float.Parse(m_objViewer.m_txtPrice.Text);
            }
            //取出原来的价格
            try
            {
                // A null or non-numeric Tag ends in the catch, so the previous price is 0, for
                // example when no item has been loaded yet.
                clsVO.m_fltPrePrice = float.Parse(m_objViewer.m_txtPrice.Tag.ToString());
            }
            catch
            {
                clsVO.m_fltPrePrice = 0;
            }
            //类别添加成为可选项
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
            // The category ID is taken from label1.Tag.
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
            // The dosage is parsed only when the text is not empty; otherwise m_strDosage keeps
            // its default.
            if (m_objViewer.m_txtDosage.Text != "") clsVO.m_strDosage = float.Parse(m_objViewer.m_txtDosage.Text);
            clsVO.m_strItemCode = m_objViewer.m_txtNo.Text;
            clsVO.m_strProducing = m_objViewer.txtProduceing.Text;
            clsVO.m_strItemName = m_objViewer.m_txtName.Text;
            clsVO.m_strItemPYCode = m_objViewer.m_txtPY.Text;
            clsVO.m_strItemSpec = m_objViewer.m_txtSpec.Text;
            clsVO.m_strItemWBCode = m_objViewer.m_txtWB.Text;
            clsVO.m_Usage = new clsBaseUsageType_VO();
            clsVO.m_Usage.m_strUsageID = Convert.ToString(m_objViewer.txtUsage.Tag).Trim();
            if (m_objViewer.btSave.Tag != null)
            {
                clsVO.m_strItemID = m_objViewer.btSave.Tag.ToString();
            }
            clsVO.m_strITEMOPCODE_CHR = m_objViewer.m_txtchargeNO.Text.Trim();
            clsVO.m_strINSURANCEID_CHR = m_objViewer.m_txtInsuranceID.Text.Trim();
            try
            {
                // A blank or "0" pack quantity is written back into the text box as "1", so the
                // form shows what is saved. Text that cannot be parsed, such as "abc", ends in the
                // catch and saves 1 while the box still shows "abc".
                if ((m_objViewer.m_txtPacQ.Text.Trim() == "") || (m_objViewer.m_txtPacQ.Text.Trim() == "0"))
                {
                    m_objViewer.m_txtPacQ.Text = "1";
                }
                clsVO.m_decPACKQTY_DEC = decimal.Parse(m_objViewer.m_txtPacQ.Text.Trim());
            }
            catch
            {
                clsVO.m_decPACKQTY_DEC = 1;
            }
            // These flag combos hold their value in Tag as integer text, and int.Parse throws
            // FormatException on anything else.
            clsVO.m_intSELFDEFINE_INT = int.Parse(m_objViewer.m_cmbCoustomPrice.Tag.ToString());
            clsVO.m_intPOFLAG_INT = int.Parse(m_objViewer.m_cmbIsInDocAdv.Tag.ToString());
            clsVO.m_intISRICH_INT = int.Parse(m_objViewer.m_cmbIsExpensive.Tag.ToString());
            // The text of the self-pay combo decides the flag: "是" saves "T" and anything else,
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
            // The selected index is saved as the type, the reverse of the loader, which sets the
            // index from mediitemtype_int.
            clsVO.m_intMedItemType = m_objViewer.m_cboMedItemType.SelectedIndex;
            clsVO.m_strEnglishName = m_objViewer.txtEnglishName.Text;
            // When the stop combo has no Tag, both the item's stop flag and the alias status
            // default to 0.
            if (m_objViewer.cmbIsStop.Tag != null)
            {
                clsVO.m_intStopFlag = int.Parse(m_objViewer.cmbIsStop.Tag.ToString());
            }
            else
            {
                clsVO.m_intStopFlag = 0;
            }
            clsVO.m_strCommName = m_objViewer.txtCommName.Text.Trim();
            clsVO.m_strDefaultFreq = m_objViewer.m_txtDefaultFreq.Tag.ToString().Trim();
            clsVO.m_strOrderCateID = m_objViewer.m_txtOrderCateType.Tag.ToString();
            clsVO.m_intKeepUse = m_objViewer.m_cboKeepUse.SelectedIndex;
            // The change time comes from clsGetCurrentTime and is also shown in lblModifydate,
            // which m_mthUpdateDataTable parses back into the cached row.
            jalmeDor.Base.Global.Info.clsGetCurrentTime objGetCurrentTime = new jalmeDor.Base.Global.Info.clsGetCurrentTime();
            clsVO.m_datLastChangeTime = objGetCurrentTime.m_dtmDateTimeNow();
            objGetCurrentTime = null;
            clsVO.m_strYbScacle = m_objViewer.m_txtYbScacle.Text;
            m_objViewer.lblModifydate.Text = string.Format("上次修改时间:{0}", clsVO.m_datLastChangeTime.ToString().Trim());
            clsVO.m_intIsDedicated = m_objViewer.cboIsDedicated.SelectedIndex;
            clsVO.m_strProductsRegNo = m_objViewer.m_txtProductsRegNo.Text;
            clsVO.m_strProducer = m_objViewer.m_txtProducer.Text;
            if (m_objViewer.m_cboIsAna.Text == "是")
            {
                clsVO.m_strIs_Anamaterials_chr = "1";
            }
            else
            {
                clsVO.m_strIs_Anamaterials_chr = "0";
            }
            if (m_objViewer.btSave.Tag != null)
            {
                objAlias.m_strMedicineId = m_objViewer.btSave.Tag.ToString();
            }
            // The alias uses the item code as both its alias code and its user code, and the item
            // name as its alias name.
            objAlias.m_strAliasCode = m_objViewer.m_txtNo.Text;
            objAlias.m_strAliasName = m_objViewer.m_txtName.Text;
            objAlias.m_strPyCode = m_objViewer.m_txtPY.Text;
            objAlias.m_strWbCode = m_objViewer.m_txtWB.Text;
            objAlias.m_strUserCode = m_objViewer.m_txtNo.Text;
            objAlias.m_strOpCode = m_objViewer.m_txtchargeNO.Text;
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
            clsVO.m_strHis_Itemid_vchr = m_objViewer.m_txtHISItemID.Text.Trim();
            // In edit mode the previous values come from the cached row, which
            // m_mthDataGridCellChange added to dt when the row was shown, so the row is found when
            // the item was opened through the grid.
            if (m_objViewer.btSave.Tag != null)
            {
                // Grid column 2 of the current row is read as the item ID.
                string m_strDgItemId = m_objViewer.dataGrid1[m_objViewer.dataGrid1.CurrentRowIndex, 2].ToString();
                DataRow[] objDataRow = dt.Select("ITEMID_CHR = '" + m_strDgItemId + "'");
                objAlias.m_strOldId = objDataRow[0]["ITEMID_CHR"].ToString().Trim();
                objAlias.m_strOldAliasName = objDataRow[0]["ITEMNAME_VCHR"].ToString().Trim();
                // The old flag is the inverse of the cached stop value: IFSTOP_INT "0" gives "1",
                // and any other value gives "0".
                objAlias.m_strOldFlag = objDataRow[0]["IFSTOP_INT"].ToString().Trim() == "0" ? "1" : "0";
                clsVO.m_strOrgUserCode = objDataRow[0]["itemcode_vchr"].ToString().Trim();
            }
        }

        /// <summary>
        /// Copies the control values back into the cached dt row whose ITEMID_CHR equals
        /// btSave.Tag, using the same column names the detail loader reads. When no matching row
        /// exists, it returns without changing anything.
        /// </summary>
        private void m_mthUpdateDataTable(int index)
        {
            DataRow row = null;
            if (dt != null && dt.Rows.Count > 0)
            {
                DataRow[] objDt = dt.Select("itemid_chr = '" + m_objViewer.btSave.Tag.ToString() + "'");
                if (objDt.Length < 1)
                {
                    return;
                }
                row = objDt[0];
            }
            row["ITEMNAME_VCHR"] = m_objViewer.m_txtName.Text;
            row["ITEMCODE_VCHR"] = m_objViewer.m_txtNo.Text;
            row["ITEMPYCODE_CHR"] = m_objViewer.m_txtPY.Text;
            row["ITEMWBCODE_CHR"] = m_objViewer.m_txtWB.Text;
            row["ITEMSPEC_VCHR"] = m_objViewer.m_txtSpec.Text;

            // A blank price is stored as "0", and the Tag is brought in line with the row so the
            // next save reports this value as the previous price.
            if (m_objViewer.m_txtPrice.Text.Trim() == "")
            {
                row["ITEMPRICE_MNY"] = "0";
                m_objViewer.m_txtPrice.Tag = "0";
            }
            else
            {
                row["ITEMPRICE_MNY"] = m_objViewer.m_txtPrice.Text;
                m_objViewer.m_txtPrice.Tag = m_objViewer.m_txtPrice.Text;
            }
            row["ITEMUNIT_CHR"] = m_objViewer.m_cboUnit.Text;
            row["ITEMOPUNIT_CHR"] = m_objViewer.m_cboOPUnit.Text;
            row["ITEMIPUNIT_CHR"] = m_objViewer.m_cboIPUnit.Text;
            row["ITEMOPCALCTYPE_CHR"] = m_objViewer.m_txtOPCal.Tag;
            row["INSURANCETYPE_VCHR"] = m_objViewer.COBINSURANCETYPE.SelectItemValue;
            row["INPINSURANCETYPE_VCHR"] = m_objViewer.cboInpInsuranceType.SelectItemValue;
            row["ITEMIPCALCTYPE_CHR"] = m_objViewer.m_txtIPCal.Tag;
            row["ITEMOPINVTYPE_CHR"] = m_objViewer.m_txtOPInvoice.Tag;
            row["ITEMIPINVTYPE_CHR"] = m_objViewer.m_txtIPInvoice.Tag;
            row["ITEMBIHCTYPE_CHR"] = m_objViewer.m_txtCaseCal.Tag;
            row["TYPENAME_VCHR"] = m_objViewer.m_txtOPCal.Text;
            row["TYPENAME_VCHR2"] = m_objViewer.m_txtOPInvoice.Text;
            row["TYPENAME_VCHR1"] = m_objViewer.m_txtIPCal.Text;
            row["TYPENAME_VCHR3"] = m_objViewer.m_txtIPInvoice.Text;
            row["TYPENAME_VCHR4"] = m_objViewer.m_txtCaseCal.Text;
            // The apply type is written only when a key is selected; otherwise the cached value is
            // kept.
            if (m_objViewer.m_cboApplyType.SelectItemValue.Trim() != "")
                row["APPLY_TYPE_INT"] = m_objViewer.m_cboApplyType.SelectItemValue;
            row["ITEMCHECKTYPE_CHR"] = m_objViewer.cmbCheckPart.SelectItemValue;
            row["USAGEID_CHR"] = Convert.ToString(m_objViewer.txtUsage.Tag).Trim();
            row["usagename_vchr"] = m_objViewer.txtUsage.Text.ToString().Trim();
            row["ITEMOPCODE_CHR"] = m_objViewer.m_txtchargeNO.Text;
            row["itemcatid_chr"] = m_objViewer.label1.Tag;
            row["DOSAGE_DEC"] = m_objViewer.m_txtDosage.Text;
            row["DOSAGEUNIT_CHR"] = m_objViewer.m_cboDosUnit.Text;
            row["PACKQTY_DEC"] = m_objViewer.m_txtPacQ.Text;
            row["SELFDEFINE_INT"] = m_objViewer.m_cmbCoustomPrice.Tag.ToString();
            row["ISRICH_INT"] = m_objViewer.m_cmbIsExpensive.Tag.ToString();
            row["OPCHARGEFLG_INT"] = m_objViewer.m_cmbOPUseUint.Tag.ToString();
            row["POFLAG_INT"] = m_objViewer.m_cmbIsInDocAdv.Tag.ToString();
            if (m_objViewer.m_cmbSelf.Text == "是")
            {
                row["ISSELFPAY_CHR"] = "T";
            }
            else
            {
                row["ISSELFPAY_CHR"] = "F";
            }
            row["INSURANCEID_CHR"] = m_objViewer.m_txtInsuranceID.Text;
            row["ITEMSRCNAME_VCHR"] = m_objViewer.m_txtSourName.Text;
            row["ITEMSRCTYPENAME_VCHR"] = m_objViewer.m_txtSour.Text;
            row["ITEMENGNAME_VCHR"] = m_objViewer.txtEnglishName.Text.Trim();
            row["IFSTOP_INT"] = m_objViewer.cmbIsStop.Tag.ToString().Trim();
            row["PDCAREA_VCHR"] = m_objViewer.txtProduceing.Text.Trim();
            row["IPCHARGEFLG_INT"] = m_objViewer.m_cmbIPUseUint.Tag.ToString().Trim();
            row["ORDERCATEID_CHR"] = m_objViewer.m_txtExeType.Tag.ToString();
            row["ordercatename_vchr"] = m_objViewer.m_txtExeType.Text.Trim();
            row["FREQID_CHR"] = m_objViewer.m_txtDefaultFreq.Tag;
            row["FREQNAME_CHR"] = m_objViewer.m_txtDefaultFreq.Text.Trim();
            if (m_objViewer.m_txtTradePrice.Text.Trim() == "")
            {
                row["TRADEPRICE_MNY"] = "0";
            }
            else
            {
                row["TRADEPRICE_MNY"] = m_objViewer.m_txtTradePrice.Text;
            }
            row["mediitemtype_int"] = m_objViewer.m_cboMedItemType.SelectedIndex;
            row["ITEMCOMMNAME_VCHR"] = m_objViewer.txtCommName.Text.Trim();
            row["ORDERCATEID1_CHR"] = m_objViewer.m_txtOrderCateType.Tag.ToString();
            row["name_chr"] = m_objViewer.m_txtOrderCateType.Text.Trim();
            row["KEEPUSE_INT"] = m_objViewer.m_cboKeepUse.SelectedIndex;
            row["des_vchr"] = m_objViewer.m_txtDes.Text.Trim();
            row["productsregno_vchr"] = m_objViewer.m_txtProductsRegNo.Text;
            row["producer_vchr"] = m_objViewer.m_txtProducer.Text;
            // If the column rejects the text, for example a numeric column given "abc", the
            // assignment throws and 0 is stored instead.
            try
            {
                row["ybself_scale"] = m_objViewer.m_txtYbScacle.Text.Trim();
            }
            catch
            {
                row["ybself_scale"] = 0;
            }
            row["isdedicated"] = m_objViewer.cboIsDedicated.SelectedIndex;
            // The label holds the time set by m_mthGetData, so this has to run after m_mthGetData.
            // If the label text does not parse, lastchange_dat keeps its old value.
            DateTime dtLastModify = DateTime.Now;
            if (DateTime.TryParse(m_objViewer.lblModifydate.Text.Replace("上次修改时间:", ""), out dtLastModify))
            {
                row["lastchange_dat"] = dtLastModify;
            }
        }
        private void m_mthAddNewRowToDataTable(clsBaseChargeItem_VO clsVO)
        {

        }
        /// <summary>
        /// Clears the form and drops the current ID, so the next save inserts a new item. Focus
        /// goes to the charge number box.
        /// </summary>
        public void m_mthAddNew()
        {
            m_Clear();
            m_objViewer.btSave.Tag = null;
            m_objViewer.m_txtchargeNO.Select();
        }
        /// <summary>
        /// Keeps every field of the current item but drops its ID, so the next save inserts a copy.
        /// Since the code is unchanged, m_mthSave will normally ask whether to reuse an occupied
        /// code.
        /// </summary>
        public void m_mthCopyAdd()
        {
            m_objViewer.btSave.Tag = null;
            m_objViewer.m_txtchargeNO.Select();
        }
        /// <summary>
        /// Deletes the current item after a confirmation whose default button is No. It needs both
        /// an item ID in btSave.Tag and a current grid row. On success the row is removed from the
        /// list and the next current row is shown, or the form is cleared when none is left.
        /// </summary>
        public void m_mthDeleteChargeItem()
        {
            if (m_objViewer.btSave.Tag == null)
            {
                return;
            }
            if (m_objViewer.dataGrid1.CurrentRowIndex > -1)
            {
                DialogResult objRes = MessageBox.Show("是否要删除所选记录?", "JalmeDor", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (objRes == DialogResult.Yes)
                {
                    long lngRes = objSvc.m_mthDelChargeItem(m_objViewer.btSave.Tag.ToString());
                    if (lngRes > 0)
                    {
                        // Delete followed by AcceptChanges removes the row from the table
                        // completely, not just marks it deleted, so the grid's row indexes stay in
                        // step with dtBaseInfo.
                        dtBaseInfo.Rows[m_objViewer.dataGrid1.CurrentRowIndex].Delete();
                        dtBaseInfo.AcceptChanges();
                        if (m_objViewer.dataGrid1.CurrentRowIndex > -1 && dtBaseInfo.Rows.Count > 0)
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
        #endregion
        #region 特殊功能
        /// <summary>
        /// Moves the current item to the category selected in m_cmbType2. The button is disabled
        /// during the call and enabled again on both success and failure. On success the row is
        /// dropped from the list and the next row is shown, or the form is cleared.
        /// </summary>
        public void m_mthChangeCat()
        {
            if (m_objViewer.btSave.Tag == null)
            {
                return;
            }
            m_objViewer.btChangeCat.Enabled = false;
            long lngRes = objSvc.m_mthChangeCat(m_objViewer.btSave.Tag.ToString(), m_objViewer.m_cmbType2.SelectItemValue);
            if (lngRes > 0)
            {
                dtBaseInfo.Rows[m_objViewer.dataGrid1.CurrentRowIndex].Delete();
                dtBaseInfo.AcceptChanges();
                if (m_objViewer.dataGrid1.CurrentRowIndex > -1 && dtBaseInfo.Rows.Count > 0)
                {
                    m_mthDataGridCellChange();
                    m_objViewer.dataGrid1.Select(m_objViewer.dataGrid1.CurrentRowIndex);
                }
                else
                {
                    m_Clear();
                    m_objViewer.btSave.Tag = null;
                }
            }
            else
            {
                MessageBox.Show("更改出错!");
            }
            m_objViewer.btChangeCat.Enabled = true;
        }
        #endregion
        #region 数据导出
        /// <summary>
        /// Print only refreshes dt with full detail rows for the listed items; the rows are then
        /// available for m_mthOutExcel.
        /// </summary>
        public void m_mthPrintChargeItem()
        {
            m_mthFillDataTable();
        }
        /// <summary>
        /// Copies a table for export, removing parentheses from column names; for example
        /// "Price(Unit)" becomes "PriceUnit". Values are copied by column position into a new table
        /// named Table plus the running count. The copy is wrapped in a DataSet and handed to
        /// clsExcelExporter, and the export result decides the message.
        /// </summary>
        public void m_mthOutExcel(DataTable p_dt)
        {
            intCount++;
            System.Data.DataTable print = new System.Data.DataTable("Table" + intCount.ToString());
            string colName = "";
            for (int i = 0; i < p_dt.Columns.Count; i++)
            {
                colName = p_dt.Columns[i].ColumnName.Replace("(", "");
                colName = colName.Replace(")", "");
                print.Columns.Add(colName, p_dt.Columns[i].DataType);
            }
            System.Data.DataRow objDr = null;
            for (int i = 0; i < p_dt.Rows.Count; i++)
            {
                objDr = print.NewRow();
                for (int j = 0; j < p_dt.Columns.Count; j++)
                {
                    objDr[j] = p_dt.Rows[i][j];
                }
                print.Rows.Add(objDr);
            }
            //数据导出到excel
            System.Data.DataSet stu = new System.Data.DataSet();
            stu.Tables.Clear();
            stu.Tables.Add(print);
            clsExcelExporter objExcelExport = new clsExcelExporter();
            objExcelExport.DataSource = stu;
            bool isbo = objExcelExport.m_mthExport();
            if (isbo)
            {
                System.Windows.Forms.MessageBox.Show("导出数据成功!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);

            }
            else
            {
                System.Windows.Forms.MessageBox.Show("导出数据失败。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            stu.Tables.Clear();
            print = null;
            stu = null;
        }
        /// <summary>
        /// Collects the item IDs of every listed row and asks the service for their full detail
        /// rows, replacing the cache. Later cache lookups in m_mthDataGridCellChange then find
        /// these rows without another query.
        /// </summary>
        public void m_mthFillDataTable()
        {
            List<string> lstID = new List<string>(dtBaseInfo.Rows.Count);
            foreach (DataRow dr in dtBaseInfo.Rows)
            {
                lstID.Add(dr["itemid_chr"].ToString());
            }
            // dt is cleared before the call, so when the service returns no table the next detail
            // load starts a new cache.
            dt = null;
            objSvc.m_lngGetChargeItemInfoByItmeIDList(lstID, out dt);
        }
        #endregion

        #region 根据传进来的ItemID查询对应收费项
        /// <summary>
        /// Fills the form from one item fetched with m_lngGetHISChargeItemInfoByItmeID. Unlike the
        /// grid loader, it leaves btSave.Tag and dt untouched, selects no grid row, and does not
        /// set the HIS item ID or material fields. Whether a later save updates or inserts
        /// therefore depends on what btSave.Tag held before.
        /// </summary>
        public void m_mthGetChargeItemByItemID(string p_strIemID)
        {
            DataTable objDt = null;
            DataRow objDR = null;
            long lngRes = -1;
            lngRes = objSvc.m_lngGetHISChargeItemInfoByItmeID(p_strIemID, out objDt);
            if (objDt != null && objDt.Rows.Count > 0)
            {
                objDR = objDt.Rows[0];
            }
            if (objDR == null)
            {
                MessageBox.Show("没有查找到相应数据，请重新刷新的操作。");
                return;
            }
            m_objViewer.m_txtName.Text = objDR["ITEMNAME_VCHR"].ToString().Trim();
            m_objViewer.txtEnglishName.Text = objDR["ITEMENGNAME_VCHR"].ToString().Trim();
            m_objViewer.txtCommName.Text = objDR["ITEMCOMMNAME_VCHR"].ToString().Trim();
            m_objViewer.label36.Tag = objDR["ITEMCOMMNAME_VCHR"].ToString().Trim();
            m_objViewer.m_txtNo.Text = objDR["ITEMCODE_VCHR"].ToString().Trim();
            m_objViewer.m_txtPY.Text = objDR["ITEMPYCODE_CHR"].ToString().Trim();
            m_objViewer.m_txtWB.Text = objDR["ITEMWBCODE_CHR"].ToString().Trim();
            m_objViewer.m_txtSpec.Text = objDR["ITEMSPEC_VCHR"].ToString().Trim();
            m_objViewer.m_txtPrice.Text = objDR["ITEMPRICE_MNY"].ToString().Trim();
            m_objViewer.m_txtPrice.Tag = objDR["ITEMPRICE_MNY"].ToString().Trim();
            m_objViewer.m_cboUnit.Text = objDR["ITEMUNIT_CHR"].ToString().Trim();
            m_objViewer.m_cboOPUnit.Text = objDR["ITEMOPUNIT_CHR"].ToString().Trim();
            m_objViewer.m_cboIPUnit.Text = objDR["ITEMIPUNIT_CHR"].ToString().Trim();
            m_objViewer.COBINSURANCETYPE.FindKey(objDR["INSURANCETYPE_VCHR"].ToString().Trim());
            m_objViewer.cboInpInsuranceType.FindKey(objDR["INPINSURANCETYPE_VCHR"].ToString().Trim());
            m_objViewer.m_txtOPCal.Text = objDR["TYPENAME_VCHR"].ToString().Trim();
            m_objViewer.m_txtOPCal.Tag = objDR["ITEMOPCALCTYPE_CHR"].ToString().Trim();
            m_objViewer.m_txtOPInvoice.Text = objDR["TYPENAME_VCHR2"].ToString().Trim();
            m_objViewer.m_txtOPInvoice.Tag = objDR["ITEMOPINVTYPE_CHR"].ToString().Trim();
            m_objViewer.m_txtIPCal.Text = objDR["TYPENAME_VCHR1"].ToString().Trim();
            m_objViewer.m_txtIPCal.Tag = objDR["ITEMIPCALCTYPE_CHR"].ToString().Trim();
            m_objViewer.m_txtIPInvoice.Text = objDR["TYPENAME_VCHR3"].ToString().Trim();
            m_objViewer.m_txtIPInvoice.Tag = objDR["ITEMIPINVTYPE_CHR"].ToString().Trim();
            m_objViewer.m_txtCaseCal.Text = objDR["TYPENAME_VCHR4"].ToString().Trim();
            m_objViewer.m_txtCaseCal.Tag = objDR["ITEMBIHCTYPE_CHR"].ToString().Trim();
            m_objViewer.m_cboApplyType.FindKey(objDR["APPLY_TYPE_INT"].ToString().Trim());
            m_objViewer.cmbCheckPart.FindKey(objDR["ITEMCHECKTYPE_CHR"].ToString().Trim());
            m_objViewer.txtUsage.Tag = objDR["USAGEID_CHR"].ToString().Trim();
            m_objViewer.txtUsage.Text = objDR["USAGENAME_VCHR"].ToString().Trim();
            m_objViewer.m_txtchargeNO.Text = objDR["ITEMOPCODE_CHR"].ToString().Trim();
            m_objViewer.m_txtDosage.Text = objDR["DOSAGE_DEC"].ToString().Trim();
            m_objViewer.m_cboDosUnit.Text = objDR["DOSAGEUNIT_CHR"].ToString().Trim();
            m_objViewer.m_txtPacQ.Text = objDR["PACKQTY_DEC"].ToString();
            m_objViewer.m_cmbCoustomPrice.SelectedIndex = m_mthGetIndex(objDR["SELFDEFINE_INT"]);
            if (objDR["ISSELFPAY_CHR"].ToString() == "T")
            {
                m_objViewer.m_cmbSelf.SelectedIndex = 1;
            }
            else
            {
                m_objViewer.m_cmbSelf.SelectedIndex = 0;
            }
            m_objViewer.m_cmbIsExpensive.SelectedIndex = m_mthGetIndex(objDR["ISRICH_INT"]);
            m_objViewer.m_cmbOPUseUint.SelectedIndex = m_mthGetIndex(objDR["OPCHARGEFLG_INT"]);
            m_objViewer.m_txtInsuranceID.Text = objDR["INSURANCEID_CHR"].ToString().Trim();
            m_objViewer.m_txtSourName.Text = objDR["ITEMSRCNAME_VCHR"].ToString().Trim();
            m_objViewer.m_txtSour.Text = objDR["ITEMSRCTYPENAME_VCHR"].ToString().Trim();
            m_objViewer.m_cmbIsInDocAdv.SelectedIndex = m_mthGetIndex(objDR["POFLAG_INT"]); ;
            m_objViewer.cmbIsStop.SelectedIndex = m_mthGetIndex(objDR["IFSTOP_INT"]);
            m_objViewer.m_txtTradePrice.Text = objDR["TRADEPRICE_MNY"].ToString();
            m_objViewer.m_cboMedItemType.SelectedIndex = int.Parse(objDR["mediitemtype_int"].ToString());
            m_objViewer.txtProduceing.Text = objDR["PDCAREA_VCHR"].ToString();
            m_objViewer.m_cmbIPUseUint.SelectedIndex = m_mthGetIndex(objDR["IPCHARGEFLG_INT"]);
            m_objViewer.m_txtExeType.Text = objDR["ordercatename_vchr"].ToString().Trim();
            m_objViewer.m_txtExeType.Tag = objDR["ORDERCATEID_CHR"].ToString().Trim();
            m_objViewer.m_txtOrderCateType.Text = objDR["name_chr"].ToString().Trim();
            m_objViewer.m_txtOrderCateType.Tag = objDR["ORDERCATEID1_CHR"].ToString().Trim();
            m_objViewer.m_txtDefaultFreq.Tag = objDR["FREQID_CHR"].ToString().Trim();
            m_objViewer.m_txtDefaultFreq.Text = objDR["FREQNAME_CHR"].ToString().Trim();
            m_objViewer.m_txtYbScacle.Text = objDR["ybself_scale"].ToString().Trim();
            m_objViewer.m_txtDes.Text = objDR["des_vchr"].ToString().Trim();
            m_objViewer.m_txtProductsRegNo.Text = objDR["productsregno_vchr"].ToString().Trim();
            m_objViewer.m_txtProducer.Text = objDR["producer_vchr"].ToString().Trim();
            if (objDR["isdedicated"] == null || objDR["isdedicated"].ToString().Trim() == "")
            {
                m_objViewer.cboIsDedicated.SelectedIndex = -1;
            }
            else
            {
                m_objViewer.cboIsDedicated.SelectedIndex = m_mthGetIndex(objDR["isdedicated"]);
            }
            if (objDR["hype_int"].ToString().Trim() == "1")
            {
                m_objViewer.lbePS.Text = "皮试";
            }
            else
            {
                m_objViewer.lbePS.Text = "";
            }

            // Here a keep-use value that cannot be parsed falls back to index 0 instead of
            // throwing.
            try
            {
                m_objViewer.m_cboKeepUse.SelectedIndex = int.Parse(objDR["KEEPUSE_INT"].ToString().Trim());
            }
            catch
            {
                m_objViewer.m_cboKeepUse.SelectedIndex = 0;
            }
            m_objViewer.lblModifydate.Text = string.Format("上次修改时间:{0}", objDR["lastchange_dat"].ToString().Trim());
        }
        #endregion

        #region 查询科室项目维护的科室和类型

        /// <summary>
        /// Looks up categories for a given flag and writes a single match into the text box
        /// supplied by the caller. It returns 0 for one match, 1 when several matches fill
        /// m_lsvExcType, and -1 for none or a failed query.
        /// </summary>
        public int m_mthFindExeType(string m_strFindText, int m_intFlag, ref TextBox m_objTextBox)
        {
            long lngRes = -1;
            DataTable objDT = new DataTable();

            lngRes = objSvc.m_mthFindExeType(m_strFindText, m_intFlag, out objDT);
            if (lngRes > 0 && objDT.Rows.Count > 0)
            {
                if (objDT.Rows.Count == 1)
                {
                    m_objTextBox.Text = objDT.Rows[0]["TYPENAME_VCHR"].ToString().Trim();
                    m_objTextBox.Tag = objDT.Rows[0]["TYPEID_CHR"].ToString().Trim();
                    SendKeys.Send("{TAB}");
                    return 0;
                }
                else
                {
                    m_objViewer.m_lsvExcType.Items.Clear();
                    for (int i = 0; i < objDT.Rows.Count; i++)
                    {
                        // Three columns: ID, user code, name. m_mthFillExeType(ref TextBox) reads
                        // the name from SubItems[2].
                        ListViewItem objLi = new ListViewItem(objDT.Rows[i]["TYPEID_CHR"].ToString().Trim());
                        objLi.SubItems.Add(objDT.Rows[i]["USERCODE_CHR"].ToString().Trim());
                        objLi.SubItems.Add(objDT.Rows[i]["TYPENAME_VCHR"].ToString().Trim());
                        m_objViewer.m_lsvExcType.Items.Add(objLi);
                    }
                    return 1;
                }
            }
            else
            {
                m_objTextBox.Text = "";
                MessageBox.Show(m_objViewer, "找不到相应的类别！", "iCare系统温馨提示:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                m_objTextBox.Focus();
                return -1;
            }
        }
        /// <summary>
        /// Copies the category chosen in m_lsvExcType into the caller's text box, with the ID in
        /// the Tag and the name in the Text. An item must be selected, or SelectedItems[0] throws.
        /// </summary>
        public void m_mthFillExeType(ref TextBox m_objTextBox)
        {
            m_objTextBox.Tag = m_objViewer.m_lsvExcType.SelectedItems[0].Text.Trim();
            m_objTextBox.Text = m_objViewer.m_lsvExcType.SelectedItems[0].SubItems[2].Text.Trim();
        }

        #endregion
        #region 物价变更治疗项目
        /// <summary>
        /// Rebuilds the check-part combo for the selected apply type. Its entries are dropped
        /// first, then a blank entry keyed "-1" is added, then the matching parts. When the query
        /// fails only the blank entry remains.
        /// </summary>
        public void m_mthGetPartInfo()
        {
            m_objViewer.cmbCheckPart.Clear();
            m_objViewer.cmbCheckPart.Items.Clear();
            m_objViewer.cmbCheckPart.Item.Add("", "-1");

            DataTable dt;
            long lngRes = objSvc.m_mthLoadCheckType(out dt, m_objViewer.m_cboApplyType.SelectItemValue);
            if (lngRes > 0 && dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    m_objViewer.cmbCheckPart.Item.Add(dt.Rows[i]["TYPENAME"].ToString().Trim(),
                        dt.Rows[i]["ID"].ToString().Trim());
                }
            }
        }
        #endregion
        #endregion
    }
}
