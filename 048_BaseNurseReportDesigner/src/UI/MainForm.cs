namespace Base.Nurse.Report.Designer.UI {
	using System;
	using System.Windows.Forms;
	using System.ComponentModel;
	using System.Drawing;
	using System.Data;
    using System.Drawing.Text;
	using System.Collections;
	using CommandID = System.ComponentModel.Design.CommandID;
	using StandardCommands = System.ComponentModel.Design.StandardCommands;
	using IMenuCommandService = System.ComponentModel.Design.IMenuCommandService;
	using Base.Nurse.Report;
	using Designer.FormDesigner;
	using Designer.Toolbox;
	using Base.Nurse.Report.Designer.Library.Toolbar;
	using Base.Nurse.Report.Designer.Library.Menus;
    using Base.Nurse.Report.Designer.Library.Toolbox;

	/// <summary>
	/// Summary description for MainForm.
	/// </summary>
	class MainForm : Form {
		/// <summary>
		/// Plain container docked to the left that holds the toolbox tab above and the property tab
		/// below. tabControl_VisibleChanged hides it when both tabs are hidden, and
		/// leftControl_Resize keeps it at least 68 pixels wide.
		/// </summary>
		private Control leftControl = new Control();
        private StatusBar statusBar1;
		/// <summary>
		/// Owns the image lists created in InitializeComponent; Dispose releases it only on the
		/// disposing path.
		/// </summary>
		private IContainer components;
        /// <summary>
        /// One tab per report page. AddPage fills each with a jalmeDorTabPage, and most handlers
        /// cast SelectedTab to that type to reach the page's designer host, design panel and Page.
        /// </summary>
        private System.Windows.Forms.TabControl tabControl1;
		private Splitter splitter1;
		/// <summary>
		/// 左边Toolbox
		/// </summary>
		private Library.Toolbox.TabControl tab_Components;
		/// <summary>
		/// Lower part of the left column, holding proGrid. It is docked at the bottom with a height
		/// of 220 while the toolbox tab is shown, and switched to Fill by tabControl_VisibleChanged
		/// when it is alone.
		/// </summary>
		private Library.Toolbox.TabControl tab_Property;
        /// <summary>
        /// Bottom panel holding lv_ErrorList; hidden at start and shown by fCurReport_ParseError
        /// when a parse reports at least one error.
        /// </summary>
        private Library.Toolbox.TabControl tab_ErrorList;
		/// <summary>
		/// Shared by all tabs. SetComponentToolBar gives it the selected components of the active
		/// tab minus the page itself, or null when nothing but the page is selected.
		/// </summary>
		private PropertyGrid proGrid = new PropertyGrid();
		/// <summary>
		/// One DefaultToolboxItem per component kind the report offers, built once in the
		/// constructor. The same instances go into tb_Components and into the toolbox service of
		/// each designer host through SetToolBox.
		/// </summary>
		private System.Collections.ArrayList toolboxItems = new System.Collections.ArrayList();
        private ListView lv_ErrorList;
        /// <summary>
        /// Single toolbox control shared by all tabs. SetToolBox repoints its DesignerHost to the
        /// active tab's host, so items taken from it go to that page's designer.
        /// </summary>
        private ERToolbox tb_Components;
        private Splitter splitter2;
        private Splitter splitter3;
	
		#region Menu
		/// <summary>
		/// Menu bar, added to fToolbarControl as the first bar, ahead of the three toolbars.
		/// </summary>
		private Library.Menus.MainMenu fMainMenu = new Library.Menus.MainMenu();
		private ImageList imageList_File;
		private ImageList imageList_Border;
		/// <summary>
		/// One separator instance, added to the File, Edit and Tools menus wherever a divider is
		/// wanted.
		/// </summary>
		private MenuCommand mmc_Space = new MenuCommand("-");
		
		/// <summary>
		/// The menu fields stay null until the constructor creates them, so nothing may touch them
		/// before that code has run.
		/// </summary>
		private MenuCommand mc_File = null;
		private MenuCommand mmc_New = null;
		private MenuCommand mmc_Open = null;
		private MenuCommand mmc_Save = null;
		private MenuCommand mmc_SaveAs = null;
		private MenuCommand mmc_PageSetup = null;
		private MenuCommand mmc_Preview = null;
		private MenuCommand mmc_Print = null;
		private MenuCommand mmc_Exit = null;

		/// <summary>
		/// Undo through SelectAll carry a StandardCommands CommandID in Tag and all share
		/// mmc_Command_Click; AddPage and RemovePage change the report's page list directly.
		/// </summary>
		private MenuCommand mc_Edit = null;
		private MenuCommand mmc_Undo = null;
		private MenuCommand mmc_Redo = null;
		private MenuCommand mmc_Cut = null;
		private MenuCommand mmc_Copy = null;
		private MenuCommand mmc_Paste = null;
		private MenuCommand mmc_Delete = null;
		private MenuCommand mmc_SelectAll = null;
		private MenuCommand mmc_AddPage = null;
		private MenuCommand mmc_RemovePage = null;
		private MenuCommand mmc_Script = null;
        private MenuCommand mmc_Sql = null;

		/// <summary>
		/// The check marks of these items mirror the visibility of the toolbox, property and error
		/// panels, kept in step by tabControl_VisibleChanged and tab_ErrorList_VisibleChanged.
		/// </summary>
		private MenuCommand mc_View = null;
		private MenuCommand mmc_Toolbox = null;
		private MenuCommand mmc_Property = null;
        private MenuCommand mmc_Errorinfo = null;

        private MenuCommand mc_Tools = null;
		/// <summary>
		/// Grid submenu. The three size items are radio-style, and SetMenu and mmc_GridSize_Click
		/// uncheck all three before checking the one matching CurReport.GridSize.
		/// </summary>
		private MenuCommand mmc_Grid = null;
		private MenuCommand mmc_ShowGrid = null;
		private MenuCommand mmc_SnapToGrid = null;
		private MenuCommand mmc_GridSize = null;
		private MenuCommand mmc_GridSize4 = null;
		private MenuCommand mmc_GridSize8 = null;
		private MenuCommand mmc_GridSize16 = null;

		private MenuCommand mc_Help = null;
		private MenuCommand mmc_Context = null;
		private MenuCommand mmc_Index = null;
		private MenuCommand mmc_Search = null;
		private MenuCommand mmc_About = null;
		#endregion Menu

		#region Toolbar
		/// <summary>
		/// Holds the menu bar and the File, Border and Font toolbars; it becomes a child of the
		/// form in the constructor.
		/// </summary>
		private ToolbarControl fToolbarControl = new ToolbarControl();

		/// <summary>
		/// File toolbar. Its Undo through Delete buttons carry the same CommandIDs in Tag as the
		/// Edit menu items and share mmc_Command_Click with them.
		/// </summary>
		private Toolbar tb_File = new Toolbar();
		private ToolbarButton tbb_New = null;
		private ToolbarButton tbb_Open = null;
		private ToolbarButton tbb_SaveAs = null;
		private ToolbarButton tbb_FileSpace1 = null;
		private ToolbarButton tbb_Save = null;
		private ToolbarButton tbb_FileSpace2 = null;
		private ToolbarButton tbb_Print = null;
		private ToolbarButton tbb_Preview = null;
		private ToolbarButton tbb_FileSpace3 = null;
		private ToolbarButton tbb_Undo = null;
		private ToolbarButton tbb_Redo = null;
		private ToolbarButton tbb_FileSpace4 = null;
		private ToolbarButton tbb_Cut = null;
		private ToolbarButton tbb_Copy = null;
		private ToolbarButton tbb_Paste = null;
		private ToolbarButton tbb_Delete = null;

		/// <summary>
		/// Border toolbar acting on selected shapes; it also carries the border-width box and the
		/// print-parity toggle.
		/// </summary>
		private Toolbar tb_Border = new Toolbar();
		private ToolbarButton tbb_BorderLeft = null;
		private ToolbarButton tbb_BorderTop = null;
		private ToolbarButton tbb_BorderRight = null;
		private ToolbarButton tbb_BorderBottom = null;
		private ToolbarButton tbb_BorderSpace1 = null;
		private ToolbarButton tbb_BorderAll = null;
		private ToolbarButton tbb_BorderNone = null;
		private ToolbarButton tbb_BorderSpace2 = null;
		private ToolbarButton tbb_BorderBackColor = null;
		private ToolbarButton tbb_BorderColor = null;
		private ToolbarButton tbb_BorderSpace3 = null;
		private ToolbarButton tbb_BorderSize = null;
		/// <summary>
		/// Border-width box, limited to 1 to 10 by the constructor and hosted on tb_Border as a
		/// control button.
		/// </summary>
		private NumericUpDown nud_BorderSize = new NumericUpDown();

        private ToolbarButton tbb_PrintParityPage = null;
        private ToolbarButton tbb_PrintParityPageBorderSpace = null;

		/// <summary>
		/// Font toolbar: family and size combo boxes, then style, color and alignment buttons, most
		/// of them disabled until a text shape is selected.
		/// </summary>
		private Toolbar tb_Font = new Toolbar();
		private ToolbarButton tbb_FontFamily = null;
		private ToolbarButton tbb_FontSpace1 = null;
		private ToolbarButton tbb_FontSize = null;
		private ToolbarButton tbb_FontSpace2 = null;
		private ToolbarButton tbb_FontBold = null;
		private ToolbarButton tbb_FontItalic = null;
		private ToolbarButton tbb_FontUnderline = null;
		private ToolbarButton tbb_FontSpace3 = null;
		private ToolbarButton tbb_FontColor = null;
		private ToolbarButton tbb_FontSpace4 = null;
		private ToolbarButton tbb_FontLeft = null;
		private ToolbarButton tbb_FontCenter = null;
		private ToolbarButton tbb_FontRight = null;
		private ToolbarButton tbb_FontSpace5 = null;
		private ToolbarButton tbb_FontTop = null;
		private ToolbarButton tbb_FontMiddle = null;
		private ToolbarButton tbb_FontBottom = null;
		private ComboBox cbb_FontFamily = new ComboBox();
		private ComboBox cbb_FontSize = new ComboBox();
		#endregion Toolbar

        /// <summary>
        /// Report being edited. It is assigned only in the constructor and read through CurReport,
        /// so New and Open change this same object rather than replacing it.
        /// </summary>
        private Report fCurReport = null;
        private ImageList imageList_Help;
        /// <summary>
        /// Both status panels are owner-drawn by statusBar1_DrawItem. This one shows page-creation
        /// progress text; sbp_Name shows the report name.
        /// </summary>
        private StatusBarPanel sbp_Progress;
        private StatusBarPanel sbp_Name;
        private ImageList imageList_Edit;
        private ImageList imageList_Font;
        private ImageList imageList_Tools;
        /// <summary>
        /// Title bar drawn by the form itself, since FormBorderStyle is None. Its mouse handlers
        /// and those of pictureBox1 let the user drag the window, and the three picture boxes
        /// minimize, maximize and close it.
        /// </summary>
        private Panel pnlTitle;
        private PictureBox picMinSize;
        private PictureBox picMaxSize;
        private PictureBox picClose;
        private PictureBox pictureBox1;
        private Panel panel1;
        private Label label1;

        /// <summary>
        /// Builds the designer around the report passed in. InitializeComponent must come first,
        /// because statusBar1, panel1, pnlTitle, tabControl1 and the image lists used below are
        /// created there. Docking runs from the back of the z-order forward: Parent assignments
        /// append to the form's Controls and SendToBack moves a control to the end. Controls
        /// further back are docked first and take the outer edges, so the order of the Parent
        /// assignments and SendToBack calls below decides which panel sits outside which.
        /// </summary>
        public MainForm(Base.Nurse.Report.Report report) {
            InitializeComponent();
            this.MaximumSize = new Size(Screen.PrimaryScreen.WorkingArea.Width, Screen.PrimaryScreen.WorkingArea.Height);
            
            fCurReport = report;

            //错误信息面板
            splitter3 = new Splitter();
            // Added before tab_ErrorList, so the error tab lies further back and is docked first
            // at the bottom edge; the splitter is then docked directly above it and resizes it.
            splitter3.Parent = this;
            splitter3.Dock = DockStyle.Bottom;
            
            //ERROR
            tab_ErrorList = new Base.Nurse.Report.Designer.Library.Toolbox.TabControl(Language.GetString("String.ErrorInfo"));
            tab_ErrorList.Parent = this;
            tab_ErrorList.Height = 120;
            tab_ErrorList.Dock = DockStyle.Bottom;
            // The handler is attached before Visible is set, so it is in place to keep splitter3
            // and the View menu check in step with the panel.
            tab_ErrorList.VisibleChanged += new EventHandler(tab_ErrorList_VisibleChanged);
            tab_ErrorList.Visible = false;
            // Five detail columns, filled by fCurReport_ParseError in this order: object name,
            // error type, line, error text and detail text. Only one row can be selected, which
            // matches the double-click handler reading only the first selected item.
            lv_ErrorList = new ListView();
            lv_ErrorList.Parent = tab_ErrorList.ContainerControl;
            lv_ErrorList.BackColor = Color.FromArgb(246, 249, 248);
            lv_ErrorList.Dock = DockStyle.Fill;
            lv_ErrorList.View = View.Details;
            lv_ErrorList.FullRowSelect = true;
            lv_ErrorList.GridLines = true;
            lv_ErrorList.MultiSelect = false;
            lv_ErrorList.Columns.Add(Language.GetString("String.Name"), 100, HorizontalAlignment.Left);
            lv_ErrorList.Columns.Add(Language.GetString("String.Type"), 80, HorizontalAlignment.Left);
            lv_ErrorList.Columns.Add(Language.GetString("String.Line"), 40, HorizontalAlignment.Center);
            lv_ErrorList.Columns.Add(Language.GetString("String.ErrorInfo"), 400, HorizontalAlignment.Left);
            lv_ErrorList.Columns.Add(Language.GetString("String.DetailInfo"), 400, HorizontalAlignment.Left);
            // Double-clicking a row opens the script editor for errors of type 1 or 2; see
            // lv_ErrorList_DoubleClick.
            lv_ErrorList.DoubleClick += new EventHandler(lv_ErrorList_DoubleClick);

            //ToolBox
            leftControl.Dock = DockStyle.Left;
            // Starts 140 pixels wide; the Resize handler pushes any narrower width back up to 68.
            leftControl.Width = 140;
            leftControl.Resize += new EventHandler(leftControl_Resize);
            leftControl.Parent = this;

            // Created on the form, then moved into leftControl below, after tab_Components and
            // before tab_Property. Inside the column it ends up docked just above the property
            // tab, where it resizes that tab against the toolbox.
            splitter2 = new Splitter();
            splitter2.Parent = this;
            splitter2.Dock = DockStyle.Bottom;

            //component
            tab_Components = new Base.Nurse.Report.Designer.Library.Toolbox.TabControl(Language.GetString("String.Toolbox"));
            tab_Components.Parent = leftControl;
            tab_Components.Dock = DockStyle.Fill;
            tab_Components.Style = ToolbarControlStyle.cai;
            // Both left tabs share tabControl_VisibleChanged, which rearranges the column whenever
            // either one is hidden or shown.
            tab_Components.VisibleChanged += new EventHandler(tabControl_VisibleChanged);
            // Fills the toolbox tab. It gets a designer host later from SetToolBox, once a page
            // tab exists.
            tb_Components = new ERToolbox();
            tb_Components.Height = 200;
            tb_Components.Dock = DockStyle.Fill;
            tb_Components.Style = ToolbarControlStyle.cai;
            tb_Components.Parent = tab_Components.ContainerControl;

            splitter2.Parent = leftControl;
            //PropertyGrid
            tab_Property = new Base.Nurse.Report.Designer.Library.Toolbox.TabControl(Language.GetString("String.Property"));
            tab_Property.Parent = leftControl;
            tab_Property.Height = 220;
            tab_Property.Dock = DockStyle.Bottom;
            tab_Property.Style = ToolbarControlStyle.cai;
            tab_Property.VisibleChanged += new EventHandler(tabControl_VisibleChanged);
            proGrid.Dock = DockStyle.Fill;
            proGrid.Parent = tab_Property.ContainerControl;
            proGrid.ViewBackColor = Color.FromArgb(243, 243, 247);
            proGrid.HelpBackColor = Color.FromArgb(243, 243, 247);
            proGrid.CommandsVisibleIfAvailable = false;
            // Editing a property such as a font or border value in the grid refreshes the toolbars
            // through SetComponentToolBar.
            proGrid.PropertyValueChanged += new PropertyValueChangedEventHandler(proGrid_PropertyValueChanged);
            proGrid.BackColor = Color.FromArgb(236, 239, 244);
            proGrid.LineColor = Color.FromArgb(255,255,255);
            // panel1 and statusBar1 move to the back of the z-order, so they are docked ahead of
            // the panels added above and take the bottom edge first.
            panel1.SendToBack();
            statusBar1.SendToBack();
            // statusBar1_DrawItem paints both owner-drawn panels.
            statusBar1.DrawItem += new StatusBarDrawItemEventHandler(statusBar1_DrawItem);

            // Attached to the form before its bars exist; the menu bar and toolbars are added to
            // it further down.
            fToolbarControl.Parent = this;

            #region menu
            // Menu items are built from localized text, an image list and index, an optional
            // shortcut and a click handler. The File image indices match those of the File toolbar
            // buttons: 0 new, 1 open, 2 save as, 3 save, 4 preview, 5 print.
            mc_File = new MenuCommand(Language.GetString("Menu.File"));
            mmc_New = new MenuCommand(Language.GetString("Menu.New"), imageList_File, 0, Shortcut.CtrlN, new EventHandler(mmc_New_Click));
            mmc_Open = new MenuCommand(Language.GetString("Menu.Open"), imageList_File, 1, Shortcut.CtrlO, new EventHandler(mmc_Open_Click));
            mmc_Save = new MenuCommand(Language.GetString("Menu.Save"), imageList_File, 3, Shortcut.CtrlS, new EventHandler(mmc_Save_Click));
            mmc_SaveAs = new MenuCommand(Language.GetString("Menu.SaveAs"), imageList_File, 2, new EventHandler(mmc_SaveAs_Click));
            mmc_PageSetup = new MenuCommand(Language.GetString("Menu.PageSetup"), new EventHandler(mmc_PageSetup_Click));
            mmc_Preview = new MenuCommand(Language.GetString("Menu.Preview"), imageList_File, 4, new EventHandler(mmc_Preview_Click));
            mmc_Print = new MenuCommand(Language.GetString("Menu.Print"), imageList_File, 5, Shortcut.CtrlP, new EventHandler(mmc_Print_Click));
            mmc_Exit = new MenuCommand(Language.GetString("Menu.Exit"), new EventHandler(mmc_Exit_Click));
            // The File menu receives, in order: Save, Save As, a separator, Page Setup, Preview,
            // Print, another separator and Exit.
            fMainMenu.MainMenuItems.Add(mc_File);
            mc_File.MenuCommands.Add(mmc_Save);
            mc_File.MenuCommands.Add(mmc_SaveAs);
            mc_File.MenuCommands.Add(mmc_Space);
            mc_File.MenuCommands.Add(mmc_PageSetup);
            mc_File.MenuCommands.Add(mmc_Preview);
            mc_File.MenuCommands.Add(mmc_Print);
            mc_File.MenuCommands.Add(mmc_Space);
            mc_File.MenuCommands.Add(mmc_Exit);

            mc_Edit = new MenuCommand(Language.GetString("Menu.Edit"));
            // Each edit command stores its StandardCommands id in Tag. mmc_Command_Click reads
            // that id and passes it to the active tab's menu command service, so undo, clipboard
            // and selection work is carried out by the designer host.
            mmc_Undo = new MenuCommand(Language.GetString("Menu.Undo"), imageList_Edit, 4, new EventHandler(mmc_Command_Click));
            mmc_Undo.Tag = StandardCommands.Undo;
            mmc_Redo = new MenuCommand(Language.GetString("Menu.Redo"), imageList_Edit, 5, new EventHandler(mmc_Command_Click));
            mmc_Redo.Tag = StandardCommands.Redo;
            mmc_Cut = new MenuCommand(Language.GetString("Menu.Cut"), imageList_Edit, 0, new EventHandler(mmc_Command_Click));
            mmc_Cut.Tag = StandardCommands.Cut;
            // Cut, Copy, Paste and Delete start disabled; SetComponentToolBar enables them once
            // anything other than the page is selected.
            mmc_Cut.Enabled = false;
            mmc_Copy = new MenuCommand(Language.GetString("Menu.Copy"), imageList_Edit, 1, new EventHandler(mmc_Command_Click));
            mmc_Copy.Tag = StandardCommands.Copy;
            mmc_Copy.Enabled = false;
            mmc_Paste = new MenuCommand(Language.GetString("Menu.Paste"), imageList_Edit, 2, new EventHandler(mmc_Command_Click));
            mmc_Paste.Tag = StandardCommands.Paste;
            mmc_Paste.Enabled = false;
            mmc_Delete = new MenuCommand(Language.GetString("Menu.Delete"), imageList_Edit, 3, new EventHandler(mmc_Command_Click));
            mmc_Delete.Tag = StandardCommands.Delete;
            mmc_Delete.Enabled = false;
            mmc_SelectAll = new MenuCommand(Language.GetString("Menu.SelectAll"), imageList_Edit, 6, Shortcut.CtrlA, new EventHandler(mmc_Command_Click));
            mmc_SelectAll.Tag = StandardCommands.SelectAll;
            mmc_AddPage = new MenuCommand(Language.GetString("Menu.AddPage"), new EventHandler(mmc_AddPage_Click));
            mmc_RemovePage = new MenuCommand(Language.GetString("Menu.RemovePage"), new EventHandler(mmc_RemovePage_Click));
            // Disabled at start; tabControl1_SelectedIndexChanged enables it only while two or
            // more tabs exist.
            mmc_RemovePage.Enabled = false;
            fMainMenu.MainMenuItems.Add(mc_Edit);
            mc_Edit.MenuCommands.Add(mmc_Undo);
            mc_Edit.MenuCommands.Add(mmc_Redo);
            mc_Edit.MenuCommands.Add(mmc_Space);
            mc_Edit.MenuCommands.Add(mmc_Cut);
            mc_Edit.MenuCommands.Add(mmc_Copy);
            mc_Edit.MenuCommands.Add(mmc_Paste);
            mc_Edit.MenuCommands.Add(mmc_Delete);
            mc_Edit.MenuCommands.Add(mmc_SelectAll);
            mc_Edit.MenuCommands.Add(mmc_Space);
            mc_Edit.MenuCommands.Add(mmc_AddPage);
            mc_Edit.MenuCommands.Add(mmc_RemovePage);

            mc_View = new MenuCommand(Language.GetString("Menu.View"));
            // F11 and F12 toggle the two left panels. Both start checked because both panels start
            // visible, while the error-list item starts unchecked to match the hidden error panel.
            mmc_Toolbox = new MenuCommand(Language.GetString("String.Toolbox"), Shortcut.F11, new EventHandler(mmc_Toolbox_Click));
            mmc_Toolbox.Checked = true;
            mmc_Property = new MenuCommand(Language.GetString("String.Property"), Shortcut.F12, new EventHandler(mmc_Property_Click));
            mmc_Property.Checked = true;
            mmc_Errorinfo = new MenuCommand(Language.GetString("String.ErrorInfo"), new EventHandler(mmc_Errorinfo_Click));
            mmc_Errorinfo.Checked = false;
            fMainMenu.MainMenuItems.Add(mc_View);
            mc_View.MenuCommands.Add(mmc_Toolbox);
            mc_View.MenuCommands.Add(mmc_Property);
            mc_View.MenuCommands.Add(mmc_Errorinfo);

            mc_Tools = new MenuCommand(Language.GetString("Menu.Tools"));
            // The grid items start with the grid shown, snapping on and 4x4 checked. SetMenu at
            // the end of the constructor replaces these marks with the report's own settings.
            mmc_Grid = new MenuCommand(Language.GetString("Menu.Grid"));
            mmc_ShowGrid = new MenuCommand(Language.GetString("Menu.ShowGrid"), new EventHandler(mmc_ShowGrid_Click));
            mmc_ShowGrid.Checked = true;
            mmc_SnapToGrid = new MenuCommand(Language.GetString("Menu.SnapToGrid"), new EventHandler(mmc_SnapToGrid_Click));
            mmc_SnapToGrid.Checked = true;
            mmc_GridSize = new MenuCommand(Language.GetString("Menu.GridSize"));
            mmc_GridSize4 = new MenuCommand("4x4", new EventHandler(mmc_GridSize_Click));
            mmc_GridSize4.RadioCheck = true;
            mmc_GridSize4.Checked = true;
            mmc_GridSize8 = new MenuCommand("8x8", new EventHandler(mmc_GridSize_Click));
            mmc_GridSize8.RadioCheck = true;
            mmc_GridSize16 = new MenuCommand("16x16", new EventHandler(mmc_GridSize_Click));
            mmc_GridSize16.RadioCheck = true;
            // Both script entries use image 0 of the tools list; image 1 of that list goes to the
            // print-parity toggle.
            mmc_Script = new MenuCommand(Language.GetString("Menu.Script"), imageList_Tools, 0, new EventHandler(mmc_Script_Click));
            mmc_Sql = new MenuCommand("SqlScript", imageList_Tools, 0, new EventHandler(mmc_Sql_Click));
            fMainMenu.MainMenuItems.Add(mc_Tools);
            mc_Tools.MenuCommands.Add(mmc_Grid);
            mmc_Grid.MenuCommands.Add(mmc_ShowGrid);
            mmc_Grid.MenuCommands.Add(mmc_SnapToGrid);
            mmc_Grid.MenuCommands.Add(mmc_GridSize);
            mmc_GridSize.MenuCommands.Add(mmc_GridSize4);
            mmc_GridSize.MenuCommands.Add(mmc_GridSize8);
            mmc_GridSize.MenuCommands.Add(mmc_GridSize16);
            mc_Tools.MenuCommands.Add(mmc_Space);
            mc_Tools.MenuCommands.Add(mmc_Script);
            mc_Tools.MenuCommands.Add(mmc_Sql);

            mc_Help = new MenuCommand(Language.GetString("Menu.Help"));
            mmc_Context = new MenuCommand(Language.GetString("Menu.Context"), this.imageList_Help, 0);
            mmc_Index = new MenuCommand(Language.GetString("Menu.Index"));
            mmc_Search = new MenuCommand(Language.GetString("Menu.Search"));
            mmc_About = new MenuCommand(Language.GetString("Menu.About"), new EventHandler(mmc_About_Click));
            fMainMenu.MainMenuItems.Add(mc_Help);
            mc_Help.MenuCommands.Add(mmc_Context);
            mc_Help.MenuCommands.Add(mmc_Index);
            mc_Help.MenuCommands.Add(mmc_Search);

            // The menu bar becomes the first bar of the toolbar control, ahead of the File, Border
            // and Font toolbars added near the end of the constructor.
            fToolbarControl.Toolbars.Add(fMainMenu);
            #endregion menu

            #region tab_File
            // The toolbar buttons reuse the menu handlers and image indices, so a button and its
            // menu item do the same thing. The edit buttons carry the same CommandIDs in Tag for
            // mmc_Command_Click.
            tbb_New = new ToolbarButton(ToolbarButtonStyle.PushButton, Language.GetString("String.NewReport"), imageList_File, 0, new EventHandler(mmc_New_Click));
            tbb_Open = new ToolbarButton(ToolbarButtonStyle.PushButton, Language.GetString("String.Open"), imageList_File, 1, new EventHandler(mmc_Open_Click));
            tbb_SaveAs = new ToolbarButton(ToolbarButtonStyle.PushButton, Language.GetString("String.SaveToFile"), imageList_File, 2, new EventHandler(mmc_SaveAs_Click));
            tbb_FileSpace1 = new ToolbarButton(ToolbarButtonStyle.Separator, "");
            tbb_Save = new ToolbarButton(ToolbarButtonStyle.PushButton, Language.GetString("String.Save"), imageList_File, 3, new EventHandler(mmc_Save_Click));
            tbb_FileSpace2 = new ToolbarButton(ToolbarButtonStyle.Separator, "");
            tbb_Print = new ToolbarButton(ToolbarButtonStyle.PushButton, Language.GetString("String.Print"), imageList_File, 5, new EventHandler(mmc_Print_Click));
            tbb_Preview = new ToolbarButton(ToolbarButtonStyle.PushButton, Language.GetString("String.Preview"), imageList_File, 4, new EventHandler(mmc_Preview_Click));
            tbb_FileSpace3 = new ToolbarButton(ToolbarButtonStyle.Separator, "");
            tbb_Undo = new ToolbarButton(ToolbarButtonStyle.PushButton, Language.GetString("String.Undo"), imageList_Edit, 4, new EventHandler(mmc_Command_Click));
            tbb_Undo.Tag = StandardCommands.Undo;
            tbb_Redo = new ToolbarButton(ToolbarButtonStyle.PushButton, Language.GetString("String.Redo"), imageList_Edit, 5, new EventHandler(mmc_Command_Click));
            tbb_Redo.Tag = StandardCommands.Redo;
            tbb_FileSpace4 = new ToolbarButton(ToolbarButtonStyle.Separator, "");
            tbb_Cut = new ToolbarButton(ToolbarButtonStyle.PushButton, Language.GetString("String.Cut"), imageList_Edit, 0, new EventHandler(mmc_Command_Click));
            tbb_Cut.Tag = StandardCommands.Cut;
            tbb_Cut.Enabled = false;
            tbb_Copy = new ToolbarButton(ToolbarButtonStyle.PushButton, Language.GetString("String.Copy"), imageList_Edit, 1, new EventHandler(mmc_Command_Click));
            tbb_Copy.Tag = StandardCommands.Copy;
            tbb_Copy.Enabled = false;
            tbb_Paste = new ToolbarButton(ToolbarButtonStyle.PushButton, Language.GetString("String.Paste"), imageList_Edit, 2, new EventHandler(mmc_Command_Click));
            tbb_Paste.Tag = StandardCommands.Paste;
            tbb_Delete = new ToolbarButton(ToolbarButtonStyle.PushButton, Language.GetString("String.Delete"), imageList_Edit, 3, new EventHandler(mmc_Command_Click));
            tbb_Delete.Tag = StandardCommands.Delete;
            tbb_Delete.Enabled = false;
            // The File toolbar lists Open, Save As, Save, Print, Preview, Undo, Redo, Cut, Copy,
            // Paste and Delete, split into groups by the separator buttons.
            tb_File.Buttons.Add(tbb_Open);
            tb_File.Buttons.Add(tbb_SaveAs);
            tb_File.Buttons.Add(tbb_FileSpace1);
            tb_File.Buttons.Add(tbb_Save);
            tb_File.Buttons.Add(tbb_FileSpace2);
            tb_File.Buttons.Add(tbb_Print);
            tb_File.Buttons.Add(tbb_Preview);
            tb_File.Buttons.Add(tbb_FileSpace3);
            tb_File.Buttons.Add(tbb_Undo);
            tb_File.Buttons.Add(tbb_Redo);
            tb_File.Buttons.Add(tbb_FileSpace4);
            tb_File.Buttons.Add(tbb_Cut);
            tb_File.Buttons.Add(tbb_Copy);
            tb_File.Buttons.Add(tbb_Paste);
            tb_File.Buttons.Add(tbb_Delete);
            #endregion tab_File

            #region tab_Border
            // The side toggles use border images 2 to 5, All and None use 0 and 1, and the two
            // color buttons use 6 and 7. The four side toggles start disabled until a shape is
            // selected.
            tbb_BorderLeft = new ToolbarButton(ToolbarButtonStyle.ToggleButton, Language.GetString("String.LeftBorder"), imageList_Border, 2, new EventHandler(tbb_BorderLeft_Click));
            tbb_BorderTop = new ToolbarButton(ToolbarButtonStyle.ToggleButton, Language.GetString("String.TopBorder"), imageList_Border, 3, new EventHandler(tbb_BorderTop_Click));
            tbb_BorderRight = new ToolbarButton(ToolbarButtonStyle.ToggleButton, Language.GetString("String.RightBorder"), imageList_Border, 4, new EventHandler(tbb_BorderRight_Click));
            tbb_BorderBottom = new ToolbarButton(ToolbarButtonStyle.ToggleButton, Language.GetString("String.BottomBorder"), imageList_Border, 5, new EventHandler(tbb_BorderBottom_Click));
            tbb_BorderSpace1 = new ToolbarButton(ToolbarButtonStyle.Separator, "");
            tbb_BorderAll = new ToolbarButton(ToolbarButtonStyle.PushButton, Language.GetString("String.AllBorder"), imageList_Border, 0, new EventHandler(tbb_BorderAll_Click));
            tbb_BorderNone = new ToolbarButton(ToolbarButtonStyle.PushButton, Language.GetString("String.NoneBorder"), imageList_Border, 1, new EventHandler(tbb_BorderNone_Click));
            tbb_BorderLeft.Enabled = tbb_BorderTop.Enabled = tbb_BorderRight.Enabled = tbb_BorderBottom.Enabled = false;
            tbb_BorderSpace2 = new ToolbarButton(ToolbarButtonStyle.Separator, "");
            tbb_BorderBackColor = new ToolbarButton(ToolbarButtonStyle.PushButton, Language.GetString("String.BackColor"), imageList_Border, 6, new EventHandler(tbb_BorderBackColor_Click));
            tbb_BorderSpace3 = new ToolbarButton(ToolbarButtonStyle.Separator, "");
            tbb_BorderColor = new ToolbarButton(ToolbarButtonStyle.PushButton, Language.GetString("String.BorderColor"), imageList_Border, 7, new EventHandler(tbb_BorderColor_Click));
            // The width box accepts values from 1 to 10. Value is set before the ValueChanged
            // handler is attached, so this first assignment writes nothing to any shape.
            nud_BorderSize.Font = new Font(nud_BorderSize.Font.FontFamily.Name, 8);
            nud_BorderSize.Value = 1;
            nud_BorderSize.Minimum = 1;
            nud_BorderSize.Maximum = 10;
            nud_BorderSize.Width = 36;
            nud_BorderSize.BorderStyle = BorderStyle.None;
            nud_BorderSize.Height = 18;
            nud_BorderSize.ValueChanged += new EventHandler(nud_BorderSize_ValueChanged);
            // A Control-style toolbar button places the NumericUpDown itself on the toolbar.
            tbb_BorderSize = new ToolbarButton(ToolbarButtonStyle.Control, "", nud_BorderSize);
            #endregion tab_Border

            //隔行换印
            tbb_PrintParityPageBorderSpace = new ToolbarButton(ToolbarButtonStyle.Separator, "");
            // Toggle for the report's PrintParityPage flag, using tools image 1. It sits on the
            // border toolbar after its own separator, and every SetComponentToolBar call re-reads
            // its pushed state from the report.
            tbb_PrintParityPage = new ToolbarButton(ToolbarButtonStyle.ToggleButton, Language.GetString("String.PrintParityPage"), imageList_Tools, 1, new EventHandler(tbb_PrintParityPage_Click));

            tb_Border.Buttons.Add(tbb_BorderLeft);
            tb_Border.Buttons.Add(tbb_BorderTop);
            tb_Border.Buttons.Add(tbb_BorderRight);
            tb_Border.Buttons.Add(tbb_BorderBottom);
            tb_Border.Buttons.Add(tbb_BorderSpace1);
            tb_Border.Buttons.Add(tbb_BorderAll);
            tb_Border.Buttons.Add(tbb_BorderNone);
            tb_Border.Buttons.Add(tbb_BorderSpace2);
            tb_Border.Buttons.Add(tbb_BorderBackColor);
            tb_Border.Buttons.Add(tbb_BorderColor);
            tb_Border.Buttons.Add(tbb_BorderSpace3);
            tb_Border.Buttons.Add(tbb_BorderSize);

            tb_Border.Buttons.Add(tbb_PrintParityPageBorderSpace);
            tb_Border.Buttons.Add(tbb_PrintParityPage);

            #region tab_Font
            // Both combos are editable. Picking an item raises SelectedIndexChanged; typing and
            // pressing Enter goes through the KeyUp handlers.
            cbb_FontFamily.FlatStyle = FlatStyle.Flat;
            cbb_FontSize.FlatStyle = FlatStyle.Flat;
            cbb_FontFamily.Font = new Font(cbb_FontFamily.Font.FontFamily.Name, 8);
            cbb_FontFamily.Width = 180;
            // The family list holds the names of the fonts installed when the form is built; it is
            // filled once here and not refreshed.
            InstalledFontCollection col = new InstalledFontCollection();
            foreach (FontFamily f in col.Families) {
                cbb_FontFamily.Items.Add(f.Name);
            }
            
            cbb_FontFamily.SelectedIndexChanged += new EventHandler(cbb_FontFamily_SelectedIndexChanged);
            cbb_FontFamily.KeyUp += new KeyEventHandler(cbb_FontFamily_KeyUp);
            cbb_FontSize.Font = new Font(cbb_FontSize.Font.FontFamily.Name, 8);
            cbb_FontSize.Width = 50;
            // Nineteen preset sizes from 5 to 72 points. cbb_FontSize_KeyUp also accepts a typed
            // size that is not in this list, such as 13.
            cbb_FontSize.Items.AddRange(new string[]{"5","6","7","8","9","10","11","12","14","16","18","20","22","24","26",
                "28","36","48","72"});
            cbb_FontSize.SelectedIndexChanged += new EventHandler(cbb_FontSize_SelectedIndexChanged);
            cbb_FontSize.KeyUp += new KeyEventHandler(cbb_FontSize_KeyUp);
            tbb_FontFamily = new ToolbarButton(ToolbarButtonStyle.Control, "", cbb_FontFamily);
            // The two combos and the style and alignment toggles start disabled;
            // SetComponentToolBar enables them when the selection holds a text shape.
            cbb_FontFamily.Enabled = false;
            tbb_FontSpace1 = new ToolbarButton(ToolbarButtonStyle.Separator, "");
            tbb_FontSize = new ToolbarButton(ToolbarButtonStyle.Control, "", cbb_FontSize);
            cbb_FontSize.Enabled = false;
            tbb_FontSpace2 = new ToolbarButton(ToolbarButtonStyle.Separator, "");
            tbb_FontBold = new ToolbarButton(ToolbarButtonStyle.ToggleButton, Language.GetString("String.Bold"), imageList_Font, 0, new EventHandler(tbb_FontBold_Click));
            tbb_FontBold.Enabled = false;
            tbb_FontItalic = new ToolbarButton(ToolbarButtonStyle.ToggleButton, Language.GetString("String.Italic"), imageList_Font, 1, new EventHandler(tbb_FontItalic_Click));
            tbb_FontItalic.Enabled = false;
            tbb_FontUnderline = new ToolbarButton(ToolbarButtonStyle.ToggleButton, Language.GetString("String.Underline"), imageList_Font, 2, new EventHandler(tbb_FontUnderline_Click));
            tbb_FontUnderline.Enabled = false;
            tbb_FontSpace3 = new ToolbarButton(ToolbarButtonStyle.Separator, "");
            tbb_FontColor = new ToolbarButton(ToolbarButtonStyle.PushButton, Language.GetString("String.FontColor"), imageList_Font, 9, new EventHandler(tbb_FontColor_Click));
            tbb_FontSpace4 = new ToolbarButton(ToolbarButtonStyle.Separator, "");
            tbb_FontLeft = new ToolbarButton(ToolbarButtonStyle.ToggleButton, Language.GetString("String.AlignLeft"), imageList_Font, 3, new EventHandler(tbb_FontLeft_Click));
            tbb_FontLeft.Enabled = false;
            tbb_FontCenter = new ToolbarButton(ToolbarButtonStyle.ToggleButton, Language.GetString("String.AlignCenter"), imageList_Font, 4, new EventHandler(tbb_FontCenter_Click));
            tbb_FontCenter.Enabled = false;
            tbb_FontRight = new ToolbarButton(ToolbarButtonStyle.ToggleButton, Language.GetString("String.AlignRight"), imageList_Font, 5, new EventHandler(tbb_FontRight_Click));
            tbb_FontRight.Enabled = false;
            tbb_FontSpace5 = new ToolbarButton(ToolbarButtonStyle.Separator, "");
            tbb_FontTop = new ToolbarButton(ToolbarButtonStyle.ToggleButton, Language.GetString("String.AlignTop"), imageList_Font, 6, new EventHandler(tbb_FontTop_Click));
            tbb_FontTop.Enabled = false;
            tbb_FontMiddle = new ToolbarButton(ToolbarButtonStyle.ToggleButton, Language.GetString("String.AlignMiddle"), imageList_Font, 7, new EventHandler(tbb_FontMiddle_Click));
            tbb_FontMiddle.Enabled = false;
            tbb_FontBottom = new ToolbarButton(ToolbarButtonStyle.ToggleButton, Language.GetString("String.AlignBottom"), imageList_Font, 8, new EventHandler(tbb_FontBottom_Click));
            tbb_FontBottom.Enabled = false;
            tb_Font.Buttons.Add(tbb_FontFamily);
            tb_Font.Buttons.Add(tbb_FontSpace1);
            tb_Font.Buttons.Add(tbb_FontSize);
            tb_Font.Buttons.Add(tbb_FontSpace2);
            tb_Font.Buttons.Add(tbb_FontBold);
            tb_Font.Buttons.Add(tbb_FontItalic);
            tb_Font.Buttons.Add(tbb_FontUnderline);
            tb_Font.Buttons.Add(tbb_FontSpace3);
            tb_Font.Buttons.Add(tbb_FontColor);
            tb_Font.Buttons.Add(tbb_FontSpace4);
            tb_Font.Buttons.Add(tbb_FontLeft);
            tb_Font.Buttons.Add(tbb_FontCenter);
            tb_Font.Buttons.Add(tbb_FontRight);
            tb_Font.Buttons.Add(tbb_FontSpace5);
            tb_Font.Buttons.Add(tbb_FontTop);
            tb_Font.Buttons.Add(tbb_FontMiddle);
            tb_Font.Buttons.Add(tbb_FontBottom);
            #endregion tab_Font

            // The toolbars are added in the order File, Border, Font, after the menu bar.
            fToolbarControl.Toolbars.Add(tb_File);
            fToolbarControl.Toolbars.Add(tb_Border, true);
            fToolbarControl.Toolbars.Add(tb_Font);
            fToolbarControl.Style = ToolbarControlStyle.cai;

            // Component kinds come from the report by index, 0 to ComponentCount - 1, each wrapped
            // in a DefaultToolboxItem. The list is filled before any tab exists because AddPage,
            // through SetToolBox, copies it into each new designer host.
            for (int i = 0; i < fCurReport.ComponentCount; i++) {
                toolboxItems.Add(new DefaultToolboxItem(fCurReport.GetComponent(i)));
            }
            foreach(DefaultToolboxItem ti in toolboxItems) {
                tb_Components.AddItem(ti);
            }
            
            // One tab per existing page. AddPage selects every tab it adds, so after this loop the
            // last page stays selected until SelectedIndex is set to 0 below.
            for (int i = 0; i < fCurReport.Pages.Count; i++) {
                AddPage(fCurReport.Pages[i]);
            }

            // Report events are attached after the existing pages have their tabs. The add-page
            // and remove-page menu handlers change only CurReport.Pages; tabs are added and
            // removed by OnAddPage and OnRemovePage.
            fCurReport.AddPage += new PageEvent_Handler(OnAddPage);
            fCurReport.RemovePage += new PageEvent_Handler(OnRemovePage);
            fCurReport.OnCreatePage += new CreatePageEventHandler(fCurReport_OnCreatePage);
            fCurReport.BeforeCreatePage += new BeforeCreatePageEventHandler(fCurReport_BeforeCreatePage);
            fCurReport.AfterCreatePage += new AfterCreatePageEventHandler(fCurReport_AfterCreatePage);

            // Parse results reach the error list through fCurReport_ParseError.
            fCurReport.OnNameChanged += new EventHandler(fCurReport_OnNameChanged);
            fCurReport.ParseError += new ParseErrorEventHandler(fCurReport_ParseError);

            // Returns the view to the first page. When this changes the index,
            // tabControl1_SelectedIndexChanged refreshes the toolbox, the toolbars and the Remove
            // Page item.
            tabControl1.SelectedIndex = 0;
            // Brings the Grid menu's check marks into line with the report's grid settings.
            SetMenu();
            // Sent to the back last, so it is docked before every other control and spans the full
            // width at the top of the form.
            pnlTitle.SendToBack();
        }

		/// <summary>
		/// Copies the report's grid settings into the Grid menu's check marks. All three size items
		/// are unchecked first, so at most one ends checked; a GridSize other than 4, 8 or 16
		/// leaves none checked. Only the menu changes here; SetDesignerOption carries the same
		/// values into each tab.
		/// </summary>
		private void SetMenu() {
			mmc_ShowGrid.Checked = CurReport.ShowGrid;
			mmc_SnapToGrid.Checked = CurReport.SnapGrid;
			mmc_GridSize4.Checked = false;
			mmc_GridSize8.Checked = false;
			mmc_GridSize16.Checked = false;

			switch (CurReport.GridSize) {
				case 4:
					mmc_GridSize4.Checked = true;
					break;
				case 8:
					mmc_GridSize8.Checked = true;
					break;
				case 16:
					mmc_GridSize16.Checked = true;
					break;
			}
		}

		/// <summary>
		/// Owner-draws one status panel: a light fill, the panel text in an 8.25-point font moved 3
		/// pixels down, and a one-pixel outline. DrawRectangle covers width plus one pixels, so
		/// width and height are cut by one first. A panel 160 pixels wide at X 0 gets an outline
		/// from 0 to 159.
		/// </summary>
		private void statusBar1_DrawItem(object sender, StatusBarDrawItemEventArgs e) {
            Rectangle r = new Rectangle(e.Bounds.X, e.Bounds.Y, e.Bounds.Width, e.Bounds.Height);
            StatusBar sb = (StatusBar)sender;
            Font ft = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point);
            System.Drawing.StringFormat myformat = new StringFormat();
            myformat.Alignment = StringAlignment.Near;

            //Fill background
            e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(246, 249, 248)), r);

            r.Y += 3;
            e.Graphics.DrawString(e.Panel.Text, ft, new SolidBrush(Color.Black), r, myformat);

            r.Y -= 3;
            r.Height--;
            r.Width--;
            e.Graphics.DrawRectangle(new Pen(new SolidBrush(Color.FromArgb(205, 219, 229))), r);
            r.Height++;
            r.Width++;

            e.DrawFocusRectangle();
        }

		/// <summary>
		/// Releases the image lists on the disposing path and, on both paths, detaches the report
		/// handlers attached in the constructor. The report comes from the caller, and its event
		/// lists keep this form reachable until then. A new delegate over the same target and
		/// method compares equal, so each -= removes the one added earlier.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if (components != null) {
					components.Dispose();
				}
			}
            fCurReport.AddPage -= new PageEvent_Handler(OnAddPage);
            fCurReport.RemovePage -= new PageEvent_Handler(OnRemovePage);
            fCurReport.OnCreatePage -= new CreatePageEventHandler(fCurReport_OnCreatePage);
            fCurReport.BeforeCreatePage -= new BeforeCreatePageEventHandler(fCurReport_BeforeCreatePage);
            fCurReport.AfterCreatePage -= new AfterCreatePageEventHandler(fCurReport_AfterCreatePage);
            fCurReport.OnNameChanged -= new EventHandler(fCurReport_OnNameChanged);

			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Sets up the form's fixed controls: the status bar with two owner-drawn panels, image
		/// lists loaded from resources, the page tab control with owner-drawn tabs at the bottom,
		/// the title panel, and the form itself, borderless and maximized. The constructor relies
		/// on these fields existing, so it calls this first.
		/// </summary>
		private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.statusBar1 = new System.Windows.Forms.StatusBar();
            this.sbp_Name = new System.Windows.Forms.StatusBarPanel();
            this.sbp_Progress = new System.Windows.Forms.StatusBarPanel();
            this.imageList_File = new System.Windows.Forms.ImageList(this.components);
            this.imageList_Border = new System.Windows.Forms.ImageList(this.components);
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.imageList_Help = new System.Windows.Forms.ImageList(this.components);
            this.imageList_Edit = new System.Windows.Forms.ImageList(this.components);
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.imageList_Font = new System.Windows.Forms.ImageList(this.components);
            this.imageList_Tools = new System.Windows.Forms.ImageList(this.components);
            this.pnlTitle = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.picMinSize = new System.Windows.Forms.PictureBox();
            this.picMaxSize = new System.Windows.Forms.PictureBox();
            this.picClose = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.sbp_Name)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbp_Progress)).BeginInit();
            this.pnlTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMinSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMaxSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).BeginInit();
            this.SuspendLayout();
            // 
            // statusBar1
            // 
            this.statusBar1.Location = new System.Drawing.Point(0, 368);
            this.statusBar1.Name = "statusBar1";
            this.statusBar1.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
            this.sbp_Name,
            this.sbp_Progress});
            this.statusBar1.ShowPanels = true;
            this.statusBar1.Size = new System.Drawing.Size(656, 22);
            this.statusBar1.TabIndex = 0;
            this.statusBar1.Visible = false;
            // 
            // sbp_Name
            // 
            this.sbp_Name.BorderStyle = System.Windows.Forms.StatusBarPanelBorderStyle.None;
            this.sbp_Name.Name = "sbp_Name";
            this.sbp_Name.Style = System.Windows.Forms.StatusBarPanelStyle.OwnerDraw;
            this.sbp_Name.Width = 160;
            // 
            // sbp_Progress
            // 
            this.sbp_Progress.BorderStyle = System.Windows.Forms.StatusBarPanelBorderStyle.None;
            this.sbp_Progress.Name = "sbp_Progress";
            this.sbp_Progress.Style = System.Windows.Forms.StatusBarPanelStyle.OwnerDraw;
            this.sbp_Progress.Width = 120;
            // 
            // imageList_File
            // 
            this.imageList_File.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList_File.ImageStream")));
            this.imageList_File.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.imageList_File.Images.SetKeyName(0, "");
            this.imageList_File.Images.SetKeyName(1, "");
            this.imageList_File.Images.SetKeyName(2, "");
            this.imageList_File.Images.SetKeyName(3, "");
            this.imageList_File.Images.SetKeyName(4, "");
            this.imageList_File.Images.SetKeyName(5, "");
            // 
            // imageList_Border
            // 
            this.imageList_Border.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList_Border.ImageStream")));
            this.imageList_Border.TransparentColor = System.Drawing.Color.White;
            this.imageList_Border.Images.SetKeyName(0, "");
            this.imageList_Border.Images.SetKeyName(1, "");
            this.imageList_Border.Images.SetKeyName(2, "");
            this.imageList_Border.Images.SetKeyName(3, "");
            this.imageList_Border.Images.SetKeyName(4, "");
            this.imageList_Border.Images.SetKeyName(5, "");
            this.imageList_Border.Images.SetKeyName(6, "");
            this.imageList_Border.Images.SetKeyName(7, "");
            // 
            // tabControl1
            // 
            this.tabControl1.Alignment = System.Windows.Forms.TabAlignment.Bottom;
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tabControl1.HotTrack = true;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(656, 368);
            this.tabControl1.TabIndex = 11;
            this.tabControl1.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.tabControl1_DrawItem);
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // imageList_Help
            // 
            this.imageList_Help.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList_Help.ImageStream")));
            this.imageList_Help.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.imageList_Help.Images.SetKeyName(0, "");
            // 
            // imageList_Edit
            // 
            this.imageList_Edit.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList_Edit.ImageStream")));
            this.imageList_Edit.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.imageList_Edit.Images.SetKeyName(0, "");
            this.imageList_Edit.Images.SetKeyName(1, "");
            this.imageList_Edit.Images.SetKeyName(2, "");
            this.imageList_Edit.Images.SetKeyName(3, "");
            this.imageList_Edit.Images.SetKeyName(4, "");
            this.imageList_Edit.Images.SetKeyName(5, "");
            this.imageList_Edit.Images.SetKeyName(6, "");
            // 
            // splitter1
            // 
            this.splitter1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(239)))), ((int)(((byte)(244)))));
            this.splitter1.Location = new System.Drawing.Point(0, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 368);
            this.splitter1.TabIndex = 12;
            this.splitter1.TabStop = false;
            // 
            // imageList_Font
            // 
            this.imageList_Font.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList_Font.ImageStream")));
            this.imageList_Font.TransparentColor = System.Drawing.Color.White;
            this.imageList_Font.Images.SetKeyName(0, "");
            this.imageList_Font.Images.SetKeyName(1, "");
            this.imageList_Font.Images.SetKeyName(2, "");
            this.imageList_Font.Images.SetKeyName(3, "");
            this.imageList_Font.Images.SetKeyName(4, "");
            this.imageList_Font.Images.SetKeyName(5, "");
            this.imageList_Font.Images.SetKeyName(6, "");
            this.imageList_Font.Images.SetKeyName(7, "");
            this.imageList_Font.Images.SetKeyName(8, "");
            this.imageList_Font.Images.SetKeyName(9, "");
            // 
            // imageList_Tools
            // 
            this.imageList_Tools.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList_Tools.ImageStream")));
            this.imageList_Tools.TransparentColor = System.Drawing.Color.White;
            this.imageList_Tools.Images.SetKeyName(0, "");
            this.imageList_Tools.Images.SetKeyName(1, "双面打印.bmp");
            // 
            // pnlTitle
            // 
            this.pnlTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(62)))), ((int)(((byte)(77)))), ((int)(((byte)(96)))));
            this.pnlTitle.Controls.Add(this.label1);
            this.pnlTitle.Controls.Add(this.pictureBox1);
            this.pnlTitle.Controls.Add(this.picMinSize);
            this.pnlTitle.Controls.Add(this.picMaxSize);
            this.pnlTitle.Controls.Add(this.picClose);
            this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTitle.Location = new System.Drawing.Point(3, 0);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new System.Drawing.Size(653, 75);
            this.pnlTitle.TabIndex = 0;
            this.pnlTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlTitle_MouseDown);
            this.pnlTitle.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pnlTitle_MouseMove);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 21.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.label1.Location = new System.Drawing.Point(84, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(187, 38);
            this.label1.TabIndex = 4;
            this.label1.Text = "Jalmedor Report";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::Base.Nurse.Report.Designer.Properties.Resources.NewLogo;
            this.pictureBox1.Location = new System.Drawing.Point(-3, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(81, 75);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 3;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseDown);
            this.pictureBox1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseMove);
            // 
            // picMinSize
            // 
            this.picMinSize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picMinSize.BackColor = System.Drawing.Color.Transparent;
            this.picMinSize.Image = global::Base.Nurse.Report.Designer.Properties.Resources.bimin;
            this.picMinSize.Location = new System.Drawing.Point(563, 35);
            this.picMinSize.Name = "picMinSize";
            this.picMinSize.Size = new System.Drawing.Size(14, 14);
            this.picMinSize.TabIndex = 2;
            this.picMinSize.TabStop = false;
            this.picMinSize.Click += new System.EventHandler(this.picMinSize_Click);
            // 
            // picMaxSize
            // 
            this.picMaxSize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picMaxSize.BackColor = System.Drawing.Color.Transparent;
            this.picMaxSize.Image = global::Base.Nurse.Report.Designer.Properties.Resources.bimax;
            this.picMaxSize.Location = new System.Drawing.Point(592, 35);
            this.picMaxSize.Name = "picMaxSize";
            this.picMaxSize.Size = new System.Drawing.Size(14, 14);
            this.picMaxSize.TabIndex = 1;
            this.picMaxSize.TabStop = false;
            this.picMaxSize.Click += new System.EventHandler(this.picMaxSize_Click);
            // 
            // picClose
            // 
            this.picClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picClose.BackColor = System.Drawing.Color.Transparent;
            this.picClose.Image = global::Base.Nurse.Report.Designer.Properties.Resources.biclose;
            this.picClose.Location = new System.Drawing.Point(621, 35);
            this.picClose.Name = "picClose";
            this.picClose.Size = new System.Drawing.Size(14, 14);
            this.picClose.TabIndex = 0;
            this.picClose.TabStop = false;
            this.picClose.Click += new System.EventHandler(this.picClose_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(239)))), ((int)(((byte)(244)))));
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(3, 356);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(653, 12);
            this.panel1.TabIndex = 13;
            // 
            // MainForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(239)))), ((int)(((byte)(244)))));
            this.ClientSize = new System.Drawing.Size(656, 390);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pnlTitle);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.statusBar1);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MainForm";
            this.Text = "jalmeDor Report";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            ((System.ComponentModel.ISupportInitialize)(this.sbp_Name)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbp_Progress)).EndInit();
            this.pnlTitle.ResumeLayout(false);
            this.pnlTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMinSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMaxSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).EndInit();
            this.ResumeLayout(false);
        }
		#endregion

		/// <summary>
		/// Read-only access to the report given to the constructor; the same object for the whole
		/// life of the form.
		/// </summary>
		public Base.Nurse.Report.Report CurReport {
            get { return fCurReport; }
        }

		/// <summary>
		/// Opens a design tab for one report page. The tab is added and selected before its host
		/// exists, so tabControl1_SelectedIndexChanged, which checks tabPage.Host for null, skips
		/// this half-built tab. The designer, design panel and service hooks are built next, and
		/// only then are Fdb, Host, DesignPanel and Page stored on the tab for the other handlers.
		/// </summary>
		private void AddPage(Base.Nurse.Report.Page page) {
			jalmeDorTabPage tabPage = new jalmeDorTabPage(page.Name);
			tabControl1.TabPages.Add(tabPage);
			tabControl1.SelectedTab = tabPage;
            

            // Each page gets its own designer binding and host, so the selection,
            // component-change, toolbox and option services used elsewhere are looked up per tab
            // from this host.
            FormDesignerDisplayBindingBase fdb = new FormDesignerDisplayBindingBase();

            // The page itself is registered first under its name; its child controls follow.
            fdb.DesignerHost.Container.Add(page, page.Name);
            //组件
            System.Collections.ArrayList tempControls = new System.Collections.ArrayList(page.Controls);
			foreach (System.Windows.Forms.Control ctrl in tempControls) {
                fdb.DesignerHost.Container.Add(ctrl, ctrl.Name);
                if (ctrl is Base.Nurse.Report.Component.SubPage) {
                    ((Base.Nurse.Report.Component.SubPage)ctrl).OnDesigner += new EventHandler(SubPage_OnDesigner);
                }
			}
            // Every component in the host's container other than the page is detached and attached
            // again to the page. The loop casts each component to Control, so the container is
            // expected to hold controls only.
            foreach (System.Windows.Forms.Control ctrl in fdb.DesignerHost.Container.Components) {
                if (!(ctrl is Page)) {
                    ctrl.Parent = null;
                    ctrl.Parent = page;
                }
            }
            // Reattaching appends controls to the page, which can change their stacking order.
            // Sending each one to the back in snapshot order restores it: for children A, B and C,
            // the three calls leave them again as A, B, C from front to back.
            foreach (System.Windows.Forms.Control ctrl in tempControls)
                ctrl.SendToBack();

			// The design surface fills the tab and shows the page through this host.
			DesignPanel dp = new DesignPanel(fdb.DesignerHost);
            dp.Location = new Point(0, 0);
            dp.Parent = tabPage;
            dp.Dock = DockStyle.Fill;
            dp.BorderStyle = BorderStyle.None;
            dp.BackColor = Color.FromArgb(173, 187, 198);

            // Selection and component changes on this tab's host refresh the toolbars. Added and
            // removed components are also checked for duplicate bands and linked sub-pages.
            SelectionService selService = (SelectionService)fdb.DesignerHost.GetService(typeof(System.ComponentModel.Design.ISelectionService));
            selService.SelectionChanged += new EventHandler(OnSelectionChanged);
            ComponentChangeService changeService = (ComponentChangeService)fdb.DesignerHost.GetService(typeof(System.ComponentModel.Design.IComponentChangeService));
            changeService.ComponentAdded += new System.ComponentModel.Design.ComponentEventHandler(OnComponentAdded);
            changeService.ComponentRemoved += new System.ComponentModel.Design.ComponentEventHandler(OnComponentRemoved);
            
            // Points the shared toolbox at the new host and fills that host's toolbox service if
            // it is still empty.
            SetToolBox(fdb.DesignerHost);
            
            // These four properties must be set before SetDesignerOption and SetComponentToolBar
            // run, since both read Host and Page from the tab.
            tabPage.Fdb = fdb;
			tabPage.Host = fdb.DesignerHost;
            tabPage.DesignPanel = dp;
            tabPage.Page = page;
            SetDesignerOption(tabPage);
            SetComponentToolBar();
		}

        /// <summary>
        /// Recomputes, from the selection on the active tab, which edit, border and font controls
        /// are enabled, which toggles are pushed, the border width, and the text of the two font
        /// combos. All flags start false. A selection holding anything but the page turns the edit
        /// flags on and folds every selected shape into the border and font states, and a single
        /// selected component is then read directly. Each result is written only where it differs
        /// from the control, except the width box and the combo texts.
        /// </summary>
        private void SetComponentToolBar() {
			if (tabControl1.SelectedTab != null  && tabControl1.SelectedTab is jalmeDorTabPage)
            {
				bool cut, copy, del, paste, borderAll, borderNone, borderLeft, borderTop, borderRight, borderBottom, borderBackColor, borderColor, borderSize, borderAllPushed, borderNonePushed, 
                    borderLeftPushed, borderTopPushed, borderRightPushed, borderBottomPushed, editFontFamily, editFontSize, editFontBold, editFontItalic, editFontUnderline, editFontColor,
                    editFontAlignLeft, editFontAlignCenter, editFontAlignRight, editFontAlignTop, editFontAlignMiddle, editFontAlignBottom, fontBoldPushed, 
                    fontItalicPushed, fontUnderlinePushed, fontAlignLeftPushed, fontAlignCenterPushed, fontAlignRightPushed, fontAlignTopPushed, fontAlignMiddlePushed, fontAlignBottomPushed;
				string fontFamilyText = "";
				string fontSizeText = "";
				int borderWidth = 1;
				// The print-parity toggle follows the report flag whatever is selected, and is
				// false when there is no report.
				bool printParityPage = fCurReport == null ? false : fCurReport.PrintParityPage;

				jalmeDorTabPage tabPage = (jalmeDorTabPage)tabControl1.SelectedTab;
				SelectionService selService = (SelectionService)tabPage.Host.GetService(typeof(System.ComponentModel.Design.ISelectionService));
				// With everything false, an empty selection or one holding only the page leaves
				// every border and font toggle, the four edit commands and both combos disabled,
				// unpushed or blank.
				cut = copy = del = paste = borderAll = borderNone = borderLeft = borderTop = borderRight = borderBottom = borderBackColor = borderColor = borderSize = borderAllPushed = borderNonePushed = borderLeftPushed = borderTopPushed = borderRightPushed = borderBottomPushed =
                    editFontFamily = editFontSize = editFontBold = editFontItalic = editFontUnderline = editFontColor = editFontAlignLeft = editFontAlignCenter = editFontAlignRight = editFontAlignTop = editFontAlignMiddle = editFontAlignBottom = fontBoldPushed =
                    fontItalicPushed = fontUnderlinePushed = fontAlignLeftPushed = fontAlignCenterPushed = fontAlignRightPushed = fontAlignTopPushed = fontAlignMiddlePushed = fontAlignBottomPushed = false;
				fontFamilyText = "";
				fontSizeText = "";

				// The page counts as "nothing selected" only when it is the sole selection. With
				// the page plus other components, the else branch runs and the page is dropped
				// from the list shown in the property grid.
				if (selService.SelectionCount == 0 || (selService.SelectionCount == 1 && selService.GetComponentSelected(tabPage.Page))) {
					proGrid.SelectedObject = null;
				} else {
					// Cut, copy, delete and paste are enabled for any selection beyond the page,
					// whatever the component types. The pushed flags start true because each
					// selected shape can only clear them; the loop below ANDs them together.
					cut = true;
					copy = true;
					del = true;
					paste = true;
					borderLeft = true;
					borderTop = true;
					borderRight = true;
					borderBottom = true;
					borderLeftPushed = true;
					borderTopPushed = true;
					borderRightPushed = true;
					borderBottomPushed = true;
					borderWidth = 1;
					// même records whether any selected component is a jalmeDorShape; if none is,
					// the four side toggles are disabled again after the loop.
					bool même = false;
					editFontAlignLeft = editFontAlignCenter = editFontAlignRight = editFontAlignTop = editFontAlignMiddle = editFontAlignBottom = fontBoldPushed = fontItalicPushed = fontUnderlinePushed = fontAlignLeftPushed =
                        fontAlignCenterPushed = fontAlignRightPushed = fontAlignTopPushed = fontAlignMiddlePushed = fontAlignBottomPushed = true;
					// Sentinels: "-" and "-1" mean no text shape has been seen yet. The first text
					// shape replaces them with its family and size, a later shape that differs
					// sets them to empty, and empty stays empty. Two shapes in one family at 9 and
					// 12 points leave that family's name and an empty size, so the size combo
					// shows nothing.
					fontFamilyText = "-";
					fontSizeText = "-1";
					bool isTextBox = false;

                    // The property grid gets all selected components except the page, and lists
                    // only properties marked with ShowPropertyAttribute(true).
                    System.Collections.ICollection selComponents = selService.GetSelectedComponents();
                    System.Collections.ArrayList comps = new System.Collections.ArrayList(selComponents);
                    comps.Remove(tabPage.Page);
                    proGrid.SelectedObjects = comps.ToArray();
                    System.ComponentModel.AttributeCollection atts = new AttributeCollection(new System.Attribute[] { new ShowPropertyAttribute(true)});
                    proGrid.BrowsableAttributes = atts;

                    
					// Each pushed flag is updated only while it is still true, so once one shape
					// lacks a side or style the flag stays off. With two shapes, one drawing its
					// left border and one not, the left toggle ends unpushed. borderWidth is
					// overwritten each time, so it ends as the width of the last shape visited.
					foreach (object com in selService.GetSelectedComponents()) {
						if (com is Base.Nurse.Report.jalmeDorShape) {
							borderAll = true;
							borderNone = true;
							borderLeft = true;
							borderTop = true;
							borderRight = true;
							borderBottom = true;
							borderBackColor = true;
							borderColor = true;
							borderSize = true;
							même = true;
							if(borderLeftPushed)
								borderLeftPushed = ((Base.Nurse.Report.jalmeDorShape)com).DrawLeftBorder;
							if(borderTopPushed)
								borderTopPushed = ((Base.Nurse.Report.jalmeDorShape)com).DrawTopBorder;
							if(borderRightPushed)
								borderRightPushed = ((Base.Nurse.Report.jalmeDorShape)com).DrawRightBorder;
							if(borderBottomPushed)
								borderBottomPushed = ((Base.Nurse.Report.jalmeDorShape)com).DrawBottomBorder;
							borderWidth = ((Base.Nurse.Report.jalmeDorShape)com).BorderWidth;
						}
						// A text shape enables every font control and narrows the shared family,
						// size, style and alignment. The alignment flags test the column (Left,
						// Center, Right) or the row (Top, Middle, Bottom) of TextAlignment;
						// MiddleCenter keeps Center and Middle pushed and clears the other four.
						if (com is Base.Nurse.Report.TextShape) {
							editFontFamily = true;
							editFontSize = true;
							editFontBold = true;
							editFontItalic = true;
							editFontUnderline = true;
							editFontAlignLeft = true;
							editFontAlignCenter = true;
							editFontAlignRight = true;
							editFontAlignTop = true;
							editFontAlignMiddle = true;
							editFontAlignBottom = true;
							editFontColor = true;
							isTextBox = true;

							Base.Nurse.Report.TextShape textShape = (Base.Nurse.Report.TextShape)com;
							if (fontFamilyText == "-")
								fontFamilyText = textShape.Font.FontFamily.Name;
							if (fontFamilyText == "" || fontFamilyText != textShape.Font.FontFamily.Name)
								fontFamilyText = "";
							if (fontSizeText == "-1")
								fontSizeText = textShape.Font.Size.ToString();
							if (fontSizeText == "" || float.Parse(fontSizeText) != textShape.Font.Size)
								fontSizeText = "";
							if (fontBoldPushed)
								fontBoldPushed = textShape.Font.Bold;
							if (fontItalicPushed)
								fontItalicPushed = textShape.Font.Italic;
							if (fontUnderlinePushed)
								fontUnderlinePushed = textShape.Font.Underline;
							if (fontAlignLeftPushed)
								fontAlignLeftPushed = textShape.TextAlignment == ContentAlignment.TopLeft || textShape.TextAlignment == ContentAlignment.MiddleLeft || textShape.TextAlignment == ContentAlignment.BottomLeft;
							if (fontAlignCenterPushed)
								fontAlignCenterPushed = textShape.TextAlignment == ContentAlignment.TopCenter || textShape.TextAlignment == ContentAlignment.MiddleCenter || textShape.TextAlignment == ContentAlignment.BottomCenter;
							if (fontAlignRightPushed)
								fontAlignRightPushed = textShape.TextAlignment == ContentAlignment.TopRight || textShape.TextAlignment == ContentAlignment.MiddleRight || textShape.TextAlignment == ContentAlignment.BottomRight;
							if (fontAlignTopPushed)
								fontAlignTopPushed = textShape.TextAlignment == ContentAlignment.TopLeft || textShape.TextAlignment == ContentAlignment.TopCenter || textShape.TextAlignment == ContentAlignment.TopRight;
							if (fontAlignMiddlePushed)
								fontAlignMiddlePushed = textShape.TextAlignment == ContentAlignment.MiddleLeft || textShape.TextAlignment == ContentAlignment.MiddleCenter || textShape.TextAlignment == ContentAlignment.MiddleRight;
							if (fontAlignBottomPushed)
								fontAlignBottomPushed = textShape.TextAlignment == ContentAlignment.BottomLeft || textShape.TextAlignment == ContentAlignment.BottomCenter || textShape.TextAlignment == ContentAlignment.BottomRight;
						}
                        // RithTextShape is folded by the same rules as TextShape, reading its own
                        // Font and TextAlignment.
                        if (com is Base.Nurse.Report.RithTextShape) {
                            editFontFamily = true;
                            editFontSize = true;
                            editFontBold = true;
                            editFontItalic = true;
                            editFontUnderline = true;
                            editFontAlignLeft = true;
                            editFontAlignCenter = true;
                            editFontAlignRight = true;
                            editFontAlignTop = true;
                            editFontAlignMiddle = true;
                            editFontAlignBottom = true;
                            editFontColor = true;
                            isTextBox = true;

                            Base.Nurse.Report.RithTextShape rithTextShape = (Base.Nurse.Report.RithTextShape)com;
                            if (fontFamilyText == "-")
                                fontFamilyText = rithTextShape.Font.FontFamily.Name;
                            if (fontFamilyText == "" || fontFamilyText != rithTextShape.Font.FontFamily.Name)
                                fontFamilyText = "";
                            if (fontSizeText == "-1")
                                fontSizeText = rithTextShape.Font.Size.ToString();
                            if (fontSizeText == "" || float.Parse(fontSizeText) != rithTextShape.Font.Size)
                                fontSizeText = "";
                            if (fontBoldPushed)
                                fontBoldPushed = rithTextShape.Font.Bold;
                            if (fontItalicPushed)
                                fontItalicPushed = rithTextShape.Font.Italic;
                            if (fontUnderlinePushed)
                                fontUnderlinePushed = rithTextShape.Font.Underline;
                            if (fontAlignLeftPushed)
                                fontAlignLeftPushed = rithTextShape.TextAlignment == ContentAlignment.TopLeft || rithTextShape.TextAlignment == ContentAlignment.MiddleLeft || rithTextShape.TextAlignment == ContentAlignment.BottomLeft;
                            if (fontAlignCenterPushed)
                                fontAlignCenterPushed = rithTextShape.TextAlignment == ContentAlignment.TopCenter || rithTextShape.TextAlignment == ContentAlignment.MiddleCenter || rithTextShape.TextAlignment == ContentAlignment.BottomCenter;
                            if (fontAlignRightPushed)
                                fontAlignRightPushed = rithTextShape.TextAlignment == ContentAlignment.TopRight || rithTextShape.TextAlignment == ContentAlignment.MiddleRight || rithTextShape.TextAlignment == ContentAlignment.BottomRight;
                            if (fontAlignTopPushed)
                                fontAlignTopPushed = rithTextShape.TextAlignment == ContentAlignment.TopLeft || rithTextShape.TextAlignment == ContentAlignment.TopCenter || rithTextShape.TextAlignment == ContentAlignment.TopRight;
                            if (fontAlignMiddlePushed)
                                fontAlignMiddlePushed = rithTextShape.TextAlignment == ContentAlignment.MiddleLeft || rithTextShape.TextAlignment == ContentAlignment.MiddleCenter || rithTextShape.TextAlignment == ContentAlignment.MiddleRight;
                            if (fontAlignBottomPushed)
                                fontAlignBottomPushed = rithTextShape.TextAlignment == ContentAlignment.BottomLeft || rithTextShape.TextAlignment == ContentAlignment.BottomCenter || rithTextShape.TextAlignment == ContentAlignment.BottomRight;
                        }
					}

					// Without any border-capable shape in the selection, the side toggles go back
					// to disabled.
					if (!même) {
						borderLeft = false;
						borderTop = false;
						borderRight = false;
						borderBottom = false;
					}
					// Without any text shape in the selection, both font combos are blanked and
					// every font toggle is shown unpushed.
					if (!isTextBox) {
						fontFamilyText = "";
						fontSizeText = "";
						fontBoldPushed = false;
						fontItalicPushed = false;
						fontUnderlinePushed = false;
						fontAlignLeftPushed = false;
						fontAlignCenterPushed = false;
						fontAlignRightPushed = false;
						fontAlignTopPushed = false;
						fontAlignMiddlePushed = false;
						fontAlignBottomPushed = false;
					}
				}

				// With exactly one selected component, its own border and font values are read
				// directly and overwrite what the loop produced. When that single selection is the
				// page, the type tests below decide what, if anything, is set.
				if (selService.SelectionCount == 1) {
					System.Collections.ICollection selComponents = selService.GetSelectedComponents();
					System.Collections.ArrayList comps = new System.Collections.ArrayList(selComponents);
					if (comps[0] is Base.Nurse.Report.jalmeDorShape) {
						Base.Nurse.Report.jalmeDorShape shape = (Base.Nurse.Report.jalmeDorShape)comps[0];
						borderAll = true;
						borderNone = true;
						borderLeft = true;
						borderTop = true;
						borderRight = true;
						borderBottom = true;
						borderLeftPushed = shape.DrawLeftBorder;
						borderTopPushed = shape.DrawTopBorder;
						borderRightPushed = shape.DrawRightBorder;
						borderBottomPushed = shape.DrawBottomBorder;
						borderWidth = shape.BorderWidth;
					}
					if (comps[0] is Base.Nurse.Report.TextShape) {
						Base.Nurse.Report.TextShape textShape = (Base.Nurse.Report.TextShape)comps[0];
						editFontFamily = true;
						editFontSize = true;
						editFontBold = true;
						editFontItalic = true;
						editFontUnderline = true;
						editFontAlignLeft = true;
						editFontAlignCenter = true;
						editFontAlignRight = true;
						editFontAlignTop = true;
						editFontAlignMiddle = true;
						editFontAlignBottom = true;
						editFontColor = true;
						fontFamilyText = textShape.Font.FontFamily.Name;
						fontSizeText = textShape.Font.Size.ToString();
						fontBoldPushed = textShape.Font.Bold;
						fontItalicPushed = textShape.Font.Italic;
						fontUnderlinePushed = textShape.Font.Underline;
						fontAlignLeftPushed = textShape.TextAlignment == ContentAlignment.TopLeft || textShape.TextAlignment == ContentAlignment.MiddleLeft || textShape.TextAlignment == ContentAlignment.BottomLeft;
						fontAlignCenterPushed = textShape.TextAlignment == ContentAlignment.TopCenter || textShape.TextAlignment == ContentAlignment.MiddleCenter || textShape.TextAlignment == ContentAlignment.BottomCenter;
						fontAlignRightPushed = textShape.TextAlignment == ContentAlignment.TopRight || textShape.TextAlignment == ContentAlignment.MiddleRight || textShape.TextAlignment == ContentAlignment.BottomRight;
						fontAlignTopPushed = textShape.TextAlignment == ContentAlignment.TopLeft || textShape.TextAlignment == ContentAlignment.TopCenter || textShape.TextAlignment == ContentAlignment.TopRight;
						fontAlignMiddlePushed = textShape.TextAlignment == ContentAlignment.MiddleLeft || textShape.TextAlignment == ContentAlignment.MiddleCenter || textShape.TextAlignment == ContentAlignment.MiddleRight;
						fontAlignBottomPushed = textShape.TextAlignment == ContentAlignment.BottomLeft || textShape.TextAlignment == ContentAlignment.BottomCenter || textShape.TextAlignment == ContentAlignment.BottomRight;
					}
                    if (comps[0] is Base.Nurse.Report.RithTextShape) {
                        Base.Nurse.Report.RithTextShape rithTextShape = (Base.Nurse.Report.RithTextShape)comps[0];
                        editFontFamily = true;
                        editFontSize = true;
                        editFontBold = true;
                        editFontItalic = true;
                        editFontUnderline = true;
                        editFontAlignLeft = true;
                        editFontAlignCenter = true;
                        editFontAlignRight = true;
                        editFontAlignTop = true;
                        editFontAlignMiddle = true;
                        editFontAlignBottom = true;
                        editFontColor = true;
                        fontFamilyText = rithTextShape.Font.FontFamily.Name;
                        fontSizeText = rithTextShape.Font.Size.ToString();
                        fontBoldPushed = rithTextShape.Font.Bold;
                        fontItalicPushed = rithTextShape.Font.Italic;
                        fontUnderlinePushed = rithTextShape.Font.Underline;
                        fontAlignLeftPushed = rithTextShape.TextAlignment == ContentAlignment.TopLeft || rithTextShape.TextAlignment == ContentAlignment.MiddleLeft || rithTextShape.TextAlignment == ContentAlignment.BottomLeft;
                        fontAlignCenterPushed = rithTextShape.TextAlignment == ContentAlignment.TopCenter || rithTextShape.TextAlignment == ContentAlignment.MiddleCenter || rithTextShape.TextAlignment == ContentAlignment.BottomCenter;
                        fontAlignRightPushed = rithTextShape.TextAlignment == ContentAlignment.TopRight || rithTextShape.TextAlignment == ContentAlignment.MiddleRight || rithTextShape.TextAlignment == ContentAlignment.BottomRight;
                        fontAlignTopPushed = rithTextShape.TextAlignment == ContentAlignment.TopLeft || rithTextShape.TextAlignment == ContentAlignment.TopCenter || rithTextShape.TextAlignment == ContentAlignment.TopRight;
                        fontAlignMiddlePushed = rithTextShape.TextAlignment == ContentAlignment.MiddleLeft || rithTextShape.TextAlignment == ContentAlignment.MiddleCenter || rithTextShape.TextAlignment == ContentAlignment.MiddleRight;
                        fontAlignBottomPushed = rithTextShape.TextAlignment == ContentAlignment.BottomLeft || rithTextShape.TextAlignment == ContentAlignment.BottomCenter || rithTextShape.TextAlignment == ContentAlignment.BottomRight;
                    }
				}

				// Each state is written only where it differs from the control, so a refresh
				// leaves unchanged buttons and menu items alone.
				if (tbb_Cut.Enabled != cut)
                    tbb_Cut.Enabled = cut;
                if (mmc_Cut.Enabled != cut)
                    mmc_Cut.Enabled = cut;
                if (tbb_Copy.Enabled != copy)
                    tbb_Copy.Enabled = copy;
                if (mmc_Copy.Enabled != copy)
                    mmc_Copy.Enabled = copy;
                if (tbb_Delete.Enabled != del)
                    tbb_Delete.Enabled = del;
                if (mmc_Delete.Enabled != del)
                    mmc_Delete.Enabled = del;
                if (tbb_Paste.Enabled != paste)
                    tbb_Paste.Enabled = paste;
                if (mmc_Paste.Enabled != paste)
                    mmc_Paste.Enabled = paste;
                if (tbb_BorderAll.Enabled != borderAll)
                    tbb_BorderAll.Enabled = borderAll;
                if (tbb_BorderNone.Enabled != borderNone)
                    tbb_BorderNone.Enabled = borderNone;
                if (tbb_BorderLeft.Enabled != borderLeft)
                    tbb_BorderLeft.Enabled = borderLeft;
                if (tbb_BorderTop.Enabled != borderTop)
                    tbb_BorderTop.Enabled = borderTop;
                if (tbb_BorderRight.Enabled != borderRight)
                    tbb_BorderRight.Enabled = borderRight;
                if (tbb_BorderBottom.Enabled != borderBottom)
                    tbb_BorderBottom.Enabled = borderBottom;
                if (tbb_BorderBackColor.Enabled != borderBackColor)
                    tbb_BorderBackColor.Enabled = borderBackColor;
                if (tbb_BorderColor.Enabled != borderColor)
                    tbb_BorderColor.Enabled = borderColor;
                if (nud_BorderSize.Enabled != borderSize)
                    nud_BorderSize.Enabled = borderSize;
                // Value is written on every refresh, not only when it differs. The ValueChanged
                // handler is detached meanwhile, so showing a width writes nothing to the shapes.
                nud_BorderSize.ValueChanged -= new EventHandler(nud_BorderSize_ValueChanged);
                nud_BorderSize.Value = borderWidth;
                nud_BorderSize.ValueChanged += new EventHandler(nud_BorderSize_ValueChanged);
                if (tbb_BorderAll.Pushed != borderAllPushed)
                    tbb_BorderAll.Pushed = borderAllPushed;
                if (tbb_BorderNone.Pushed != borderNonePushed)
                    tbb_BorderNone.Pushed = borderNonePushed;
                if (tbb_BorderLeft.Pushed != borderLeftPushed)
                    tbb_BorderLeft.Pushed = borderLeftPushed;
                if (tbb_BorderTop.Pushed != borderTopPushed)
                    tbb_BorderTop.Pushed = borderTopPushed;
                if (tbb_BorderRight.Pushed != borderRightPushed)
                    tbb_BorderRight.Pushed = borderRightPushed;
                if (tbb_BorderBottom.Pushed != borderBottomPushed)
                    tbb_BorderBottom.Pushed = borderBottomPushed;
                if (tbb_PrintParityPage.Pushed != printParityPage)
                    tbb_PrintParityPage.Pushed = printParityPage;
                if (cbb_FontFamily.Enabled != editFontFamily)
                    cbb_FontFamily.Enabled = editFontFamily;
                if (cbb_FontSize.Enabled != editFontSize)
                    cbb_FontSize.Enabled = editFontSize;
                if (tbb_FontBold.Enabled != editFontBold)
                    tbb_FontBold.Enabled = editFontBold;
                if (tbb_FontItalic.Enabled != editFontItalic)
                    tbb_FontItalic.Enabled = editFontItalic;
                if (tbb_FontUnderline.Enabled != editFontUnderline)
                    tbb_FontUnderline.Enabled = editFontUnderline;
                if (tbb_FontColor.Enabled != editFontColor)
                    tbb_FontColor.Enabled = editFontColor;
                if (tbb_FontLeft.Enabled != editFontAlignLeft)
                    tbb_FontLeft.Enabled = editFontAlignLeft;
                if (tbb_FontCenter.Enabled != editFontAlignCenter)
                    tbb_FontCenter.Enabled = editFontAlignCenter;
                if (tbb_FontRight.Enabled != editFontAlignRight)
                    tbb_FontRight.Enabled = editFontAlignRight;
                if (tbb_FontTop.Enabled != editFontAlignTop)
                    tbb_FontTop.Enabled = editFontAlignTop;
                if (tbb_FontMiddle.Enabled != editFontAlignMiddle)
                    tbb_FontMiddle.Enabled = editFontAlignMiddle;
                if (tbb_FontBottom.Enabled != editFontAlignBottom)
                    tbb_FontBottom.Enabled = editFontAlignBottom;
                if (tbb_FontBold.Pushed != fontBoldPushed)
                    tbb_FontBold.Pushed = fontBoldPushed;
                if (tbb_FontItalic.Pushed != fontItalicPushed)
                    tbb_FontItalic.Pushed = fontItalicPushed;
                if (tbb_FontUnderline.Pushed != fontUnderlinePushed)
                    tbb_FontUnderline.Pushed = fontUnderlinePushed;
                if (tbb_FontLeft.Pushed != fontAlignLeftPushed)
                    tbb_FontLeft.Pushed = fontAlignLeftPushed;
                if (tbb_FontCenter.Pushed != fontAlignCenterPushed)
                    tbb_FontCenter.Pushed = fontAlignCenterPushed;
                if (tbb_FontRight.Pushed != fontAlignRightPushed)
                    tbb_FontRight.Pushed = fontAlignRightPushed;
                if (tbb_FontTop.Pushed != fontAlignTopPushed)
                    tbb_FontTop.Pushed = fontAlignTopPushed;
                if (tbb_FontMiddle.Pushed != fontAlignMiddlePushed)
                    tbb_FontMiddle.Pushed = fontAlignMiddlePushed;
                if (tbb_FontBottom.Pushed != fontAlignBottomPushed)
                    tbb_FontBottom.Pushed = fontAlignBottomPushed;
                // Both combo texts are assigned on every call; an empty text means no text shape
                // is selected, or the selected text shapes disagree on that value.
                cbb_FontFamily.Text = fontFamilyText;
                cbb_FontSize.Text = fontSizeText;
			}
		}

        #region component
        /// <summary>
        /// Runs for every component added to a tab's host. A page may hold one band of each type
        /// only: when the page's Repeat finds an existing band of the same type, the new one is
        /// taken out of the host container again and a warning names the band type from its
        /// DescriptionAttribute.
        /// </summary>
        private void OnComponentAdded(object sender, System.ComponentModel.Design.ComponentEventArgs e) {
            if (e.Component != null) {
                if (e.Component is Base.Nurse.Report.Band) {
                    if (tabControl1.SelectedTab != null) {
                        jalmeDorTabPage tabPage = (jalmeDorTabPage)tabControl1.SelectedTab;
                        Base.Nurse.Report.Band repeatBand = tabPage.Page.Repeat(e.Component.GetType());
                        if (repeatBand != null) {
                            tabPage.Host.Container.Remove(e.Component);
                            AttributeCollection attrs = TypeDescriptor.GetAttributes(e.Component.GetType());
                            // For a type without a DescriptionAttribute, the collection's type
                            // indexer returns that attribute's default, whose description is
                            // empty.
                            DescriptionAttribute desc = (DescriptionAttribute)attrs[typeof(DescriptionAttribute)];
                            MessageBox.Show(string.Format(Language.GetString("Message.ComponentRepeat"), desc.Description), Language.GetString("Message.Error"),
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                }

                // SubPages added later get the same OnDesigner hook that AddPage gives to the ones
                // present when the tab is built.
                if (e.Component is Base.Nurse.Report.Component.SubPage) {
                    ((Base.Nurse.Report.Component.SubPage)e.Component).OnDesigner += new EventHandler(SubPage_OnDesigner);
                }
            }
        }

        /// <summary>
        /// Deleting a SubPage also deletes the page it points to, looked up by PageName; a name
        /// with no matching page is skipped. The toolbars are refreshed after every removal.
        /// </summary>
        private void OnComponentRemoved(object sender, System.ComponentModel.Design.ComponentEventArgs e) {
            if (e.Component is Base.Nurse.Report.Component.SubPage) {
                Base.Nurse.Report.Component.SubPage sub = (Base.Nurse.Report.Component.SubPage)e.Component;
                Base.Nurse.Report.Page page = CurReport.Pages[sub.PageName];
                if (page != null)
                    CurReport.Pages.Remove(page);
            }
            SetComponentToolBar();
        }
        #endregion component
        /// <summary>
        /// A selection change on any tab's host refreshes the toolbars for the active tab.
        /// </summary>
        private void OnSelectionChanged(object sender, System.EventArgs e) {
			SetComponentToolBar();
		}
		/// <summary>
		/// Handler for the report's AddPage event; builds the tab the same way as for the pages
		/// present at start.
		/// </summary>
		private void OnAddPage(Base.Nurse.Report.Page page) {
            AddPage(page);
		}
		/// <summary>
		/// Finds the tab whose Page is the removed object, comparing references, and removes it.
		/// The break ends the walk right after the collection changes; a page with no tab changes
		/// nothing.
		/// </summary>
		private void OnRemovePage(Base.Nurse.Report.Page page) {
			foreach (jalmeDorTabPage tabPage in tabControl1.TabPages) {
				if (tabPage.Page == page) {
					tabControl1.TabPages.Remove(tabPage);
					break;
				}
			}
		}
		/// <summary>
		/// Connects the shared toolbox control to a host and, when that host's toolbox service is
		/// still empty, copies in every item from toolboxItems. It runs for each new tab and on
		/// each tab switch; the emptiness check stops repeated switching from adding the items
		/// twice.
		/// </summary>
		private void SetToolBox(DefaultDesignerHost host) {
			ToolboxService tbxService = (ToolboxService)host.GetService(typeof(System.Drawing.Design.IToolboxService));
			tb_Components.DesignerHost = host;
			if (tbxService.GetToolboxItems().Count == 0) {
				foreach (DefaultToolboxItem ti in toolboxItems) {
					tbxService.AddToolboxItem(ti);
				}
			}
		}
		/// <summary>
		/// Copies the report's grid settings into one tab's designer. ShowGrid, SnapToGrid and
		/// GridSize go into the option service under WindowsFormsDesigner\General, with GridSize as
		/// a square Size (8 gives 8 by 8). The page designer receives the same size, and the page
		/// is invalidated so the grid repaints. A null tab, or one without a host, is skipped.
		/// </summary>
		private void SetDesignerOption(jalmeDorTabPage aTabPage) {
            if (aTabPage != null && aTabPage.Host != null) {
				DesignerOptionService desService = (DesignerOptionService)aTabPage.Host.GetService(typeof(System.ComponentModel.Design.IDesignerOptionService));
				desService.SetOptionValue("WindowsFormsDesigner\\General", "ShowGrid", CurReport.ShowGrid);
				desService.SetOptionValue("WindowsFormsDesigner\\General", "SnapToGrid", CurReport.SnapGrid);
				Size gridd = new Size(CurReport.GridSize, CurReport.GridSize);
				desService.SetOptionValue("WindowsFormsDesigner\\General", "GridSize", gridd);
                PageDesigner pd = (PageDesigner)aTabPage.Host.GetDesigner(aTabPage.Page);
                pd.SetGridSize(gridd);
				aTabPage.Page.Invalidate();
            }
		}
		/// <summary>
		/// Runs whenever the selected tab changes. The Host check skips a tab that AddPage has
		/// selected but not finished. On a finished tab, the shared toolbox is repointed, the
		/// design panel takes focus and the toolbars are recomputed for that tab's selection.
		/// Remove Page is enabled only with two or more tabs, so the last page can't be removed
		/// from the menu.
		/// </summary>
		private void tabControl1_SelectedIndexChanged(object sender, System.EventArgs e) {
			if (CurReport.Pages.Count > 0) {
				jalmeDorTabPage tabPage = (jalmeDorTabPage)tabControl1.SelectedTab;
				if (tabPage.Host != null) {
					SetToolBox(tabPage.Host);
					tabPage.DesignPanel.Focus();
					SetComponentToolBar();
				}
			}
			mmc_RemovePage.Enabled = tabControl1.TabPages.Count > 1;
		}
		/// <summary>
		/// Shared by the edit menu items and edit toolbar buttons: the sender's Tag holds the
		/// CommandID, and the active tab's menu command service runs the command registered for it.
		/// A sender of any other type leaves commandID null, and nothing happens.
		/// </summary>
		private void mmc_Command_Click(object sender, System.EventArgs e) {
			CommandID commandID = null;
			if (sender is ToolbarButton) {
				ToolbarButton tb = (ToolbarButton)sender;
				commandID = (CommandID)tb.Tag;
			}
			if (sender is MenuCommand) {
				MenuCommand mc = (MenuCommand)sender;
				commandID = (CommandID)mc.Tag;
			}
			if (commandID != null) {
				jalmeDorTabPage tabPage = (jalmeDorTabPage)tabControl1.SelectedTab;
				if (tabPage.Host != null) {
					IMenuCommandService commandService = (IMenuCommandService)tabPage.Host.GetService(typeof(IMenuCommandService));
					commandService.GlobalInvoke(commandID);
				}
			}
		}
        /// <summary>
        /// 新建
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mmc_New_Click(object sender, System.EventArgs e) {
            // Clears the report, lets the OnReportNew subscriber fill it, then reapplies the
            // report's grid settings to the menu and to every tab. The finally block restores the
            // cursor even when clearing or the subscriber throws.
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            try {
                CurReport.Clear();
				if (OnReportNew != null)
					OnReportNew(CurReport);
				SetMenu();
                foreach (jalmeDorTabPage tabPage in tabControl1.TabPages) {
                    SetDesignerOption(tabPage);
                }
            } finally {
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }
        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mmc_Save_Click(object sender, System.EventArgs e) {
			// Saving is done by the OnReportSave subscriber; with none attached, the command does
			// nothing.
			if (OnReportSave != null)
				OnReportSave(CurReport);
        }
        /// <summary>
        /// 另保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mmc_SaveAs_Click(object sender, System.EventArgs e) {
			// Save As likewise only raises OnReportSaveAs.
			if (OnReportSaveAs != null)
				OnReportSaveAs(CurReport);
        }
        /// <summary>
        /// 打开
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mmc_Open_Click(object sender, System.EventArgs e) {
			// Loading is left to the OnReportOpen subscriber. Afterwards the grid menu and every
			// tab are resynced with the report, and the first tab is selected.
			if (OnReportOpen != null)
				OnReportOpen(CurReport);
			SetMenu();
			foreach(jalmeDorTabPage tabPage in tabControl1.TabPages) {
				SetDesignerOption(tabPage);
			}
			tabControl1.SelectedIndex = 0;
        }
        /// <summary>
        /// 页面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mmc_PageSetup_Click(object sender, System.EventArgs e) {
			// Edits the active page's margins, paper size and orientation through PageSetupForm.
			// The page's values seed a new PageSettings, and they are written back to the page
			// only when the dialog returns OK. Any exception is shown in a message box.
			try {
                jalmeDorTabPage tabPage = (jalmeDorTabPage)tabControl1.SelectedTab;
                if (tabPage != null && tabPage.Page != null) {
					System.Drawing.Printing.PageSettings pageSettings = new System.Drawing.Printing.PageSettings();
					pageSettings.Margins = tabPage.Page.Margins;
					pageSettings.PaperSize = tabPage.Page.PaperSize;
					pageSettings.Landscape = tabPage.Page.Landscape;
					PageSetupForm psf = new PageSetupForm();
					psf.PageSettings = pageSettings;
					if (psf.ShowDialog() == DialogResult.OK) {
						pageSettings = psf.PageSettings;
						pageSettings.Margins.Left = pageSettings.Margins.Left;
						pageSettings.Margins.Right = pageSettings.Margins.Right;
						pageSettings.Margins.Top = pageSettings.Margins.Top;
						pageSettings.Margins.Bottom = pageSettings.Margins.Bottom;
						tabPage.Page.Margins = pageSettings.Margins;
						tabPage.Page.PaperSize = pageSettings.PaperSize;
						tabPage.Page.Landscape = pageSettings.Landscape;
					}
				}
			} catch (Exception ex) {
                MessageBox.Show(ex.Message);
			}
        }
        /// <summary>
        /// 预览
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mmc_Preview_Click(object sender, System.EventArgs e) {
			// The error list is emptied before each preview, so it holds only errors from this run
			// as they arrive through ParseError.
			this.ClearParseError();
            CurReport.Preview();
		}
        /// <summary>
        /// 打印
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mmc_Print_Click(object sender, System.EventArgs e) {
			// Printing clears the error list the same way before it runs.
			this.ClearParseError();
            CurReport.Print();
        }
        /// <summary>
        /// 退出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mmc_Exit_Click(object sender, System.EventArgs e) {
            this.Close();
        }
        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mmc_AddPage_Click(object sender, System.EventArgs e) {
			// Only the report's page list changes here, and the returned page is not used. Tabs
			// are created in OnAddPage, which the constructor attached to the report's AddPage
			// event.
			Base.Nurse.Report.Page page = CurReport.Pages.Add();
        }
		private void mmc_RemovePage_Click(object sender, System.EventArgs e) {
			// Removes the active tab's page from the report; the tab itself is removed in
			// OnRemovePage.
			jalmeDorTabPage tabPage = (jalmeDorTabPage)tabControl1.SelectedTab;
			if (tabPage != null) {
				CurReport.Pages.Remove(tabPage.Page);
			}
		}
        /// <summary>
        /// 脚本
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mmc_Script_Click(object sender, System.EventArgs e) {
            ScriptForm.Execute(CurReport, CurReport, 0, 1);
        }
        /// <summary>
        /// SQL
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mmc_Sql_Click(object sender, System.EventArgs e) {
            SqlForm.Execute(CurReport);
        }
        /// <summary>
        /// 工具箱
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mmc_Toolbox_Click(object sender, System.EventArgs e) {
			// Control.Visible reads false while a parent is hidden, so the left column is shown
			// first whenever the toolbox tab looks hidden. The tab is then flipped, and
			// tabControl_VisibleChanged hides the column again if both tabs end up hidden.
			if(!tab_Components.Visible)
				leftControl.Visible = true;
			tab_Components.Visible = !tab_Components.Visible;
        }
        /// <summary>
        /// 属性
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mmc_Property_Click(object sender, System.EventArgs e) {
			// Same pattern as the toolbox item, for the property tab.
			if(!tab_Property.Visible)
				leftControl.Visible = true;
			tab_Property.Visible = !tab_Property.Visible;
        }
        /// <summary>
        /// 错误列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mmc_Errorinfo_Click(object sender, System.EventArgs e) {
            // tab_ErrorList_VisibleChanged keeps the splitter and this item's check mark in step
            // with the panel.
            tab_ErrorList.Visible = !tab_ErrorList.Visible;
        }
        /// <summary>
        /// 网格线
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mmc_ShowGrid_Click(object sender, System.EventArgs e) {
            // Flips the check mark, stores it on the report and pushes it into every tab's
            // designer.
            mmc_ShowGrid.Checked = !mmc_ShowGrid.Checked;
            CurReport.ShowGrid = mmc_ShowGrid.Checked;
			foreach (jalmeDorTabPage tabPage in tabControl1.TabPages) {
                SetDesignerOption(tabPage);
            }
        }
        /// <summary>
        /// 网格尺寸
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mmc_GridSize_Click(object sender, System.EventArgs e) {
            // Unchecks all three sizes, checks the clicked one and stores the matching size on the
            // report. Clicking 8x8 sets GridSize 8, which SetDesignerOption turns into an 8 by 8
            // grid on every tab.
            if (sender is MenuCommand) {
                MenuCommand mc = (MenuCommand)sender;
                mmc_GridSize4.Checked = false;
                mmc_GridSize8.Checked = false;
                mmc_GridSize16.Checked = false;
                mc.Checked = true;
                if (mmc_GridSize4.Checked)
                    CurReport.GridSize = 4;
                if (mmc_GridSize8.Checked)
                    CurReport.GridSize = 8;
                if (mmc_GridSize16.Checked)
                    CurReport.GridSize = 16;
				foreach (jalmeDorTabPage tabPage in tabControl1.TabPages) {
					SetDesignerOption(tabPage);
				}
            }
        }
        /// <summary>
        /// 抓取网格
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mmc_SnapToGrid_Click(object sender, System.EventArgs e) {
            // Snapping follows the same pattern as ShowGrid: flip, store on the report, push to
            // every tab.
            mmc_SnapToGrid.Checked = !mmc_SnapToGrid.Checked;
            CurReport.SnapGrid = mmc_SnapToGrid.Checked;
			foreach (jalmeDorTabPage tabPage in tabControl1.TabPages) {
                SetDesignerOption(tabPage);
            }
        }
        /// <summary>
        ///  关于..
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mmc_About_Click(object sender, System.EventArgs e) {
            CurReport.About();
        }
        #region ToolBar Event

        private void tbb_BorderLeft_Click(object sender, System.EventArgs e) {
			// Applies the toggle's pushed state as the left border of every selected jalmeDorShape
			// on the active tab; other components are ignored. The refresh afterwards rebuilds the
			// pushed state from the shapes, which now all agree.
			if (tabControl1.SelectedTab != null  && tabControl1.SelectedTab is jalmeDorTabPage)
            {
				jalmeDorTabPage tabPage = (jalmeDorTabPage)tabControl1.SelectedTab;
				SelectionService selService = (SelectionService)tabPage.Host.GetService(typeof(System.ComponentModel.Design.ISelectionService));
                System.Collections.ICollection selComponents = selService.GetSelectedComponents();
                foreach (object com in selComponents) {
                    if (com is Base.Nurse.Report.jalmeDorShape) {
                        Base.Nurse.Report.jalmeDorShape Shape = (Base.Nurse.Report.jalmeDorShape)com;
                        Shape.DrawLeftBorder = tbb_BorderLeft.Pushed;
                        Shape.Invalidate();
                    }
                }
				SetComponentToolBar();
            }
        }

        private void tbb_BorderTop_Click(object sender, System.EventArgs e) {
			// Top border, same pattern as the left toggle.
			if (tabControl1.SelectedTab != null  && tabControl1.SelectedTab is jalmeDorTabPage)
            {
				jalmeDorTabPage tabPage = (jalmeDorTabPage)tabControl1.SelectedTab;
				SelectionService selService = (SelectionService)tabPage.Host.GetService(typeof(System.ComponentModel.Design.ISelectionService));
                System.Collections.ICollection selComponents = selService.GetSelectedComponents();
                foreach (object com in selComponents) {
                    if (com is Base.Nurse.Report.jalmeDorShape) {
                        Base.Nurse.Report.jalmeDorShape Shape = (Base.Nurse.Report.jalmeDorShape)com;
                        Shape.DrawTopBorder = tbb_BorderTop.Pushed;
                        Shape.Invalidate();
                    }
                }
				SetComponentToolBar();
            }
        }

        private void tbb_BorderRight_Click(object sender, System.EventArgs e) {
			// Right border, same pattern as the left toggle.
			if (tabControl1.SelectedTab != null  && tabControl1.SelectedTab is jalmeDorTabPage)
            {
				jalmeDorTabPage tabPage = (jalmeDorTabPage)tabControl1.SelectedTab;
				SelectionService selService = (SelectionService)tabPage.Host.GetService(typeof(System.ComponentModel.Design.ISelectionService));
                System.Collections.ICollection selComponents = selService.GetSelectedComponents();
                foreach (object com in selComponents) {
                    if (com is Base.Nurse.Report.jalmeDorShape) {
                        Base.Nurse.Report.jalmeDorShape Shape = (Base.Nurse.Report.jalmeDorShape)com;
                        Shape.DrawRightBorder = tbb_BorderRight.Pushed;
                        Shape.Invalidate();

                    }
                }
				SetComponentToolBar();
            }
        }

        private void tbb_BorderBottom_Click(object sender, System.EventArgs e) {
			// Bottom border, same pattern as the left toggle.
			if (tabControl1.SelectedTab != null  && tabControl1.SelectedTab is jalmeDorTabPage)
            {
				jalmeDorTabPage tabPage = (jalmeDorTabPage)tabControl1.SelectedTab;
				SelectionService selService = (SelectionService)tabPage.Host.GetService(typeof(System.ComponentModel.Design.ISelectionService));
                System.Collections.ICollection selComponents = selService.GetSelectedComponents();
                foreach (object com in selComponents) {
                    if (com is Base.Nurse.Report.jalmeDorShape) {
                        Base.Nurse.Report.jalmeDorShape Shape = (Base.Nurse.Report.jalmeDorShape)com;
                        Shape.DrawBottomBorder = tbb_BorderBottom.Pushed;
                        Shape.Invalidate();
                    }
                }
				SetComponentToolBar();
            }
        }

        private void tbb_BorderAll_Click(object sender, System.EventArgs e) {
			// Turns on all four sides of each selected shape; the refresh then shows all four side
			// toggles pushed.
			if (tabControl1.SelectedTab != null  && tabControl1.SelectedTab is jalmeDorTabPage)
            {
				jalmeDorTabPage tabPage = (jalmeDorTabPage)tabControl1.SelectedTab;
				SelectionService selService = (SelectionService)tabPage.Host.GetService(typeof(System.ComponentModel.Design.ISelectionService));
                System.Collections.ICollection selComponents = selService.GetSelectedComponents();
                foreach (object com in selComponents) {
                    if (com is Base.Nurse.Report.jalmeDorShape) {
                        Base.Nurse.Report.jalmeDorShape Shape = (Base.Nurse.Report.jalmeDorShape)com;
                        Shape.DrawLeftBorder = true;
                        Shape.DrawTopBorder = true;
                        Shape.DrawRightBorder = true;
                        Shape.DrawBottomBorder = true;
                        Shape.Invalidate();
                    }
                }
				SetComponentToolBar();
            }
        }

        private void tbb_BorderNone_Click(object sender, System.EventArgs e) {
			// Turns off all four sides of each selected shape; the refresh then shows the four
			// side toggles unpushed.
			if (tabControl1.SelectedTab != null  && tabControl1.SelectedTab is jalmeDorTabPage)
            {
				jalmeDorTabPage tabPage = (jalmeDorTabPage)tabControl1.SelectedTab;
				SelectionService selService = (SelectionService)tabPage.Host.GetService(typeof(System.ComponentModel.Design.ISelectionService));
                System.Collections.ICollection selComponents = selService.GetSelectedComponents();
                foreach (object com in selComponents) {
                    if (com is Base.Nurse.Report.jalmeDorShape) {
                        Base.Nurse.Report.jalmeDorShape Shape = (Base.Nurse.Report.jalmeDorShape)com;
                        Shape.DrawLeftBorder = false;
                        Shape.DrawTopBorder = false;
                        Shape.DrawRightBorder = false;
                        Shape.DrawBottomBorder = false;
                        Shape.Invalidate();
                    }
                }
				SetComponentToolBar();
            }
        }

        private void tbb_BorderBackColor_Click(object sender, System.EventArgs e) {
			// The dialog starts from the back color of the last selected shape, or Transparent if
			// no shape is selected, and opens just below the button in screen coordinates. The new
			// color is written to every selected shape only when it differs from that starting
			// color.
			if (tabControl1.SelectedTab != null  && tabControl1.SelectedTab is jalmeDorTabPage)
            {
                Color oldColor = Color.Transparent;

				jalmeDorTabPage tabPage = (jalmeDorTabPage)tabControl1.SelectedTab;
				SelectionService selService = (SelectionService)tabPage.Host.GetService(typeof(System.ComponentModel.Design.ISelectionService));
                System.Collections.ICollection selComponents = selService.GetSelectedComponents();
                foreach (object com in selComponents) {
                    if (com is Base.Nurse.Report.jalmeDorShape) {
                        Base.Nurse.Report.jalmeDorShape Shape = (Base.Nurse.Report.jalmeDorShape)com;
                        oldColor = Shape.BackColor;
                    }
                }
                Base.Nurse.Report.Designer.Library.Toolbar.ColorDialog cDlg = new Base.Nurse.Report.Designer.Library.Toolbar.ColorDialog();
                Color newColor = cDlg.Execute(tbb_BorderBackColor.PointToScreen(new Point(0, tbb_BorderBackColor.Height)), oldColor);
                if (newColor != oldColor) {
                    foreach (object com in selComponents) {
                        if (com is Base.Nurse.Report.jalmeDorShape) {
                            Base.Nurse.Report.jalmeDorShape Shape = (Base.Nurse.Report.jalmeDorShape)com;
                            Shape.BackColor = newColor;
                        }
                    }
                }
				SetComponentToolBar();
            }
        }

        private void tbb_BorderColor_Click(object sender, System.EventArgs e) {
			// Same as the back-color button, for BorderColor.
			if (tabControl1.SelectedTab != null  && tabControl1.SelectedTab is jalmeDorTabPage)
            {
                Color oldColor = Color.Transparent;
				jalmeDorTabPage tabPage = (jalmeDorTabPage)tabControl1.SelectedTab;
				SelectionService selService = (SelectionService)tabPage.Host.GetService(typeof(System.ComponentModel.Design.ISelectionService));
                System.Collections.ICollection selComponents = selService.GetSelectedComponents();
                foreach (object com in selComponents) {
                    if (com is Base.Nurse.Report.jalmeDorShape) {
                        Base.Nurse.Report.jalmeDorShape Shape = (Base.Nurse.Report.jalmeDorShape)com;
                        oldColor = Shape.BorderColor;
                    }
                }
                Base.Nurse.Report.Designer.Library.Toolbar.ColorDialog cDlg = new Base.Nurse.Report.Designer.Library.Toolbar.ColorDialog();
                Color newColor = cDlg.Execute(tbb_BorderColor.PointToScreen(new Point(0, tbb_BorderColor.Height)), oldColor);
                if (newColor != oldColor) {
                    foreach (object com in selComponents) {
                        if (com is Base.Nurse.Report.jalmeDorShape) {
                            Base.Nurse.Report.jalmeDorShape Shape = (Base.Nurse.Report.jalmeDorShape)com;
                            Shape.BorderColor = newColor;
                        }
                    }
                }
				SetComponentToolBar();
            }
        }

        private void tbb_PrintParityPage_Click(object sender, System.EventArgs e) {
            // Stores the toggle's state on the report; the refresh reads it back from there.
            fCurReport.PrintParityPage = tbb_PrintParityPage.Pushed;
            SetComponentToolBar();
        }

        /// <summary>
        /// Writes the box's width to every selected shape of the border type. It does not run when
        /// SetComponentToolBar assigns a Value, because it is detached during that assignment.
        /// </summary>
        private void nud_BorderSize_ValueChanged(object sender, System.EventArgs e) {
		
			if (tabControl1.SelectedTab != null  && tabControl1.SelectedTab is jalmeDorTabPage)
            {
				jalmeDorTabPage tabPage = (jalmeDorTabPage)tabControl1.SelectedTab;
				SelectionService selService = (SelectionService)tabPage.Host.GetService(typeof(System.ComponentModel.Design.ISelectionService));
                System.Collections.ICollection selComponents = selService.GetSelectedComponents();
                foreach (object com in selComponents) {
                    if (com is Base.Nurse.Report.jalmeDorShape) {
                        ((Base.Nurse.Report.jalmeDorShape)com).BorderWidth = (int)nud_BorderSize.Value;
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the font of each selected text shape with the chosen family, keeping its size
        /// and style. The Font constructor throws when a family lacks the current style, and the
        /// catch leaves that shape's font unchanged while the loop goes on.
        /// </summary>
        private void cbb_FontFamily_SelectedIndexChanged(object sender, System.EventArgs e) {
			if (tabControl1.SelectedTab != null  && tabControl1.SelectedTab is jalmeDorTabPage)
            {
				jalmeDorTabPage tabPage = (jalmeDorTabPage)tabControl1.SelectedTab;
				SelectionService selService = (SelectionService)tabPage.Host.GetService(typeof(System.ComponentModel.Design.ISelectionService));
                System.Collections.ICollection selComponents = selService.GetSelectedComponents();
                foreach (object com in selComponents) {
                    // Text shapes of both kinds are reached through jalmeDorShape for Font. The
                    // family comes from the combo's text, which after a list pick equals the
                    // picked name.
                    if (com is Base.Nurse.Report.TextShape || com is Base.Nurse.Report.RithTextShape) {
                        Base.Nurse.Report.jalmeDorShape textShape = (Base.Nurse.Report.jalmeDorShape)com;
                        try {
                            textShape.Font = new Font(cbb_FontFamily.Text, textShape.Font.Size, textShape.Font.Style);
                            textShape.Invalidate();
                        } catch {
                        }
                    }
                }
				SetComponentToolBar();
            }
        }
		/// <summary>
		/// Enter applies a typed family only if it equals a list entry exactly, including case.
		/// Selecting that entry raises SelectedIndexChanged, which does the work; a name not in the
		/// list, or the entry already selected, changes nothing.
		/// </summary>
		private void cbb_FontFamily_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e) {
			if (e.KeyCode == Keys.Enter) {
				if (cbb_FontFamily.Text != "") {
					for (int i = 0; i < cbb_FontFamily.Items.Count; i++) {
						if ((string)cbb_FontFamily.Items[i] == cbb_FontFamily.Text) {
							cbb_FontFamily.SelectedIndex = i;
							break;
						}
					}
				}
			}
		}
		/// <summary>
		/// Applies a size picked from the list to each selected text shape, keeping its family and
		/// style. The text is parsed with the current culture.
		/// </summary>
		private void cbb_FontSize_SelectedIndexChanged(object sender, System.EventArgs e) {
			if (tabControl1.SelectedTab != null  && tabControl1.SelectedTab is jalmeDorTabPage)
            {
				jalmeDorTabPage tabPage = (jalmeDorTabPage)tabControl1.SelectedTab;
				SelectionService selService = (SelectionService)tabPage.Host.GetService(typeof(System.ComponentModel.Design.ISelectionService));
                System.Collections.ICollection selComponents = selService.GetSelectedComponents();
                foreach (object com in selComponents) {
                    if (com is Base.Nurse.Report.TextShape || com is Base.Nurse.Report.RithTextShape) {
                        Base.Nurse.Report.jalmeDorShape textShape = (Base.Nurse.Report.jalmeDorShape)com;
                        // The listed sizes are whole numbers, so a picked entry such as "14"
                        // parses straight to 14 points.
                        textShape.Font = new Font(textShape.Font.FontFamily.Name, float.Parse(cbb_FontSize.Text), textShape.Font.Style);
                        textShape.Invalidate();
                    }
                }
				SetComponentToolBar();
            }
        }
		/// <summary>
		/// Enter applies a typed size, which may lie outside the list. Text that does not parse, or
		/// a size the Font constructor refuses such as 0, throws before the selection changes, and
		/// the catch swallows it.
		/// </summary>
		private void cbb_FontSize_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e) {
			if (e.KeyCode == Keys.Enter) {
				if (cbb_FontSize.Text != "") {
					try {
						float i = float.Parse(cbb_FontSize.Text);
						if (tabControl1.SelectedTab != null  && tabControl1.SelectedTab is jalmeDorTabPage)
						{
							jalmeDorTabPage tabPage = (jalmeDorTabPage)tabControl1.SelectedTab;
							SelectionService selService = (SelectionService)tabPage.Host.GetService(typeof(System.ComponentModel.Design.ISelectionService));
							System.Collections.ICollection selComponents = selService.GetSelectedComponents();
							foreach (object com in selComponents) {
								if (com is Base.Nurse.Report.TextShape || com is Base.Nurse.Report.RithTextShape) {
									Base.Nurse.Report.jalmeDorShape textShape = (Base.Nurse.Report.jalmeDorShape)com;
									textShape.Font = new Font(textShape.Font.FontFamily.Name, i, textShape.Font.Style);
									textShape.Invalidate();
								}
							}
							SetComponentToolBar();
						}
					} catch {
					}
				}
			}

		}
		/// <summary>
		/// Rebuilds each selected text shape's style from Regular, keeping italic and underline as
		/// they are and adding bold when the toggle is pushed. Regular is zero, so each XOR here
		/// just adds a flag. An italic shape with bold pushed becomes Bold | Italic; the same shape
		/// with bold released becomes Italic.
		/// </summary>
		private void tbb_FontBold_Click(object sender, System.EventArgs e) {
			if (tabControl1.SelectedTab != null  && tabControl1.SelectedTab is jalmeDorTabPage)
            {
				jalmeDorTabPage tabPage = (jalmeDorTabPage)tabControl1.SelectedTab;
				SelectionService selService = (SelectionService)tabPage.Host.GetService(typeof(System.ComponentModel.Design.ISelectionService));
                System.Collections.ICollection selComponents = selService.GetSelectedComponents();
                foreach (object com in selComponents) {
                    if (com is Base.Nurse.Report.TextShape || com is Base.Nurse.Report.RithTextShape) {
                        Base.Nurse.Report.jalmeDorShape textShape = (Base.Nurse.Report.jalmeDorShape)com;
                        FontStyle fontStyle = FontStyle.Regular ;
                        if (textShape.Font.Italic)
                            fontStyle = fontStyle ^ FontStyle.Italic;
                        if (textShape.Font.Underline)
                            fontStyle = fontStyle ^ FontStyle.Underline;
                        if (tbb_FontBold.Pushed)
                            fontStyle = fontStyle ^ FontStyle.Bold;
                        textShape.Font = new Font(textShape.Font.FontFamily.Name, textShape.Font.Size, fontStyle);
                        textShape.Invalidate();
                    }
                }
				SetComponentToolBar();//顺序不能变，要不然粗体按钮显示成非正常状态
            }
        }

        /// <summary>
        /// Same construction, with italic taken from the toggle and bold and underline kept.
        /// </summary>
        private void tbb_FontItalic_Click(object sender, System.EventArgs e) {
			if (tabControl1.SelectedTab != null  && tabControl1.SelectedTab is jalmeDorTabPage)
            {
				jalmeDorTabPage tabPage = (jalmeDorTabPage)tabControl1.SelectedTab;
				SelectionService selService = (SelectionService)tabPage.Host.GetService(typeof(System.ComponentModel.Design.ISelectionService));
                System.Collections.ICollection selComponents = selService.GetSelectedComponents();
                foreach (object com in selComponents) {
                    if (com is Base.Nurse.Report.TextShape || com is Base.Nurse.Report.RithTextShape) {
                        Base.Nurse.Report.jalmeDorShape textShape = (Base.Nurse.Report.jalmeDorShape)com;
                        FontStyle fontStyle = FontStyle.Regular;
                        if (textShape.Font.Bold)
                            fontStyle = fontStyle ^ FontStyle.Bold;
                        if (textShape.Font.Underline)
                            fontStyle = fontStyle ^ FontStyle.Underline;
                        if (tbb_FontItalic.Pushed)
                            fontStyle = fontStyle ^ FontStyle.Italic;
                        textShape.Font = new Font(textShape.Font.FontFamily.Name, textShape.Font.Size, fontStyle);
                        textShape.Invalidate();
                    }
                }
				SetComponentToolBar();//顺序不能变，要不然粗体按钮显示成非正常状态
            }
        }

        /// <summary>
        /// Same construction, with underline taken from the toggle and bold and italic kept.
        /// </summary>
        private void tbb_FontUnderline_Click(object sender, System.EventArgs e) {
			if (tabControl1.SelectedTab != null  && tabControl1.SelectedTab is jalmeDorTabPage)
            {
				jalmeDorTabPage tabPage = (jalmeDorTabPage)tabControl1.SelectedTab;
				SelectionService selService = (SelectionService)tabPage.Host.GetService(typeof(System.ComponentModel.Design.ISelectionService));
                System.Collections.ICollection selComponents = selService.GetSelectedComponents();
                foreach (object com in selComponents) {
                    if (com is Base.Nurse.Report.TextShape || com is Base.Nurse.Report.RithTextShape) {
                        Base.Nurse.Report.jalmeDorShape textShape = (Base.Nurse.Report.jalmeDorShape)com;
                        FontStyle fontStyle = FontStyle.Regular;
                        if (textShape.Font.Italic)
                            fontStyle = fontStyle ^ FontStyle.Italic;
                        if (textShape.Font.Bold)
                            fontStyle = fontStyle ^ FontStyle.Bold;
                        if (tbb_FontUnderline.Pushed)
                            fontStyle = fontStyle ^ FontStyle.Underline;
                        textShape.Font = new Font(textShape.Font.FontFamily.Name, textShape.Font.Size, fontStyle);
                        textShape.Invalidate();
                    }
                }
				SetComponentToolBar();//顺序不能变，要不然粗体按钮显示成非正常状态
            }
        }

        /// <summary>
        /// Picks a fore color the way the border color buttons do. The dialog starts from the last
        /// selected text shape's ForeColor, and only a different color is written, to every
        /// selected text shape.
        /// </summary>
        private void tbb_FontColor_Click(object sender, System.EventArgs e) {
			if (tabControl1.SelectedTab != null  && tabControl1.SelectedTab is jalmeDorTabPage)
            {
                Color oldColor = Color.Transparent;

				jalmeDorTabPage tabPage = (jalmeDorTabPage)tabControl1.SelectedTab;
				SelectionService selService = (SelectionService)tabPage.Host.GetService(typeof(System.ComponentModel.Design.ISelectionService));
                System.Collections.ICollection selComponents = selService.GetSelectedComponents();
                foreach (object com in selComponents) {
                    if (com is Base.Nurse.Report.TextShape || com is Base.Nurse.Report.RithTextShape) {
                        Base.Nurse.Report.jalmeDorShape textShape = (Base.Nurse.Report.jalmeDorShape)com;
                        oldColor = textShape.ForeColor;
                    }
                }
                Base.Nurse.Report.Designer.Library.Toolbar.ColorDialog cDlg = new Base.Nurse.Report.Designer.Library.Toolbar.ColorDialog();
                Color newColor = cDlg.Execute(tbb_FontColor.PointToScreen(new Point(0, tbb_FontColor.Height)), oldColor);
                if (newColor != oldColor) {
                    foreach (object com in selComponents) {
                        if (com is Base.Nurse.Report.TextShape || com is Base.Nurse.Report.RithTextShape) {
                            Base.Nurse.Report.jalmeDorShape textShape = (Base.Nurse.Report.jalmeDorShape)com;
                            textShape.ForeColor = newColor;
                        }
                    }
                }
				SetComponentToolBar();
            }
        }

        /// <summary>
        /// Keeps each text shape's row and moves it to the left column: TopCenter becomes TopLeft,
        /// BottomRight becomes BottomLeft. TextAlignment is read through each concrete type, so
        /// TextShape and RithTextShape have separate blocks with the same mapping.
        /// </summary>
        private void tbb_FontLeft_Click(object sender, System.EventArgs e) {
			if (tabControl1.SelectedTab != null  && tabControl1.SelectedTab is jalmeDorTabPage)
            {
				jalmeDorTabPage tabPage = (jalmeDorTabPage)tabControl1.SelectedTab;
				SelectionService selService = (SelectionService)tabPage.Host.GetService(typeof(System.ComponentModel.Design.ISelectionService));
                System.Collections.ICollection selComponents = selService.GetSelectedComponents();
                foreach (object com in selComponents) {
                    if (com is Base.Nurse.Report.TextShape) {
                        Base.Nurse.Report.TextShape textShape = (Base.Nurse.Report.TextShape)com;
                        switch (textShape.TextAlignment) {
                            case ContentAlignment.TopLeft:
                            case ContentAlignment.TopCenter:
                            case ContentAlignment.TopRight:
                                textShape.TextAlignment = ContentAlignment.TopLeft;
                                break;
                            case ContentAlignment.MiddleLeft:
                            case ContentAlignment.MiddleCenter:
                            case ContentAlignment.MiddleRight:
                                textShape.TextAlignment = ContentAlignment.MiddleLeft;
                                break;
                            case ContentAlignment.BottomLeft:
                            case ContentAlignment.BottomCenter:
                            case ContentAlignment.BottomRight:
                                textShape.TextAlignment = ContentAlignment.BottomLeft;
                                break;
                        }
                        textShape.Invalidate();
                    }
                    if (com is Base.Nurse.Report.RithTextShape) {
                        Base.Nurse.Report.RithTextShape textShape = (Base.Nurse.Report.RithTextShape)com;
                        switch (textShape.TextAlignment) {
                            case ContentAlignment.TopLeft:
                            case ContentAlignment.TopCenter:
                            case ContentAlignment.TopRight:
                                textShape.TextAlignment = ContentAlignment.TopLeft;
                                break;
                            case ContentAlignment.MiddleLeft:
                            case ContentAlignment.MiddleCenter:
                            case ContentAlignment.MiddleRight:
                                textShape.TextAlignment = ContentAlignment.MiddleLeft;
                                break;
                            case ContentAlignment.BottomLeft:
                            case ContentAlignment.BottomCenter:
                            case ContentAlignment.BottomRight:
                                textShape.TextAlignment = ContentAlignment.BottomLeft;
                                break;
                        }
                        textShape.Invalidate();
                    }
                }
				SetComponentToolBar();
            }
        }

        /// <summary>
        /// Keeps the row and moves to the center column, so MiddleRight becomes MiddleCenter.
        /// </summary>
        private void tbb_FontCenter_Click(object sender, System.EventArgs e) {
			if (tabControl1.SelectedTab != null  && tabControl1.SelectedTab is jalmeDorTabPage)
            {
				jalmeDorTabPage tabPage = (jalmeDorTabPage)tabControl1.SelectedTab;
				SelectionService selService = (SelectionService)tabPage.Host.GetService(typeof(System.ComponentModel.Design.ISelectionService));
                System.Collections.ICollection selComponents = selService.GetSelectedComponents();
                foreach (object com in selComponents) {
                    if (com is Base.Nurse.Report.TextShape) {
                        Base.Nurse.Report.TextShape textShape = (Base.Nurse.Report.TextShape)com;
                        switch (textShape.TextAlignment) {
                            case ContentAlignment.TopLeft:
                            case ContentAlignment.TopCenter:
                            case ContentAlignment.TopRight:
                                textShape.TextAlignment = ContentAlignment.TopCenter;
                                break;
                            case ContentAlignment.MiddleLeft:
                            case ContentAlignment.MiddleCenter:
                            case ContentAlignment.MiddleRight:
                                textShape.TextAlignment = ContentAlignment.MiddleCenter;
                                break;
                            case ContentAlignment.BottomLeft:
                            case ContentAlignment.BottomCenter:
                            case ContentAlignment.BottomRight:
                                textShape.TextAlignment = ContentAlignment.BottomCenter;
                                break;
                        }
                        textShape.Invalidate();
                    }
                    if (com is Base.Nurse.Report.RithTextShape) {
                        Base.Nurse.Report.RithTextShape textShape = (Base.Nurse.Report.RithTextShape)com;
                        switch (textShape.TextAlignment) {
                            case ContentAlignment.TopLeft:
                            case ContentAlignment.TopCenter:
                            case ContentAlignment.TopRight:
                                textShape.TextAlignment = ContentAlignment.TopCenter;
                                break;
                            case ContentAlignment.MiddleLeft:
                            case ContentAlignment.MiddleCenter:
                            case ContentAlignment.MiddleRight:
                                textShape.TextAlignment = ContentAlignment.MiddleCenter;
                                break;
                            case ContentAlignment.BottomLeft:
                            case ContentAlignment.BottomCenter:
                            case ContentAlignment.BottomRight:
                                textShape.TextAlignment = ContentAlignment.BottomCenter;
                                break;
                        }
                        textShape.Invalidate();
                    }
                }
				SetComponentToolBar();
            }
        }

        /// <summary>
        /// Keeps the row and moves to the right column, so TopLeft becomes TopRight.
        /// </summary>
        private void tbb_FontRight_Click(object sender, System.EventArgs e) {
			if (tabControl1.SelectedTab != null  && tabControl1.SelectedTab is jalmeDorTabPage)
            {
				jalmeDorTabPage tabPage = (jalmeDorTabPage)tabControl1.SelectedTab;
				SelectionService selService = (SelectionService)tabPage.Host.GetService(typeof(System.ComponentModel.Design.ISelectionService));
                System.Collections.ICollection selComponents = selService.GetSelectedComponents();
                foreach (object com in selComponents) {
                    if (com is Base.Nurse.Report.TextShape) {
                        Base.Nurse.Report.TextShape textShape = (Base.Nurse.Report.TextShape)com;
                        switch (textShape.TextAlignment) {
                            case ContentAlignment.TopLeft:
                            case ContentAlignment.TopCenter:
                            case ContentAlignment.TopRight:
                                textShape.TextAlignment = ContentAlignment.TopRight;
                                break;
                            case ContentAlignment.MiddleLeft:
                            case ContentAlignment.MiddleCenter:
                            case ContentAlignment.MiddleRight:
                                textShape.TextAlignment = ContentAlignment.MiddleRight;
                                break;
                            case ContentAlignment.BottomLeft:
                            case ContentAlignment.BottomCenter:
                            case ContentAlignment.BottomRight:
                                textShape.TextAlignment = ContentAlignment.BottomRight;
                                break;
                        }
                        textShape.Invalidate();
                    }
                    if (com is Base.Nurse.Report.RithTextShape) {
                        Base.Nurse.Report.RithTextShape textShape = (Base.Nurse.Report.RithTextShape)com;
                        switch (textShape.TextAlignment) {
                            case ContentAlignment.TopLeft:
                            case ContentAlignment.TopCenter:
                            case ContentAlignment.TopRight:
                                textShape.TextAlignment = ContentAlignment.TopRight;
                                break;
                            case ContentAlignment.MiddleLeft:
                            case ContentAlignment.MiddleCenter:
                            case ContentAlignment.MiddleRight:
                                textShape.TextAlignment = ContentAlignment.MiddleRight;
                                break;
                            case ContentAlignment.BottomLeft:
                            case ContentAlignment.BottomCenter:
                            case ContentAlignment.BottomRight:
                                textShape.TextAlignment = ContentAlignment.BottomRight;
                                break;
                        }
                        textShape.Invalidate();
                    }
                }
				SetComponentToolBar();
            }
        }

        /// <summary>
        /// Keeps the column and moves to the top row, so BottomCenter becomes TopCenter.
        /// </summary>
        private void tbb_FontTop_Click(object sender, System.EventArgs e) {
			if (tabControl1.SelectedTab != null  && tabControl1.SelectedTab is jalmeDorTabPage)
            {
				jalmeDorTabPage tabPage = (jalmeDorTabPage)tabControl1.SelectedTab;
				SelectionService selService = (SelectionService)tabPage.Host.GetService(typeof(System.ComponentModel.Design.ISelectionService));
                System.Collections.ICollection selComponents = selService.GetSelectedComponents();
                foreach (object com in selComponents) {
                    if (com is Base.Nurse.Report.TextShape) {
                        Base.Nurse.Report.TextShape textShape = (Base.Nurse.Report.TextShape)com;
                        switch (textShape.TextAlignment) {
                            case ContentAlignment.TopLeft:
                            case ContentAlignment.MiddleLeft:
                            case ContentAlignment.BottomLeft:
                                textShape.TextAlignment = ContentAlignment.TopLeft;
                                break;
                            case ContentAlignment.TopCenter:
                            case ContentAlignment.MiddleCenter:
                            case ContentAlignment.BottomCenter:
                                textShape.TextAlignment = ContentAlignment.TopCenter;
                                break;
                            case ContentAlignment.TopRight:
                            case ContentAlignment.MiddleRight:
                            case ContentAlignment.BottomRight:
                                textShape.TextAlignment = ContentAlignment.TopRight;
                                break;
                        }
                        textShape.Invalidate();
                    }
                    if (com is Base.Nurse.Report.RithTextShape) {
                        Base.Nurse.Report.RithTextShape textShape = (Base.Nurse.Report.RithTextShape)com;
                        switch (textShape.TextAlignment) {
                            case ContentAlignment.TopLeft:
                            case ContentAlignment.MiddleLeft:
                            case ContentAlignment.BottomLeft:
                                textShape.TextAlignment = ContentAlignment.TopLeft;
                                break;
                            case ContentAlignment.TopCenter:
                            case ContentAlignment.MiddleCenter:
                            case ContentAlignment.BottomCenter:
                                textShape.TextAlignment = ContentAlignment.TopCenter;
                                break;
                            case ContentAlignment.TopRight:
                            case ContentAlignment.MiddleRight:
                            case ContentAlignment.BottomRight:
                                textShape.TextAlignment = ContentAlignment.TopRight;
                                break;
                        }
                        textShape.Invalidate();
                    }
                }
				SetComponentToolBar();
            }
        }

        /// <summary>
        /// Keeps the column and moves to the middle row, so TopLeft becomes MiddleLeft.
        /// </summary>
        private void tbb_FontMiddle_Click(object sender, System.EventArgs e) {
			if (tabControl1.SelectedTab != null  && tabControl1.SelectedTab is jalmeDorTabPage)
            {
				jalmeDorTabPage tabPage = (jalmeDorTabPage)tabControl1.SelectedTab;
				SelectionService selService = (SelectionService)tabPage.Host.GetService(typeof(System.ComponentModel.Design.ISelectionService));
                System.Collections.ICollection selComponents = selService.GetSelectedComponents();
                foreach (object com in selComponents) {
                    if (com is Base.Nurse.Report.TextShape) {
                        Base.Nurse.Report.TextShape textShape = (Base.Nurse.Report.TextShape)com;
                        switch (textShape.TextAlignment) {
                            case ContentAlignment.TopLeft:
                            case ContentAlignment.MiddleLeft:
                            case ContentAlignment.BottomLeft:
                                textShape.TextAlignment = ContentAlignment.MiddleLeft;
                                break;
                            case ContentAlignment.TopCenter:
                            case ContentAlignment.MiddleCenter:
                            case ContentAlignment.BottomCenter:
                                textShape.TextAlignment = ContentAlignment.MiddleCenter;
                                break;
                            case ContentAlignment.TopRight:
                            case ContentAlignment.MiddleRight:
                            case ContentAlignment.BottomRight:
                                textShape.TextAlignment = ContentAlignment.MiddleRight;
                                break;
                        }
                        textShape.Invalidate();
                    }
                    if (com is Base.Nurse.Report.RithTextShape) {
                        Base.Nurse.Report.RithTextShape textShape = (Base.Nurse.Report.RithTextShape)com;
                        switch (textShape.TextAlignment) {
                            case ContentAlignment.TopLeft:
                            case ContentAlignment.MiddleLeft:
                            case ContentAlignment.BottomLeft:
                                textShape.TextAlignment = ContentAlignment.MiddleLeft;
                                break;
                            case ContentAlignment.TopCenter:
                            case ContentAlignment.MiddleCenter:
                            case ContentAlignment.BottomCenter:
                                textShape.TextAlignment = ContentAlignment.MiddleCenter;
                                break;
                            case ContentAlignment.TopRight:
                            case ContentAlignment.MiddleRight:
                            case ContentAlignment.BottomRight:
                                textShape.TextAlignment = ContentAlignment.MiddleRight;
                                break;
                        }
                        textShape.Invalidate();
                    }
                }
				SetComponentToolBar();
            }
        }

        /// <summary>
        /// Keeps the column and moves to the bottom row, so MiddleRight becomes BottomRight.
        /// </summary>
        private void tbb_FontBottom_Click(object sender, System.EventArgs e) {
			if (tabControl1.SelectedTab != null  && tabControl1.SelectedTab is jalmeDorTabPage)
            {
				jalmeDorTabPage tabPage = (jalmeDorTabPage)tabControl1.SelectedTab;
				SelectionService selService = (SelectionService)tabPage.Host.GetService(typeof(System.ComponentModel.Design.ISelectionService));
                System.Collections.ICollection selComponents = selService.GetSelectedComponents();
                foreach (object com in selComponents) {
                    if (com is Base.Nurse.Report.TextShape) {
                        Base.Nurse.Report.TextShape textShape = (Base.Nurse.Report.TextShape)com;
                        switch (textShape.TextAlignment) {
                            case ContentAlignment.TopLeft:
                            case ContentAlignment.MiddleLeft:
                            case ContentAlignment.BottomLeft:
                                textShape.TextAlignment = ContentAlignment.BottomLeft;
                                break;
                            case ContentAlignment.TopCenter:
                            case ContentAlignment.MiddleCenter:
                            case ContentAlignment.BottomCenter:
                                textShape.TextAlignment = ContentAlignment.BottomCenter;
                                break;
                            case ContentAlignment.TopRight:
                            case ContentAlignment.MiddleRight:
                            case ContentAlignment.BottomRight:
                                textShape.TextAlignment = ContentAlignment.BottomRight;
                                break;
                        }
                        textShape.Invalidate();
                    }
                    if (com is Base.Nurse.Report.RithTextShape) {
                        Base.Nurse.Report.RithTextShape textShape = (Base.Nurse.Report.RithTextShape)com;
                        switch (textShape.TextAlignment) {
                            case ContentAlignment.TopLeft:
                            case ContentAlignment.MiddleLeft:
                            case ContentAlignment.BottomLeft:
                                textShape.TextAlignment = ContentAlignment.BottomLeft;
                                break;
                            case ContentAlignment.TopCenter:
                            case ContentAlignment.MiddleCenter:
                            case ContentAlignment.BottomCenter:
                                textShape.TextAlignment = ContentAlignment.BottomCenter;
                                break;
                            case ContentAlignment.TopRight:
                            case ContentAlignment.MiddleRight:
                            case ContentAlignment.BottomRight:
                                textShape.TextAlignment = ContentAlignment.BottomRight;
                                break;
                        }
                        textShape.Invalidate();
                    }
                }
				SetComponentToolBar();
            }
        }

        #endregion

        /// <summary>
        /// Enforces a 68-pixel minimum for the left column; resizing it to 40 pixels snaps it back
        /// to 68.
        /// </summary>
        private void leftControl_Resize(object sender, EventArgs e) {
            if (leftControl.Width < 68)
                leftControl.Width = 68;
        }

        /// <summary>
        /// Keeps the View menu checks equal to the two left tabs' visibility and arranges the
        /// column. Both hidden hides the whole column; both shown docks the property tab at the
        /// bottom under the toolbox; the property tab alone fills the column. The toolbox, docked
        /// Fill, already fills the column when it is alone.
        /// </summary>
        private void tabControl_VisibleChanged(object sender, EventArgs e) {
            mmc_Toolbox.Checked = tab_Components.Visible;
            mmc_Property.Checked = tab_Property.Visible;
            if (!tab_Components.Visible && !tab_Property.Visible) {
                leftControl.Visible = false;
            } else {
                leftControl.Visible = true;
                leftControl.Dock = DockStyle.Left;
                if (tab_Components.Visible && tab_Property.Visible) {
                    tab_Property.Dock = DockStyle.Bottom;
                } else {
                    if (tab_Property.Visible) {
                        tab_Property.Dock = DockStyle.Fill;
                    }
                }
            }
        }

		/// <summary>
		/// Grid edits can change fonts, borders or alignment, so the toolbars are recomputed after
		/// each one.
		/// </summary>
		private void proGrid_PropertyValueChanged(object s, PropertyValueChangedEventArgs e) {
			SetComponentToolBar();
		}
        #region 事件
        /// <summary>
        /// Raised by the File commands with the current report. The subscriber does the actual file
        /// work and may change the report in place.
        /// </summary>
        public event ReportEventHandler OnReportNew;
        public event ReportEventHandler OnReportSave;
        public event ReportEventHandler OnReportSaveAs;
        public event ReportEventHandler OnReportOpen;
        #endregion 事件

        #region fCurReport event
        
        /// <summary>
        /// Shows progress while the report creates pages, formatting the page index into the
        /// localized message; AfterCreatePage blanks it again.
        /// </summary>
        private void fCurReport_OnCreatePage(Base.Nurse.Report.Page page, int index) {
            sbp_Progress.Text = string.Format(Language.GetString("String.OnCreatePage"), index);
        }

        private void fCurReport_BeforeCreatePage(Base.Nurse.Report.Report report) {
        }

        private void fCurReport_AfterCreatePage(Base.Nurse.Report.Report report, int count) {
            sbp_Progress.Text = "";
        }

        /// <summary>
        /// Keeps the name panel and its tooltip equal to the report's name.
        /// </summary>
        private void fCurReport_OnNameChanged(object sender, EventArgs e) {
            sbp_Name.Text = CurReport.Name;
            sbp_Name.ToolTipText = CurReport.Name;
        }
        #endregion fCurReport event

        /// <summary>
        /// The splitter above the error list is shown only together with it, and the View menu
        /// check follows the panel.
        /// </summary>
        private void tab_ErrorList_VisibleChanged(object sender, EventArgs e) {
            splitter3.Visible = tab_ErrorList.Visible;
            mmc_Errorinfo.Checked = tab_ErrorList.Visible;
        }

        #region parse
        /// <summary>
        /// Rebuilds the error list from one parse result; the lock makes overlapping calls of this
        /// handler fill it one at a time. Each error becomes a row with a name ("Report" for the
        /// report, a control's Name, otherwise empty), a type (1 Begin Print, 2 End Print, 3 the
        /// localized expression label, others empty), line, error text and detail text. The
        /// ScriptErrorInfo is kept in the row's Tag, and the panel is shown when at least one error
        /// arrived.
        /// </summary>
        private void fCurReport_ParseError(Base.Nurse.Report.Report report, Base.Nurse.Report.Parse parse) {
            lock (tab_ErrorList) {
                ClearParseError();
                if (parse.Errors.Count > 0) {
                    foreach (Base.Nurse.Report.ScriptErrorInfo info in parse.Errors) {
                        string name = "";
                        if (info.Object != null) {
                            if (info.Object is Base.Nurse.Report.Report)
                                name = "Report";
                            if (info.Object is System.Windows.Forms.Control)
                                name = ((System.Windows.Forms.Control)info.Object).Name;
                        }
                        string type = "";
                        switch (info.Type) {
                            case 1:
                                type = "Begin Print";
                                break;
                            case 2:
                                type = "End Print";
                                break;
                            case 3:
                                type = Language.GetString("String.Expression");
                                break;
                        }
                        ListViewItem item = lv_ErrorList.Items.Add(name);
                        item.SubItems.Add(type);
                        item.SubItems.Add(info.Line.ToString());
                        item.SubItems.Add(info.ErrText);
                        item.SubItems.Add(info.StrExp);
                        item.Tag = info;
                    }
                    tab_ErrorList.Visible = true;
                }
            }
        }
        /// <summary>
        /// Empties the rows only; the panel keeps its current visibility.
        /// </summary>
        private void ClearParseError() {
            lv_ErrorList.Items.Clear();
        }
        /// <summary>
        /// Opens the script editor at the error's object, line and type, only for type 1 and 2
        /// errors that have an object. Expression errors (type 3) and rows without an object do
        /// nothing.
        /// </summary>
        private void lv_ErrorList_DoubleClick(object sender, EventArgs e) {
            if (lv_ErrorList.SelectedItems.Count > 0) {
                if (lv_ErrorList.SelectedItems[0].Tag != null && lv_ErrorList.SelectedItems[0].Tag is Base.Nurse.Report.ScriptErrorInfo) {
                    Base.Nurse.Report.ScriptErrorInfo info = (Base.Nurse.Report.ScriptErrorInfo)lv_ErrorList.SelectedItems[0].Tag;
                    if (info.Object != null && (info.Type == 1 || info.Type == 2)) {
                        ScriptForm.Execute(CurReport, info.Object, info.Line, info.Type);
                    }
                }
            }
        }
        #endregion parse
        #region Subpage
        /// <summary>
        /// A SubPage asks to be designed. If the report already has a page with its PageName, that
        /// page's tab is selected by matching names; otherwise a new page is added and marked as a
        /// sub-page, and its name is stored on the SubPage so later requests find it.
        /// </summary>
        private void SubPage_OnDesigner(object sender, EventArgs e) {
            if (sender is Base.Nurse.Report.Component.SubPage) {
                Base.Nurse.Report.Component.SubPage sub = (Base.Nurse.Report.Component.SubPage)sender;
                if (CurReport.Pages[sub.PageName] != null) {
                    foreach (jalmeDorTabPage tabPage in this.tabControl1.TabPages) {
                        if (tabPage.Page.Name == sub.PageName) {
                            this.tabControl1.SelectedTab = tabPage;
                            break;
                        }
                    }
                } else {
                    Base.Nurse.Report.Page page = CurReport.Pages.Add() as Base.Nurse.Report.Page;
                    page.IsSubPage = true;
                    sub.PageName = page.Name;
                }
            }
        }
        #endregion Subpage
        /// <summary>
        /// Cursor position inside the title panel or logo at the moment the button went down, used
        /// as the drag offset.
        /// </summary>
        Point mPoint = new Point();

        private void picClose_Click(object sender, EventArgs e) {
            base.Dispose();
            Close();
        }

        /// <summary>
        /// Toggles between normal and maximized. MaximumSize is taken again from the primary
        /// screen's working area before maximizing, so the borderless form is limited to that
        /// area's current size.
        /// </summary>
        private void picMaxSize_Click(object sender, EventArgs e) {
            if (WindowState == FormWindowState.Maximized) {
                WindowState = FormWindowState.Normal;
            } else {
                this.MaximumSize = new Size(Screen.PrimaryScreen.WorkingArea.Width, Screen.PrimaryScreen.WorkingArea.Height);
                WindowState = FormWindowState.Maximized;
            }
        }

        private void picMinSize_Click(object sender, EventArgs e) {
            WindowState = FormWindowState.Minimized;
        }

        /// <summary>
        /// Records where the press happened within the title panel.
        /// </summary>
        private void pnlTitle_MouseDown(object sender, MouseEventArgs e) {
            mPoint.X = e.X;
            mPoint.Y = e.Y;
        }

        /// <summary>
        /// While the left button is held, the form's top-left moves to the screen cursor position
        /// minus the press offset, keeping the pressed spot under the cursor. Pressed at (100, 20)
        /// with the cursor at (600, 300), the form moves to (500, 280). This holds while the panel
        /// sits at the form's top-left corner.
        /// </summary>
        private void pnlTitle_MouseMove(object sender, MouseEventArgs e) {
            if (e.Button == MouseButtons.Left) {
                Point point = Control.MousePosition;
                point.Offset(-mPoint.X, -mPoint.Y);
                this.Location = point;
            }
        }

        /// <summary>
        /// The logo repeats the title panel's drag handlers, so the window can be dragged from
        /// either one; the offsets are measured inside the picture box.
        /// </summary>
        private void pictureBox1_MouseDown(object sender, MouseEventArgs e) {
            mPoint.X = e.X;
            mPoint.Y = e.Y;
        }

        private void pictureBox1_MouseMove(object sender, MouseEventArgs e) {
            if (e.Button == MouseButtons.Left) {
                Point point = Control.MousePosition;
                point.Offset(-mPoint.X, -mPoint.Y);
                this.Location = point;
            }
        }

        /// <summary>
        /// Owner-draws the tab strip. The whole tab control area is filled with a vertical
        /// gradient, then each tab rectangle gets a flat fill with its text centered. Every call
        /// repaints all tabs, not only the item in e.
        /// </summary>
        private void tabControl1_DrawItem(object sender, DrawItemEventArgs e) {
            Rectangle rc = tabControl1.ClientRectangle;
            StringFormat sfStr = new StringFormat();
            sfStr.LineAlignment = StringAlignment.Center;
            sfStr.Alignment = StringAlignment.Center;
            SolidBrush sBrushLine = new SolidBrush(Color.FromArgb(236, 239, 244));
            SolidBrush sBrushText = new SolidBrush(Color.Black);
            Font font = new Font("宋体", 9);

            e.Graphics.FillRectangle(new System.Drawing.Drawing2D.LinearGradientBrush(new Rectangle(0, 0, this.Width, this.Height), Color.FromArgb(246, 249, 248), Color.FromArgb(236, 239, 244), System.Drawing.Drawing2D.LinearGradientMode.Vertical), 0, 0, tabControl1.Width, tabControl1.Height);

            Pen pengray = new Pen(Color.Gray);
            for (int i = 0; i < tabControl1.TabPages.Count; i++) {
                Rectangle rec = tabControl1.GetTabRect(i);
                e.Graphics.FillRectangle(sBrushLine, rec);
                e.Graphics.DrawString(tabControl1.TabPages[i].Text, font, sBrushText, rec, sfStr);
            }
        }
    }
}
