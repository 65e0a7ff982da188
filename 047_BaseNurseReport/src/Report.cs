/*
 * Holds a report's design (pages, variables, begin and end print scripts, grid and parity-printing
 * options, SQL text), saves it to XML, loads it back, and turns it into printed or previewed
 * output. Preview, Print and GetDoc follow one path: they optionally show the preparation form,
 * run PrepareParse so fParse prepares the scripts, then call PrepareReport to fill fPrintPage with
 * pages. The shared PrintDocument doc draws those pages through its BeginPrint, QueryPageSettings
 * and PrintPage handlers, which share curPageIndex and toPage. PrepareParse must run before
 * PrepareReport, because it sets hasPageCount, which decides whether preparation runs one pass or
 * two.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using System.Data;
using System.IO;
using System.Threading;
using Base.Nurse.Report.Component;
using Base.Nurse.Report.PrintPage;
using Base.Nurse.Report.DataSource;
using Base.Nurse.Report.UI;

using Base.Nurse.Report.Component.Bands;


namespace Base.Nurse.Report
{
	public class Report : System.ComponentModel.Component
	{
		private string fName="";
		private string fileName="";
		private Variants fVariants;
		private Base.Nurse.Report.DataSource.IDataSource fDataSource;
		private bool fShowPrepareForm=true;
		/// <summary>
		/// Script parser for this report. PrepareReport uses it to set the PageNumber and PageCount
		/// values and to call Report_BeginPrint and Report_EndPrint. Clear replaces it.
		/// </summary>
		internal Parse fParse=null;
		private Pages fPages=null;
		#region 增加为向报表中打印图片内容,当问题是第一次打印是否出现打印图片青色
		public bool m_blnIsPrintMark = false;
		public DateTime m_dtmFirstPrint = DateTime.MinValue;
		public bool m_blnIsPrintPicture = false;
		public string m_strPrintPictureName = string.Empty;
		public string m_strTypre = string.Empty;
		#endregion
		
		public bool m_bln_FenJianShiJian=false;

		private string fBeginPrintScript="";
		private string fEndPrintScript="";

		/// <summary>
		/// Distinct component types registered through AddUserComponent, exposed by ComponentCount
		/// and GetComponent.
		/// </summary>
		ArrayList typeList = new ArrayList();
		public ArrayList fUserComponent=new ArrayList();//编译的需要的dll文件，包括系统的
		public ArrayList fUserComponentS=new ArrayList();//用户代码，报表编译的使用，dll引用，需要的名称空间

		private bool fSnapGrid=true;
		private bool fShowGrid=true;
		/// <summary>
		/// When true, intParityPageIndex reorders the stored pages as they are printed.
		/// </summary>
		private bool fPrintParityPage=false;//奇数页打印
		private int fGridSize=4;
        private string fSqlScript = string.Empty;

		/// <summary>
		/// Holds the pages built by the last preparation; every print callback of doc reads from it
		/// by index.
		/// </summary>
		MetafilePrintPage fPrintPage=new MetafilePrintPage();
		/// <summary>
		/// One document reused for all previews and prints; its handlers are attached once in the
		/// constructor.
		/// </summary>
		public System.Drawing.Printing.PrintDocument doc=new System.Drawing.Printing.PrintDocument();

		PrepareReportForm PrepareReportForm=null;
		Thread aThread=null;
		private bool fPrintSetting=false;

		private bool fCancelPrepareReport=false;
		/// <summary>
		/// Set by fParse.PrepareParse; when true, PrepareReport builds the report twice so the
		/// total page count is known on the second pass.
		/// </summary>
		private bool hasPageCount=false;

		public Report()
		{
			// Page add and remove events from the collection are forwarded through this report's
			// own AddPage and RemovePage events.
			fPages=new Pages(this);
			fPages.AddPage+=new PageEvent_Handler(OnAddPage);
			fPages.RemovePage+=new PageEvent_Handler(OnRemovePage);

			doc.BeginPrint+=new System.Drawing.Printing.PrintEventHandler(doc_BeginPrint);
			doc.QueryPageSettings+=new System.Drawing.Printing.QueryPageSettingsEventHandler(doc_QueryPageSettings);
			doc.PrintPage+=new System.Drawing.Printing.PrintPageEventHandler(doc_PrintPage);


			fVariants = new Variants();
			//把基本的类库加到报表
			fUserComponentS.Add("using System;");
			fUserComponentS.Add("using System.Drawing;");
			fUserComponentS.Add("using System.Drawing.Drawing2D;");
			fUserComponentS.Add("using System.Drawing.Imaging;");
			fUserComponentS.Add("using System.Drawing.Printing;");
			fUserComponentS.Add("using System.Collections;");
			fUserComponentS.Add("using System.Windows.Forms;");
			fUserComponentS.Add("using System.Xml;");
			fUserComponentS.Add("using System.Data;");
			fUserComponentS.Add("using Base.Nurse.Report;");


			// Registers the built-in bands and controls; each call also records the type's
			// assembly path and namespace for compiling.
			AddUserComponent(typeof(ReportTitleBand));
			AddUserComponent(typeof(ReportSummaryBand));
			AddUserComponent(typeof(PageHeaderBand));
			AddUserComponent(typeof(PageFooterBand));
			AddUserComponent(typeof(MasterHeaderBand));
			AddUserComponent(typeof(MasterDataBand));
			AddUserComponent(typeof(MasterFooterBand));
			AddUserComponent(typeof(DetailHeaderBand));
			AddUserComponent(typeof(DetailDataBand));
            AddUserComponent(typeof(FillTableBand));
			AddUserComponent(typeof(DetailFooterBand));
			AddUserComponent(typeof(SubdetailHeaderBand));
			AddUserComponent(typeof(SubdetailDataBand));
			AddUserComponent(typeof(SubdetailFooterBand));
			AddUserComponent(typeof(GroupHeaderBand));
			AddUserComponent(typeof(GroupFooterBand));
			AddUserComponent(typeof(Base.Nurse.Report.Component.Label));
			AddUserComponent(typeof(DBText));
			AddUserComponent(typeof(ExpressionLabel));
			AddUserComponent(typeof(DBImage));
			AddUserComponent(typeof(Base.Nurse.Report.Component.Image));
			AddUserComponent(typeof(SubPage));
			AddUserComponent(typeof(BarCode));
            AddUserComponent(typeof(DBGrid));
            AddUserComponent(typeof(DBRithText));
            AddUserComponent(typeof(Chart));
            AddUserComponent(typeof(Line));

			// Created after the using lines and assembly paths are filled; Clear builds a new one
			// the same way.
			fParse=new Parse(this);
			
		}

		/// <summary>
		/// 报表的名称
		/// </summary>
		public string Name
		{
			get{return fName;}
			// Raises OnNameChanged on every assignment, even when the value is unchanged.
			set
			{
				fName=value;
				if (OnNameChanged!=null) OnNameChanged(this,System.EventArgs.Empty);
			}
		}
		public event EventHandler OnNameChanged;
		/// <summary>
		/// 报表的文件名称
		/// </summary>
		public string FileName
		{
			get{return fileName;}
			set{fileName=value;}
		}
		/// <summary>
		/// 预览或打印报表时是否显示准备对话框
		/// </summary>
		public bool ShowPrepareForm
		{
			get{return fShowPrepareForm;}
			set{fShowPrepareForm=value;}
		}
		/// <summary>
		/// 页集合
		/// </summary>
		public Pages Pages
		{
			get{return fPages;}
		}
		/// <summary>
		/// 打印报表前脚本
		/// </summary>
		public string BeginPrintScript
		{
			get{return fBeginPrintScript;}
			set{fBeginPrintScript=value;}
		}
		/// <summary>
		/// 打印报表完成后脚本
		/// </summary>
		public string EndPrintScript
		{
			get{return fEndPrintScript;}
			set{fEndPrintScript=value;}
		}
		/// <summary>
		/// 报表变量
		/// </summary>
		public Variants Variants
		{
			get{return fVariants;}
		}

		public void AddVariants(Variants varinats)
		{
			
		}

		/// <summary>
		/// Records the type, its assembly's file location and a using line for its namespace, each
		/// at most once. For example, registering two types from the same assembly and namespace
		/// adds two types but only one path and one using line.
		/// </summary>
		public void AddUserComponent(Type type)
		{
			if (typeList.IndexOf(type)<0) {
				typeList.Add(type);
			}

			System.Reflection.Assembly assembly=System.Reflection.Assembly.GetAssembly(type);
			bool isAdd=false;
			for (int i=0;i<fUserComponent.Count;i++) {
				if (assembly.Location==fUserComponent[i].ToString()) {
					isAdd=true;
					break;
				}
			}
			if (!isAdd)	{
				fUserComponent.Add(assembly.Location);
			}

			isAdd=false;
			for (int i=0;i<fUserComponentS.Count;i++) {
				// Matching is by exact text, so the stored line and the built line must have
				// identical form.
				if ("using "+type.Namespace+";"==fUserComponentS[i].ToString()) {
					isAdd=true;
					break;
				}
			}
			if (!isAdd)	{
				fUserComponentS.Add("using "+type.Namespace+";");
			}
		}

		public int ComponentCount
		{
			get{return typeList.Count;}
		}
		public Type GetComponent(int index)
		{
			return (Type)typeList[index];
		}

		/// <summary>
		/// 是否按网格对齐
		/// </summary>
		public bool SnapGrid
		{
			get{return fSnapGrid;}
			set{fSnapGrid=value;}
		}
		/// <summary>
		/// 显示网格
		/// </summary>
		public bool ShowGrid
		{
			get{return fShowGrid;}
			set{fShowGrid=value;}
		}

		public bool PrintParityPage
		{
			get{return fPrintParityPage;}
			set{fPrintParityPage=value;}
		}

		/// <summary>
		/// 网格大小
		/// </summary>
		public int GridSize
		{
			get{return fGridSize;}
			set{fGridSize=value;}
		}


        /// <summary>
        /// 报表SQL脚本
        /// </summary>
        public string SqlScript
        {
            get { return fSqlScript; }
            set { fSqlScript = value; }
        }

		/// <summary>
		/// 页面添加事件
		/// </summary>
		/// <param name="page"></param>
		public event PageEvent_Handler AddPage;
		private void OnAddPage(Page page)
		{
			if (AddPage!=null) {
				AddPage(page);
			}
		}
		/// <summary>
		/// 页面移除事件
		/// </summary>
		/// <param name="page"></param>
		public event PageEvent_Handler RemovePage;
		private void OnRemovePage(Page page)	
		{
			if (RemovePage!=null)	{
				RemovePage(page);
			}
		}

		/// <summary>
		/// 数据源对象
		/// </summary>
		public Base.Nurse.Report.DataSource.IDataSource DataSource
		{
			// Created lazily as an ERDataSource on first read, so the getter never returns null.
			get{
				if (fDataSource==null)
					fDataSource=new Base.Nurse.Report.DataSource.ERDataSource();
				return fDataSource;
			}
			set
			{
				fDataSource=value;
			}
		}

		/// <summary>
		/// Has an effect only when the data source is an ERDataSource; any other IDataSource is
		/// left untouched.
		/// </summary>
		public void AddDataSet(DataSet dataSet)
		{
			if (DataSource!=null) {
				if (DataSource is ERDataSource) {
					ERDataSource eds=(ERDataSource)DataSource;
					eds.AddDataSet(dataSet);
				}
			}
		}
		/// <summary>
		/// Parses the XML text into a new DataSet and hands it to the ERDataSource; does nothing
		/// for other data source types.
		/// </summary>
		public void AddDataSet(string xml)
		{
			if (DataSource!=null) {
				if (DataSource is ERDataSource) {
					ERDataSource eds=(ERDataSource)DataSource;
					DataSet table = new DataSet(); 
					XmlReaderSettings settings=new XmlReaderSettings();
					// DTDs are ignored and no resolver is set, so parsing fetches no external
					// resources.
					settings.DtdProcessing=DtdProcessing.Ignore;
					settings.XmlResolver=null;
					table.ReadXml(XmlReader.Create(new System.IO.StringReader(xml),settings));
					eds.AddDataSet(table);
				}
			}

		}
		#region Save Report
		/// <summary>
		/// 保存报表设计
		/// </summary>
		/// <returns></returns>
		public XmlDocument Save()
		{
			System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

			XmlDocument doc=new XmlDocument();
			doc.LoadXml("<Base.Nurse.Report/>");
			XmlElement element=doc.CreateElement("ShowGrid");
			element.InnerText=ShowGrid.ToString();
			doc.DocumentElement.AppendChild(element);

			XmlElement element1=doc.CreateElement("SnapGrid");
			element1.InnerText=SnapGrid.ToString();
			doc.DocumentElement.AppendChild(element1);

			XmlElement element2=doc.CreateElement("PrintParityPage");
			element2.InnerText=PrintParityPage.ToString();
			doc.DocumentElement.AppendChild(element2);

			XmlElement element3=doc.CreateElement("GridSize");
			element3.InnerText=GridSize.ToString();
			doc.DocumentElement.AppendChild(element3);

			XmlElement element4=doc.CreateElement("BeginPrintScript");
			element4.InnerText=BeginPrintScript;
			doc.DocumentElement.AppendChild(element4);

			XmlElement element5=doc.CreateElement("EndPrintScript");
			element5.InnerText=EndPrintScript;
			doc.DocumentElement.AppendChild(element5);

			XmlElement element6=doc.CreateElement("Variants");
			doc.DocumentElement.AppendChild(element6);

			// Each variable becomes an element named after its runtime type's full name, filled
			// with the children of the element XMLFormReport produces. Load reads back only
			// elements named exactly after Variant.
			foreach (Variant v in Variants) {
				XmlElement el=doc.CreateElement(v.GetType().FullName);
				element6.AppendChild(el);

				XmlElement element7=(new XMLFormReport()).GetElementFor(new XmlDocument(),v);
				foreach(XmlNode n in element7.ChildNodes)
				{
					// ImportNode is needed because the serialized nodes belong to a separate
					// XmlDocument.
					el.AppendChild(doc.ImportNode(n,true));
				}				
			}

			XmlElement element7_2=doc.CreateElement("Pages");
			doc.DocumentElement.AppendChild(element7_2);
			foreach(Page page in Pages.PageList)
			{
				// Pages are stored the same way, and Load rebuilds each page from its outer XML.
				XmlElement el=doc.CreateElement(page.GetType().FullName);
				element7_2.AppendChild(el);

				XmlElement element8=(new XMLFormReport()).GetElementFor(new XmlDocument(),page);
				foreach(XmlNode n in element8.ChildNodes)
				{
					el.AppendChild(doc.ImportNode(n,true));
				}
			}

			XmlElement elementqq=doc.CreateElement("SqlScript");
			elementqq.InnerText=SqlScript;
			doc.DocumentElement.AppendChild(elementqq);

			System.Windows.Forms.Cursor.Current = Cursors.Default;

			return doc;
		}
		/// <summary>
		/// Returns the text of the document built by Save, in the form Load(string) accepts.
		/// </summary>
		public string SaveToString()
		{
			XmlDocument doc=Save();
			System.IO.StringWriter writer=new System.IO.StringWriter();
			doc.Save(writer);

			return writer.ToString();
		}

		/// <summary>
		/// Clears pages, scripts and variables, then applies each known child element of the root.
		/// Unknown elements are ignored, and a setting whose element is absent keeps its current
		/// value. ShowGrid, SnapGrid and GridSize use Parse, so malformed text throws.
		/// PrintParityPage changes only when its text is non-empty.
		/// </summary>
		public void Load(XmlDocument doc)
		{
			System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

			// Pages are removed from the end one at a time before Clear empties the collection.
			while(Pages.Count>0)
				Pages.RemoveAt(Pages.Count-1);
			Pages.Clear();
			BeginPrintScript="";
			EndPrintScript="";
			Variants.Clear();

			foreach(XmlNode root in doc.DocumentElement.ChildNodes)
			{
				switch (root.Name)
				{
					case "ShowGrid":
						ShowGrid=bool.Parse(root.InnerText);
						break;

					case "SnapGrid":
						SnapGrid=bool.Parse(root.InnerText);
						break;

					case "GridSize":
						GridSize=int.Parse(root.InnerText);
						break;

					case "BeginPrintScript":
						BeginPrintScript=root.InnerText;
						break;

					case "EndPrintScript":
						EndPrintScript=root.InnerText;
						break;

					case "Variants":
						foreach (XmlNode node in root.ChildNodes)
						{
							// Only elements named with the Variant type's full name are read. A
							// Name or Type child without a value attribute leaves that property
							// unset.
							if (node.Name==typeof(Variant).FullName) {
								Variant va=new Variant();
								foreach (XmlNode n in node.ChildNodes) {
									if (n.Name=="Name" && n.Attributes["value"]!=null) {
										va.Name=n.Attributes["value"].InnerText;
									}
									if (n.Name=="Type" && n.Attributes["value"]!=null) {
										va.Type=n.Attributes["value"].InnerText;
									}
								}
								Variants.Add(va);
							}
						}

						break;

					case "Pages":
						foreach (XmlNode node in root.ChildNodes)
						{
							XMLFormReport h=new XMLFormReport();
							// The page's outer XML is rebuilt into an object bound to this report;
							// any result that is not a Page is dropped.
							object page=h.CreateObject(node.OuterXml,this);
							if (page is Page) {
								Pages.Add((Page)page);
							}
						}
						break;
					case "SqlScript":
						SqlScript=root.InnerText;
						break;
					case "PrintParityPage":
						if (!string.IsNullOrEmpty(root.InnerText))
							PrintParityPage=Convert.ToBoolean(root.InnerText);
						break;
				}
			}

			System.Windows.Forms.Cursor.Current = Cursors.Default;
		}

		public void Load(string xml)
		{
			XmlDocument doc=new XmlDocument();
			// No resolver is set, so external references in the XML are not fetched.
			doc.XmlResolver=null;
			doc.LoadXml(xml);
			Load(doc);
		}
		#endregion

		/// <summary>
		/// Resets the design to one empty page, default grid settings and a fresh parser.
		/// PrintParityPage, SqlScript and the data source keep their values.
		/// </summary>
		public void Clear()
		{
			while(Pages.Count>0)
				Pages.RemoveAt(Pages.Count-1);
			Pages.Clear();
			Pages.Add();
			BeginPrintScript="";
			EndPrintScript="";
			Variants.Clear();
			ShowGrid=true;
			SnapGrid=true;
			GridSize=4;

			fParse=new Parse(this);
		}


		public void About()
		{
			Base.Nurse.Report.About.About.Show();
		}

		/// <summary>
		/// 预览报表
		/// </summary>
		public void Preview()
		{
			// The preparation form stays open while parsing and building. PrepareParse closes it
			// on failure, and PrepareReport closes it once pages exist.
			if (fShowPrepareForm) {
				PrepareReportForm=new PrepareReportForm(this);
				PrepareReportForm.Show();
				PrepareReportForm.Refresh();
			}
			if (PrepareParse()) {
				DoPreview();
			}
		}

		/// <summary>
		/// The caller first gets a new, empty PrintDocument; only a successful parse replaces it
		/// with the report's own prepared doc.
		/// </summary>
		public void GetDoc(out System.Drawing.Printing.PrintDocument document) {
			document=new System.Drawing.Printing.PrintDocument();
			if (fShowPrepareForm) {
				PrepareReportForm=new PrepareReportForm(this);
				PrepareReportForm.Show();
				PrepareReportForm.Refresh();
			}
			if (PrepareParse()) {
				GetDocument(out document);
			}
		}

		private void DoPreview()
		{
			PrepareReport(fPrintPage);
			// Preview covers every page: it starts at the first index and stops at the last, which
			// doc_PrintPage reads.
			curPageIndex=0;
			if (fPrintPage.PageCount()>0) {
				toPage=fPrintPage.PageCount() - 1;
				// With picture printing on, the preview dialog also gets image-saving settings
				// read from CustomReport.xml and a file name made of the stored name plus
				// m_strPrintPictureName. Afterwards m_strPrintPictureName holds the stored name
				// alone.
				if (m_blnIsPrintPicture)
				{
					string strName = string.Empty;
					int intDateType = 0;
					int intDay = 0;
					clsPubFunction.GetImageSaveInfo(out intDateType, out intDay, out strName, "CustomReport.xml");
					jalmeDor.Pub.PrintPreview.frmPrintPreviewDialogPF frmPrintPreviewDialogPF1 = new jalmeDor.Pub.PrintPreview.frmPrintPreviewDialogPF(fPrintPage.PageCount(), this.doc, intDateType, intDay, strName + m_strPrintPictureName, m_strTypre);
					frmPrintPreviewDialogPF1.ShowDialog();
					m_strPrintPictureName = strName;
				}
				else
				{
                    jalmeDor.Pub.PrintPreview.frmPrintPreviewDialogPF frmPrintPreviewDialogPF1 = new jalmeDor.Pub.PrintPreview.frmPrintPreviewDialogPF(fPrintPage.PageCount(), this.doc);
                    frmPrintPreviewDialogPF1.ShowDialog();
				}
			}
		}

		private void GetDocument(out System.Drawing.Printing.PrintDocument document)
		{
			PrepareReport(fPrintPage);
			document=doc;
		}

		/// <summary>
		/// printSetting decides whether DoPrint shows a print dialog before printing.
		/// </summary>
		public void Print(bool printSetting)
		{
			fPrintSetting=printSetting;
			if (fShowPrepareForm) {
				PrepareReportForm=new PrepareReportForm(this);
				PrepareReportForm.Show();
				PrepareReportForm.Refresh();
			}
			if (PrepareParse()) {
				DoPrint();
			}
		}

		public void Print()
		{
			Print(false);
		}

		private void DoPrint()
		{

			
			PrepareReport(fPrintPage);
			curPageIndex=0;
			// Nothing is printed when preparation produced no pages.
			if (fPrintPage.PageCount()>0) {
				// The dialog edits doc's printer settings, including any chosen page range, which
				// doc_BeginPrint turns into curPageIndex and toPage. Cancelling prints nothing.
				if (fPrintSetting) {
					PrintDialog printDialog1=new PrintDialog();
					printDialog1.Document  = doc;
					printDialog1.AllowSomePages=true;
					if(printDialog1.ShowDialog()==DialogResult.OK)
					{
					
						System.Drawing.Printing.PrintDocument docPrint = this.doc;
						docPrint.Print();
					}
				}
				else
				{
					doc.Print();
				}
			}
		}

		public event BeforeCreatePageEventHandler BeforeCreatePage;
		public event CreatePageEventHandler OnCreatePage;
		public event AfterCreatePageEventHandler AfterCreatePage;
		public event ParseErrorEventHandler ParseError;

		/// <summary>
		/// 设置或获取取消报表的准备状态
		/// </summary>
		public bool CancelPrepareReport
		{
			get{return fCancelPrepareReport;}
			set{fCancelPrepareReport=value;}
		}

		/// <summary>
		/// Arranges the controls on each page, then has fParse prepare the scripts, which also sets
		/// hasPageCount. On any exception it closes the preparation form, shows the message, source
		/// and stack trace, raises ParseError with the parser and returns false.
		/// </summary>
		public bool PrepareParse()
		{
			for (int i=0;i<Pages.Count;i++) {
				Pages[i].ArrangeControl();
			}

			hasPageCount=false;
			try {
				fParse.PrepareParse(ref hasPageCount);
			}
			catch(Exception exc) {
				if (fShowPrepareForm) {
					PrepareReportForm.Close();
					PrepareReportForm.Dispose();
				}
				MessageBox.Show(exc.Message+Environment.NewLine+exc.Source+Environment.NewLine+exc.StackTrace);
				if (ParseError!=null) ParseError(this,fParse);
				return false;
			}
			return true;
		}

		/// <summary>
		/// Builds all pages that are not sub pages into printPage in one pass, or in two when
		/// hasPageCount is set. Errors are shown in a message box and not rethrown. Afterwards the
		/// document's page range is reset to cover every page in fPrintPage.
		/// </summary>
		public void PrepareReport(IPrintPage printPage)
		{
			CancelPrepareReport=false;

			printPage.Clear();
			if (Pages.Count>0) {
				try {
					int count=1;
					if (hasPageCount) count=2;
					for (int j=0;j<count;j++) {
						CancelPrepareReport=false;

						// PageNumber restarts at 0 on each pass and NewPrintPage increments it, so
						// the first page sees 1. PageCount is read before the Clear below, so on
						// the second pass it holds the first pass's count: for example, 3 pages
						// built in pass one give PageCount 3 during pass two.
						fParse.SetValue("PageNumber",0);
						fParse.SetValue("PageCount",printPage.PageCount());

						printPage.Clear();
						printPage.BeginPrintPage();
						if (BeginPrintScript!="") fParse.Call("Report_BeginPrint");

						if (BeforeCreatePage!=null) BeforeCreatePage(this);

						printPage.Clear();
						for (int i=0;i<Pages.Count;i++) {
							// Sub pages are skipped here; only top-level pages are built directly.
							if (!Pages[i].IsSubPage) Pages[i].PrepareReport(printPage);
						}

						// The document name is set to the page count as text.
						doc.DocumentName = printPage.PageCount().ToString();
                        if (AfterCreatePage != null) AfterCreatePage(this, printPage.PageCount()); 
						
						if (EndPrintScript!="") fParse.Call("Report_EndPrint");
						printPage.EndPrintPage();
					}
				}
				catch(Exception e) {
					MessageBox.Show(e.Message);
				}
				// Set after the passes whether they finished or failed.
				CancelPrepareReport=true;
				if (fShowPrepareForm &&PrepareReportForm!=null) {
					PrepareReportForm.Close();
					PrepareReportForm.Dispose();
				}
			}
			doc.PrinterSettings.FromPage=1;
			doc.PrinterSettings.ToPage=fPrintPage.PageCount();

		}

        public int curPrintTop = 0;
        public int curPrintBottom = 0;

		/// <summary>
		/// Starts a new output page and raises OnCreatePage with fPrintPage's page count.
		/// PageNumber is incremented only when the parser already holds a value for it.
		/// </summary>
		internal void NewPrintPage(Page page,IPrintPage printPage)
		{
			printPage.NewPage(page);
			if (OnCreatePage!=null) OnCreatePage(page,fPrintPage.PageCount());

			object o=fParse.GetValue("PageNumber");
			if (o!=null) {
				int PageNumber=(int)o;
				PageNumber++;
				fParse.SetValue("PageNumber",PageNumber);
			}
		}

		/// <summary>
		/// Maps the print position to a stored page index. Without parity printing the position is
		/// used as it is. With parity printing, even positions take pages from the first half and
		/// odd positions from the second: for 5 pages half is 3, so positions 0,1,2,3,4 give pages
		/// 0,3,1,4,2.
		/// </summary>
		private int intParityPageIndex
		{
			get
			{
				if (!fPrintParityPage) return curPageIndex;
				else {
					if (curPageIndex%2==0) return curPageIndex/2;
					else {
						int half=(int)Math.Ceiling((fPrintPage.PageCount())/2.0);
						return half+((curPageIndex-1)/2);
					}
				}
			}
		}
		/// <summary>
		/// Each page gets its own paper size and orientation. Margins are zero because
		/// doc_PrintPage draws over the whole sheet and blanks the margins itself.
		/// </summary>
		private void doc_QueryPageSettings(object sender, System.Drawing.Printing.QueryPageSettingsEventArgs e)
		{
			e.PageSettings.PaperSize=fPrintPage[intParityPageIndex].Page.PaperSize;
			e.PageSettings.Margins=new System.Drawing.Printing.Margins(0,0,0,0);
			e.PageSettings.Landscape=fPrintPage[intParityPageIndex].Page.Landscape;
		}
		private void doc_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
		{
			// The left and right margins are scaled by 10/25.4 and truncated; for example, a
			// margin of 254 gives 100.
			int rm=(int)(fPrintPage[intParityPageIndex].Page.Margins.Left*10/25.4);
			int lm=(int)(fPrintPage[intParityPageIndex].Page.Margins.Right*10/25.4);
			// In landscape, the paper's height and width are swapped for the drawing rectangle.
			// White strips of width lm at the right edge and rm at the left edge then cover the
			// margin areas.
			if (fPrintPage[intParityPageIndex].Page.Landscape) {
				e.Graphics.DrawImage(fPrintPage[intParityPageIndex].Metafile,new System.Drawing.Rectangle(0,0,fPrintPage[intParityPageIndex].Page.PaperSize.Height,fPrintPage[intParityPageIndex].Page.PaperSize.Width));
				System.Drawing.SolidBrush fs=new System.Drawing.SolidBrush(Color.White);
				e.Graphics.FillRectangle(fs,fPrintPage[intParityPageIndex].Page.PaperSize.Height-lm,0,lm,fPrintPage[intParityPageIndex].Page.PaperSize.Width);
				e.Graphics.FillRectangle(fs,0,0,rm,fPrintPage[intParityPageIndex].Page.PaperSize.Width);
			}
			else {
				e.Graphics.DrawImage(fPrintPage[intParityPageIndex].Metafile,new System.Drawing.Rectangle(0,0,fPrintPage[intParityPageIndex].Page.PaperSize.Width,fPrintPage[intParityPageIndex].Page.PaperSize.Height));
				System.Drawing.SolidBrush fs=new System.Drawing.SolidBrush(Color.White);
				e.Graphics.FillRectangle(fs,fPrintPage[intParityPageIndex].Page.PaperSize.Width-lm,0,lm,fPrintPage[intParityPageIndex].Page.PaperSize.Height);
				e.Graphics.FillRectangle(fs,0,0,rm,fPrintPage[intParityPageIndex].Page.PaperSize.Height);
			}

			// Printing continues while curPageIndex is below toPage, advancing one position per
			// call; reaching toPage ends the job.
			if (curPageIndex<toPage) {
				curPageIndex++;
				e.HasMorePages=true;
			}
			else {
                if (curCopies < doc.PrinterSettings.Copies)
                {
                    e.HasMorePages = false;
                }
                else
                {
                    e.HasMorePages = false;
                    curPageIndex = 0;
                }
			}
		}

		private void Report_OnCreatePage(Page page, int index)
		{
			if (OnCreatePage!=null) OnCreatePage(page,index);
		}

		/// <summary>
		/// Zero-based position of the next page and the last position to print. doc_BeginPrint
		/// derives them from the one-based FromPage and ToPage; for example, pages 2 to 4 give 1
		/// and 3.
		/// </summary>
		int curPageIndex=0;
		int toPage=0;
		int curCopies = 1;//当前开始标识.
		private void doc_BeginPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
		{
			curPageIndex=doc.PrinterSettings.FromPage-1;
			toPage=doc.PrinterSettings.ToPage-1;
            curCopies = 1;
		}
	}
}
