#region Using

using System;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;

#endregion

namespace jalmeDor.Pub.TempCharTool.Gui
{
	/// <summary>
	/// Summary description for Config.
	/// </summary>
	public class Config : System.Windows.Forms.Form
	{
		
		private frmDesignForm dataform;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button btnColumnCount;
		private System.Windows.Forms.TextBox txtColumnCount;
		private System.Windows.Forms.Button btnRowCount;
		private System.Windows.Forms.TextBox txtRowCount;
		private System.Windows.Forms.Button btnAddColumnAt;
		private System.Windows.Forms.Button btnAddRowAt;
		private System.Windows.Forms.Button btnSpilitCell;
		private System.Windows.Forms.Button btnSpanCell;
		private System.Windows.Forms.Button btnAddLabel;
		private System.Windows.Forms.Button btnChangeUpLineColor;
		private System.Windows.Forms.ComboBox cboColor;
		private System.Windows.Forms.Button btnChangeLeftLineColor;

		private System.Windows.Forms.Button btnOpenXML;
		private System.Windows.Forms.Button btnNoneEditor;
		private System.Windows.Forms.Button btnCanEditor;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Button btnCheckboxCell;
		private System.Windows.Forms.Button btnSaveDateXML;
		private System.Windows.Forms.ComboBox cboDataColumns;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox cboDataRows;
        private System.Windows.Forms.Button btnAddRow;
        private System.Windows.Forms.Button btnAddColumns;
		private System.Windows.Forms.Button btnDelRows;
		private System.Windows.Forms.Button btnDelColumns;
		private System.Windows.Forms.Button btnFreshGrid;
		private System.Windows.Forms.Button btnChangeDownLineColor;
		private System.Windows.Forms.Button btnChangeRightLineColor;
		private System.Windows.Forms.TextBox txtChbContext;
        private Button btnAcceptConfigOfBaseDataGrid;
        private Label label3;
        private Button btnSetDefautCell;
        private Button btnSaveData;
        private Button btnLoadData;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

        public Config(frmDesignForm Dataform)
		{
            setTxt();
			dataform = Dataform;

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            this.cboDataRows.Text = Dataform.BaseDateGrid.RowsCount.ToString().Trim(); 
            this.cboDataColumns.Text = Dataform.BaseDateGrid.ColumnsCount .ToString().Trim();

           
            

            foreach (Control c in this.Controls)
            {
                if (c is Button)
                {
                    (c as Button).FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                    (c as Button).FlatAppearance.BorderColor = System.Drawing.Color.Silver;
                }

                foreach (Control c1 in c.Controls)
                {
                    if (c1 is Button)
                    {
                        (c1 as Button).FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                        (c1 as Button).FlatAppearance.BorderColor = System.Drawing.Color.Silver;
                    }

                    foreach (Control c2 in c1.Controls)
                    {
                        if (c2 is Button)
                        {
                            (c2 as Button).FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                            (c2 as Button).FlatAppearance.BorderColor = System.Drawing.Color.Silver;
                        }

                        foreach (Control c3 in c2.Controls)
                        {
                            if (c3 is Button)
                            {
                                (c3 as Button).FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                                (c3 as Button).FlatAppearance.BorderColor = System.Drawing.Color.Silver;
                            }
                        }
                        
                    }
                }

            }



        }

		private void cboColor_DropDown(object sender, System.EventArgs e)
		{
			foreach (MemberInfo m in typeof(Color).GetMembers())
			{
				if (m.MemberType == MemberTypes.Property)
				{
					if (Color.FromName(m.Name).IsKnownColor && !cboColor.Items.Contains(m.Name))
					cboColor.Items.Add(m.Name);
				}

			}
		}

		private void btnSpanCell_Click(object sender, System.EventArgs e)
		{
			try
			{
				TestGrid grid = dataform.Controls.Find(dataform.selectctl, true)[0] as TestGrid;

				SourceGrid.PositionCollection p = grid.Selection.GetSelectionRegion().GetCellsPositions() ;
				if (p.Count > 0)
				{
					int selectedcolumncount = grid.Selection.GetSelectionRegion().GetColumnsIndex().Length;
					int selectedrowcount = grid.Selection.GetSelectionRegion().GetRowsIndex().Length;
					int positioncolumn  = p[0].Column;
					int positionrow     = p[0].Row;
					
					int i = grid.RowsCount;



					foreach (SourceGrid.Position pp in p)
					{
						grid[pp] = null;
					}


					SourceGrid.Position pnew = new SourceGrid.Position(positionrow,positioncolumn);
					string ctlname = "Cell" + pnew.Row.ToString() + "_" + pnew.Column.ToString();
                    grid[pnew] = new DrawCell(grid);

					grid[pnew].ColumnSpan = selectedcolumncount;
					grid[pnew].RowSpan = selectedrowcount;
				}
			}
			catch
			{
			}

		}

