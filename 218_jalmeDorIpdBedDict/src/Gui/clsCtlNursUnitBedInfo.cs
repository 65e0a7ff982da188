/*
 * Drives the bed edit form. It fills the bed and air-conditioning charge pickers and loads an
 * existing bed into the form, including its departments and attached charge rows. On save it
 * validates the form, gathers the values into a bed value object plus an attach array, and sends
 * both to the manager for insert or update. The form reference is set only in Set_GUI_ApperanceEx,
 * so that call must come before any other method here. Attach rows are never removed from the
 * grid; deleting one only sets its IFSTOP_INT flag, and undo clears it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Ipd.ValueObject;

namespace jalmeDor.Ipd.Bed.Dict.Gui
{
    /// <summary>
    /// Controller for frmNurseUnitBedInfo. Most data access goes through m_objManage, but the
    /// charge item search and the lookup by id each create their own manager.
    /// </summary>
    internal class clsCtlNursUnitBedInfo : clsController_Base
    {               
        /// <summary>
        /// Shared manager used for the charge lists, the uniqueness check, loading and saving a
        /// bed, and the department and attach queries.
        /// </summary>
        private clsDclNurseUnitBedManage m_objManage; 
        //床位费
        private double m_dubBedCharge = 0;
        //空调费
        private double m_dubAirCharge = 0;
        //窗体
        private frmNurseUnitBedInfo m_objViewer = null;
        /// <summary>
        /// 构造函数
        /// </summary>
        public clsCtlNursUnitBedInfo()
        {
            m_objManage = new clsDclNurseUnitBedManage();           
        }
        /// <summary>
        /// 初始化数据
        /// </summary>
        public void m_mthInitData()
        {
            // The out parameter of the next call replaces this empty table, so it is never the
            // data source itself.
            System.Data.DataTable dtTemp = new System.Data.DataTable();//床位收费项目
            m_objManage.m_lngGetAllBedCharge(out dtTemp);
            // Both pickers get the same seven columns. itemid_chr and charename have zero width,
            // so they stay in the data for ValueMember and DisplayMember without taking up space
            // in the drop-down.
            m_objViewer.m_txtBedMoney.Columns.AddRange(new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn[] 
            {
                new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("itemid_chr", "项目id", 0),
                    new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("itemcode_vchr", "编码", 120),
                    new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("itempycode_chr", "拼音码", 70),
                    new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("itemwbcode_chr", "五笔码", 70),
                    new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("itemname_vchr", "费用名称", 220),
                    new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("itemprice_mny", "金额", 50),
                     new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("charename", "名称", 0)
            });
            // SelectedValue yields the item id that m_mthValueToBed stores as the charge item id,
            // and SelectedItem gives the row whose itemprice_mny becomes the rate.
            m_objViewer.m_txtBedMoney.ValueMember = "itemid_chr";
            m_objViewer.m_txtBedMoney.DisplayMember = "charename";
            m_objViewer.m_txtBedMoney.DataSource = dtTemp;
            m_objViewer.m_txtBedMoney.IsEnterShow = true;
            System.Data.DataTable dtTemp2 = new System.Data.DataTable();//空调收费项目
            m_objManage.m_lngGetAirCondistionMoney(out dtTemp2);

            // Same layout and bindings as the bed picker, fed by the separate air-conditioning
            // charge query.
            m_objViewer.m_txtAirCondistionMoney.Columns.AddRange(new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn[] 
            {
                new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("itemid_chr", "项目id", 0),
                    new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("itemcode_vchr", "编码", 120),
                    new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("itempycode_chr", "拼音码", 70),
                    new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("itemwbcode_chr", "五笔码", 70),
                    new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("itemname_vchr", "费用名称", 220),
                    new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("itemprice_mny", "金额", 50),
                     new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("charename", "名称", 0)
            });

            m_objViewer.m_txtAirCondistionMoney.ValueMember = "itemid_chr";
            m_objViewer.m_txtAirCondistionMoney.DisplayMember = "charename";
            m_objViewer.m_txtAirCondistionMoney.DataSource = dtTemp2;
            m_objViewer.m_txtAirCondistionMoney.IsEnterShow = true;
        }
        ///<summary>窗口初始化</summary>
        public override void Set_GUI_ApperanceEx(jalmeDor.Base.Gui.frmMDI_Ixdelio_lorbeTo frmMDI_Child_Base_in)
        {
            base.Set_GUI_ApperanceEx(frmMDI_Child_Base_in);
            // The cast throws InvalidCastException if another form type is passed. Every other
            // method dereferences m_objViewer, so they all depend on this assignment.
            this.m_objViewer = (frmNurseUnitBedInfo)frmMDI_Child_Base_in;
        }
        /// <summary>
        /// 保存床位信息
        /// </summary>
        public void m_mthSaveBedInfo()
        {
            // Stays 0 unless the add or update runs; only a result above zero counts as success.
            long m_lngRes = 0;

            // Validation shows its own message box, so a failure returns without saving and leaves
            // DialogResult untouched.
            if (!m_blIsPassInputValidate())
            {
                return;
            }
            clsT_Bse_Bed_VO m_objBedInfo;
            m_mthValueToBed(out m_objBedInfo);
            // The array has one slot fewer than the grid has rows. A slot stays null when its
            // row's ITEMID_CHR cell is empty, so the manager may receive null entries.
            ValueObject.clsBseBedAttachVO[] m_arrAttachInfo = new ValueObject.clsBseBedAttachVO[m_objViewer.m_dgvAttach.Rows.Count - 1];
            for (int i = 0; i < m_objViewer.m_dgvAttach.Rows.Count; i++)
            {
                if (m_objViewer.m_dgvAttach.Rows[i].Cells["ITEMID_CHR"].Value != null)
                {
                    m_arrAttachInfo[i] = new ValueObject.clsBseBedAttachVO();
                    // A missing or non-numeric sequence falls back to 0. The other integer cells
                    // below have no such fallback, so a bad value there throws out of this method
                    // before any save is attempted.
                    try
                    {
                        m_arrAttachInfo[i].Seq = int.Parse(m_objViewer.m_dgvAttach.Rows[i].Cells["SEQ_INT"].Value.ToString());
                    }
                    catch
                    {
                        m_arrAttachInfo[i].Seq = 0;
                    }
                    // Every attach row carries the bed id from the form Tag, which is null or
                    // empty for a new bed.
                    m_arrAttachInfo[i].BedId = m_objBedInfo.m_strBEDID_CHR;
                    m_arrAttachInfo[i].ItemId = m_objViewer.m_dgvAttach.Rows[i].Cells["ITEMID_CHR"].Value.ToString();
                    m_arrAttachInfo[i].ChargeFlag = int.Parse(m_objViewer.m_dgvAttach.Rows[i].Cells["CHARGEFLAG_INT"].Value.ToString());
                    m_arrAttachInfo[i].IfStop = int.Parse(m_objViewer.m_dgvAttach.Rows[i].Cells["IFSTOP_INT"].Value.ToString());
                    m_arrAttachInfo[i].CreateBy = m_objViewer.m_dgvAttach.Rows[i].Cells["CREATEBY_CHR"].Value.ToString();
                    m_arrAttachInfo[i].CreateDate = m_objViewer.m_dgvAttach.Rows[i].Cells["CREATEDATE_DAT"].Value.ToString();
                    m_arrAttachInfo[i].ModifyBy = m_objViewer.m_dgvAttach.Rows[i].Cells["MODIFYBY_CHR"].Value.ToString();
                    m_arrAttachInfo[i].ModifyDate = m_objViewer.m_dgvAttach.Rows[i].Cells["MODIFYDATE_DAT"].Value.ToString();
                }
            }
            try
            {
                // An empty bed id means m_mthSetBedInfo never set the Tag, so the bed is inserted;
                // otherwise the existing bed and its attach rows are updated.
                if (m_objBedInfo.m_strBEDID_CHR == null || m_objBedInfo.m_strBEDID_CHR == "")
                {
                    m_lngRes = m_objManage.m_lngAddNewBed(m_objBedInfo, m_arrAttachInfo);
                }
                else
                {
                    m_lngRes = m_objManage.m_lngUpdateBed(m_objBedInfo, m_arrAttachInfo);
                }
                // When the form is shown modally, setting DialogResult closes it. OK marks success
                // and No marks failure.
                if (m_lngRes > 0)
                {
                    MessageBox.Show("保存成功！", "床位管理", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    m_objViewer.DialogResult = DialogResult.OK;
                }
                else
                {
                    m_objViewer.DialogResult = DialogResult.No;
                    MessageBox.Show("保存失败！", "床位管理", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch
            {
                // An exception from the manager is reported the same way as a result of zero or
                // below.
                MessageBox.Show("保存失败！", "床位管理", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                m_objViewer.DialogResult = DialogResult.No;
            }
        }
        /// <summary>
        /// 表单验证
        /// </summary>
        /// <returns></returns>

        private bool m_blIsPassInputValidate()
        {
            // The checks run in order and stop at the first failure: a nurse unit must be set,
            // then a code entered, then the code must be unused in that unit.
            if (m_objViewer.m_strNurseunitID.Trim() == "")
            {
                MessageBox.Show("护理单元不能为空！", "床位管理", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            if (m_objViewer.m_txtCODE_CHR.Text.Trim() == "")
            {
                MessageBox.Show("病床编号为必填项！", "床位管理", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                m_objViewer.m_txtCODE_CHR.Focus();
                return false;
            }           
            // The lookup takes the nurse unit, the current bed id and the trimmed code. Any count
            // above zero rejects the code, and the text is selected so the user can retype it.
            if (m_objManage.IsExistBedByAreaIDAndCode(m_objViewer.m_strNurseunitID, m_objViewer.m_strBedID, m_objViewer.m_txtCODE_CHR.Text.Trim()) > 0)
            {
                MessageBox.Show("本护理单元已存在床位“" + m_objViewer.m_txtCODE_CHR.Text.Trim() + "”！", "床位管理", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                m_objViewer.m_txtCODE_CHR.SelectAll();
                m_objViewer.m_txtCODE_CHR.Focus();
                return false;
            }
            return true;
        }

          /// <summary>
        /// 将界面的值放入值对象
        /// </summary>
        /// <param name="p_objRecord">病床实体</param>
        private void m_mthValueToBed(out clsT_Bse_Bed_VO p_objRecord)
        {
            p_objRecord = new clsT_Bse_Bed_VO();
            // The Tag holds the bed id only after m_mthSetBedInfo. For a new bed the cast yields
            // null, which the save treats as an insert.
            p_objRecord.m_strBEDID_CHR = (string)m_objViewer.m_txtCODE_CHR.Tag;
            p_objRecord.m_strAREAID_CHR = m_objViewer.m_strAreaID;
            // The code is stored trimmed and upper-cased, e.g. " a12 " becomes "A12".
            p_objRecord.m_strCODE_CHR = m_objViewer.m_txtCODE_CHR.Text.Trim().ToUpper();
            p_objRecord.m_strNurseunitID = m_objViewer.m_strNurseunitID;
            try
            {
                // A blank or non-numeric bed number, or one outside the Int16 range such as
                // "40000", throws here and is saved as 0.
                p_objRecord.m_intBED_NO = Convert.ToInt16(m_objViewer.m_txtBedNO.Text.Trim());
            }
            catch
            {
                p_objRecord.m_intBED_NO = 0;
            }
            // Combo indexes are stored directly as codes, except sex, which is shifted by one:
            // index 0 is stored as 1, and m_mthSetBedInfo subtracts 1 when loading. With nothing
            // selected the index is -1, giving -1 for these fields and 0 for sex.
            p_objRecord.m_intSTATUS_INT = m_objViewer.m_cboSTATUS_INT.SelectedIndex;
            p_objRecord.m_intSEX_INT = m_objViewer.m_cboSEX_INT.SelectedIndex + 1;
            p_objRecord.m_intCATEGORY_INT = m_objViewer.m_cboCATEGORY_INT.SelectedIndex;
            p_objRecord.m_intAIRCHARGEFLG = m_objViewer.m_cboAIRCHARGEFLG_INT.SelectedIndex;
            // The charge id is taken only when the picker shows text and has a value. Otherwise
            // the id stays unset and the rate keeps the price already held in m_dubBedCharge.
            if ((m_objViewer.m_txtBedMoney.SelectedText.Trim() != "") && (m_objViewer).m_txtBedMoney.SelectedValue != null)
            {
                p_objRecord.m_strCHARGEITEMID_CHR = (string)m_objViewer.m_txtBedMoney.SelectedValue;
                if (m_objViewer.m_txtBedMoney.SelectedItem != null)
                {
                    // The price comes from the selected row's itemprice_mny column and is kept in
                    // the field for later saves.
                    m_dubBedCharge = Convert.ToDouble(m_objViewer.m_txtBedMoney.SelectedItem["itemprice_mny"]);
                }
            }
            p_objRecord.m_dblRATE_MNY = m_dubBedCharge;
            // Same rule as the bed charge, applied to the air-conditioning picker and
            // m_dubAirCharge.
            if (m_objViewer.m_txtAirCondistionMoney.SelectedText.Trim() != "" && m_objViewer.m_txtAirCondistionMoney.SelectedValue != null)
            {
                p_objRecord.m_str_AIRCHARGEITEMID_CHR = (string)m_objViewer.m_txtAirCondistionMoney.SelectedValue;
                if (m_objViewer.m_txtAirCondistionMoney.SelectedItem != null)
                {
                    m_dubAirCharge = Convert.ToDouble(m_objViewer.m_txtAirCondistionMoney.SelectedItem["itemprice_mny"]);
                }
            }
            p_objRecord.m_dblAIRRATE_MNY = m_dubAirCharge;
            // The default department is matched by its displayed name. If names repeat, the last
            // match wins; with no match the id stays unset.
            if (m_objViewer.m_objDeptArr != null)
            {
                for (int i = 0; i < m_objViewer.m_objDeptArr.Length; i++)
                {
                    if (m_objViewer.m_objDeptArr[i].m_strDEPTNAME_VCHR == m_objViewer.m_cboDefaultDept.Text.ToString().Trim())
                    {
                        p_objRecord.m_strDefaultDeptID = m_objViewer.m_objDeptArr[i].m_strDEPTID_CHR;
                    }
                }
            }
            // The creator is always the logged-in employee, for updates as well as inserts.
            p_objRecord.m_strCreatorID = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
        }
        /// <summary>
        /// 显示编辑的床位信息
        /// </summary>
        /// <param name="p_strBedID"></param>
        public void m_mthSetBedInfo(string p_strBedID)
        {
            m_objViewer.Text = "编辑床位";
            clsT_Bse_Bed_VO p_objRecord;
            // The form is filled only when the manager returns a positive result; otherwise only
            // the title changes.
            if (m_objManage.m_lngGetBedInfoById(p_strBedID, out p_objRecord) > 0)
            {
                // Storing the bed id in the Tag is what makes a later save update this bed instead
                // of inserting a new one.
                m_objViewer.m_txtCODE_CHR.Tag = p_objRecord.m_strBEDID_CHR;
                m_objViewer.m_strAreaID = p_objRecord.m_strAREAID_CHR;
                m_objViewer.m_txtNurseunitName.Text = p_objRecord.m_strNurseunitName;
                m_objViewer.m_txtCODE_CHR.Text = p_objRecord.m_strCODE_CHR;
                m_objViewer.m_strNurseunitID = p_objRecord.m_strNurseunitID;
                m_objViewer.m_txtBedNO.Text = p_objRecord.m_intBED_NO.ToString();
                m_objViewer.m_cboSTATUS_INT.SelectedIndex = p_objRecord.m_intSTATUS_INT;
                jalmeDor.Ipd.ValueObject.clsChargeItem_VO m_objTempData;
                // The name and price are reloaded from the charge item, so the form shows the
                // item's current price, not the rate stored on the bed.
                if (p_objRecord.m_strCHARGEITEMID_CHR != "" && p_objRecord.m_strCHARGEITEMID_CHR != null)
                {
                    m_mthGetChargeItemById(p_objRecord.m_strCHARGEITEMID_CHR, out m_objTempData);
                    p_objRecord.m_strBedchargeName = m_objTempData.m_strItemName;
                    p_objRecord.m_dblRATE_MNY = m_objTempData.m_fltItemPrice;
                }
                if (p_objRecord.m_str_AIRCHARGEITEMID_CHR != "" && p_objRecord.m_str_AIRCHARGEITEMID_CHR != null)
                {
                    m_mthGetChargeItemById(p_objRecord.m_str_AIRCHARGEITEMID_CHR, out m_objTempData);
                    p_objRecord.m_strAirChanrgeName = m_objTempData.m_strItemName;
                    p_objRecord.m_dblAIRRATE_MNY = m_objTempData.m_fltItemPrice;
                }
                // The display text is the name, a space, and the price with two decimals: a price
                // of 12.5 shows as "12.50(元)". The air-conditioning line below adds "元" without
                // brackets.
                m_objViewer.m_txtBedMoney.SelectedText = p_objRecord.m_strBedchargeName + " " + p_objRecord.m_dblRATE_MNY.ToString("0.00") + "(元)";
                // Seeding both fields lets m_mthValueToBed keep these prices if the user leaves
                // the pickers untouched.
                m_dubBedCharge = p_objRecord.m_dblRATE_MNY;
                m_objViewer.m_txtAirCondistionMoney.SelectedText = p_objRecord.m_strAirChanrgeName + " " + p_objRecord.m_dblAIRRATE_MNY.ToString("0.00") + "元";
                m_dubAirCharge = p_objRecord.m_dblAIRRATE_MNY;
                // Reverses the +1 applied on save, so a stored 1 selects index 0.
                m_objViewer.m_cboSEX_INT.SelectedIndex = p_objRecord.m_intSEX_INT - 1;
                m_objViewer.m_cboCATEGORY_INT.SelectedIndex = p_objRecord.m_intCATEGORY_INT;
                m_objViewer.m_cboAIRCHARGEFLG_INT.SelectedIndex = p_objRecord.m_intAIRCHARGEFLG;
                m_objViewer.m_txtBedMoney.SelectedValue = p_objRecord.m_strCHARGEITEMID_CHR;
                m_objViewer.m_txtAirCondistionMoney.SelectedValue = p_objRecord.m_str_AIRCHARGEITEMID_CHR;
                m_objViewer.m_cboDefaultDept.Text = p_objRecord.m_strDefaultDeptName;

                // The department names are loaded into the combo for this nurse unit, then the
                // default name is set again so that it applies with the list filled.
                m_mthGetDeptArrByNurseUnitID(p_objRecord.m_strNurseunitID);
                m_objViewer.m_cboDefaultDept.Text = p_objRecord.m_strDefaultDeptName;

                //设置增减项
                m_mthSetBedAttachInfo(p_strBedID);
            }
        }
        /// <summary>
        /// 根据护理单元获取可收治科室
        /// </summary>
        /// <param name="p_strNurseunitID"></param>
        public void m_mthGetDeptArrByNurseUnitID(string p_strNurseunitID)
        {
            // Replaces the form's department array whenever the manager returns one, even if the
            // result code is not positive.
            clsT_BSE_DEPTDESC_VO[] m_objInDeptArr = null;
            long m_lngRes = m_objManage.m_lngGetDeptArrByNurseUnitID(p_strNurseunitID, out m_objInDeptArr);
            if (m_objInDeptArr != null)
            {
                m_objViewer.m_objDeptArr = m_objInDeptArr;
                if (m_lngRes > 0 && m_objViewer.m_objDeptArr.Length > 0)
                {
                    for (int i = 0; i < m_objViewer.m_objDeptArr.Length; i++)
                    {
                        // Names are appended without clearing the combo first; it is cleared only
                        // when no array comes back.
                        m_objViewer.m_cboDefaultDept.Items.Add(m_objViewer.m_objDeptArr[i].m_strDEPTNAME_VCHR);
                    }
                }
            }
            else
            {
                m_objViewer.m_cboDefaultDept.Items.Clear();
            }
        }
        /// <summary>
        /// 床位增减项信息
        /// </summary>
        /// <param name="p_strBedID"></param>
        private void m_mthSetBedAttachInfo(string p_strBedID)
        {
            System.Data.DataTable m_dtTempChargeItem;
            // The grid is cleared only when at least one attach row is returned, so an empty
            // result leaves existing rows in place.
            if (m_objManage.m_lngGetAttachInfoByBedId(p_strBedID, out m_dtTempChargeItem) > 0)
            {
                if (m_dtTempChargeItem.Rows.Count > 0)
                {
                    m_objViewer.m_dgvAttach.Rows.Clear();
                    // One array is filled per row in grid column order: eleven values from the
                    // table, then three blanks.
                    string[] m_arrTemp = new string[14];
                    for (int i = 0; i < m_dtTempChargeItem.Rows.Count; i++)
                    {
                        m_arrTemp[0] = m_dtTempChargeItem.Rows[i]["ITEMID_CHR"].ToString();
                        m_arrTemp[1] = m_dtTempChargeItem.Rows[i]["ITEMCODE_VCHR"].ToString();
                        m_arrTemp[2] = m_dtTempChargeItem.Rows[i]["ITEMNAME_VCHR"].ToString();
                        m_arrTemp[3] = m_dtTempChargeItem.Rows[i]["ITEMPRICE_MNY"].ToString();
                        m_arrTemp[4] = m_dtTempChargeItem.Rows[i]["CHARGEFLAG_INT"].ToString();
                        m_arrTemp[5] = m_dtTempChargeItem.Rows[i]["SEQ_INT"].ToString();
                        m_arrTemp[6] = m_dtTempChargeItem.Rows[i]["IFSTOP_INT"].ToString();
                        m_arrTemp[7] = m_dtTempChargeItem.Rows[i]["CREATEBY_CHR"].ToString();
                        m_arrTemp[8] = m_dtTempChargeItem.Rows[i]["CREATEDATE_DAT"].ToString();
                        m_arrTemp[9] = m_dtTempChargeItem.Rows[i]["MODIFYBY_CHR"].ToString();
                        m_arrTemp[10] = m_dtTempChargeItem.Rows[i]["MODIFYDATE_DAT"].ToString();
                        m_arrTemp[11] = "";
                        m_arrTemp[12] = "";
                        m_arrTemp[13] = "";
                        m_objViewer.m_dgvAttach.Rows.Add(m_arrTemp);
                    }
                }
            }
        }
        /// <summary>
        /// 获取床位收费项目
        /// </summary>
        /// <param name="filter"></param>
        public void m_mthLoadChargeItem(string filter)
        {
            // The list is always cleared first, so an empty or null filter just leaves it empty.
            m_objViewer.lsvChargeItemInfo.Items.Clear();
            if (filter == "" || filter == null)
            {
                return;
            }
            // Single quotes are doubled before the text goes inside the SQL LIKE literal, so O'B
            // becomes O''B.
            filter = filter.Replace("'", "''");
            int searchType = m_objViewer.m_cboSearchType.SelectedIndex;
            // The search type picks the column and the match. Pinyin and wubi codes match an
            // upper-cased prefix, the name matches upper-cased text anywhere, and the item code
            // matches a prefix as typed. Any other index falls back to pinyin.
            switch (searchType)
            {
                case 0:
                    filter = " where ITEMPYCODE_CHR like '" + filter.ToUpper() + "%' ";
                    break;
                case 1:
                    filter = " where ITEMWBCODE_CHR like '" + filter.ToUpper() + "%' ";
                    break;
                case 2:
                    filter = " where ITEMNAME_VCHR like '%" + filter.ToUpper() + "%' ";
                    break;
                case 3:
                    filter = " where ITEMCODE_VCHR like '" + filter + "%' ";
                    break;
                default:
                    filter = " where ITEMPYCODE_CHR like '" + filter.ToUpper() + "%' ";
                    break;
            }
            jalmeDor.Ipd.ValueObject.clsChargeItem_VO[] chargeItemVO;
            clsDclNurseUnitBedManage bedManager = new clsDclNurseUnitBedManage();
            if (bedManager.m_lngGetChargeItemByCondition(filter, out chargeItemVO) > 0 && chargeItemVO.Length > 0)
            {
                for (int i = 0; i < chargeItemVO.Length; i++)
                {
                    // Columns are code, name, pinyin, wubi and a two-decimal price. The Tag keeps
                    // the whole value object for whoever handles the selection.
                    ListViewItem lsvItem = new ListViewItem(chargeItemVO[i].m_strItemCode);
                    lsvItem.SubItems.Add(chargeItemVO[i].m_strItemName);
                    lsvItem.SubItems.Add(chargeItemVO[i].m_strItemPYCode);
                    lsvItem.SubItems.Add(chargeItemVO[i].m_strItemWBCode);
                    lsvItem.SubItems.Add(chargeItemVO[i].m_fltItemPrice.ToString("0.00"));
                    lsvItem.Tag = chargeItemVO[i];
                    m_objViewer.lsvChargeItemInfo.Items.Add(lsvItem);
                }
            }
        }
        /// <summary>
        /// 根据收费项目Id查找收费项目信息
        /// </summary>
        /// <param name="chargeItemId"></param>
        /// <param name="chargeItemVO"></param>
        private long m_mthGetChargeItemById(string chargeItemId, out jalmeDor.Ipd.ValueObject.clsChargeItem_VO chargeItemVO)
        {
            // Uses its own manager instance and returns the result code, which m_mthSetBedInfo
            // does not check.
            clsDclNurseUnitBedManage m_objTempManager = new clsDclNurseUnitBedManage();
            return m_objTempManager.m_lngGetChargeItemById(chargeItemId, out chargeItemVO);
        }
        /// <summary>
        /// 删除病床收费项目
        /// </summary>
        public void m_mthDelBedAttach()
        {
            // Every row except the grid's last row can be marked stopped. The row stays in the
            // grid with IFSTOP_INT set to "1", an X in its header and red text, so the save sends
            // it with the stop flag.
            if (m_objViewer.m_dgvAttach.CurrentRow.Index < m_objViewer.m_dgvAttach.Rows.Count - 1)
            {
                m_objViewer.m_dgvAttach.CurrentRow.Cells["IFSTOP_INT"].Value = "1";
                m_objViewer.m_dgvAttach.CurrentRow.HeaderCell.Value = "X";
                DataGridViewCellStyle myCellStyle = new DataGridViewCellStyle();
                myCellStyle.ForeColor = Color.Red;
                m_objViewer.m_dgvAttach.CurrentRow.HeaderCell.Style = myCellStyle;
                m_objViewer.m_dgvAttach.CurrentRow.DefaultCellStyle.ForeColor = Color.Red;
                m_objViewer.m_dgvAttach.CurrentRow.DefaultCellStyle.SelectionForeColor = Color.Red;
            }
        }
        /// <summary>
        /// 撤销删除
        /// </summary>
        public void m_mthUndoDelBedAttach()
        {
            // Acts on the first selected row rather than the current row. It resets the flag to
            // "0" and restores the header and row colours from the grid defaults.
            if (m_objViewer.m_dgvAttach.SelectedRows.Count > 0)
            {
                m_objViewer.m_dgvAttach.SelectedRows[0].Cells["IFSTOP_INT"].Value = "0";
                m_objViewer.m_dgvAttach.SelectedRows[0].HeaderCell.Value = "";
                m_objViewer.m_dgvAttach.SelectedRows[0].HeaderCell.Style = m_objViewer.m_dgvAttach.DefaultCellStyle;
                m_objViewer.m_dgvAttach.SelectedRows[0].DefaultCellStyle.ForeColor = m_objViewer.m_dgvAttach.RowsDefaultCellStyle.ForeColor;
                m_objViewer.m_dgvAttach.SelectedRows[0].DefaultCellStyle.SelectionForeColor = m_objViewer.m_dgvAttach.RowsDefaultCellStyle.SelectionForeColor;
            }
        }
    }
}
