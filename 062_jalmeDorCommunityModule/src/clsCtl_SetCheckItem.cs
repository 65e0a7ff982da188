/*
 * Keeps a check scheme's list of check items in step across three places: a checkable ListView of
 * every item, a DataTable of the scheme's items bound to the detail grid, and the server. The item
 * list is loaded and shown first. Fetching a scheme's rows then ticks the matching list entries.
 * Adds and removes change only the in-memory table and a queue of server ids to delete, until
 * m_mthSave sends deletes, then inserts, then updates. Set_GUI_Apperance must run before any
 * method that reaches the view, because m_objView is set only there.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;


using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.CommunitySystemVO;

namespace jalmeDor.CommunityModule
{
    internal class clsCtl_SetCheckItem:clsController_Base
    {
        #region 变量声明

        /// <summary>
        /// Set by Set_GUI_Apperance; any method that reads view controls or flags before then hits
        /// a null reference.
        /// </summary>
        private frmSetCheckItem m_objView;
        private clsDcl_SetCheckItem m_objDomain;
        /// <summary>
        /// Full catalogue of check items shown in the list; stays null until the first non-empty
        /// load.
        /// </summary>
        internal List<clsPECheckItem_VO> m_lstItem;
        /// <summary>
        /// The scheme's items, bound to the detail grid. Rows loaded from the server are accepted,
        /// so only later edits have a pending state for m_mthSave to send.
        /// </summary>
        internal DataTable m_dtSchemeItem;
        /// <summary>
        /// Server sequence ids of saved rows removed by m_mthDelDefault, sent as one delete batch
        /// by m_mthSave and cleared only when that batch succeeds.
        /// </summary>
        internal List<long> m_lstDelSeqid;
        #endregion

        #region 重写函数
        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The direct cast throws InvalidCastException if the form is of any other type.
            m_objView = (frmSetCheckItem)frmMDI_Child_Base_in;
        }
        #endregion
        #region 函数
        /// <summary>
        /// The table and the item list start null; m_mthAddNewDefault builds the table's columns
        /// itself if nothing was loaded.
        /// </summary>
        public clsCtl_SetCheckItem()
        {
            m_objDomain = new clsDcl_SetCheckItem();
            m_dtSchemeItem = null;
            m_lstItem = null;
        }
        internal void m_mthGetCheckItem()
        {

            clsPECheckItem_VO[] objItemArr;
            // A result above zero counts as success; an empty array then leaves the current list
            // and view as they were.
            if (this.m_objDomain.m_lngGetCheckItem(out objItemArr) > 0)
            {
                if (objItemArr.Length != 0)
                {
                    if (this.m_lstItem == null)
                        this.m_lstItem = new List<clsPECheckItem_VO>();
                    // Clearing before AddRange makes a reload replace the catalogue instead of
                    // appending duplicates.
                    this.m_lstItem.Clear();
                    this.m_lstItem.AddRange(objItemArr);
                    this.m_mthShowCheckItem(this.m_objView.m_lsvCheckItem,this.m_lstItem);
                }
            }else
            {
                System.Windows.Forms.MessageBox.Show("获取体检项目失败", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }
        internal void m_mthShowCheckItem(ListView p_ListView,List<clsPECheckItem_VO> p_objList)
        {
            try
            {
                if (p_ListView == null)
                    return;
                // BeginUpdate stops repainting while the items are cleared and rebuilt; the
                // finally block ends it whichever way the method exits.
                p_ListView.BeginUpdate();
                p_ListView.Items.Clear();
                if (p_objList == null || p_objList.Count <= 0)
                {
                    p_ListView.EndUpdate();
                    return;
                }
                clsPECheckItem_VO objVO;
                ListViewItem[] objItems = new ListViewItem[p_objList.Count];
                for (int i = 0; i < p_objList.Count; i++)
                {
                    objVO = p_objList[i];
                    objItems[i] = new ListViewItem(new String[] { objVO.m_strItemName_vchr, objVO.m_strItemRemark_vchr});
                    // Name carries the item id so m_mthSetChecked can find the entry with
                    // Items.Find by key; Tag keeps the whole VO.
                    objItems[i].Name = objVO.m_strItemId_vchr;
                    objItems[i].Tag = objVO;
                }
                // The prebuilt array goes in through one AddRange call rather than one Add per
                // item.
                p_ListView.Items.AddRange(objItems);
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            finally
            {
                p_ListView.EndUpdate();
            }
        }

       internal void m_mthGetSchemeItem(string p_strSchemeId)
       {

           // On success the out table replaces any earlier one, including rows that were added but
           // not saved.
           if (m_objDomain.m_lngGetSchemeCheckItem(p_strSchemeId, out m_dtSchemeItem) > 0)
           {
               // The list ticks are set from the new rows before AcceptChanges; AcceptChanges then
               // marks the loaded rows unchanged so m_mthSave does not resend them.
               m_mthSetChecked(m_objView.m_lsvCheckItem);
               m_dtSchemeItem.AcceptChanges();
               m_objView.m_dgvDetail.DataSource = m_dtSchemeItem;
           }
           else
           {
               System.Windows.Forms.MessageBox.Show("获取计划体检项目失败", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
           }
       }

       internal void m_mthAddNewDefault(long p_lngSeqId,string p_strSchemeId, string p_strItemId,string p_strItemName)
       {
           // Runs only when no scheme was loaded: it builds the column names that the other
           // methods read, so later Select calls and reads by column name work.
           if (m_dtSchemeItem == null)
           {
               m_dtSchemeItem = new DataTable();
               DataColumn[] cols = new DataColumn[] 
               {
                   new DataColumn("seqid_int",typeof(long)),
                   new DataColumn("checkschemeid_chr",typeof(String)),
                   new DataColumn("itemid_int",typeof(String)),
                   new DataColumn("status_int",typeof(int)),
                   new DataColumn("printorder_int",typeof(int)),
                   new DataColumn("itemname_vchr",typeof(String)),
                };
               m_dtSchemeItem.Columns.AddRange(cols);
           }
           DataRow objRow = m_dtSchemeItem.NewRow();
           objRow["seqid_int"] = p_lngSeqId;
           objRow["checkschemeid_chr"] = p_strSchemeId;
           objRow["itemid_int"] = p_strItemId;
           // status_int is 1 for every row added here.
           objRow["status_int"] = 1;
           // Order follows the row count: with three rows, the new row gets 4.
           objRow["printorder_int"] = m_dtSchemeItem.Rows.Count+1;
           objRow["itemname_vchr"] = p_strItemName;
           m_dtSchemeItem.Rows.Add(objRow);
       }

       internal void m_mthDelDefault(string p_strItemId)
       {
           // Expects exactly one row for the item; no match or several matches leaves the table
           // and the queue unchanged.
           DataRow[] objRowArr = m_dtSchemeItem.Select("itemid_int = " + p_strItemId); ;
           if (objRowArr != null && objRowArr.Length == 1)
           {
               // Later rows move up first: removing order 2 from orders 1 to 4 turns 3 and 4 into
               // 2 and 3.
               m_mthChangePrintOrder(Convert.ToInt32(objRowArr[0]["printorder_int"]), m_objView.m_dgvDetail);
               long lngSeqId = Convert.ToInt64(objRowArr[0]["seqid_int"].ToString());
               // A seqid of -1 marks a row never saved, so dropping it locally is enough; a
               // positive id is a server row, so its id is queued for deletion at save time.
               if (lngSeqId == -1)
               {
                   objRowArr[0].Delete();
               }
               else if (lngSeqId > 0)
               {
                   if (m_lstDelSeqid == null)
                       m_lstDelSeqid = new List<long>();
                   m_lstDelSeqid.Add(lngSeqId);
                   objRowArr[0].Delete();
               }
           }
       }

       /// <summary>
       /// Lowers by one every print order greater than p_intOrder, reading and writing the grid's
       /// m_colDePrintOrder cells rather than the table; the row holding p_intOrder itself keeps
       /// its value.
       /// </summary>
       internal void m_mthChangePrintOrder(int p_intOrder, DataGridView m_dgv)
       {
           if (m_dgv == null || m_dgv.Rows.Count <= 0)
               return;
           int intOrder = 0;
           for (int i = 0; i < m_dgv.Rows.Count; i++)
           {
               // Convert.ToInt32 turns a null value into 0, which is never greater than a positive
               // order.
               intOrder = Convert.ToInt32(m_dgv.Rows[i].Cells["m_colDePrintOrder"].Value);
               if (intOrder > p_intOrder)
               {
                   m_dgv.Rows[i].Cells["m_colDePrintOrder"].Value = intOrder - 1;
               }
           }
       }
       internal void m_mthSetUnChecked(ListView p_lsv)
       {
           if (p_lsv == null || p_lsv.Items.Count <= 0)
               return;
           // m_blnIsIgnoreCheckChangeed is true only while these ticks are cleared in code, and is
           // set back to false afterward.
           m_objView.m_blnIsIgnoreCheckChangeed = true;
           for (int i = 0; i < p_lsv.Items.Count; i++)
           {
               p_lsv.Items[i].Checked = false;
           }
           m_objView.m_blnIsIgnoreCheckChangeed = false;
       }
       internal void m_mthSetChecked(ListView p_lsv)
       {
           if (p_lsv == null || p_lsv.Items.Count <= 0)
               return;
           // Clearing every tick first makes items no longer in the scheme lose theirs; the flag
           // is raised again because m_mthSetUnChecked lowers it on return.
           this.m_mthSetUnChecked(p_lsv);
           m_objView.m_blnIsIgnoreCheckChangeed = true;
           if (m_dtSchemeItem != null && m_dtSchemeItem.Rows.Count > 0)
           {               
               ListViewItem[] objLsvArr = null;
               string strItemId = null;
               for (int i = 0; i < m_dtSchemeItem.Rows.Count; i++)
               {
                   strItemId = m_dtSchemeItem.Rows[i]["itemid_int"].ToString();
                   // Find with false matches on the item Name only, which m_mthShowCheckItem set
                   // to the item id; an id with no list entry is skipped.
                   objLsvArr = p_lsv.Items.Find(strItemId,false);
                   if (objLsvArr != null && objLsvArr.Length == 1)
                   {
                       objLsvArr[0].Checked = true;
                   }
               }
           }
           m_objView.m_blnIsIgnoreCheckChangeed = false;
       }

       /// <summary>
       /// Saves in a fixed order: queued deletes, then added rows, then modified rows. It stops at
       /// the first failure. Steps already done are not undone here, and rows not yet saved keep
       /// their pending changes for a retry.
       /// </summary>
       internal void m_mthSave()
       {
           // An empty table is refused, so a scheme is never saved with no items.
           if (m_dtSchemeItem == null || m_dtSchemeItem.Rows.Count <= 0)
           {
               System.Windows.Forms.MessageBox.Show("体检内容不能空！","提示");
           }
           else
           {
               if (m_lstDelSeqid != null && m_lstDelSeqid.Count > 0)
               {
                   // m_lstDelSeqid is cleared only after the batch succeeds, so a failed save
                   // resends the same ids next time.
                   if (!(m_objDomain.m_lngDelSchemeCheckItemByArr(m_lstDelSeqid.ToArray()) > 0))
                   {
                       MessageBox.Show("保存失败！");
                       return;
                   }
                   else
                   {
                       m_lstDelSeqid.Clear();
                   }
               }
               // GetChanges returns a copy; values are read from it, but seqid_int is written back
               // to the live rows below.
               DataTable adtb = m_dtSchemeItem.GetChanges(DataRowState.Added);
               if (adtb != null && adtb.Rows.Count > 0)
               {                   
                   clsCheckSchemeItem_VO[] objRecordArr = new clsCheckSchemeItem_VO[adtb.Rows.Count];
                   clsCheckSchemeItem_VO objRecord = null;
                   DataRow objRow = null;
                   for (int i = 0; i < objRecordArr.Length; i++)
                   {
                       objRow = adtb.Rows[i];
                       objRecord = new clsCheckSchemeItem_VO();
                       // The scheme id comes from the view, not from the row's checkschemeid_chr
                       // column.
                       objRecord.m_strCheckSchemeId_chr = m_objView.m_strCheckSchemeId;
                       // itemid_int is held as a string in the table and parsed to an int here.
                       objRecord.m_intItemId_int = Convert.ToInt32(objRow["itemid_int"].ToString());
                       objRecord.m_intPrintOrder_int = Convert.ToInt32(objRow["printorder_int"]);
                       objRecordArr[i] = objRecord;
                   }
                   long[] lngSeqIdArr = null;
                   if (!(m_objDomain.m_lngSaveSchemeCheckItemByArr(objRecordArr,out lngSeqIdArr) > 0))
                   {
                       MessageBox.Show("保存失败！");
                       return;
                   }
                   else if (lngSeqIdArr != null && lngSeqIdArr.Length > 0)
                   {
                       int intIndex = 0;
                       // Returned ids go, in table order, to rows still in the Added state,
                       // pairing them by position with the records built from the copy: the first
                       // added row gets the first id, and so on; rows beyond the array keep their
                       // old seqid.
                       foreach (DataRow objAddedRow in m_dtSchemeItem.Rows)
                       {
                           if (objAddedRow.RowState == DataRowState.Added && intIndex < lngSeqIdArr.Length)
                           {
                               objAddedRow["seqid_int"] = lngSeqIdArr[intIndex++];
                           }
                       }
                   }
                   // Accepting the inserted rows now means a later failure in the update step does
                   // not insert them a second time on retry.
                   foreach (DataRow objInsertedRow in m_dtSchemeItem.Select("", "", DataViewRowState.Added))
                   {
                       objInsertedRow.AcceptChanges();
                   }
               }
               adtb = m_dtSchemeItem.GetChanges(DataRowState.Modified);
               if (adtb != null && adtb.Rows.Count > 0)
               {
                   clsCheckSchemeItem_VO[] objRecordArr = new clsCheckSchemeItem_VO[adtb.Rows.Count];
                   clsCheckSchemeItem_VO objRecord = null;
                   DataRow objRow = null;
                   for (int i = 0; i < objRecordArr.Length; i++)
                   {
                       objRow = adtb.Rows[i];
                       objRecord = new clsCheckSchemeItem_VO();
                       objRecord.m_strCheckSchemeId_chr = m_objView.m_strCheckSchemeId;
                       objRecord.m_intItemId_int = Convert.ToInt32(objRow["itemid_int"].ToString());
                       objRecord.m_intPrintOrder_int = Convert.ToInt32(objRow["printorder_int"]);
                       // Updates carry seqid_int so each record names an existing server row.
                       objRecord.m_lngSeqId = Convert.ToInt64(objRow["seqid_int"]);
                       objRecordArr[i] = objRecord;
                   }                   
                   if (!(m_objDomain.m_lngUpdateSchemeCheckItemByArr(objRecordArr) > 0))
                   {
                       MessageBox.Show("保存失败！");
                       return;
                   }
               }
               // AcceptChanges also drops rows deleted by m_mthDelDefault; the grid is then
               // rebound and the list re-ticked from the saved rows.
               m_dtSchemeItem.AcceptChanges();
               m_objView.m_dgvDetail.DataSource = m_dtSchemeItem;
               m_mthSetChecked(m_objView.m_lsvCheckItem);
               MessageBox.Show("保存成功！");
           }
       }
        #endregion


    }
}
