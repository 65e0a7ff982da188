/*
 * Backs an outpatient medicine statistics form. It queries medicine counts and medicine details
 * through a service proxy created on each call, adding the global m_strHJALRIRIAID_CHR value to
 * every query. It also shows a medicine lookup control under the medicine code box and writes the
 * picked medicine back into the form. Finally, it exports the visible grid columns to an .xls file
 * through Jet OLE DB. Set_GUI_Apperance must run first, because every other method uses
 * m_objectViewer.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml.XPath;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Med.Control;
using jalmeDor.Med.ValueObject;
using jalmeDor.Opd.Base.Gui;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Opd.Charge.Rpt.Gui
{
    /// <summary>
    /// Description : 药品明细记录
    /// </summary>
    internal class clsCtl_OpMedicCount : clsController_Base
    {
        /// <summary>
        /// The typed form, assigned in Set_GUI_Apperance and null before that.
        /// </summary>
        frmOpMedicCount m_objectViewer;
        /// <summary>
        /// Created on the first m_lngFindMedic call and reused afterwards.
        /// </summary>
        private jalmeDor.Med.Control.ctlQueryMedicintLeastElement m_ctlQueryMedicint;

        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The cast throws if the passed form is not a frmOpMedicCount.
            m_objectViewer = (frmOpMedicCount)frmMDI_Child_Base_in;
        }

        #region 业务操作方法

        /// <summary>
        /// Description:	查询药品统计
        /// Return:			0/失败/找不到指定的记录，不管大于0/成功且找到指定的记录
        /// </summary>
        internal long m_lngFindMedicCount(
                string p_strMedicID,
                string p_strBegin,
                string p_strEnd,
                string p_strChargeed,
                out DataTable p_dt,
                out DataTable p_dtcm,
                out DataTable p_dtGr)
        {
            p_dt = null;
            p_dtcm = null;
            p_dtGr = null;
            // A new proxy per call; the service fills all three tables and its return code is
            // passed back unchanged.
            Inf_clsOPCharge_SupportedSvc svcRef = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsOPCharge_SupportedSvc>();
            return svcRef.m_lngFindMedicCount(p_strMedicID, p_strBegin,
                p_strEnd, p_strChargeed, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dt, out p_dtcm, out p_dtGr);
        }

        #endregion
        /// <summary>
        /// 显示查询界面
        /// </summary>
        /// <param name="p_strSearchCon"></param>
        /// <param name="m_dtMedicineInfo"></param>
        internal void m_lngFindMedic(string p_strSearchCon, DataTable m_dtMedicineInfo)
        {
            // Only the first call builds the control and subscribes its events, so handlers are
            // attached once. On later calls the m_dtMedicineInfo argument is ignored.
            if (this.m_ctlQueryMedicint == null)
            {
                m_ctlQueryMedicint =
                    new jalmeDor.Med.Control.ctlQueryMedicintLeastElement(m_dtMedicineInfo);
                m_objectViewer.Controls.Add(m_ctlQueryMedicint);
                int intX = 0;
                int intY = 0;
                // The control is added to the form, not the panel, so the box's panel-relative
                // position is shifted by the panel's. A box at (10,5) with height 20 in a panel at
                // (100,40) puts the list at (110,65), just under the box.
                intX = m_objectViewer.m_txtMedicineCode.Location.X +
                    m_objectViewer.gradientPanel1.Location.X;
                intY = m_objectViewer.m_txtMedicineCode.Location.Y +
                    m_objectViewer.m_txtMedicineCode.Size.Height +
                    m_objectViewer.gradientPanel1.Location.Y;
                m_ctlQueryMedicint.Location =
                    new System.Drawing.Point(
                    intX,
                    intY);
                m_ctlQueryMedicint.ReturnInfo += frmQueryForm_ReturnInfo;
                m_ctlQueryMedicint.RefreshMedicine += m_ctlQueryMedicint_RefreshMedicine;
            }

            // Every call shows the control, raises it above the panel, focuses it and then passes
            // the search text in.
            this.m_ctlQueryMedicint.Visible = true;
            this.m_ctlQueryMedicint.BringToFront();
            this.m_ctlQueryMedicint.Focus();
            this.m_ctlQueryMedicint.m_mthSetSearchText(p_strSearchCon);
        }

        #region 查询界面的包含方法

        internal void frmQueryForm_ReturnInfo(clsMS_MedicintLeastElement_VO MS_VO)
        {
            // A null selection leaves the form untouched.
            if (MS_VO == null) return;
            // The medicine ID goes into Tag and the name into Text, and m_blnFound is cleared.
            m_objectViewer.m_txtMedicineCode.Tag = MS_VO.m_strMedicineID;
            m_objectViewer.m_txtMedicineCode.Text = MS_VO.m_strMedicineName;
            m_objectViewer.m_blnFound = false;
        }

        private void m_ctlQueryMedicint_RefreshMedicine()
        {
            // The form's cached table is set to null first, so the control also receives null
            // here.
            m_objectViewer.m_dtMedicineInfo = null;
            m_ctlQueryMedicint.m_dtbMedicineInfo = m_objectViewer.m_dtMedicineInfo;
        }

        #endregion

        #region 公共方法
        /// <summary>
        /// 查询药品明细
        /// </summary>
        /// <param name="p_strMedId">药品编码</param>
        /// <param name="p_dtbMedicineInfo"></param>
        internal void m_mthGetGetMedicineInfo(string p_strMedId, out DataTable p_dtbMedicineInfo)
        {
            // The long return code of the query is discarded.
            m_lngGetMedicineInfo(p_strMedId, out p_dtbMedicineInfo);
        }

        public long m_lngGetMedicineInfo(string m_strMedStoreid, out DataTable m_dtMedicine)
        {
            
            Inf_clsOPCharge_SupportedSvc svcRef = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsOPCharge_SupportedSvc>();
            // Returns the service's code unchanged; the table comes back through the out
            // parameter.
            return svcRef.m_lngGetMedicineInfo(objPrincipal, m_strMedStoreid, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out m_dtMedicine);
        }

        #endregion

        /// <summary>
        /// 导出EXCEL
        /// </summary>
        internal void m_mthExportToExcel()
        {
            // Builds a table matching only the visible grid columns, in grid order.
            DataTable dtExoprt = new DataTable("dtExoprt");
            string strColumns = "";

            int i = 1;
            //添加列
            for (int j = 0; j < m_objectViewer.m_dgvDrugStorage.Columns.Count; j++)
            {
                if (m_objectViewer.m_dgvDrugStorage.Columns[j].Visible)
                {

                    // Headers become Jet column names, so parentheses, dots and newlines are
                    // stripped; "Qty.(box)" becomes "Qtybox".
                    strColumns = m_objectViewer.m_dgvDrugStorage.Columns[j].HeaderText.Replace("(", "").Replace(")", "").Replace(".", "").Replace("\n", "").Trim();

                    // Duplicate names get a suffix from one counter shared by all columns: a
                    // second "Amount" becomes "Amount1", and the next duplicate of any name gets
                    // "2".
                    if (dtExoprt.Columns.Contains(strColumns))
                    {
                        strColumns = strColumns + i.ToString();
                        i = i + 1;
                    }

                    // Columns with no ValueType, or any type other than decimal or double, are
                    // exported as strings, dates included.
                    if (m_objectViewer.m_dgvDrugStorage.Columns[j].ValueType == null)
                    {
                        dtExoprt.Columns.Add(strColumns, System.Type.GetType("System.String"));
                    }
                    else if (m_objectViewer.m_dgvDrugStorage.Columns[j].ValueType.FullName.ToLower()
                        == "system.numeric" || m_objectViewer.m_dgvDrugStorage.Columns[j].ValueType.FullName.ToLower()
                        == "system.decimal")
                    {
                        dtExoprt.Columns.Add(strColumns, System.Type.GetType("System.Decimal"));
                    }
                    else if (m_objectViewer.m_dgvDrugStorage.Columns[j].ValueType.FullName.ToLower()
                        == "system.double")
                    {
                        dtExoprt.Columns.Add(strColumns, System.Type.GetType("System.Double"));
                    }
                    else
                    {
                        dtExoprt.Columns.Add(strColumns, System.Type.GetType("System.String"));
                    }
                }
            }

            // iCol advances only on visible columns, so each row value lands in the matching
            // export column.
            for (int j = 0; j < m_objectViewer.m_dgvDrugStorage.Rows.Count; j++)
            {
                DataRow dr = dtExoprt.NewRow();
                int iCol = 0;
                for (int k = 0; k < m_objectViewer.m_dgvDrugStorage.Columns.Count; k++)
                {
                    if (m_objectViewer.m_dgvDrugStorage.Columns[k].Visible)
                    {
                        //导出时把不需要特殊格式化的列强制转为字符型导出excel列值
                        if (k == 6)
                        {
                            // Column 6 is exported as its displayed text rather than its raw
                            // value.
                            dr[iCol] = m_objectViewer.m_dgvDrugStorage.Rows[j].Cells[k].FormattedValue;
                        }
                        else if (k == 19)
                        {
                            // Column 19 is written as a four-decimal string, so 2.5 becomes
                            // "2.5000" and a null value becomes "0.0000".
                            dr[iCol] = Convert.ToDouble(m_objectViewer.m_dgvDrugStorage.Rows[j].Cells[k].Value).ToString("0.0000");
                        }
                        else
                        {
                            dr[iCol] = m_objectViewer.m_dgvDrugStorage.Rows[j].Cells[k].Value;
                        }
                        iCol++;
                    }
                }
                dtExoprt.Rows.Add(dr);
            }

            DataSet dsSource = new DataSet();
            dsSource.Tables.Add(dtExoprt);
            SaveFileDialog sfdDialog = new SaveFileDialog();
            sfdDialog.Filter = "Excel files (*.xls)|*.xls";
            sfdDialog.FilterIndex = 1;
            sfdDialog.RestoreDirectory = true;

            bool blnResult = false;
            // Cancelling the dialog leaves blnResult false, so the failure message is shown.
            if (sfdDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                blnResult = this.m_mthExport(dsSource, sfdDialog.FileName);
            }
            if (blnResult)
            {
                MessageBox.Show("导出Excel成功！", "药品库存查询记录",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                MessageBox.Show("导出Excel失败。", "药品库存查询记录",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // The tables are disposed whether the export succeeded or not.
            dtExoprt.Dispose();
            dsSource.Tables.Clear();
            dsSource.Dispose();
        }

        //ExportToExcel Dataset
        private bool m_mthExport(DataSet dsSource, string fileName)
        {
            // An empty or null name fails without any message.
            if (fileName == null || fileName == "")
                return false;

            // The check is case-sensitive, so "a.XLS" becomes "a.XLS.xls".
            if (!fileName.EndsWith(".xls"))
                fileName += ".xls";

            if (dsSource == null)
                return false;

            if (dsSource.Tables.Count < 1)
            {
                System.Windows.Forms.MessageBox.Show("数据源没有任何表!");
                return false;
            }

            //check if file exists
            if (File.Exists(fileName))
            {
                // An existing file is deleted so that Create Table starts on a new workbook; if
                // deletion fails, the error is shown and the export stops.
                try
                {
                    File.Delete(fileName);
                }
                catch (Exception exp)
                {
                    MessageBox.Show("文件无法写入!\n\n" + exp.ToString());
                    return false;
                }
            }

            // Jet 4.0 with Excel 8.0 properties treats the .xls file as a database, where each
            // table becomes a worksheet.
            System.Data.OleDb.OleDbConnection conn = new System.Data.OleDb.OleDbConnection(
                string.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};Extended Properties=Excel 8.0;"
                , fileName)); System.Data.OleDb.OleDbCommand cmd = new System.Data.OleDb.OleDbCommand();
            try
            {
            cmd.Connection = conn;
            conn.Open();
            // The sheet takes the DataTable's name, which is "dtExoprt" for the grid export.
            string strCmd = "Create Table {0} ({1})";
            string strInsert = "Insert Into {0} ({1}) values({2})";
            foreach (System.Data.DataTable dt in dsSource.Tables)
            {
                string strFileds = "";
                string strFiledName = strFileds;
                string strParam = strFileds;
                //create table command
                foreach (System.Data.DataColumn dc in dt.Columns)
                {
                    // String maps to varchar and DateTime to datetime; every other type, decimal
                    // and double included, maps to number.
                    if (dc.DataType == System.Type.GetType("System.String"))
                    {
                        strFileds += dc.ColumnName + " varchar,";
                    }
                    else if (dc.DataType == System.Type.GetType("System.DateTime"))
                    {
                        strFileds += dc.ColumnName + " datetime,";
                    }
                    else
                    {
                        strFileds += dc.ColumnName + " number,";
                    }
                    strFiledName += dc.ColumnName + ",";
                    strParam += "@" + dc.ColumnName + ",";
                }

                // With no columns the lists stay empty, the Create Table statement is invalid, and
                // the exception path returns false.
                if (strFileds.EndsWith(","))
                {
                    strFileds = strFileds.TrimEnd(new char[] { ',' });
                    strFiledName = strFiledName.Trim(new char[] { ',' });
                    strParam = strParam.TrimEnd(new char[] { ',' });
                }

                cmd.CommandText = string.Format(strCmd, dt.TableName, strFileds);
                cmd.ExecuteNonQuery();
                // The insert text is built once per table. OleDb binds parameters by position, so
                // the values must be added in column order, which the loop below keeps.
                cmd.CommandText = string.Format(strInsert, dt.TableName, strFiledName, strParam);
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Parameters are cleared for each row; otherwise they would pile up across
                    // rows.
                    cmd.Parameters.Clear();
                    foreach (System.Data.DataColumn dc in dt.Columns)
                    {
                        cmd.Parameters.AddWithValue("@" + dc.ColumnName, dt.Rows[i][dc]);
                    }
                    cmd.ExecuteNonQuery();
                }
            }
            }
            catch (Exception exp)
            {
                // Any failure while creating or filling the sheet shows its message and returns
                // false, and rows already inserted stay in the file.
                MessageBox.Show(exp.Message);
                return false;
            }
            finally
            {
                // The command is disposed and the connection closed on both success and failure.
                cmd.Dispose();
                conn.Close();
            }
            return true;
        }
    }
}
