/*
 * Turns a report's scripts, expressions, variables, pages and data tables into one C# source text,
 * compiles it and drives the compiled object by reflection. While GetScript builds the source, it
 * records one ErrKeyWord per generated member in keyWords, so compiler errors can be traced back
 * to the page, control or band that owns the text. PrepareParse must run first: on failure it
 * fills Errors and throws, and otherwise it creates talvaNexParse.Parse and hands it the report
 * through its Report setter. Call, SetValue and GetValue then reach that instance's methods and
 * properties by name.
 */
using System;
using Base.Nurse.Report.Component.Bands;
using System.Collections;
using System.Windows.Forms;
using System.Text;
using System.CodeDom;

namespace Base.Nurse.Report
{
	/// <summary>
	/// Holds the report it builds from, the keyword table used for error mapping, the error list
	/// and the compiled instance. Every PrepareParse rebuilds the source from the report's current
	/// state.
	/// </summary>
	public class Parse
	{
		private Report fReport = null;
        /// <summary>
        /// Maps a line number reported by the compiler back to the keyWords entry whose generated
        /// member contains it, and can shift that line through its ref parameter.
        /// </summary>
        private ErrorNumber errorNumber = new ErrorNumber();
        /// <summary>
        /// Cleared and refilled on each GetScript. Each entry pairs a generated member's header
        /// text with its source object and a kind: 1 for begin-print, 2 for end-print and 3 for an
        /// expression-like property.
        /// </summary>
        private CollKeyWord keyWords = new CollKeyWord();
        /// <summary>
        /// A public field filled only when compilation fails; PrepareParse clears it first, so it
        /// describes the latest attempt.
        /// </summary>
        public ScriptErrors Errors = new ScriptErrors();
		public Parse(Report report)
		{
			fReport = report;
		}
		/// <summary>
		/// The compiled talvaNexParse.Parse instance. It stays null until a PrepareParse succeeds,
		/// and while it is null Call does nothing and GetValue returns null.
		/// </summary>
		private object _Compiled = null;
		/// <summary>
		/// Builds the whole source text from fragments. Most fragments are strings of members that
		/// are spliced into one main class, while the page and data-table classes are placed after
		/// it in the same namespace.
		/// </summary>
		public string GetScript()
		{
            keyWords.Clear();
            // The two report-level headers are registered even when their script is empty and no
            // matching method is emitted.
            keyWords.Add(new ErrKeyWord("public void Report_BeginPrint()", fReport, 1));
            keyWords.Add(new ErrKeyWord("public void Report_EndPrint()", fReport, 2));

            string strReportBeginPrint = "";
            // Script text is pasted verbatim between the braces of a generated method, so it must
            // be C# statements. An empty script skips the method entirely, so that name is later
            // not found.
            if(fReport.BeginPrintScript != "")
            {
                strReportBeginPrint = 
					"		public void Report_BeginPrint()                      \r\n" + 
					"		{                                                    \r\n" + 
					fReport.BeginPrintScript + "\r\n" + 
					"		}                                                    \r\n";
            }

            string strReportEndPrint = "";
            if(fReport.EndPrintScript != "")
            {
                strReportEndPrint = 
					"		public void Report_EndPrint()                        \r\n" + 
					"		{                                                    \r\n" + 
					fReport.EndPrintScript + "\r\n" + 
					"		}                                                    \r\n";
            }

			string beginEndPrit = "";
			// Handler names join the page and control names with underscores. For example, page
			// Page1 and control Label1 give Page1_Label1_BeginPrint, which is the name Call must
			// be given to run it.
			for(int i=0;i<fReport.Pages.Count;i++)
			{
                    // Unlike the report-level pair, page and control headers are registered only
                    // when their method is actually emitted.
                    if(fReport.Pages[i].BeginPrintScript != "")
                    {
                        keyWords.Add(new ErrKeyWord("public void " + fReport.Pages[i].Name + "_BeginPrint()", fReport.Pages[i], 1));
                        beginEndPrit += "		public void " + fReport.Pages[i].Name + "_BeginPrint()     \r\n" +
                            "		{                                                          \r\n" +
                            fReport.Pages[i].BeginPrintScript + "\r\n" +
                            "		}                                                          \r\n";
                    }
                    if(fReport.Pages[i].EndPrintScript != "")
                    {
                        keyWords.Add(new ErrKeyWord("public void " + fReport.Pages[i].Name + "_EndPrint()", fReport.Pages[i], 2));
                        beginEndPrit += "		public void " + fReport.Pages[i].Name + "_EndPrint()     \r\n" +
                            "		{                                                          \r\n" +
                            fReport.Pages[i].EndPrintScript + "\r\n" +
                            "		}                                                          \r\n"; 
                    }
                
  
                // Only ReportControl children get handlers; any other control on the page is
                // skipped.
                foreach (Control control in fReport.Pages[i].Controls)
                {
                    if (control is ReportControl)
                    {
                        if (((ReportControl)control).BeginPrintScript != "")
                        {
                            keyWords.Add(new ErrKeyWord("public void " + fReport.Pages[i].Name + "_" + control.Name + "_BeginPrint()", control, 1));
                            beginEndPrit += "		public void " + fReport.Pages[i].Name + "_" + control.Name + "_BeginPrint()     \r\n"+
                                "		{                                                                       \r\n" +
                                ((ReportControl)control).BeginPrintScript + "\r\n" +
                                "		}                                                                       \r\n";
                        }
                        if (((ReportControl)control).EndPrintScript != "")
                        {
                            keyWords.Add(new ErrKeyWord("public void " + fReport.Pages[i].Name + "_" + control.Name + "_EndPrint()", control, 2));
                            beginEndPrit += "		public void " + fReport.Pages[i].Name + "_" + control.Name + "_EndPrint()     \r\n" +
                                "		{                                                                       \r\n" +
                                ((ReportControl)control).EndPrintScript + "\r\n" +
                                "		}                                                                       \r\n";
                        }
                    }
                }
			}

			string pageScript = "";
			for(int i=0;i<fReport.Pages.Count;i++)
			{
				// Each page contributes a separate class through GetPageScript; these classes
				// follow the closing brace of the main class.
				pageScript += GetPageScript(fReport.Pages[i]);
			}

			string pageStatement = "";
			for(int i=0;i<fReport.Pages.Count;i++)
			{
				// Declares one field per page, typed by the class GetPageScript emits under the
				// same trimmed name, so page names must be valid C# identifiers.
				pageStatement += "		public " + fReport.Pages[i].Name.Trim() + " " + fReport.Pages[i].Name.Trim() + " = null;     \r\n";
			}
			string newPageFormular = "";
			for(int i=0;i<fReport.Pages.Count;i++)
			{
				// These assignments are spliced into the Report setter below, so the page wrappers
				// are created only when the report is assigned. Index i binds each wrapper to
				// fReport.Pages[i].
				newPageFormular += "				" + fReport.Pages[i].Name.Trim() +" = new " + fReport.Pages[i].Name.Trim() + "(this.fReport.Pages[" + i.ToString() + "]);     \r\n";
			}

            string groupConditionScript = "";
            for (int i = 0; i < fReport.Pages.Count; i++)
            {
                // Only the single band GetBand returns is used, so this loop emits at most one
                // group condition per page.
                Band b = fReport.Pages[i].GetBand(typeof(GroupHeaderBand));
                if (b != null && b is GroupHeaderBand)
                {
                    // Kind 3 marks properties that wrap one expression; PrepareParse moves their
                    // error lines back by a further 2.
                    keyWords.Add(new ErrKeyWord("public object " + fReport.Pages[i].Name + "_" + b.Name + "_GroupCondition",b, 3));
                    string str = ((GroupHeaderBand)b).GroupCondition.Trim();
                    // The condition becomes the getter's return expression, so a condition x + 1
                    // gives return x + 1;. An empty one becomes the literal "" so the getter still
                    // compiles.
                    if (str == "") str = "\"\"";
                    groupConditionScript += "		public object " + fReport.Pages[i].Name + "_" + b.Name + "_GroupCondition   \r\n"+
                    "		{                                                                                    \r\n" +
                    "			get                                                                              \r\n" +
                    "			{                                                                                \r\n" +
                    "				return " + str + ";                                                           \r\n" +
                    "			}                                                                                \r\n" +
                    "		}                                                                                    \r\n";
                }
            }


            // Emits one class per data table. The field and setter lines below give the main class
            // one instance of each, named like its class.
            string strDataSetScript = GetDataSetScript();
			string dataSourceStatement = "";
			for(int i=0;i<fReport.DataSource.TableCount();i++)
			{
				dataSourceStatement += "		public " + fReport.DataSource.Table(i).TableName() + " " + fReport.DataSource.Table(i).TableName() + " = null;\r\n";
			}
			string newDataSource = "";
			for(int i=0;i<fReport.DataSource.TableCount();i++)
			{
				// Like the page wrappers, table wrappers are created in the Report setter and
				// bound by index i to fReport.DataSource.Table(i).
				newDataSource += "				" + fReport.DataSource.Table(i).TableName() + " = new " + fReport.DataSource.Table(i).TableName() + "(this.fReport.DataSource.Table(" + i.ToString() + "));\r\n";
			}
            string strExpressions = "";
            for (int i = 0; i < fReport.Pages.Count; i++)
            {
                for (int j = 0; j < fReport.Pages[i].Controls.Count; j++)
                {
                    // Each ExpressionLabel becomes an object property whose getter returns its
                    // expression, evaluated afresh on every read.
                    if (fReport.Pages[i].Controls[j] is Component.ExpressionLabel)
                    {
                        Component.ExpressionLabel o = (Component.ExpressionLabel)fReport.Pages[i].Controls[j];
                        // Each registered key appears verbatim inside the generated header line it
                        // names, which is what lets an error line be matched to this control.
                        keyWords.Add(new ErrKeyWord("public object " + fReport.Pages[i].Name + "_" + o.Name + "_Expression", o, 3));
                        string str = o.Expression.Trim();
                        if (str == "") str = "\"\"";
                        strExpressions +="		public object " + fReport.Pages[i].Name + "_" + o.Name + "_Expression  \r\n"+
                        "		{                                                                            \r\n" +
                        "			get                                                                      \r\n" +
                        "			{                                                                        \r\n" +
                        "				return " + str + ";                                                   \r\n" +
                        "			}                                                                        \r\n" +
                        "		}                                                                            \r\n";

                    }
                }
            }

            string strDBExpressions = "";
            for (int i = 0; i < fReport.Pages.Count; i++)
            {
                for (int j = 0; j < fReport.Pages[i].Controls.Count; j++)
                {
                    // A DBRithText expression is wrapped in new object[]{...}, so it may list
                    // several comma-separated values. For example, a, b yields a two-element
                    // array, and an empty expression yields an array holding one empty string.
                    if (fReport.Pages[i].Controls[j] is Component.DBRithText)
                    {
                        Component.DBRithText o = (Component.DBRithText)fReport.Pages[i].Controls[j];
                        keyWords.Add(new ErrKeyWord("public object " + fReport.Pages[i].Name + "_" + o.Name + "_Expression", o, 3));
                        string str = o.Expression.Trim();
                        if (str == "") str = "\"\"";
                        strDBExpressions += "		public object " + fReport.Pages[i].Name + "_" + o.Name + "_Expression  \r\n" +
                        "		{                                                                            \r\n" +
                        "			get                                                                      \r\n" +
                        "			{                                                                        \r\n" +
                        "				return new object[]{" + str + "};                                     \r\n" +
                        "			}                                                                        \r\n" +
                        "		}                                                                            \r\n";

                    }
                }
            }


            string strBarCodesExpression = "";
            for (int i = 0; i < fReport.Pages.Count; i++)
            {
                for (int j = 0; j < fReport.Pages[i].Controls.Count; j++)
                {
                    // Barcode expressions follow the ExpressionLabel pattern and return a single
                    // object.
                    if (fReport.Pages[i].Controls[j] is Component.BarCode)
                    {
                        Component.BarCode o = (Component.BarCode)fReport.Pages[i].Controls[j];
                        keyWords.Add(new ErrKeyWord("public object " + fReport.Pages[i].Name + "_" + o.Name + "_Expression", o, 3));
                        string str = o.Expression.Trim();
                        if (str == "") str = "\"\"";
                        strBarCodesExpression += "		public object " + fReport.Pages[i].Name + "_" + o.Name + "_Expression  \r\n" +
                        "		{                                                                            \r\n" +
                        "			get                                                                      \r\n" +
                        "			{                                                                        \r\n" +
                        "				return " + str + ";                                                   \r\n" +
                        "			}                                                                        \r\n" +
                        "		}                                                                            \r\n";

                    }
                }
            }

            string strVariantsDefinition = "";
            // Each report variant becomes a public field of the main class. Being a field and not
            // a property, it is not reachable through GetValue or SetValue.
            foreach (Variant variant in fReport.Variants)
            {
                // With no default, string gets "", DateTime gets the current time, object gets
                // null, bool gets false, and every other type gets 0.
                string strfDefaultValue = " = 0;";
                if (variant.DefaultValue == "")
                {
                    // Type names are matched as exact text. For DateTime, the time is taken when
                    // PrepareParse creates the instance.
                    if (variant.Type == "string") strfDefaultValue = " = \"\";";
                    if (variant.Type == "DateTime") strfDefaultValue = " = System.DateTime.Now;";
                    if (variant.Type == "object") strfDefaultValue = " = null;";
                    if (variant.Type == "bool") strfDefaultValue = " = false;";
                }
                else
                {
                    // A supplied default is pasted as code after =, so type int with default 5
                    // gives public int x= 5;. Only string wraps the default in quotes, so abc
                    // gives = "abc";.
                    strfDefaultValue = "= " + variant.DefaultValue + ";";
                    if (variant.Type == "string") strfDefaultValue = " = \"" + variant.DefaultValue + "\";";
                }
                strVariantsDefinition += "		public " + variant.Type + " " + variant.Name + strfDefaultValue + "            \r\n";
            }

            string usingScript = "";
			// Each entry of fUserComponentS is written on its own line ahead of the namespace,
			// through its ToString.
			for(int i=0;i<fReport.fUserComponentS.Count;i++)
			{
				usingScript += fReport.fUserComponentS[i].ToString() + "\r\n";
			}
			// The template closes the main class before pageScript and strDataSetScript, so those
			// classes sit beside it in talvaNexParse. PageCount and PageNumber start at 0 and
			// change only through their setters. ParityPageNumber returns PageNumber unchanged
			// when the report does not print parity pages. Otherwise it maps the first half of the
			// count to odd numbers and the rest to even ones: with PageCount 5, half is 3, so
			// pages 1 to 3 give 1, 3 and 5, and pages 4 and 5 give 2 and 4.
			string strScript = usingScript + 
                "                                                            \r\n" +
				"namespace talvaNexParse                                   \r\n" +
				"{                                                           \r\n" +
				"	public class Parse                                       \r\n" +
				"	{                                                        \r\n" +
				"		public Parse()                                       \r\n" +
				"		{                                                    \r\n" +
				"		}                                                    \r\n" +
				"                                                            \r\n" +
				"		public int fPageCount = 0;                           \r\n" +
				"		public int PageCount                                 \r\n" +
				"		{                                                    \r\n" +
				"			get                                              \r\n" +
				"			{                                                \r\n" +
				"				return fPageCount;                           \r\n" +
				"			}                                                \r\n" +
				"			set                                              \r\n" +
				"			{                                                \r\n" +
				"				fPageCount = value;                          \r\n" +
				"			}                                                \r\n" +
				"		}                                                    \r\n" +
				"                                                            \r\n" +
				"		public int fPageNumber = 0;                          \r\n" +
				"		public int PageNumber                                \r\n" +
				"		{                                                    \r\n" +
				"			get                                              \r\n" +
				"			{                                                \r\n" +
				"				return fPageNumber;                          \r\n" +
				"			}                                                \r\n" +
				"			set                                              \r\n" +
				"			{                                                \r\n" +
				"				fPageNumber = value;                         \r\n" +
				"			}                                                \r\n" +
				"		}                                                    \r\n" +
				"                                                            \r\n" +
				"		public int ParityPageNumber                          \r\n" +
				"		{                                                    \r\n" +
				"			get                                              \r\n" +
				"			{                                                \r\n" +
                "				if(fReport != null && !fReport.PrintParityPage)\r\n" +
				"				   return fPageNumber;                       \r\n" +
				"				int half = (int)Math.Ceiling(fPageCount / 2.0);\r\n" +
				"				if( fPageNumber <= half )                    \r\n" +
				"				    return fPageNumber * 2 - 1;              \r\n" +
				"				else                                         \r\n" +
				"				    return (fPageNumber - half) * 2;         \r\n" +
				"			}                                                \r\n" +
				"		}                                                    \r\n" +
				"                                                            \r\n" +
				"		private Report fReport = null;                       \r\n" +
				"		public Report Report                                 \r\n" +
				"		{                                                    \r\n" +
				"			get                                              \r\n" +
				"			{                                                \r\n" +
				"				return this.fReport;                         \r\n" +
				"			}                                                \r\n" +
				"			set                                              \r\n" +
				"			{                                                \r\n" +
				"				this.fReport = value;                        \r\n" +
				newPageFormular + "\r\n" +
				newDataSource + "\r\n" +
				"			}                                                \r\n" +
				"		}                                                    \r\n" +
				"                                                            \r\n" +
				strVariantsDefinition + "\r\n" +
				pageStatement + "\r\n" +
				dataSourceStatement + "\r\n" +
				"                                                            \r\n" +
                strReportBeginPrint + "\r\n" +
                strReportEndPrint + "\r\n" +
				beginEndPrit + "\r\n" +
				groupConditionScript + "\r\n" +
				strExpressions + "\r\n" +
				strDBExpressions + "\r\n" +
                strBarCodesExpression + "\r\n" +
				"	}                                                        \r\n" +
				pageScript + "\r\n" +
				strDataSetScript + "\r\n" +
				"}                                                           ";
			return strScript;
		}
		/// <summary>
		/// Emits the class for one page. Each ReportControl becomes a read-only property named
		/// after it, cast to its runtime full type name and fetched by position, so a control at
		/// index 3 returns fPage.Controls[3]. That index is fixed when the source is generated, so
		/// the page's control order must stay the same after PrepareParse.
		/// </summary>
		private string GetPageScript(Page page)
		{
			string controlScript = "";
			for(int i=0;i<page.Controls.Count;i++)
			{
				if(page.Controls[i] is ReportControl)
				{
					controlScript += "		public " + page.Controls[i].GetType().FullName + " " + page.Controls[i].Name +"\r\n" +
						"		{                                                                                                  \r\n" +
						"			get                                                                                            \r\n" +
						"			{                                                                                              \r\n" +
						"				return (" + page.Controls[i].GetType().FullName + ")fPage.Controls[" + i.ToString() + "];   \r\n" +
						"			}                                                                                              \r\n" +
						"		}                                                                                                  \r\n" +
						"		                                                                                                   \r\n";
				}
			}
			// Each page class wraps its Page and forwards NewPrintPage, so script code can call
			// Page1.NewPrintPage() through the main class field of the same name.
			string strScript = @"	public class " + page.Name.Trim() + @"                    
	{                                                        
		public " + page.Name.Trim() + @"(Page page)           
		{                                                    
			this.fPage = page;                               
		}                                                    
		private Page fPage = null;                           
		                                                     
		public void NewPrintPage()                           
		{                                                    
			this.fPage.NewPrintPage();                       
		}                                                    
		                                                     
		                                                     
		                                                     
" + controlScript + @"	}                                                        
";
			return strScript;
		}
		/// <summary>
		/// Emits one wrapper class per data table, named by TableName(). Each class forwards row
		/// count, position, Top, Bottom and navigation to the IDataTable passed in. It also adds
		/// one typed property per column, which reads the current row through
		/// Table.DataValue(column name).
		/// </summary>
		private string GetDataSetScript()
		{
			string strScript = "";
			for(int i=0;i<fReport.DataSource.TableCount();i++)
			{
				string strColumnScript = "";
				for(int j=0;j<fReport.DataSource.Table(i).Columns().Count();j++)
				{
					Base.Nurse.Report.DataSource.IColumn col = fReport.DataSource.Table(i).Columns().Column(j);
					// For a DBNull value, string, bool, the listed numeric types and byte[] return
					// a fixed default. Object returns the value as it stands; any other type returns its default.
					string strRetValue = col.DataType().FullName == "System.Object" ? "					return o;                   " : "					return default(" + col.DataType().FullName + ");                   ";
					if(col.DataType().FullName == "System.String") strRetValue = "					return \"\";                    ";
					if(col.DataType().FullName == "System.Boolean") strRetValue = "					return false;                   ";
					// For example, an Int32 column holding DBNull yields 0. A System.Guid column
					// is not listed, so it keeps default(System.Guid) from the first assignment.
					if(col.DataType().FullName == "System.Int16" || col.DataType().FullName == "System.Int32" || col.DataType().FullName == "System.Int64" || col.DataType().FullName == "System.Decimal" || col.DataType().FullName == "System.Double" || col.DataType().FullName == "System.Byte") strRetValue = "					return 0;                    ";
					if(col.DataType().FullName == "System.Byte[]") strRetValue = "					return new byte[]{};                    ";
					// A value that is not DBNull is cast straight to the column's declared type.
					// For value types this is an unboxing cast, so the stored object must be
					// exactly that type or the read throws InvalidCastException.
					strColumnScript +="		public " + col.DataType().FullName + " " + col.ColumnName() + @"           
		{                                                                       
			get                                                                 
			{                                                                   
				object o = Table.DataValue(""" + col.ColumnName() + @"""); 
				if(o is System.DBNull)                                          
				{                                                               
" + strRetValue + @"
				}                                                               
				else                                                            
				{                                                               
					return (" + col.DataType().FullName + ")o;                   " + @"
				}                                                               
			}                                                                   
		}                                                                       
	                                                                            
";
				}

				// Column properties sit beside RowCount, Position, Top, Bottom and the navigation
				// methods. Column names must therefore differ from those members and from the
				// table's own class name.
				strScript += @"	public class " + fReport.DataSource.Table(i).TableName() + @"                                            
	{                                                                                                            
		public " + fReport.DataSource.Table(i).TableName() + @"(Base.Nurse.Report.DataSource.IDataTable table)      
		{                                                                                                        
			Table = table;                                                                                       
		}                                                                                                        
		private Base.Nurse.Report.DataSource.IDataTable Table;                                                          
														                                                         
		public int RowCount                                                                                      
		{                                                                                                        
			get                                                                                                  
			{                                                                                                    
				return Table.RowCount();                                                                         
			}	                                                                                                 
		}                                                                                                        
														                                                         
		public int Position                                                                                      
		{                                                                                                        
			get                                                                                                  
			{                                                                                                    
				return Table.Position();                                                                         
			}	                                                                                                 
		}                                                                                                        
														                                                         
		public bool Top                                                                                          
		{                                                                                                        
			get                                                                                                  
			{                                                                                                    
				return Table.Top();                                                                              
			}	                                                                                                 
		}                                                                                                        
														                                                         
		public bool Bottom                                                                                       
		{                                                                                                        
			get                                                                                                  
			{                                                                                                    
				return Table.Bottom();                                                                           
			}	                                                                                                 
		}                                                                                                        
														                                                         
		public void First()                                                                                      
		{                                                                                                        
				Table.First();                                                                                   
		}                                                                                                        
														                                                         
		public void Last()                                                                                       
		{                                                                                                        
				Table.Last();                                                                                    
		}                                                                                                        
														                                                         
		public void Prior()                                                                                      
		{                                                                                                        
				Table.Prior();                                                                                   
		}                                                                                                        
														                                                         
		public void Next()                                                                                       
		{                                                                                                        
				Table.Next();                                                                                    
		}                                                                                                        
														                                                         
		public void Goto(int index)                                                                              
		{                                                                                                        
				Table.Goto(index);                                                                               
		}                                                                                                        
														                                                         
" + strColumnScript + @"
	}                                                                                                            
";
			}
			return strScript;
		}