		private void btnSpilitCell_Click(object sender, System.EventArgs e)
		{
			try
			{
				TestGrid grid = dataform.Controls.Find(dataform.selectctl, true)[0] as TestGrid;

				SourceGrid.PositionCollection p = grid.Selection.GetSelectionRegion().GetCellsPositions() ;
				if (p.Count > 0)
				{
					int columnspan = grid[p[0]].ColumnSpan;
					int rowspan = grid[p[0]].RowSpan;

					grid[p[0]].ColumnSpan = 1;
					grid[p[0]].RowSpan = 1;

					grid[p[0]] = null;

					if (columnspan > 1)
					{
						for(int j = 0 ; j < columnspan ; j ++)
						{
							if (rowspan > 1)
							{
								for (int i = 0; i < rowspan; i++)
								{
									string ctlname = "Cell" + (p[0].Row + i).ToString() + "_" + (p[0].Column + j).ToString();
										grid[p[0].Row + i, p[0].Column + j] = new DrawCell(grid);

								}
							}

							else
							{
								string ctlname = "Cell" + p[0].Row.ToString() + "_" + (p[0].Column + j).ToString();
									grid[p[0].Row, p[0].Column + j] = new DrawCell(grid);

							}
						}
					}

					if (rowspan > 1)
					{
						for(int i = 0 ; i < rowspan ; i ++)
						{
							if (columnspan > 1)
							{
								for (int j = 0; j < columnspan; j++)
								{
									string ctlname = "Cell" + (p[0].Row + i).ToString() + "_" + (p[0].Column + j).ToString();
										grid[p[0].Row + i, p[0].Column + j] = new DrawCell(grid);
								}
							}

							else
							{
								string ctlname = "Cell" + (p[0].Row + i).ToString() + "_" + p[0].Column.ToString();
									grid[p[0].Row + i, p[0].Column] = new DrawCell(grid);

							}
						}
					}
				}
			}
			catch
			{
			}
		}

		private void btnAddRowAt_Click(object sender, System.EventArgs e)
		{
			try
			{
				TestGrid grid = dataform.Controls.Find(dataform.selectctl, true)[0] as TestGrid;

				int[] selectedrowindexs = grid.Selection.GetSelectionRegion().GetRowsIndex();
				if (selectedrowindexs.Length != 0)
				{
					grid.Rows.Insert(selectedrowindexs[0]);
					grid.Rows[selectedrowindexs[0]].Height = grid.DefaultHeight;
					for (int i = 0; i < grid.ColumnsCount; i++)
					{
						string ctlname = "Cell" + selectedrowindexs[0].ToString() + "_" + i.ToString();
						grid[selectedrowindexs[0], i] = new DrawCell(grid);
					}
				}
                grid.Width = grid.Width + 1;
                setTxt();
			}
			catch
			{
			}
		}

		private void btnAddColumnAt_Click(object sender, System.EventArgs e)
		{
			try
			{
				TestGrid grid = dataform.Controls.Find(dataform.selectctl, true)[0] as TestGrid;

				int[] selectedcolumnindexs = grid.Selection.GetSelectionRegion().GetColumnsIndex();
				if (selectedcolumnindexs.Length != 0)
				{
					grid.Columns.Insert(selectedcolumnindexs[0]);
					for (int i = 0; i < grid.RowsCount; i++)
					{
						string ctlname = "Cell" + i.ToString() + "_" + selectedcolumnindexs[0].ToString();

						grid[i, selectedcolumnindexs[0]] = new DrawCell(grid);
						grid[i, selectedcolumnindexs[0]].Column.Width = grid.DefaultWidth;
					}
				}
                grid.Width = grid.Width + 1;
                setTxt();
			}
			catch
			{
			}
		}

		private void btnDelRows_Click(object sender, System.EventArgs e)
		{
			try
			{
				TestGrid grid = dataform.Controls.Find(dataform.selectctl, true)[0] as TestGrid;

				int[] selectRowIndices = grid.Selection.GetSelectionRegion().GetRowsIndex();
				SourceGrid.RowInfo[] rows = new SourceGrid.RowInfo[selectRowIndices.Length]; 
				for(int i = 0;i < rows.Length; i ++)
					rows[i] = grid.Rows[selectRowIndices[i]];
				foreach(SourceGrid.RowInfo row in rows)
				{
					grid.Rows.Remove(row.Index);
				}
				
				if (grid.RowsCount > 1)
					grid.Selection.FocusRow(1);
                grid.Width = grid.Width + 1;
                setTxt();
			}
			catch
			{
			}
		}

		private void btnDelColumns_Click(object sender, System.EventArgs e)
		{
			try
			{
				TestGrid grid = dataform.Controls.Find(dataform.selectctl, true)[0] as TestGrid;

				int[] selectRowIndices = grid.Selection.GetSelectionRegion().GetColumnsIndex();
				SourceGrid.ColumnInfo[] columns = new SourceGrid.ColumnInfo[selectRowIndices.Length]; 
				for(int i = 0;i < columns.Length; i ++)
					columns[i] = grid.Columns[selectRowIndices[i]];
				foreach(SourceGrid.ColumnInfo col in columns)
				{
					grid.Columns.Remove(col.Index);
				}
				
				if (grid.ColumnsCount > 1)
					grid.Selection.FocusColumn(1);
                grid.Width = grid.Width + 1;
                setTxt();
			}
			catch
			{
			}
		}

