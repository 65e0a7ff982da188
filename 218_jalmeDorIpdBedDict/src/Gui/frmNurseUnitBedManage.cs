/*
 * This is a WinForms MDI child form for managing beds by nursing unit. The user presses Enter in
 * the area box, and the controller call m_mthLoadAreaID fills lsvAreaInfo, which the form reads
 * right after that call. Picking an entry loads that unit's beds and its department list through
 * the controller, and then a department choice filters the table m_dtbReulst back into the bed
 * grid. Each grid action (add, modify, delete, the health-insurance upload and stop) casts
 * objController to clsCtlNurseUnitBedManage, while printing copies the grid rows into a DataWindow
 * store.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Control;
using jalmeDor.Ipd.ValueObject;
using Sybase.DataWindow;

namespace jalmeDor.Ipd.Bed.Dict.Gui
{
	public class frmNurseUnitBedManage : frmMDI_Child_Base
	{
		internal ColumnHeader ColumnNum;
		private ColumnHeader ColumnName;
		internal ListView lsvAreaInfo;
		/// <summary>
		/// This form only reads this table. Each department choice wraps it in a new DataView, so
		/// it must hold the unfiltered bed rows that the grid is rebuilt from.
		/// </summary>
		internal DataTable m_dtbReulst;//改变数据集合
		private System.ComponentModel.IContainer components;
		private Label m_lblArea;
		#region 控件声明
		private UCButtonEx m_cmdAdd;
		private UCButtonEx m_cmdModify;
		private UCButtonEx m_cmdDelete;
		private UCButtonEx m_cmdExit;
		private UCPanelEx groupBox1;
		#endregion
		internal UCDataGridViewEx m_dgvBedList;
		internal jalmeDor.Base.Control.UCTextBoxEx m_txtArea;
		internal UCDataGridViewEx m_dgvAttach;
		private DataGridViewTextBoxColumn ITEMNAME_VCHR;
		private DataGridViewCheckBoxColumn CHARGEFLAG_INT;
		private UCButtonEx m_cmdPrint;
		private DataStore m_dsPrint;
		private Label label1;
		private Label label2;
		private Label m_lblDept;
		internal UCComboBoxEx m_cboDept;
		private UCButtonEx btnYBStop;
		private UCButtonEx btnYBNew;
		internal Label m_LblChkSelect;
		private DataGridViewTextBoxColumn BEDID_CHR;
		private DataGridViewTextBoxColumn DEPTNAME_VCHR;
		private DataGridViewTextBoxColumn DefaultDept;
		private DataGridViewTextBoxColumn CODE_CHR;
		private DataGridViewTextBoxColumn SEX;
		private DataGridViewTextBoxColumn CHARGEITEMID_CHR;
        private DataGridViewTextBoxColumn AIRCHARGEITEMID_CHR;
        private DataGridViewTextBoxColumn AIRCHARGEFLG;
		private DataGridViewTextBoxColumn CATEGORY;
		private DataGridViewTextBoxColumn STATUS_INT;
		private DataGridViewTextBoxColumn DefaultDeptID;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel3;
		private Panel panel2;
		public frmNurseUnitBedManage()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
            // The pop-up list is built in code rather than by the designer. Its handlers are wired
            // once here, so repeated Enter presses in m_txtArea never attach them twice.
            lsvAreaInfo = new ListView();

            lsvAreaInfo.Font = new Font ("微软雅黑",9.75F);
            lsvAreaInfo.DoubleClick += new EventHandler(lsvAreaInfo_DoubleClick);
            lsvAreaInfo.KeyDown += new KeyEventHandler(lsvAreaInfo_KeyDown);
            lsvAreaInfo.Leave += new EventHandler(lsvAreaInfo_Leave);
		}

		#region WinForms 窗体设计器生成的代码
		/// <summary>
		/// Every handler below casts objController to clsCtlNurseUnitBedManage, so a controller of
		/// any other type would make those casts throw.
		/// </summary>
		public override void CreateController()
		{
			this.objController = new clsCtlNurseUnitBedManage();
			this.objController.Set_GUI_Apperance(this);
		}

		private void frmBedManage_Load(object sender, System.EventArgs e)
		{
            // The health-insurance buttons appear only when system parameter "1000" for this
            // hjalriria is "021". Otherwise the select-all label is hidden as well.
            if (jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysParameterValue("1000", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "021")
            {
                this.btnYBNew.Visible = true;
                this.btnYBStop.Visible = true;
            }
            else
            {
                m_LblChkSelect.Visible = false;            
            }
		}

		private void m_txtArea_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == System.Windows.Forms.Keys.Return)
			{
                // The columns are cleared and recreated on each Enter press, so repeated lookups
                // leave exactly two columns: the number and the nursing-unit name.
                lsvAreaInfo.Columns.Clear();
                this.ColumnNum = new System.Windows.Forms.ColumnHeader();
                ColumnNum.Text = "编号";
                ColumnNum.Width = 50;
                this.ColumnName = new System.Windows.Forms.ColumnHeader();
                ColumnName.Text = "护理单元名称";
                ColumnName.Width = 140;
                lsvAreaInfo.Size = new System.Drawing.Size(220, 200);
                lsvAreaInfo.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.ColumnNum, this.ColumnName });
                lsvAreaInfo.View = System.Windows.Forms.View.Details;
                lsvAreaInfo.FullRowSelect = true;
                lsvAreaInfo.GridLines = true;
                ((clsCtlNurseUnitBedManage)(objController)).m_mthLoadAreaID();
                // With no entries nothing is shown. With exactly one entry, its name (SubItems[1])
                // and department ID go straight into the text box and its Tag without opening the
                // pop-up, and no beds are loaded in this branch.
                if (lsvAreaInfo.Items.Count < 1)
                    return;
                else if (lsvAreaInfo.Items.Count == 1)
                {
                    lsvAreaInfo.Items[0].Selected = true;
                    m_txtArea.Text = lsvAreaInfo.Items[0].SubItems[1].Text;
                    m_txtArea.Tag = ((clsT_BSE_DEPTDESC_VO)(lsvAreaInfo.Items[0].Tag)).m_strDEPTID_CHR;
                    return;
                }

                // With two or more entries, the list is placed just below the toolbar. The first
                // row is preselected so that a plain Enter picks it, and focus moves there so keys
                // reach lsvAreaInfo_KeyDown.
                this.Controls.Add(lsvAreaInfo);
                lsvAreaInfo.Location = new System.Drawing.Point(90, 51);
                lsvAreaInfo.Items[0].Selected = true;
                lsvAreaInfo.Show();
                lsvAreaInfo.BringToFront();
                lsvAreaInfo.Focus();
			}
		}

		private void lsvAreaInfo_DoubleClick(object sender, EventArgs e)
		{
			// The wait cursor is set before the selection check and is set back to Default at the
			// end of the selected-item branch.
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

			if(lsvAreaInfo.SelectedItems.Count > 0)
			{
				m_txtArea.Text = lsvAreaInfo.SelectedItems[0].SubItems[1].Text;
				if(lsvAreaInfo.SelectedItems[0].Index == 0)
				{
					// Row 0 of the list is the whole-hjalriria entry; its Tag is not read, and "%"
					// is stored instead to mark all nursing units.
					m_txtArea.Tag = "%";
					((clsCtlNurseUnitBedManage)(objController)).m_mthGetAllBeds();
				}
				else
				{
					// For a real nursing unit, the Tag holds its department ID. The department
					// combo is emptied before the controller refills it for this unit, so entries
					// from the previous unit don't stay behind.
					string strAreaId = ((clsT_BSE_DEPTDESC_VO)(lsvAreaInfo.SelectedItems[0].Tag)).m_strDEPTID_CHR;
					m_txtArea.Tag = strAreaId;
					((clsCtlNurseUnitBedManage)(objController)).m_mthGetBedsByAreaId(strAreaId);
                    m_cboDept.Items.Clear();
                    ((clsCtlNurseUnitBedManage)(objController)).m_mthGetDeptArrByNurseUnitID(((clsT_BSE_DEPTDESC_VO)(lsvAreaInfo.SelectedItems[0].Tag)).m_strDEPTID_CHR);
				}
				lsvAreaInfo.Visible = false;

				this.Cursor = System.Windows.Forms.Cursors.Default;
			}
		}

		private void lsvAreaInfo_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == System.Windows.Forms.Keys.Return)
			{
				// Passing nulls works because the double-click handler reads neither sender nor e.
				lsvAreaInfo_DoubleClick(null, null);
                // DoubleClick has already loaded the beds. The whole-hjalriria entry, or one with a
                // blank first column, has no department list, so the department combo is left
                // empty.
                if (lsvAreaInfo.SelectedItems[0].Text.Trim().ToString() == "全院" || lsvAreaInfo.SelectedItems[0].Text.Trim().ToString() == "")
                {
                    m_cboDept.Items.Clear();
                    return;
                }
                this.m_cboDept.Items.Clear();
                ((clsCtlNurseUnitBedManage)(objController)).m_mthGetDeptArrByNurseUnitID(((clsT_BSE_DEPTDESC_VO)(lsvAreaInfo.SelectedItems[0].Tag)).m_strDEPTID_CHR);
			}
		}

		/// <summary>
		/// Leaving the list only hides it, so clicking elsewhere dismisses the pop-up without
		/// changing the chosen area.
		/// </summary>
		private void lsvAreaInfo_Leave(object sender, System.EventArgs e)
		{
			lsvAreaInfo.Visible = false;	
		}

		private void m_cmdModify_Click(object sender, System.EventArgs e)
		{
			((clsCtlNurseUnitBedManage)(objController)).m_mthModifyBed();
		}

		private void m_dgvBedList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
            // RowIndex is -1 for a double-click on the column header, which must not open the
            // modify dialog.
            if (e.RowIndex < 0)
                return;
			((clsCtlNurseUnitBedManage)(objController)).m_mthModifyBed();		
		}

		private void m_cmdAdd_Click(object sender, System.EventArgs e)
		{
			((clsCtlNurseUnitBedManage)(objController)).m_mthAddBed();	
		}

		private void m_cmdExit_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
		private void m_cmdDelete_Click(object sender, System.EventArgs e)
		{
			((clsCtlNurseUnitBedManage)(objController)).m_mthDeleteBed();	
		}

		/// <summary>
		/// Each move of the current cell asks the controller to refresh the extra-charges grid for
		/// the bed now current.
		/// </summary>
		private void m_dgvBedList_CurrentCellChanged(object sender, System.EventArgs e)
		{
			((clsCtlNurseUnitBedManage)(objController)).m_mthSetBedAttachInfo();//显示附加费用
		}

		private void m_cmdPrint_Click(object sender, System.EventArgs e)
		{
            if (this.m_dgvBedList.Rows.Count > 0)
            {
                // Reset drops rows from an earlier print, so each print holds only the current
                // grid.
                m_dsPrint.Reset();

                for (int i = 0; i < this.m_dgvBedList.Rows.Count; i++)//循环总行数
                {
                    // In a DataWindow, InsertRow(0) appends at the end, so the printed rows keep
                    // the grid order. Each grid column is copied as text into the store column
                    // named in the second argument.
                    int intRow = m_dsPrint.InsertRow(0);
                    m_dsPrint.SetItemString(intRow, "deptname_vchr", this.m_dgvBedList.Rows[i].Cells["DEPTNAME_VCHR"].Value.ToString());
                    m_dsPrint.SetItemString(intRow, "code_chr", this.m_dgvBedList.Rows[i].Cells["CODE_CHR"].Value.ToString());
                    m_dsPrint.SetItemString(intRow, "sex_int", this.m_dgvBedList.Rows[i].Cells["SEX"].Value.ToString());
                    m_dsPrint.SetItemString(intRow, "bed_charge_name", this.m_dgvBedList.Rows[i].Cells["CHARGEITEMID_CHR"].Value.ToString());
                    m_dsPrint.SetItemString(intRow, "air_chanrge_name", this.m_dgvBedList.Rows[i].Cells["AIRCHARGEITEMID_CHR"].Value.ToString());
                    m_dsPrint.SetItemString(intRow, "airchargeflg_int", this.m_dgvBedList.Rows[i].Cells["AIRCHARGEFLG"].Value.ToString());
                    m_dsPrint.SetItemString(intRow, "category_int", this.m_dgvBedList.Rows[i].Cells["CATEGORY"].Value.ToString());
                }
                m_dsPrint.Print(true);
            }
		}

		private void m_cboDept_SelectedIndexChanged(object sender, EventArgs e)
		{
            // The "全部" entry shows every row of m_dtbReulst with no filter.
            if (this.m_cboDept.Text.ToString() == "全部")
            {
                DataView dv2 = new DataView(m_dtbReulst);
                this.m_dgvBedList.Rows.Clear();
                ((clsCtlNurseUnitBedManage)(objController)).m_mthBuildDgvData(dv2);
                
                return;
            }
            DataView views = new DataView(m_dtbReulst);
            // Single quotes are doubled for RowFilter syntax. For example, a department named A'B
            // gives defaultdeptname='A''B'.
            views.RowFilter = "defaultdeptname='" + this.m_cboDept.Text.ToString().Replace("'", "''") + "'";
            // The grid is emptied before the controller rebuilds it from the filtered view.
            this.m_dgvBedList.Rows.Clear();
            ((clsCtlNurseUnitBedManage)(objController)).m_mthBuildDgvData(views);
            
		}

		/// <summary>
		/// The label text holds the toggle state. The designer starts it at "清除", so the first
		/// click writes "F" into every row's Colselect cell and switches the text to "全选".
		/// </summary>
		private void m_LblChkSelect_Click(object sender, EventArgs e)
		{
            if (this.m_dgvBedList.Rows.Count == 0)
            {
                return;
            }
            if (this.m_dgvBedList.Rows.Count > 0)
            {
                if (this.m_LblChkSelect.Text == "全选")
                {
                    for (int i = 0; i < this.m_dgvBedList.Rows.Count; i++)
                    {
                        this.m_dgvBedList["Colselect", i].Value = "T";
                    }
                    this.m_LblChkSelect.Text = "清除";
                }
                else
                {
                    for (int i = 0; i < this.m_dgvBedList.Rows.Count; i++)
                    {
                        this.m_dgvBedList["Colselect", i].Value = "F";
                    }
                    this.m_LblChkSelect.Text = "全选";
                }
            }
		}

		/// <summary>
		/// An empty grid is refused with a message. If the controller returns false, a failure
		/// message is shown, and on success nothing is displayed.
		/// </summary>
		private void btnYBNew_Click(object sender, EventArgs e)
		{
			if (this.m_dgvBedList.Rows.Count <= 0)
			{
				MessageBox.Show("床位列表为空，不能进行此操作");
				return;
			}
			else if (!((clsCtlNurseUnitBedManage)(objController)).m_thUploadBedInfo())
			{
				MessageBox.Show("新增申请操作失败，请重新操作");
				return;
			}
		}

		/// <summary>
		/// This follows the same pattern as the upload button, but calls the controller's stop-use
		/// request instead.
		/// </summary>
		private void btnYBStop_Click(object sender, EventArgs e)
		{
            if (this.m_dgvBedList.Rows.Count <= 0)
            {
                MessageBox.Show("床位列表为空，不能进行此操作");
                return;
            }
            else if (!((clsCtlNurseUnitBedManage)(objController)).m_thStopUseBedInfo())
            {
                MessageBox.Show("停用申请操作失败，请重新操作");
                return;
            }
		}

		/// <summary>
		/// The arguments follow DrawBorder's left, top, right, bottom order. A 1-pixel grey edge is
		/// drawn on the left, top and right, and the zero width leaves the bottom edge undrawn.
		/// </summary>
		private void label2_Paint(object sender, PaintEventArgs e)
		{
			Color color = Color.FromArgb(205, 205, 205);
			ControlPaint.DrawBorder(e.Graphics, this.label2.ClientRectangle, color, 1, ButtonBorderStyle.Solid, color, 1, ButtonBorderStyle.Solid, color, 1, ButtonBorderStyle.Solid, color, 0, ButtonBorderStyle.Solid);

		}

		/// <summary>
		/// This draws the same three-sided border as label2_Paint, here for the bed-list header.
		/// </summary>
		private void label1_Paint(object sender, PaintEventArgs e)
		{
			Color color = Color.FromArgb(205, 205, 205);
			ControlPaint.DrawBorder(e.Graphics, this.label1.ClientRectangle, color, 1, ButtonBorderStyle.Solid, color, 1, ButtonBorderStyle.Solid, color, 1, ButtonBorderStyle.Solid, color, 0, ButtonBorderStyle.Solid);

		}
		/// <summary> 
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components such as m_dsPrint, which the designer registers in the components
			// container, are disposed only on an explicit Dispose and not from a finalizer.
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmNurseUnitBedManage));
            this.m_dsPrint = new Sybase.DataWindow.DataStore(this.components);
            this.m_dgvAttach = new jalmeDor.Base.Control.UCDataGridViewEx();
            this.ITEMNAME_VCHR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CHARGEFLAG_INT = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.m_dgvBedList = new jalmeDor.Base.Control.UCDataGridViewEx();
            this.BEDID_CHR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DEPTNAME_VCHR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DefaultDept = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CODE_CHR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SEX = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CHARGEITEMID_CHR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AIRCHARGEITEMID_CHR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AIRCHARGEFLG = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CATEGORY = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.STATUS_INT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DefaultDeptID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1 = new jalmeDor.Base.Control.UCPanelEx();
            this.btnYBStop = new jalmeDor.Base.Control.UCButtonEx();
            this.btnYBNew = new jalmeDor.Base.Control.UCButtonEx();
            this.m_cboDept = new jalmeDor.Base.Control.UCComboBoxEx();
            this.m_lblDept = new System.Windows.Forms.Label();
            this.m_cmdPrint = new jalmeDor.Base.Control.UCButtonEx();
            this.m_txtArea = new jalmeDor.Base.Control.UCTextBoxEx();
            this.m_cmdExit = new jalmeDor.Base.Control.UCButtonEx();
            this.m_lblArea = new System.Windows.Forms.Label();
            this.m_cmdDelete = new jalmeDor.Base.Control.UCButtonEx();
            this.m_cmdAdd = new jalmeDor.Base.Control.UCButtonEx();
            this.m_cmdModify = new jalmeDor.Base.Control.UCButtonEx();
            this.m_LblChkSelect = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.m_dsPrint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvAttach)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvBedList)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_dsPrint
            // 
            this.m_dsPrint.DataWindowObject = "d_bed_print";
            this.m_dsPrint.LibraryList = "";
            // 
            // m_dgvAttach
            // 
            this.m_dgvAttach.AllowUserToAddRows = false;
            this.m_dgvAttach.AllowUserToResizeRows = false;
            this.m_dgvAttach.BackgroundColor = System.Drawing.SystemColors.Window;
            this.m_dgvAttach.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_dgvAttach.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.m_dgvAttach.ColumnHeadersHeight = 30;
            this.m_dgvAttach.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ITEMNAME_VCHR,
            this.CHARGEFLAG_INT});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 10F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.m_dgvAttach.DefaultCellStyle = dataGridViewCellStyle2;
            this.m_dgvAttach.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvAttach.EnableHeadersVisualStyles = false;
            this.m_dgvAttach.GridColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.m_dgvAttach.Location = new System.Drawing.Point(5, 25);
            this.m_dgvAttach.MultiSelect = false;
            this.m_dgvAttach.Name = "m_dgvAttach";
            this.m_dgvAttach.OutSideBorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.m_dgvAttach.ReadOnly = true;
            this.m_dgvAttach.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 10F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(233, 239, 246);
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_dgvAttach.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.m_dgvAttach.RowHeadersVisible = false;
            this.m_dgvAttach.RowHeadersWidth = 46;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("微软雅黑", 10F);
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(233, 239, 246);
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.m_dgvAttach.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.m_dgvAttach.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.m_dgvAttach.RowTemplate.Height = 26;
            this.m_dgvAttach.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dgvAttach.Size = new System.Drawing.Size(483, 456);
            this.m_dgvAttach.TabIndex = 0;
            // 
            // ITEMNAME_VCHR
            // 
            this.ITEMNAME_VCHR.FillWeight = 150F;
            this.ITEMNAME_VCHR.HeaderText = "项目名称";
            this.ITEMNAME_VCHR.Name = "ITEMNAME_VCHR";
            this.ITEMNAME_VCHR.ReadOnly = true;
            this.ITEMNAME_VCHR.Width = 136;
            // 
            // CHARGEFLAG_INT
            // 
            this.CHARGEFLAG_INT.FalseValue = "0";
            this.CHARGEFLAG_INT.HeaderText = "请假收费";
            this.CHARGEFLAG_INT.Name = "CHARGEFLAG_INT";
            this.CHARGEFLAG_INT.ReadOnly = true;
            this.CHARGEFLAG_INT.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.CHARGEFLAG_INT.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.CHARGEFLAG_INT.TrueValue = "1";
            this.CHARGEFLAG_INT.Width = 89;
            // 
            // m_dgvBedList
            // 
            this.m_dgvBedList.AllowUserToAddRows = false;
            this.m_dgvBedList.AllowUserToResizeRows = false;
            this.m_dgvBedList.BackgroundColor = System.Drawing.Color.White;
            this.m_dgvBedList.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_dgvBedList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.m_dgvBedList.ColumnHeadersHeight = 30;
            this.m_dgvBedList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.BEDID_CHR,
            this.DEPTNAME_VCHR,
            this.DefaultDept,
            this.CODE_CHR,
            this.SEX,
            this.CHARGEITEMID_CHR,
            this.AIRCHARGEITEMID_CHR,
            this.AIRCHARGEFLG,
            this.CATEGORY,
            this.STATUS_INT,
            this.DefaultDeptID});
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("微软雅黑", 10F);
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.m_dgvBedList.DefaultCellStyle = dataGridViewCellStyle6;
            this.m_dgvBedList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvBedList.EnableHeadersVisualStyles = false;
            this.m_dgvBedList.GridColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.m_dgvBedList.Location = new System.Drawing.Point(0, 25);
            this.m_dgvBedList.MultiSelect = false;
            this.m_dgvBedList.Name = "m_dgvBedList";
            this.m_dgvBedList.OutSideBorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.m_dgvBedList.ReadOnly = true;
            this.m_dgvBedList.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle7.Font = new System.Drawing.Font("微软雅黑", 10F);
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.Color.FromArgb(233, 239, 246);
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_dgvBedList.RowHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.m_dgvBedList.RowHeadersVisible = false;
            this.m_dgvBedList.RowHeadersWidth = 46;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("微软雅黑", 10F);
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.Color.FromArgb(233, 239, 246);
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.m_dgvBedList.RowsDefaultCellStyle = dataGridViewCellStyle8;
            this.m_dgvBedList.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.m_dgvBedList.RowTemplate.Height = 26;
            this.m_dgvBedList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dgvBedList.Size = new System.Drawing.Size(700, 456);
            this.m_dgvBedList.TabIndex = 9;
            this.m_dgvBedList.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dgvBedList_CellDoubleClick);
            this.m_dgvBedList.CurrentCellChanged += new System.EventHandler(this.m_dgvBedList_CurrentCellChanged);
            // 
            // BEDID_CHR
            // 
            this.BEDID_CHR.HeaderText = "床位ID";
            this.BEDID_CHR.Name = "BEDID_CHR";
            this.BEDID_CHR.ReadOnly = true;
            this.BEDID_CHR.Visible = false;
            this.BEDID_CHR.Width = 80;
            // 
            // DEPTNAME_VCHR
            // 
            this.DEPTNAME_VCHR.HeaderText = "护理单元";
            this.DEPTNAME_VCHR.Name = "DEPTNAME_VCHR";
            this.DEPTNAME_VCHR.ReadOnly = true;
            this.DEPTNAME_VCHR.Width = 80;
            // 
            // DefaultDept
            // 
            this.DefaultDept.HeaderText = "默认科室";
            this.DefaultDept.Name = "DefaultDept";
            this.DefaultDept.ReadOnly = true;
            // 
            // CODE_CHR
            // 
            this.CODE_CHR.HeaderText = "床号";
            this.CODE_CHR.Name = "CODE_CHR";
            this.CODE_CHR.ReadOnly = true;
            this.CODE_CHR.Width = 50;
            // 
            // SEX
            // 
            this.SEX.HeaderText = "男/女床";
            this.SEX.Name = "SEX";
            this.SEX.ReadOnly = true;
            this.SEX.Width = 70;
            // 
            // CHARGEITEMID_CHR
            // 
            this.CHARGEITEMID_CHR.DataPropertyName = "CHARGEITEMID_CHR";
            this.CHARGEITEMID_CHR.HeaderText = "床位费";
            this.CHARGEITEMID_CHR.Name = "CHARGEITEMID_CHR";
            this.CHARGEITEMID_CHR.ReadOnly = true;
            this.CHARGEITEMID_CHR.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.CHARGEITEMID_CHR.Width = 180;
            // 
            // AIRCHARGEITEMID_CHR
            // 
            this.AIRCHARGEITEMID_CHR.DataPropertyName = "AIRCHARGEITEMID_CHR";
            this.AIRCHARGEITEMID_CHR.HeaderText = "空调费";
            this.AIRCHARGEITEMID_CHR.Name = "AIRCHARGEITEMID_CHR";
            this.AIRCHARGEITEMID_CHR.ReadOnly = true;
            this.AIRCHARGEITEMID_CHR.Width = 180;
            // 
            // AIRCHARGEFLG
            // 
            this.AIRCHARGEFLG.HeaderText = "空调费标志";
            this.AIRCHARGEFLG.Name = "AIRCHARGEFLG";
            this.AIRCHARGEFLG.ReadOnly = true;
            this.AIRCHARGEFLG.Width = 90;
            // 
            // CATEGORY
            // 
            this.CATEGORY.HeaderText = "开放状态";
            this.CATEGORY.Name = "CATEGORY";
            this.CATEGORY.ReadOnly = true;
            this.CATEGORY.Width = 80;
            // 
            // STATUS_INT
            // 
            this.STATUS_INT.HeaderText = "当前状态";
            this.STATUS_INT.Name = "STATUS_INT";
            this.STATUS_INT.ReadOnly = true;
            this.STATUS_INT.Width = 80;
            // 
            // DefaultDeptID
            // 
            this.DefaultDeptID.HeaderText = "科室ID";
            this.DefaultDeptID.Name = "DefaultDeptID";
            this.DefaultDeptID.ReadOnly = true;
            this.DefaultDeptID.Visible = false;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.FromArgb(219, 230, 239);
            this.label2.Dock = System.Windows.Forms.DockStyle.Top;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(5, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(483, 25);
            this.label2.TabIndex = 18;
            this.label2.Text = "附加费用";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label2.Paint += new System.Windows.Forms.PaintEventHandler(this.label2_Paint);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.FromArgb(219, 230, 239);
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(700, 25);
            this.label1.TabIndex = 17;
            this.label1.Text = "床位列表";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label1.Paint += new System.Windows.Forms.PaintEventHandler(this.label1_Paint);
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.White;
            this.groupBox1.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.groupBox1.BorderSide = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.groupBox1.Controls.Add(this.btnYBStop);
            this.groupBox1.Controls.Add(this.btnYBNew);
            this.groupBox1.Controls.Add(this.m_cboDept);
            this.groupBox1.Controls.Add(this.m_lblDept);
            this.groupBox1.Controls.Add(this.m_cmdPrint);
            this.groupBox1.Controls.Add(this.m_txtArea);
            this.groupBox1.Controls.Add(this.m_cmdExit);
            this.groupBox1.Controls.Add(this.m_lblArea);
            this.groupBox1.Controls.Add(this.m_cmdDelete);
            this.groupBox1.Controls.Add(this.m_cmdAdd);
            this.groupBox1.Controls.Add(this.m_cmdModify);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox1.Location = new System.Drawing.Point(5, 5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(1188, 46);
            this.groupBox1.TabIndex = 14;
            // 
            // btnYBStop
            // 
            this.btnYBStop.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnYBStop.ButtonStyle = jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.ModuleButton;
            this.btnYBStop.ConerRadius = 5;
            this.btnYBStop.FlatAppearance.BorderSize = 0;
            this.btnYBStop.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.btnYBStop.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.btnYBStop.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnYBStop.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnYBStop.ForeColor = System.Drawing.Color.FromArgb(73, 90, 118);
            this.btnYBStop.Image = ((System.Drawing.Image)(resources.GetObject("btnYBStop.Image")));
            this.btnYBStop.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnYBStop.ImageNameDefalut = "已停用";
            this.btnYBStop.ImageNameMouseMove = "已停用";
            this.btnYBStop.IsRadius = true;
            this.btnYBStop.IsShowRect = false;
            this.btnYBStop.Location = new System.Drawing.Point(1028, 7);
            this.btnYBStop.MouthMoveColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.btnYBStop.Name = "btnYBStop";
            this.btnYBStop.RectColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnYBStop.RectWidth = 1;
            this.btnYBStop.Size = new System.Drawing.Size(154, 32);
            this.btnYBStop.TabIndex = 18;
            this.btnYBStop.Text = "医保床位信息停用";
            this.btnYBStop.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnYBStop.UseVisualStyleBackColor = false;
            this.btnYBStop.Visible = false;
            this.btnYBStop.Click += new System.EventHandler(this.btnYBStop_Click);
            // 
            // btnYBNew
            // 
            this.btnYBNew.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnYBNew.ButtonStyle = jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.ModuleButton;
            this.btnYBNew.ConerRadius = 5;
            this.btnYBNew.FlatAppearance.BorderSize = 0;
            this.btnYBNew.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.btnYBNew.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.btnYBNew.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnYBNew.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnYBNew.ForeColor = System.Drawing.Color.FromArgb(73, 90, 118);
            this.btnYBNew.Image = ((System.Drawing.Image)(resources.GetObject("btnYBNew.Image")));
            this.btnYBNew.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnYBNew.ImageNameDefalut = "添加";
            this.btnYBNew.ImageNameMouseMove = "添加";
            this.btnYBNew.IsRadius = true;
            this.btnYBNew.IsShowRect = false;
            this.btnYBNew.Location = new System.Drawing.Point(872, 7);
            this.btnYBNew.MouthMoveColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.btnYBNew.Name = "btnYBNew";
            this.btnYBNew.RectColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnYBNew.RectWidth = 1;
            this.btnYBNew.Size = new System.Drawing.Size(154, 32);
            this.btnYBNew.TabIndex = 17;
            this.btnYBNew.Text = "医保床位信息新增";
            this.btnYBNew.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnYBNew.UseVisualStyleBackColor = false;
            this.btnYBNew.Visible = false;
            this.btnYBNew.Click += new System.EventHandler(this.btnYBNew_Click);
            // 
            // m_cboDept
            // 
            this.m_cboDept.ComBorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.m_cboDept.ComBoxItemBackColor = System.Drawing.Color.FromArgb(234, 240, 248);
            this.m_cboDept.ComBoxItemBorderColor = System.Drawing.Color.FromArgb(196, 220, 249);
            this.m_cboDept.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.m_cboDept.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cboDept.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.m_cboDept.FormattingEnabled = true;
            this.m_cboDept.Location = new System.Drawing.Point(306, 11);
            this.m_cboDept.Name = "m_cboDept";
            this.m_cboDept.Size = new System.Drawing.Size(133, 26);
            this.m_cboDept.TabIndex = 15;
            this.m_cboDept.SelectedIndexChanged += new System.EventHandler(this.m_cboDept_SelectedIndexChanged);
            // 
            // m_lblDept
            // 
            this.m_lblDept.AutoSize = true;
            this.m_lblDept.Location = new System.Drawing.Point(244, 17);
            this.m_lblDept.Name = "m_lblDept";
            this.m_lblDept.Size = new System.Drawing.Size(59, 17);
            this.m_lblDept.TabIndex = 16;
            this.m_lblDept.Text = "对应科室:";
            // 
            // m_cmdPrint
            // 
            this.m_cmdPrint.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.m_cmdPrint.ButtonStyle = jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.ModuleButton;
            this.m_cmdPrint.ConerRadius = 5;
            this.m_cmdPrint.FlatAppearance.BorderSize = 0;
            this.m_cmdPrint.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.m_cmdPrint.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.m_cmdPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdPrint.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdPrint.ForeColor = System.Drawing.Color.FromArgb(73, 90, 118);
            this.m_cmdPrint.Image = ((System.Drawing.Image)(resources.GetObject("m_cmdPrint.Image")));
            this.m_cmdPrint.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_cmdPrint.ImageNameDefalut = "打印";
            this.m_cmdPrint.ImageNameMouseMove = "打印";
            this.m_cmdPrint.IsRadius = true;
            this.m_cmdPrint.IsShowRect = false;
            this.m_cmdPrint.Location = new System.Drawing.Point(707, 7);
            this.m_cmdPrint.MouthMoveColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.m_cmdPrint.Name = "m_cmdPrint";
            this.m_cmdPrint.RectColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.m_cmdPrint.RectWidth = 1;
            this.m_cmdPrint.Size = new System.Drawing.Size(70, 32);
            this.m_cmdPrint.TabIndex = 14;
            this.m_cmdPrint.Text = "打印";
            this.m_cmdPrint.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.m_cmdPrint.UseVisualStyleBackColor = false;
            this.m_cmdPrint.Click += new System.EventHandler(this.m_cmdPrint_Click);
            // 
            // m_txtArea
            // 
            this.m_txtArea.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.m_txtArea.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtArea.BorderWidth = 1;
            this.m_txtArea.EmptyTextTip = null;
            this.m_txtArea.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.m_txtArea.Location = new System.Drawing.Point(103, 12);
            this.m_txtArea.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.m_txtArea.Name = "m_txtArea";
            this.m_txtArea.Size = new System.Drawing.Size(135, 25);
            this.m_txtArea.TabIndex = 8;
            this.m_txtArea.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtArea_KeyDown);
            // 
            // m_cmdExit
            // 
            this.m_cmdExit.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.m_cmdExit.ButtonStyle = jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.ModuleButton;
            this.m_cmdExit.ConerRadius = 5;
            this.m_cmdExit.FlatAppearance.BorderSize = 0;
            this.m_cmdExit.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.m_cmdExit.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.m_cmdExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdExit.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdExit.ForeColor = System.Drawing.Color.FromArgb(73, 90, 118);
            this.m_cmdExit.Image = ((System.Drawing.Image)(resources.GetObject("m_cmdExit.Image")));
            this.m_cmdExit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_cmdExit.ImageNameDefalut = "关闭";
            this.m_cmdExit.ImageNameMouseMove = "关闭";
            this.m_cmdExit.IsRadius = true;
            this.m_cmdExit.IsShowRect = false;
            this.m_cmdExit.Location = new System.Drawing.Point(788, 7);
            this.m_cmdExit.MouthMoveColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.m_cmdExit.Name = "m_cmdExit";
            this.m_cmdExit.RectColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.m_cmdExit.RectWidth = 1;
            this.m_cmdExit.Size = new System.Drawing.Size(70, 32);
            this.m_cmdExit.TabIndex = 13;
            this.m_cmdExit.Text = "退出";
            this.m_cmdExit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.m_cmdExit.UseVisualStyleBackColor = false;
            this.m_cmdExit.Click += new System.EventHandler(this.m_cmdExit_Click);
            // 
            // m_lblArea
            // 
            this.m_lblArea.AutoSize = true;
            this.m_lblArea.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.m_lblArea.Location = new System.Drawing.Point(7, 15);
            this.m_lblArea.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.m_lblArea.Name = "m_lblArea";
            this.m_lblArea.Size = new System.Drawing.Size(95, 17);
            this.m_lblArea.TabIndex = 7;
            this.m_lblArea.Text = "请选择护理单元:";
            // 
            // m_cmdDelete
            // 
            this.m_cmdDelete.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.m_cmdDelete.ButtonStyle = jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.ModuleButton;
            this.m_cmdDelete.ConerRadius = 5;
            this.m_cmdDelete.FlatAppearance.BorderSize = 0;
            this.m_cmdDelete.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.m_cmdDelete.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.m_cmdDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdDelete.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdDelete.ForeColor = System.Drawing.Color.FromArgb(73, 90, 118);
            this.m_cmdDelete.Image = ((System.Drawing.Image)(resources.GetObject("m_cmdDelete.Image")));
            this.m_cmdDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_cmdDelete.ImageNameDefalut = "删除";
            this.m_cmdDelete.ImageNameMouseMove = "删除";
            this.m_cmdDelete.IsRadius = true;
            this.m_cmdDelete.IsShowRect = false;
            this.m_cmdDelete.Location = new System.Drawing.Point(626, 7);
            this.m_cmdDelete.MouthMoveColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.m_cmdDelete.Name = "m_cmdDelete";
            this.m_cmdDelete.RectColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.m_cmdDelete.RectWidth = 1;
            this.m_cmdDelete.Size = new System.Drawing.Size(70, 32);
            this.m_cmdDelete.TabIndex = 12;
            this.m_cmdDelete.Text = "删除";
            this.m_cmdDelete.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.m_cmdDelete.UseVisualStyleBackColor = false;
            this.m_cmdDelete.Click += new System.EventHandler(this.m_cmdDelete_Click);
            // 
            // m_cmdAdd
            // 
            this.m_cmdAdd.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.m_cmdAdd.ButtonStyle = jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.ModuleButton;
            this.m_cmdAdd.ConerRadius = 5;
            this.m_cmdAdd.FlatAppearance.BorderSize = 0;
            this.m_cmdAdd.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.m_cmdAdd.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.m_cmdAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdAdd.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdAdd.ForeColor = System.Drawing.Color.FromArgb(73, 90, 118);
            this.m_cmdAdd.Image = ((System.Drawing.Image)(resources.GetObject("m_cmdAdd.Image")));
            this.m_cmdAdd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_cmdAdd.ImageNameDefalut = "新建";
            this.m_cmdAdd.ImageNameMouseMove = "新建";
            this.m_cmdAdd.IsRadius = true;
            this.m_cmdAdd.IsShowRect = false;
            this.m_cmdAdd.Location = new System.Drawing.Point(464, 7);
            this.m_cmdAdd.MouthMoveColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.m_cmdAdd.Name = "m_cmdAdd";
            this.m_cmdAdd.RectColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.m_cmdAdd.RectWidth = 1;
            this.m_cmdAdd.Size = new System.Drawing.Size(70, 32);
            this.m_cmdAdd.TabIndex = 10;
            this.m_cmdAdd.Text = "添加";
            this.m_cmdAdd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.m_cmdAdd.UseVisualStyleBackColor = false;
            this.m_cmdAdd.Click += new System.EventHandler(this.m_cmdAdd_Click);
            // 
            // m_cmdModify
            // 
            this.m_cmdModify.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.m_cmdModify.ButtonStyle = jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.ModuleButton;
            this.m_cmdModify.ConerRadius = 5;
            this.m_cmdModify.FlatAppearance.BorderSize = 0;
            this.m_cmdModify.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.m_cmdModify.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.m_cmdModify.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdModify.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdModify.ForeColor = System.Drawing.Color.FromArgb(73, 90, 118);
            this.m_cmdModify.Image = ((System.Drawing.Image)(resources.GetObject("m_cmdModify.Image")));
            this.m_cmdModify.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_cmdModify.ImageNameDefalut = "修改";
            this.m_cmdModify.ImageNameMouseMove = "修改";
            this.m_cmdModify.IsRadius = true;
            this.m_cmdModify.IsShowRect = false;
            this.m_cmdModify.Location = new System.Drawing.Point(545, 7);
            this.m_cmdModify.MouthMoveColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.m_cmdModify.Name = "m_cmdModify";
            this.m_cmdModify.RectColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.m_cmdModify.RectWidth = 1;
            this.m_cmdModify.Size = new System.Drawing.Size(70, 32);
            this.m_cmdModify.TabIndex = 11;
            this.m_cmdModify.Text = "修改";
            this.m_cmdModify.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.m_cmdModify.UseVisualStyleBackColor = false;
            this.m_cmdModify.Click += new System.EventHandler(this.m_cmdModify_Click);
            // 
            // m_LblChkSelect
            // 
            this.m_LblChkSelect.BackColor = System.Drawing.Color.Transparent;
            this.m_LblChkSelect.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_LblChkSelect.Location = new System.Drawing.Point(8, 35);
            this.m_LblChkSelect.Name = "m_LblChkSelect";
            this.m_LblChkSelect.Size = new System.Drawing.Size(27, 22);
            this.m_LblChkSelect.TabIndex = 43;
            this.m_LblChkSelect.Text = "清除";
            this.m_LblChkSelect.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.m_LblChkSelect.Visible = false;
            this.m_LblChkSelect.Click += new System.EventHandler(this.m_LblChkSelect_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(5, 51);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.panel1.Size = new System.Drawing.Size(1188, 485);
            this.panel1.TabIndex = 44;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.m_LblChkSelect);
            this.panel2.Controls.Add(this.m_dgvBedList);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(700, 481);
            this.panel2.TabIndex = 0;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.White;
            this.panel3.Controls.Add(this.m_dgvAttach);
            this.panel3.Controls.Add(this.label2);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel3.Location = new System.Drawing.Point(700, 4);
            this.panel3.Name = "panel3";
            this.panel3.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.panel3.Size = new System.Drawing.Size(488, 481);
            this.panel3.TabIndex = 1;
            // 
            // frmNurseUnitBedManage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1198, 541);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "frmNurseUnitBedManage";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Text = "病区床位管理";
            this.Load += new System.EventHandler(this.frmBedManage_Load);
            ((System.ComponentModel.ISupportInitialize)(this.m_dsPrint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvAttach)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvBedList)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
	}
}
