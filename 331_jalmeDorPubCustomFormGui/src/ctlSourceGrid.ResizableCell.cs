/*
 * Defines the data types behind the custom SourceGrid control and its rich-text cell, plus helpers
 * for restoring layout and building RTF. GridCancel, RowInfo, ColumnInfo and CellCancel record
 * undo steps, CellSpanCollection describes a merge, and EveryCell holds per-cell template data.
 * REsizableCell swaps in its own RichTextBox editor and view, adds a double-click controller and
 * offers a context menu for copy, paste, superscript and subscript, and inserting a signature, a
 * time, special characters or paragraph templates. Two pop-up flows span two calls: a menu handler
 * opens a form, then RXDSplchar or RXDInsertParagraph later reads the value left on it. The outer
 * class also sets row heights and column widths to the most frequent recorded value, and turns
 * text into RTF hex escapes from GB2312 bytes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using SourceGrid;
using System.Data;
using System.Drawing.Printing;
using SourceGrid.Cells.Views;
using SourceGrid.Cells.Editors;
using System.Text;
using jalmeDor.Emr.IWcf;
using jalmeDor.Base.Global.Info;
using System.Linq;


namespace jalmeDor.Pub.CustomForm.Gui
{
    public partial class ctlSourceGrid:SourceGrid.Grid,infPublicFuntion 
    {
        /// <summary>
        /// One undo step: Status picks how it is reverted, and the lists hold the row, column and
        /// cell snapshots that step needs.
        /// </summary>
        public class GridCancel
        {
            /// <summary>
            /// Holds one of the GridCancel.ActionDefine constants. Any other value matches no case
            /// listed there.
            /// </summary>
            public int Status;
            /// <summary>
            /// Row indexes with their heights at the time of the step. The indexes are grid row
            /// numbers, not positions in this list.
            /// </summary>
            public List<RowInfo> Rows = new List<RowInfo>();
            public List<ColumnInfo> Columns = new List<ColumnInfo>();
            /// <summary>
            /// Cells saved with their positions so a paste, merge or split can be put back.
            /// </summary>
            public List<CellCancel> CellCollection = new List<CellCancel>();
            /// <summary>
            /// Status 的取值(见 CancelGrid): 添加行的步骤撤销时删去所加的行, 粘贴(及合并、拆分)的步骤撤销时换回所存的单元格
            /// </summary>
            public static class ActionDefine
            {
                /// <summary>
                /// Values are spaced (1 and 5), so Status is compared against these constants and
                /// not treated as a count.
                /// </summary>
                public const int 添加 = 1;
                public const int 粘贴 = 5;
            }
        }

        /// <summary>
        /// A row height recorded for one row index. Several entries may share an index, and
        /// setCellWidthAndHeight picks the most frequent height.
        /// </summary>
        public class RowInfo
        {
            public int rowIndex;
            public int RowHeight;
        }
        /// <summary>
        /// A column width recorded for one column index, handled the same way as RowInfo by
        /// setCellWidthAndHeight.
        /// </summary>
        public class ColumnInfo
        {
            public int columnIndex;
            public int ColumnWidth;
        }

        /// <summary>
        /// Pairs a saved cell object with the position it is restored to.
        /// </summary>
        public class CellCancel
        {
            /// <summary>
            /// The cell instance itself, not a copy of its text, so later edits to this object show
            /// up when it is restored.
            /// </summary>
            public REsizableCell cell;
            /// <summary>
            /// Target position for the saved cell when the step is undone.
            /// </summary>
            public Position positon;
        }
        ///用来存储需要合并的cell
        ///单元格合并类
        public class CellSpanCollection
        {
            //position为用来保存起始单元格的列
            public Position position = new Position();//起始单元格的行和列
            /// <summary>
            /// Both spans start at 1, so a new CellSpanCollection describes a single unmerged cell
            /// until they are raised.
            /// </summary>
            public int RowSpan = 1;//行合并数
            public int ColumnSpan = 1;//列合并数

            /// <summary>
            /// Pixel size of the merged area. 0 means not yet set.
            /// </summary>
            public int width = 0;
            public int height = 0;
        }
        //用来存储模板中每个cell的位置，计算公式等
        public class EveryCell
        {
            //用来存储模板中每个cell的位置，
            public int rowIndex;
            /// <summary>
            /// Row and column locate the cell in the template grid. The string fields default to ""
            /// so callers can compare them without null checks.
            /// </summary>
            public int columnIndex;
            public string 控件类型 = "";
            public string 控件计算值 = "";
            public string 变量名 = "";
            public string 分组 = "";//给合并的cell计算时分组计算的依据
            public string 计算公式 = "";

        }
          #region RESIZABLE，单元格重写类，用于生命左上角有斜线的单元格

         public partial class REsizableCell : SourceGrid.Cells.RichTextBox
        {
            /// <summary>
            /// Set by the printing code when this cell's content overflows the page and must
            /// continue on the next one.
            /// </summary>
            public bool NeedToContinuePrint = false;//需要分页打印
            /// <summary>
            /// The grid passed to the constructor. 控件计算值 casts it to ctlSourceGrid, so that getter
            /// works only when the cell sits in a ctlSourceGrid.
            /// </summary>
            private GridVirtual grid;

            public string 分组 = "";//给合并的cell计算时分组计算的依据
          
            /// <summary>
            /// Read-only in effect, since the setter ignores its value. The getter turns the cell's
            /// RTF (stringForPaint) into plain text, caches it in the static rtfDictionary keyed by
            /// the RTF string, and returns "0" when the text is blank.
            /// </summary>
            public string 控件计算值
            {

                // The cache is static, so every cell with the same RTF shares one entry, and an
                // entry is never replaced once added.
                get {
                    // A cache hit skips the costly RTF parse through the grid's shared
                    // rtbForDisPlayText box.
                    if (!String.IsNullOrEmpty(stringForPaint))
                        if (rtfDictionary.ContainsKey(stringForPaint))
                            return rtfDictionary[stringForPaint];
                    (this.grid as ctlSourceGrid).rtbForDisPlayText.Rtf = stringForPaint;
                    // The shared display box is reused for every cell, so its Text must be read
                    // right after its Rtf is assigned.
                    string s = (this.grid as ctlSourceGrid).rtbForDisPlayText.Text;
                    // Example: RTF whose plain text is "   " trims to "", so "0" is cached and
                    // returned, which lets formulas treat blank cells as zero.
                    if (s.Trim() == "")
                    {
                        // The ContainsKey check stops Add from throwing when the same RTF is seen
                        // again.
                        if (!String.IsNullOrEmpty(stringForPaint))
                            if(!rtfDictionary.ContainsKey(stringForPaint))
                            rtfDictionary.Add(stringForPaint, "0");
                        // The value is a string, so callers still parse "0" or the text
                        // themselves.
                        return "0";
                    }

                    else
                    {
                        if (!String.IsNullOrEmpty(stringForPaint))
                            if(!rtfDictionary.ContainsKey(stringForPaint))
                                rtfDictionary.Add(stringForPaint, s);
                        return s;
                    }
                }
                set
                {
                }

            }

            /// <summary>
            /// These three strings default to "" so template code can compare them without null
            /// checks.
            /// </summary>
            public string 控件类型 = "";//控件类型
            public string 计算公式 = "";//计算公示
            public string 变量名 = "";//变量名
            public string m_strClsFormname;
            /// <summary>
            /// The same object as Editor, kept typed so the Disposed handler can be attached in the
            /// constructor.
            /// </summary>
            private SourceGrid.Cells.Editors.RichTextBox rtbEditor;
            private SourceGrid.Cells.Views.RichTextBox richTextBoxView;
            /// <summary>
            /// Public flag read by the rendering and merge code, which is outside this class.
            /// </summary>
            public bool DisplayForSpan = false;
            private bool IsSlashHeader = false;
            /// <summary>
            /// Flags for the slash header, back slash, sign info and autograph cells only store a
            /// value here. Drawing and signing code elsewhere reads them.
            /// </summary>
            public bool isSlashHeader
            {
                get { return IsSlashHeader; }
                set { IsSlashHeader = value; }
            }
            private bool isBackSlash = false;
            public bool IsBackSlash
            {
                get { return isBackSlash; }
                set { isBackSlash = value; }
            }
            private bool isSignForInfo = false;
            public bool IsSignForInfo
            {
                get { return isSignForInfo; }
                set { isSignForInfo = value; }
            }
            private bool isAutographCell = false;
            public bool IsAutographCell
            {
                get { return isAutographCell; }
                set { isAutographCell = value; }
            }
            /// <summary>
            /// Proxies View.Font, so it needs the View set in the constructor. Setting it changes
            /// the font of the whole view, not just a header.
            /// </summary>
            public Font HeadFont
            {
                get { return View.Font; }
                set { View.Font = value; }
            }
            /// <summary>
            /// Created at field setup, so HeadBrush is never null unless a caller assigns null.
            /// </summary>
            private SolidBrush headBrush = new SolidBrush(Color.Black);
            public SolidBrush HeadBrush
            {
                get { return headBrush; }
                set { headBrush = value; }
            }

            private string str1 = "";
             public string Str1
            {
                get { return str1; }
                set { str1 = value; }
            }
            private string str2 = "";
             public string Str2
             {
                 get { return str2; }
                 set { str2 = value; }
             }
            /// <summary>
            /// Defaults to ReadAndWrite, and the getter also maps CellType.空 to ReadAndWrite.
            /// </summary>
            private CellType cellType=   CellType.ReadAndWrite;

            /// <summary>
            /// The getter writes the mapped value back, so after one read a 空 value is stored as
            /// ReadAndWrite.
            /// </summary>
            public CellType CellsType
            {
                get {
                    if (cellType == CellType.空)
                        cellType = CellType.ReadAndWrite;
                     return cellType; }
                // The setter always stores the value, but changes the editor only for OnlyRead and
                // ReadAndWrite, and only when the grid is not in design mode, so in design mode
                // every cell stays editable whatever type is set.
                set {
                    cellType = value;
                    //只读
                    if (value == CellType.OnlyRead)
                    {
                        // Casts this.Grid to ctlSourceGrid, so the setter needs the cell to
                        // already be placed in such a grid.
                        if (!(this.Grid as ctlSourceGrid).IsDesignMode)
                        {
                            this.Editor.EditableMode = EditableMode.None;
                        }
                    }
                    //可编辑
                    if (value == CellType.ReadAndWrite)
                    {
                        if (!(this.Grid as ctlSourceGrid).IsDesignMode)
                        {
                            // Editing starts on a single click, F2 or a double click.
                            this.Editor.EditableMode = EditableMode.SingleClick |
                           EditableMode.F2Key | EditableMode.DoubleClick;
                        }
                    }
                }
            }
            private string str3 = "";
            public string Str3
            {
                get { return str3; }
                set { str3 = value; }
            }

            /// <summary>
            /// min and max start at 0 and Items starts empty. This class only stores them.
            /// </summary>
            public float min=0;
            public float max=0;
            public List<string> Items = new List<string>();
            /// <summary>
            /// Built from the cell's top-left position. Example: a cell starting at row 3, column 2
            /// is named "Cell_3_2". A cell with no grid gets "".
            /// </summary>
            public string Name
            {
                get
                {
                    if(this.Grid!=null)
                        return "Cell_" + this.Range.Start.Row.ToString() + "_" + this.Range.Start.Column.ToString();
                    else
                        return "";
                }
            }

          
            public DevAge.Windows.Forms.EffectType effect;

            /// <summary>
            /// Stays empty until m_mthInitOnContext fills it.
            /// </summary>
            private ContextMenu cmu = new ContextMenu();
            /// <summary>
            /// Proxies the context held by the double-click controller, so it reads whatever cell
            /// context that controller last stored.
            /// </summary>
            public SourceGrid.CellContext Cellcontext
            {
                get { return doublec.thisCellContext; }
                set { doublec.thisCellContext = value; }
            }
            /// <summary>
            /// Field initializers run before the constructor body, so doublec exists when the
            /// constructor adds it as a controller.
            /// </summary>
            private DoubleClickEditing doublec = new DoubleClickEditing();

            #region construt

            /// <summary>
            /// NeedMenu is accepted but not read in this constructor.
            /// </summary>
            public REsizableCell(DevAge.Windows.Forms.RichText xrichText, GridVirtual gridv, bool NeedMenu = true)
                : base(xrichText, gridv)
            {

                // Kept in a field because the 控件计算值 getter needs the owning grid later.
                grid = gridv;
                SourceGrid.Cells.Editors.RichTextBox editorx = new SourceGrid.Cells.Editors.RichTextBox(grid);

                // Replaces the editor the base class created, so the editor is built against the
                // grid passed in here.
                this.Editor = editorx;
                this.richTextBoxView = new SourceGrid.Cells.Views.RichTextBox(grid);
               
                ((SourceGrid.Cells.Views.ViewBase)this.richTextBoxView).BackColor = System.Drawing.Color.White;
                ((SourceGrid.Cells.Views.ViewBase)this.richTextBoxView).Padding = DevAge.Drawing.Padding.Empty;
                ((SourceGrid.Cells.Views.ViewBase)this.richTextBoxView).TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
                // Swaps in a white, unpadded, centered view. The View must be set before WordWrap
                // is changed below.
                this.View = this.richTextBoxView;
                // The stock RichTextBox controller is removed so that DoubleClickEditing, added
                // next, handles editing in its place and the two do not both react.
                this.RemoveController(this.Controller.FindController(typeof(SourceGrid.Cells.Controllers.RichTextBox)));
                ////再添加一个自定义控制器做二级编辑器
                this.AddController(this.doublec);
                // Set after the View swap, so it applies to the new view.
                this.View.WordWrap =true ;

                // Editor was set above to a SourceGrid RichTextBox editor, so this cast always
                // succeeds.
                rtbEditor = this.Editor as SourceGrid.Cells.Editors.RichTextBox;
                rtbEditor.Disposed += new EventHandler(rtbEditor_Disposed);
                
            }

            void rtbEditor_Disposed(object sender, EventArgs e)
            {
                
            }
            
            #endregion

            #region ResizableCell右键菜单方法
            /// <summary>
            /// Menu items built by m_mthInitOnContext. menuItem2 holds the superscript, subscript
            /// and normal entries, and menuItem3 holds the insert entries.
            /// </summary>
            private MenuItem m_intsertion;		
		    private MenuItem	menuItem2;
		    private MenuItem	menuItem3;
		    private MenuItem	m_mnuUP;
		    private MenuItem	m_mnuDown;
            /// <summary>
            /// 初始化菜单
            /// </summary>

            private void m_mthInitOnContext()
            {
                // Every item is created before the AddRange calls below, because AddRange needs
                // real instances.
                this.m_intsertion = new System.Windows.Forms.MenuItem();
                this.menuItem2 = new System.Windows.Forms.MenuItem();
                this.menuItem3 = new System.Windows.Forms.MenuItem();
                this.m_mnuUP = new System.Windows.Forms.MenuItem();
                this.m_mnuDown = new System.Windows.Forms.MenuItem();
                this.m_intsertion = new System.Windows.Forms.MenuItem();
                // The top-level menu: copy, paste, the two submenus, and the two
                // paragraph-template actions.
                cmu.MenuItems.AddRange(new MenuItem[] {
                    cmu.MenuItems.Add("复制",new EventHandler(RichTextCopy)),          
                    cmu.MenuItems.Add("粘贴",new EventHandler(RichTextPaste)),          
                    this.menuItem2,
                    this.menuItem3,            
                    cmu.MenuItems.Add("添加段落",new EventHandler(RichTextInsertParagraph)),
                    cmu.MenuItems.Add("将文字添加到段落模板",new EventHandler(RichTextAddParagraph))                
                });

                // Index values 0 to 2 fix the order of the superscript, subscript and normal
                // entries inside menuItem2.
                this.menuItem2.MenuItems.AddRange(new MenuItem[] {
                    this.m_mnuUP,
                    this.m_mnuDown,
                    this.m_intsertion
                    });
                this.menuItem2.Text = "上下标";
                //
                // m_mnuUP
                //
                this.m_mnuUP.Index = 0;
                this.m_mnuUP.Text = "上标";
                this.m_mnuUP.Click += new System.EventHandler(this.RichTextMarks);
                //
                // m_mnuDown
                //
                this.m_mnuDown.Index = 1;
                this.m_mnuDown.Text = "下标";
                this.m_mnuDown.Click += new System.EventHandler(this.RichTextSubscript);
                //
                // m_intsertion
                //
                this.m_intsertion.Index = 2;
                this.m_intsertion.Text = "正常";
                this.m_intsertion.Click += new System.EventHandler(this.RichTextRecover);
                //
                // menuItem3
                //
                this.menuItem3.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                    cmu.MenuItems.Add("插入签名",new EventHandler(RichTextSignature)),
                    cmu.MenuItems.Add("插入记录时间",new EventHandler(RichTextDataTime)),
                    cmu.MenuItems.Add("插入特殊字符",new EventHandler(RichTextSplchar))
                    });
                // Groups signature, record time and special character under one submenu.
                menuItem3.Text = "插入";
            }
            /// <summary>
            /// Copies only the plain selected text from the editor control. RTF formatting is not
            /// put on the clipboard.
            /// </summary>
            private void RichTextCopy(Object sender, System.EventArgs e)
            {
                String sTmp = (

                    (SourceGrid.Cells.Editors.RichTextBox)this.Editor).Control.SelectedText;
                // When nothing is selected the clipboard is left untouched.
                if (sTmp != "")
                {
                    Clipboard.Clear();
                    //向剪切板添加数据
                    Clipboard.SetDataObject(sTmp);
                }
            }
            /// <summary>
            /// Inserts plain clipboard text at the caret by rebuilding the editor's Text. Any
            /// selected text stays in place and is not replaced.
            /// </summary>
            private void RichTextPaste(Object sender, System.EventArgs e)
            {
                // Runs only when the clipboard has text data. Other formats are ignored.
                IDataObject idata = Clipboard.GetDataObject();
                if (idata.GetDataPresent(DataFormats.Text))
                {
                    string copytext = (string)idata.GetData(DataFormats.Text);                   
                    string cstr = ((Control)((SourceGrid.Cells.Editors.RichTextBox)this.Editor).Control).Text;
                    // The caret position is read before Text is reassigned, because the
                    // reassignment resets the selection.
                    int start = ((System.Windows.Forms.TextBoxBase)((SourceGrid.Cells.Editors.RichTextBox)this.Editor).Control).SelectionStart;
                    // Example: Text "ab", caret 1, clipboard "X" gives "aXb", and the caret is
                    // then set to 2, just past the inserted text.
                    cstr = cstr.Insert(start, copytext);
                    ((Control)(((SourceGrid.Cells.Editors.RichTextBox)this.Editor).Control)).Text = cstr;
                    ((System.Windows.Forms.TextBoxBase)((SourceGrid.Cells.Editors.RichTextBox)this.Editor).Control).SelectionStart = start + copytext.Length;
                    ((Control)((SourceGrid.Cells.Editors.RichTextBox)this.Editor).Control).Focus();
                }
            }
            /// <summary>
            /// Inserts the global employee's m_strLASTNAME_VCHR at the caret, in the same way as
            /// RichTextPaste.
            /// </summary>
            private void RichTextSignature(Object sender, System.EventArgs e)
            {
                // When that value is empty, nothing is inserted.
                if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalEmployee.m_strLASTNAME_VCHR != "")
                {
                    string signstr = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalEmployee.m_strLASTNAME_VCHR;
                    string cstr = ((Control)((SourceGrid.Cells.Editors.RichTextBox)this.Editor).Control).Text;
                    int start = ((System.Windows.Forms.TextBoxBase)((SourceGrid.Cells.Editors.RichTextBox)this.Editor).Control).SelectionStart;
                    // The caret is moved past the inserted text so typing continues after it.
                    cstr = cstr.Insert(start, signstr);
                    ((Control)(((SourceGrid.Cells.Editors.RichTextBox)this.Editor).Control)).Text = cstr;
                    ((System.Windows.Forms.TextBoxBase)((SourceGrid.Cells.Editors.RichTextBox)this.Editor).Control).SelectionStart = start + signstr.Length;
                    ((Control)((SourceGrid.Cells.Editors.RichTextBox)this.Editor).Control).Focus();
                }
            }
            /// <summary>
            /// Inserts the current time taken from m_dtmDateTimeNowFromDB, not the local clock, at
            /// the caret.
            /// </summary>
            internal void RichTextDataTime(Object sender, System.EventArgs e)
            {
                jalmeDor.Base.Global.Info.clsGetCurrentTime ctime = new jalmeDor.Base.Global.Info.clsGetCurrentTime();
                // Format "yyyy-MM-dd HH:mm" gives a 16-character stamp with minute precision and a
                // 24-hour clock.
                string signstr = ctime.m_dtmDateTimeNowFromDB().ToString("yyyy-MM-dd HH:mm");
                // A formatted DateTime is never empty, so in practice this check always passes.
                if (signstr != "")
                {
                    string cstr = ((Control)((SourceGrid.Cells.Editors.RichTextBox)this.Editor).Control).Text;
                    int start = ((System.Windows.Forms.TextBoxBase)((SourceGrid.Cells.Editors.RichTextBox)this.Editor).Control).SelectionStart;
                    cstr = cstr.Insert(start, signstr);
                    ((Control)(((SourceGrid.Cells.Editors.RichTextBox)this.Editor).Control)).Text = cstr;
                    ((System.Windows.Forms.TextBoxBase)((SourceGrid.Cells.Editors.RichTextBox)this.Editor).Control).SelectionStart = start + signstr.Length;
                    ((Control)((SourceGrid.Cells.Editors.RichTextBox)this.Editor).Control).Focus();
                }
            }
            /// <summary>
            /// 插入特殊字符
            /// </summary>
            /// <param name="sender"></param>
            /// <param name="e"></param>
            frmSpecialCharacter frmSpecialCharacter;
            /// <summary>
            /// Opens the special-character form without blocking (Show, not ShowDialog). RXDSplchar
            /// reads the chosen value from this field later.
            /// </summary>
            private void RichTextSplchar(Object sender, System.EventArgs e)
            {
               
                // The form gets this cell, so it can call back into it.
                frmSpecialCharacter = new frmSpecialCharacter(this);

                 frmSpecialCharacter.Show();
            }
            /// <summary>
            /// Needs RichTextSplchar to have created the form first. Otherwise the field is null.
            /// </summary>
            public void RXDSplchar()
            {

                // An empty choice leaves the cell and the form unchanged.
                if (frmSpecialCharacter.m_strSplChatrValue != "")
                {
                    ctlSourceGrid sgCtlGrid = (this.Grid as ctlSourceGrid);
                    System.Windows.Forms.RichTextBox ctb = new System.Windows.Forms.RichTextBox();
                    // Prefers the text held in the controller's cell context and falls back to the
                    // cell's own DisplayText. Either way the base is plain text, so earlier
                    // formatting is not carried over.
                    if (!String.IsNullOrEmpty(this.Cellcontext.DisplayText))
                        ctb.Text = this.Cellcontext.DisplayText + frmSpecialCharacter.m_strSplChatrValue;
                    else
                        ctb.Text = this.DisplayText + frmSpecialCharacter.m_strSplChatrValue;
                    // A temporary WinForms RichTextBox turns the combined plain text into RTF,
                    // which is the form the editor's Value accepts.
                    DevAge.Windows.Forms.RichText rtText = new DevAge.Windows.Forms.RichText(ctb.Rtf, false);
                    (this.Editor as SourceGrid.Cells.Editors.RichTextBox).Control.Value = rtText;
                    // The form is closed and disposed only after the value is written.
                    frmSpecialCharacter.Close();
                    frmSpecialCharacter.Dispose();

                }
            }
            /// <summary>
            /// Superscript: shrinks the selection to 4/5 of its size (10pt becomes 8pt) and raises
            /// it by 5. The caret then moves past the selection and the normal font and offset are
            /// set again, so new typing is not raised.
            /// </summary>
            private void RichTextMarks(Object sender, EventArgs e)
            {
                // Does nothing without a selection.
                if (((System.Windows.Forms.TextBoxBase)((SourceGrid.Cells.Editors.RichTextBox)this.Editor).Control).SelectedText != "")
                {
                    // Reads the font from the cell's selection, not from the editor control,
                    // before changing the control.
                    FontFamily MyFontFamily = this.SelectionFont.FontFamily;
                    float MyFontSize = this.SelectionFont.Size;
                    // The end of the selection. Example: start 4, length 3 puts the caret at 7.
                    int IndexMine = (((System.Windows.Forms.TextBoxBase)((SourceGrid.Cells.Editors.RichTextBox)(this.Editor)).Control).SelectionStart) + (((System.Windows.Forms.TextBoxBase)((SourceGrid.Cells.Editors.RichTextBox)(this.Editor)).Control).SelectionLength);
                    ((System.Windows.Forms.RichTextBox)((SourceGrid.Cells.Editors.RichTextBox)(this.Editor)).Control).SelectionFont = new Font(MyFontFamily, (MyFontSize * 4 / 5));
                    ((System.Windows.Forms.RichTextBox)((SourceGrid.Cells.Editors.RichTextBox)(this.Editor)).Control).SelectionCharOffset = 5;
                    // At or past the end of the text, the caret goes to the end. Otherwise the
                    // selection collapses to the end point.
                    if (IndexMine >= ((Control)((SourceGrid.Cells.Editors.RichTextBox)(this.Editor)).Control).Text.Length)
                    {
                        //光标
                        ((System.Windows.Forms.TextBoxBase)((SourceGrid.Cells.Editors.RichTextBox)(this.Editor)).Control).SelectionStart = ((Control)((SourceGrid.Cells.Editors.RichTextBox)(this.Editor)).Control).Text.Length;
                    }
                    else
                    {
                        ((System.Windows.Forms.TextBoxBase)((SourceGrid.Cells.Editors.RichTextBox)(this.Editor)).Control).SelectionLength = 0;
                        ((System.Windows.Forms.TextBoxBase)((SourceGrid.Cells.Editors.RichTextBox)(this.Editor)).Control).SelectionStart = IndexMine;
                    }
                    ((System.Windows.Forms.RichTextBox)((SourceGrid.Cells.Editors.RichTextBox)(this.Editor)).Control).SelectionFont = new Font(MyFontFamily, MyFontSize);
                    ((System.Windows.Forms.RichTextBox)((SourceGrid.Cells.Editors.RichTextBox)(this.Editor)).Control).SelectionCharOffset = 0;
                }
            }
            /// <summary>
            /// Subscript: same steps as RichTextMarks but with a character offset of -3, so the
            /// text drops below the baseline.
            /// </summary>
            private void RichTextSubscript(Object sender, EventArgs e)
            {
                if (((System.Windows.Forms.TextBoxBase)((SourceGrid.Cells.Editors.RichTextBox)this.Editor).Control).SelectedText != "")
                {
                    FontFamily MyFontFamily = this.SelectionFont.FontFamily;
                    float MyFontSize = this.SelectionFont.Size;
                    // The end of the selection is computed before the font change, while the
                    // selection is still intact.
                    int IndexMine = (((System.Windows.Forms.TextBoxBase)((SourceGrid.Cells.Editors.RichTextBox)(this.Editor)).Control).SelectionStart) + (((System.Windows.Forms.TextBoxBase)((SourceGrid.Cells.Editors.RichTextBox)(this.Editor)).Control).SelectionLength);
                    ((System.Windows.Forms.RichTextBox)((SourceGrid.Cells.Editors.RichTextBox)(this.Editor)).Control).SelectionFont = new Font(MyFontFamily, (MyFontSize * 4 / 5));
                    ((System.Windows.Forms.RichTextBox)((SourceGrid.Cells.Editors.RichTextBox)(this.Editor)).Control).SelectionCharOffset = -3;
                    // The caret handling matches RichTextMarks so the font reset after it applies
                    // at the caret, not to the changed text.
                    if (IndexMine >= ((Control)((SourceGrid.Cells.Editors.RichTextBox)(this.Editor)).Control).Text.Length)
                    {
                        //光标
                        ((System.Windows.Forms.TextBoxBase)((SourceGrid.Cells.Editors.RichTextBox)(this.Editor)).Control).SelectionStart = ((Control)((SourceGrid.Cells.Editors.RichTextBox)(this.Editor)).Control).Text.Length;
                    }
                    else
                    {
                        ((System.Windows.Forms.TextBoxBase)((SourceGrid.Cells.Editors.RichTextBox)(this.Editor)).Control).SelectionLength = 0;
                        ((System.Windows.Forms.TextBoxBase)((SourceGrid.Cells.Editors.RichTextBox)(this.Editor)).Control).SelectionStart = IndexMine;
                    }
                    ((System.Windows.Forms.RichTextBox)((SourceGrid.Cells.Editors.RichTextBox)(this.Editor)).Control).SelectionFont = new Font(MyFontFamily, MyFontSize);
                    ((System.Windows.Forms.RichTextBox)((SourceGrid.Cells.Editors.RichTextBox)(this.Editor)).Control).SelectionCharOffset = 0;
                }
            }
            /// <summary>
            /// Resets the current selection to the control's default font family and size and
            /// clears the character offset.
            /// </summary>
            private void RichTextRecover(Object sender, EventArgs e)
            {
                // Skipped when the editor holds no text.
                if (((Control)(((SourceGrid.Cells.Editors.RichTextBox)(this.Editor)).Control)).Text.Length != 0)
                {
                    // Takes the control's base Font, not the selection font, so a shrunken
                    // superscript goes back to full size.
                    FontFamily MyFontFamily = ((Control)((SourceGrid.Cells.Editors.RichTextBox)(this.Editor)).Control).Font.FontFamily;
                    float MyFontSize = ((Control)((SourceGrid.Cells.Editors.RichTextBox)(this.Editor)).Control).Font.Size;
                    ((System.Windows.Forms.RichTextBox)((SourceGrid.Cells.Editors.RichTextBox)(this.Editor)).Control).SelectionFont = new Font(MyFontFamily, MyFontSize);
                    ((System.Windows.Forms.RichTextBox)((SourceGrid.Cells.Editors.RichTextBox)(this.Editor)).Control).SelectionCharOffset = 0;
                }
            }
            /// <summary>
            /// Kept in a field because RXDInsertParagraph reads m_strCONTENT_VCHR from this form
            /// after it returns.
            /// </summary>
            frmSourceGridParagraphTemplateManage frmSourceGridParagraphTemplateManage;
            /// <summary>
            /// Opens the paragraph-template picker modally for the form named in m_strClsFormname.
            /// </summary>
            private void RichTextInsertParagraph(Object sender, EventArgs e)
            {
                // Needs a form name. Without one the user is told to select a patient first.
                if (m_strClsFormname != "" && m_strClsFormname != null)
                {
                    // The form gets this cell, so it can call RXDInsertParagraph.
                    this.frmSourceGridParagraphTemplateManage = new frmSourceGridParagraphTemplateManage(this, m_strClsFormname);
                    this.frmSourceGridParagraphTemplateManage.ShowDialog();
                }
                else
                {
                    MessageBox.Show("请选择病人");
                }
            }
            /// <summary>
            /// Appends the chosen template content to the cell, in the same way as RXDSplchar.
            /// Needs RichTextInsertParagraph to have created the form first.
            /// </summary>
            public void RXDInsertParagraph()
            {
                // Empty content leaves the cell and the form unchanged.
                if (this.frmSourceGridParagraphTemplateManage.m_strCONTENT_VCHR != "")
                {
                    ctlSourceGrid sgCtlGrid = (this.Grid as ctlSourceGrid);
                    System.Windows.Forms.RichTextBox ctb = new System.Windows.Forms.RichTextBox();
                    if (!String.IsNullOrEmpty(this.Cellcontext.DisplayText))
                        ctb.Text = this.Cellcontext.DisplayText + this.frmSourceGridParagraphTemplateManage.m_strCONTENT_VCHR;
                    else
                        ctb.Text = this.DisplayText + this.frmSourceGridParagraphTemplateManage.m_strCONTENT_VCHR;
                    DevAge.Windows.Forms.RichText rtText = new DevAge.Windows.Forms.RichText(ctb.Rtf, false);
                    (this.Editor as SourceGrid.Cells.Editors.RichTextBox).Control.Value = rtText;
                    this.frmSourceGridParagraphTemplateManage.Close();
                    this.frmSourceGridParagraphTemplateManage.Dispose();
                }
            }
            /// <summary>
            /// Saves the selected plain text as a new paragraph template under m_strClsFormname.
            /// </summary>
            public void RichTextAddParagraph(object sender, EventArgs e)
            {
                // The same form-name check as RichTextInsertParagraph.
                if (m_strClsFormname != "" && m_strClsFormname != null)
                {

                    // Only the plain selected text is passed on, so formatting is not saved.
                    string ss = ((System.Windows.Forms.TextBoxBase)((SourceGrid.Cells.Editors.RichTextBox)this.Editor).Control).SelectedText;
                    // An empty selection opens nothing.
                    if (ss != "")
                    {
                        frmAddSourceGridParagraphTemplateManage frmAddSourceGridParagraphTemplateManage = new frmAddSourceGridParagraphTemplateManage(m_strClsFormname, ss);
                        frmAddSourceGridParagraphTemplateManage.ShowDialog();
                    }
                }
                else
                {
                    MessageBox.Show("请选择病人");
                }
            }
           
            #endregion
            /// <summary>
            /// 将双击选中的内容放到一个二级编辑器的富文本框中进行实际编辑
            /// </summary>
            #region 双击二级编辑器
            public static Dictionary<String, String> rtfDictionary = new Dictionary<String, String>();
            private partial class DoubleClickEditing : SourceGrid.Cells.Controllers.RichTextBox
            {   
                //所维护的cell 和其数据；
                public forCalculateRichTextBoxConTextSize rtb;
                /// <summary>
                /// The cell, grid, pop-up form and its button, combo box and label used by the
                /// second-level editor, plus the selected value.
                /// </summary>
                REsizableCell vcell;
                ctlSourceGrid vgrid;
                Form form;
                System.Windows.Forms.Button btn;
                System.Windows.Forms.ComboBox cbo;
                System.Windows.Forms.Label lbl;
                string select;
                /// <summary>
                /// Copies the sender's RTF into rtb, so the measuring box always holds the same
                /// formatted content as the editing box.
                /// </summary>
                void Control_TextChanged(object sender, EventArgs e)
                {
                    (this.rtb as System.Windows.Forms.RichTextBox ).Rtf = (sender as System.Windows.Forms.RichTextBox).Rtf;//统一采用rtf编辑方式
                }
            
            }
            /// <summary>
            /// 将双击的cell其编辑拖放到一个sourceGridContextAuto 中，确定后将数据覆盖到原始的cell中去
            /// </summary>
            #endregion

        }
        #endregion

        /// <summary>
        /// 使用在打开界面回显直接写入grid
        /// 使用在打开界面时成功保存rtf
        /// </summary>
        public static CellsClipboard cellsClipborad = new CellsClipboard();

        /// <summary>
        /// 用来保存列上次的宽度
        /// </summary>
        private static Int32 lastWidth = 0;
        /// <summary>
        /// 用来保存行上次的高度
        /// </summary>
        private static Int32 lastHeight = 0;
        #region
        /// <summary>
        /// A single static RichText built from "", shared by every grid instance.
        /// </summary>
        private static DevAge.Windows.Forms.RichText richText = new DevAge.Windows.Forms.RichText("", false);
        #endregion

        /// <summary>
        /// Static, so all grids in the process share one list.
        /// </summary>
        public static List<string> NullContentRtf = new List<string>();
        /// <summary>
        /// Returns the control's Name, which callers use through the interface to identify it.
        /// </summary>
        public string GetName()
        {
            return this.Name;
        }
        /// <summary>
        /// 使用强制调用,设计模板时拉界面进行设置
        /// </summary>
        public void HandByPropertyChange()
        {
            // Raises the event only when there are subscribers. The event args are null, so
            // handlers must not read them.
            if (m_evtOnPropertyChange != null)
            {
                m_evtOnPropertyChange(this, null);
            }
        }

        /// <summary>
        /// Raised only through HandByPropertyChange in the code shown here.
        /// </summary>
        public event EventHandler m_evtOnPropertyChange;


        /// <summary>
        /// Maps straight onto the control's Text, so reading and writing it is the same as using
        /// Text.
        /// </summary>
        public string DataValue { get { return Text; } set { Text = value; } }
        /// <summary>
        /// A Chinese-named designer alias for Enabled.
        /// </summary>
        [Description("有效"), Category("标签参数")]
        public bool 有效 { get { return Enabled; } set { Enabled = value; } }
        /// <summary>
        /// Stores the name of a linked control as a plain string. Nothing here resolves it to a
        /// control.
        /// </summary>
        [Description("绑定控件名称"), Category("标签参数")]
        public string BandControl { get { return bandControl; } set { bandControl = value; } }
        [Description("签名类型")]
        [Category("标签参数")]
        [DefaultValue(SignType.所属员工部门所有员工)]
        public SignType 签名类型 { get { return SignIntType; } set { SignIntType = value; } }
        /// <summary>
        /// 按照每列行的字典信息进行 列宽和行高的设置 避免关闭编辑器的时候 单元格大小的还原
        /// </summary>
        /// <param name="forrowheight"></param>
        /// <param name="forcolumnwidth"></param>
        public void setCellWidthAndHeight(List<RowInfo> forrowheight, List<ColumnInfo> forcolumnwidth)
        {
            //行高字典
            Dictionary<int, List<RowInfo>> dicForRow = new Dictionary<int, List<RowInfo>>();
            // Groups the recorded row heights by row index. Several snapshots can give heights for
            // the same row.
            foreach (RowInfo rinfo in forrowheight)
            {
                if (!dicForRow.ContainsKey(rinfo.rowIndex))
                {
                    dicForRow.Add(rinfo.rowIndex, new List<RowInfo>() { rinfo });
                }
                else
                    dicForRow[rinfo.rowIndex].Add(rinfo);

            }
            // Only indexes from 0 to RowsCount-1 are applied, so entries for rows beyond the grid
            // are ignored.
            for (int i = 0; i < this.RowsCount; i++)
            {
                //数量最多的放一个列表里面
                List<int> forrowcount = new List<int>();
                // Zero heights are skipped, so a row whose entries are all 0, or that has none,
                // keeps its current height.
                if (dicForRow.ContainsKey(i))
                {
                    foreach (RowInfo rowinfo in dicForRow[i])
                    {
                        // A zero height counts as not recorded.
                        if (rowinfo.RowHeight != 0)
                            forrowcount.Add(rowinfo.RowHeight);

                    }
                }

                // Example: heights 20, 25 and 20 for row 3 set that row to 20.
                if (forrowcount.Count > 0)
                    Rows[i].Height = findMostCount(forrowcount);
            }
            //列宽度字典
            for (int i = 0; i < this.ColumnsCount; i++)
            {
                // Widths are not grouped first, so the whole list is scanned once for each column.
                List<int> forcolumncount = new List<int>();
                foreach (ColumnInfo cinfo in forcolumnwidth)
                {
                    // Skips zero widths and applies the most frequent one, as with rows. Columns
                    // with no nonzero width are left as they are.
                    if (cinfo.columnIndex == i)
                    {
                        //如果大小不为0 添加到数组中 为了最多的放到
                        if (cinfo.ColumnWidth != 0)
                            forcolumncount.Add(cinfo.ColumnWidth);
                    }

                }
                // Only reached with a non-empty list, which findMostCount needs.
                if (forcolumncount.Count > 0)
                    Columns[i].Width = findMostCount(forcolumncount);

            }

        }
        /// <summary>
        /// Returns the most frequent value. Callers pass only non-empty lists, because First throws
        /// on an empty one.
        /// </summary>
        private int findMostCount(List<int> Height)
        {
            // OrderByDescending is a stable sort, so on a tie the value that appeared first wins.
            // Example: [25, 20, 20, 25] gives 25.
            var groups = from n in Height.ToArray()
                         group n by n into g
                         orderby g.Count() descending
                         select g;
            // Every value in a group is the same, so taking the first element gives the value.
            var kk = groups.First();
            int hh = 0;
            foreach(int rr in kk){
                hh=rr;
                break;
            }
            return hh;
           
        }
        #region 处理换行
        /// <summary>
        /// 将普通的字符串用\'CD\'格式表示来替代非英语字符
        /// </summary>
        /// <param name="strs"></param>
        /// <returns></returns>
        public static string Str2RTF(string strs)
        {

            // Builds RTF text by copying characters up to code 126 as they are and turning each
            // higher character into \'hh escapes made from its GB2312 bytes.
            char chr;
            string strOne, strTwo, strThree;
            strOne = "";
            strTwo = "";
            strThree = "";
            int i;
            i = strs.Length;
            // An empty string returns "" right away.
            if (i == 0)
                return "";
            foreach (char chr2 in strs)
            {
                chr = chr2;
                strOne = chr.ToString();
                // Converts the character to its UTF-16 code for the ASCII range test.
                int ss = (int)chr;
                // Every character above code 126 is escaped, including non-Chinese ones.
                if (ss > 126)
                {
                    // Each byte gives two hex digits, so the result has 2 digits for one byte and
                    // 4 for two bytes.
                    strOne = CharTo16(chr);
                    // A 1-digit result cannot come from CharTo16, because X2 always pads. This
                    // case only adds a leading 0.
                    if (strOne.Length == 1)
                        strOne = "\\'0" + strOne;
                    else if (strOne.Length == 2)
                        strOne = "\\'" + strOne;
                    else
                    {
                        // Example: bytes 0xAB 0xCD give "abcd", which becomes \'ab\'cd.
                        strTwo = strOne.Substring(strOne.Length - 2, 2);
                        strOne = strOne.Substring(0, 2);
                        strOne = "\\'" + strOne + "\\'" + strTwo;
                    }
                }
                // Uses string concatenation, so the result is built one piece at a time.
                strThree = strThree + strOne;
            }
            return strThree;
        }
        /// <summary>
        /// 将字符进行gb2312格式转化
        /// </summary>
        /// <param name="ch"></param>
        /// <returns></returns>
        public static string CharTo16(char ch)
        {

            // Looks up the GB2312 code page by name for each character it converts.
            Encoding encoding = Encoding.GetEncoding("gb2312");
            // A character outside GB2312 is replaced by the encoder's fallback byte, not skipped.
            byte[] bytes = encoding.GetBytes(ch.ToString());
            string outStr = "";
            // Each byte is written as two uppercase hex digits.
            for (int i = 0; i < bytes.Length; i++)
            {
                // X2 pads to two digits. Example: 0x0A gives "0A".
                outStr += string.Format("{0:X2}", bytes[i]);
            }
            // Lowercased to match the \'hh escapes Str2RTF builds.
            return outStr.ToLower();
        }
        #endregion

    }
}