		private void btnAddRow_Click(object sender, System.EventArgs e)
		{
			try
			{
				TestGrid grid = dataform.Controls.Find(dataform.selectctl, true)[0] as TestGrid;
				grid.RowsCount = grid.RowsCount + 1;
				int ccount = grid.RowsCount;
                grid.Rows[ccount - 1].Height = grid.DefaultHeight;
                for (int i = 0; i < grid.ColumnsCount; i++)
                {
					grid[ccount-1, i] = new DrawCell(grid);
				}

                grid.Width = grid.Width + 1;
                setTxt();
            }
			catch
			{
			}
		}

		private void btnAddColumns_Click(object sender, System.EventArgs e)
		{
			try
			{
				TestGrid grid = dataform.Controls.Find(dataform.selectctl, true)[0] as TestGrid;

				int ccount = grid.ColumnsCount;

				grid.Columns.Insert(ccount);
				for (int i = 0; i < grid.RowsCount; i++)
				{
					string ctlname = "Cell" + i.ToString() + "_" + ccount.ToString();
					DrawCell cell = new DrawCell(grid);
					grid[i, ccount] = cell;
					grid[i, ccount].Column.Width = grid.DefaultWidth;
				}

                grid.Width = grid.Width + 1;
                setTxt();
            }
			catch
			{
			}
		}

		private void btnRowCount_Click(object sender, System.EventArgs e)
		{
			try
			{
				TestGrid grid = dataform.Controls.Find(dataform.selectctl, true)[0] as TestGrid;

				int rowscount = Convert.ToInt32(txtRowCount.Text.Trim());
				if (rowscount > grid.RowsCount)
				{
					grid.addRows(rowscount - grid.RowsCount);
				}
				if (rowscount < grid.RowsCount)
				{
					grid.delRows(grid.RowsCount - rowscount);
				}

                grid.Width = grid.Width + 1;
                setTxt();
            }
			catch
			{
			}
		}

		private void btnColumnCount_Click(object sender, System.EventArgs e)
		{
			try
			{
				TestGrid grid = dataform.Controls.Find(dataform.selectctl, true)[0] as TestGrid;

				int columnscount = Convert.ToInt32(txtColumnCount.Text.Trim());
				if (columnscount > grid.ColumnsCount)
				{
					grid.addColumns(columnscount - grid.ColumnsCount);
				}
				if (columnscount < grid.ColumnsCount)
				{
					grid.delColumns(grid.ColumnsCount - columnscount);
				}

                grid.Width = grid.Width + 1;
                setTxt();
            }
			catch
			{
			}
		}

		private void setTxt()
		{
			try
			{
				TestGrid grid = dataform.Controls.Find(dataform.selectctl, true)[0] as TestGrid;

				this.txtColumnCount.Text = grid.ColumnsCount.ToString().Trim();
				this.txtRowCount.Text = grid.RowsCount.ToString().Trim();
			}
			catch
			{
			}
		}

		private void btnChangeLeftLineColor_Click(object sender, System.EventArgs e)
		{
			try
			{
				TestGrid grid = dataform.Controls.Find(dataform.selectctl, true)[0] as TestGrid;

				SourceGrid.PositionCollection positions = grid.Selection.GetSelectionRegion().GetCellsPositions();
				if (positions.Count > 0)
				{
					foreach (SourceGrid.Position p in positions)
					{
						DrawCell cell = grid[p] as DrawCell;
						cell.DrawLeft = true;
						cell.DrawLeftColor = Color.FromName(cboColor.Text);
					}
				}
			}
			catch
			{
			}
		}

		private void btnChangeUpLineColor_Click(object sender, System.EventArgs e)
		{
			try
			{
				TestGrid grid = dataform.Controls.Find(dataform.selectctl, true)[0] as TestGrid;

				SourceGrid.PositionCollection positions = grid.Selection.GetSelectionRegion().GetCellsPositions();
				if (positions.Count > 0)
				{
					foreach (SourceGrid.Position p in positions)
					{
						DrawCell cell = grid[p] as DrawCell;
						cell.DrawTop = true;
						cell.DrawTopColor = Color.FromName(cboColor.Text);
					}
				}
			}
			catch
			{
			}
		}

		private void btnFreshGrid_Click(object sender, System.EventArgs e)
		{
			try
			{
				TestGrid grid = dataform.Controls.Find(dataform.selectctl, true)[0] as TestGrid;

				grid.Invalidate();
			}
			catch
			{
			}
		}
		private void btnCanEditor_Click(object sender, System.EventArgs e)
		{
			try
			{
				TestGrid grid = dataform.Controls.Find(dataform.selectctl, true)[0] as TestGrid;

				SourceGrid.PositionCollection positions = grid.Selection.GetSelectionRegion().GetCellsPositions();
				if (positions.Count > 0)
				{
					foreach (SourceGrid.Position p in positions)
					{
						DrawCell cell = grid[p] as DrawCell;
						cell.Editor.EditableMode = SourceGrid.EditableMode.SingleClick;
					}
				}
			}
			catch
			{
			}

		}

