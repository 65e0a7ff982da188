/*
 * Turns a report's scripts, expressions, variables, pages and data tables into the source of a C#
 * program, compiles it in memory and then drives the compiled object through reflection. GetScript
 * builds the source from the Report given to the constructor. For each generated member it
 * registers an ErrKeyWord, so compiler error lines can be traced back to the report object that
 * supplied the code. PrepareParse compiles that source, fills Errors and throws on failure;
 * otherwise it creates the generated talvaNexParse.Parse instance and hands it the Report. Call,
 * SetValue and GetValue only act after a successful PrepareParse, and before it they do nothing or
 * return null.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace talvaNex
{
	/// <summary>
	/// Builds and compiles a script class for one report and later invokes its members; the report
	/// is fixed by the constructor and no member replaces it.
	/// </summary>
	public class Parse
	{
		/// <summary>
		/// Source of every script, expression, variable, page and table used by GetScript and
		/// PrepareParse.
		/// </summary>
		private Report fReport = null;
		/// <summary>
		/// Used by PrepareParse to find which registered keyword a compiler error line belongs to.
		/// </summary>
		private ErrorNumber errorNumber = new ErrorNumber();
		/// <summary>
		/// Signatures of generated members, each paired with the report object that supplied its
		/// body and a kind code: 1 for BeginPrint methods, 2 for EndPrint methods, 3 for condition
		/// and expression properties. It is rebuilt from empty on every GetScript call, so it only
		/// matches the most recently generated source.
		/// </summary>
		private CollKeyWord keyWords = new CollKeyWord();
		/// <summary>
		/// Compile errors from the last PrepareParse; it is cleared at the start of that call and
		/// still filled when the call then throws.
		/// </summary>
		public ScriptErrors Errors = new ScriptErrors();
		/// <summary>
		/// Instance of the generated talvaNexParse.Parse class. It stays null until PrepareParse
		/// succeeds, which is what Call, SetValue and GetValue check before using it.
		/// </summary>
		private object _Compiled = null;
		public Parse( Report report )
		{
			this.fReport = report;
		}

		/// <summary>
		/// Assembles the full source in a fixed layout: user component text, then namespace
		/// talvaNexParse holding the Parse class, then one class per page and one per data table.
		/// The Parse class holds state properties, variables, page and table fields, event methods
		/// and expression properties. A non-empty script becomes its own member and an empty one is
		/// left out. Empty expressions are replaced by an empty string literal, so the output still
		/// compiles.
		/// </summary>
		public string GetScript()
		{
			// Clearing first keeps keywords from an earlier call out of the error mapping for this
			// source.
			this.keyWords.Clear();
			// The report-level entries are registered even when the matching script is empty and
			// no method is emitted for it.
			this.keyWords.Add( new ErrKeyWord( "public void Report_BeginPrint()" , this.fReport , 1 ) );
			this.keyWords.Add( new ErrKeyWord( "public void Report_EndPrint()" , this.fReport , 2 ) );

			string reportBeginPrint = "";
			// An empty script emits no method, so a later Call for Report_BeginPrint finds nothing
			// and does nothing.
			if( this.fReport.BeginPrintScript != "" )
			{
				// The script text is pasted unchanged as the method body, so it must consist of
				// valid C# statements.
				reportBeginPrint = 
					"		public void Report_BeginPrint()                      \r\n"+
					"		{                                                    \r\n"+
					this.fReport.BeginPrintScript + "\r\n"+
					"		}                                                    \r\n";
			}

			string reportEndPrint = "";
			if( this.fReport.EndPrintScript != "" )
			{			
				reportEndPrint = 
					"		public void Report_EndPrint()                        \r\n"+
					"		{                                                    \r\n"+
					this.fReport.EndPrintScript + "\r\n"+
					"		}                                                    \r\n";
			}

			// Despite its name, this string collects both BeginPrint and EndPrint methods for
			// every page and for every ReportControl on each page.
			string pageBeginPrint = "";
			for( int i = 0 ; i < this.fReport.Pages.Count ; i ++ )
			{
				if( this.fReport.Pages[i].BeginPrintScript != "" )
				{
					// Page methods are named after the page, e.g. a page named Page1 gives
					// Page1_BeginPrint(); the page itself is stored so an error can point back to
					// it.
					this.keyWords.Add( new ErrKeyWord( "public void "+this.fReport.Pages[i].Name+"_BeginPrint()" , this.fReport.Pages[i] , 1 ) );
					pageBeginPrint = 
						pageBeginPrint+
						"		public void "+this.fReport.Pages[i].Name+"_BeginPrint()     \r\n"+
						"		{                                                          \r\n"+
						this.fReport.Pages[i].BeginPrintScript + "\r\n"+
						"		}                                                          \r\n";

				}

				// The EndPrint method is appended to the same string, right after the page's
				// BeginPrint method.
				if( this.fReport.Pages[i].EndPrintScript != "" )
				{
					this.keyWords.Add( new ErrKeyWord( "public void "+this.fReport.Pages[i].Name+"_EndPrint()" , this.fReport.Pages[i] , 2 ) );
					pageBeginPrint = 
						pageBeginPrint+
						"		public void "+this.fReport.Pages[i].Name+"_EndPrint()     \r\n"+
						"		{                                                          \r\n"+
						this.fReport.Pages[i].EndPrintScript + "\r\n"+
						"		}                                                          \r\n";
				}

				// Only direct children of the page are visited, and controls that are not
				// ReportControl are skipped.
				foreach( Control c in this.fReport.Pages[i].Controls )
				{
					if( c is ReportControl )
					{
						if( ((ReportControl)c).BeginPrintScript != "" )
						{
							// Control methods join the page and control names, e.g.
							// Page1_Label3_BeginPrint(), so two pages can reuse a control name
							// without clashing.
							this.keyWords.Add( new ErrKeyWord( "public void "+this.fReport.Pages[i].Name+"_"+c.Name+"_BeginPrint()" , c , 1 ) );
							pageBeginPrint = 
								pageBeginPrint+
								"		public void "+this.fReport.Pages[i].Name+"_"+c.Name+"_BeginPrint()     \r\n"+
								"		{                                                                       \r\n"+
								((ReportControl)c).BeginPrintScript + "\r\n"+
								"		}                                                                       \r\n";
						}
						
						if( ((ReportControl)c).EndPrintScript != "" )
						{
							this.keyWords.Add( new ErrKeyWord( "public void "+this.fReport.Pages[i].Name+"_"+c.Name+"_EndPrint()" , c , 2 ) );
							pageBeginPrint = 
								pageBeginPrint+
								"		public void "+this.fReport.Pages[i].Name+"_"+c.Name+"_EndPrint()     \r\n"+
								"		{                                                                       \r\n"+
								((ReportControl)c).EndPrintScript + "\r\n"+
								"		}                                                                       \r\n";
						}
					}
				}
			}

			// Each page's wrapper class comes from GetPageScript and is placed after the Parse
			// class closes.
			string scriptPage = "";
			for( int i = 0 ; i < this.fReport.Pages.Count ; i ++ )
			{
				scriptPage = scriptPage + this.GetPageScript( this.fReport.Pages[i] );
			}

			// Declares one field per page, typed by that page's wrapper class and using the same
			// trimmed name for both, e.g. public Page1 Page1 = null;.
			string pageDefine = "";
			for( int i = 0 ; i < this.fReport.Pages.Count ; i ++ )
			{
				pageDefine = pageDefine + 
					"		public "+this.fReport.Pages[i].Name.Trim()+" "+this.fReport.Pages[i].Name.Trim()+" = null;     \r\n";
			}
			// These lines land inside the generated Report setter after fReport is assigned, so
			// this.fReport.Pages[i] there reads the report just set. The index i ties each wrapper
			// to the same page position used here.
			string pageAssign = "";
			for( int i = 0 ; i < this.fReport.Pages.Count ; i ++ )
			{
				pageAssign = pageAssign + 
					"				"+this.fReport.Pages[i].Name.Trim()+" = new "+this.fReport.Pages[i].Name.Trim()+"(this.fReport.Pages["+i.ToString()+"]);     \r\n";
			}

			// Emits a GroupCondition property for each page that has a group header band; the
			// property returns the band's condition expression.
			string dataDefine = "";
			for( int i = 0 ; i < this.fReport.Pages.Count ; i ++ )
			{
				// Per page, only the single band that GetBand returns for the group header type is
				// considered.
				Band b = this.fReport.Pages[i].GetBand( typeof(talvaNex.Component.Bands.GroupHeaderBand) );
				if( b != null && b is talvaNex.Component.Bands.GroupHeaderBand )
				{
					this.keyWords.Add( new ErrKeyWord( "public object "+this.fReport.Pages[i].Name+"_"+b.Name+"_GroupCondition" , b , 3 ) );
					string cond = ((talvaNex.Component.Bands.GroupHeaderBand)b).GroupCondition.Trim();
					// An empty condition becomes the literal "" so the generated getter still
					// returns a value and compiles.
					if( cond == "" )
						cond = "\"\"";
					dataDefine = dataDefine + 
						"		public object "+this.fReport.Pages[i].Name+"_"+b.Name+"_GroupCondition   \r\n"+
						"		{                                                                                    \r\n"+
						"			get                                                                              \r\n"+
						"			{                                                                                \r\n"+
						"				return "+cond+";                                                           \r\n"+
						"			}                                                                                \r\n"+
						"		}                                                                                    \r\n";

				}
			}

			// The table wrapper classes are built here; the field and assignment loops below refer
			// to their class names.
			string dataSetScript = GetDataSetScript();

			string dataSetDefine = "";
			// Each table gets a field named and typed after its TableName, e.g. a table Orders
			// yields public Orders Orders = null;.
			for( int i = 0 ; i < this.fReport.DataSource.TableCount() ; i ++ )
			{
				dataSetDefine = dataSetDefine + 
					"		public "+this.fReport.DataSource.Table(i).TableName()+" "+this.fReport.DataSource.Table(i).TableName()+" = null;\r\n";
			}
			string dataSetAssign = "";
			for( int i = 0 ; i < this.fReport.DataSource.TableCount() ; i ++ )
			{
				// Each field is bound to the table at the same index inside the Report setter, in
				// the same way as the page fields.
				dataSetAssign = dataSetAssign +
					"				"+this.fReport.DataSource.Table(i).TableName()+" = new "+this.fReport.DataSource.Table(i).TableName()+"(this.fReport.DataSource.Table("+i.ToString()+"));\r\n";
			}

			// Each ExpressionLabel expression becomes an object-returning property whose getter
			// returns the expression exactly as written.
			string allControlScript = "";
			for( int iPage = 0 ; iPage < this.fReport.Pages.Count ; iPage ++ )
			{
				for( int iControl = 0 ; iControl < this.fReport.Pages[iPage].Controls.Count ; iControl ++ )
				{
					if( this.fReport.Pages[iPage].Controls[iControl] is talvaNex.Component.ExpressionLabel )
					{
						talvaNex.Component.ExpressionLabel label = (talvaNex.Component.ExpressionLabel)this.fReport.Pages[iPage].Controls[iControl];
						// Kind 3 marks an expression property; PrepareParse shifts the line of
						// errors in such a property back by two.
						this.keyWords.Add( new ErrKeyWord( "public object "+this.fReport.Pages[iPage].Name+"_"+label.Name+"_Expression" , label , 3 ) );
						// Trim drops surrounding whitespace, so an expression made only of spaces
						// also counts as empty.
						string cond = label.Expression.Trim();
						if( cond == "" )
							cond = "\"\"";
						allControlScript = allControlScript +
							"		public object "+this.fReport.Pages[iPage].Name+"_"+label.Name+"_Expression  \r\n"+
							"		{                                                                            \r\n"+
							"			get                                                                      \r\n"+
							"			{                                                                        \r\n"+
							"				return "+cond+";                                                   \r\n"+
							"			}                                                                        \r\n"+
							"		}                                                                            \r\n";
					}
				}
			}
			string richTextScript = "";
			for( int iPage = 0 ; iPage < this.fReport.Pages.Count ; iPage ++ )
			{
				for( int iControl = 0 ; iControl < this.fReport.Pages[iPage].Controls.Count ; iControl ++ )
				{
					// Rich text controls wrap the expression in an object array, so a
					// comma-separated expression such as a, b yields new object[]{a, b}.
					if( this.fReport.Pages[iPage].Controls[iControl] is talvaNex.Component.DBRithText )
					{
						talvaNex.Component.DBRithText label = (talvaNex.Component.DBRithText)this.fReport.Pages[iPage].Controls[iControl];
						this.keyWords.Add( new ErrKeyWord( "public object "+this.fReport.Pages[iPage].Name+"_"+label.Name+"_Expression" , label , 3 ) );
						string cond = label.Expression.Trim();
						if( cond == "" )
							cond = "\"\"";
						richTextScript = richTextScript +
							"		public object "+this.fReport.Pages[iPage].Name+"_"+label.Name+"_Expression  \r\n"+
							"		{                                                                            \r\n"+
							"			get                                                                      \r\n"+
							"			{                                                                        \r\n"+
							"				return new object[]{"+cond+"};                                     \r\n"+
							"			}                                                                        \r\n"+
							"		}                                                                            \r\n";
					}
				}
			}
			string ageScript = "";
			for( int iPage = 0 ; iPage < this.fReport.Pages.Count ; iPage ++ )
			{
				for( int iControl = 0 ; iControl < this.fReport.Pages[iPage].Controls.Count ; iControl ++ )
				{
					// Age controls use the same object array form as rich text controls.
					if( this.fReport.Pages[iPage].Controls[iControl] is talvaNex.Component.DBAge )
					{
						talvaNex.Component.DBAge label = (talvaNex.Component.DBAge)this.fReport.Pages[iPage].Controls[iControl];
						this.keyWords.Add( new ErrKeyWord( "public object "+this.fReport.Pages[iPage].Name+"_"+label.Name+"_Expression" , label , 3 ) );
						string cond = label.Expression.Trim();
						if( cond == "" )
							cond = "\"\"";
						ageScript = ageScript +
							"		public object "+this.fReport.Pages[iPage].Name+"_"+label.Name+"_Expression  \r\n"+
							"		{                                                                            \r\n"+
							"			get                                                                      \r\n"+
							"			{                                                                        \r\n"+
							"				return new object[]{"+cond+"};                                     \r\n"+
							"			}                                                                        \r\n"+
							"		}                                                                            \r\n";
					}
				}
			}
			string barCodeScript = "";
			for( int iPage = 0 ; iPage < this.fReport.Pages.Count ; iPage ++ )
			{
				for( int iControl = 0 ; iControl < this.fReport.Pages[iPage].Controls.Count ; iControl ++ )
				{
					// Bar code expressions are returned directly, like ExpressionLabel ones, and
					// are not wrapped in an array.
					if( this.fReport.Pages[iPage].Controls[iControl] is talvaNex.Component.BarCode )
					{
						talvaNex.Component.BarCode label = (talvaNex.Component.BarCode)this.fReport.Pages[iPage].Controls[iControl];
						this.keyWords.Add( new ErrKeyWord( "public object "+this.fReport.Pages[iPage].Name+"_"+label.Name+"_Expression" , label , 3 ) );
						string cond = label.Expression.Trim();
						if( cond == "" )
							cond = "\"\"";
						barCodeScript = barCodeScript +
							"		public object "+this.fReport.Pages[iPage].Name+"_"+label.Name+"_Expression  \r\n"+
							"		{                                                                            \r\n"+
							"			get                                                                      \r\n"+
							"			{                                                                        \r\n"+
							"				return "+cond+";                                                   \r\n"+
							"			}                                                                        \r\n"+
							"		}                                                                            \r\n";
					}
				}
			}

			// Each report variant becomes a public field of the Parse class, initialised from its
			// default value or from a fallback chosen by type.
			string globalVariant = "";
			foreach( Variant v in this.fReport.Variants )
			{
				// Fallback for any type not listed below, including every numeric type.
				string assign = " = 0;";
				// With no default, string gets "", DateTime gets the time the generated object is
				// constructed, object gets null and bool gets false.
				if( v.DefaultValue == "" )
				{
					if( v.Type == "string" )
						assign = " = \"\";";
					if( v.Type == "DateTime" )
						assign = " = System.DateTime.Now;";
					if( v.Type == "object" )
						assign = " = null;";
					if( v.Type == "bool" )
						assign = " = false;";
				}
				else
				{
					// A default is inserted as source text, e.g. type int with default 5 yields
					// public int Count= 5;. For string the text is wrapped in quotes, so Name with
					// default abc yields public string Name = "abc";.
					assign = "= "+v.DefaultValue+";";
					if( v.Type == "string" )
						assign = " = \""+v.DefaultValue+"\";";
				}
				// Each line reads public, the type, the name and then the initialiser, e.g. public
				// bool Done = false;.
				globalVariant = globalVariant + 
					"		public "+v.Type+" "+v.Name + assign +"            \r\n";
			}

			// The ToString text of each fUserComponentS entry is placed before the namespace,
			// ahead of all generated code.
			string userComponent = "";
			for( int i = 0 ; i < this.fReport.fUserComponentS.Count ; i ++ )
			{
				userComponent = userComponent + this.fReport.fUserComponentS[i].ToString() + "\r\n";
			}
			// The Parse class exposes PageCount and PageNumber as plain settable properties, plus
			// a Report property whose setter also creates the page and table wrappers. The page
			// and table classes come after the Parse class closes but stay inside the namespace.
			string result = userComponent+
				 "                                                            \r\n"+
				 "namespace talvaNexParse                                   \r\n"+
				 "{                                                           \r\n"+
				 "	public class Parse                                       \r\n"+
				 "	{                                                        \r\n"+
				 "		public Parse()                                       \r\n"+
				 "		{                                                    \r\n"+
				 "		}                                                    \r\n"+
				 "                                                            \r\n"+
				 "		public int fPageCount = 0;                           \r\n"+
				 "		public int PageCount                                 \r\n"+
				 "		{                                                    \r\n"+
				 "			get                                              \r\n"+
				 "			{                                                \r\n"+
				 "				return fPageCount;                           \r\n"+
				 "			}                                                \r\n"+
				 "			set                                              \r\n"+
				 "			{                                                \r\n"+
				 "				fPageCount = value;                          \r\n"+
				 "			}                                                \r\n"+
				 "		}                                                    \r\n"+
				 "                                                            \r\n"+
				 "		public int fPageNumber = 0;                          \r\n"+
				 "		public int PageNumber                                \r\n"+
				 "		{                                                    \r\n"+
				 "			get                                              \r\n"+
				 "			{                                                \r\n"+
				 "				return fPageNumber;                          \r\n"+
				 "			}                                                \r\n"+
				 "			set                                              \r\n"+
				 "			{                                                \r\n"+
				 "				fPageNumber = value;                         \r\n"+
				 "			}                                                \r\n"+
				 "		}                                                    \r\n"+
				 "                                                            \r\n"+
				 "		private Report fReport = null;                       \r\n"+
				 "		public Report Report                                 \r\n"+
				 "		{                                                    \r\n"+
				 "			get                                              \r\n"+
				 "			{                                                \r\n"+
				 "				return this.fReport;                         \r\n"+
				 "			}                                                \r\n"+
				 "			set                                              \r\n"+
				 "			{                                                \r\n"+
				 "				this.fReport = value;                        \r\n"+
				 pageAssign + "\r\n"+
				 dataSetAssign + "\r\n"+
				 "			}                                                \r\n"+
				 "		}                                                    \r\n"+
				 "                                                            \r\n"+
				 globalVariant	+ "\r\n"+
				 pageDefine + "\r\n"+
				 dataSetDefine + "\r\n"+
				 "                                                            \r\n"+
				 reportBeginPrint + "\r\n"+
				 reportEndPrint + "\r\n"+
				 pageBeginPrint + "\r\n"+
				 dataDefine + "\r\n"+
				 allControlScript+ "\r\n"+
				 richTextScript+ "\r\n"+
				 ageScript+ "\r\n"+
				 barCodeScript+ "\r\n"+
				 "	}                                                        \r\n"+
				 scriptPage+ "\r\n"+
				 dataSetScript + "\r\n"+
				 "}                                                           ";

			return result;
		}

		/// <summary>
		/// Builds the wrapper class for one page: a constructor taking the Page, a NewPrintPage
		/// pass-through, and one typed read-only property per ReportControl.
		/// </summary>
		private string GetPageScript( talvaNex.Page page )
		{
			string result = "";
			for( int i = 0 ; i < page.Controls.Count ; i ++ )
			{
				// The property reads fPage.Controls[i] using the index from this loop, so it only
				// points at the right control while the page's control order matches the order at
				// generation time.
				if( page.Controls[i] is ReportControl )
				{
					// Each property is named after the control and typed by its full runtime type
					// name, and its getter casts fPage.Controls[i] to that type.
					result = result + 
						"		public "+page.Controls[i].GetType().FullName+" "+page.Controls[i].Name+"\r\n"+
						"		{                                                                                                  \r\n"+
						"			get                                                                                            \r\n"+
						"			{                                                                                              \r\n"+
						"				return ("+page.Controls[i].GetType().FullName+")fPage.Controls["+i.ToString()+"];   \r\n"+
						"			}                                                                                              \r\n"+
						"		}                                                                                                  \r\n"+
						"		                                                                                                   \r\n";
				}
			}
			// The class name and its constructor use the trimmed page name, which matches the
			// field types declared in GetScript.
			string pageCol = 
				"	public class "+page.Name.Trim()+"                    \r\n"+
				"	{                                                        \r\n"+
				"		public "+page.Name.Trim()+"(Page page)           \r\n"+
				"		{                                                    \r\n"+
				"			this.fPage = page;                               \r\n"+
                "		}                                                    \r\n"+
                "		private Page fPage = null;                           \r\n"+
				"		                                                     \r\n"+
				"		public void NewPrintPage()                           \r\n"+
				"		{                                                    \r\n"+
				"			this.fPage.NewPrintPage();                       \r\n"+
				"		}                                                    \r\n"+
				"		                                                     \r\n"+
                "		                                                     \r\n"+
                "		                                                     \r\n"+
				result +
				"	}                                                        \r\n";
			return pageCol;
		}

		/// <summary>
		/// Builds one wrapper class per data table, named after the table. Navigation members
		/// (RowCount, Position, Top, Bottom, First, Last, Prior, Next, Goto) forward to the
		/// IDataTable, and each column gets a typed property.
		/// </summary>
		private string GetDataSetScript()
		{
			string result = "";
			for( int i = 0 ; i < this.fReport.DataSource.TableCount() ; i ++ )
			{
				string tempResult = "";
				for( int j = 0 ; j < this.fReport.DataSource.Table(i).Columns().Count() ; j ++ )
				{
					talvaNex.DataSource.IColumn c = this.fReport.DataSource.Table(i).Columns().Column(j);
					// The value returned for DBNull depends on the column type. Object returns the
					// DBNull itself, String an empty string, Boolean false, and the listed
					// integer, decimal, double and byte types 0. Byte arrays return an empty
					// array, and any other type returns its default. For example, a Decimal column
					// holding DBNull reads as 0 in scripts.
					string nullValue = c.DataType().FullName == "System.Object" ? "					return o;                   " : "					return default("+c.DataType().FullName+");                   ";
					if( c.DataType().FullName == "System.String" )
						nullValue = "					return \"\";                    ";
					if( c.DataType().FullName == "System.Boolean" )
						nullValue = "					return false;                   ";
					if( c.DataType().FullName == "System.Int16" || c.DataType().FullName == "System.Int32" || c.DataType().FullName == "System.Int64" ||
						c.DataType().FullName == "System.Decimal" || c.DataType().FullName == "System.Double" || c.DataType().FullName == "System.Byte")
						nullValue = "					return 0;                    ";
					if( c.DataType().FullName == "System.Byte[]" )
						nullValue = "					return new byte[]{};                    ";
					// Each column property calls Table.DataValue with the column name on every
					// access and casts any non-DBNull value to the column's type.
					tempResult = tempResult + 
						"		public "+c.DataType().FullName+" "+c.ColumnName()+"           \r\n"+
						"		{                                                                       \r\n"+
						"			get                                                                 \r\n"+
						"			{                                                                   \r\n"+
						"				object o = Table.DataValue(\""+c.ColumnName()+"\"); \r\n"+
						"				if(o is System.DBNull)                                          \r\n"+
						"				{                                                               \r\n"+
							nullValue+"\r\n"+
						"				}                                                               \r\n"+
						"				else                                                            \r\n"+
						"				{                                                               \r\n"+
						"					return ("+c.DataType().FullName+")o;                   \r\n"+
						"				}                                                               \r\n"+
						"			}                                                                   \r\n"+
						"		}                                                                       \r\n"+
						"	                                                                            \r\n";
				}
				// The constructor stores the IDataTable that the Report setter passes in from
				// DataSource.Table(i).
				result = result +
					"	public class "+this.fReport.DataSource.Table(i).TableName()+"                                            \r\n"+
					"	{                                                                                                            \r\n"+
					"		public "+this.fReport.DataSource.Table(i).TableName()+"(talvaNex.DataSource.IDataTable table)      \r\n"+
					"		{                                                                                                        \r\n"+
					"			Table = table;                                                                                       \r\n"+
					"		}                                                                                                        \r\n"+
					"		private talvaNex.DataSource.IDataTable Table;                                                          \r\n"+
					"							                                                                                     \r\n"+
					"		public int RowCount                                                                                      \r\n"+
					"		{                                                                                                        \r\n"+
					"			get                                                                                                  \r\n"+
					"			{                                                                                                    \r\n"+
					"				return Table.RowCount();                                                                         \r\n"+
					"			}	                                                                                                 \r\n"+
					"		}                                                                                                        \r\n"+
					"							                                                                                     \r\n"+
					"		public int Position                                                                                      \r\n"+
					"		{                                                                                                        \r\n"+
					"			get                                                                                                  \r\n"+
					"			{                                                                                                    \r\n"+
					"				return Table.Position();                                                                         \r\n"+
					"			}	                                                                                                 \r\n"+
					"		}                                                                                                        \r\n"+
					"							                                                                                     \r\n"+
					"		public bool Top                                                                                          \r\n"+
					"		{                                                                                                        \r\n"+
					"			get                                                                                                  \r\n"+
					"			{                                                                                                    \r\n"+
					"				return Table.Top();                                                                              \r\n"+
					"			}	                                                                                                 \r\n"+
					"		}                                                                                                        \r\n"+
					"							                                                                                     \r\n"+
					"		public bool Bottom                                                                                       \r\n"+
					"		{                                                                                                        \r\n"+
					"			get                                                                                                  \r\n"+
					"			{                                                                                                    \r\n"+
					"				return Table.Bottom();                                                                           \r\n"+
					"			}	                                                                                                 \r\n"+
					"		}                                                                                                        \r\n"+
					"							                                                                                     \r\n"+
					"		public void First()                                                                                      \r\n"+
					"		{                                                                                                        \r\n"+
					"				Table.First();                                                                                   \r\n"+
					"		}                                                                                                        \r\n"+
					"							                                                                                     \r\n"+
					"		public void Last()                                                                                       \r\n"+
					"		{                                                                                                        \r\n"+
					"				Table.Last();                                                                                    \r\n"+
					"		}                                                                                                        \r\n"+
					"							                                                                                     \r\n"+
					"		public void Prior()                                                                                      \r\n"+
					"		{                                                                                                        \r\n"+
					"				Table.Prior();                                                                                   \r\n"+
					"		}                                                                                                        \r\n"+
					"							                                                                                     \r\n"+
					"		public void Next()                                                                                       \r\n"+
					"		{                                                                                                        \r\n"+
					"				Table.Next();                                                                                    \r\n"+
					"		}                                                                                                        \r\n"+
					"							                                                                                     \r\n"+
					"		public void Goto(int index)                                                                              \r\n"+
					"		{                                                                                                        \r\n"+
					"				Table.Goto(index);                                                                               \r\n"+
					"		}                                                                                                        \r\n"+
					"							                                                                                     \r\n"+
					tempResult+ "\r\n"+
					"	}                                                                                                            \r\n";


			}
			return result;
		}

		/// <summary>
		/// Compiles the generated source against core framework assemblies, this assembly and each
		/// user component path. On success it creates the generated Parse, hands it the report, and
		/// reports through hasPageCount whether the scripts mention PageCount. Call, SetValue and
		/// GetValue have no effect until this has succeeded.
		/// </summary>
		public void PrepareParse( ref bool hasPageCount )
		{
			// Clearing up front means Errors only holds errors from this attempt.
			this.Errors.Clear();

			System.CodeDom.Compiler.ICodeCompiler compiler = new Microsoft.CSharp.CSharpCodeProvider().CreateCompiler();
			System.CodeDom.Compiler.CompilerParameters param = new System.CodeDom.Compiler.CompilerParameters();

			param.ReferencedAssemblies.Add("System.dll");
			param.ReferencedAssemblies.Add("System.Data.dll");
			param.ReferencedAssemblies.Add("System.Design.dll");
			param.ReferencedAssemblies.Add("System.Drawing.dll");
			param.ReferencedAssemblies.Add("System.Drawing.Design.dll");
			param.ReferencedAssemblies.Add("System.Xml.dll");
			param.ReferencedAssemblies.Add("System.Windows.Forms.dll");
			// Referencing this assembly lets the generated code use Report, Page and the data
			// source types.
			System.Reflection.Assembly assuserDll = System.Reflection.Assembly.GetAssembly( typeof(Parse) );
			param.ReferencedAssemblies.Add( assuserDll.Location );

			// Each fUserComponent entry is cast to string and added as an assembly path; this list
			// is separate from fUserComponentS, whose text GetScript prepends.
			for( int i = 0 ; i < this.fReport.fUserComponent.Count ; i ++ )
			{
				param.ReferencedAssemblies.Add( (string)this.fReport.fUserComponent[i] );
			}

			// GetScript also refills keyWords, which the error mapping below needs in order to
			// match this exact source.
			string script = this.GetScript();

			//Get PageCount
			int count = 0;
			// The fixed Parse skeleton already contains PageCount four times: in the fPageCount
			// field, the property name, its getter and its setter. More than four hits therefore
			// means some added code uses it.
			int num = 0;
			while( count >= 0 )
			{
				// Each search starts one past the previous hit, and the first starts at index 1;
				// the loop ends once IndexOf returns -1.
				count = script.IndexOf( "PageCount" , count + 1 );
				if( count >= 0 ) 
					num ++;
			}
			// hasPageCount is only ever set to true and never reset, so otherwise the caller's
			// initial value stands.
			if( num > 4 )
				hasPageCount = true;

			System.CodeDom.Compiler.CompilerResults results = compiler.CompileAssemblyFromSource( param , script );
			if( results.Errors.HasErrors )
			{

				// Every compiler error is added to Errors before the exception is thrown, so
				// callers can catch it and read Errors for the details.
				System.Text.StringBuilder sb = new System.Text.StringBuilder();
				sb.Append("Error Compiling Expression: ");
				foreach (System.CodeDom.Compiler.CompilerError error in results.Errors)
				{
					int errorLine = error.Line;
					// FindErr receives the script, the keyword list and the compiler's line, and
					// may update errorLine through the ref argument; a returned keyword links the
					// error to the report object that supplied the failing code.
					ErrKeyWord kw = this.errorNumber.FindErr( script , this.keyWords , error.Line , ref errorLine );
					if( kw != null )
					{
						// For kind 3 entries the line is moved back by two more before it is
						// stored.
						if( kw.Type == 3 )
							errorLine -= 2;

						this.Errors.Add( new ScriptErrorInfo( kw.Obj , error.ErrorText , errorLine , kw.Type , kw.Str ) );
					}
					else
					{
						// Errors outside any registered member keep the compiler's raw line, kind
						// 0, no object and an empty expression string.
						this.Errors.Add( new ScriptErrorInfo( null , error.ErrorText , error.Line , 0 , "" ) );
					}

					sb.AppendFormat("{0}\n", error.ErrorText);
				}
				// The message has this prefix followed by the StringBuilder's own prefix, then
				// each error text on its own line.
				throw new Exception("Error Compiling Expression: " + sb.ToString());
			}

			System.Reflection.Assembly assembly = results.CompiledAssembly;
			// The type name must match the namespace and class that GetScript writes.
			this._Compiled = assembly.CreateInstance( "talvaNexParse.Parse" );

			// Setting Report runs the generated setter, which builds every page and table wrapper;
			// scripts that use those wrappers need this before any Call.
			System.Reflection.PropertyInfo property = this._Compiled.GetType().GetProperty( "Report" );
			property.SetValue( this._Compiled , this.fReport , new object[]{} );
		}

		/// <summary>
		/// Invokes a public method of the compiled object by name, e.g. Call("Page1_BeginPrint");
		/// if nothing is compiled or the method is missing, nothing happens. Exceptions thrown by
		/// the script arrive wrapped in TargetInvocationException.
		/// </summary>
		public void Call( string method , params object[] o )
		{
			if( this._Compiled != null )
			{
				System.Reflection.MethodInfo methodInfo = this._Compiled.GetType().GetMethod( method );
				if( methodInfo != null )
				{
					methodInfo.Invoke( this._Compiled , o );
				}
			}
		}

		/// <summary>
		/// Writes a public property of the compiled object by name, such as PageNumber; it does
		/// nothing if nothing is compiled or the property does not exist.
		/// </summary>
		public void SetValue( string name , object o )
		{
			if( this._Compiled == null )
				return;

			System.Reflection.PropertyInfo property = this._Compiled.GetType().GetProperty( name );
			if( property != null )
			{
				property.SetValue( this._Compiled , o , new object[]{} );
			}
		}

		/// <summary>
		/// Reads a public property by name, e.g. an expression property such as
		/// Page1_Label1_Expression. It returns null both when nothing is compiled and when no such
		/// property exists, and callers cannot tell either case from a property that returns null.
		/// </summary>
		public object GetValue( string name )
		{
			if( this._Compiled == null )
				return null;

			System.Reflection.PropertyInfo property = this._Compiled.GetType().GetProperty( name );
			if( property != null )
			{
				return property.GetValue( this._Compiled , new object[]{} );
			}
			else
			{
				return null;
			}
		}
		 
	}

	/// <summary>
	/// Read-only record of one compile error: the report object whose code failed, the compiler
	/// message, the mapped line, the keyword kind and the generated signature.
	/// </summary>
	public class ScriptErrorInfo
	{
		private object fObject = null;
		private string fErrText = "";
		private int fLine = 0;
		private int fType = 0;
		private string fstrExp = "";
		public ScriptErrorInfo( object o , string errtext , int line , int type , string strExp )
		{
			this.fObject = o;
			this.fErrText = errtext;
			this.fLine = line;
			this.fType = type;
			this.fstrExp = strExp;
		}
		public object Object
		{
			get
			{
				return this.fObject;
			}
		}
		public string ErrText
		{
			get
			{
				return this.fErrText;
			}
		}
		public int Line
		{
			get
			{
				return this.fLine;
			}
		}
		public int Type
		{
			get
			{
				return this.fType;
			}
		}
		public string StrExp
		{
			get
			{
				return this.fstrExp;
			}
		}
	}

	/// <summary>
	/// Untyped error list backed by an ArrayList; the ICollection members forward to it, and
	/// enumeration yields entries in the order they were added.
	/// </summary>
	public class ScriptErrors : System.Collections.ICollection
	{
		private System.Collections.ArrayList al = new ArrayList();
		public ScriptErrors()
		{}

		public void Add( ScriptErrorInfo err )
		{
			this.al.Add( err );
		}

		/// <summary>
		/// Remove matches by reference, since ScriptErrorInfo does not override Equals.
		/// </summary>
		public void Remove( ScriptErrorInfo err )
		{
			this.al.Remove( err );
		}
		/// <summary>
		/// Like the ArrayList underneath, this throws ArgumentOutOfRangeException for an index
		/// outside 0 to Count - 1.
		/// </summary>
		public void RemoveAt( int index )
		{
			this.al.RemoveAt( index );
		}

		public void Clear()
		{
			this.al.Clear();
		}

		#region ICollection 成员

		public bool IsSynchronized
		{
			get
			{
				return this.al.IsSynchronized;
			}
		}

		public int Count
		{
			get
			{
				return this.al.Count;
			}
		}

		/// <summary>
		/// Copies the entries in insertion order into array, starting at index.
		/// </summary>
		public void CopyTo( Array array, int index )
		{
			this.al.CopyTo( array , index );
		}

		public object SyncRoot
		{
			get
			{
				return this.al.SyncRoot;
			}
		}

		#endregion

		#region IEnumerable 成员

		/// <summary>
		/// The enumerator belongs to the ArrayList, so changing the collection during a foreach
		/// invalidates it.
		/// </summary>
		public System.Collections.IEnumerator GetEnumerator()
		{
			return this.al.GetEnumerator();
		}

		#endregion
	}
}
