using jalmeDor;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using jalmeDor.Base.Control;

namespace jalmeDor.Valrilor.ElecHealthCode.Gui
{
    partial class ItemSelection : UserControl
    {


        private IBindingTextBox m_objBindingControl;
        private DataTable m_dtbSource = null;
        private clsColumnsSetting[] m_objColumnsSettings;
        public ItemSelection()
        {
            InitializeComponent();
            this.LostFocus += new EventHandler(ctlItemSelection_LostFocus);
        }
        public ItemSelection(IBindingTextBox p_objBindingControl):this()
        {
            this.m_objBindingControl = p_objBindingControl;
        }

        public void m_mthBindingSource(IBindingTextBox p_objBindingControl, DataTable p_dtbDataSource, clsColumnsSetting[] p_objColumnsSettings)
        {
            m_objBindingControl = p_objBindingControl;
            m_mthBindingSource(p_dtbDataSource, p_objColumnsSettings);
        }
        public void m_mthBindingSource(DataTable p_dtbDataSource, clsColumnsSetting[] p_objColumnsSettings)
        {
            m_dtbSource = p_dtbDataSource;
            m_objColumnsSettings = p_objColumnsSettings;
            if (m_objColumnsSettings != null && m_dtbSource != null)
            {
                m_mthCreatedColumns();
                m_mthAddData();
            }
        }
        bool m_blnIsSetColumns = false;
        private void m_mthCreatedColumns()
        {
            if (m_blnIsSetColumns) return;
            this.m_lsvResult.Columns.Clear();
            if (m_objColumnsSettings.Length > 0)
            {
                foreach (clsColumnsSetting col in m_objColumnsSettings)
                {
                    if(col.IsVisble)
                        this.m_lsvResult.Columns.Add(col.m_strColumnName, col.m_intWidth, col.m_enmHorizontalAlignment);
                }
            }
            else
            {
                this.m_lsvResult.Columns.Add("ID", 0, HorizontalAlignment.Left);
                this.m_lsvResult.Columns.Add("名称", 120, HorizontalAlignment.Center);
            }
            m_blnIsSetColumns = true;
        }

        /// <summary>
        /// 当前输入文本
        /// </summary>
        public string Text
        {
            get { return m_txtSeach.Text; }
        }
        /// <summary>
        /// 显示最大行数，0表示不限制
        /// </summary>
        public int ShowMaxRowCount = 0;
        private void m_mthAddData()
        {
            this.m_lsvResult.Items.Clear();
            if (m_dtbSource.Rows.Count > 0)
            {
                int iIndex = 0;
                foreach (DataRow dr in m_dtbSource.Rows)
                {
                    iIndex++;
                    if (ShowMaxRowCount > 0 && iIndex > ShowMaxRowCount)
                    {
                        break;
                    }
                    ListViewItem lsvItem = this.m_lsvResult.Items.Add("");
                    lsvItem.Name = (m_objColumnsSettings.Length > 0 ? dr[m_objColumnsSettings[0].m_strColumnId] : dr[0]).ToString().Trim();
                    int iColIndex = 0;
                    for (int i = 0; i < m_objColumnsSettings.Length; i++)
                    {
                        if (m_objColumnsSettings[i].IsVisble)
                        {
                            if (iColIndex == 0)
                                lsvItem.Text = dr[m_objColumnsSettings[i].m_strColumnId].ToString().TrimEnd();
                            else
                                lsvItem.SubItems.Add(dr[m_objColumnsSettings[i].m_strColumnId].ToString().TrimEnd());
                            iColIndex++;
                            if (m_objColumnsSettings[i].CanSetDefault)
                            {

                                if (m_objColumnsSettings[i].m_strDefaultValue == dr[m_objColumnsSettings[i].m_strColumnId].ToString())
                                    lsvItem.Selected = true;
                            }
                        }
                    }
                    if (m_lsvResult.Items.Count > 0 && m_lsvResult.SelectedItems.Count == 0)
                    {
                        this.m_lsvResult.Items[0].Selected = true;
                    }
                    lsvItem.Tag = dr;

                }
            }
        }