		private void btnCheckboxCell_Click(object sender, System.EventArgs e)
		{
			try
			{
				TestGrid grid = dataform.Controls.Find(dataform.selectctl, true)[0] as TestGrid;

				SourceGrid.PositionCollection p = grid.Selection.GetSelectionRegion().GetCellsPositions() ;
				if (p.Count > 0)
				{
					int columnspan = grid[p[0]].RowSpan;
					int rowspan = grid[p[0]].ColumnSpan;

					grid[p[0]] = null;
					grid[p[0]] = new SourceGrid.Cells.CheckBox(this.txtChbContext.Text.Trim(), false);

					grid[p[0]].RowSpan = columnspan;
					grid[p[0]].ColumnSpan = rowspan;
				}
			}
			catch
			{
			}

		}

		private void btnNoneEditor_Click(object sender, System.EventArgs e)
		{
			try
			{
				TestGrid grid = dataform.Controls.Find(dataform.selectctl, true)[0] as TestGrid;

				SourceGrid.PositionCollection positions = grid.Selection.GetSelectionRegion().GetCellsPositions();
				if (positions.Count > 0)
				{
					foreach (SourceGrid.Position p in positions)
					{
						DrawCell cell = grid[p] as DrawCell;
						cell.Editor.EditableMode = SourceGrid.EditableMode.None;
					}
				}
			}
			catch
			{
			}

		}

		private void btnAddLabel_Click(object sender, System.EventArgs e)
		{
			Label lb = new Label();
			try
			{
				Control[] cts = dataform.Controls["panel1"].Controls.Find("label",true);
				
				int i = 1;
				while (i < 1000)
				{
					i++;
				}
			}
			catch
			{
			}
		}

		private void btnChangeRightLineColor_Click(object sender, System.EventArgs e)
		 {
			try
			{
				TestGrid grid = dataform.Controls.Find(dataform.selectctl, true)[0] as TestGrid;

				SourceGrid.PositionCollection positions = grid.Selection.GetSelectionRegion().GetCellsPositions();
				if (positions.Count > 0)
				{
					foreach (SourceGrid.Position p in positions)
					{
						DrawCell cell = grid[p] as DrawCell;
						cell.DrawRight = true;
						cell.DrawRightColor = Color.FromName(cboColor.Text);
					}
				}
			}
			catch
			{
			}

		}

		private void btnChangeDownLineColor_Click(object sender, System.EventArgs e)
		{
			try
			{
				TestGrid grid = dataform.Controls.Find(dataform.selectctl, true)[0] as TestGrid;

				SourceGrid.PositionCollection positions = grid.Selection.GetSelectionRegion().GetCellsPositions();
				if (positions.Count > 0)
				{
					foreach (SourceGrid.Position p in positions)
					{
						DrawCell cell = grid[p] as DrawCell;
						cell.DrawDown = true;
						cell.DrawDownColor = Color.FromName(cboColor.Text);
					}
				}
			}
			catch
			{
			}
		}

		private void btnSaveDateXML_Click(object sender, System.EventArgs e)
		{
		}

		private void btnOpenXML_Click(object sender, System.EventArgs e)
		{
		}

        private void btnSetDefautCell_Click(object sender, EventArgs e)
        {
            try
            {
                TestGrid grid = dataform.Controls.Find(dataform.selectctl, true)[0] as TestGrid;

                SourceGrid.PositionCollection positions = grid.Selection.GetSelectionRegion().GetCellsPositions();

                DrawCell da = grid[positions[0]] as DrawCell;
                for (int i = 0; i < grid.RowsCount; i++)
                {
                    for (int j = 0; j < grid.ColumnsCount; j++)
                    {
                        DrawCell d = grid[i,j] as DrawCell;
                        if (d != null)
                            d.IsDefautDataStart = false;
                    }
                }
                da.IsDefautDataStart = true;
            }
            catch
            {
            }

        }

        private void btnLoadData_Click(object sender, EventArgs e)
        {
        }

