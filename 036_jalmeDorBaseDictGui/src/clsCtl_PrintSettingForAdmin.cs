/*
 * Lets an administrator assign print jobs to client IP addresses. A grid lists the assignments for
 * the IP in ctlQueryIp, and a combo plus an IP box either add a new assignment or change the
 * selected one, all through clsDcl_PrintSetting. The Tag of btnSaveOrModdify holds the mode:
 * m_mthClear resets it to "New" and m_mthSaveOrModdify branches on it. m_mthInit fills both the
 * grid and the combo, while m_mthQueryByIPAdress refreshes only the grid. After the service
 * reports success, edits change the grid rows directly instead of reloading them.
 */
using System;
using System.Data;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Base.Dict.Gui
{
    public class clsCtl_PrintSettingForAdmin : clsController_Base
    {
        /// <summary>
        /// Set in Set_GUI_Apperance, which must run before any other method.
        /// </summary>
        private frmPrintSettingForAdmin m_objViewer;
        /// <summary>
        /// Data access object created in the constructor; every read and write in this class goes
        /// through it.
        /// </summary>
        private clsDcl_PrintSetting m_objPrintSetting;
       
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);

            //refer to the viewer
            this.m_objViewer = (frmPrintSettingForAdmin)frmMDI_Child_Base_in;
        }

        public clsCtl_PrintSettingForAdmin()
        {
            m_objPrintSetting = new clsDcl_PrintSetting();
        }

        /// <summary>
        /// Puts the form back into add mode. The first combo item is selected only when the combo
        /// has items; it has none when m_mthInit found no print jobs.
        /// </summary>
        public void m_mthClear()
        {
            m_objViewer.ctlIPAdress.Clear();
            if (m_objViewer.cboPrintItems.Items.Count > 0)
                m_objViewer.cboPrintItems.SelectedIndex = 0;
            // The Tag, not the caption, is what m_mthSaveOrModdify tests to choose between
            // inserting and updating.
            m_objViewer.btnSaveOrModdify.Tag = "New";
            m_objViewer.btnSaveOrModdify.Text = "保存";
        }

        /// <summary>
        /// Loads the assignments for the IP typed in ctlQueryIp and the list of print jobs, then
        /// resets the form. Combo items are appended without clearing the combo first.
        /// </summary>
        public void m_mthInit()
        {
            m_objViewer.btnSaveOrModdify.Tag = "New";
            System.Data.DataTable dtPrint = new DataTable();
            clsLoginFile[] ObjPrintItems = null;
            long lngRes = m_objPrintSetting.m_lngGetPrintItems(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,this.m_objViewer.ctlQueryIp.Text.ToString(), out ObjPrintItems, out dtPrint);
            // Grid rows are added only for a positive result with at least one item, while the
            // combo is filled separately from dtPrint.
            if (lngRes > 0 && ObjPrintItems.Length > 0)
            {
                m_mthAddPrintItemRows(ObjPrintItems);
            }
            if (lngRes > 0 && dtPrint.Rows.Count > 0)
            {
                // The blank entry sits at index 0, which m_mthClear selects and the SelectedIndex
                // <= 0 test in m_mthSaveOrModdify rejects.
                var objItem = new ComboBoxItem();
                objItem.Text = "";
                objItem.Value = "";
                m_objViewer.cboPrintItems.Items.Add(objItem);
                DataRow drPrint = null;
                for (int i = 0; i < dtPrint.Rows.Count; i++)
                {
                    drPrint = dtPrint.Rows[i];
                    objItem = new ComboBoxItem();
                    objItem.Text = drPrint["PRINTDEC_VCHR"].ToString();
                    // The text shown is PRINTDEC_VCHR, and MODULEID_CHR is kept as the value that
                    // a save stores as strValue.
                    objItem.Value = drPrint["MODULEID_CHR"].ToString();
                    m_objViewer.cboPrintItems.Items.Add(objItem);
                }
            }
            m_mthClear();
            m_objViewer.dgvDataItems.ClearSelection();//将数据库控件list的所有行设置为未选择状态
        }

        /// <summary>
        /// Saves according to the button's Tag: "New" inserts a record, "Moddify" updates the
        /// record of the selected grid row, and any other Tag does nothing.
        /// </summary>
        public void m_mthSaveOrModdify()
        {
            if (m_objViewer.btnSaveOrModdify.Tag.ToString() == "New")
            {
                // Index 0 is the blank entry and -1 means nothing is selected, so both are refused
                // before anything is sent.
                if (this.m_objViewer.cboPrintItems.SelectedIndex <= 0)
                {
                    MessageBox.Show("〔客户端打印项目〕不能为空，请重新选择后再〔保存〕","提示");
                    return;
                }
                if (string.IsNullOrEmpty(this.m_objViewer.ctlIPAdress.Text.ToString()))
                {
                    MessageBox.Show("〔客户端IP地址〕不能为空，请重新选择后再〔保存〕", "提示");
                    return;
                }
                clsLoginFile ObjLoginFile = new clsLoginFile();
                string strModuleid = "";
                // Each insert first fetches a module ID from the data access object and uses it as
                // the new record's strModuleid.
                m_objPrintSetting.m_lngGetMaxModuleID(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,out strModuleid);
                ObjLoginFile.strModuleid = strModuleid;
                ObjLoginFile.strName = m_objViewer.ctlIPAdress.Text.Trim();//客户端IP地址
                ObjLoginFile.strPatientID = "";
                ObjLoginFile.strPraentPath = "";
                ObjLoginFile.strPrintDec = ((ComboBoxItem)m_objViewer.cboPrintItems.SelectedItem).Text.ToString();
                ObjLoginFile.strValue = ((ComboBoxItem)m_objViewer.cboPrintItems.SelectedItem).Value.ToString();
                // Only a positive result adds the grid row, shows the message and clears the form;
                // otherwise the input stays and no message appears.
                if (m_objPrintSetting.m_lngSaveData(ObjLoginFile, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) > 0)
                {
                    int intIndex = m_objViewer.dgvDataItems.Rows.Add();//增加一行，为插入新记录作准备
                    m_objViewer.dgvDataItems.Rows[intIndex].Cells["colipadress"].Value = this.m_objViewer.ctlIPAdress.Text.ToString();//添加列
                    m_objViewer.dgvDataItems.Rows[intIndex].Cells["colprintitem"].Value = this.m_objViewer.cboPrintItems.Text.ToString();//添加列 
                    m_objViewer.dgvDataItems.Rows[intIndex].Cells["colPrintValue"].Value = ObjLoginFile.strValue;
                    MessageBox.Show("保存成功","提示");
                    m_mthClear();
                }
            }
            else if (m_objViewer.btnSaveOrModdify.Tag.ToString() == "Moddify")
            {
                // The old IP and print value of the selected row identify the record to change,
                // and the form's current IP and combo entry supply the new values. With no row
                // selected, nothing happens.
                if (m_objViewer.dgvDataItems.SelectedRows.Count > 0)
                {
                    string strIPAdress = m_objViewer.dgvDataItems.SelectedRows[0].Cells["colipadress"].Value.ToString(); ;
                    string strPrintValue = m_objViewer.dgvDataItems.SelectedRows[0].Cells["colPrintValue"].Value.ToString(); ;
                    string strNewIPAdress = this.m_objViewer.ctlIPAdress.Text.ToString();
                    string strNewPrintItem = ((ComboBoxItem)m_objViewer.cboPrintItems.SelectedItem).Text.ToString();
                    string strNewPrintValue = ((ComboBoxItem)m_objViewer.cboPrintItems.SelectedItem).Value.ToString();
                    string strHjalririaID = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR.ToString();
                    // strCreateUserId is always empty here, so a successful update blanks the
                    // row's coluserid cell.
                    string strCreateUserId = string.Empty;
                    if (m_objPrintSetting.m_lngModdifyData(strHjalririaID, strIPAdress, strPrintValue, strNewIPAdress, strNewPrintItem, strNewPrintValue, strCreateUserId) > 0)
                    {
                        m_objViewer.dgvDataItems.SelectedRows[0].Cells["colipadress"].Value = strNewIPAdress;//添加列
                        m_objViewer.dgvDataItems.SelectedRows[0].Cells["colPrintValue"].Value = strNewPrintValue;//添加列
                        m_objViewer.dgvDataItems.SelectedRows[0].Cells["colprintitem"].Value = strNewPrintItem;//添加列
                        m_objViewer.dgvDataItems.SelectedRows[0].Cells["coluserid"].Value = strCreateUserId;//添加列
                    }
                }
            }
        }

        /// <summary>
        /// Reloads the grid for the IP in ctlQueryIp and leaves the combo as it is. The grid is
        /// cleared before the result is checked, so a failed or empty query leaves it empty and
        /// does not reset the form.
        /// </summary>
        public void m_mthQueryByIPAdress()
        {
            System.Data.DataTable dtPrintItem = new DataTable();
            clsLoginFile[] ObjPrintItems = null; 
            long lngRes = m_objPrintSetting.m_lngGetPrintItems(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,this.m_objViewer.ctlQueryIp.Text.ToString(), out ObjPrintItems, out dtPrintItem);
            this.m_objViewer.dgvDataItems.Rows.Clear();
            if (lngRes > 0 && ObjPrintItems != null && ObjPrintItems.Length > 0)
            {
                m_mthAddPrintItemRows(ObjPrintItems);
                this.m_objViewer.dgvDataItems.ClearSelection();
                m_mthClear();

                // Runs the form's selection-changed handler directly, with null sender and
                // arguments, after the selection has been cleared and the form reset.
                this.m_objViewer.dgvDataItems_SelectionChanged(null,null);
            }
        }

        /// <summary>
        /// Adds one grid row for each client's print item: its IP address, print job and value,
        /// with the item itself in the row's Tag.
        /// </summary>
        private void m_mthAddPrintItemRows(clsLoginFile[] p_objPrintItemArr)
        {
            for (int index = 0; index < p_objPrintItemArr.Length; index++)
            {
                int intIndex=m_objViewer.dgvDataItems.Rows.Add();//增加一行，为插入新记录作准备
                m_objViewer.dgvDataItems.Rows[intIndex].Cells["colipadress"].Value = p_objPrintItemArr[index].strName;//添加列
                m_objViewer.dgvDataItems.Rows[intIndex].Cells["colprintitem"].Value = p_objPrintItemArr[index].strPrintDec;//添加列
                m_objViewer.dgvDataItems.Rows[intIndex].Cells["colPrintValue"].Value = p_objPrintItemArr[index].strValue;
                m_objViewer.dgvDataItems.Rows[intIndex].Tag = p_objPrintItemArr[index];
            }
        }

        /// <summary>
        /// Fills the combo from a fixed list: a blank entry followed by eight print jobs, each
        /// shown by its description with an identifier string as its value. The blank first entry
        /// keeps the index-0 rule that m_mthSaveOrModdify relies on.
        /// </summary>
        private void m_mthLoadPrintItems()
        {
            ComboBoxItem cboItem = null;
            cboItem = new ComboBoxItem();
            cboItem.Text = "";
            cboItem.Value = "";
            m_objViewer.cboPrintItems.Items.Add(cboItem);
            cboItem = new ComboBoxItem();
            cboItem.Text = "挂号收费发票打印"; ;
            cboItem.Value = "OpRegBillPrinter";
            m_objViewer.cboPrintItems.Items.Add(cboItem);
            cboItem = new ComboBoxItem();
            cboItem.Text = "护士站治疗单打印";
            cboItem.Value = "NurseCureBillPrinterName";
            m_objViewer.cboPrintItems.Items.Add(cboItem);
            
            cboItem = new ComboBoxItem();
            cboItem.Text = "护士站处方打印";
            cboItem.Value = "NurseRecipePrinterName";
            m_objViewer.cboPrintItems.Items.Add(cboItem);
            
            cboItem = new ComboBoxItem();
            cboItem.Text = "设置急诊处方打印";
            cboItem.Value = "PrinterName";
            m_objViewer.cboPrintItems.Items.Add(cboItem);
            
            cboItem = new ComboBoxItem();
            cboItem.Text = "费用清单打印";
            cboItem.Value = "BillPrinterName";
            m_objViewer.cboPrintItems.Items.Add(cboItem);
            
            cboItem = new ComboBoxItem();
            cboItem.Text = "门诊收费发票打印";
            cboItem.Value = "OpInvoicePrinter";
            m_objViewer.cboPrintItems.Items.Add(cboItem);
            
            cboItem = new ComboBoxItem();
            cboItem.Text = "住院收费发票打印";
            cboItem.Value = "HISInvoicePrinter";
            m_objViewer.cboPrintItems.Items.Add(cboItem);
            
            
            cboItem = new ComboBoxItem();
            cboItem.Text = "住院预交金发票打印";
            cboItem.Value = "HISPreInvoicePrinter";
            m_objViewer.cboPrintItems.Items.Add(cboItem);
        }
        /// <summary>
        /// Deletes the record of the selected row, identified by its IP address and print value,
        /// after a Yes/No prompt; with no row selected it only shows a hint.
        /// </summary>
        public void m_mthDeletePrintItem()
        {
            if (m_objViewer.dgvDataItems.SelectedRows.Count > 0)
            {
                // The row index is taken before the dialog, so the row removed afterwards is the
                // one whose values were sent.
                int intRowIndex = m_objViewer.dgvDataItems.SelectedRows[0].Index;
                string strIPAdress = m_objViewer.dgvDataItems.SelectedRows[0].Cells["colipadress"].Value.ToString();
                string strIndertValue = m_objViewer.dgvDataItems.SelectedRows[0].Cells["colPrintValue"].Value.ToString();

                // The && short-circuits, so the service is called only after the user answers Yes.
                // A No, or a delete that returns 0 or less, leaves the row in place with no
                // message.
                if (MessageBox.Show("确认要删除该项目吗？","提示",MessageBoxButtons.YesNo) == DialogResult.Yes 
                    && m_objPrintSetting.m_lngDeletePrintItem(strIPAdress, strIndertValue) > 0)
                {
                    m_objViewer.dgvDataItems.Rows.RemoveAt(intRowIndex);
                    MessageBox.Show("删除成功","提示");
                    return;    
                }               
            }
            else 
            {
                MessageBox.Show("请选择要删除的项目","提示");
                return; 
            }
        }
    }//end of [jalmeDor.Base.Dict.Gui.clsCtl_PrintSettingForAdmin]
}//end of namespace
