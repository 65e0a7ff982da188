/*
 * Drives a WinForms screen for charging one chosen charge item to several inpatients at once,
 * reading from and writing to the controls of a frmChargeToPatient form and fetching and saving
 * data through clsDcl_ChargeToPatient. Beds of a ward fill one grid, checked or looked-up patients
 * are copied into a second grid, a searched item is picked from a list and expanded into charge
 * rows, and saving sends one charge record for each patient and charge row. State moves between
 * steps through the controls themselves, chiefly DataRow objects kept in row and text box Tag
 * properties. Set_GUI_Apperance must run before any other method because it sets the form
 * reference they all use, and m_mthGetCat must load the category table before item names can show
 * their category.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Pub.Utility;
using jalmeDor.Pub.Delegate;
using jalmeDor.Sys.Charge.ValueObject;
using jalmeDor.Base.Gui;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Base.Gui.BaseTool;
using jalmeDor.Ipd.Charge.Assist;

namespace jalmeDor.Ipd.Charge.Gui
{
    /// <summary>
    /// Controller tying the charge-to-patient form to its data service; every public method works
    /// on the form fields and grids rather than on values it returns.
    /// </summary>
    class clsCtl_ChargeToPatient:clsController_Base
    {
        /// <summary>
        /// Set only in Set_GUI_Apperance; every other method reads it without a null check, so
        /// calling them earlier throws NullReferenceException.
        /// </summary>
        private frmChargeToPatient m_objViewer;
        /// <summary>
        /// Created in the constructor; every fetch and the final save go through it, and each
        /// caller treats a return value greater than zero as success.
        /// </summary>
        private clsDcl_ChargeToPatient objSvc = null;
        #region 构造函数
        public clsCtl_ChargeToPatient()
        {
            objSvc = new clsDcl_ChargeToPatient();
        }
        #endregion
        #region 设置对象
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in); //不能调换代码顺序
            // The cast throws InvalidCastException if the form passed in is not a
            // frmChargeToPatient.
            m_objViewer = (frmChargeToPatient)frmMDI_Child_Base_in;
        }
        #endregion
        #region  根据病区ID找所有床位
        public void m_mthGetBedNoByAreadID(string p_strAreaID)
        {
            // Clearing first means each call replaces the bed list instead of appending to it.
            m_objViewer.m_dgvBedInfo.Rows.Clear();
            DataTable dtTemp = null;
            long lngResValue = objSvc.m_lngGetBedNoByAreadID(p_strAreaID, out dtTemp);
            int intRowCount = dtTemp.Rows.Count;
            DataRow ObjRow = null;

            // Rows are added only when the service reports success and returns at least one row;
            // otherwise the grid stays empty with no message.
            if (lngResValue > 0 && intRowCount > 0)
            {
                for (int i = 0; i < intRowCount; i++)
                {
                    ObjRow = dtTemp.Rows[i];
                    // Each row starts with "F" in the select column, the unchecked value that
                    // m_mthAddPatient compares against "T".
                    int index = m_objViewer.m_dgvBedInfo.Rows.Add(
                        "F",
                        ObjRow["lastname_vchr"].ToString(),
                        ObjRow["sex_chr"].ToString(),
                        clsCalculateAge.m_strCalAge(ObjRow["birth_dat"].ToString(), Convert.ToDateTime(ObjRow["rysj"]), Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria),
                       ObjRow["deptname_vchr"].ToString(),
                        ObjRow["code_chr"].ToString() + "床",
                        ObjRow["inpatientid_chr"].ToString(),
                        ObjRow["registerid_chr"].ToString()
                        );
                    // The full source row rides along in Tag; m_mthAddPatient copies it to the
                    // selection grid, where m_mthSave reads patient, register, department, bed and
                    // doctor columns from it.
                    m_objViewer.m_dgvBedInfo.Rows[index].Tag = ObjRow;
                }
            }
        }

        #endregion
        #region 通过获取首拼，全拼，自定义码获取收费项目。
        /// <summary>
        /// Fills the item list from a search string, showing each match's name, category name,
        /// spec, unit, price and ybtypename, and keeps the source row in each item's Tag for
        /// m_mthSelectItem.
        /// </summary>
        public void m_mthFindChargeItem(string p_strFindstr)
        {
            // BeginUpdate and EndUpdate bracket the whole refill so the list does not redraw once
            // per added item.
            m_objViewer.lsvItem.BeginUpdate();
            m_objViewer.lsvItem.Items.Clear();
            DataTable dtTemp = null;
            long lngResValue = objSvc.m_lngFindOrderByID(p_strFindstr, out dtTemp);

            int intRowCount = dtTemp.Rows.Count;
            DataRow ObjRow = null;

            if (lngResValue > 0 && intRowCount > 0)
            {
                for (int i = 0; i < intRowCount; i++)
                {
                    ObjRow = dtTemp.Rows[i];
                    // Rows with itemsrctype_int "1" are skipped; if every returned row is skipped
                    // the list is shown empty, with no message and nothing selected.
                    if (ObjRow["itemsrctype_int"].ToString() == "1")//药品不显示in_medicinedictionary
                    {
                        continue;
                    }
                    // The category code is turned into its display name; the name is empty when
                    // the category table has no matching code.
                    String strType = m_strConvertToChType(ObjRow["itemipinvtype_chr"].ToString().Trim());
                    ListViewItem objLvw = new ListViewItem(ObjRow["name_chr"].ToString().Trim());
                    objLvw.SubItems.Add(strType);
                    objLvw.SubItems.Add(ObjRow["itemspec_vchr"].ToString().Trim());
                    objLvw.SubItems.Add(ObjRow["itemunit"].ToString().Trim());
                    objLvw.SubItems.Add(ObjRow["totalmny"].ToString().Trim());
                    // The empty subitem holds the sixth column's place so ybtypename lands in the
                    // seventh column.
                    objLvw.SubItems.Add("");
                    objLvw.SubItems.Add(ObjRow["ybtypename"].ToString().Trim());
                    objLvw.Tag = ObjRow;
                    m_objViewer.lsvItem.Items.Add(objLvw);
                }
                m_objViewer.lsvItem.Visible = true;
            }
            else
            {
                // Shown when the service fails or returns no rows at all.
                MessageBox.Show("没找到满足条件的收费项目。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            // Selecting the first item and focusing the list gives m_mthSelectItem a selection to
            // read straight away.
            if (m_objViewer.lsvItem.Items.Count > 0)
            {
                m_objViewer.lsvItem.Items[0].Selected = true;
                m_objViewer.lsvItem.Focus();
            }
            m_objViewer.lsvItem.EndUpdate();
        }

        /// <summary>
        /// Scans dtChargeItemCat row by row and returns typename_vchr of the first row whose
        /// typeid_chr equals TypeNo exactly, or an empty string when none matches; for example
        /// TypeNo "03" against a row with typeid_chr "03" returns that row's type name. The table
        /// must have been loaded by m_mthGetCat, since a null table makes the Rows access throw.
        /// </summary>
        private string m_strConvertToChType(string TypeNo)
        {
            string returnType = "";
            int TypeCount = m_objViewer.dtChargeItemCat.Rows.Count;
            DataRow ObjRow = null;
            for (int i = 0; i < TypeCount; i++)
            {
                ObjRow = m_objViewer.dtChargeItemCat.Rows[i];
                if (TypeNo == ObjRow["typeid_chr"].ToString())
                {
                    returnType = ObjRow["typename_vchr"].ToString();
                    break;
                }
            }
            return returnType;
        }
        #endregion

        #region 获取收费分类。
        public void m_mthGetCat()
        {
            DataTable dtbTemp;
            // The table is stored on the form whatever lngRes is, and m_strConvertToChType reads
            // it from there.
            long lngRes = objSvc.m_lngGetChargeItemCat(4,out dtbTemp);//类型4为门急诊类型。
            m_objViewer.dtChargeItemCat = dtbTemp;
        }
        #endregion
        #region 选中项目
        /// <summary>
        /// Makes the selected list item the current item: its name and price go to the form, and
        /// its row goes into m_txtItemName.Tag, which m_mthAddItem and m_mthSave check before doing
        /// anything.
        /// </summary>
        public void m_mthSelectItem()
        {
            // Nothing happens when the list is empty or has no selection, so the previous item and
            // its charge rows stay in place.
            if ((m_objViewer.lsvItem.Items.Count == 0) || (m_objViewer.lsvItem.SelectedItems.Count == 0))
            {
                return;
            }
            // Charge rows expanded from a previously chosen item are cleared so they cannot be
            // saved under the new item.
            m_objViewer.dtgOrderItem.Rows.Clear();
            DataRow dr = m_objViewer.lsvItem.SelectedItems[0].Tag as DataRow;
           
            m_objViewer.m_txtItemName.Text = dr["name_chr"].ToString().Trim();
            m_objViewer.m_lblPrice.Text = dr["totalmny"].ToString();
            m_objViewer.m_txtItemName.Tag = dr;
            // Focus moves to the amount box, whose value m_mthAddItem reads next.
            m_objViewer.m_txtAmount.Focus();
        }
        #endregion
        #region 添加病人
        /// <summary>
        /// Copies every bed-grid row whose select cell is "T" into the selection grid, skipping
        /// patients whose register ID is already there, so pressing add twice does not duplicate
        /// anyone. Copied rows start unchecked ("F") in the selection grid, and their Tag carries
        /// the same DataRow as the source row.
        /// </summary>
        public void m_mthAddPatient()
        {
            int intRowCount = m_objViewer.m_dgvBedInfo.RowCount;
            DataGridViewRow ObjRow = null;
            DataGridViewRow gObjRow = null;
            DataRow ObjDataRow1 = null;
            for (int i = 0; i < intRowCount; i++)
            {

                ObjRow = m_objViewer.m_dgvBedInfo.Rows[i];
                ObjDataRow1 = m_objViewer.m_dgvBedInfo.Rows[i].Tag as DataRow;
                // Reads the select cell as text; rows created by m_mthGetBedNoByAreadID always
                // start with "F", so the cell holds a value.
                if (ObjRow.Cells["select"].Value.ToString() == "T")
                {
                    int intRowCount2 = m_objViewer.m_dgvBedSelect.RowCount;
                    // With an empty target grid there is nothing to compare against, so the row is
                    // added directly.
                    if (intRowCount2 == 0)
                    {
                        int index = m_objViewer.m_dgvBedSelect.Rows.Add(
                        "F",
                        ObjRow.Cells["PatientName"].Value.ToString(),
                        ObjRow.Cells["sex"].Value.ToString(),
                        ObjRow.Cells["age"].Value.ToString(),
                        ObjRow.Cells["deptname"].Value.ToString(),
                        ObjRow.Cells["BedNo"].Value.ToString(),
                        ObjRow.Cells["patientid"].Value.ToString(),
                        ObjRow.Cells["RegisterID"].Value.ToString()
                       );
                        m_objViewer.m_dgvBedSelect.Rows[index].Tag = ObjDataRow1;
                    }
                    else
                    {
                        bool bolIsExit = false;
                        for (int j = 0; j < intRowCount2; j++)
                        {
                            gObjRow = m_objViewer.m_dgvBedSelect.Rows[j];
                            // The two grids name their register ID column differently: RegisterID
                            // in the bed grid and RegisterID2 in the selection grid.
                            if (ObjRow.Cells["RegisterID"].Value.ToString() == gObjRow.Cells["RegisterID2"].Value.ToString())
                            {
                                bolIsExit = true;
                            }
                        }
                        if (!bolIsExit)
                        {
                            int index = m_objViewer.m_dgvBedSelect.Rows.Add(
                            "F",
                            ObjRow.Cells["PatientName"].Value.ToString(),
                            ObjRow.Cells["sex"].Value.ToString(),
                            ObjRow.Cells["age"].Value.ToString(),
                            ObjRow.Cells["deptname"].Value.ToString(),
                            ObjRow.Cells["BedNo"].Value.ToString(),
                            ObjRow.Cells["patientid"].Value.ToString(),
                            ObjRow.Cells["RegisterID"].Value.ToString()
                           );
                            m_objViewer.m_dgvBedSelect.Rows[index].Tag = ObjDataRow1;
                        }
                    }
                }
            }
        }
        #endregion
        #region 添加一个病人
        /// <summary>
        /// 添加一个病人
        /// </summary>
        public void m_mthAddOnePatient(string p_strInPatientID)
        {

            // Returns early, without calling the service, when any selected row's Tag already
            // holds this inpatient ID; the stored value is trimmed before comparing but the
            // argument is not.
            foreach (DataGridViewRow gObjRow in m_objViewer.m_dgvBedSelect.Rows)
            {
                DataRow objPatientRow = gObjRow.Tag as DataRow;
                if (objPatientRow["inpatientid_chr"].ToString().Trim() == p_strInPatientID)
                {
                    return;
                }
            }
            DataTable dtTemp = null;
            // Looks the patient up by inpatient ID and uses only the first returned row.
            long lngResValue = objSvc.m_lngGetBedNoByInPatientID(p_strInPatientID, out dtTemp);
            int intRowCount = dtTemp.Rows.Count;
            DataRow ObjRow = null;
            DataGridViewRow gObjRow_1 = null;
            if (lngResValue > 0 && intRowCount > 0)
            {
                ObjRow = dtTemp.Rows[0];
                int intRowCount2 = m_objViewer.m_dgvBedSelect.RowCount;
                if (intRowCount2 == 0)
                {
                    int index = m_objViewer.m_dgvBedSelect.Rows.Add(
                    "F",
                    ObjRow["lastname_vchr"].ToString(),
                    ObjRow["sex_chr"].ToString(),
                    clsCalculateAge.m_strCalAge(ObjRow["birth_dat"].ToString(), Convert.ToDateTime(ObjRow["inpatient_dat"]), Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria),
                    ObjRow["deptname_vchr"].ToString(),
                    ObjRow["code_chr"].ToString() + "床",
                    ObjRow["inpatientid_chr"].ToString(),
                    ObjRow["registerid_chr"].ToString()
                    );
                    // This Tag row comes from the inpatient lookup, yet m_mthSave reads the same
                    // columns from it as from bed-listing rows, so both service results need
                    // patientid_chr, registerid_chr, deptid_chr, bedid_chr, casedoctor_chr, Doctor
                    // and groupid_chr.
                    m_objViewer.m_dgvBedSelect.Rows[index].Tag = ObjRow;
                }
                else
                {
                    // A second check by register ID keeps out a patient whose inpatient ID did not
                    // match but whose registerid_chr is already in the list.
                    bool bolIsExit = false;
                    for (int j = 0; j < intRowCount2; j++)
                    {
                        gObjRow_1 = m_objViewer.m_dgvBedSelect.Rows[j];
                        if (gObjRow_1.Cells["RegisterID2"].Value.ToString() == ObjRow["registerid_chr"].ToString())
                        {
                            bolIsExit = true;
                        }
                    }
                    if (!bolIsExit)
                    {
                        int index = m_objViewer.m_dgvBedSelect.Rows.Add(
                        "F",
                        ObjRow["lastname_vchr"].ToString(),
                        ObjRow["sex_chr"].ToString(),
                        clsCalculateAge.m_strCalAge(ObjRow["birth_dat"].ToString(), Convert.ToDateTime(ObjRow["inpatient_dat"]), Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria),
                        ObjRow["deptname_vchr"].ToString(),
                        ObjRow["code_chr"].ToString() + "床",
                        ObjRow["inpatientid_chr"].ToString(),
                        ObjRow["registerid_chr"].ToString()
                       );
                        m_objViewer.m_dgvBedSelect.Rows[index].Tag = ObjRow;
                    }
                }
            }
        }
        #endregion

        #region 移除病人
        /// <summary>
        /// Removes every selection-grid row whose first cell is "T", warning instead when the grid
        /// is empty.
        /// </summary>
        public void m_mthRemove()
        {
            int count = m_objViewer.m_dgvBedSelect.RowCount;
            if (count <= 0)
            {
                MessageBox.Show("列表没有病人!",
                    "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            DataGridViewRow ObjRow;
            // Walking backward keeps RemoveAt from shifting rows still to be visited; with rows 1
            // and 2 checked out of 0 to 2, row 2 goes first, then row 1, and row 0 stays.
            for (int i = count - 1; i >= 0; i--)
            {
                ObjRow = m_objViewer.m_dgvBedSelect.Rows[i];
                if (ObjRow.Cells[0].Value.ToString() == "T")
                {
                    m_objViewer.m_dgvBedSelect.Rows.RemoveAt(i);
                }
            }

        }

        #endregion
        #region 保存
        /// <summary>
        /// Builds one order entry from the chosen item and one charge record for each pairing of
        /// selected patient and charge row, so 3 patients and 2 charge rows give 6 records. Both
        /// lists go to the service in one call with 9 as the third argument. Nothing is sent when
        /// the item, the patients or the charge rows are missing.
        /// </summary>
        public void m_mthSave()
        {
            if (m_objViewer.m_txtItemName.Tag == null)
            {
                MessageBox.Show("请查找诊疗项目!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            DataRow row = m_objViewer.m_txtItemName.Tag as DataRow;
          
            DataRow dtRow = null;
            DataRow dtRow1 = null;
            clsBihOrderDic_VO bihOrderDic = new clsBihOrderDic_VO();
            clsBihPatientCharge_VO drBlHis = null;
            List<clsBihOrderDic_VO> lstOrders = new List<clsBihOrderDic_VO>();
            List<clsBihPatientCharge_VO> lstProjects = new List<clsBihPatientCharge_VO>();

            // The order entry carries fixed type and sequence values and zero quantity and money;
            // its AttachOrderID has the same "1->" prefix form that each charge record builds from
            // the orderid1 cell.
            bihOrderDic.Type = 1;
            bihOrderDic.OrderQue = 1;
            bihOrderDic.OrderDicID = row["orderdicid_chr"].ToString();
            bihOrderDic.OrderDicName = row["name_chr"].ToString();
            bihOrderDic.Spec = row["des_vchr"].ToString();
            bihOrderDic.Qty = 0;

            bihOrderDic.PriceMny = 0;
            bihOrderDic.TotalMny = 0;
            bihOrderDic.AttachOrderID = "1->" + row["orderdicid_chr"].ToString();
            bihOrderDic.SbBaseMny = 0;
            lstOrders.Add(bihOrderDic);

            int rowCount = m_objViewer.m_dgvBedSelect.RowCount;
            int rowCount1 = m_objViewer.dtgOrderItem.RowCount;
            // Patients are checked before charge rows, so with both missing only the patient
            // message appears.
            if (rowCount <= 0)
            {
                MessageBox.Show("请添加病人!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (rowCount1 <= 0)
            {
                MessageBox.Show("收费项目不能为空!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            for (int i = 0; i < rowCount; i++)
            {

                // Patient columns come from the selection row's Tag, item columns from the charge
                // row's Tag, and amount, discount, areas and doctor from the charge row's cells.
                dtRow1 = m_objViewer.m_dgvBedSelect.Rows[i].Tag as DataRow;

                for (int j = 0; j < rowCount1; j++)
                {
                    drBlHis = new clsBihPatientCharge_VO();
                    dtRow = m_objViewer.dtgOrderItem.Rows[j].Tag as DataRow;
                    drBlHis.PatientID = dtRow1["patientid_chr"].ToString();
                    drBlHis.RegisterID = dtRow1["registerid_chr"].ToString();
                    drBlHis.ClacArea = m_objViewer.dtgOrderItem.Rows[j].Cells["execareaid1"].Value.ToString();
                    drBlHis.CreateArea = m_objViewer.dtgOrderItem.Rows[j].Cells["applyareaid1"].Value.ToString();
                    drBlHis.CalcCateID = dtRow["itemipcalctype_chr"].ToString();
                    drBlHis.InvCateID = dtRow["itemipinvtype_chr"].ToString();
                    drBlHis.ChargeItemID = dtRow["itemid_chr"].ToString();//itemid_chr
                    drBlHis.ChargeItemName = dtRow["itemname_vchr"].ToString();//itemname_vchr
                    // The same ipchargeflg_int rule used when the charge rows were built picks the
                    // unit and price here, so the saved unit price matches the grid's price
                    // column.
                    if (dtRow["ipchargeflg_int"].ToString().Trim() == "1")
                    {
                        drBlHis.Unit = dtRow["itemipunit_chr"].ToString().Trim();
                        drBlHis.UnitPrice = clsCommon.ConvertObjToDecimal(dtRow["submoney"]);
                    }
                    else
                    {
                        
                        drBlHis.Unit = dtRow["itemunit_chr"].ToString().Trim();
                        drBlHis.UnitPrice = clsCommon.ConvertObjToDecimal(dtRow["itemprice_mny"]);
                    }
                    // Amount comes from the amount1 cell, which m_mthModify may have changed, not
                    // from the item row.
                    drBlHis.Amount = clsCommon.ConvertObjToDecimal(m_objViewer.dtgOrderItem.Rows[j].Cells["amount1"].Value);
                    drBlHis.Discount = clsCommon.ConvertObjToDecimal(m_objViewer.dtgOrderItem.Rows[j].Cells["scale1"].Value);

                    drBlHis.Ismepay = 0;
                    drBlHis.Des = "";
                    drBlHis.CreateType = 4;
                    drBlHis.Creator = m_objViewer.LoginInfo.m_strEmpID;
                    drBlHis.Operator = m_objViewer.LoginInfo.m_strEmpID;
                    drBlHis.PStatus = 1;
                    drBlHis.Activator = m_objViewer.dtgOrderItem.Rows[j].Cells["applydoctorid1"].Value.ToString();
                    drBlHis.ActivateType = 2;
                    drBlHis.IsRich = int.Parse(dtRow["isrich_int"].ToString());
                    drBlHis.CurAreaID = dtRow1["deptid_chr"].ToString();
                    drBlHis.CurBedID = dtRow1["bedid_chr"].ToString();
                    drBlHis.DoctorID = dtRow1["casedoctor_chr"].ToString();
                    drBlHis.Doctor = dtRow1["Doctor"].ToString();
                    drBlHis.DoctorGroupID = dtRow1["groupid_chr"].ToString();

                    drBlHis.NeedConfirm = 0;
                    // The activation time is the local clock at save time, stored as text.
                    drBlHis.ActiveDat = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    // Total is price times amount rounded to two places; the charged share, price
                    // times amount times discount divided by 100 and rounded, is subtracted from
                    // it. For price 12.50, amount 3 and discount 80, total is 37.50, the share is
                    // 30.00 and AcctMoney is 7.50.
                    drBlHis.TotalMoney_dec = clsCommon.Round(drBlHis.UnitPrice * drBlHis.Amount, 2);
                    drBlHis.AcctMoney_dec = drBlHis.TotalMoney_dec - clsCommon.Round(drBlHis.UnitPrice * drBlHis.Amount * drBlHis.Discount / 100, 2);
                    drBlHis.AttachOrderID = "1->" + m_objViewer.dtgOrderItem.Rows[j].Cells["orderid1"].Value.ToString();
                    drBlHis.AttachOrderBaseNum = 0;
                    drBlHis.SPEC_VCHR = dtRow["itemspec_vchr"].ToString();
                    // The flag cell goes through decimal and then its text is parsed as int, so
                    // "0" becomes 0.
                    drBlHis.PutMedicineFlag = int.Parse(clsCommon.ConvertObjToDecimal(m_objViewer.dtgOrderItem.Rows[j].Cells["putmedicineflag1"].Value).ToString());
                    drBlHis.CHARGEDOCTORID_CHR = m_objViewer.dtgOrderItem.Rows[j].Cells["applydoctorid1"].Value.ToString();
                    drBlHis.CHARGEDOCTOR_VCHR = m_objViewer.dtgOrderItem.Rows[j].Cells["colChargeDoctorName1"].Value.ToString();
                    drBlHis.CHARGEDOCTORGROUPID_CHR = m_objViewer.LoginInfo.m_strGroupID;

                    lstProjects.Add(drBlHis);
                }
            }

            // The service result decides the message; a value greater than zero counts as saved.
            long lngReValue = objSvc.m_lngGenMulPatientChargeByDir(lstOrders, lstProjects, 9);
            if (lngReValue > 0)
            {
                // Only the patient list is cleared; the chosen item and its charge rows stay,
                // ready to be applied to another set of patients.
                m_objViewer.m_dgvBedSelect.Rows.Clear();
                MessageBox.Show("保存数据成功。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("保存数据失败。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
        #region 项目添加
        /// <summary>
        /// Checks the amount, price, billing area and billing doctor in order, stopping at the
        /// first problem with a message and, for input fields, moving focus there; then it expands
        /// the chosen item into charge rows.
        /// </summary>
        public void m_mthAddItem()
        {
            if (m_objViewer.m_txtItemName.Tag == null)
                return;
            // A lone minus sign is blanked so it falls into the empty-amount message below.
            if (m_objViewer.m_txtAmount.Text.Trim() == "-")
                m_objViewer.m_txtAmount.Text = "";
            // Only the literal text "0" is caught here as zero; other text goes on to the numeric
            // check.
            if (m_objViewer.m_txtAmount.Text.Trim() == "" || m_objViewer.m_txtAmount.Text.Trim() == "0")
            {
                MessageBox.Show("请输入数量。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                m_objViewer.m_txtAmount.Focus();
                return;
            }
            else if (!Microsoft.VisualBasic.Information.IsNumeric(m_objViewer.m_txtAmount.Text.Trim()))
            {
                MessageBox.Show("数量输入错误，请重新输入！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                m_objViewer.m_txtAmount.SelectAll();
                m_objViewer.m_txtAmount.Focus();
                return;
            }
            else if (m_objViewer.m_lblPrice.Text.Trim() == "")
            {
                MessageBox.Show("金额不能为空。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            else if (m_objViewer.txtApplyArea.SelectedValue == null || m_objViewer.txtApplyArea.Text.Trim() == "")
            {
                MessageBox.Show("请选择开单地点。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                m_objViewer.txtApplyArea.Focus();
                return;
            }
            else if (m_objViewer.txtChargeDoctor.SelectedValue == null || m_objViewer.txtChargeDoctor.Text.Trim() == "")
            {
                MessageBox.Show("请选择开单医生。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                m_objViewer.txtChargeDoctor.Focus();
                return;
            }
            DataRow dr = m_objViewer.m_txtItemName.Tag as DataRow;
            string type = m_strConvertToChType(dr["itemipinvtype_chr"].ToString().Trim());
            decimal dec = clsCommon.ConvertObjToDecimal(m_objViewer.m_txtAmount.Text);
            // Negative amounts pass IsNumeric, so they are rejected after conversion.
            if (dec < 0)
            {
                MessageBox.Show("对不起，当前系统不充许在此冲负数!",
                      "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // When the service lookup fails the method ends without a message and the charge grid
            // is left as it was.
            if (!m_blnAddItemByOrderID(dr, dec))
                return;
        }

        /// <summary>
        /// Fetches the charge items of the chosen order and rewrites dtgOrderItem with one
        /// 20-column row per item, scaling each item's totalqty_dec by BaseNums. Returns false only
        /// when the service result is not greater than zero, in which case the grid is not cleared.
        /// </summary>
        private bool m_blnAddItemByOrderID(DataRow p_DataRow, decimal BaseNums)
        {
            string applyAreaID = m_objViewer.txtApplyArea.SelectedValue.ToString().Trim();
            string orderDicID = p_DataRow["orderdicid_chr"].ToString();
            DataTable dt;
            long l = objSvc.m_lngGetChargeItemByOrderID(orderDicID, "payType", out dt);
            if (l > 0)
            {
                int r1 = dt.Rows.Count;
                decimal totalMny;
                totalMny = 0;
                m_objViewer.dtgOrderItem.Rows.Clear();
                DataRow dr = null;
                for (int i = 0; i < r1; i++)
                {
                    dr = dt.Rows[i];
                    string type = m_strConvertToChType(dr["itemipinvtype_chr"].ToString().Trim());
                    string itemID = dr["itemid_chr"].ToString();
                    //当执行科室和执行地点是在编号表中时，这时需要对其进行转化
                    string excuteDept = "";
                    string excuteDeptID = "";
                    // int.Parse throws if executeflag_int holds text that is not an integer.
                    int executeFlag = int.Parse(dr["executeflag_int"].ToString());
                    // Flag 0 takes the opexec columns, flag 2 the executedept columns, and flag 1
                    // or any other value takes the selected billing area.
                    switch (executeFlag)
                    {
                        case 0: excuteDept = dr["opexecdeptname"].ToString();
                            excuteDeptID = dr["opexecdept_chr"].ToString();
                            break;
                        case 1://申请科室--门诊药房
                            excuteDeptID = m_objViewer.txtApplyArea.SelectedValue;
                            excuteDept = m_objViewer.txtApplyArea.Text;
                            break;
                        case 2: excuteDept = dr["executedeptname"].ToString();
                            excuteDeptID = dr["executedeptid_chr"].ToString();
                            break;
                        default://申请科室--门诊药房
                            excuteDeptID = m_objViewer.txtApplyArea.SelectedValue;
                            excuteDept = m_objViewer.txtApplyArea.Text;
                            break;
                    }
                    // Whatever the flag, an empty department ID falls back to the selected billing
                    // area, so every row gets an execute area.
                    if (excuteDeptID.Trim() == "")
                    {
                        excuteDeptID = m_objViewer.txtApplyArea.SelectedValue;
                        excuteDept = m_objViewer.txtApplyArea.Text;
                    }

                    // Column slots: 0 row number, 1 execute area, 2 to 4 code, name and spec, 5
                    // unit, 6 quantity, 7 price, 8 amount, 9 percent, 10 percent share, 11 billing
                    // area ID, 12 doctor ID, 13 execute area ID, 15 category name, 16 order ID, 19
                    // doctor name.
                    String[] colTexts = new String[20];
                    colTexts[0] = Convert.ToString(i + 1);
                    colTexts[1] = excuteDept;
                    colTexts[2] = dr["itemcode_vchr"].ToString().Trim();
                    colTexts[3] = dr["itemname_vchr"].ToString().Trim();
                    colTexts[4] = dr["itemspec_vchr"].ToString().Trim();
                    string strunit = "";
                    string strprice = "";
                    if (dr["ipchargeflg_int"].ToString().Trim() == "1")
                    {
                        strunit = dr["itemipunit_chr"].ToString().Trim();
                        strprice = dr["submoney"].ToString().Trim();
                    }
                    else
                    {
                        strunit = dr["itemunit_chr"].ToString().Trim();
                        strprice = dr["itemprice_mny"].ToString().Trim();
                    }
                    // Quantity is the entered amount times the item's per-order quantity, kept to
                    // two places: 2 times 1.5 gives "3.00".
                    decimal d = BaseNums * (clsCommon.ConvertObjToDecimal(dr["totalqty_dec"]));
                    colTexts[5] = strunit;
                    colTexts[6] = d.ToString("0.00");
                    colTexts[7] = strprice;
                    // Amount is recomputed from the formatted texts, so quantity is rounded before
                    // multiplying: 3.00 times 12.50 gives "37.50".
                    d = clsCommon.ConvertObjToDecimal(colTexts[6]) * (clsCommon.ConvertObjToDecimal(colTexts[7]));
                    colTexts[8] = d.ToString("0.00");
                    //默认为100
                    string conspercent = "100";
                    // A blank precent_dec keeps the 100 default.
                    if (dr["precent_dec"].ToString().Trim() != "")
                    {
                        conspercent = dr["precent_dec"].ToString().Trim();
                    }
                    colTexts[9] = conspercent;
                    // The share is amount times percent divided by 100 rounded to two places:
                    // 37.50 at 80 gives 30.00.
                    d = clsCommon.Round(clsCommon.ConvertObjToDecimal(colTexts[8]) * (clsCommon.ConvertObjToDecimal(colTexts[9])) / 100, 2);
                    colTexts[10] = d.ToString("0.00");
                    colTexts[11] = applyAreaID;//开单科室ID
                    //开单医生
                    colTexts[12] = m_objViewer.txtChargeDoctor.SelectedValue;//开单医生ID
                    colTexts[13] = excuteDeptID;
                    colTexts[14] = "0";
                    colTexts[15] = type;
                    colTexts[16] = orderDicID;
                    colTexts[17] = "0";
                    colTexts[18] = "0";
                    colTexts[19] = m_objViewer.txtChargeDoctor.Text;//开单医生姓名
                    totalMny += d;
                    colTexts[0] = Convert.ToString(i + 1);
                    int x = m_objViewer.dtgOrderItem.Rows.Add(colTexts);
                    // The item row goes in Tag; m_mthSave reads category, item ID, name, unit,
                    // price, isrich_int and spec from it.
                    m_objViewer.dtgOrderItem.Rows[x].Tag = dr;
                }
                if (m_objViewer.dtgOrderItem.Rows.Count > 0)
                {
                    m_objViewer.dtgOrderItem.Rows[0].Selected = false;
                    m_objViewer.dtgOrderItem.Rows[0].Selected = true;
                }
            }
            else
            {
                return false;
            }
            return true;
        }
        #endregion
        #region 修改
        /// <summary>
        /// Lets the user edit one charge row's amount and execute area in a dialog, then recomputes
        /// that row's amount and share and refreshes the total label. The tableid suffix builds
        /// column names such as amount1, the same names m_mthSave reads.
        /// </summary>
        public void m_mthModify(int row)
        {
            clsParmItem_VO vo = new clsParmItem_VO();
            DataGridView dtg = null;
            dtg = m_objViewer.dtgOrderItem;
            string tableid = "1";
            vo.ItemCode = dtg.Rows[row].Cells["itemcode" + tableid].Value.ToString();
            vo.ItemName = dtg.Rows[row].Cells["itemname" + tableid].Value.ToString();
            vo.ItemAmout = clsCommon.ConvertObjToDecimal(dtg.Rows[row].Cells["amount" + tableid].Value);
            vo.DeptID = dtg.Rows[row].Cells["execareaid" + tableid].Value.ToString();
            vo.DeptName = dtg.Rows[row].Cells["execarea" + tableid].Value.ToString();
            string type = dtg.Rows[row].Cells["invocat" + tableid].Value.ToString();
            // The dialog gets the VO by reference and its properties are read back after
            // ShowDialog returns.
            frmAidEditItem edit = new frmAidEditItem(ref vo);
            if (edit.ShowDialog() == DialogResult.OK)
            {
                // A negative amount returns before the row is changed and before the total label
                // is refreshed.
                if (vo.ItemAmout < 0)
                {
                    MessageBox.Show("对不起，当前系统不能在此进行负数冲帐。\r\n\r\n请重新输入数量。",
                        "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                dtg.Rows[row].Cells["amount" + tableid].Value = vo.ItemAmout;
                dtg.Rows[row].Cells["execareaid" + tableid].Value = vo.DeptID;
                dtg.Rows[row].Cells["execarea" + tableid].Value = vo.DeptName;
                // Amount is price times the new quantity: 12.50 times 4 gives 50.00, and with
                // scale 80 the share is 50.00 times 80 divided by 100, shown as 40.00.
                decimal d = clsCommon.ConvertObjToDecimal(
                    dtg.Rows[row].Cells["price" + tableid].Value) * clsCommon.ConvertObjToDecimal(
                    dtg.Rows[row].Cells["amount" + tableid].Value);
                dtg.Rows[row].Cells["total" + tableid].Value = d.ToString("0.00");
                dtg.Rows[row].Cells["sbtotal" + tableid].Value = Convert.ToDecimal(
                    d * clsCommon.ConvertObjToDecimal(
                  dtg.Rows[row].Cells["scale" + tableid].Value) / 100).ToString("0.00");
            }
            // The total label is recomputed from every row's total1 cell, also when the dialog was
            // cancelled.
            decimal m = 0;
            for (int i = 0; i < m_objViewer.dtgOrderItem.Rows.Count; i++)
            {
                m += clsCommon.ConvertObjToDecimal(m_objViewer.dtgOrderItem.Rows[i].Cells["total1"].Value);
            }
            m_objViewer.m_lblTotalMny.Text = m.ToString("0.00");
        }
        #endregion
    }
}