        public event SearchTextChangedHandler evtSearchTextChanged;
        private void m_txtSeach_TextChanged(object sender, EventArgs e)
        {
            if (evtSearchTextChanged != null)
            {
                evtSearchTextChanged(sender, this.m_txtSeach.Text);
            }
            if (m_objColumnsSettings == null || m_dtbSource == null || m_dtbSource.Columns.Count == 0) return;
            if (this.m_txtSeach.Text.Trim() == string.Empty)
            {
                m_mthAddData();
            }
            else
            {
                string strFilter = this.m_txtSeach.Text.Trim().Replace("%", "[%]");
                strFilter = strFilter.Replace("*", "[*]");
                strFilter = strFilter.Replace("'", "''");

                string strOrFilter = "";
                string strOrder = string.Empty;
                string p_strFilterUnVisible = string.Empty;
                string p_strOrderUnVisible = string.Empty;
                if (m_objColumnsSettings.Length > 0)
                {
                    for (int i = 0; i < m_objColumnsSettings.Length; i++)
                    {
                        if (m_objColumnsSettings[i].m_strColumnId == "deptid_chr")
                            continue;
                        if (m_dtbSource.Columns[m_objColumnsSettings[i].m_strColumnId].DataType != typeof(string)) continue;  //int DataType转成Filter不认，默认只处理字符串
                        if (m_objColumnsSettings[i].IsVisble)
                        {
                            if (m_objColumnsSettings[i].m_intWidth > 0)
                            {
                                strOrFilter = strOrFilter + " or " + m_objColumnsSettings[i].m_strColumnId + " like '%" + strFilter + "%'";
                                strOrder = strOrder + m_objColumnsSettings[i].m_strColumnId + " asc,";
                            }
                            else
                            {
                                p_strFilterUnVisible = p_strFilterUnVisible + " or " + m_objColumnsSettings[i].m_strColumnId + " like '%" + strFilter + "%'";
                                p_strOrderUnVisible = p_strOrderUnVisible + m_objColumnsSettings[i].m_strColumnId + " asc,";
                            }
                        }
                    }
                    strOrFilter += p_strFilterUnVisible;
                    strOrder += p_strOrderUnVisible;
                    if (strOrFilter.StartsWith(" or "))     // 开头多一个" or "
                        strOrFilter = strOrFilter.Remove(0, " or ".Length);
                    if (strOrder.Length > 0)// 结尾多一个","
                    {
                        strOrder = strOrder.Remove(strOrder.Length - 1, 1);
                    }
                }
                try
                {
                    DataRow[] drs = m_dtbSource.Select(strOrFilter, strOrder);


                    m_lsvResult.Items.Clear();
                    if (drs.Length > 0)
                    {
                        int iIndex = 0;
                        foreach (DataRow dr in drs)
                        {
                            iIndex++;
                            if (ShowMaxRowCount > 0 && iIndex > ShowMaxRowCount)
                            {
                                break;
                            }
                            ListViewItem lsvItem = this.m_lsvResult.Items.Add("");
                            lsvItem.Name = (m_objColumnsSettings.Length > 0 ? dr[m_objColumnsSettings[0].m_strColumnId] : dr[0]).ToString().Trim();
                            int iColIndex = 0;
                            for (int i = 0; i < m_objColumnsSettings.Length; i++)
                            {
                                if (m_objColumnsSettings[i].IsVisble)
                                {
                                    if (iColIndex == 0)
                                        lsvItem.Text = dr[m_objColumnsSettings[i].m_strColumnId].ToString().Trim();
                                    else
                                        lsvItem.SubItems.Add(dr[m_objColumnsSettings[i].m_strColumnId].ToString().Trim());
                                    iColIndex++;
                                    if (m_objColumnsSettings[i].CanSetDefault)
                                    {

                                        if (m_objColumnsSettings[i].m_strDefaultValue == dr[m_objColumnsSettings[i].m_strColumnId].ToString())
                                            lsvItem.Selected = true;
                                    }
                                }
                            }
                            lsvItem.Tag = dr;

                        }
                        if (m_lsvResult.Items.Count > 0 && m_lsvResult.SelectedItems.Count == 0)
                        {
                            this.m_lsvResult.Items[0].Selected = true;
                        }
                    }
                }
                catch
                {
                }
            }
        }

        private void m_lsvResult_DoubleClick(object sender, EventArgs e)
        {
            if (m_lsvResult.SelectedItems.Count > 0 && m_objBindingControl != null)
            {
                m_mthSelectResult(m_lsvResult.SelectedItems[0]);
                m_objBindingControl.m_mthFocusNextControl();
                this.Visible = false;
            }
        }

