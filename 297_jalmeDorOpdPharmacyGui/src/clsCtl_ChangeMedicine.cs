/*
 * Swaps drugs on an outpatient prescription. It loads a prescription into a "before" grid and a
 * result table, searches drugs into listView1, writes the chosen drug onto the current result row,
 * and submits the changes. Every query, stock check and save goes through m_objDomain, while
 * m_objViewer holds the shared state: both tables, the before and after sums, the ratio limit, the
 * default special item and the mode flag m_blnByEmpNo. Set_GUI_Apperance must run before any
 * method touches the viewer, and m_mthLoadCat must fill the category array and relation table
 * before a search formats rows. m_mthComputeQty runs again after each change and tops up the
 * remaining money with whole units of the default item, which the confirm step turns into an extra
 * row before saving.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using jalmeDor;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Base.Login;
using jalmeDor.Opd.Base.Gui;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Opd.Pharmacy.Gui
{
    /// <summary>
    /// Controller for frmChangeMedicine: each instance owns one domain object, made in the
    /// constructor, and one viewer, attached later through the base class hook.
    /// </summary>
    public class clsCtl_ChangeMedicine : clsController_Base
    {
        /// <summary>
        /// Domain object that every query, stock check and save in this class is passed to; created
        /// once per controller and never replaced.
        /// </summary>
        private clsDcl_OPMedStoreWin m_objDomain;
        /// <summary>
        /// Form driven by this controller; it stays null until Set_GUI_Apperance runs, so every
        /// method that reads it needs that call first.
        /// </summary>
        private frmChangeMedicine m_objViewer;
        //换药规则 其中DataTable用来判断 是否是特殊要求所规定的科室 
        private DataTable dt_RelationInfo;
        public clsCtl_ChangeMedicine()
        {
            m_objDomain = new clsDcl_OPMedStoreWin();
        }
        //取得GUI引用
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The cast throws InvalidCastException if the form passed in is not a
            // frmChangeMedicine.
            m_objViewer = (frmChangeMedicine)frmMDI_Child_Base_in;
        }

        /// <summary>
        /// Pass-through to the domain, returning its status code; m_mthImportData uses it to fetch
        /// change records already saved for the searched recipe ID.
        /// </summary>
        public long m_lngGetChangeRecipeResult(string p_strRecipeID, out DataTable p_dtbResRecipeInfo)
        {
            return m_objDomain.m_lngGetChangeRecipeResult(p_strRecipeID , out p_dtbResRecipeInfo);
        }
        
        //根据通用名通过西药ID查找药品
        public void m_mthFindWMedicineByID(string ID, int row)
        {
            DataTable dt_Info = null;
            // Category code handed to the domain query; the inline note marks it as the
            // western-medicine category, and the other search passes the same code.
            string strItemCat = "0001";//取西药
            // The leading "%" and the flag arguments go to the domain as they are; results also
            // depend on the viewer's drug store department and the global hjalriria ID.
            long li_Return = m_objDomain.m_mthFindWMedicineByID("%", ID, strItemCat, out dt_Info, m_objViewer.LoginInfo.m_strEmpID, 0, true, true,
                                                  m_objViewer.m_strDrugStoreDeptID, true,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            // Both a positive status and at least one row are needed; otherwise the same "no
            // charge item found" message is shown.
            if (li_Return > 0 && dt_Info.Rows.Count > 0)
            {
                // qty_dec and tolprice_mny start at 0 on every row. m_mthListViewDoubleClick later
                // writes the edited quantity and total back into these columns of the row kept in
                // Item.Tag, and m_mthChangeMedicineByRow reads them from there.
                dt_Info.Columns.Add("qty_dec", typeof(double));
                dt_Info.Columns.Add("tolprice_mny", typeof(double));
                foreach (DataRow dr in dt_Info.Rows)
                {
                    dr["qty_dec"] = 0;
                    dr["tolprice_mny"] = 0;
                }
                // The key is the trimmed item ID joined with the trimmed drug name, and only the
                // first row seen for each key reaches the list. For example, two rows with itemid
                // "A1" and drugname "X" give one list item.
                Hashtable ht = new Hashtable();
                DataTable table = dt_Info.Clone();
                m_objViewer.listView1.Items.Clear();
                DataRow dr1 = null;               
                //增加From方法中的排序
                DataView dataView = new DataView(dt_Info);
                // Rows are visited in ascending drug name, so the list shows names alphabetically.
                dataView.Sort = "drugname asc";
                 for (int i = 0; i < dataView.Count; i++)
                 {
                    dr1 = dataView[i].Row;
                    if (ht.ContainsKey(dr1["itemid_chr"].ToString().Trim() + dr1["drugname"].ToString().Trim()))
                    {
                        continue;
                    }
                    ht.Add(dr1["itemid_chr"].ToString().Trim() + dr1["drugname"].ToString().Trim(), null);
                    //该药是否执行小数点进位 0-执行相除后的进位 1-按数据库定义执行(大于1)
                    string stressflag = dr1["multiunitflag_int"].ToString().Trim();
                    ListViewItem Item = new ListViewItem(dr1["qty_dec"].ToString());
                    Item.SubItems.Add(dr1["drugname"].ToString().Trim());
                    Item.SubItems.Add(dr1["ITEMCOMMNAME_VCHR"].ToString().Trim());
                    // The category code is shown as its name through objResult; a code with no
                    // match shows an empty cell.
                    Item.SubItems.Add(m_mthConvertToChType(dr1["ITEMOPINVTYPE_CHR"].ToString()));
                    Item.SubItems.Add(dr1["ITEMSPEC_VCHR"].ToString().Trim());

                    // These two hjalririas show the child dosage. All others show the normal
                    // dosage.
                    if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.renrovel
                        || clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.dorrovio)
                    {
                        Item.SubItems.Add((dr1["CHILDDOSAGE_DEC"].ToString().Trim()));
                    }
                    else
                        Item.SubItems.Add((dr1["NMLDOSAGE_DEC"].ToString().Trim()));

                    // Subitem positions matter: price lands at index 7 and the row total at index
                    // 8, which m_mthListViewDoubleClick reads back as SubItems[8].
                    Item.SubItems.Add(dr1["DOSAGEUNIT_CHR"].ToString().Trim());
                    //标记药品是否按门诊或住院单价计量
                    if (dr1["opchargeflg_int"].ToString().Trim() == "0")
                    {

                        // An opchargeflg_int of "0" takes ITEMPRICE_MNY and any other value takes
                        // SubMoney; both are shown with four decimals, so 12.5 becomes "12.5000".
                        Item.SubItems.Add(Convert.ToDouble(dr1["ITEMPRICE_MNY"]).ToString("F4"));
                    }
                    else
                    {
                        Item.SubItems.Add(Convert.ToDouble(dr1["SubMoney"]).ToString("F4"));
                    }
                    Item.SubItems.Add(dr1["tolprice_mny"].ToString().Trim());
                    Item.SubItems.Add(dr1["PRECENT_DEC"].ToString().Trim());
                    Item.SubItems.Add(dr1["ybtypename"].ToString().Trim());
                    // NOQTYFLAG_INT "1" marks a stock shortage. The relation group picks the label
                    // and color, and the color decides more than looks: m_mthListViewDoubleClick
                    // ignores red items, so only shortages in group "0001" are blocked, while blue
                    // ones can still be chosen.
                    if (dr1["NOQTYFLAG_INT"].ToString().Trim() == "1")
                    {
                        if (m_mthRelationInfo(dr1["ITEMOPINVTYPE_CHR"].ToString().Trim()) == "0001")
                        {
                            Item.SubItems.Add("缺药");
                            Item.ForeColor = Color.Red;
                        }
                        else
                        {
                            Item.SubItems.Add("库存不足");
                            Item.ForeColor = Color.MediumBlue;
                        }
                    }
                    else
                    {
                        Item.SubItems.Add("");
                    }
                    // The relation group code also goes into the row as a subitem, next to the
                    // shortage label.
                    Item.SubItems.Add(m_mthRelationInfo(dr1["ITEMOPINVTYPE_CHR"].ToString().Trim()));
                    Item.SubItems.Add("");                   
                    Item.SubItems.Add(dr1["opchargeflg_int"].ToString());
                    // The source DataRow rides on Tag; the double-click handler casts it back and
                    // passes it to m_mthChangeMedicineByRow.
                    Item.Tag = dr1;
                    m_objViewer.listView1.Items.Add(Item);
                 }  
                    // Width profile 1 applies, and the first item is selected and focused so the
                    // keyboard lands on the list at once.
                    if (m_objViewer.listView1.Items.Count > 0)
                    {
                        m_mthSetListView1ColumnWith(1);
                        m_objViewer.listView1.Select();
                        m_objViewer.listView1.Focus();
                        m_objViewer.listView1.Items[0].Selected = true;                        
                    }
                    else
                    {
                        MessageBox.Show("对不起！找不到任何收费项目。", "ixlavex", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
            }
            else
            {
                MessageBox.Show("对不起！找不到任何收费项目。", "ixlavex", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Maps a category ID to its group ID with a linear scan of dt_RelationInfo that stops at
        /// the first match. No match gives "0005", and a matched "0006" is also folded into "0005".
        /// For example, a category mapped to "0006" returns "0005", and one mapped to "0001"
        /// returns "0001". It needs m_mthLoadCat to have filled dt_RelationInfo.
        /// </summary>
        private string m_mthRelationInfo(string strCatID)
        {
            string p_strInfo = "0005";
            for (int i = 0; i < dt_RelationInfo.Rows.Count; i++)
            {
                if (strCatID == dt_RelationInfo.Rows[i]["CATID_CHR"].ToString().Trim())
                {
                    p_strInfo = dt_RelationInfo.Rows[i]["GROUPID_CHR"].ToString().Trim();
                    break;
                }
            }
            if (p_strInfo == "0006")
            {
                p_strInfo = "0005";
            }

            return p_strInfo;
        }
        //根据通用名通过成药ID查找药品
        public void m_mthFindCMedicineByID(string ID, int row)
        {
            // Same flow as the western search, but it uses the domain's other query without the
            // hjalriria ID, always shows normal dosage, picks the unit as well as the price by
            // opchargeflg_int, colors every shortage red, and shows medicinemessage_vchr where the
            // western list shows the relation group.
            DataTable dt_Info = null;
            string strItemCat = "0001";//取西药
            long li_Return = m_objDomain.m_mthFindCMedicineByID("%", ID, strItemCat, out dt_Info, m_objViewer.LoginInfo.m_strEmpID, 0, true, true,
                                                  m_objViewer.m_strDrugStoreDeptID, true);
            if (li_Return > 0 && dt_Info.Rows.Count > 0)
            {
                dt_Info.Columns.Add("qty_dec", typeof(double));
                dt_Info.Columns.Add("tolprice_mny", typeof(double));
                foreach (DataRow dr in dt_Info.Rows)
                {
                    dr["qty_dec"] = 0;
                    dr["tolprice_mny"] = 0;
                }
                Hashtable ht = new Hashtable();
                m_objViewer.listView1.Items.Clear();
                DataRow dr1 = null;
                DataView dataView = new DataView(dt_Info);
                dataView.Sort = "drugname asc";
                for (int i = 0; i < dataView.Count; i++)
                {
                    dr1 = dataView[i].Row;
                    if (ht.ContainsKey(dr1["itemid_chr"].ToString().Trim() + dr1["drugname"].ToString().Trim()))
                    {
                        continue;
                    }
                    ht.Add(dr1["itemid_chr"].ToString().Trim() + dr1["drugname"].ToString().Trim(), null);
                    ListViewItem Item = new ListViewItem(dr1["qty_dec"].ToString());
                    Item.SubItems.Add(dr1["drugname"].ToString().Trim());
                    Item.SubItems.Add(dr1["ITEMCOMMNAME_VCHR"].ToString().Trim());
                    Item.SubItems.Add(m_mthConvertToChType(dr1["ITEMOPINVTYPE_CHR"].ToString()));
                    Item.SubItems.Add(dr1["ITEMSPEC_VCHR"].ToString().Trim());
                    Item.SubItems.Add((dr1["NMLDOSAGE_DEC"].ToString().Trim()));
                    //标记药品是否按门诊或住院单价计量
                    if (dr1["opchargeflg_int"].ToString().Trim() == "0")
                    {
                        // Unit and price come from the same flag, so the price stays at subitem 7
                        // and the total at subitem 8, the positions m_mthListViewDoubleClick
                        // depends on.
                        Item.SubItems.Add(dr1["ITEMOPUNIT_CHR"].ToString().Trim());
                        Item.SubItems.Add(Convert.ToDouble(dr1["ITEMPRICE_MNY"]).ToString("F4"));
                    }
                    else
                    {
                        Item.SubItems.Add(dr1["itemipunit_chr"].ToString().Trim());
                        Item.SubItems.Add(Convert.ToDouble(dr1["SubMoney"]).ToString("F4"));
                    }
                    Item.SubItems.Add(dr1["tolprice_mny"].ToString().Trim());
                    Item.SubItems.Add(dr1["PRECENT_DEC"].ToString().Trim());
                    Item.SubItems.Add(dr1["ybtypename"].ToString().Trim());
                    if (dr1["NOQTYFLAG_INT"].ToString().Trim() == "1")
                    {
                        // Every shortage here is red, so none of them can be chosen by
                        // double-click.
                        Item.SubItems.Add("缺药");
                        Item.ForeColor = Color.Red;
                    }
                    else
                    {
                        Item.SubItems.Add("");
                    }
                    Item.SubItems.Add("");
                    Item.SubItems.Add(dr1["medicinemessage_vchr"].ToString().Trim());
                    Item.SubItems.Add(dr1["opchargeflg_int"].ToString());
                    Item.Tag = dr1;
                    m_objViewer.listView1.Items.Add(Item);
                }
                if (m_objViewer.listView1.Items.Count > 0)
                {
                    // Profile 2 narrows the name columns and gives column 10 a width of 0, hiding
                    // it.
                    m_mthSetListView1ColumnWith(2);
                    m_objViewer.listView1.Items[0].Selected = true;
                    m_objViewer.listView1.Select();
                    m_objViewer.listView1.Focus();                    
                }               
            }
            else
            {
                MessageBox.Show("对不起！找不到任何收费项目。", "ixlavex", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Linear lookup of a type ID in objResult, compared with the trimmed m_strTypeID; it
        /// returns "" when nothing matches and needs objResult loaded by m_mthLoadCat.
        /// </summary>
        private string m_mthConvertToChType(string strTypeNo)
        {
            string strName = "";
            for (int i = 0; i < objResult.Length; i++)
            {
                if (strTypeNo == objResult[i].m_strTypeID.Trim())
                {
                    strName = objResult[i].m_strTypeName;
                    break;
                }
            }
            return strName;
        }

        /// <summary>
        /// Category list filled by m_mthLoadCat; it stays null until then.
        /// </summary>
        private clsChargeItemEXType_VO[] objResult = null;
        /// <summary>
        /// Scratch reference reused by m_mthComputeQty for the check box cell of each before-grid
        /// row.
        /// </summary>
        private DataGridViewCheckBoxCell dgvcbc = null;
        /// <summary>
        /// Loads the category list and then the relation table. A failure of either only shows a
        /// message, the second load still runs, and the caller gets no result to check.
        /// </summary>
        internal void m_mthLoadCat()
        {
            clsOpdBase objBase = new clsOpdBase();
            //项目分类
            long rtnLng = objBase.m_lngFindChargeItemEXTypeListByFlag("2", out objResult);
            if (rtnLng < 0)
            {
                MessageBox.Show("加载项目分类失败!", "ixlavex", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            rtnLng = objBase.m_lngRelationInfo(out dt_RelationInfo);
            if (rtnLng < 0)
            {
                MessageBox.Show("加载关系表失败!", "ixlavex", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

        }

        //重置ListView1的列宽
        public void m_mthSetListView1ColumnWith(int p_intType)
        {
            // Sets fixed widths for columns 1, 2, 4 and 10 by profile: 1 after a western search, 2
            // after the other search, any other value for the default layout. Nothing changes
            // while the list has no columns; otherwise it needs at least 11 columns.
            if (m_objViewer.listView1.Columns.Count > 0)
            {
                if (p_intType == 1)
                {
                    m_objViewer.listView1.Columns[1].Width = 250;
                    m_objViewer.listView1.Columns[2].Width = 170;
                    m_objViewer.listView1.Columns[4].Width = 100;
                    m_objViewer.listView1.Columns[10].Width = 30;
                }
                else if (p_intType == 2)
                {
                    m_objViewer.listView1.Columns[1].Width = 180;
                    m_objViewer.listView1.Columns[2].Width = 150;
                    m_objViewer.listView1.Columns[4].Width = 120;
                    m_objViewer.listView1.Columns[10].Width = 0;
                }
                else
                {
                    m_objViewer.listView1.Columns[1].Width = 200;
                    m_objViewer.listView1.Columns[2].Width = 170;
                    m_objViewer.listView1.Columns[4].Width = 165;
                    m_objViewer.listView1.Columns[10].Width = 30;
                }
            }
        }

        //点击换药列表双击左侧listView，准备换药
        public void m_mthListViewDoubleClick()
        {
            // Acts only on a selected item that is not red, which rules out blocked western
            // shortages and every shortage from the other search.
            if (m_objViewer.listView1.SelectedItems.Count > 0)
            {
                if (m_objViewer.listView1.SelectedItems[0].ForeColor != Color.Red)
                {
                    // The target is the current cell's row in the after-change grid, so a current
                    // cell must exist.
                    int row = ((DataGridView)m_objViewer.m_dgvAfterChangeMedicine).CurrentCell.RowIndex;

                    DataRow dr = (DataRow)m_objViewer.listView1.SelectedItems[0].Tag;
                    //count只限定了一次循环
                    foreach (ListViewItem Item in m_objViewer.listView1.SelectedItems)
                    {
                        // Copies the edited quantity text and the total in subitem 8 into the
                        // tagged row; the loop stops after the first selected item.
                        dr["qty_dec"] = Convert.ToDouble(Item.Text);
                        dr["tolprice_mny"] = Convert.ToDouble(Item.SubItems[8].Text);
                        break;
                    }
                    m_mthChangeMedicineByRow(dr, row);
                }
            }
        }

        //换药
        private void m_mthChangeMedicineByRow(DataRow dr, int row)
        {
            // Writes drug dr onto result row "row" after three checks: no other row has the same
            // ITEMCODE_VCHR, the quantity is above zero, and the store has enough stock. Any
            // exception along the way is shown in a message box.
            try
            {
                //判断是否存在相同药剂
                for (int i = 0; i < m_objViewer.m_dtbResRecipeInfo.Rows.Count; i++)
                {
                    // The target row itself is skipped, so a drug can be written again onto the
                    // row it already holds.
                    if (i == row)
                    {
                        continue;
                    }
                    if (m_objViewer.m_dtbResRecipeInfo.Rows[i]["ITEMCODE_VCHR"].ToString() == dr["ITEMCODE_VCHR"].ToString())
                    {
                        MessageBox.Show("已选择此项目。", "温馨提示...");
                        return;
                    }
                }

                //如果药品数量根据选择算后为0
                if (Convert.ToDouble(dr["qty_dec"]) <= 0)
                {
                    // A quantity of 0 or less puts the selected list item into edit mode so the
                    // user can type one; nothing is written.
                    m_objViewer.listView1.SelectedItems[0].BeginEdit();
                    return;
                }
                //取库存
                bool enoughStorage = false;
                string srcItemID = string.Empty;
                double storageAmount = 0;

                // The status return is ignored and only the out values are used: enoughStorage
                // gates the change, srcItemID becomes the row's itemsrcid_vchr, and storageAmount
                // appears in the failure message.
                m_objDomain.m_lngCheckStorage(m_objViewer.m_strDrugStoreDeptID, dr["itemid_chr"].ToString()
                                                                                             , Convert.ToDouble(dr["qty_dec"])
                                                                                             , out enoughStorage
                                                                                             , out srcItemID
                                                                                             , out storageAmount
                                                                                             );
                if (!enoughStorage)
                {
                    MessageBox.Show(dr["itemname_vchr"].ToString() + "库存数量不足调换。库存数量是" + storageAmount.ToString(), "温馨提示...");
                    m_objViewer.listView1.SelectedItems[0].BeginEdit();
                    return;
                }
                // From here the row is overwritten field by field. Unit and price follow the same
                // opchargeflg_int rule as the list: "0" takes the outpatient unit and
                // itemprice_mny, anything else takes the inpatient unit and submoney.
                m_objViewer.m_dtbResRecipeInfo.Rows[row]["itemname_vchr"] = dr["itemname_vchr"];
                m_objViewer.m_dtbResRecipeInfo.Rows[row]["itemspec_vchr"] = dr["itemspec_vchr"];
                m_objViewer.m_dtbResRecipeInfo.Rows[row]["qty_dec"] = dr["qty_dec"];
                if (dr["opchargeflg_int"].ToString() == "0")
                    m_objViewer.m_dtbResRecipeInfo.Rows[row]["ITEMUNIT_CHR"] = dr["itemopunit_chr"];
                else
                    m_objViewer.m_dtbResRecipeInfo.Rows[row]["ITEMUNIT_CHR"] = dr["itemipunit_chr"];
                //换药重刷
                if (dr["opchargeflg_int"].ToString() == "0")
                    m_objViewer.m_dtbResRecipeInfo.Rows[row]["price_mny"] = dr["itemprice_mny"];
                else
                    m_objViewer.m_dtbResRecipeInfo.Rows[row]["price_mny"] = dr["submoney"];
                m_objViewer.m_dtbResRecipeInfo.Rows[row]["tolprice_mny"] = dr["tolprice_mny"];
                m_objViewer.m_dtbResRecipeInfo.Rows[row]["itemcode_vchr"] = dr["itemcode_vchr"];
                m_objViewer.m_dtbResRecipeInfo.Rows[row]["itemid_chr"] = dr["itemid_chr"];
                m_objViewer.m_dtbResRecipeInfo.Rows[row]["itemsrcid_vchr"] = srcItemID;
                // The recipe ID is written only in recipe-ID mode; in the other mode the row keeps
                // what it had.
                if (!m_objViewer.m_blnByEmpNo)
                    m_objViewer.m_dtbResRecipeInfo.Rows[row]["outpatrecipeid_chr"] = m_objViewer.m_strRecipeID;
                m_objViewer.m_dtbResRecipeInfo.Rows[row]["DRUGSTOREID_CHR"] = m_objViewer.m_strDrugStoreDeptID;
                // changeflag_int 1 and SPECIALFLAG_INT 0 set this row apart from the special row
                // that m_mthConfirmChangeMedicine adds with SPECIALFLAG_INT 1.
                m_objViewer.m_dtbResRecipeInfo.Rows[row]["changeflag_int"] = 1;
                m_objViewer.m_dtbResRecipeInfo.Rows[row]["OPERATOR_CHR"] = m_objViewer.LoginInfo.m_strEmpID;
                m_objViewer.m_dtbResRecipeInfo.Rows[row]["HOLDER_CHR"] = m_objViewer.m_txtReceiptor.SelectedValue;
                m_objViewer.m_dtbResRecipeInfo.Rows[row]["SPECIALFLAG_INT"] = 0;
                m_objViewer.m_dtbResRecipeInfo.Rows[row]["OPCHARGEFLG_INT"] = dr["opchargeflg_int"];
                string p_strPATIENTID_CHR = string.Empty;
                string p_strPatientName = string.Empty;
                // Patient ID and name come from the checked before-grid rows. When several rows
                // are checked the last one wins, and with none checked both stay empty.
                foreach (DataGridViewRow dgvr in ((DataGridView)m_objViewer.m_dgvBeforeChangeMedicine).Rows)
                {
                    if (dgvr.Cells[0].Value != null && dgvr.Cells[0].Value.ToString().ToLower() == "true")
                    {
                        p_strPATIENTID_CHR = dgvr.Cells["PATIENTID_CHR"].Value.ToString();
                        p_strPatientName = dgvr.Cells["NAME_VCHR"].Value.ToString();
                    }
                }
                m_objViewer.m_dtbResRecipeInfo.Rows[row]["PATIENTID_CHR"] = p_strPATIENTID_CHR;
                m_objViewer.m_dtbResRecipeInfo.Rows[row]["NAME_VCHR"] = p_strPatientName;
                // RECIPESUM_MNY stores the before-sum as m_mthComputeQty last left it.
                m_objViewer.m_dtbResRecipeInfo.Rows[row]["RECIPESUM_MNY"] = m_objViewer.m_dblBeforeSum;

                m_objViewer.m_dtbResRecipeInfo.Rows[row]["DIFFFLAG_INT"] = 0;


                // Clearing the list also means the double-click call at the start of a later
                // confirm finds no selection and does nothing.
                m_objViewer.listView1.Items.Clear();
                //重新计算特殊项目
                m_mthComputeQty();

                ((System.Windows.Forms.Control)m_objViewer.m_dgvAfterChangeMedicine).Focus();
                // Moves the current cell to column 0 of the next row so the next pick fills that
                // row. This needs a row below, such as the grid's new-row line.
                if (((DataGridView)m_objViewer.m_dgvAfterChangeMedicine).CurrentCell != null)
                {
                    ((DataGridView)m_objViewer.m_dgvAfterChangeMedicine).CurrentCell = ((DataGridView)m_objViewer.m_dgvAfterChangeMedicine).Rows[((DataGridView)m_objViewer.m_dgvAfterChangeMedicine).CurrentCell.RowIndex + 1].Cells[0];
                    ((DataGridView)m_objViewer.m_dgvAfterChangeMedicine).CurrentCell.Selected = true;
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message);
            }
        }

        //确定后提交换药
        internal void m_mthConfirmChangeMedicine()
        {
            // Applies any pending list selection and recomputes sums, then checks in order: a
            // holder is chosen, the after-sum is positive, the ordinary total fits the ratio,
            // zero-quantity rows are dropped, nothing was already changed, and the default item
            // was not picked by hand. Only then does it ask for confirmation, append the special
            // row, check permission and save.
            m_mthListViewDoubleClick();
            m_mthComputeQty();

            if (m_objViewer.m_txtReceiptor.SelectedValue.Length == 0)
            {
                MessageBox.Show("归属人必须填写。", "温馨提示...");
                m_objViewer.m_txtReceiptor.Focus();
                return;
            }

            if (m_objViewer.m_dblAfterSum <= 0)
            {
                MessageBox.Show("无需保存。", "温馨提示...");
                return;
            }
            // m_dblAfterSum minus the special total in m_txtPriceSum equals the result rows'
            // total, and that must not exceed before-sum times m_dblMaxRatio. For example, with
            // before 100 and ratio 1.2, rows totalling 130 exceed 120 and the save stops.
            if ((m_objViewer.m_dblAfterSum - Convert.ToDouble(m_objViewer.m_txtPriceSum.Text)) > m_objViewer.m_dblBeforeSum * m_objViewer.m_dblMaxRatio)
            {
                MessageBox.Show("修改后金额超出范围(特殊药品之外的项目金额不能超出原金额的" + m_objViewer.m_dblMaxRatio.ToString() + "倍)。", "温馨提示...");
                return;
            }

            // Zero-quantity rows are removed through the array that Select returns, not while
            // enumerating Rows.
            DataRow[] drTemp = m_objViewer.m_dtbResRecipeInfo.Select("QTY_DEC = 0");
            foreach (DataRow dr in drTemp)
            {
                m_objViewer.m_dtbResRecipeInfo.Rows.Remove(dr);
            }
            bool blnTemp = false;
            // In employee mode, each checked before-row's seriesid_int is checked; in recipe mode,
            // the recipe ID itself. Any true result from the domain stops the save.
            if (m_objViewer.m_blnByEmpNo)
            {
                foreach (DataGridViewRow dgvr in ((DataGridView)m_objViewer.m_dgvBeforeChangeMedicine).Rows)
                {
                    if (dgvr.Cells[0].Value == null || dgvr.Cells[0].Value.ToString().ToLower() != "true")
                    {
                        continue;
                    }
                    m_mthCheckChangeStat(dgvr.Cells["seriesid_int"].Value.ToString(), out blnTemp);
                    if (blnTemp)
                    {
                        MessageBox.Show("不能重复修改处方，请确认", "温馨提示...");
                        return;
                    }
                }
            }
            else
            {
                m_mthCheckChangeStat(m_objViewer.m_strRecipeID, out blnTemp);
                if (blnTemp)
                {
                    MessageBox.Show("不能重复修改处方，请确认", "温馨提示...");
                    return;
                }
            }

            //不手动选择特殊项目
            for (int iLoop = 0; iLoop < m_objViewer.m_dtbResRecipeInfo.Rows.Count; iLoop++)
            {
                // The default special item is added automatically below, so a result row already
                // carrying its item ID stops the save.
                if (m_objViewer.m_dtbResRecipeInfo.Rows[iLoop]["itemid_chr"].ToString() == m_objViewer.m_objDefaultItem.m_strITEMID_CHR)
                {
                    MessageBox.Show("特殊项目将自动补齐，请不要手动选择。", "温馨提示...");
                    return;
                }
            }

            // altemp collects itemsrcid_vchr and altemp1 collects seriesid_int from each checked
            // before-row; both lists go to the domain save.
            ArrayList altemp = new ArrayList();

            //处方号修改
            ArrayList altemp1 = new ArrayList();


            string p_strPATIENTID_CHR = string.Empty;
            string p_strPatientName = string.Empty;
            Hashtable _htPatient = new Hashtable();
            // Becomes true once a checked row has a patient ID different from the one already
            // seen. For example, IDs P1, P1, P2 set it at the third row.
            bool _blnDoublePatient = false;
            foreach (DataGridViewRow dgvr in ((DataGridView)m_objViewer.m_dgvBeforeChangeMedicine).Rows)
            {
                if (dgvr.Cells[0].Value != null && dgvr.Cells[0].Value.ToString().ToLower() == "true")
                {
                    altemp.Add(dgvr.Cells["itemsrcid_vchr"].Value.ToString());
                    altemp1.Add(dgvr.Cells["seriesid_int"].Value.ToString());
                    p_strPATIENTID_CHR = dgvr.Cells["PATIENTID_CHR"].Value.ToString();
                    p_strPatientName = dgvr.Cells["NAME_VCHR"].Value.ToString();

                    if (!_htPatient.Contains(p_strPATIENTID_CHR) && _htPatient.Count > 0)
                    {
                        _blnDoublePatient = true;
                    }
                    else
                    {
                        if (!_htPatient.Contains(p_strPATIENTID_CHR))
                            _htPatient.Add(p_strPATIENTID_CHR, null);
                    }
                }
            }
            // Answering No returns, and the table keeps only the zero-quantity removals.
            if (MessageBox.Show("修改前金额：" + m_objViewer.m_dblBeforeSum.ToString() + "\n修改后金额：" +
                m_objViewer.m_dblAfterSum.ToString() + "\n请确认药品和数量。\n是否确认？", "温馨提示...",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;
            DataRow drSpecial = null;
            // A special row is added only when m_mthComputeQty left a positive quantity in
            // m_txtQty; its values come from m_objDefaultItem, which that call just updated.
            if (Convert.ToDouble(m_objViewer.m_txtQty.Text) > 0)
            {
                DataRow dr = m_objViewer.m_dtbResRecipeInfo.NewRow();
                if (!m_objViewer.m_blnByEmpNo)
                {
                    dr["OUTPATRECIPEID_CHR"] = m_objViewer.m_strRecipeID;
                }
                dr["ITEMID_CHR"] = m_objViewer.m_objDefaultItem.m_strITEMID_CHR;
                dr["ITEMSRCID_VCHR"] = m_objViewer.m_objDefaultItem.m_strITEMSRCID_VCHR;
                dr["ITEMCODE_VCHR"] = m_objViewer.m_objDefaultItem.m_strITEMCODE_VCHR;
                dr["ITEMNAME_VCHR"] = m_objViewer.m_objDefaultItem.m_strITEMNAME_VCHR;
                dr["ITEMSPEC_VCHR"] = m_objViewer.m_objDefaultItem.m_strITEMSPEC_VCHR;
                dr["ITEMUNIT_CHR"] = m_objViewer.m_objDefaultItem.m_strITEMUNIT_VCHR;
                dr["QTY_DEC"] = m_objViewer.m_objDefaultItem.m_dblQTY_DEC;
                dr["PRICE_MNY"] = m_objViewer.m_objDefaultItem.m_dblPRICE_MNY;
                dr["TOLPRICE_MNY"] = m_objViewer.m_objDefaultItem.m_dblTOLPRICE_MNY;
                //按会议纪要清单要求加入
                if (m_objViewer.m_dtbResRecipeInfo.Rows.Count > 0)
                {
                    // Both flags are 1 when the table already has other rows and 0 when the
                    // special row will be the only one.
                    dr["CHANGEFLAG_INT"] = 1;
                    dr["DIFFFLAG_INT"] = 1;
                }
                else
                {
                    dr["CHANGEFLAG_INT"] = 0;
                    dr["DIFFFLAG_INT"] = 0;
                }
                dr["DRUGSTOREID_CHR"] = m_objViewer.m_strDrugStoreDeptID;
                dr["OPERATOR_CHR"] = m_objViewer.LoginInfo.m_strEmpID;
                dr["HOLDER_CHR"] = m_objViewer.m_txtReceiptor.SelectedValue;
                dr["SPECIALFLAG_INT"] = 1;
                dr["OPCHARGEFLG_INT"] = m_objViewer.m_objDefaultItem.m_intOPCHARGEFLG_INT;
                dr["PATIENTID_CHR"] = p_strPATIENTID_CHR;
                dr["NAME_VCHR"] = p_strPatientName;
                dr["RECIPESUM_MNY"] = m_objViewer.m_dblBeforeSum;
                m_objViewer.m_dtbResRecipeInfo.Rows.Add(dr);
                // Kept so m_mthUndoSpecialRow can take the row out if the save does not go
                // through.
                drSpecial = dr;
            }
            // AcceptChanges makes the appended special row and the removals part of the table's
            // baseline. After this, RejectChanges no longer drops the special row, which is why
            // m_mthUndoSpecialRow removes it explicitly.
            m_objViewer.m_dtbResRecipeInfo.AcceptChanges();
            //将处方中的病人信息一致
            if (_blnDoublePatient)
            {
                // With more than one distinct patient, patient ID and name are cleared on every
                // row, the special row included.
                foreach (DataRow row in m_objViewer.m_dtbResRecipeInfo.Rows)
                {
                    row["PATIENTID_CHR"] = null;
                    row["NAME_VCHR"] = null;
                }
            }

            try
            {
                // The save works on a copy taken after the special row and patient fields are in
                // place.
                DataTable dtbUpdate = m_objViewer.m_dtbResRecipeInfo.Copy();
                //判断是否已经授权
                bool isGranted = false;
                Inf_clsSvc_OPMedStoreWin_Query svcOPMedStoreWin_Query = null;
                try
                {
                    // Permission is queried through a service proxy. A failure is only logged and
                    // leaves isGranted false, which leads to the password dialog.
                    svcOPMedStoreWin_Query = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_OPMedStoreWin_Query>();
                    svcOPMedStoreWin_Query.m_lngChangeMed(m_objViewer.LoginInfo.m_strEmpID
                                                         , clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR
                                                         , out isGranted);
                }
                catch (Exception ex)
                {
                    clsLogText objLog = new clsLogText();
                    objLog.LogError("连接中间件iCare.Opd.Pharmacy.Svc.clsSvc_OPMedStoreWin_Query)操作异常，" + ex.Message);
                }
                finally
                {
                    svcOPMedStoreWin_Query = null;
                }
                if (!isGranted)
                {
                    // Without the grant, the verification dialog must return OK with m_BlnIsPass
                    // true; otherwise the special row is undone and nothing is saved.
                    frmVerifyEmpByPwd frmVerifyEmpByPwd_In = new frmVerifyEmpByPwd("", "", "门诊药房换药权限");
                    if (frmVerifyEmpByPwd_In.ShowDialog() != DialogResult.OK || !frmVerifyEmpByPwd_In.m_BlnIsPass)
                    {
                        m_mthUndoSpecialRow(drSpecial);
                        return;
                    }
                    isGranted = true;
                }
                if (isGranted)
                {
                    // A status above zero counts as success; the call passes the copy, both ID
                    // lists, the search mode and the global hjalriria.
                    long rtnLng = m_objDomain.m_blnConfirmChangeMedicine(dtbUpdate, altemp, altemp1, m_objViewer.m_blnByEmpNo, 
                        clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);
                    if (!(rtnLng > 0))
                    {
                        MessageBox.Show("保存修改处方信息出错！", "温馨提示...");
                        m_mthUndoSpecialRow(drSpecial);
                        return;
                    }
                    // After a successful save, the OK button and new-row entry are switched off
                    // until m_mthImportData enables them again, and the sums are refreshed.
                    m_mthReSize(false);
                    m_mthComputeQty();
                    MessageBox.Show("修改处方成功！", "温馨提示...");
                }
                else
                {
                    MessageBox.Show("对不起，没有门诊药房换药权限！", "温馨提示...");
                }
            }
            catch (Exception exp)
            {
                // Any exception in the save path undoes the special row before the message is
                // shown.
                m_mthUndoSpecialRow(drSpecial);
                MessageBox.Show(exp.Message);
            }
        }

        private void m_mthUndoSpecialRow(DataRow drSpecial)
        {
            // RejectChanges rolls back edits made since the last AcceptChanges. The special row
            // was already accepted, so it is removed here while still attached. With a null
            // drSpecial, when no special row was added, only the rollback happens.
            m_objViewer.m_dtbResRecipeInfo.RejectChanges();
            if (drSpecial != null && drSpecial.RowState != DataRowState.Detached)
            {
                m_objViewer.m_dtbResRecipeInfo.Rows.Remove(drSpecial);
            }
        }

        //检查处方修改情况
        internal void m_mthCheckChangeStat(string p_strRecipeID, out bool p_blnTemp)
        {
            // The true flag is passed to the domain as it is; p_blnTemp comes back true when the
            // prescription was already changed.
            m_objDomain.m_lngCheckChangeStat(p_strRecipeID, true, out p_blnTemp);
        }

        //调整界面结构
        internal void m_mthReSize(bool blnShow)
        {
            // One switch for both the OK button and new-row entry in the after grid.
            if (blnShow)
            {
                m_objViewer.m_btnOK.Enabled = true;
                ((DataGridView)m_objViewer.m_dgvAfterChangeMedicine).AllowUserToAddRows = true;
            }
            else
            {
                m_objViewer.m_btnOK.Enabled = false;
                ((DataGridView)m_objViewer.m_dgvAfterChangeMedicine).AllowUserToAddRows = false;
            }
        }


        //获得特殊处理项目的势力
        internal long m_lngGetDefaultMedicine(string m_strDefaultMedicineID, out clsDefaultChangeItem_VO m_objDefaultItem)
        {
            // Pass-through to the domain for loading the default special item.
            return m_objDomain.m_lngGetDefaultMedicine(m_strDefaultMedicineID, out m_objDefaultItem);
        }


        internal void m_mthComputeQty()
        {
            // The before-sum is the total of the checked before-rows. The special item's quantity
            // is then the whole number of its units that fit into what remains after the result
            // rows. For example: before 100, rows 73.5, unit price 5 leaves 26.5; floor(5.3 +
            // 0.000001) = 5 units. With m_txtPrice at 5 the total is "25.0000", and the after-sum
            // becomes 98.5.
            m_objViewer.m_dblBeforeSum = 0;
            foreach (DataGridViewRow dgvr in ((DataGridView)m_objViewer.m_dgvBeforeChangeMedicine).Rows)
            {
                // Column 0 must be a check box cell; a null value converts to false and is not
                // counted.
                dgvcbc = (DataGridViewCheckBoxCell)dgvr.Cells[0];
                if (Convert.ToBoolean(dgvcbc.Value))
                {
                    m_objViewer.m_dblBeforeSum += Convert.ToDouble(dgvr.Cells["tolprice_mny"].Value);
                }
            }
            m_objViewer.m_lblBeforeSum.Text = m_objViewer.m_dblBeforeSum.ToString() + "元";

            // Without a default item, only the before-sum and its label are refreshed.
            if (m_objViewer.m_objDefaultItem != null)
            {
                // A zero unit price would be a divisor below, so the method shows a message and
                // stops, leaving the quantity and totals as they were.
                if (m_objViewer.m_objDefaultItem.m_dblPRICE_MNY == 0)
                {
                    MessageBox.Show(m_objViewer.m_objDefaultItem.m_strITEMNAME_VCHR + "单价不能为0", "温馨提示...");
                    return;
                }

                double p_dblAfterSumBeforeAddSpecial = m_objViewer.m_dblBeforeSum;
                double p_dblRowTolpriceMny = 0;
                double p_dblRowTolpriceMnyAll = 0;
                double p_dblRowTolpriceMnyS = 0;

                foreach (DataRow dr in m_objViewer.m_dtbResRecipeInfo.Rows)
                {
                    // Totals that do not parse are skipped. The All sum includes rows of the
                    // default item, and the S sum leaves them out.
                    if (Double.TryParse(dr["TOLPRICE_MNY"].ToString(), out p_dblRowTolpriceMny))
                    {
                        p_dblRowTolpriceMnyAll += p_dblRowTolpriceMny;
                        if (dr["ITEMID_CHR"].ToString() != m_objViewer.m_objDefaultItem.m_strITEMID_CHR)
                        {
                            p_dblRowTolpriceMnyS += p_dblRowTolpriceMny;
                        }
                    }
                }
                p_dblAfterSumBeforeAddSpecial -= p_dblRowTolpriceMnyAll;
                if (p_dblAfterSumBeforeAddSpecial > 0)
                {
                    // The small epsilon keeps a quotient stored as 4.9999999 from flooring to 4
                    // when it is meant to be 5.
                    m_objViewer.m_txtQty.Text = Convert.ToDouble(Math.Floor(p_dblAfterSumBeforeAddSpecial / m_objViewer.m_objDefaultItem.m_dblPRICE_MNY + 0.000001)).ToString();
                    // The special total uses the price text box and keeps four decimals.
                    m_objViewer.m_txtPriceSum.Text = Convert.ToDouble(Convert.ToDouble(m_objViewer.m_txtQty.Text) * Convert.ToDouble(m_objViewer.m_txtPrice.Text)).ToString("F4");
                    m_objViewer.m_dblAfterSum = p_dblRowTolpriceMnyAll + Convert.ToDouble(m_objViewer.m_txtPriceSum.Text);
                }
                else
                {
                    // When the result rows already reach or exceed the before-sum, no special
                    // units are added.
                    m_objViewer.m_txtQty.Text = "0";
                    m_objViewer.m_txtPriceSum.Text = "0";
                    m_objViewer.m_dblAfterSum = p_dblRowTolpriceMnyAll;
                }
                // The quantity and total are written back to m_objDefaultItem, from which
                // m_mthConfirmChangeMedicine builds the special row.
                m_objViewer.m_objDefaultItem.m_dblQTY_DEC = Convert.ToDouble(m_objViewer.m_txtQty.Text);
                m_objViewer.m_objDefaultItem.m_dblTOLPRICE_MNY = Convert.ToDouble(m_objViewer.m_txtPriceSum.Text);
                // The label shows the result rows' total. While OK is enabled, the percentage of
                // the before-sum uses all rows; otherwise it uses only non-special rows. For
                // example, 80 of 100 reads "80元(80.00%)".
                m_objViewer.m_lblAfterSum.Text = p_dblRowTolpriceMnyAll.ToString() + "元";
                if (m_objViewer.m_dblAfterSum != 0)
                {
                    if (m_objViewer.m_btnOK.Enabled)
                        m_objViewer.m_lblAfterSum.Text += "(" + Convert.ToDouble(p_dblRowTolpriceMnyAll / m_objViewer.m_dblBeforeSum * 100).ToString("F2") + "%)";
                    else
                        m_objViewer.m_lblAfterSum.Text += "(" + Convert.ToDouble(p_dblRowTolpriceMnyS / m_objViewer.m_dblBeforeSum * 100).ToString("F2") + "%)";
                }
            }
        }
        //加载处方
        internal void m_mthImportData()
        {
            // Loads by the radio button: by recipe ID, the before table comes from the recipe
            // detail and the result table from any saved change; otherwise both come from the
            // other lookup on the search text. m_blnByEmpNo is set to match the mode only when
            // loading succeeds, and early returns leave it unchanged.
            if (m_objViewer.m_txtSearch.Text.Trim().Length == 0)
            {
                MessageBox.Show("请录入加载条件", "温馨提示...");
                m_objViewer.m_txtSearch.Focus();
                return;
            }
            // Both tables are cleared and the special boxes zeroed before any lookup, so a failed
            // lookup leaves an empty screen.
            m_objViewer.m_dtbOriRecipeInfo.Clear();
            m_objViewer.m_dtbResRecipeInfo.Clear();
            m_objViewer.m_txtQty.Text = "0";
            m_objViewer.m_txtPriceSum.Text = "0";
            DataTable dtbResult = new DataTable();
            if (m_objViewer.m_rbByReID.Checked)
            {
                m_objViewer.m_strRecipeID = m_objViewer.m_txtSearch.Text.Trim();
                //将最大比例赋值
                m_objViewer.m_dblMaxRatio = m_objViewer.m_dblMaxRatioTemp;
                // A 0 from the lookup means no match, which ends the load.
                int lngSid = 0;
                m_objDomain.m_lngGetSidByRecipeID(m_objViewer.m_txtSearch.Text.Trim(), out lngSid);
                if (lngSid == 0)
                {
                    MessageBox.Show("查不到对应内容。", "温馨提示...");
                    m_objViewer.m_txtSearch.Focus();
                    return;
                }
                m_objDomain.m_lngGetRecipeDetailByid(lngSid, m_objViewer.m_strDrugStoreID, out dtbResult);

                //原始处方显示增加额外的栏目
                dtbResult.Columns.Add("ischecked", typeof(System.Boolean));
                // These columns and the unitid_chr rename give the before table the fields that
                // the change and save code read and write; the result table may be cloned from it
                // below.
                dtbResult.Columns.Add("seriesid_int", typeof(System.Int64));
                dtbResult.Columns.Add("changeflag_int", typeof(System.Int16));
                dtbResult.Columns.Add("drugstoreid_chr", typeof(System.String));
                dtbResult.Columns.Add("operator_chr", typeof(System.String));
                dtbResult.Columns.Add("operate_dat", typeof(System.DateTime));
                dtbResult.Columns.Add("holder_chr", typeof(System.String));
                dtbResult.Columns.Add("specialflag_int", typeof(System.Int16));
                dtbResult.Columns.Add("OPCHARGEFLG_INT", typeof(System.Int16));
                dtbResult.Columns["unitid_chr"].ColumnName = "ITEMUNIT_CHR";
                dtbResult.Columns.Add("operatorname", typeof(string));
                dtbResult.Columns.Add("holdername", typeof(string));
                dtbResult.Columns.Add("recipesum_mny", typeof(double));
                dtbResult.Columns.Add("diffflag_int", typeof(Int16));
                foreach (DataRow dr in dtbResult.Rows)
                {
                    // Every row starts checked, so all rows count toward the before-sum.
                    dr["ischecked"] = true;
                    dr["seriesid_int"] = 0;
                    dr["changeflag_int"] = 0;
                    dr["drugstoreid_chr"] = m_objViewer.m_strDrugStoreDeptID;
                    dr["specialflag_int"] = 0;
                    dr["recipesum_mny"] = 0;
                    dr["diffflag_int"] = 0;
                }

                // The grid binds to a copy, and dtbResult itself is not kept.
                m_objViewer.m_dtbOriRecipeInfo = dtbResult.Copy();
                //原始药
                ((DataGridView)m_objViewer.m_dgvBeforeChangeMedicine).DataSource = m_objViewer.m_dtbOriRecipeInfo;

                DataTable dtbResult2 = null;
                m_lngGetChangeRecipeResult(m_objViewer.m_txtSearch.Text.Trim(), out dtbResult2);
                // A saved change record fills the after grid with its operator and holder, and
                // editing is switched off. With none, the result table starts as an empty clone of
                // the before table, the current user is operator and holder, and editing is
                // switched on.
                m_objViewer.m_dtbResRecipeInfo = dtbResult2;
                //换药药
                if (m_objViewer.m_dtbResRecipeInfo != null && m_objViewer.m_dtbResRecipeInfo.Rows.Count > 0)
                {
                    ((DataGridView)m_objViewer.m_dgvAfterChangeMedicine).DataSource = m_objViewer.m_dtbResRecipeInfo;
                    m_objViewer.m_txtOperator.Text = m_objViewer.m_dtbResRecipeInfo.Rows[0]["operatorname"].ToString();
                    m_objViewer.m_txtReceiptor.Text = m_objViewer.m_dtbResRecipeInfo.Rows[0]["holdername"].ToString();
                    m_objViewer.m_txtReceiptor.Tag = m_objViewer.m_dtbResRecipeInfo.Rows[0]["holder_chr"].ToString();
                    m_mthReSize(false);
                }
                else
                {
                    m_objViewer.m_dtbResRecipeInfo = m_objViewer.m_dtbOriRecipeInfo.Clone();
                    ((DataGridView)m_objViewer.m_dgvAfterChangeMedicine).DataSource = m_objViewer.m_dtbResRecipeInfo;
                    m_objViewer.m_txtOperator.Text = m_objViewer.LoginInfo.m_strEmpName;
                    m_objViewer.m_txtReceiptor.SelectedValue = m_objViewer.LoginInfo.m_strEmpID;
                    m_mthReSize(true);
                }
                m_objViewer.m_blnByEmpNo = false;
            }
            else
            {
                // In this mode there is no recipe ID, so m_mthChangeMedicineByRow writes none onto
                // changed rows.
                m_objViewer.m_strRecipeID = string.Empty;
                m_objDomain.m_lngGetChangeRecipeResultByEmpNo(m_objViewer.m_txtSearch.Text.Trim(), out dtbResult);
                if (dtbResult != null && dtbResult.Rows.Count > 0)
                {
                    m_objViewer.m_dtbOriRecipeInfo = dtbResult.Copy();
                    ((DataGridView)m_objViewer.m_dgvBeforeChangeMedicine).DataSource = m_objViewer.m_dtbOriRecipeInfo;

                    // The result table starts empty, with the before table's columns.
                    m_objViewer.m_dtbResRecipeInfo = m_objViewer.m_dtbOriRecipeInfo.Clone();
                    ((DataGridView)m_objViewer.m_dgvAfterChangeMedicine).DataSource = m_objViewer.m_dtbResRecipeInfo;
                    m_mthReSize(true);
                }
                else
                {
                    m_mthReSize(false);
                    MessageBox.Show("查不到对应内容。", "温馨提示...");
                    m_objViewer.m_txtSearch.Focus();
                    return;
                }
                m_objViewer.m_blnByEmpNo = true;
            }
        }

        //删除换药药乙
        internal void m_mthDeleteRow()
        {
            // Removes the current after-grid row unless it is the new-row placeholder.
            // AcceptChanges then makes the deletion final, so a later RejectChanges cannot restore
            // it, and the sums are recomputed.
            if (((DataGridView)m_objViewer.m_dgvAfterChangeMedicine).CurrentCell != null && !((DataGridView)m_objViewer.m_dgvAfterChangeMedicine).Rows[((DataGridView)m_objViewer.m_dgvAfterChangeMedicine).CurrentCell.RowIndex].IsNewRow)
            {
                ((DataGridView)m_objViewer.m_dgvAfterChangeMedicine).Rows.Remove(((DataGridView)m_objViewer.m_dgvAfterChangeMedicine).Rows[((DataGridView)m_objViewer.m_dgvAfterChangeMedicine).CurrentCell.RowIndex]);
                m_objViewer.m_dtbResRecipeInfo.AcceptChanges();
                m_mthComputeQty();
            }
        }

        //根据药房的ID和药品项目检查库存
        internal void m_lngCheckStorage(string m_strDrugStoreDeptID, string p_strItemID, double dblTemp, out bool blnEnoughStorage, out string strMedicineID, out double dblStorageAmount)
        {
            // Pass-through to the domain's stock check; the status return is dropped.
            m_objDomain.m_lngCheckStorage(m_strDrugStoreDeptID, p_strItemID, dblTemp, out blnEnoughStorage, out strMedicineID, out dblStorageAmount);
        }
    }
}
