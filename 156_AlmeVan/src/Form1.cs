/*
 * A Windows Forms demo that lists the report templates (.irpt files) found in a NurseCustomReport
 * folder beside the running assembly, and lets the user design, preview, print or create them.
 * Each action builds a fresh Report and fills a DataSet, either from a matching .xml file next to
 * the template or from a file the user picks. It then loads the template XML, hands the report to
 * the designer, preview or printer, and disposes it. The designer's save, save-as and open events
 * call back into ReportSave, ReportSaveAs and ReportOpen, which share the fileName field.
 * Designing an existing template sets fileName to that template's path, while New clears it so
 * that the first save asks for a path.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;
using System.IO;
using System.Xml;
using System.Data;
using Base.Nurse.Report;
using Base.Nurse.Report.Designer;
using System.Collections.Generic;



namespace AlmeVan
{
	public class Form1 : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.ListView listView1;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.SaveFileDialog saveFileDialog1;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		/// <summary>
		/// Target path used by ReportSave; an empty string means no path has been chosen yet.
		/// </summary>
		private string fileName;
		/// <summary>
		/// Replaced by every action, so it only holds the data of the most recent report.
		/// </summary>
		private DataSet pDatset;
		private Button button3;
		private Button button4;
		private Button button5;
		private System.ComponentModel.Container components = null;

		public Form1()
		{
			InitializeComponent();
		}
		

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Owned components are released only on an explicit Dispose, not when called from a
			// finalizer.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region Windows 窗体设计器生成的代码
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
			this.button1 = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			this.listView1 = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.button3 = new System.Windows.Forms.Button();
			this.button4 = new System.Windows.Forms.Button();
			this.button5 = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(352, 257);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(128, 31);
			this.button1.TabIndex = 1;
			this.button1.Text = "Desinger";
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// button2
			// 
			this.button2.Location = new System.Drawing.Point(352, 298);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(128, 31);
			this.button2.TabIndex = 2;
			this.button2.Text = "Preview";
			this.button2.Click += new System.EventHandler(this.button2_Click);
			// 
			// listView1
			// 
			this.listView1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
			this.listView1.FullRowSelect = true;
			this.listView1.GridLines = true;
			this.listView1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.listView1.HideSelection = false;
			this.listView1.Location = new System.Drawing.Point(0, 0);
			this.listView1.MultiSelect = false;
			this.listView1.Name = "listView1";
			this.listView1.Size = new System.Drawing.Size(341, 473);
			this.listView1.TabIndex = 3;
			this.listView1.UseCompatibleStateImageBehavior = false;
			this.listView1.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "Report List";
			this.columnHeader1.Width = 253;
			// 
			// saveFileDialog1
			// 
			this.saveFileDialog1.Filter = "报表 文件(*.irpt)|*.irpt|所有文件(*.*)|*.*";
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.Filter = "报表 文件(*.irpt)|*.irpt|所有文件(*.*)|*.*";
			// 
			// button3
			// 
			this.button3.Location = new System.Drawing.Point(352, 391);
			this.button3.Name = "button3";
			this.button3.Size = new System.Drawing.Size(128, 29);
			this.button3.TabIndex = 4;
			this.button3.Text = "About";
			this.button3.Click += new System.EventHandler(this.button3_Click_1);
			// 
			// button4
			// 
			this.button4.Location = new System.Drawing.Point(352, 350);
			this.button4.Name = "button4";
			this.button4.Size = new System.Drawing.Size(128, 29);
			this.button4.TabIndex = 6;
			this.button4.Text = "Print";
			this.button4.Click += new System.EventHandler(this.button4_Click);
			// 
			// button5
			// 
			this.button5.Location = new System.Drawing.Point(352, 206);
			this.button5.Name = "button5";
			this.button5.Size = new System.Drawing.Size(112, 29);
			this.button5.TabIndex = 7;
			this.button5.Text = "New";
			this.button5.UseVisualStyleBackColor = true;
			this.button5.Click += new System.EventHandler(this.button5_Click);
			// 
			// Form1
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(8, 18);
			this.ClientSize = new System.Drawing.Size(500, 452);
			this.Controls.Add(this.button5);
			this.Controls.Add(this.button4);
			this.Controls.Add(this.button3);
			this.Controls.Add(this.listView1);
			this.Controls.Add(this.button2);
			this.Controls.Add(this.button1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "Form1";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Base.Nurse.Report Demo";
			this.Activated += new System.EventHandler(this.Form1_Activated);
			this.Load += new System.EventHandler(this.Form1_Load);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// 应用程序的主入口点
		/// </summary>
		[STAThread]
		static void Main() 
		{
			Application.Run(new Form1());
		}

		private void Form1_Load(object sender, System.EventArgs e)
		{
            
		}

		/// <summary>
		/// Always prompts for a path. On OK it writes the report's XML there and points fileName at
		/// it, so later plain saves go to the same file. Cancel leaves everything unchanged.
		/// </summary>
		private void ReportSaveAs(Report report)
		{
			if (saveFileDialog1.ShowDialog() == DialogResult.OK)
			{
				Cursor = Cursors.WaitCursor;
				fileName = saveFileDialog1.FileName;
				System.Xml.XmlDocument xmldoc = report.Save();
				xmldoc.Save(fileName);
				// The report name keeps the extension, e.g. "C:\r\Ward.irpt" gives "Ward.irpt".
				report.Name = GetFileName(fileName);
				Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Loads the chosen file into the report the designer passes in, and redirects fileName so
		/// later saves overwrite the opened file.
		/// </summary>
		private void ReportOpen(Report report)
		{
			if (openFileDialog1.ShowDialog() == DialogResult.OK)
			{
				Cursor = Cursors.WaitCursor;
				fileName = openFileDialog1.FileName;
				System.Xml.XmlDocument xmldoc = new System.Xml.XmlDocument();
				xmldoc.Load(fileName);
				report.Load(xmldoc);
				report.Name = GetFileName(fileName);
				Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Returns the last path segment including its extension, via FileInfo.Name.
		/// </summary>
		private string GetFileName(string fileName)
		{
			FileInfo fi = new FileInfo(fileName);
			if (fi != null)
				return fi.Name;
			else
				return "";
		}

		/// <summary>
		/// Opens the selected template in the designer. The list text is the base name, so the item
		/// "Ward" maps to "&lt;assembly dir&gt;\NurseCustomReport\Ward.irpt" and "...\Ward.xml".
		/// </summary>
		private void button1_Click(object sender, System.EventArgs e)
		{
			Assembly asm = Assembly.GetAssembly(typeof(Form1));//当前加载dll所在目录
			FileInfo fi = new FileInfo(asm.Location);

			if (listView1.SelectedItems.Count > 0)
			{
				Report r = new Report();
				pDatset = new DataSet();

				string strReportPath = fi.DirectoryName + "\\NurseCustomReport\\" + listView1.SelectedItems[0].Text;
				r.FileName = listView1.SelectedItems[0].Text;
				XmlDocument xmldoc = new System.Xml.XmlDocument();

				// The template is read outside the try block, so a missing or malformed .irpt
				// throws out of the handler before any data is read.
				xmldoc.Load(strReportPath + ".irpt");
				// If no matching .xml exists, the user is asked for a data file; on cancel the
				// DataSet stays empty. Read errors are caught and ignored, so the designer still
				// opens.
				try
				{
					if (System.IO.File.Exists(strReportPath + ".xml"))
					{
						pDatset.ReadXml(strReportPath + ".xml");
					}
					else
					{
						//open file and add dataset
						using (System.Windows.Forms.OpenFileDialog op = new System.Windows.Forms.OpenFileDialog())
						{
							op.Filter = "数据 文件(*.xml)|*.xml|所有文件(*.*)|*.*";
							if (op.ShowDialog() == DialogResult.OK)
							{
								Cursor = Cursors.WaitCursor;
								pDatset.ReadXml(op.FileName);
							}
						}
					}
				}
				catch (Exception)
				{ }
				
				// The DataSet is attached before the layout is loaded, the same order every action
				// in this form uses.
				r.AddDataSet(pDatset);
				r.Load(xmldoc);
				// Pointing fileName at the template makes the designer's Save overwrite this
				// template.
				fileName = strReportPath + ".irpt";
				ReportDesigner reportDesigner = new ReportDesigner();
				reportDesigner.OnReportSave += new ReportEventHandler(ReportSave);
				reportDesigner.OnReportSaveAs += new ReportEventHandler(ReportSaveAs);
				reportDesigner.OnReportOpen += new ReportEventHandler(ReportOpen);
				// Two string variables with fixed values are supplied to the report.
				r.Variants.Add(new Variant("OperName", VariantType.String, "Demo User"));
				r.Variants.Add(new Variant("CompanyName", VariantType.String, "Company"));
				reportDesigner.Designer(r);
				// The report is disposed as soon as Designer returns.
				r.Dispose();
			}
		}

		/// <summary>
		/// With no path yet, asks for one; if the dialog is cancelled fileName stays empty and
		/// nothing is written. Otherwise it overwrites the file and confirms with a message box.
		/// </summary>
		private void ReportSave(Report report)
		{
			if (fileName == "")
			{
				if (saveFileDialog1.ShowDialog() == DialogResult.OK)
				{
					fileName = saveFileDialog1.FileName;
					report.Name = GetFileName(fileName);
				}
			}

			if (fileName != "")
			{
				Cursor = Cursors.WaitCursor;

				System.Xml.XmlDocument xmldoc = report.Save();
				xmldoc.Save(fileName);
				MessageBox.Show("保存成功");
				Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Same data lookup as the design action, but here the template is loaded after the data
		/// and only previewed; fileName is left untouched.
		/// </summary>
		private void button2_Click(object sender, System.EventArgs e)
		{
			Assembly asm = Assembly.GetAssembly(typeof(Form1));//当前加载dll所在目录
			FileInfo fi = new FileInfo(asm.Location);
			if (listView1.SelectedItems.Count > 0)
			{
				Report r = new Report();
				pDatset = new DataSet();
				string strReportPath = fi.DirectoryName + "\\NurseCustomReport\\" + listView1.SelectedItems[0].Text;
				try
				{
					if (System.IO.File.Exists(strReportPath + ".xml"))
					{
						pDatset.ReadXml(strReportPath + ".xml");
					}
					else
					{
						//open file and add dataset
						using (System.Windows.Forms.OpenFileDialog op = new System.Windows.Forms.OpenFileDialog())
						{
							op.Filter = "数据 文件(*.xml)|*.xml|所有文件(*.*)|*.*";
							if (op.ShowDialog() == DialogResult.OK)
							{
								Cursor = Cursors.WaitCursor;							
								pDatset.ReadXml(op.FileName);
							}
						}
					}
				}
				catch (Exception)
				{ }
				
				r.AddDataSet(pDatset);
				XmlDocument xmldoc = new System.Xml.XmlDocument();
				xmldoc.Load(strReportPath + ".irpt");
				r.Load(xmldoc);
				r.Preview();
				r.Dispose();
			}
		}

		/// <summary>
		/// Creates a throwaway report just to show its About information.
		/// </summary>
		private void button3_Click_1(object sender, EventArgs e)
		{
			Report r = new Report();
			r.About();
			r.Dispose();
		}

		/// <summary>
		/// Same loading sequence as Preview, ending in Print instead.
		/// </summary>
		private void button4_Click(object sender, EventArgs e)
		{
			Assembly asm = Assembly.GetAssembly(typeof(Form1));//当前加载dll所在目录
			FileInfo fi = new FileInfo(asm.Location);
			if (listView1.SelectedItems.Count > 0)
			{
				Report r = new Report();
				pDatset = new DataSet();
				string strReportPath = fi.DirectoryName + "\\NurseCustomReport\\" + listView1.SelectedItems[0].Text;
				try
				{
					if (System.IO.File.Exists(strReportPath + ".xml"))
					{
						pDatset.ReadXml(strReportPath + ".xml");
					}
					else
					{
						//open file and add dataset
						using (System.Windows.Forms.OpenFileDialog op = new System.Windows.Forms.OpenFileDialog())
						{
							op.Filter = "数据 文件(*.xml)|*.xml|所有文件(*.*)|*.*";
							if (op.ShowDialog() == DialogResult.OK)
							{
								Cursor = Cursors.WaitCursor;
								pDatset.ReadXml(op.FileName);
							}
						}
					}
				}
				catch (Exception)
				{ }
				
				r.AddDataSet(pDatset);
				XmlDocument xmldoc = new System.Xml.XmlDocument();
				xmldoc.Load(strReportPath + ".irpt");
				r.Load(xmldoc);
				r.Print(true);
				r.Dispose();
			}
		}

        /// <summary>
        /// Starts the designer on a blank report. Clearing fileName makes the first Save behave
        /// like Save As.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            Report r = new Report();
            pDatset = new DataSet();

            ReportDesigner reportDesigner = new ReportDesigner();
            reportDesigner.OnReportSave += new ReportEventHandler(ReportSave);
            reportDesigner.OnReportSaveAs += new ReportEventHandler(ReportSaveAs);
            reportDesigner.OnReportOpen += new ReportEventHandler(ReportOpen);
            r.Variants.Add(new Variant("OperName", VariantType.String, "Demo User"));
            r.Variants.Add(new Variant("CompanyName", VariantType.String, "Company"));
            fileName = "";
            reportDesigner.Designer(r);
            r.Dispose();
        }

		/// <summary>
		/// The list is rebuilt on every activation, so templates added while the form was in the
		/// background appear when it regains focus. If the folder does not exist, GetFiles throws.
		/// </summary>
		private void Form1_Activated(object sender, EventArgs e)
		{
			listView1.Items.Clear();
			Assembly asm = Assembly.GetAssembly(typeof(Form1));//当前加载dll所在目录
			FileInfo fi = new FileInfo(asm.Location);
			string strReportPath = fi.DirectoryName + "\\NurseCustomReport\\";
			DirectoryInfo dirctoryInfo = new DirectoryInfo(strReportPath);
			FileInfo[] filline = dirctoryInfo.GetFiles();
            
			for (int i = 0; i < filline.GetLength(0); i++)
			{
				// Keeps names containing ".irpt" after the first character. The shown text is cut
				// at the first dot, e.g. "Ward.irpt" becomes "Ward".
				if (filline[i].Name.IndexOf(".irpt") > 0)
				{
					listView1.Items.Add(filline[i].Name.Substring(0, filline[i].Name.IndexOf(".")));
				}
			}

		}

		/// <summary>
		/// Public entry point that designs a template by base name. If the name is non-empty and
		/// the template exists, it follows the same path as the Designer button. Otherwise it opens
		/// a blank report.
		/// </summary>
		public void m_mthPrintOpent(string m_strPrintName)
		{
			Assembly asm = Assembly.GetAssembly(typeof(Form1));//当前加载dll所在目录
			FileInfo fi = new FileInfo(asm.Location);
			Report r = new Report();
			pDatset = new DataSet();
			string strReportPath=fi.DirectoryName +"\\NurseCustomReport\\"+m_strPrintName; 
			// The Report created above is only used in this branch or in the fallback below.
			if (m_strPrintName != "" && System.IO.File.Exists(strReportPath+".irpt"))
			{
                r.FileName = m_strPrintName;
				XmlDocument xmldoc = new System.Xml.XmlDocument();
				xmldoc.Load(strReportPath + ".irpt");

				try
				{
					if (System.IO.File.Exists(strReportPath + ".xml"))
					{
						pDatset.ReadXml(strReportPath + ".xml");
					}
					else
					{
						//open file and add dataset
						using (System.Windows.Forms.OpenFileDialog op = new System.Windows.Forms.OpenFileDialog())
						{
							op.Filter = "数据 文件(*.xml)|*.xml|所有文件(*.*)|*.*";
							if (op.ShowDialog() == DialogResult.OK)
							{
								Cursor = Cursors.WaitCursor;
								pDatset.ReadXml(op.FileName);
							}
						}
					}
				}
				catch (Exception)
				{ }
			
				r.AddDataSet(pDatset);
				r.Load(xmldoc);
				fileName = strReportPath + ".irpt";
				ReportDesigner reportDesigner = new ReportDesigner();
				reportDesigner.OnReportSave += new ReportEventHandler(ReportSave);
				reportDesigner.OnReportSaveAs += new ReportEventHandler(ReportSaveAs);
				reportDesigner.OnReportOpen += new ReportEventHandler(ReportOpen);
				r.Variants.Add(new Variant("OperName", VariantType.String, "Demo User"));
				r.Variants.Add(new Variant("CompanyName", VariantType.String, "Company"));
				reportDesigner.Designer(r);
				r.Dispose();

			}

			// This test negates the one above, so the fallback runs when the name is empty or the
			// template file is missing.
			if ( m_strPrintName == "" || !System.IO.File.Exists(strReportPath+".irpt"))
			{
				pDatset = new DataSet();
                ReportDesigner reportDesigner = new ReportDesigner();
                reportDesigner.OnReportSave += new ReportEventHandler(ReportSave);
                reportDesigner.OnReportSaveAs += new ReportEventHandler(ReportSaveAs);
                reportDesigner.OnReportOpen += new ReportEventHandler(ReportOpen);
                r.Variants.Add(new Variant("OperName", VariantType.String, "Demo User"));
                r.Variants.Add(new Variant("CompanyName", VariantType.String, "Company"));
                fileName = "";
				// For a named but missing template, the save dialog is pre-filled with
				// "<name>.irpt". OK fixes the path and report name up front; cancel leaves
				// fileName empty, so the first Save prompts again.
				if (m_strPrintName != "")
				{
					saveFileDialog1.FileName = m_strPrintName + ".irpt";
					if (saveFileDialog1.ShowDialog() == DialogResult.OK)
					{
						fileName = saveFileDialog1.FileName;
						r.Name = GetFileName(fileName);
					}
				}
                reportDesigner.Designer(r);
                r.Dispose();
			}
		}
		
	}
}