        private void m_mthSelectResult(ListViewItem p_lsvItem)
        {
            ListViewItem lstItemTmp = m_objBindingControl.m_objTag as ListViewItem;
            ListViewItem lstItemNew = (ListViewItem)p_lsvItem;
            m_objBindingControl.m_objTag = lstItemNew;
            m_objBindingControl.m_strText = m_strItemText(lstItemNew);
            m_objBindingControl.m_strTextID = m_strItemTextID(lstItemNew);
            
            if (evtItemSelectedChanged != null)
            {
                clsItemDataEventArg itemDataArg = new clsItemDataEventArg();
                evtItemSelectedChanged(this, itemDataArg);
                if (itemDataArg.Cancel)
                {
                    m_objBindingControl.m_objTag = lstItemTmp;
                    if (lstItemTmp != null)
                    {
                        m_objBindingControl.m_strText = m_strItemText(lstItemTmp);
                        m_objBindingControl.m_strTextID = m_strItemTextID(lstItemTmp);
                    }
                }
            }
        }
        public event ItemSelectedEventHandler evtItemSelectedChanged;
        private string m_strItemText(ListViewItem p_lsvItem)
        {
            string strReturn = string.Empty;
            if (p_lsvItem != null)
            {
                if (string.IsNullOrEmpty(m_objBindingControl.DisplayMember))
                {
                    strReturn = p_lsvItem.Text;
                }
                else
                {
                    DataRow dr = p_lsvItem.Tag as DataRow;
                    if (dr != null)
                    {
                        try
                        {
                            strReturn = dr[m_objBindingControl.DisplayMember].ToString();
                        }
                        catch (Exception ex)
                        {
                            strReturn = p_lsvItem.Text;
                        }
                    }
                }
            }
            return strReturn;
        }

        public string strValueMember = string.Empty;
        private string m_strItemTextID(ListViewItem p_lsvItem)
        {
            string strReturn = string.Empty;
            if (p_lsvItem != null)
            {
                if (string.IsNullOrEmpty(strValueMember))
                {
                    strReturn = p_lsvItem.Name;
                }
                else
                {
                    DataRow dr = p_lsvItem.Tag as DataRow;
                    if (dr != null)
                    {
                        try
                        {
                            strReturn = dr[strValueMember].ToString();
                        }
                        catch (Exception ex)
                        {
                            strReturn = p_lsvItem.Name;
                        }
                    }
                }
            }
            return strReturn;
        }
        internal ListViewItem m_objGetItem(int p_intIndex)
        {
            if (m_lsvResult.Items.Count > 0 && m_lsvResult.Items.Count > p_intIndex)
                return this.m_lsvResult.Items[p_intIndex];
            return null;
        }
        internal ListViewItem GetFirstSelectItem
        {
            get
            {
                if (m_lsvResult.SelectedItems.Count > 0)
                    return m_lsvResult.SelectedItems[0];
                else
                    return null;
            }
        }
        internal void m_mthSelectItem(int p_intIndex)
        {
            if (m_lsvResult.Items.Count > 0 && m_lsvResult.Items.Count > p_intIndex)
            {
                this.m_lsvResult.Items[p_intIndex].Selected = true;
                m_mthSelectResult(this.m_lsvResult.Items[p_intIndex]);
            }
        }
        internal void m_mthSelectItem(string p_strFindId)
        {
            if (this.m_lsvResult.Items.Count > 0)
            {
                ListViewItem[] lsvItems = m_lsvResult.Items.Find(p_strFindId, true);
                if (lsvItems.Length > 0)
                {
                    lsvItems[0].Selected = true;
                    m_mthSelectResult(lsvItems[0]);
                }
            }
        }

        internal DataRow m_objGetSelectedRow(string p_strFindId,string p_strColumnName)
        {
            if (m_dtbSource == null || string.IsNullOrEmpty(p_strColumnName)) return null;
            DataRow[] drs = this.m_dtbSource.Select(p_strColumnName + " = '" + (p_strFindId ?? string.Empty).Replace("'", "''") + "'");
            if (drs.Length > 0) return drs[0];
            return null;
        }

