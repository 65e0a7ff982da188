/*
 * Drives an editing form for aid order category records: it fills the form's grid from a search
 * string, loads the chosen row's record into the form's fields, and writes those fields back as a
 * new or changed record, or deletes the record. Set_GUI_Apperance must run first, because it binds
 * the form that every other method reads and writes. The shared field m_strOrderCateId sets the
 * mode. An empty value means the form holds a new record; otherwise it holds the ID of the record
 * being edited. Each add, change or delete goes through the m_objOrderdicCharge data object, where
 * a return value above zero means success, and a successful call reloads the grid through m_Find.
 */
using System;
using System.Windows.Forms;
using System.Data;
using jalmeDor;
using jalmeDor.Base.Gui.Control;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Base.Dict.Gui
{
    public class clsCtl_AidOrdercate : Base.Gui.clsController_Base
    {
        /// <summary>
        /// Data object used for every query, insert, update and delete. Its m_lng methods are
        /// treated as successful when they return a value above zero.
        /// </summary>
        private jalmeDor.Base.Dict.Gui.clsDcl_AidOrdercate m_objOrderdicCharge;
        public string m_strOperatorID = "";
        public string m_strOperatorName = "";
        public string m_strReportID;
        private frmAidOrdercate m_objViewer;
        /// <summary>
        /// ID of the record shown in the form; an empty string means new-record mode.
        /// m_CurrentCellChanged and a successful New set it, m_EmptyForNew clears it, and m_Save,
        /// m_Delete, SetVo and m_mthSelectRow read it.
        /// </summary>
        private string m_strOrderCateId = "";

        public clsCtl_AidOrdercate()
            : base()
        {
            this.m_objOrderdicCharge = new clsDcl_AidOrdercate();
        }

        /// <summary>
        /// 设置轨迹界面的外观
        /// </summary>
        /// <param name="frmMDI_Child_Base_in"></param>
        public override void Set_GUI_Apperance(Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The cast throws InvalidCastException if the form passed in is not a frmAidOrdercate.
            // Until this runs, m_objViewer is null and every other method fails with
            // NullReferenceException.
            m_objViewer = (frmAidOrdercate)frmMDI_Child_Base_in;
        }

        /// <summary>
        /// 生成新增记录状态需要的数据
        /// </summary>
        public void m_EmptyForNew()
        {
            m_objViewer.m_txtNAME_CHR.Text = "";
            m_objViewer.m_txtDES_VCHR.Text = "";
            m_objViewer.m_txtSOURCETABLE_VCHR.Text = "";
            m_objViewer.m_txtTABLEPK_VCHR.Text = "";
            m_objViewer.m_txtDLLNAME_VCHR.Text = "";
            m_objViewer.m_txtCLASSNAME_VCHR.Text = "";
            m_objViewer.m_txtOPRADD_VCHR.Text = "";
            m_objViewer.m_txtOPRUPD_VCHR.Text = "";

            m_objViewer.m_txtUserCode.Text = "";
            //清空 m_txtSortNO 时暂时移除 m_txtSortNO_TextChanged 事件，避免触发该事件
            m_objViewer.m_txtSortNO.TextChanged -= new EventHandler(m_objViewer.m_txtSortNO_TextChanged);
            m_objViewer.m_txtSortNO.Text = "";
            m_objViewer.m_txtSortNO.TextChanged += new EventHandler(m_objViewer.m_txtSortNO_TextChanged);
            m_objViewer.m_chkISATTACH_INT.Checked = false;

            // The six attachment text boxes start disabled; SetVo reads them only when
            // m_chkISATTACH_INT is checked.
            m_objViewer.m_txtSOURCETABLE_VCHR.Enabled = false;
            m_objViewer.m_txtTABLEPK_VCHR.Enabled = false;
            m_objViewer.m_txtDLLNAME_VCHR.Enabled = false;
            m_objViewer.m_txtCLASSNAME_VCHR.Enabled = false;
            m_objViewer.m_txtOPRADD_VCHR.Enabled = false;
            m_objViewer.m_txtOPRUPD_VCHR.Enabled = false;

            // A new record turns on every display option, which SetVo stores as 1. The exception
            // is m_chkExAppendFirsttime, which starts off.
            m_objViewer.m_chkUSAGEVIEWTYPE.Checked = true;
            m_objViewer.m_chkDOSAGEVIEWTYPE.Checked = true;
            m_objViewer.m_chkFrequence.Checked = true;
            m_objViewer.m_chkShowQty.Checked = true;
            m_objViewer.m_chkSelect.Checked = true;
            m_objViewer.m_chkAutoShow.Checked = true;
            m_objViewer.m_chkSAMEORDER.Checked = true;
            m_objViewer.m_chkAPPENDVIEWTYPE_INT.Checked = true;
            m_objViewer.m_chkCHANGETYPE_INT.Checked = true;
            m_objViewer.m_chkExAppendFirsttime.Checked = false;
            // Clearing the ID puts the controller in new-record mode, so the next m_Save inserts
            // rather than updates.
            m_strOrderCateId = "";
        }


        /// <summary>
        /// 根据条件查找
        /// </summary>
        public void m_Find()
        {
            // Existing rows are removed before loading, so the grid shows only the result for the
            // current text in m_txtFindString.
            m_objViewer.m_lvsAidOrdercate.m_mthDeleteAllRow();

            DataTable dataTableItem = new DataTable();
            m_objOrderdicCharge.m_lngGetAidOrderCate(m_objViewer.m_txtFindString.Text, out dataTableItem);
            m_objViewer.m_lvsAidOrdercate.m_mthSetDataTable(dataTableItem);
        }

        /// <summary>
        /// 保存
        /// </summary>
        public void m_Save()
        {
            // An empty ID means the form holds unsaved input, so saving inserts it; otherwise
            // saving updates the record that m_CurrentCellChanged loaded.
            if (m_strOrderCateId == string.Empty)
            {
                New();
            }
            else
            {
                Change();
            }
            // Runs after New or Change, which reload the grid through m_Find when they succeed,
            // and puts the current cell back on the row whose ID matches m_strOrderCateId.
            m_mthSelectRow();
        }

        /// <summary>
        /// 删除
        /// </summary>
        public void m_Delete()
        {
            // Nothing is deleted when no record is loaded or when the user answers No. The ID
            // check comes first, so no dialog appears in new-record mode.
            if (m_strOrderCateId == string.Empty || DialogResult.No== MessageBox.Show("确定要删除吗？","提示框！", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
            {
                return;
            }

            if (m_objOrderdicCharge.m_lngDeleteAidOrderCate(m_strOrderCateId) > 0)
            {
                MessageBox.Show(m_objViewer, "删除成功！", "提示框", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show(m_objViewer, "删除失败！", "提示框", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            // Whether or not the delete worked, the form returns to new-record mode, the grid is
            // reloaded, and the cell at row 0, column 2 becomes current.
            m_EmptyForNew();
            m_Find();
            m_objViewer.m_lvsAidOrdercate.CurrentCell = new DataGridCell(0, 2);
        }

        /// <summary>
        /// 选择行事件
        /// </summary>
        public void m_CurrentCellChanged()
        {
            // Takes the ID from the ORDERCATEID_CHR column of the current row and reloads the full
            // record by that ID, instead of reading field values from the grid.
            int intRow = m_objViewer.m_lvsAidOrdercate.CurrentCell.RowNumber;
            string ordercateid = m_objViewer.m_lvsAidOrdercate[intRow, "ORDERCATEID_CHR"].ToString();
            clsBaseT_aid_bih_ordercate_VO objItem = new clsBaseT_aid_bih_ordercate_VO();
            // If the lookup returns zero or less, the form and m_strOrderCateId stay as they were,
            // so the previous record remains the one being edited.
            if (m_objOrderdicCharge.m_lngGetAidOrderCateByID(ordercateid, out objItem) <= 0) return;
            m_objViewer.m_txtNAME_CHR.Text = objItem.m_strNAME_CHR;
            m_objViewer.m_txtDES_VCHR.Text = objItem.m_strDES_VCHR;
            m_objViewer.m_txtSOURCETABLE_VCHR.Text = objItem.m_strSOURCETABLE_VCHR;
            m_objViewer.m_txtTABLEPK_VCHR.Text = objItem.m_strTABLEPK_VCHR;
            m_objViewer.m_txtDLLNAME_VCHR.Text = objItem.m_strDLLNAME_VCHR;
            m_objViewer.m_txtCLASSNAME_VCHR.Text = objItem.m_strCLASSNAME_VCHR;
            m_objViewer.m_txtOPRADD_VCHR.Text = objItem.m_strOPRADD_VCHR;
            m_objViewer.m_txtOPRUPD_VCHR.Text = objItem.m_strOPRUPD_VCHR;

            // Charge type is stored 1-based while the combo box index is 0-based: a stored 3
            // selects index 2. This is the reverse of SetVo's SelectedIndex + 1.
            m_objViewer.cmbChargeType.SelectedIndex = objItem.m_intChargeType - 1;
            // Only the value 1 checks a box. SetVo writes 2 for an unchecked box, and any other
            // stored value also reads as unchecked.
            m_objViewer.m_chkUSAGEVIEWTYPE.Checked = objItem.m_intUSAGEVIEWTYPE == 1 ? true : false;
            m_objViewer.m_chkDOSAGEVIEWTYPE.Checked = objItem.m_intDOSAGEVIEWTYPE == 1 ? true : false;
            m_objViewer.m_chkFrequence.Checked = objItem.m_intExecuFrenquenceType == 1 ? true : false;
            m_objViewer.m_chkAPPENDVIEWTYPE_INT.Checked = objItem.m_intAPPENDVIEWTYPE_INT == 1 ? true : false;
            m_objViewer.m_chkShowQty.Checked = objItem.m_intQTYVIEWTYPE_INT == 1 ? true : false;
            m_objViewer.m_chkAutoShow.Checked = objItem.m_intAUTOSHOW_INT == 1 ? true : false;
            m_objViewer.m_chkSelect.Checked = objItem.m_intSelect == 1 ? true : false;
            m_objViewer.m_chkSAMEORDER.Checked = objItem.m_intSAMEORDER_INT == 1 ? true : false;
            m_objViewer.m_chkCHANGETYPE_INT.Checked = objItem.m_intCHANGETYPE_INT == 1 ? true : false;
            m_objViewer.m_txtUserCode.Text = objItem.m_strUSERCODE_VCHR;
            m_objViewer.m_txtSortNO.Text = objItem.m_intORDERSEQ_INT.ToString();
            m_objViewer.m_txtViewName.Text = objItem.m_strVIEWNAME_VCHR;
            if (objItem.m_intISATTACH_INT == 1)
            {
                m_objViewer.m_chkISATTACH_INT.Checked = true;
            }
            else
            {
                m_objViewer.m_chkISATTACH_INT.Checked = false;
            }
            m_objViewer.m_chkExAppendFirsttime.Checked = objItem.m_intExAppendFirstTime_int==1;
            // The ID is set last, after every field is filled, so a later m_Save updates this
            // record.
            m_strOrderCateId = ordercateid;
        }

        /// <summary>
        /// 选定焦点行
        /// </summary>
        private void m_mthSelectRow()
        {
            // Scans the rows in order and compares trimmed IDs, so padding in the stored ID does
            // not prevent a match. The first match becomes current in column 2; if no row matches,
            // the selection is left alone.
            int rows =m_objViewer.m_lvsAidOrdercate.RowCount;
            for (int i = 0; i < rows; i++)
            {
                if (m_objViewer.m_lvsAidOrdercate[i, "ORDERCATEID_CHR"].ToString().Trim() == m_strOrderCateId.Trim())
                {
                    m_objViewer.m_lvsAidOrdercate.CurrentCell = new DataGridCell(i, 2);
                    return;
                }
            }
        }

        /// <summary>
        /// 新增
        /// </summary>
        public void New()
        {
            // Clearing the ID first means SetVo writes an empty ORDERCATEID, and the new ID comes
            // back from the data object. Because this happens before validation, a failed check
            // still leaves the controller in new-record mode.
            if (m_strOrderCateId != string.Empty)
            {
                m_strOrderCateId = "";
            }
            if (!this.booValidate())
            {
                return;
            }
            clsBaseT_aid_bih_ordercate_VO objItem = new clsBaseT_aid_bih_ordercate_VO();
            string strNewId = "";
            SetVo(out objItem);
            if (m_objOrderdicCharge.m_lngAddNewAidOrderCate(out  strNewId, objItem) > 0)
            {
                MessageBox.Show(m_objViewer, "新增成功！", "提示框", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Storing the returned ID switches to edit mode, so m_mthSelectRow can find the
                // new row after m_Find, and later saves update it.
                m_strOrderCateId = strNewId;
                m_Find();
            }
            else
            {
                MessageBox.Show(m_objViewer, "新增失败！", "提示框", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// 修改保存
        /// </summary>
        private void Change()
        {
            // Guards direct calls: with no loaded record there is nothing to update.
            if (m_strOrderCateId == string.Empty)
            {
                return;
            }
            if (!this.booValidate())
            {
                return;
            }
            clsBaseT_aid_bih_ordercate_VO objItem = new clsBaseT_aid_bih_ordercate_VO();
            SetVo(out objItem);
            if (m_objOrderdicCharge.m_lngModifyAidOrderCate(this.m_strOrderCateId, objItem) > 0)
            {
                MessageBox.Show(m_objViewer, "保存成功！", "提示框", MessageBoxButtons.OK, MessageBoxIcon.Information);
                m_Find();
            }
            else
                MessageBox.Show(m_objViewer, "保存失败！", "提示框", MessageBoxButtons.OK, MessageBoxIcon.Information);

        }

        /// <summary>
        /// 设置VO数据
        /// </summary>
        /// <param name="objItem">out</param>
        private void SetVo(out clsBaseT_aid_bih_ordercate_VO objItem)
        {
            objItem = new clsBaseT_aid_bih_ordercate_VO();

            // Carries the current ID, which is empty when called from New.
            objItem.m_strORDERCATEID_CHR = m_strOrderCateId;
            // Name, description and user code are trimmed; the view name is stored as typed.
            objItem.m_strNAME_CHR = m_objViewer.m_txtNAME_CHR.Text.Trim();
            objItem.m_strDES_VCHR = m_objViewer.m_txtDES_VCHR.Text.Trim();
            objItem.m_strVIEWNAME_VCHR = m_objViewer.m_txtViewName.Text;

            //用量显示模式
            objItem.m_intUSAGEVIEWTYPE = m_objViewer.m_chkUSAGEVIEWTYPE.Checked ? 1 : 2;
            //用药显示模式
            objItem.m_intDOSAGEVIEWTYPE = m_objViewer.m_chkDOSAGEVIEWTYPE.Checked ? 1 : 2;
            //执行计划显示方式
            objItem.m_intExecuFrenquenceType = m_objViewer.m_chkFrequence.Checked ? 1 : 2;
            //收费类型
            objItem.m_intChargeType = m_objViewer.cmbChargeType.SelectedIndex + 1;
            //一起医嘱显示方式
            objItem.m_intAPPENDVIEWTYPE_INT = m_objViewer.m_chkAPPENDVIEWTYPE_INT.Checked ? 1 : 2;
            // 数量显示
            objItem.m_intQTYVIEWTYPE_INT = m_objViewer.m_chkShowQty.Checked ? 1 : 2;
            //是否默认勾选
            objItem.m_intSelect = m_objViewer.m_chkSelect.Checked ? 1 : 2;
            //是否查询界面自动显示
            objItem.m_intAUTOSHOW_INT = m_objViewer.m_chkAutoShow.Checked ? 1 : 2;

            objItem.m_strUSERCODE_VCHR = m_objViewer.m_txtUserCode.Text.Trim();
            // An empty sort number becomes 0. Otherwise Int32.Parse is used, so "12" gives 12,
            // non-digits throw FormatException, and values above Int32.MaxValue throw
            // OverflowException.
            objItem.m_intORDERSEQ_INT = m_objViewer.m_txtSortNO.Text.Trim() == String.Empty ? 0 : Int32.Parse(m_objViewer.m_txtSortNO.Text.Trim());
            // 相同医嘱处理标志
            objItem.m_intSAMEORDER_INT = m_objViewer.m_chkSAMEORDER.Checked ? 1 : 2;
            // 变异医嘱标记
            objItem.m_intCHANGETYPE_INT = m_objViewer.m_chkCHANGETYPE_INT.Checked ? 1 : 2;

            // This flag and m_intISATTACH_INT use 1 and 0, unlike the other flags, which use 1 and
            // 2.
            objItem.m_intExAppendFirstTime_int = m_objViewer.m_chkExAppendFirsttime.Checked ? 1 : 0;//是否根据首次开立时间查找一起医嘱

            // The six attachment strings are copied untrimmed, and only for an attached category.
            // Otherwise they keep whatever the new VO holds.
            if (m_objViewer.m_chkISATTACH_INT.Checked)
            {
                objItem.m_intISATTACH_INT = 1;
                objItem.m_strSOURCETABLE_VCHR = m_objViewer.m_txtSOURCETABLE_VCHR.Text;
                objItem.m_strTABLEPK_VCHR = m_objViewer.m_txtTABLEPK_VCHR.Text;
                objItem.m_strDLLNAME_VCHR = m_objViewer.m_txtDLLNAME_VCHR.Text;
                objItem.m_strCLASSNAME_VCHR = m_objViewer.m_txtCLASSNAME_VCHR.Text;
                objItem.m_strOPRADD_VCHR = m_objViewer.m_txtOPRADD_VCHR.Text;
                objItem.m_strOPRUPD_VCHR = m_objViewer.m_txtOPRUPD_VCHR.Text;
            }
            else
            {
                objItem.m_intISATTACH_INT = 0;
            }
        }


        /// <summary>
        /// 检索条件验证
        /// </summary>
        /// <returns></returns>
        private bool booValidate()
        {
            // Only an empty name fails, and the check uses the untrimmed text. No other field is
            // validated.
            if (m_objViewer.m_txtNAME_CHR.Text == string.Empty)
            {
                MessageBox.Show(m_objViewer, "名称不能少！", "提示框", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            return true;
        }
    }
}
