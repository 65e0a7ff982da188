/*
 * Manages inventory batches of lab samples: it collects scanned sample barcodes into the viewer's
 * list, saves them as one inventory record, looks up past inventories by date and inventory
 * barcode, and prints an inventory label. The viewer must be attached through Set_GUI_Apperance
 * before any other method runs, because every method reads controls from it. m_strInvenBarcode and
 * m_dictSample are shared state: loading an inventory sets the barcode and refills the dictionary,
 * and later saves and prints then work against that barcode. m_dtSampleInven is the grid's table,
 * refilled by queries and extended by new saves.
 */
using System;
using System.Collections.Generic;
using jalmeDor.Base.Gui;
using System.Data;
using jalmeDor.Lis.Base.Gui;
using System.Windows.Forms;
using jalmeDor.Lis.ValueObject;
using jalmeDor.Pub.Utility;
using jalmeDor.Pub.PrintPreview;

namespace jalmeDor.Lis.Opr.Collect.Gui
{
    internal class clsCtl_SampleInventory : clsController_Base
    {
        /// <summary>
        /// Data access object; every lookup and save in this controller goes through it.
        /// </summary>
        private clsDcl_SampleInventory m_objDomain;
        private frmLisSampleInventory m_objViewer;

        //库存列表
        internal DataTable m_dtSampleInven = null;
        /// <summary>
        /// Keys are the list item text (barcode, CR LF, patient name), so barcode "A1" for patient
        /// "X" gives key "A1\r\nX"; values are always 0, and only the keys are used, to reject a
        /// sample already in the list.
        /// </summary>
        internal Dictionary<string, int> m_dictSample = new Dictionary<string, int>();
        //库存标签号
        internal string m_strInvenBarcode = null;
        public clsCtl_SampleInventory()
        {
            m_objDomain = new clsDcl_SampleInventory();

            // Fixes the table's schema up front so query results merged in later land in matching
            // columns and rows added on save have these fields to fill.
            DataColumn[] dataColumn = new DataColumn[]{
                        new DataColumn("inven_barcode_vchr", typeof(string)),
                        new DataColumn("oper_empid_chr", typeof(string)),
                        new DataColumn("creat_date",typeof(string)),
                        new DataColumn("opername",typeof(string))};
            this.m_dtSampleInven = new DataTable();
            this.m_dtSampleInven.Columns.AddRange(dataColumn);
        }
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            this.m_objViewer = (frmLisSampleInventory)frmMDI_Child_Base_in;
        }
        /// <summary>
        /// 新增库存
        /// </summary>
        public void m_mthInsertInventory()
        {
            // An empty sample list saves nothing and leaves all state unchanged.
            if (this.m_objViewer.m_lstSampleBarcode.Items.Count <= 0)
                return;

            List<clsSample_Inventory_VO> _listInvenList = new List<clsSample_Inventory_VO>();
            clsSample_Inventory_VO _objInven = null;
            for (int i = 0; i < this.m_objViewer.m_lstSampleBarcode.Items.Count; i++)
            {
                _objInven = new clsSample_Inventory_VO();
                clsSampleInfo _objSample = this.m_objViewer.m_lstSampleBarcode.Items[i].Tag as clsSampleInfo;
                // Items whose Tag is not a clsSampleInfo are skipped, so the saved array can be
                // shorter than the list.
                if (_objSample == null)
                    continue;
                
                _objInven.m_strPatient_Name_vchr = _objSample.m_strPatientName;
                _objInven.m_strSample_Barcode_vchr = _objSample.m_strBarcode;
                _listInvenList.Add(_objInven);
            }
            long lngRes = 0;
            string strInvenBarcode = null;
            // A null m_strInvenBarcode asks the domain for a new inventory and its barcode comes
            // back through strInvenBarcode; a set one refers to the inventory loaded earlier.
            lngRes = this.m_objDomain.m_lngInsertInventory(this.m_strInvenBarcode,this.m_objViewer.m_strEmpID, _listInvenList.ToArray(), out strInvenBarcode);
            //插入成功
            if (lngRes > 0 && strInvenBarcode != null && string.IsNullOrEmpty(this.m_strInvenBarcode))
            {
                // The row below is added only when no inventory barcode was set before this call,
                // so saving again into a loaded inventory does not add a duplicate grid row.
                this.m_strInvenBarcode = strInvenBarcode;
                //清空当前库存样本列表
                this.m_dictSample.Clear();
                #region 明细记录
                // The new row is built locally from the viewer's employee name and the current
                // time rather than re-queried; oper_empid_chr is left unset.
                DataRow _dr = this.m_dtSampleInven.NewRow();
                _dr["inven_barcode_vchr"] = strInvenBarcode;
                _dr["opername"] = this.m_objViewer.m_strEmpName;
                _dr["creat_date"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                this.m_dtSampleInven.Rows.Add(_dr);
                // AcceptChanges marks the row unchanged so the table does not report it as a
                // pending insert.
                this.m_dtSampleInven.AcceptChanges();
                #endregion
            }
        }
        /// <summary>
        /// 根据样本条码获取样本信息
        /// </summary>
        /// <param name="p_strBarcode"></param>
        public void m_mthSampleInfoByBarcode(string p_strBarcode)
        {
            long lngRes = 0;
            clsSampleInfo _objSample = null;
            // Nothing is added and no message is shown when the lookup fails or finds no sample.
            lngRes = this.m_objDomain.m_lngSampleInfoByBarcode(p_strBarcode, out _objSample);
            if (lngRes > 0 && _objSample != null)
            {
                ListViewItem _lvItem = new ListViewItem();
                _lvItem.ImageIndex = 0;
                _lvItem.Text = _objSample.m_strBarcode + "\r\n" + _objSample.m_strPatientName;
                _lvItem.Tag = _objSample;

                // Duplicates are detected by barcode plus patient name, matching how the list item
                // text is built.
                if (this.m_dictSample.ContainsKey(_lvItem.Text))
                {
                    clsMessageBox.Show("该条码已添加");
                }
                else
                {
                    this.m_dictSample.Add(_lvItem.Text, 0);
                    this.m_objViewer.m_lstSampleBarcode.Items.Add(_lvItem);
                }
            }
        }
        /// <summary>
        /// 查询库存信息
        /// </summary>
        public void m_mthQueryInventoryInfo()
        {
            // Widens the chosen dates to whole days, from midnight at the start to 23:59:59 at the
            // end.
            string _strDateFrom = this.m_objViewer.m_dtDateFrom.Value.ToString("yyyy-MM-dd 00:00:00");
            string _strDateTo = this.m_objViewer.m_dtDateTo.Value.ToString("yyyy-MM-dd 23:59:59");
            string _strInvenBarocde = this.m_objViewer.m_txtInInventoryBacode.Text;
            long lngRes = 0;
            // Rows are cleared before the query, so a search with no results leaves the grid
            // empty; success is judged only by the returned table, not by lngRes.
            this.m_dtSampleInven.Rows.Clear();
            DataTable _dt = null;
            lngRes = this.m_objDomain.m_lngQueryInventoryInfo(_strDateFrom, _strDateTo, _strInvenBarocde,out _dt);
            if (_dt != null && _dt.Rows.Count > 0)
            {
                // Merge copies the rows into the existing table, which keeps any binding to
                // m_dtSampleInven intact instead of swapping the table object.
                this.m_dtSampleInven.Merge(_dt);
            }
        }
        /// <summary>
        /// 查询库存标本信息
        /// </summary>
        public void m_mthQueyInventoryBarcodeInfo()
        {
            if (this.m_objViewer.m_dgInventory.SelectedRows.Count <= 0)
                return;
            this.m_objViewer.m_lstSampleBarcode.Items.Clear();
            this.m_dictSample.Clear();

            // Picks only the first selected grid row; its inventory barcode becomes the current
            // inventory for later saves and prints.
            string strInvenBarocde = this.m_objViewer.m_dgInventory.SelectedRows[0].Cells["colInventoryBarocde"].Value.ToString();
            this.m_strInvenBarcode = strInvenBarocde;
            long lngRes = 0;
            DataTable dt = null;
            lngRes = this.m_objDomain.m_lngQueyInventoryBarcodeInfo(strInvenBarocde,out dt);
            if (dt != null && dt.Rows.Count > 0)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    clsSampleInfo _objSample = new clsSampleInfo();
                    _objSample.m_strBarcode = dr["sample_barcode_vchr"].ToString();
                    _objSample.m_strPatientName = dr["patient_name_vchr"].ToString();
                    //0已出库 1未出库
                    ListViewItem _lvItem = new ListViewItem();
                    // Status "1" shows image 1 and every other value, including blank, shows image
                    // 0.
                    if (dr["status_int"].ToString().Trim() == "1")
                        _lvItem.ImageIndex = 1;
                    else
                        _lvItem.ImageIndex = 0;
                    _lvItem.Text = _objSample.m_strBarcode + "\r\n" + _objSample.m_strPatientName;
                    _lvItem.Tag = _objSample;

                    if (this.m_dictSample.ContainsKey(_lvItem.Text))
                    {
                        clsMessageBox.Show("该条码已添加");
                        // A duplicate stops the loop, so rows after it in the result are not added
                        // to the list.
                        return;
                    }
                    else
                    {
                        this.m_dictSample.Add(_lvItem.Text, 0);
                        this.m_objViewer.m_lstSampleBarcode.Items.Add(_lvItem);
                    }                    
                }
            }
        }
        #region 打印
        /// <summary>
        /// 摸板打印
        /// </summary>
        /// <param name="Moudle">0打印，1预览</param>
        /// <param name="p_strPrinterName">打印机</param>
        public void m_mthReport(int Moudle, string p_strPrinterName)
        {
            DataTable dt = null;
            // This two-argument overload looks up by inventory barcode only; with no matching row
            // the method returns before changing the print template.
            long lResult = this.m_objDomain.m_lngQueryInventoryInfo(this.m_strInvenBarcode, out dt);
            if (dt == null || dt.Rows.Count <= 0)
                return;
            //生成条码图形
            if (this.m_strInvenBarcode != null && this.m_strInvenBarcode.Trim() != "")
            {
                //生成的文件名
                string strFileName = "";
                clsBarcodeMaker makebarcode = new clsBarcodeMaker();

                //生成条码，生成的文件存放在程序运行目录下；文件名赋给变量
                makebarcode.CreateBarcodeBMP(this.m_strInvenBarcode, out strFileName);

                makebarcode = null;

                // Points the template's barcode picture at the image file just written and sets
                // the text shown under it, both as quoted literals in the Modify expression.
                this.m_objViewer.m_dwPrint.Modify("p_barcode.filename = '" + strFileName + "'");
                this.m_objViewer.m_dwPrint.Modify("t_barcode.text = '" + this.m_strInvenBarcode + "'");
            }

            // Operator and time come from the first row of the result only.
            DataRow _dr = dt.Rows[0];
            //打印当前操作人
            this.m_objViewer.m_dwPrint.Modify("t_operator.text = '" + _dr["opername"].ToString().Trim() + "'");
            //打印库存时间
            this.m_objViewer.m_dwPrint.Modify("t_time.text = '" + _dr["creat_date"].ToString().Trim() + "'");
            //打印
            this.m_objViewer.m_dwPrint.PrintProperties.PrinterName = "tiaoxingma";
            // A fixed default printer is set first and is replaced only when a non-empty printer
            // name is passed.
            if (p_strPrinterName != "")
            {
                this.m_objViewer.m_dwPrint.PrintProperties.PrinterName = p_strPrinterName;
            }
            // Values of Moudle other than 0 and 1 still apply all template changes but neither
            // print nor preview.
            if (Moudle == 0)
            {
                this.m_objViewer.m_dwPrint.Print(false);
            }
            //预览
            else if (Moudle == 1)
            {
                frmPrintDialog _frmPrint = new frmPrintDialog(this.m_objViewer.m_dwPrint);
                _frmPrint.Show();
            }
        }
        #endregion
    }
}
