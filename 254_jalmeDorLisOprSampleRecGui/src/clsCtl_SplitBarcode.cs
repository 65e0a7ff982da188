/*
 * Drives the form that splits one sample barcode into several new barcodes. Set_GUI_Apperance must
 * run first, because every other method reads controls through the stored form. m_mthQuery loads
 * the application units for the typed barcode into the main grid. m_mthSplitBarcode turns each
 * non-empty grid in the split panel, plus any rows left in the main grid, into one split group,
 * and sends them all to the server in one call. On success it stores the new sample IDs on the
 * print button's Tag, and m_mthPrintBarcode reads them back from there to print.
 */
namespace jalmeDor.Lis.Opr.SampleRec.Gui
{
    using jalmeDor.Base.Global.Info;
    using jalmeDor.Base.Gui;
    using jalmeDor.Lis.Print.Tool.Gui;
    using jalmeDor.Lis.ValueObject;
    using jalmeDor.Pub.Utility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Windows.Forms;

    internal class clsCtl_SplitBarcode : clsController_Base
    {
        /// <summary>
        /// Holds the last query result bound to the main grid. m_mthQuery empties it and then
        /// replaces it with the table the domain call returns.
        /// </summary>
        internal DataTable m_dtAppUnit;
        private clsBarcodeDataWindowPrint m_objBarcodePrint = new clsBarcodeDataWindowPrint();
        private clsDcl_SplitBarcode m_objDomain = new clsDcl_SplitBarcode();
        /// <summary>
        /// Stays null until Set_GUI_Apperance runs, so calling any other method before that throws
        /// NullReferenceException.
        /// </summary>
        private frmSplitBarcode m_objViewer;

        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            // Any form that is not a frmSplitBarcode makes this cast throw InvalidCastException.
            this.m_objViewer = (frmSplitBarcode) frmMDI_Child_Base_in;
        }

        internal void m_mthPrintBarcode()
        {
            // Only a successful split fills this Tag, and a new query or split clears it, so
            // nothing prints until a split has succeeded.
            string tag = this.m_objViewer.m_btnPrint.Tag as string;
            if (tag != null)
            {
                // For example, "S1|S2" gives two sample IDs, and each is loaded and then printed
                // in turn.
                string[] strArray = tag.Split(new char[] { '|' });
                if ((strArray != null) && (strArray.Length != 0))
                {
                    foreach (string str in strArray)
                    {
                        this.m_objBarcodePrint.m_mthGetBarcodePrintContentBySampleID(str);
                        this.m_objBarcodePrint.m_mthPrint(0);
                    }
                }
            }
        }

        internal void m_mthQuery()
        {
            // Clearing the Tag first stops sample IDs from an earlier split from being printed
            // against a new barcode.
            this.m_objViewer.m_btnPrint.Tag = null;
            if (this.m_dtAppUnit != null)
            {
                // Emptying the old table first leaves the bound grid blank even if the new query
                // returns nothing, since the grid is only rebound when rows come back.
                this.m_dtAppUnit.Rows.Clear();
                this.m_dtAppUnit.AcceptChanges();
            }
            string p_strBarcode = this.m_objViewer.m_txtBarcode.Text;
            if (!string.IsNullOrEmpty(p_strBarcode))
            {
                this.m_objDomain.m_lngQueryAppUnitByBarcode(p_strBarcode, out this.m_dtAppUnit);
                if ((this.m_dtAppUnit != null) && (this.m_dtAppUnit.Rows.Count > 0))
                {
                    this.m_objViewer.m_dgAppUnit.DataSource = this.m_dtAppUnit;
                }
            }
        }

