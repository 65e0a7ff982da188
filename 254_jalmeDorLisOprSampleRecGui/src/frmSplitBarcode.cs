/*
 * Lets the user split the test request items (申请单元) of one barcode into groups by dragging rows
 * between grids. The left grid is tied to the controller's m_dtAppUnit table, and each press of 拆分
 * stacks a new 100-pixel-high grid in m_plnSplit. Dragging a row works as a move. MouseDown starts
 * a drag carrying a clsDataGridView with the item's name and ID. DragOver on whichever grid is
 * under the cursor removes the row with that ID. DragDrop on the target adds it unless that ID is
 * already there. Query, generate and print are handed to clsCtl_SplitBarcode, which receives this
 * form through Set_GUI_Apperance.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Base.Gui;

namespace jalmeDor.Lis.Opr.SampleRec.Gui
{
    //样本拆分
    public partial class frmSplitBarcode : frmMDI_Child_Base
    {
        /// <summary>
        /// Set in CreateController; every button handler and the left-grid drag handlers go through
        /// it, including its m_dtAppUnit table.
        /// </summary>
        private clsCtl_SplitBarcode m_objController;
        #region 初始化
        public override void CreateController()
        {
            this.m_objController = new clsCtl_SplitBarcode();
            // Hands the form to the controller, which can then reach the internal fields
            // m_txtBarcode, m_dgAppUnit, m_plnSplit and m_btnPrint.
            m_objController.Set_GUI_Apperance(this);
            base.objController = this.m_objController;
        }
        //动态生成DataGridView的name编号
        private List<int> m_lst = new List<int>();
        public frmSplitBarcode()
        {
            this.InitializeComponent();            
            // Seeds the numbering list so that the first split grid can read m_lst[Count - 1].
            m_lst.Add(1);
        }
        #endregion

        #region 控件

        #region DataGirdView
        /// <summary>
        /// 新生成一个DataGridView
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_btnSplit_Click(object sender, EventArgs e)
        {
            //DataGridView生成
            DataGridView dg = new DataGridView();
            // The name comes from the last entry of m_lst. With the list reset to [1] by the
            // constructor or m_btnSure_Click, this gives "dg1".
            dg.Name = "dg" + m_lst[m_lst.Count - 1].ToString();
            dg.BackgroundColor = Color.White;
            // Users cannot edit cells, but DDragDrop can still fill rows through Rows.Add and
            // Cell.Value.
            dg.ReadOnly = true;
            dg.AllowUserToResizeRows = false;
            dg.AllowUserToAddRows = false;
            dg.RowHeadersVisible = false; 
            //设置可拖
            dg.AllowDrop = true;
            //动态添加多个列
            DataGridViewTextBoxColumn n = new DataGridViewTextBoxColumn();               
            // Column names carry the grid's name as a prefix, so the handlers for these grids read
            // cells by index: 0 for the name and 1 for the ID.
            n.Name = dg.Name + "AppUnitName";         
            n.HeaderText = "申请单元名称";
            n.Width = 200;
            dg.Columns.Add(n);
            
            DataGridViewTextBoxColumn i = new DataGridViewTextBoxColumn();
            i.Name = dg.Name + "AppUnitID";
            i.HeaderText = "申请单元ID";
            i.Width = 200;
            // The hidden ID column is the key that dg_DragOver and DDragDrop compare against.
            i.Visible = false;
            dg.Columns.Add(i);

            //控件添加
            if (m_plnSplit.Controls.Count == 0)
            {
                //改变控件在窗体中的位置
                Point p = m_plnSplit.Parent.PointToScreen(m_plnSplit.Location);
                // The panel's Location is in form coordinates. Converting it to screen coordinates
                // and back into the panel's own client coordinates gives the panel's top-left
                // corner. For example, (315, 0) in the form becomes (0, 0) inside the panel.
                dg.Location = m_plnSplit.PointToClient(p);
                dg.Width = m_plnSplit.Width;
                dg.Height = 100;
                m_plnSplit.Controls.Add(dg);
            }
            else if (m_plnSplit.Controls.Count > 0)
            {             
                //获取当前panel里面最下面的控件
                Control c = this.m_plnSplit.Controls[this.m_plnSplit.Controls.Count - 1];
                //根据控件决定新生成控件的位置
                Point p = c.Location;
                // Each new grid goes directly under the last one added. With height 100, the
                // second grid lands at Y = 100 and the third at Y = 200.
                p.Y += (this.m_plnSplit.Controls[this.m_plnSplit.Controls.Count - 1].Height);                
                dg.Location = p;
                dg.Width = m_plnSplit.Width;
                dg.Height = 100;
                m_plnSplit.Controls.Add(dg);
            }
            //绑定事件
            dg.DragDrop += new DragEventHandler(this.DDragDrop);
            // The split grids share DDragEnter and DDragDrop. Each of them also gets its own
            // MouseDown and DragOver handlers, so it can act as both a drag source and a drop
            // target.
            dg.DragEnter += new DragEventHandler(this.DDragEnter);
            dg.MouseDown += new MouseEventHandler(this.dg_MouseDown);
            dg.DragOver += new DragEventHandler(dg_DragOver);
        }

        /// <summary>
        /// 在拆分刚生成的界面中拖拽删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dg_DragOver(object sender, DragEventArgs e)
        {
            // Fires while a drag passes over a split grid. It also fires over the source grid
            // right after MouseDown, which removes the dragged row and turns the copy into a move.
            // If the item is dropped back on the same grid, DDragDrop adds it again.
            DataGridView dg = sender as DataGridView;
            clsDataGridView obj = e.Data.GetData(typeof(clsDataGridView)) as clsDataGridView;
            if (obj == null)
            {
                return;
            }
            for (int i = 0; i < dg.Rows.Count; i++)
            {                
                // The stored ID is trimmed before comparing. Only the first row with a matching ID
                // is removed, then the handler returns.
                if (dg.Rows[i].Cells[1].Value.ToString().Trim() == obj.m_strAppUnitID)
                {
                    dg.Rows.RemoveAt(dg.Rows[i].Index);                    
                    return;
                }
            }
        }

        /// <summary>
        /// 拆分生成的列表拖拽出其他的列表中
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dg_MouseDown(object sender, MouseEventArgs e)
        {
            DataGridView dg = sender as DataGridView;
            if (e.Button == MouseButtons.Left)
            {
                // HitTest returns a RowIndex below zero for the header or the empty area, so no
                // drag starts there.
                DataGridView.HitTestInfo hit = dg.HitTest(e.X, e.Y);
                if (hit.RowIndex < 0)
                {
                    return;
                }
                else
                {
                    clsDataGridView obj = new clsDataGridView();
                    obj.m_strAppUnitName = dg.Rows[hit.RowIndex].Cells[0].Value.ToString();
                    obj.m_strAppUnitID = dg.Rows[hit.RowIndex].Cells[1].Value.ToString();
                    // DoDragDrop does not return until the drag ends. The payload is a plain
                    // object, which the drop handlers read back with
                    // GetData(typeof(clsDataGridView)).
                    dg.DoDragDrop(obj, DragDropEffects.Copy);
                }
            }
        }
        #endregion

        /// <summary>
        /// 确定按钮切换条码后 清除拆分记录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_btnSure_Click(object sender, EventArgs e)
        {
            //清除之前拆分的记录
            this.m_lst.Clear();
            // Resets the grid numbering to [1] and discards every split grid, so a new barcode
            // starts with an empty split area.
            this.m_lst.Add(1);
            this.m_plnSplit.Controls.Clear();
            
            // The query runs only after the split area has been cleared.
            this.m_objController.m_mthQuery();
        }
        #region m_dgAppUnit列表拖拽

        /// <summary>
        /// m_dgAppunit列表拖拽进其他的列表中
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_dgAppUnit_DragDrop(object sender, DragEventArgs e)
        {           
            // Drops that don't carry a clsDataGridView, such as files or text, are ignored.
            clsDataGridView obj = e.Data.GetData(typeof(clsDataGridView)) as clsDataGridView;
            if (obj == null)
            {
                return;
            }
            if (m_objController.m_dtAppUnit == null)
            {
                return;
            }                      
            // An ID already in the table is not added a second time. The table value is trimmed
            // before comparing.
            foreach (DataRow row in m_objController.m_dtAppUnit.Rows)
            {
                if (row["apply_unit_id_chr"].ToString().Trim() == obj.m_strAppUnitID)
                {
                    return;
                }
            }
            // The row is added to the controller's table rather than to the grid's rows.
            DataRow newRow = m_objController.m_dtAppUnit.NewRow();
            newRow["apply_unit_id_chr"] = obj.m_strAppUnitID;
            newRow["apply_unit_name_vchr"] = obj.m_strAppUnitName;
            m_objController.m_dtAppUnit.Rows.Add(newRow);
            // AcceptChanges marks the new row as Unchanged in the table.
            m_objController.m_dtAppUnit.AcceptChanges();
        }
        /// <summary>
        ///  m_dgAppUnit列表拖拽出其他的列表中
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_dgAppUnit_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // The hit test runs on m_dgAppUnit itself, not on sender.
                DataGridView.HitTestInfo hit = this.m_dgAppUnit.HitTest(e.X, e.Y);
                if (hit.RowIndex < 0)
                {
                    return;
                }
                else
                {
                    clsDataGridView obj = new clsDataGridView();
                    // This grid's cells are read by the designer column names, because its columns
                    // are named colAppUnitName and colAppUnitID.
                    obj.m_strAppUnitName = this.m_dgAppUnit.Rows[hit.RowIndex].Cells["colAppUnitName"].Value.ToString();
                    obj.m_strAppUnitID = this.m_dgAppUnit.Rows[hit.RowIndex].Cells["colAppUnitID"].Value.ToString();
                    m_dgAppUnit.DoDragDrop(obj, DragDropEffects.Copy);
                }
            }
        }
        /// <summary>
        /// 控件允许进入m_dgAppUnit列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_dgAppUnit_DragEnter(object sender, DragEventArgs e)
        {
            // This grid accepts Copy drops from any source; m_dgAppUnit_DragDrop then filters by
            // payload type.
            e.Effect = DragDropEffects.Copy;
        }
        /// <summary>
        /// 在m_dgAppUnit列表中拖拽删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_dgAppUnit_DragOver(object sender, DragEventArgs e)
        {
            clsDataGridView obj = e.Data.GetData(typeof(clsDataGridView)) as clsDataGridView;
            if (obj == null)
            {
                return;
            }
            if (m_objController.m_dtAppUnit == null)
            {
                return;
            }
            for (int i = 0; i < m_objController.m_dtAppUnit.Rows.Count; i++)
            {
                if (m_objController.m_dtAppUnit.Rows[i]["apply_unit_id_chr"].ToString().Trim() == obj.m_strAppUnitID)
                {
                    // Delete only marks an existing row as Deleted, and AcceptChanges then takes
                    // it out of Rows. Without AcceptChanges, later loops that read
                    // row["apply_unit_id_chr"] would hit the deleted row.
                    m_objController.m_dtAppUnit.Rows[i].Delete();
                    m_objController.m_dtAppUnit.AcceptChanges();
                    return;
                }
            }
        }
        #endregion
        #region m_plnSplit控件拖拽
        /// <summary>
        /// 控件允许进入列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DDragEnter(object sender, DragEventArgs e)
        {
            // Shared by every split grid that m_btnSplit_Click creates.
            e.Effect = DragDropEffects.Copy;
        }
        /// <summary>
        /// 拖拽面板
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DDragDrop(object sender, DragEventArgs e)
        {
            clsDataGridView obj = e.Data.GetData(typeof(clsDataGridView)) as clsDataGridView;
            if (obj == null)
            {
                return;
            }
            DataGridView ss = sender as DataGridView;          
            foreach (DataGridViewRow row in ss.Rows)
            {
                // The ID cell is compared without trimming; a match cancels the drop, so one grid
                // never holds the same item twice.
                if (row.Cells[1].Value.ToString() == obj.m_strAppUnitID)
                {
                    return;
                }
            }
            // Rows.Add() appends an empty row and returns its index, and the name and ID cells are
            // then filled in.
            int index = ss.Rows.Add();
            ss.Rows[index].Cells[0].Value = obj.m_strAppUnitName;            
            ss.Rows[index].Cells[1].Value = obj.m_strAppUnitID;            
        }
        #endregion

        #region m_txtBaecode输入条码
        /// <summary>
        /// 按回车输入条码
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_txtBarcode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter in the barcode box behaves like 确定 and passes null sender and args.
                this.m_btnSure_Click(null, null);
            }
        }
        /// <summary>
        /// 生成条码按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_btnGenerate_Click(object sender, EventArgs e)
        {
            m_objController.m_mthSplitBarcode();
        }
        private void frmSplitBarcode_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so these function keys reach the form even when the barcode box or
            // a grid has focus.
            if (e.KeyCode == Keys.F2)
            {
                m_btnSure_Click(null, null);
            }
            else if (e.KeyCode == Keys.F3)
            {
                m_btnSplit_Click(null, null);
            }
            else if (e.KeyCode == Keys.F4)
            {
                m_btnGenerate_Click(null, null);
            }
            else if (e.KeyCode == Keys.F5)
            {
                m_btnPrint_Click(null, null);
            }
        }
        #endregion
        /// <summary>
        /// 打印条码
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_btnPrint_Click(object sender, EventArgs e)
        {
            // Printing is handed entirely to the controller.
            m_objController.m_mthPrintBarcode();
        }
        #endregion       
    }
}
