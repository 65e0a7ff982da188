/*
 * Backs a medical record front sheet window: it builds grid columns from a code dictionary,
 * queries the records, and turns them into one grid row per registration. The query comes back as
 * one row per record code, and transRowToCol pivots it into columns whose names match the
 * DataPropertyName values set by m_mthInit. Set_GUI_Apperance must run first, because every other
 * method reads the form through m_objViewer. The pivoted table is kept in the grid's Tag, and
 * m_mthUpload and m_mthCancelUpload read the checked rows from it to send or withdraw them through
 * the shown service calls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using jalmeDor.Base.Gui;
using jalmeDor.Ins.RENLERA.Gui.Controller;
using jalmeDor.Pub.Utility;
using jalmeDor.Pub.Utility.WaitForm;

namespace jalmeDor.Ins.VELVOLIX
{
    /// <summary>
    /// 病案首页
    /// </summary>
    public class clsMedicalRecordFrontSheetPub : clsController_Base
    {
        /// <summary>
        /// Set only by Set_GUI_Apperance; all other methods dereference it without a null check.
        /// </summary>
        private frmMedicalRecordFrontSheetPub m_objViewer;
        /// <summary>
        /// Holds the code dictionary from the last m_mthInit call, one row per front sheet item
        /// with code_vchr as the key and dec_vchr as the header text.
        /// </summary>
        internal DataTable dtBASY;

        public clsMedicalRecordFrontSheetPub()
        {
           
        }

        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The cast fails unless the child form passed in is a frmMedicalRecordFrontSheetPub.
            m_objViewer = (frmMedicalRecordFrontSheetPub)frmMDI_Child_Base_in;
        }

        /// <summary>
        /// 初始化
        /// </summary>
        public void m_mthInit() {
            System.Windows.Forms.DataGridViewTextBoxColumn textcolumn;

            clsDcl_YB objDcl_YB = new clsDcl_YB();
            dtBASY = new DataTable();
            // The out parameter replaces the table created above, so the empty instance is never
            // used.
            objDcl_YB.m_lngGetMedicalRecordAllBASYdic(this.m_objViewer.p_strCaseId,this.m_objViewer.p_strCaseType, out dtBASY);
            if (dtBASY.Rows.Count > 0)
            {
                // Only a non-empty dictionary adds columns, and the registration id column always
                // comes first.
                textcolumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
                textcolumn.Name = "registerid_chr";
                textcolumn.HeaderText = "流水号";
                textcolumn.DataPropertyName = "registerid_chr";
                // Each call appends columns, so calling m_mthInit twice on the same grid adds a
                // second set.
                m_objViewer.dgvData.Columns.Add(textcolumn);

                for (int i = 0; i < dtBASY.Rows.Count; i++)
                {
                    textcolumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
                    textcolumn.Name = dtBASY.Rows[i]["code_vchr"].ToString();
                    textcolumn.HeaderText = dtBASY.Rows[i]["dec_vchr"].ToString();
                    // The column name comes from code_vchr, which is also what transRowToCol uses
                    // for its pivoted column names, so grid binding puts each value under its
                    // dictionary header.
                    textcolumn.DataPropertyName = dtBASY.Rows[i]["code_vchr"].ToString();
                    m_objViewer.dgvData.Columns.Add(textcolumn);
                }
            }  
        }

        /// <summary>
        /// 查询病案首页
        /// </summary>
        public void m_mthGetMedicalRecordFrontSheetInfo()
        {
            // The select-all label is reset because the grid is about to be rebound, and
            // m_mthSelectAll only sets the first cell of the rows that exist.
            m_objViewer.InvokeToForm(() =>
            {
                m_objViewer.lblAll.Text = "全选";
            });
            clsDcl_YB objDcl_YB = new clsDcl_YB();
            DataTable dt = new DataTable();

            string startTime = "";
            string endTime = "";

            string registerid_chr = "";
            string scflag = "";

            // The filter controls are read through InvokeToForm, because uploadToYb calls this
            // method from inside its waiting worker; the query below uses the locals set in this
            // delegate.
            m_objViewer.InvokeToForm(() =>
            {
            if (m_objViewer.checkBox1.Checked)
            {
                // The date filter covers whole days, from the start date at 00:00:00 to the end
                // date at 23:59:59.
                startTime = m_objViewer.dtpStart.Value.ToString("yyyy-MM-dd") + " 00:00:00";
                endTime = m_objViewer.dtpEnd.Value.ToString("yyyy-MM-dd") + " 23:59:59";
            }

            if (m_objViewer.checkBox2.Checked)
            {
                registerid_chr = m_objViewer.txtInpatientId.Text.Trim();
            }

            // The three radio buttons map to the flag values 3, 2 and 1, and the last one applies
            // whenever neither of the first two is checked.
            if (m_objViewer.rdoAll.Checked)
            {
                scflag = "3";
            }
            else if (m_objViewer.rdoSend.Checked)
            {
                scflag = "2";
            }
            else
            {
                scflag = "1";
            }
            });

            // An unchecked date or id filter passes empty strings for its values.
            dt = objDcl_YB.m_lngMedicalRecordInfoPub(this.m_objViewer.p_strCaseId,this.m_objViewer.p_strCaseType, startTime, endTime, registerid_chr, scflag);
            if (dt != null && dt.Rows.Count > 0)
            {
                // Rows sharing a registerid_chr are merged into one row with one column per
                // code_vchr holding VALUE_VCHR. For example, the rows (R1,A,1), (R2,A,5) and
                // (R1,B,2) become R1 with A=1 and B=2, and R2 with A=5 and B="".
                DataTable dtTemp = transRowToCol(dt, "registerid_chr", "code_vchr", "VALUE_VCHR", "");
                this.m_objViewer.InvokeToForm(() => {
                    this.m_objViewer.dgvData.DataSource = dtTemp;
                    // Tag keeps the pivoted table so m_mthUpload can clone its schema later.
                    this.m_objViewer.dgvData.Tag = dtTemp;
                });
            }
            else
            {
                this.m_objViewer.InvokeToForm(() => { MessageTip.Show(this.m_objViewer, "没有数据"); });
            }
        }

        #region # 表转换： 行转列

        /// <summary>
        ///  数据表的行转列
        /// </summary>
        /// <param name="DataTableSource">数据源数据表</param>
        /// <param name="groupbyDataMeber">要分组的字段</param>
        /// <param name="needTransDataMenber">需要转出的行数据列的字段</param>
        /// <param name="data"></param>
        /// <param name="defaultvalue"></param>
        /// <returns></returns>
        public DataTable transRowToCol(DataTable DataTableSource, string groupbyDataMeber, string needTransDataMenber, string data, string defaultvalue)
        {
            DataTable TmpDTB = new DataTable();
            // The work is done on a copy because matched rows are deleted while merging, which
            // leaves the caller's table unchanged.
            TmpDTB = DataTableSource.Copy();
            DataTable DT = new DataTable();
            bool isHaveAdd = true;
            // Several grouping fields can be passed as a comma-separated list, and each one
            // becomes a leading column of the result.
            string[] groups = groupbyDataMeber.Split(',');
            int groupCount = groups.Length;
            for (int i = 0; i < groups.Length; i++)
            {
                DataColumn dcg = new DataColumn();
                dcg.ColumnName = groups[i].ToString();
                DT.Columns.Add(dcg);
            }
            // In the first pass, each distinct key value gets one new column, added in the order
            // it is first seen.
            for (int i = 0; i < TmpDTB.Rows.Count; i++)
            {
                string StrId = TmpDTB.Rows[i][needTransDataMenber].ToString();
                // The scan runs from the last column back to column 0. A column is added only when
                // the scan reaches index 0 with no match, so a key equal to a grouping field name
                // gets no column of its own.
                for (int j = DT.Columns.Count - 1; j >= 0; j--)
                {
                    if (StrId == DT.Columns[j].ColumnName)
                    {
                        break;
                    }
                    else
                    {
                        if (j == 0)
                        {
                            DataColumn dc = new DataColumn();
                            dc.ColumnName = StrId;
                            DT.Columns.Add(dc);
                        }
                    }
                }
            }

            // In the second pass, each source row still left starts a new output row. Its own key
            // column gets its value and every other pivoted column gets defaultvalue.
            for (int i = 0; i < TmpDTB.Rows.Count; i++)
            {
                DataRow dr = DT.NewRow();
                for (int j = 0; j < groupCount; j++)
                {
                    dr[groups[j]] = TmpDTB.Rows[i][groups[j]].ToString();
                }
                for (int j = groupCount; j < DT.Columns.Count; j++)
                {
                    if (TmpDTB.Rows[i][needTransDataMenber].ToString() == DT.Columns[j].ColumnName)
                    {
                        dr[DT.Columns[j].ColumnName] = TmpDTB.Rows[i][data].ToString();
                    }
                    else
                    {
                        dr[DT.Columns[j].ColumnName] = defaultvalue;
                    }
                }
                DT.Rows.Add(dr);

                // Later rows whose grouping values all equal those of the output row just added
                // are folded into it, even when they are not next to it.
                for (int j = i + 1; j < TmpDTB.Rows.Count; j++)
                {
                    for (int k = 0; k < groupCount; k++)
                    {
                        if (TmpDTB.Rows[j][groups[k]].ToString() != DT.Rows[DT.Rows.Count - 1][groups[k]].ToString())
                        {
                            isHaveAdd = false;
                            break;
                        }
                        else
                        {
                            isHaveAdd = true;
                        }
                    }
                    if (isHaveAdd)
                    {
                        for (int k = groupCount; k < DT.Columns.Count; k++)
                        {
                            if (TmpDTB.Rows[j][needTransDataMenber].ToString() == DT.Columns[k].ColumnName)
                            {
                                // If two rows of one group have the same key, the later row's
                                // value overwrites the earlier one.
                                DT.Rows[DT.Rows.Count - 1][k] = TmpDTB.Rows[j][data].ToString();
                                // The merged row is removed so the outer loop does not start
                                // another output row for it, and j-- makes the scan re-examine the
                                // row that moves into this index.
                                TmpDTB.Rows.RemoveAt(j);
                                j--;
                                break;
                            }
                        }
                    }
                }
            }
            return DT;
        }

        #endregion

        /// <summary>
        /// 上传病案首页信息
        /// </summary>
        public void m_mthUpload()
        {
            if (m_objViewer.dgvData.Rows.Count > 0)
            {
                // Clone copies only the schema of the table stored in Tag, so just the checked
                // rows are added below.
                DataTable dt = ((DataTable)m_objViewer.dgvData.Tag).Clone();
                for (int i = 0; i < m_objViewer.dgvData.Rows.Count; i++)
                {
                    // A row counts as selected when its first cell's value reads as "TRUE" in any
                    // letter case; a null value means unchecked.
                    if (m_objViewer.dgvData.Rows[i].Cells[0].Value!=null&&m_objViewer.dgvData.Rows[i].Cells[0].Value.ToString().ToUpper() == "TRUE")
                    {
                        // The table row bound to grid row i is read, so sorting the grid does not
                        // change which record is taken.
                        var drr = ((DataRowView)m_objViewer.dgvData.Rows[i].DataBoundItem).Row;
                        dt.Rows.Add(drr.ItemArray);
                    }
                }

                if (dt.Rows.Count > 0)
                {
                    // The registration id column is dropped before the table is handed to
                    // m_strLeavePatientManage, whose returned text is shown as the result.
                    dt.Columns.Remove("registerid_chr");
                    clsCtl_SZYBController objCtl_SZYBController = new clsCtl_SZYBController();

                    string msg = objCtl_SZYBController.m_strLeavePatientManage(dt);
                    MessageBoxEx.Show(msg, "系统提示", "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                }
                else
                {
                    MessageBoxEx.Show("请选择需要上传的数据!        ", "系统提示", "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                }
            }
            else
            {
                MessageBoxEx.Show("没有数据，无法上传!        ", "系统提示", "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// 医保上传
        /// </summary>
        /// <param name="lstDrr"></param>
        private void uploadToYb(List<DataRow> lstDrr, bool isUpdate)
        {
            // The rows are sent one at a time inside the waiting dialog, and its message shows the
            // running count.
            WaittingUI.WaittingForWork(o =>
            {
                for (int i = 0; i < lstDrr.Count; i++)
                {
                    if (isUpdate)
                    {
                        o.UpdateMessage("共" + lstDrr.Count + "条数据，正在上传第" + (i + 1) + "条");
                        string strUpdata = combinedData(lstDrr[i]);
                        this.m_objViewer.InvokeToForm(() =>
                        {
                            new clsLogText().LogError("病案首页报文：\r\n" + strUpdata);
                        });
                        // The front sheet message is sent with the row's JZJLH value. A positive
                        // result marks the row through m_lngModifyFirstPageUpdate, and any other
                        // result stops the loop, so later rows are not attempted.
                        long li = clsYBPublic_cs.m_lngFun185002(lstDrr[i]["JZJLH"].ToString(), strUpdata);
                        if (li > 0)
                        {
                            clsDcl_YB objYB = new clsDcl_YB();
                            objYB.m_lngModifyFirstPageUpdate(lstDrr[i]["REGISTERID_CHR"].ToString(), lstDrr[i]["JZJLH"].ToString(), isUpdate);
                            // The grid is queried again after each successful row, so the flag
                            // filter reflects the new state.
                            this.m_mthGetMedicalRecordFrontSheetInfo();
                        }
                        else
                        {
                            break;
                        }
                    }
                    else
                    {
                        o.UpdateMessage("共" + lstDrr.Count + "条数据，正在撤销第" + (i + 1) + "条");
                        string strUpdata = combinedData(lstDrr[i]);
                        // Withdrawal sends the same message through m_lngFun185003 and updates the
                        // record with isUpdate false.
                        long li = clsYBPublic_cs.m_lngFun185003(lstDrr[i]["JZJLH"].ToString(), strUpdata);
                        if (li > 0)
                        {
                            clsDcl_YB objYB = new clsDcl_YB();
                            objYB.m_lngModifyFirstPageUpdate(lstDrr[i]["REGISTERID_CHR"].ToString(), lstDrr[i]["JZJLH"].ToString(), isUpdate);
                            this.m_mthGetMedicalRecordFrontSheetInfo();
                        }
                        else
                        {
                            break;
                        }
                    }
                }
            }, null, "请稍候", "系统处理中，请稍候...");
        }

        /// <summary>
        /// 报文信息
        /// </summary>
        /// <returns></returns>
        private string combinedData(DataRow dr)
        {
            string strTemp = string.Empty;
            DataTable dt = dr.Table;

            // The message is a GBK-declared XML document with an hninput root holding one element
            // per column.
            strTemp = "<?xml version=\"1.0\" encoding=\"GBK\" standalone=\"yes\"?><hninput>";
            foreach (DataColumn dc in dt.Columns)
            {
                if (dc.ColumnName.ToUpper() != "REGISTERID_CHR")
                {
                    // Element names are the upper-cased column names. Values go inside CDATA
                    // unescaped, so a table with columns registerid_chr and A01 yields
                    // <hninput><A01><![CDATA[value]]></A01></hninput>.
                    strTemp += "<" + dc.ColumnName.ToUpper() + "><![CDATA[" + dr[dc.ColumnName] + "]]></" + dc.ColumnName.ToUpper() + ">";
                }
            }
            strTemp += "</hninput>";
            return strTemp;
        }

        /// <summary>
        /// 取消上传
        /// </summary>
        public void m_mthCancelUpload()
        {
            if (m_objViewer.dgvData.Rows.Count > 0)
            {
                List<DataRow> lstDrr = new List<DataRow>();
                for (int i = 0; i < m_objViewer.dgvData.Rows.Count; i++)
                {
                    if (m_objViewer.dgvData.Rows[i].Cells[0].Value!=null&&m_objViewer.dgvData.Rows[i].Cells[0].Value.ToString().ToUpper() == "TRUE")
                    {
                        // Rows are taken from each grid row's Tag as a DataRow, whereas
                        // m_mthUpload reads the bound item instead.
                        lstDrr.Add(m_objViewer.dgvData.Rows[i].Tag as DataRow);
                    }
                }

                if (lstDrr.Count > 0)
                {
                    // A login call must return a positive value before any row is withdrawn;
                    // otherwise nothing happens and no message is shown.
                    long ll = clsYBPublic_cs.m_lngUserLoin(null, null, true);
                    if (ll > 0)
                    {
                        uploadToYb(lstDrr, false);
                    }
                }
                else
                {
                    MessageBoxEx.Show("请选择需要上传的数据!        ", "系统提示", "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                }
            }
            else
            {
                MessageBoxEx.Show("没有数据，无法上传!        ", "系统提示", "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// 全选
        /// </summary>
        public void m_mthSelectAll(bool blAll)
        {
            if (m_objViewer.dgvData.Rows.Count > 0)
            {
                for (int i = 0; i < m_objViewer.dgvData.Rows.Count; i++)
                {
                    // The first cell of each row is cast to a check box cell, and the cast throws
                    // if that column is of another type.
                    System.Windows.Forms.DataGridViewCheckBoxCell checkCell = (System.Windows.Forms.DataGridViewCheckBoxCell)this.m_objViewer.dgvData.Rows[i].Cells[0];
                    checkCell.Value = blAll;
                }
            }
            else 
            {
                MessageTip.Show(this.m_objViewer, "没有数据!");
            
            }
                
        }


    }
}
