/*
 * A DataGrid subclass that builds its own table style from a DataView data source. It hides
 * columns whose names contain "ID", shows Boolean columns as check boxes, and shows every other
 * column as a text column tinted with the four configurable colors. It also selects the whole row
 * whenever the current cell moves. Set DataSource to a DataView before calling m_SetDgrStyle,
 * because both style methods cast it that way.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Collections;
using System.Windows.Forms;

namespace jalmeDor.Opd.Control
{
	public class ctlDataGridView : System.Windows.Forms.DataGrid
	{
		private System.ComponentModel.IContainer components;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			((System.ComponentModel.ISupportInitialize)this).BeginInit();
			this.SuspendLayout();
			this.CaptionFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			((System.ComponentModel.ISupportInitialize)this).EndInit();
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Text color for ordinary rows. These four colors are read only when
		/// CreateGridColumnStyles builds text columns, and Color is a value type, so a later change
		/// shows only after the style is rebuilt.
		/// </summary>
		private System.Drawing.Color m_clrForef = Color.Black;

		/// <summary>
		/// 一般文字背景
		/// </summary>
		private System.Drawing.Color m_clrBackf = Color.White;

		/// <summary>
		/// 第二行起文字背景
		/// </summary>
		private System.Drawing.Color m_clrBackBf = Color.WhiteSmoke;

		/// <summary>
		/// //第二行起文字颜色
		/// 
		/// </summary>
		private System.Drawing.Color m_clrForeBf = Color.Black;


		/// <summary>
        /// 文字颜色
		/// </summary>
		public System.Drawing.Color m_clrFore
		{
			set{m_clrForef = value;}
			get{return m_clrForef;}
		}

		/// <summary>
        /// 一般文字背景
		/// </summary>
		public System.Drawing.Color m_clrBack
		{
			set{m_clrBackf = value;}
			get{return m_clrBackf;}
		}

		/// <summary>
		/// 第二行起文字背景
		/// </summary>
		public System.Drawing.Color m_clrBackB
		{
			set{m_clrBackBf = value;}
			get{return m_clrBackBf;}
		}

		/// <summary>
        /// 第二行起文字颜色
		/// </summary>
		public System.Drawing.Color m_clrForeB
		{
			set{m_clrForeBf = value;}
			get{return m_clrForeBf;}
		}

        public ctlDataGridView()
		{
            MouseUp += new System.Windows.Forms.MouseEventHandler(this.DataGridView_MouseUp);
            CurrentCellChanged += new System.EventHandler(this.DataGridView_CurrentCellChanged);
		}

        /// <summary>
        /// Highlights the full row of the new current cell; any exception from Select, for example
        /// with no current row, is swallowed so it never reaches the grid's event loop.
        /// </summary>
        private void DataGridView_CurrentCellChanged(object sender, System.EventArgs e)
        {
            try
            {
                Select(this.CurrentRowIndex);
            }
            catch
            {
            }
        }

		private void DataGridView_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
		}

		/// <summary>
		/// The "ID" test is case-sensitive and matches anywhere in the name, so "UserID" and
		/// "IDCard" are hidden while "Id" stays visible.
		/// </summary>
		public void m_SetDgrStyle()
		{
			System.Collections.ArrayList DisplayField = new System.Collections.ArrayList();
            foreach(System.Data.DataColumn dc in ((System.Data.DataView)this.DataSource).Table.Columns)
            {
                if(dc.ColumnName.IndexOf("ID") < 0)
                {
                    DisplayField.Add(dc.ColumnName);
                }
            }

			System.Windows.Forms.DataGridTableStyle mytablestyle = new System.Windows.Forms.DataGridTableStyle();
			mytablestyle = CreateGridColumnStyles(DisplayField,0,0,0,0);
			// Clearing first lets repeated calls replace the earlier style rather than add a
			// second style with the same mapping name.
			this.TableStyles.Clear();
			mytablestyle.GridLineColor = Color.Black;
			mytablestyle.ForeColor = Color.Black;
			mytablestyle.RowHeadersVisible = true;
			mytablestyle.AllowSorting = true;
			this.TableStyles.Add(mytablestyle);
		}

		/// <summary>
		/// Builds one column style per listed name, in list order; a name absent from the table
		/// makes the column lookup return null and the DataType access fail.
		/// </summary>
		public System.Windows.Forms.DataGridTableStyle CreateGridColumnStyles(System.Collections.ArrayList DisplayFieldName,int QuatiScale,int PriceScale,int MoneyScale,int OtherScale)
		{
			System.Windows.Forms.DataGridTableStyle Tablestyle =new System.Windows.Forms.DataGridTableStyle();
            // The grid applies a table style only when its MappingName equals the source table's
            // name.
            Tablestyle.MappingName = ((System.Data.DataView)this.DataSource).Table.TableName;

			object	objType = new object();
			
			for(int i=0;i < DisplayFieldName.Count;i++)
			{
				
                objType = ((System.Data.DataView)this.DataSource).Table.Columns[DisplayFieldName[i].ToString()].DataType;
				
				// The type is matched by its full name, so only System.Boolean columns become
				// check boxes; DBNull is shown unchecked.
				if(objType.ToString() == "System.Boolean")
				{
					System.Windows.Forms.DataGridBoolColumn checkedcol =new System.Windows.Forms.DataGridBoolColumn();
					checkedcol.NullValue = false;
					// An empty caption falls back to the column name for the header.
					if( ((System.Data.DataView)this.DataSource).Table.Columns[DisplayFieldName[i].ToString()].Caption == "")
					{ 
						checkedcol.HeaderText = ((System.Data.DataView)this.DataSource).Table.Columns[DisplayFieldName[i].ToString()].ColumnName;
					}
					else
					{
						checkedcol.HeaderText = ((System.Data.DataView)this.DataSource).Table.Columns[DisplayFieldName[i].ToString()].Caption;
					}
					checkedcol.MappingName = DisplayFieldName[i].ToString();
					Tablestyle.GridColumnStyles.Add(checkedcol);
                }
                else
                {
                    DataGridColorTextBoxColumn TextCol = new DataGridColorTextBoxColumn(this.m_clrFore, this.m_clrBack, this.m_clrForeB, this.m_clrBackB);
                    if (((System.Data.DataView)this.DataSource).Table.Columns[DisplayFieldName[i].ToString()].Caption == "")
                    {
                        TextCol.HeaderText = ((System.Data.DataView)this.DataSource).Table.Columns[DisplayFieldName[i].ToString()].ColumnName;
                    }
                    else
                    {
                        TextCol.HeaderText = ((System.Data.DataView)this.DataSource).Table.Columns[DisplayFieldName[i].ToString()].Caption;
                    }
                    TextCol.MappingName = DisplayFieldName[i].ToString();
                    // Null cells render blank instead of the default null text.
                    TextCol.NullText = "";
                    Tablestyle.GridColumnStyles.Add(TextCol);
                }
			}
			return Tablestyle;
		}
    }
}