		/// <summary>
		/// Compiles the source from GetScript and leaves the instance ready for Call, SetValue and
		/// GetValue. Here hasPageCount is only ever set to true and never cleared, so the caller
		/// supplies its starting value. If compilation fails, Errors is filled, an exception is
		/// thrown and no new instance is made.
		/// </summary>
		public void PrepareParse(ref bool hasPageCount)
		{
            Errors.Clear();
			System.CodeDom.Compiler.ICodeCompiler compiler = (new Microsoft.CSharp.CSharpCodeProvider()).CreateCompiler();
			System.CodeDom.Compiler.CompilerParameters cp = new System.CodeDom.Compiler.CompilerParameters();

			// These are the framework assemblies the generated code may use. After them come this
			// library's own file and every path in fReport.fUserComponent, each cast to string.
			cp.ReferencedAssemblies.Add("System.dll");
			cp.ReferencedAssemblies.Add("System.Data.dll");
			cp.ReferencedAssemblies.Add("System.Design.dll");
			cp.ReferencedAssemblies.Add("System.Drawing.dll");
			cp.ReferencedAssemblies.Add("System.Drawing.Design.dll");
			cp.ReferencedAssemblies.Add("System.Xml.dll");
			cp.ReferencedAssemblies.Add("System.Windows.Forms.dll");
			// Referencing the file that holds Parse lets the generated code name Report, Page and
			// the DataSource interfaces.
			System.Reflection.Assembly ass = System.Reflection.Assembly.GetAssembly(typeof(Parse));
			cp.ReferencedAssemblies.Add(ass.Location);
			for(int i =0;i<fReport.fUserComponent.Count;i++)
			{
				cp.ReferencedAssemblies.Add((string)fReport.fUserComponent[i]);
			}
			//编译Script
			string strScript = GetScript();
			// 判断 PageCount 使用次数
			int pageCount = 0;
			// Counts substring matches of PageCount in the whole generated source, including
			// matches inside longer names such as fPageCount, and more than four sets
			// hasPageCount. Each search resumes one character past the previous match, and the
			// loop ends when IndexOf returns -1.
			int times = 0;
			while(pageCount >= 0)
			{
				pageCount = strScript.IndexOf("PageCount", pageCount + 1);
				if(pageCount >= 0) times ++;
			}
			if(times > 4) hasPageCount = true;
			// Compiles the source text; on success, rslt.CompiledAssembly gives the resulting
			// assembly.
			System.CodeDom.Compiler.CompilerResults rslt = compiler.CompileAssemblyFromSource(cp, strScript);
			if(rslt.Errors.HasErrors)
			{
				StringBuilder sb = new StringBuilder();
				sb.Append("Error Compiling Expression: ");
				foreach (System.CodeDom.Compiler.CompilerError err in rslt.Errors)
				{
                    // FindErr finds the keyWords entry whose member holds the compiler's line and
                    // may rewrite errLine. On a hit, the error is tied to the owning page, control
                    // or band, together with o.Type and o.Str.
                    int errLine = err.Line;
                    ErrKeyWord o = errorNumber.FindErr(strScript, keyWords, err.Line, ref errLine);
                    if (o != null)
                    {
                        if (o.Type == 3) errLine -= 2;
                        Errors.Add(new ScriptErrorInfo(o.Obj, err.ErrorText, errLine, o.Type, o.Str));
                    }
                    else
                    {
                        // A line outside every registered member is recorded with no owner, kind 0
                        // and the compiler's raw line.
                        Errors.Add(new ScriptErrorInfo(null, err.ErrorText, err.Line, 0, ""));
                    }
					sb.AppendFormat("{0}\n", err.ErrorText);
				}
				// The exception is thrown only after every compiler error is recorded, so a
				// caller's catch block can read Errors. _Compiled keeps whatever instance an
				// earlier successful run created.
				throw new Exception("Error Compiling Expression: " + sb.ToString());
			}
			
			//获得编译后的Assembly
			System.Reflection.Assembly objAssembly = rslt.CompiledAssembly;
			
			// The generated class is found by its fixed full name, which must match the namespace
			// and class written in GetScript.
			_Compiled = objAssembly.CreateInstance("talvaNexParse.Parse");
			//将 Report 赋值给编译后的类
			System.Reflection.PropertyInfo prop = this._Compiled.GetType().GetProperty("Report");
			// Assigning Report runs the generated setter, which creates the page and table
			// wrappers; until then those fields are null.
			prop.SetValue(this._Compiled,this.fReport,new object[0]);		}
		/// <summary>
		/// Looks up a public method by name on the compiled instance and invokes it with o. It does
		/// nothing before compilation or when no such method exists, for example when a handler's
		/// script was empty and never emitted. An exception thrown inside the script reaches the
		/// caller wrapped in TargetInvocationException.
		/// </summary>
		public void Call(string method,params object[] o)
		{
			if(_Compiled != null)
			{
				System.Reflection.MethodInfo md = _Compiled.GetType().GetMethod(method);
				if(md != null)
				{
                    md.Invoke(this._Compiled,o);
				}
			}
		}
		/// <summary>
		/// Sets a public property of the compiled instance by name, such as PageNumber, and ignores
		/// unknown names. _Compiled is used directly here, so PrepareParse must have succeeded
		/// first.
		/// </summary>
		public void SetValue(string name,object o)
		{
			System.Reflection.PropertyInfo prop = this._Compiled.GetType().GetProperty(name);
			if(prop != null)
			{
				prop.SetValue(this._Compiled,o,new object[0]);
			}
		}
		/// <summary>
		/// Reads a public property by name, such as Page1_Label1_Expression, whose getter evaluates
		/// the expression at that moment. Null comes back before compilation, for unknown names and
		/// for an expression that evaluates to null, so callers cannot tell these cases apart.
		/// </summary>
		public object GetValue(string name)
		{
			if(_Compiled == null) return null;
			System.Reflection.PropertyInfo prop = this._Compiled.GetType().GetProperty(name);
			if(prop != null)
			{
				return prop.GetValue(this._Compiled,new object[0]);
			}
			return null;
		}
	}
    /// <summary>
    /// A read-only record of one compile error, holding the owning report object (or null), the
    /// compiler message, the line, the kind and the member header text. The kind is 1 for
    /// begin-print, 2 for end-print, 3 for expression and 0 for an unmatched line.
    /// </summary>
    public class ScriptErrorInfo
    {
        private object fObject = null;
        private string fErrText = "";
        private int fLine = 0;
        private string fstrExp = "";
        private int fType = 0;
        public ScriptErrorInfo(object o, string errtext, int line, int type, string strExp)
        {
            this.fObject = o;
            this.fErrText = errtext;
            this.fLine = line;
            this.fType = type;
            this.fstrExp = strExp;
        }
        public object Object
        {
            get { return fObject; }
        }
        public string ErrText
        {
            get { return fErrText; }
        }
        public int Line
        {
            get { return fLine; }
        }
        public int Type
        {
            get { return fType; }
        }
        public string StrExp
        {
            get { return fstrExp; }
        }
    }
    /// <summary>
    /// A list of ScriptErrorInfo backed by an ArrayList. It enumerates untyped objects, so readers
    /// cast each item back to ScriptErrorInfo.
    /// </summary>
    public class ScriptErrors : ICollection
    {
        private ArrayList al = new ArrayList();
        public ScriptErrors()
        {
        }
        public void Add(ScriptErrorInfo err)
        {
            al.Add(err);
        }
        public void Remove(ScriptErrorInfo err)
        {
            al.Remove(err);
        }
        public void RemoveAt(int index)
        {
            al.RemoveAt(index);
        }
        public void Clear()
        {
            al.Clear();
        }
        public bool IsSynchronized
        {
            get { return al.IsSynchronized; }
        }
        public int Count
        {
            get { return al.Count; }
        }
        public void CopyTo(Array array, int index)
        {
            al.CopyTo(array, index);
        }
        public object SyncRoot
        {
            get { return al.SyncRoot; }
        }

        public IEnumerator GetEnumerator()
        {
            return al.GetEnumerator();
        }
    }
}