        private void ctlItemSelection_LostFocus(object sender, EventArgs e)
        {
            if(this.Visible)  this.Visible = false;
        }
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Escape)
            {
                this.Visible = false;
            }
        }
        private void m_txtSeach_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                this.m_lsvResult.Focus();
                if(this.m_lsvResult.Items.Count>0)     
                    this.m_lsvResult.Items[0].Selected = true;
            }
            else if (e.KeyCode == Keys.Return)
            {
                if (m_lsvResult.SelectedItems.Count > 0)
                {
                    m_lsvResult_DoubleClick(m_lsvResult, null);
                }
            }
        }

        private void m_lsvResult_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                m_lsvResult_DoubleClick(null, EventArgs.Empty);
            }
            else if (e.KeyCode == Keys.Up)
            {
                if (this.m_lsvResult.SelectedIndices.Contains(0))
                    this.m_txtSeach.Focus();
            }
        }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            if (m_objColumnsSettings != null && m_dtbSource != null && m_lsvResult.Items.Count == 0)
            {
                m_mthAddData();
            }
            this.m_txtSeach.Focus();
        }

        private void label3_DoubleClick(object sender, EventArgs e)
        {
            if (this.Visible) this.Visible = false;
        }

        internal bool IsSelected
        {
            get { return m_txtSeach.Focused || m_lsvResult.Focused; }
        }

        internal bool IsEmpty
        {
            get { return m_dtbSource == null || m_dtbSource.Rows.Count == 0; }
        }
        #region 释放缓存
        internal void m_mthClear()
        {
            if (m_dtbSource != null)
            {
                m_dtbSource.Clear();
                m_dtbSource.Dispose();
                m_dtbSource = null;
            }
        }
        #endregion
        #region 功能函数
        internal void m_mthSetSearchText(string p_strText)
        {
            m_txtSeach.Text = p_strText;
        }
        #endregion

        private void ctlItemSelection_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible && !string.IsNullOrEmpty(m_txtSeach.Text))
            {
                m_txtSeach.SelectAll();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
                m_objBindingControl = null;
                if (m_dtbSource != null)
                {
                    m_dtbSource.Clear();
                    m_dtbSource.Dispose();
                    m_dtbSource = null;
                }
                evtItemSelectedChanged = null;
                m_objBindingControl = null;
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ItemSelection));
            this.m_txtSeach = new System.Windows.Forms.TextBox();
            this.m_lsvResult = new System.Windows.Forms.ListView();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // m_txtSeach
            // 
            this.m_txtSeach.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_txtSeach.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtSeach.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtSeach.Location = new System.Drawing.Point(35, 5);
            this.m_txtSeach.Name = "m_txtSeach";
            this.m_txtSeach.Size = new System.Drawing.Size(278, 25);
            this.m_txtSeach.TabIndex = 1;
            this.m_txtSeach.TextChanged += new System.EventHandler(this.m_txtSeach_TextChanged);
            this.m_txtSeach.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtSeach_KeyDown);
            // 
            // m_lsvResult
            // 
            this.m_lsvResult.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.m_lsvResult.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_lsvResult.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_lsvResult.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_lsvResult.FullRowSelect = true;
            this.m_lsvResult.GridLines = true;
            this.m_lsvResult.HideSelection = false;
            this.m_lsvResult.Location = new System.Drawing.Point(3, 33);
            this.m_lsvResult.MultiSelect = false;
            this.m_lsvResult.Name = "m_lsvResult";
            this.m_lsvResult.ShowGroups = false;
            this.m_lsvResult.Size = new System.Drawing.Size(312, 142);
            this.m_lsvResult.TabIndex = 2;
            this.m_lsvResult.UseCompatibleStateImageBehavior = false;
            this.m_lsvResult.View = System.Windows.Forms.View.Details;
            this.m_lsvResult.DoubleClick += new System.EventHandler(this.m_lsvResult_DoubleClick);
            this.m_lsvResult.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_lsvResult_KeyDown);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox1.BackgroundImage")));
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox1.Location = new System.Drawing.Point(2, 1);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(32, 32);
            this.pictureBox1.TabIndex = 3;
            this.pictureBox1.TabStop = false;
            // 
            // ctlItemSelection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.m_lsvResult);
            this.Controls.Add(this.m_txtSeach);
            this.Font = new System.Drawing.Font("宋体", 10.5F);
            this.Name = "ctlItemSelection";
            this.Size = new System.Drawing.Size(318, 178);
            this.VisibleChanged += new System.EventHandler(this.ctlItemSelection_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.ComponentModel.IContainer components = null;

        private TextBox m_txtSeach;
        private ListView m_lsvResult;
        private PictureBox pictureBox1;
        #endregion


    

    }
}
