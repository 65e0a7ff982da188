/*
 * Matches charge items against an insurer catalogue. m_mthFillCat loads the category and
 * catalogue-type pickers. m_mthFindChargeItem searches items into dtItems and the item grid, and
 * m_mthItemsCharge narrows a copy of dtItems to the selected item for the detail grid m_ItemInfo.
 * The add, modify and withdraw methods submit the current m_ItemInfo row with a mode code, update
 * the local match state and rerun the search to refresh both grids, while m_mthItemsQuery shows
 * remote query results in m_girdExamine. Set_GUI_Apperance must run before any of them, since all
 * of them go through m_objViewer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ValueObject;
using jalmeDor.Ipd.ValueObject;


namespace jalmeDor.Ins.GALRETIA.Gui
{
    /// <summary>
    /// Controller for matching hjalriria charge items to the insurer catalogue: search, add, modify,
    /// withdraw and query matches.
    /// </summary>
    class clsCtl_YBMatchCode : clsController_Base
    {
        public clsDcl_YB objInsMain = new clsDcl_YB();
        /// <summary>
        /// Holds the last search result. m_mthItemsCharge filters a copy of it, so
        /// m_mthFindChargeItem must fill it first for the detail grid to show anything.
        /// </summary>
        public DataTable dtItems = new DataTable();
        /// <summary>
        /// A list of category IDs separated by '*'. Empty means every loaded category is offered in
        /// m_cmbType.
        /// </summary>
        public string strPopedom = "";
        private frmYBMatchCode m_objViewer;
        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            this.m_objViewer = (frmYBMatchCode)frmMDI_Child_Base_in;
        }

        /// <summary>
        /// 填充医保数据类型下拉框数据
        /// </summary>
        public void m_mthFillCat()
        {
            clsBaseCharegeItemCat_VO[] arr_objData = null;
            long lngRes = this.objInsMain.m_lngFindChargeItemCatList(out arr_objData);
            this.m_objViewer.ucComboBoxEx1.SelectedIndex = 0;
                    
            // 医保类型
            clsDcl_YB objInsDomain = new clsDcl_YB();
            DataTable dtType = objInsDomain.m_thGetDICTable("MLLX");
            if (dtType.Rows.Count > 0)
            {
                this.m_objViewer.cboType.ValueMember = "code";
                this.m_objViewer.cboType.DisplayMember = "name";
                this.m_objViewer.cboType.DataSource = dtType;
                this.m_objViewer.cboType.SelectedIndex = 0;
                         
            }

            // The list is emptied before refilling, so repeated calls do not duplicate entries.
            // The all entry with value "-1" is appended only when the category lookup succeeded
            // and returned an array.
            m_objViewer.m_cmbType.Items.Clear();            
            if (lngRes > 0 && arr_objData!=null)
            {                              
                for (int i = 0; i < arr_objData.Length; i++)
                {
                    // With strPopedom empty every category is added. With "01*03" only categories
                    // whose trimmed ID is 01 or 03 are added.
                    if (strPopedom == "")
                    {
                        m_objViewer.m_cmbType.Item.Add(arr_objData[i].m_strItemCatName, arr_objData[i].m_strItemCatID);
                    }
                    else
                    {
                        if (m_mthAddPopedom(arr_objData[i].m_strItemCatID.Trim()))
                        {
                            m_objViewer.m_cmbType.Item.Add(arr_objData[i].m_strItemCatName, arr_objData[i].m_strItemCatID);
                        }
                    }
                }
                // The "-1" value marks the all-categories choice that m_mthFindChargeItem expands
                // into the full list.
                m_objViewer.m_cmbType.Item.Add("全部", "-1");
            }
            if (this.m_objViewer.m_cmbType.Items.Count > 0)
            {
                this.m_objViewer.m_cmbType.SelectedIndex = 0;
            }

           
        }

        /// <summary>
        /// 添加权限
        /// </summary>
        /// <param name="strCatID"></param>
        /// <returns></returns>
        private bool m_mthAddPopedom(string strCatID)
        {
            bool blnRes = false;

            // Each piece is trimmed before comparing, so "01 * 03" still matches "03". The caller
            // trims the category ID, and the first match ends the loop.
            string[] arr_strPopedom = this.strPopedom.Split('*');
            foreach (string str in arr_strPopedom)
            {
                if (str.Trim() == strCatID)
                {
                    blnRes = true;
                    break;
                }
            }

            return blnRes;
        }

        /// <summary>
        /// 查找项目信息
        /// </summary>        
        public void m_mthFindChargeItem()
        {
            List<string> arr_strCatID = new List<string>(this.m_objViewer.m_cmbType.Items.Count);
            string cat = this.m_objViewer.m_cmbType.SelectItemValue.Trim();

            // A single category is searched as is. The all choice expands to every listed value
            // except "-1", then adds "-1" once at the end: with categories 01 and 03 loaded, the
            // list is 01, 03, -1.
            if (cat != "-1")
            {
                arr_strCatID.Add(cat);
            }
            else
            {
                string strCat = "";
                for (int i = 0; i < this.m_objViewer.m_cmbType.Item.sValue.Count; i++)
                {
                    strCat = this.m_objViewer.m_cmbType.Item.sValue[i].ToString();
                    if (strCat != "-1")
                    {
                        arr_strCatID.Add(strCat);
                    }
                }
                arr_strCatID.Add("-1");
            }
            arr_strCatID.TrimExcess();

            // stype is 1 when m_rbtDone is checked, 2 when m_rbtNotDone is checked, and 0 when
            // neither is.
            int stype = 0;
            if (this.m_objViewer.m_rbtDone.Checked)
            {
                stype = 1;
            }
            else if (this.m_objViewer.m_rbtNotDone.Checked)
            {
                stype = 2;
            }
            // The grid is rebound only on a positive return. The row-count check below then
            // chooses between refreshing the detail grid and m_Clear.
            if (this.objInsMain.m_mthFindBaseChargeItem(arr_strCatID, this.m_objViewer.m_txtContent.Text.Trim(), stype, out this.dtItems) > 0)
            {
                this.dtItems.TableName = "dt";
                this.m_objViewer.m_gridItems.DataSource = this.dtItems;
            }
            if (dtItems.Rows.Count > 0)
            {
                this.m_mthItemsCharge();
            }
            else
            {
                this.m_Clear();
            }
        }
        /// <summary>
        /// 清空
        /// </summary>
        private void m_Clear()
        {
           
        }
       

        /// <summary>
        /// 查询所需HIS项目理论价格
        /// </summary>       
        public void m_mthItemsCharge()
        {
            // Returns without change when the item grid has no source or no current row, so the
            // detail grid keeps its previous contents.
            if (this.m_objViewer.m_gridItems.DataSource == null || this.m_objViewer.m_gridItems.CurrentRow == null) return;
            // Filtering a copy leaves dtItems and the main grid as they were. The result holds
            // every row whose itemid_chr equals the current row's value, which may be more than
            // one.
            DataView dv = this.dtItems.Copy().DefaultView;
            dv.RowFilter = "itemid_chr = '" + this.m_objViewer.m_gridItems.CurrentRow.Cells["Colitemid_chr"].Value.ToString() + "'";
            DataTable dt = dv.ToTable();
            this.m_objViewer.m_ItemInfo.DataSource = dt;
        }

        /// <summary>
        ///  新增医保项目：1901
        /// </summary>
        public void m_mthAddItem()
        {
            string error;
            // Mode "1" submits the current m_ItemInfo row as a new match. On success, local state
            // 2 is stored for that row's colykd125 value and the search is rerun, which also
            // rebuilds m_ItemInfo.
            if (clsYBPublic.m_lngFun2021(this.m_objViewer.m_ItemInfo.CurrentRow, "1", out error) > 0)
            {
                this.objInsMain.m_lngUpdateYBMacthCodeNo(2, this.m_objViewer.m_ItemInfo.CurrentRow.Cells["colykd125"].Value.ToString());
                System.Windows.Forms.MessageBox.Show("新增成功");
                this.m_mthFindChargeItem();
            }
            else
                System.Windows.Forms.MessageBox.Show("对码新增失败");
        }

        /// <summary>
        ///  修改医保项目：2001
        /// </summary>
        public void m_mthModifyItem()
        {
            string error;
            // Follows the same flow as m_mthAddItem with mode "2", and stores the same local state
            // 2.
            if (clsYBPublic.m_lngFun2021(this.m_objViewer.m_ItemInfo.CurrentRow, "2", out error) > 0)
            {
                this.objInsMain.m_lngUpdateYBMacthCodeNo(2, this.m_objViewer.m_ItemInfo.CurrentRow.Cells["colykd125"].Value.ToString());
                System.Windows.Forms.MessageBox.Show("修改成功");
                this.m_mthFindChargeItem();
            }
            else
                System.Windows.Forms.MessageBox.Show("修改失败");
        }

        /// <summary>
        ///  停用医保项目：2001
        /// </summary>
        public void m_mthStopUseItem()
        {
            string error;
            // Mode "3" withdraws the match and stores local state 3 for the row's colykd125 value
            // before refreshing.
            if (clsYBPublic.m_lngFun2021(this.m_objViewer.m_ItemInfo.CurrentRow, "3", out error) > 0)
            {
                this.objInsMain.m_lngUpdateYBMacthCodeNo(3, this.m_objViewer.m_ItemInfo.CurrentRow.Cells["colykd125"].Value.ToString());
                System.Windows.Forms.MessageBox.Show("对码删除成功");
                this.m_mthFindChargeItem();
            }
            else
                System.Windows.Forms.MessageBox.Show("对码删除失败");
        }


        /// <summary>
        /// 查询已对码的项目（2022）
        /// </summary>
        public void m_mthItemsQuery(int type)
        {
            // The result grid is cleared first, so it stays empty when the call fails or returns
            // no rows.
            this.m_objViewer.m_girdExamine.DataSource = null;
            System.Windows.Forms.DataGridViewRow dr = this.m_objViewer.m_ItemInfo.CurrentRow;
            long res = -1;
            DataTable dt = new DataTable();
            // type 0 queries by the selected catalogue code and ucComboBoxEx1's index plus one, so
            // index 0 sends "1". Any other type value uses the second query with the row alone.
            if (type == 0)
            {
                res = clsYBPublic.m_lngFun2022(dr, this.m_objViewer.cboType.SelectedValue.ToString(), (this.m_objViewer.ucComboBoxEx1.SelectedIndex + 1).ToString(), out dt);
            }
            else
            {
                res = clsYBPublic.m_lngFun2025(dr, out dt);
            }

            if (res > 0 && dt.Rows.Count > 0)
            {
                this.m_objViewer.m_girdExamine.DataSource = dt;
            }
        }
    }
}