        private void btnSaveData_Click(object sender, EventArgs e)
        {
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.btnSaveData = new System.Windows.Forms.Button();
			this.btnLoadData = new System.Windows.Forms.Button();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.label3 = new System.Windows.Forms.Label();
			this.btnSetDefautCell = new System.Windows.Forms.Button();
			this.btnAcceptConfigOfBaseDataGrid = new System.Windows.Forms.Button();
			this.cboDataColumns = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.cboDataRows = new System.Windows.Forms.ComboBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.txtChbContext = new System.Windows.Forms.TextBox();
			this.btnChangeDownLineColor = new System.Windows.Forms.Button();
			this.btnChangeRightLineColor = new System.Windows.Forms.Button();
			this.btnFreshGrid = new System.Windows.Forms.Button();
			this.btnAddRow = new System.Windows.Forms.Button();
			this.btnAddColumns = new System.Windows.Forms.Button();
			this.btnDelRows = new System.Windows.Forms.Button();
			this.btnDelColumns = new System.Windows.Forms.Button();
			this.btnSpanCell = new System.Windows.Forms.Button();
			this.btnCheckboxCell = new System.Windows.Forms.Button();
			this.btnSpilitCell = new System.Windows.Forms.Button();
			this.btnAddRowAt = new System.Windows.Forms.Button();
			this.btnNoneEditor = new System.Windows.Forms.Button();
			this.btnAddColumnAt = new System.Windows.Forms.Button();
			this.btnCanEditor = new System.Windows.Forms.Button();
			this.txtRowCount = new System.Windows.Forms.TextBox();
			this.btnChangeUpLineColor = new System.Windows.Forms.Button();
			this.btnRowCount = new System.Windows.Forms.Button();
			this.cboColor = new System.Windows.Forms.ComboBox();
			this.txtColumnCount = new System.Windows.Forms.TextBox();
			this.btnChangeLeftLineColor = new System.Windows.Forms.Button();
			this.btnColumnCount = new System.Windows.Forms.Button();
			this.btnAddLabel = new System.Windows.Forms.Button();
			this.btnSaveDateXML = new System.Windows.Forms.Button();
			this.btnOpenXML = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.btnSaveData);
			this.groupBox1.Controls.Add(this.btnLoadData);
			this.groupBox1.Controls.Add(this.groupBox3);
			this.groupBox1.Controls.Add(this.groupBox2);
			this.groupBox1.Controls.Add(this.btnSaveDateXML);
			this.groupBox1.Controls.Add(this.btnOpenXML);
			this.groupBox1.Location = new System.Drawing.Point(12, 12);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(752, 501);
			this.groupBox1.TabIndex = 3;
			this.groupBox1.TabStop = false;
			// 
			// btnSaveData
			// 
			this.btnSaveData.Location = new System.Drawing.Point(641, 61);
			this.btnSaveData.Name = "btnSaveData";
			this.btnSaveData.Size = new System.Drawing.Size(105, 23);
			this.btnSaveData.TabIndex = 21;
			this.btnSaveData.Text = "保存数据";
			this.btnSaveData.UseVisualStyleBackColor = true;
			this.btnSaveData.Click += new System.EventHandler(this.btnSaveData_Click);
			// 
			// btnLoadData
			// 
			this.btnLoadData.Location = new System.Drawing.Point(394, 61);
			this.btnLoadData.Name = "btnLoadData";
			this.btnLoadData.Size = new System.Drawing.Size(75, 23);
			this.btnLoadData.TabIndex = 20;
			this.btnLoadData.Text = "读取数据";
			this.btnLoadData.UseVisualStyleBackColor = true;
			this.btnLoadData.Click += new System.EventHandler(this.btnLoadData_Click);
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.label3);
			this.groupBox3.Controls.Add(this.btnSetDefautCell);
			this.groupBox3.Controls.Add(this.btnAcceptConfigOfBaseDataGrid);
			this.groupBox3.Controls.Add(this.cboDataColumns);
			this.groupBox3.Controls.Add(this.label2);
			this.groupBox3.Controls.Add(this.label1);
			this.groupBox3.Controls.Add(this.cboDataRows);
			this.groupBox3.Location = new System.Drawing.Point(394, 90);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(352, 411);
			this.groupBox3.TabIndex = 19;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "设置参数表格";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(178, 118);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(125, 12);
			this.label3.TabIndex = 22;
			this.label3.Text = "以单元格左上角为起始";
			// 
			// btnSetDefautCell
			// 
			this.btnSetDefautCell.Location = new System.Drawing.Point(31, 108);
			this.btnSetDefautCell.Name = "btnSetDefautCell";
			this.btnSetDefautCell.Size = new System.Drawing.Size(140, 23);
			this.btnSetDefautCell.TabIndex = 21;
			this.btnSetDefautCell.Text = "设置数据起始单元格";
			this.btnSetDefautCell.UseVisualStyleBackColor = true;
			this.btnSetDefautCell.Click += new System.EventHandler(this.btnSetDefautCell_Click);
			// 
			// btnAcceptConfigOfBaseDataGrid
			// 
			this.btnAcceptConfigOfBaseDataGrid.Location = new System.Drawing.Point(201, 15);
			this.btnAcceptConfigOfBaseDataGrid.Name = "btnAcceptConfigOfBaseDataGrid";
			this.btnAcceptConfigOfBaseDataGrid.Size = new System.Drawing.Size(105, 23);
			this.btnAcceptConfigOfBaseDataGrid.TabIndex = 20;
			this.btnAcceptConfigOfBaseDataGrid.Text = "应用行列";
			this.btnAcceptConfigOfBaseDataGrid.UseVisualStyleBackColor = true;
			// 
			// cboDataColumns
			// 
			this.cboDataColumns.ForeColor = System.Drawing.Color.DimGray;
			this.cboDataColumns.FormattingEnabled = true;
			this.cboDataColumns.Items.AddRange(new object[] {
			"3",
			"4",
			"5",
			"6",
			"7",
			"8",
			"9",
			"10",
			"11"});
			this.cboDataColumns.Location = new System.Drawing.Point(31, 55);
			this.cboDataColumns.Name = "cboDataColumns";
			this.cboDataColumns.Size = new System.Drawing.Size(121, 20);
			this.cboDataColumns.TabIndex = 3;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(8, 58);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(17, 12);
			this.label2.TabIndex = 2;
			this.label2.Text = "列";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(6, 20);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(17, 12);
			this.label1.TabIndex = 1;
			this.label1.Text = "行";
			// 
			// cboDataRows
			// 
			this.cboDataRows.ForeColor = System.Drawing.Color.DimGray;
			this.cboDataRows.FormattingEnabled = true;
			this.cboDataRows.Items.AddRange(new object[] {
			"3",
			"4",
			"5",
			"6",
			"7",
			"8",
			"9",
			"10",
			"11",
			"12"});
			this.cboDataRows.Location = new System.Drawing.Point(31, 17);
			this.cboDataRows.Name = "cboDataRows";
			this.cboDataRows.Size = new System.Drawing.Size(121, 20);
			this.cboDataRows.TabIndex = 0;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.txtChbContext);
			this.groupBox2.Controls.Add(this.btnChangeDownLineColor);
			this.groupBox2.Controls.Add(this.btnChangeRightLineColor);
			this.groupBox2.Controls.Add(this.btnFreshGrid);
			this.groupBox2.Controls.Add(this.btnAddRow);
			this.groupBox2.Controls.Add(this.btnAddColumns);
			this.groupBox2.Controls.Add(this.btnDelRows);
			this.groupBox2.Controls.Add(this.btnDelColumns);
			this.groupBox2.Controls.Add(this.btnSpanCell);
			this.groupBox2.Controls.Add(this.btnCheckboxCell);
			this.groupBox2.Controls.Add(this.btnSpilitCell);
			this.groupBox2.Controls.Add(this.btnAddRowAt);
			this.groupBox2.Controls.Add(this.btnNoneEditor);
			this.groupBox2.Controls.Add(this.btnAddColumnAt);
			this.groupBox2.Controls.Add(this.btnCanEditor);
			this.groupBox2.Controls.Add(this.txtRowCount);
			this.groupBox2.Controls.Add(this.btnChangeUpLineColor);
			this.groupBox2.Controls.Add(this.btnRowCount);
			this.groupBox2.Controls.Add(this.cboColor);
			this.groupBox2.Controls.Add(this.txtColumnCount);
			this.groupBox2.Controls.Add(this.btnChangeLeftLineColor);
			this.groupBox2.Controls.Add(this.btnColumnCount);
			this.groupBox2.Controls.Add(this.btnAddLabel);
			this.groupBox2.Location = new System.Drawing.Point(6, 20);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(372, 475);
			this.groupBox2.TabIndex = 18;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "基础表格设置";
			// 
			// txtChbContext
			// 
			this.txtChbContext.Location = new System.Drawing.Point(214, 79);
			this.txtChbContext.Name = "txtChbContext";
			this.txtChbContext.Size = new System.Drawing.Size(149, 21);
			this.txtChbContext.TabIndex = 25;
			// 
			// btnChangeDownLineColor
			// 
			this.btnChangeDownLineColor.Location = new System.Drawing.Point(181, 385);
			this.btnChangeDownLineColor.Name = "btnChangeDownLineColor";
			this.btnChangeDownLineColor.Size = new System.Drawing.Size(182, 23);
			this.btnChangeDownLineColor.TabIndex = 24;
			this.btnChangeDownLineColor.Text = "改变所选单元格下边框颜色";
			this.btnChangeDownLineColor.UseVisualStyleBackColor = true;
			this.btnChangeDownLineColor.Click += new System.EventHandler(this.btnChangeDownLineColor_Click);
			// 
			// btnChangeRightLineColor
			// 
			this.btnChangeRightLineColor.Location = new System.Drawing.Point(181, 356);
			this.btnChangeRightLineColor.Name = "btnChangeRightLineColor";
			this.btnChangeRightLineColor.Size = new System.Drawing.Size(182, 23);
			this.btnChangeRightLineColor.TabIndex = 23;
			this.btnChangeRightLineColor.Text = "改变所选单元格右边框颜色";
			this.btnChangeRightLineColor.UseVisualStyleBackColor = true;
			this.btnChangeRightLineColor.Click += new System.EventHandler(this.btnChangeRightLineColor_Click);
			// 
			// btnFreshGrid
			// 
			this.btnFreshGrid.Location = new System.Drawing.Point(288, 442);
			this.btnFreshGrid.Name = "btnFreshGrid";
			this.btnFreshGrid.Size = new System.Drawing.Size(75, 23);
			this.btnFreshGrid.TabIndex = 22;
			this.btnFreshGrid.Text = "刷新表格";
			this.btnFreshGrid.UseVisualStyleBackColor = true;
			this.btnFreshGrid.Click += new System.EventHandler(this.btnFreshGrid_Click);
			// 
			// btnAddRow
			// 
			this.btnAddRow.Location = new System.Drawing.Point(214, 138);
			this.btnAddRow.Name = "btnAddRow";
			this.btnAddRow.Size = new System.Drawing.Size(149, 23);
			this.btnAddRow.TabIndex = 20;
			this.btnAddRow.Text = "添加一行";
			this.btnAddRow.UseVisualStyleBackColor = true;
			this.btnAddRow.Click += new System.EventHandler(this.btnAddRow_Click);
			// 
			// btnAddColumns
			// 
			this.btnAddColumns.Location = new System.Drawing.Point(214, 168);
			this.btnAddColumns.Name = "btnAddColumns";
			this.btnAddColumns.Size = new System.Drawing.Size(149, 23);
			this.btnAddColumns.TabIndex = 21;
			this.btnAddColumns.Text = "添加一列";
			this.btnAddColumns.UseVisualStyleBackColor = true;
			this.btnAddColumns.Click += new System.EventHandler(this.btnAddColumns_Click);
			// 
			// btnDelRows
			// 
			this.btnDelRows.Location = new System.Drawing.Point(17, 138);
			this.btnDelRows.Name = "btnDelRows";
			this.btnDelRows.Size = new System.Drawing.Size(184, 23);
			this.btnDelRows.TabIndex = 18;
			this.btnDelRows.Text = "删除所选行";
			this.btnDelRows.UseVisualStyleBackColor = true;
			this.btnDelRows.Click += new System.EventHandler(this.btnDelRows_Click);
			// 
			// btnDelColumns
			// 
			this.btnDelColumns.Location = new System.Drawing.Point(17, 168);
			this.btnDelColumns.Name = "btnDelColumns";
			this.btnDelColumns.Size = new System.Drawing.Size(184, 23);
			this.btnDelColumns.TabIndex = 19;
			this.btnDelColumns.Text = "删除所选列";
			this.btnDelColumns.UseVisualStyleBackColor = true;
			this.btnDelColumns.Click += new System.EventHandler(this.btnDelColumns_Click);
			// 
			// btnSpanCell
			// 
			this.btnSpanCell.Location = new System.Drawing.Point(17, 20);
			this.btnSpanCell.Name = "btnSpanCell";
			this.btnSpanCell.Size = new System.Drawing.Size(184, 23);
			this.btnSpanCell.TabIndex = 0;
			this.btnSpanCell.Text = "合并选中单元格";
			this.btnSpanCell.UseVisualStyleBackColor = true;
			this.btnSpanCell.Click += new System.EventHandler(this.btnSpanCell_Click);
			// 
			// btnCheckboxCell
			// 
			this.btnCheckboxCell.Location = new System.Drawing.Point(214, 109);
			this.btnCheckboxCell.Name = "btnCheckboxCell";
			this.btnCheckboxCell.Size = new System.Drawing.Size(149, 23);
			this.btnCheckboxCell.TabIndex = 17;
			this.btnCheckboxCell.Text = "勾选框单元格";
			this.btnCheckboxCell.UseVisualStyleBackColor = true;
			this.btnCheckboxCell.Click += new System.EventHandler(this.btnCheckboxCell_Click);
			// 
			// btnSpilitCell
			// 
			this.btnSpilitCell.Location = new System.Drawing.Point(17, 49);
			this.btnSpilitCell.Name = "btnSpilitCell";
			this.btnSpilitCell.Size = new System.Drawing.Size(184, 23);
			this.btnSpilitCell.TabIndex = 1;
			this.btnSpilitCell.Text = "拆分选中单元格";
			this.btnSpilitCell.UseVisualStyleBackColor = true;
			this.btnSpilitCell.Click += new System.EventHandler(this.btnSpilitCell_Click);
			// 
			// btnAddRowAt
			// 
			this.btnAddRowAt.Location = new System.Drawing.Point(17, 79);
			this.btnAddRowAt.Name = "btnAddRowAt";
			this.btnAddRowAt.Size = new System.Drawing.Size(184, 23);
			this.btnAddRowAt.TabIndex = 2;
			this.btnAddRowAt.Text = "选中位置添加一行";
			this.btnAddRowAt.UseVisualStyleBackColor = true;
			this.btnAddRowAt.Click += new System.EventHandler(this.btnAddRowAt_Click);
			// 
			// btnNoneEditor
			// 
			this.btnNoneEditor.Location = new System.Drawing.Point(214, 48);
			this.btnNoneEditor.Name = "btnNoneEditor";
			this.btnNoneEditor.Size = new System.Drawing.Size(149, 23);
			this.btnNoneEditor.TabIndex = 15;
			this.btnNoneEditor.Text = "单元格不可编辑";
			this.btnNoneEditor.UseVisualStyleBackColor = true;
			this.btnNoneEditor.Click += new System.EventHandler(this.btnNoneEditor_Click);
			// 
			// btnAddColumnAt
			// 
			this.btnAddColumnAt.Location = new System.Drawing.Point(17, 109);
			this.btnAddColumnAt.Name = "btnAddColumnAt";
			this.btnAddColumnAt.Size = new System.Drawing.Size(184, 23);
			this.btnAddColumnAt.TabIndex = 3;
			this.btnAddColumnAt.Text = "选中位置添加一列";
			this.btnAddColumnAt.UseVisualStyleBackColor = true;
			this.btnAddColumnAt.Click += new System.EventHandler(this.btnAddColumnAt_Click);
			// 
			// btnCanEditor
			// 
			this.btnCanEditor.Location = new System.Drawing.Point(214, 20);
			this.btnCanEditor.Name = "btnCanEditor";
			this.btnCanEditor.Size = new System.Drawing.Size(149, 23);
			this.btnCanEditor.TabIndex = 14;
			this.btnCanEditor.Text = "单元格可编辑";
			this.btnCanEditor.UseVisualStyleBackColor = true;
			this.btnCanEditor.Click += new System.EventHandler(this.btnCanEditor_Click);
			// 
			// txtRowCount
			// 
			this.txtRowCount.Location = new System.Drawing.Point(17, 208);
			this.txtRowCount.Name = "txtRowCount";
			this.txtRowCount.Size = new System.Drawing.Size(115, 21);
			this.txtRowCount.TabIndex = 4;
			// 
			// btnChangeUpLineColor
			// 
			this.btnChangeUpLineColor.Location = new System.Drawing.Point(181, 413);
			this.btnChangeUpLineColor.Name = "btnChangeUpLineColor";
			this.btnChangeUpLineColor.Size = new System.Drawing.Size(182, 23);
			this.btnChangeUpLineColor.TabIndex = 13;
			this.btnChangeUpLineColor.Text = "改变所选单元格上边框颜色";
			this.btnChangeUpLineColor.UseVisualStyleBackColor = true;
			this.btnChangeUpLineColor.Click += new System.EventHandler(this.btnChangeUpLineColor_Click);
			// 
			// btnRowCount
			// 
			this.btnRowCount.Location = new System.Drawing.Point(139, 205);
			this.btnRowCount.Name = "btnRowCount";
			this.btnRowCount.Size = new System.Drawing.Size(75, 23);
			this.btnRowCount.TabIndex = 5;
			this.btnRowCount.Text = "设置行数";
			this.btnRowCount.UseVisualStyleBackColor = true;
			this.btnRowCount.Click += new System.EventHandler(this.btnRowCount_Click);
			// 
			// cboColor
			// 
			this.cboColor.ForeColor = System.Drawing.Color.DimGray;
			this.cboColor.FormattingEnabled = true;
			this.cboColor.Location = new System.Drawing.Point(17, 329);
			this.cboColor.Name = "cboColor";
			this.cboColor.Size = new System.Drawing.Size(158, 20);
			this.cboColor.TabIndex = 12;
			this.cboColor.Text = "选择或输入颜色";
			this.cboColor.DropDown += new System.EventHandler(this.cboColor_DropDown);
			// 
			// txtColumnCount
			// 
			this.txtColumnCount.Location = new System.Drawing.Point(17, 237);
			this.txtColumnCount.Name = "txtColumnCount";
			this.txtColumnCount.Size = new System.Drawing.Size(115, 21);
			this.txtColumnCount.TabIndex = 6;
			// 
			// btnChangeLeftLineColor
			// 
			this.btnChangeLeftLineColor.Location = new System.Drawing.Point(181, 327);
			this.btnChangeLeftLineColor.Name = "btnChangeLeftLineColor";
			this.btnChangeLeftLineColor.Size = new System.Drawing.Size(182, 23);
			this.btnChangeLeftLineColor.TabIndex = 11;
			this.btnChangeLeftLineColor.Text = "改变所选单元格左边框颜色";
			this.btnChangeLeftLineColor.UseVisualStyleBackColor = true;
			this.btnChangeLeftLineColor.Click += new System.EventHandler(this.btnChangeLeftLineColor_Click);
			// 
			// btnColumnCount
			// 
			this.btnColumnCount.Location = new System.Drawing.Point(139, 234);
			this.btnColumnCount.Name = "btnColumnCount";
			this.btnColumnCount.Size = new System.Drawing.Size(75, 23);
			this.btnColumnCount.TabIndex = 7;
			this.btnColumnCount.Text = "设置列数";
			this.btnColumnCount.UseVisualStyleBackColor = true;
			this.btnColumnCount.Click += new System.EventHandler(this.btnColumnCount_Click);
			// 
			// btnAddLabel
			// 
			this.btnAddLabel.Location = new System.Drawing.Point(17, 275);
			this.btnAddLabel.Name = "btnAddLabel";
			this.btnAddLabel.Size = new System.Drawing.Size(184, 23);
			this.btnAddLabel.TabIndex = 8;
			this.btnAddLabel.Text = "添加一个label";
			this.btnAddLabel.UseVisualStyleBackColor = true;
			this.btnAddLabel.Click += new System.EventHandler(this.btnAddLabel_Click);
			// 
			// btnSaveDateXML
			// 
			this.btnSaveDateXML.Location = new System.Drawing.Point(641, 20);
			this.btnSaveDateXML.Name = "btnSaveDateXML";
			this.btnSaveDateXML.Size = new System.Drawing.Size(105, 23);
			this.btnSaveDateXML.TabIndex = 16;
			this.btnSaveDateXML.Text = "保存XML";
			this.btnSaveDateXML.UseVisualStyleBackColor = true;
			this.btnSaveDateXML.Click += new System.EventHandler(this.btnSaveDateXML_Click);
			// 
			// btnOpenXML
			// 
			this.btnOpenXML.Location = new System.Drawing.Point(394, 20);
			this.btnOpenXML.Name = "btnOpenXML";
			this.btnOpenXML.Size = new System.Drawing.Size(75, 23);
			this.btnOpenXML.TabIndex = 9;
			this.btnOpenXML.Text = "读取XML";
			this.btnOpenXML.UseVisualStyleBackColor = true;
			this.btnOpenXML.Click += new System.EventHandler(this.btnOpenXML_Click);
			// 
			// Config
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(776, 525);
			this.Controls.Add(this.groupBox1);
			this.MaximizeBox = false;
			this.Name = "Config";
			this.Text = "三测表设计设置";
			this.groupBox1.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

	}
}