        internal void m_mthSplitBarcode()
        {
            this.m_objViewer.m_btnPrint.Tag = null;
            string p_strBarcode = this.m_objViewer.m_txtBarcode.Text;
            if (!string.IsNullOrEmpty(p_strBarcode))
            {
                LisSampleStatus g_SampleStatus = LisSampleStatus.InitialStatus;
                long lngRes = this.m_objDomain.m_lngQuerySampleStatus(p_strBarcode, out g_SampleStatus);
                // Only the ProcessingResult status blocks the split, and it shows a message and
                // stops. The status call's return code is not checked here.
                if (g_SampleStatus == LisSampleStatus.ProcessingResult)
                {
                    clsMessageBox.Show("该条码已出结果，不能拆分");
                }
                else
                {
                    List<clsSplitBarcodeVO> lstSplit = new List<clsSplitBarcodeVO>();
                    clsSplitBarcodeVO objSplit = null;
                    // Each child of the split panel is cast to DataGridView, so any other control
                    // type there throws. Cell 0 gives the display text and cell 1 the unit ID, and
                    // an empty cell throws on ToString.
                    foreach (Control control in this.m_objViewer.m_plnSplit.Controls)
                    {
                        DataGridView dgSplit = (DataGridView) control;
                        if (dgSplit.Rows.Count > 0)
                        {
                            objSplit = new clsSplitBarcodeVO();
                            objSplit.m_strAppUnitIDArr = new string[dgSplit.Rows.Count];
                            for (int i = 0; i < dgSplit.Rows.Count; i++)
                            {
                                DataGridViewRow row = dgSplit.Rows[i];
                                // The text starts as null, which concatenates as empty. For
                                // example, rows "A" and "B" build "A,B,", and the TrimEnd below
                                // turns that into "A,B".
                                objSplit.m_strCheckContent = objSplit.m_strCheckContent + row.Cells[0].Value.ToString() + ",";
                                objSplit.m_strAppUnitIDArr[i] = row.Cells[1].Value.ToString();
                            }
                            objSplit.m_strCheckContent = objSplit.m_strCheckContent.TrimEnd(new char[] { ',' });
                            lstSplit.Add(objSplit);
                        }
                    }
                    // Rows still in the main grid form one more group, read by column name rather
                    // than by position.
                    DataGridView dgAppUnit = this.m_objViewer.m_dgAppUnit;
                    if (dgAppUnit.Rows.Count > 0)
                    {
                        objSplit = new clsSplitBarcodeVO();
                        objSplit.m_strAppUnitIDArr = new string[dgAppUnit.Rows.Count];
                        int index = 0;
                        foreach (DataGridViewRow row in dgAppUnit.Rows)
                        {
                            objSplit.m_strCheckContent = objSplit.m_strCheckContent + row.Cells["colAppUnitName"].Value.ToString() + ",";
                            objSplit.m_strAppUnitIDArr[index] = row.Cells["colAppUnitID"].Value.ToString();
                            index++;
                        }
                        objSplit.m_strCheckContent = objSplit.m_strCheckContent.TrimEnd(new char[] { ',' });
                        lstSplit.Add(objSplit);
                    }
                    // If no grid has rows, nothing is sent and no message is shown.
                    if (lstSplit.Count > 0)
                    {
                        clsSplitBarcodeVO[] objSplitArr = lstSplit.ToArray();
                        // The array goes by ref so the server can return it with each group's new
                        // m_strSampleID filled in. The operator is the logged-in employee.
                        lngRes = this.m_objDomain.m_lngSplitBarcode(p_strBarcode, clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR, ref objSplitArr);
                        // Only a positive result counts as success. Any other result leaves the
                        // Tag null and shows nothing.
                        if (lngRes > 0L)
                        {
                            string strSampleIDs = null;
                            foreach (clsSplitBarcodeVO objVO in objSplitArr)
                            {
                                // For example, IDs "S1" and "S2" build "S1|S2|", which is trimmed
                                // to "S1|S2", the format m_mthPrintBarcode splits apart.
                                strSampleIDs = strSampleIDs + objVO.m_strSampleID + "|";
                            }
                            strSampleIDs = strSampleIDs.TrimEnd(new char[] { '|' });
                            this.m_objViewer.m_btnPrint.Tag = strSampleIDs;
                            clsMessageBox.Show("拆分条码成功,您可以点击界面上的打印按钮打印新生成的条码");
                        }
                    }
                }
            }
        }
    }
}
