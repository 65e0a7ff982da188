/*
 * Holds a report definition (pages, script text, variables, grid settings, SQL text and a data
 * source) and turns it into previewed or printed output through a PrintDocument. Preview and Print
 * first call PrepareParse, which arranges each page's controls and runs the parser, and then
 * PrepareReport, which renders the pages into a MetafilePrintPage once, or twice when the parse
 * reports that a page count is needed. The PrintDocument handlers then walk that metafile list
 * through the shared index fields curPageIndex and toPage, drawing one metafile per sheet. Save
 * and Load move the definition to and from an XML tree rooted at talvaNex, and AddUserComponent
 * keeps the registered component types, assembly paths and using lines.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Drawing;
using System.Xml;
using System.Data;
using System.Threading;
using System.Reflection;
using System.Windows.Forms;
using talvaNex.Component.Bands;
using talvaNex.PrintPage;
using talvaNex.DataSource;

namespace talvaNex
{
	/// <summary>
	/// 報表控制類。
	/// </summary>
	public class Report : System.ComponentModel.Component
	{
		/// <summary>
		/// 生成報表控制類。
		/// </summary>
		public Report()
		{
			// Page add and remove notifications from the collection are forwarded to this report's
			// own AddPage and RemovePage subscribers.
			fPages = new Pages(this);
			fPages.AddPage+=new PageEvent_Handler(OnAddPage);
			fPages.RemovePage+=new PageEvent_Handler(OnRemovePage);
			// The three PrintDocument handlers share curPageIndex, toPage and curCopies, so a
			// print job reads whatever metafiles PrepareReport left in fPrintPage.
			doc.BeginPrint +=new System.Drawing.Printing.PrintEventHandler(doc_BeginPrint);
			doc.QueryPageSettings +=new System.Drawing.Printing.QueryPageSettingsEventHandler(doc_QueryPageSettings);
			doc.PrintPage +=new System.Drawing.Printing.PrintPageEventHandler(doc_PrintPage);
			fVariants = new Variants(); 

			//
			// 產生C#語言代碼時必須用到的語系
			//
			fUserComponentS.Add("using System;");
			// These using lines are seeded first so that AddUserComponent, which compares text
			// exactly, does not add them a second time for built-in namespaces such as talvaNex.
			fUserComponentS.Add("using System.Drawing;");
			fUserComponentS.Add("using System.Drawing.Drawing2D;");
			fUserComponentS.Add("using System.Drawing.Imaging;");
			fUserComponentS.Add("using System.Drawing.Printing;");
			fUserComponentS.Add("using System.Collections;");
			fUserComponentS.Add("using System.Windows.Forms;");
			fUserComponentS.Add("using System.Xml;");
			fUserComponentS.Add("using System.Data;");
			fUserComponentS.Add("using talvaNex;");

			//
			// 加入用戶自定義的組件(Component)
			//
			AddUserComponent(typeof(ReportTitleBand));
			AddUserComponent(typeof(AutoPrintLineBand));
			AddUserComponent(typeof(IsContinuePrintBand));
			AddUserComponent(typeof(ReportSummaryBand));
			AddUserComponent(typeof(PageHeaderBand));
			AddUserComponent(typeof(PageFooterBand));
			AddUserComponent(typeof(MasterHeaderBand));
			AddUserComponent(typeof(MasterDataBand));
			AddUserComponent(typeof(MasterFooterBand));
			AddUserComponent(typeof(DetailHeaderBand));
			AddUserComponent(typeof(DetailDataBand));
			AddUserComponent(typeof(DetailFooterBand));
			AddUserComponent(typeof(SubdetailHeaderBand));
			AddUserComponent(typeof(SubdetailDataBand));
			AddUserComponent(typeof(SubdetailFooterBand));
			AddUserComponent(typeof(GroupHeaderBand));
			AddUserComponent(typeof(GroupFooterBand));
			AddUserComponent(typeof(Component.Label));
			AddUserComponent(typeof(Component.DBText));
			AddUserComponent(typeof(Component.ExpressionLabel));
			AddUserComponent(typeof(Component.DBImage));
			AddUserComponent(typeof(Component.Image));
			AddUserComponent(typeof(Component.SubPage));
			AddUserComponent(typeof(Component.BarCode));
			AddUserComponent(typeof(Component.DBGrid));
			AddUserComponent(typeof(Component.DBRithText));
			AddUserComponent(typeof(Component.Chart));
			AddUserComponent(typeof(Component.DBAge));

			// The parser is created after every built-in component type, assembly path and using
			// line has been registered.
			fParse = new Parse(this);
		}

		#region 變數,內部欄位.

		private bool fShowPrepareForm = true;
		internal Parse fParse=null;
		private Pages fPages=null;
		private string fName="";
        private string fileName = "";
        private string fBeginPrintScript="";
		private string fEndPrintScript="";
		private Variants fVariants;
		/// <summary>
		/// Distinct component types, in registration order; ComponentCount and GetComponent index
		/// into this list.
		/// </summary>
		private System.Collections.ArrayList typeList = new System.Collections.ArrayList();
		/// <summary>
		/// Assembly file paths of registered component types, each stored once.
		/// </summary>
		public System.Collections.ArrayList fUserComponent = new System.Collections.ArrayList();
		public System.Collections.ArrayList fUserComponentS = new System.Collections.ArrayList();
		private bool fSnapGrid = true;
		private bool fShowGrid = true;
		private int fGridSize = 4;
		private EventHandler nameChangedHandler;
		private string fSqlScript=string.Empty;
		private IDataSource fDataSource;
		public bool m_blnIsPrintMark=false;
		public DateTime m_dtmFirstPrint=DateTime.MinValue;

		PageEvent_Handler addPageHandler;
		PageEvent_Handler removePageHandler;

		BeforeCreatePageEventHandler beforeCreatePageHandler;
		CreatePageEventHandler createPageHandler;
		AfterCreatePageEventHandler afterCreatePageHandler;
		ParseErrorEventHandler parseErrorHandler;
		#endregion

		public string Name //報表名稱。
		{
			get { return fName;}
			set
			{
				fName = value;
				if(nameChangedHandler != null)
					nameChangedHandler(this,EventArgs.Empty);
			}
		}

		/// <summary>
		/// Handlers are combined and removed while locked on the report instance; every custom
		/// event below follows the same pattern.
		/// </summary>
		public event EventHandler OnNameChanged
		{
			add
			{
				lock(this)
				{
					nameChangedHandler =(EventHandler) System.Delegate.Combine(nameChangedHandler, value);
				}
			}
			remove
			{
				lock(this)
				{
					nameChangedHandler=(EventHandler) System.Delegate.Remove(nameChangedHandler, value);
				}
			} 
		}

        public string FileName
        {
            get { return fileName; }
            set { fileName = value; }
        }

		public bool ShowPrepareForm //是否顯示準備報表進度。
		{
			get  { return fShowPrepareForm; }
			set { fShowPrepareForm = value; }
		}

		public Pages Pages//頁面集合。
		{
			get { return fPages; }
		}

		public string BeginPrintScript//報表開始的Script。
		{
			get { return fBeginPrintScript;}
			set { fBeginPrintScript = value;}
		}

		public string EndPrintScript//報表結束的Script。
		{
			get { return fEndPrintScript;}
			set { fEndPrintScript = value;}
		}

		public Variants Variants//變數。
		{
			get { return fVariants;}
		}
		public void AddVariants(Variants varinats)
		{
		}

		public void AddUserComponent(Type type) //增加用戶自定義控件。
		{
			//收集所有的自定義組件
			if(typeList.IndexOf(type) < 0)
			{
				typeList.Add(type);
			}

			// Registration also records the assembly path and the using line, even when the type
			// itself was already in typeList; both lists skip duplicates on their own.
			Assembly asm=Assembly.GetAssembly(type);

			//加入Using常用的使用的namespace
			//加入相關連結的Assembly
			int i;
			bool isFind=false;
			// Paths are compared as exact strings, so two different spellings of one path would
			// both be stored.
			for(i=0;i<this.fUserComponent.Count;i++)
			{
				if(asm.Location==this.fUserComponent[i].ToString()) 
				{
					isFind=true;
					break;
				}
			}
			if(!isFind)
			{
				this.fUserComponent.Add(asm.Location);
			}
			isFind=false;
			// The using line is stored once per namespace, matched by exact text such as "using
			// talvaNex.Component.Bands;".
			for(i=0;i<this.fUserComponentS.Count;i++)
			{
				// For a type in talvaNex.Component.Bands, the built text is "using
				// talvaNex.Component.Bands;".
				if(("using "+type.Namespace+";")==this.fUserComponentS[i].ToString()) 
				{
					isFind=true;
					break;
				}
			}
			if(!isFind)
			{
				this.fUserComponentS.Add("using "+type.Namespace+";");
			}
		}

		public int ComponentCount //組件類型數量。
		{
			get  {	return typeList.Count; }
		}

		/// <summary>
		/// Throws ArgumentOutOfRangeException when index is outside 0 to ComponentCount-1.
		/// </summary>
		public Type GetComponent(int index) //取得組件類型中的Type。
		{
			return (Type)typeList[index];
		}

		public bool SnapGrid//對齊網格。
		{
			get { return fSnapGrid;}
			set { fSnapGrid = value;}
		}

		public bool ShowGrid//是否顯示網格。
		{
			get { return fShowGrid;}
			set { fShowGrid = value;}
		}

		public int GridSize//網格尺寸。
		{
			get { return fGridSize;}
			set { fGridSize = value;}
		}

		public string SqlScript//Sql脚本。
		{
			get { return fSqlScript;}
			set { fSqlScript = value;}
		}

		public event PageEvent_Handler AddPage //增加頁面事件。
		{
			add
			{
				lock(this)
				{
					addPageHandler=(PageEvent_Handler) System.Delegate.Combine(addPageHandler, value);
				}
			}
			remove
			{
				lock(this)
				{
					addPageHandler=(PageEvent_Handler) System.Delegate.Remove(addPageHandler, value);
				}
			} 
		}

		/// <summary>
		/// Relays an add-page notification from the Pages collection to subscribers; nothing
		/// happens when no one has subscribed.
		/// </summary>
		private void OnAddPage(Page page)
		{
			if(addPageHandler != null)
				addPageHandler(page);
		}

		public event PageEvent_Handler RemovePage //撤銷頁面事件。
		{
			add
			{
				lock(this)
				{
					removePageHandler=(PageEvent_Handler) System.Delegate.Combine(removePageHandler, value);
				}
			}
			remove
			{
				lock(this)
				{
					removePageHandler=(PageEvent_Handler) System.Delegate.Remove(removePageHandler, value);
				}
			} 
		}

		private void OnRemovePage(Page page)
		{
			if(removePageHandler != null)
				removePageHandler(page);
		}

		/// <summary>
		/// On first read with no source assigned, an ERDataSource is created and kept, so the
		/// getter never returns null unless null was assigned through the setter.
		/// </summary>
		public IDataSource DataSource
		{
			get 
			{
				if(fDataSource==null) 
					fDataSource=new ERDataSource();
				return fDataSource;
			}
			set
			{
				fDataSource=value;
			}
		}

		/// <summary>
		/// Data sets are passed on only when the current source is an ERDataSource; with any other
		/// IDataSource the call does nothing.
		/// </summary>
		public void AddDataSet(DataSet dataSet) 
		{
			if(this.DataSource!=null&&this.DataSource is ERDataSource)
			{
				ERDataSource thisDataSource =(ERDataSource)this.DataSource;
				thisDataSource.AddDataSet(dataSet);
			}
		}

		public void AddDataSet(string xml)
		{
			if(this.DataSource!=null&&this.DataSource is ERDataSource)
			{
				ERDataSource thisDataSource =(ERDataSource)this.DataSource;
				DataSet o=new DataSet();
				// The string must be XML that DataSet.ReadXml accepts; malformed text throws
				// before anything is added.
				o.ReadXml(new StringReader(xml));
				thisDataSource.AddDataSet(o);
			}
		}

		/// <summary>
		/// Writes the settings, scripts, Variants, Pages and SqlScript as children of the talvaNex
		/// root, in that order, and restores the default cursor at the end.
		/// </summary>
		public XmlDocument Save()//保存報表到文件。
		{
			Cursor.Current = Cursors.WaitCursor;
			XmlDocument doc=new XmlDocument();
			doc.LoadXml("<talvaNex/>");
			
			XmlElement e1 = doc.CreateElement("ShowGrid");
			e1.InnerText = this.ShowGrid.ToString();
			doc.DocumentElement.AppendChild(e1);

			XmlElement e2 = doc.CreateElement("SnapGrid");
			e2.InnerText = this.SnapGrid.ToString();
			doc.DocumentElement.AppendChild(e2);

			XmlElement e3 = doc.CreateElement("GridSize");
			e3.InnerText = this.GridSize.ToString();
			doc.DocumentElement.AppendChild(e3);

			XmlElement e4 = doc.CreateElement("BeginPrintScript");
			e4.InnerText = this.BeginPrintScript;
			doc.DocumentElement.AppendChild(e4);

			XmlElement e5 = doc.CreateElement("EndPrintScript");
			e5.InnerText = this.EndPrintScript;
			doc.DocumentElement.AppendChild(e5);

			XmlElement etemp;
			XmlElement etemp2;
			XmlNode etemp3;
			
			
			XmlElement e6 = doc.CreateElement("Variants");
			doc.DocumentElement.AppendChild(e6);
			foreach(Variant v in this.Variants)
			{
				// Each variable gets an element named by its runtime type's full name, which Load
				// compares with typeof(Variant).FullName.
				etemp= doc.CreateElement(v.GetType().FullName);
				e6.AppendChild(etemp);
				// XMLFormReport builds the element in a separate scratch document, so each child
				// must go through ImportNode before it can be appended to this document.
				etemp2=new XMLFormReport().GetElementFor(new XmlDocument(),v);
				foreach (XmlNode item in etemp2.ChildNodes)
				{
					etemp3=item;
					etemp.AppendChild(doc.ImportNode(etemp3, true));
				}
			}

			XmlElement e7 = doc.CreateElement("Pages");
			doc.DocumentElement.AppendChild(e7);
			foreach(Page page in this.Pages.PageList)
			{
				// A page element is likewise named by its page's full type name and filled with
				// imported copies of the serialized children.
				etemp= doc.CreateElement(page.GetType().FullName);
				e7.AppendChild(etemp);
				etemp2=new XMLFormReport().GetElementFor(new XmlDocument(),page);
				foreach (XmlNode item in etemp2.ChildNodes)
				{
					etemp3=item;
					etemp.AppendChild(doc.ImportNode(etemp3, true));
				}
			}

			 XmlElement e8 = doc.CreateElement("SqlScript");
			e8.InnerText = this.SqlScript;
			doc.DocumentElement.AppendChild(e8);

			Cursor.Current = Cursors.Default;
			return doc;
		}

		public string SaveToString()
		{
			XmlDocument doc=Save();
			StringWriter sw = new StringWriter();
			// The string holds the whole document as text, including the XML declaration that
			// StringWriter produces.
			doc.Save(sw);			
			return sw.ToString();		
		}

		/// <summary>
		/// Clears pages, scripts and variables first, then applies each recognised root child by
		/// exact name and ignores unknown ones; grid settings and SqlScript keep their earlier
		/// values when their elements are absent.
		/// </summary>
		public void Load(XmlDocument doc)//從文件中讀取報表。
		{
			Cursor.Current = Cursors.WaitCursor;

			while(this.Pages.Count>0) this.Pages.RemoveAt(this.Pages.Count-1);		
			this.Pages.Clear();
			this.BeginPrintScript="";
			this.EndPrintScript="";
			this.Variants.Clear();
			
			foreach (XmlNode elementReport in doc.DocumentElement.ChildNodes)
			{
				switch(elementReport.Name)
				{
					case "ShowGrid":
						// bool.Parse and int.Parse throw on text such as "yes" or "4px"; the
						// exception leaves Load before the cursor is reset, and with the report
						// only partly filled.
						this.ShowGrid=bool.Parse(elementReport.InnerText);
						break;
					case "SnapGrid":
						this.SnapGrid=bool.Parse(elementReport.InnerText);
						break;
					case "GridSize":
						this.GridSize=int.Parse(elementReport.InnerText);
						break;
					case "BeginPrintScript":
						this.BeginPrintScript=elementReport.InnerText;
						break;
					case "EndPrintScript":
						this.EndPrintScript=elementReport.InnerText;
						break;
					case "Variants":
						foreach (XmlNode elementVariants in elementReport.ChildNodes)
						{
							// Only elements named with the Variant type's full name are read, and
							// of these only the value attributes of their Name and Type children.
							if (elementVariants.Name == typeof(Variant).FullName)
							{
								Variant def = new Variant();
								foreach (XmlNode child in elementVariants.ChildNodes)
								{
									if (child.Name == "Name")
										if (child.Attributes["value"] != null)
									{
										def.Name = child.Attributes["value"].InnerText;							
									}
									if (child.Name == "Type")
										if (child.Attributes["value"] != null)
									{
										def.Type = child.Attributes["value"].InnerText;							
									}
								}
								this.Variants.Add(def);
							}
						}
						break;
					case "Pages":
						foreach (XmlNode elementPages in elementReport.ChildNodes)
						{
							XMLFormReport report = new XMLFormReport();							
							// The whole element is handed over as XML text with this report as
							// context; any result that is not a Page is dropped.
							object o = report.CreateObject(elementPages.OuterXml, this);
							if (o is Page)
							{
								this.Pages.Add((Page)o);
							}
						}
						break;
					case "SqlScript":
						this.SqlScript=elementReport.InnerText;
						break;
				}
			}
			Cursor.Current = Cursors.Default;
		}
		public void Load(string xml) //從文件中讀取報表。
		{
			XmlDocument doc=new XmlDocument();
			// With no resolver, references to external DTDs or entities in the text are not
			// fetched while parsing.
			doc.XmlResolver=null;
			doc.LoadXml(xml);
			Load(doc);
		}

		/// <summary>
		/// Unlike Load, leaves exactly one new blank page, restores the grid defaults set by the
		/// field initializers and replaces the parser.
		/// </summary>
		public void Clear()//清除報表。
		{
			while(this.Pages.Count>0) this.Pages.RemoveAt(this.Pages.Count-1);			
			this.Pages.Clear();
			this.Pages.Add();
			this.BeginPrintScript="";
			this.EndPrintScript="";
			this.Variants.Clear();
			this.ShowGrid=true;
			this.SnapGrid=true;
			this.GridSize=4;
			fParse = new Parse(this);

		}

		public void About()
		{
			talvaNex.About.About.Show();
		}

		public void Preview()//報表預覽。
		{
			//
			// 顯示準備報表的進度窗口.
			//
			if(this.fShowPrepareForm)
			{
				// The progress window opens before parsing so it is visible during PrepareParse
				// and PrepareReport; both of those close it when they finish.
				PrepareReportForm = new talvaNex.UI.PrepareReportForm(this);
				PrepareReportForm.Show();
				PrepareReportForm.Refresh();
			}

			//
			// 進行模擬列印.
			//
			if(PrepareParse())
			{
				DoPreview();
			}
		}
		private void DoPreview()
		{
			PrepareReport(fPrintPage);

			// Preview covers every rendered page: indexes 0 to PageCount-1. When nothing was
			// rendered, no dialog opens.
			curPageIndex = 0;
			if(fPrintPage.PageCount() >0)
			{
				toPage = fPrintPage.PageCount()-1;
				jalmeDor.Pub.PrintPreview.frmPrintPreviewDialogPF frm = new jalmeDor.Pub.PrintPreview.frmPrintPreviewDialogPF(fPrintPage.PageCount(),doc);
				frm.ShowDialog();
			}
		}

		public void Print(bool printSetting)//直接打印。
		{
			// Stored so that DoPrint knows whether to show the printer dialog.
			fPrintSetting=printSetting;
			//
			// 顯示準備報表的進度窗口.
			//
			if(this.fShowPrepareForm)
			{
				PrepareReportForm = new talvaNex.UI.PrepareReportForm(this);
				PrepareReportForm.Show();
				PrepareReportForm.Refresh();
			}

			//
			// 進行模擬列印.
			//
			if(PrepareParse())
			{
				DoPrint();
			}
		}
		public void Print()
		{
			Print(false);
		}
		private void DoPrint()//直接打印。
		{
			PrepareReport(fPrintPage);

			curPageIndex = 0;
			if(fPrintPage.PageCount() >0)
			{
				if(fPrintSetting==true)
				{
					System.Windows.Forms.PrintDialog pd = new PrintDialog();
					pd.Document = doc;
					// AllowSomePages lets the user set FromPage and ToPage; doc_BeginPrint reads
					// those values when printing starts.
					pd.AllowSomePages=true;
				
					// Cancelling the dialog prints nothing.
					if (pd.ShowDialog() == DialogResult.OK)
						doc.Print();
				}
				else
					doc.Print();
				
			}
		}


		public event BeforeCreatePageEventHandler BeforeCreatePage //開始創建某頁號事件。
		{
			add
			{
				lock(this)
				{
					beforeCreatePageHandler=(BeforeCreatePageEventHandler) System.Delegate.Combine(beforeCreatePageHandler, value);
				}
			}
			remove
			{
				lock(this)
				{
					beforeCreatePageHandler=(BeforeCreatePageEventHandler) System.Delegate.Remove(beforeCreatePageHandler, value);
				}
			} 
		}

		public event CreatePageEventHandler OnCreatePage //創建某頁號事件。
		{
			add
			{
				lock(this)
				{
					createPageHandler=(CreatePageEventHandler) System.Delegate.Combine(createPageHandler, value);
				}
			}
			remove
			{
				lock(this)
				{
					createPageHandler=(CreatePageEventHandler) System.Delegate.Remove(createPageHandler, value);
				}
			} 
		}

		public event AfterCreatePageEventHandler AfterCreatePage //結束創建某頁號事件。
		{
			add
			{
				lock(this)
				{
					afterCreatePageHandler=(AfterCreatePageEventHandler) System.Delegate.Combine(afterCreatePageHandler, value);
				}
			}
			remove
			{
				lock(this)
				{
					afterCreatePageHandler=(AfterCreatePageEventHandler) System.Delegate.Remove(afterCreatePageHandler, value);
				}
			} 
		}

		public event ParseErrorEventHandler ParseError //解析報表出錯事件。
		{
			add
			{
				lock(this)
				{
					parseErrorHandler=(ParseErrorEventHandler) System.Delegate.Combine(parseErrorHandler, value);
				}
			}
			remove
			{
				lock(this)
				{
					parseErrorHandler=(ParseErrorEventHandler) System.Delegate.Remove(parseErrorHandler, value);
				}
			} 
		}
		#region 報表的預覽和直接打印。
		private bool fCancelPrepareReport=false;
		private bool hasPageCount = false;

		/// <summary>
		/// 停止製作報表會設置為True.
		/// </summary>
		public bool CancelPrepareReport //停止製作報表會設置為True.。
		{
			get { return fCancelPrepareReport;}
			set { fCancelPrepareReport=value;}
		}
		/// <summary>
		/// Returns false, and raises ParseError with the parser as argument, when parsing throws;
		/// the parse also sets hasPageCount, which PrepareReport reads.
		/// </summary>
		public bool PrepareParse()//準備解析全報表。
		{

			// Every page, sub-pages included, arranges its controls before the parser runs.
			for(int i=0;i<this.Pages.Count;i++)
			{
				this.Pages[i].ArrangeControl();
			}

			hasPageCount = false;

			try
			{
				//
				// 準備解析報表.
				//
				fParse.PrepareParse(ref hasPageCount);
			}
			catch
			{
				// Closes the progress window that Preview or Print opened, since PrepareReport
				// will not run to close it.
				if(this.fShowPrepareForm)
				{
					this.PrepareReportForm.Close();
					this.PrepareReportForm.Dispose();
				}
				if(parseErrorHandler != null)
					parseErrorHandler(this, fParse);

				return false;
			}

			return true;

		}

		/// <summary>
		/// Renders all top-level pages into printPage, raising the before, during and after page
		/// events and running the begin and end scripts, then sets the document's page range to the
		/// full result.
		/// </summary>
		public void PrepareReport(IPrintPage printPage)//準備全報表
		{
			this.CancelPrepareReport=false;
			printPage.Clear();
			if(this.Pages.Count>0)
			{
				try
				{
					// Two passes are used when the parse reports a page count: with 7 pages, the
					// first pass sees PageCount 0 and the second sees 7.
					int number = 1;
					if(hasPageCount)
						number = 2;

					for(int j=0;j<number;j++)
					{
						this.CancelPrepareReport=false;
						fParse.SetValue("PageNumber",0);
						// Read before the Clear below, so on the second pass this value is the
						// page count from the first pass.
						fParse.SetValue("PageCount",printPage.PageCount());
						printPage.Clear();
						printPage.BeginPrintPage();

						// Script handlers are called only when the matching script text is not
						// empty.
						if(this.BeginPrintScript!="") fParse.Call("Report_BeginPrint");
						if(this.beforeCreatePageHandler!=null) beforeCreatePageHandler(this);
			

						printPage.Clear();
						for (int i=0;i<this.Pages.Count;i++)
						{
							// Pages flagged as sub-pages are skipped here at the top level.
							if (!this.Pages[i].IsSubPage) this.Pages[i].PrepareReport(printPage);
						}

						doc.DocumentName = printPage.PageCount().ToString();

						if(afterCreatePageHandler!=null) afterCreatePageHandler(this,printPage.PageCount());
			

						if(this.EndPrintScript!="")  fParse.Call("Report_EndPrint");
						printPage.EndPrintPage();
					}
				}
				catch(Exception ex)
				{
					// Any failure during a pass is shown as a message box, and the remaining
					// passes are skipped.
					MessageBox.Show(ex.Message);
				}

				// Set to true once preparation ends, whether or not it succeeded.
				this.CancelPrepareReport=true;
				if(this.fShowPrepareForm!=false&&this.PrepareReportForm!=null)
				{
					this.PrepareReportForm.Close();
					this.PrepareReportForm.Dispose();
				}
			}


			// Full range as one-based page numbers; for 5 pages, FromPage 1 and ToPage 5, which
			// doc_BeginPrint turns into indexes 0 and 4.
			doc.PrinterSettings.FromPage=1;
			doc.PrinterSettings.ToPage=fPrintPage.PageCount();
		}

		/// <summary>
		/// Adds a rendered page, raises OnCreatePage with the current rendered count, and then
		/// increases the parser's PageNumber, which each pass resets to 0.
		/// </summary>
		internal void NewPrintPage(Page page,IPrintPage printPage)//增加頁號。
		{
			printPage.NewPage(page);
			if(this.createPageHandler!=null) createPageHandler(page, fPrintPage.PageCount());
			object v=fParse.GetValue("PageNumber");	
			// PageNumber only increases when the parser returns a value; a null result leaves it
			// alone.
			if(v!=null)
			{
				int ipage=(int)v;
				ipage++;
				fParse.SetValue("PageNumber",ipage);
			}
		}
		private MetafilePrintPage fPrintPage = new MetafilePrintPage();
		public System.Drawing.Printing.PrintDocument doc = new System.Drawing.Printing.PrintDocument();

		int curPageIndex=0;
		int toPage=0;
		int curCopies=1;
		public int curPrintTop=0;
		public int curPrintBottom=0;
		talvaNex.UI.PrepareReportForm PrepareReportForm = null;
		Thread aThread = null;
		bool fPrintSetting=false;

		private void doc_QueryPageSettings(object sender, System.Drawing.Printing.QueryPageSettingsEventArgs e)
		{				
			// Each sheet takes the paper size and orientation of the page it will print, so one
			// job can mix formats.
			e.PageSettings.PaperSize = fPrintPage[curPageIndex].Page.PaperSize ;
			// Zero margins let the metafile be drawn from the paper's origin; the page margins are
			// applied in doc_PrintPage by blanking strips.
			e.PageSettings.Margins   = new System.Drawing.Printing.Margins(0,0,0,0) ;
			e.PageSettings.Landscape = fPrintPage[curPageIndex].Page.Landscape;
		}

		private void doc_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
		{	
			// Multiplied by 10, divided by 25.4 and truncated: a margin of 254 gives 100 drawing
			// units.
			int margins_left = (int)(fPrintPage[curPageIndex].Page.Margins.Left * 10/25.4);
			int margins_right = (int)(fPrintPage[curPageIndex].Page.Margins.Right * 10/25.4);
			
			System.Drawing.SolidBrush brush;

			// For landscape pages the paper's height is used as the drawing width and its width as
			// the drawing height.
			if(fPrintPage[curPageIndex].Page.Landscape)
			{
				e.Graphics.DrawImage(fPrintPage[curPageIndex].Metafile ,new System.Drawing.Rectangle(0,0,fPrintPage[curPageIndex].Page.PaperSize.Height  ,fPrintPage[curPageIndex].Page.PaperSize.Width));
				brush= new System.Drawing.SolidBrush(System.Drawing.Color.White);
				// White strips paint over the right and left margin areas, hiding any part of the
				// metafile drawn there.
				e.Graphics.FillRectangle(brush , fPrintPage[curPageIndex].Page.PaperSize.Height - margins_right,0, margins_right ,fPrintPage[curPageIndex].Page.PaperSize.Width);
				e.Graphics.FillRectangle(brush , 0 ,0, margins_left,fPrintPage[curPageIndex].Page.PaperSize.Width);

			}
			else
			{
				e.Graphics.DrawImage(fPrintPage[curPageIndex].Metafile ,new System.Drawing.Rectangle(0,0,fPrintPage[curPageIndex].Page.PaperSize.Width  ,fPrintPage[curPageIndex].Page.PaperSize.Height));
				brush= new System.Drawing.SolidBrush(System.Drawing.Color.White);
				e.Graphics.FillRectangle(brush , fPrintPage[curPageIndex].Page.PaperSize.Width - margins_right,0, margins_right ,fPrintPage[curPageIndex].Page.PaperSize.Height);
				e.Graphics.FillRectangle(brush , 0 ,0, margins_left,fPrintPage[curPageIndex].Page.PaperSize.Height);
			}

			// Advances through the range set by doc_BeginPrint; after the last index, printing
			// stops and the index returns to 0 once curCopies reaches the requested copy count.
			if(curPageIndex<toPage)
			{
				curPageIndex++;
				e.HasMorePages=true;
			}
			else
			{
				if(curCopies >= doc.PrinterSettings.Copies)
				{
					e.HasMorePages=false;
					curPageIndex=0;
				}
			}
		}

		private void Report_OnCreatePage(Page page,int index)
		{
			if(createPageHandler!=null) createPageHandler(page, index);

		}
		private void doc_BeginPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
		{
			// Converts the one-based FromPage and ToPage into zero-based metafile indexes: a range
			// of 2 to 4 prints indexes 1, 2 and 3.
			curPageIndex=doc.PrinterSettings.FromPage-1;
			toPage=doc.PrinterSettings.ToPage-1;
			curCopies=1;
		}	

		#endregion
	}

}
