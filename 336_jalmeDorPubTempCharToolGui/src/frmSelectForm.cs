/*
 * A dialog that lists charts handed in by its caller, remembers the two IDs and the name of the
 * selected row, and acts on them according to which constructor built it. With a designer window
 * (Type 1) it loads the chart and all its pages from the service into that designer, and it also
 * shows Delete and Export. With only a list (Type 2) it opens the chart through DataMethod.setGrid
 * unless a window with the same title is already open. With a DataMethod (Type 3) it hands the
 * chosen ID back through that object. Export writes the same per-page tables, plus binding sets,
 * into one XML file. The window has no border and is moved by dragging its main panel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using jalmeDor.Pub.TempCharTool.ValueObject;
using jalmeDor;
using jalmeDor.Pub.TempCharTool.Gui;
using Pub.TempCharTool.Svc;
using System.Runtime.InteropServices;
using System.Xml;
using System.Drawing;
using System.Data;
using System.IO;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Pub.TempCharTool.Gui
{
    public partial class frmSelectForm : Form
    {
        //关于面板移动所需变量
        public const int WM_SYSCOMMAND = 0x0112; //Windows消息
        public const int SC_MOVE = 0xF010;       //SC_MOVE常量
        public const int HTCAPTION = 0x0002;     //HTCAPTION常量
        /// <summary>
        /// Releasing capture before posting the move command lets the system move loop take over
        /// mouse tracking; SC_MOVE + HTCAPTION (0xF012) makes Windows treat the drag as one on a
        /// caption bar.
        /// </summary>
        [DllImport("user32.dll")]
        public extern static bool ReleaseCapture();
        [DllImport("user32.dll")]
        public extern static bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);
        int Type;//1三测表设计器ToolStrip打开对话框窗口2三测表设计器Main打开对话框窗口3（添加表单时候打开三测表）
        frmDesignForm form;//设计器窗口
        string MainName;
        string MainFormID;//三测表ID
        string BcellID;//B超ID
        /// <summary>
        /// Set only by the Type 3 constructor; btnSelect_Click writes the chosen ID into it, so it
        /// stays null for every other Type.
        /// </summary>
        DataMethod p_objMethod = null;
        #region 改变的窗口的构成方法

        /// 改变的窗口的构成方法
        /// <param name="listview">显示的的ListView</param>
        /// <param name="Form">设计器窗口</param>

        public frmSelectForm(ListView listview, frmDesignForm Form)
        {
            // InitializeComponent must run first, because ctlListBox and the buttons do not exist
            // until it has created them.
            InitializeComponent();
            // A ListViewItem can belong to only one ListView at a time, so each source row is
            // rebuilt as a new item. Its Tag object is shared by reference, and it is expected to
            // be a List<string> holding the main form ID at [0] and the B-cell ID at [1].
            for (int i = 0; i < listview.Items.Count; i++)
            {
                ListViewItem lbItem = new ListViewItem();  //每一个项

                lbItem.Text = listview.Items[i].Text;
                lbItem.Tag = listview.Items[i].Tag;
                ctlListBox.Items.Add(lbItem);
            }
            // Delete and Export start hidden in the designer settings, so only the designer-backed
            // dialog shows them.
            this.btnDel.Visible = true;
            this.btnOut.Visible = true;
            form = Form;
            // Type 1 is the only mode that uses the designer form; btnSelect_Click calls
            // form.setGrid on that path.
            this.Type = 1;
        }

        /// <summary>
        /// Builds the list without a designer; Select then opens the chart through
        /// DataMethod.setGrid instead of filling an existing designer.
        /// </summary>
        public frmSelectForm(ListView listview)
        {
            InitializeComponent();
            for (int i = 0; i < listview.Items.Count; i++)
            {
                ListViewItem lbItem = new ListViewItem();  //每一个项

                lbItem.Text = listview.Items[i].Text;
                lbItem.Tag = listview.Items[i].Tag;
                ctlListBox.Items.Add(lbItem);
            }
            this.Type = 2;
        }

        /// <summary>
        /// Builds the list for picking a chart only; Select stores the ID on the given DataMethod
        /// and does not load any data.
        /// </summary>
        public frmSelectForm(ListView listview, DataMethod Method)
        {
            InitializeComponent();
            for (int i = 0; i < listview.Items.Count; i++)
            {
                ListViewItem lbItem = new ListViewItem();  //每一个项

                lbItem.Text = listview.Items[i].Text;
                lbItem.Tag = listview.Items[i].Tag;
                ctlListBox.Items.Add(lbItem);
            }
            this.Type = 3;
            // The DataMethod reference is kept so that btnSelect_Click can write OpenFormId on it
            // when the user confirms.
            p_objMethod = Method;
        }
        #endregion

        #region 选择窗口构成方法
        /// <summary>
        /// 选择窗口构成方法
        /// </summary>
        public frmSelectForm()
        {
            // With this constructor the list is empty and Type stays 0, so btnSelect_Click matches
            // none of its three branches even once an ID is set.
            InitializeComponent();
        }
        #endregion

        #region 关于移动窗体事件
            /// <summary>
            /// Wired to the main panel's MouseMove, so dragging anywhere on the panel with the left
            /// button moves the whole borderless window.
            /// </summary>
            private void m_ptbTitle_MouseMove(object sender, MouseEventArgs e)
            {
                // Any other button, or a move with no button pressed, must not start a window
                // move.
                if (e.Button != MouseButtons.Left) return;
                try
                {
                    ReleaseCapture();
                    SendMessage(this.Handle, WM_SYSCOMMAND, SC_MOVE + HTCAPTION, 0);
                }
                catch (EntryPointNotFoundException)
                {
                    // Mono's user32 stand-in has no system move loop: the window stays where it is.
                }
            }
        #endregion

        /// <summary>
        /// Close on its own would dispose a modeless form; the explicit Dispose also frees the
        /// dialog when it was shown modally.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
            this.Dispose();
        }

        /// <summary>
        /// Reads the selection into three fields that the Select, Delete and Export handlers use
        /// later. When the selection becomes empty, SelectedItems[0] throws and the catch swallows
        /// it, so the IDs of the last selected row stay set.
        /// </summary>
        private void ctlListBox1_SelectIndexChage(object sender, EventArgs e)
        {         
            try
            {
                // Tag [0] is the main form ID, which every later service call uses; [1] is the
                // B-cell ID, used only for the page-0 B-cell lookup.
                MainFormID = (this.ctlListBox.SelectedItems[0].Tag as List<string>)[0];
                BcellID = (this.ctlListBox.SelectedItems[0].Tag as List<string>)[1];
                MainName = this.ctlListBox.SelectedItems[0].Text;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Deletes the selected chart on the service side and then removes its row from the list.
        /// Nothing happens if the user answers No or if no row has been selected yet.
        /// </summary>
        private void btnDel_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("确定要删除？", "删除三测表", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                if (MainFormID != null)
                {
                    Inf_clsTempCharSvc objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsTempCharSvc>();
                    // The service call also receives the current hjalriria ID and the employee ID
                    // taken from the global value tool.
                    long lngRes = objService.m_lngDelMainForm(MainFormID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR);
                    // Only a result of -1 counts as failure; any other value, including 0, is
                    // treated as a successful delete.
                    if (lngRes != -1)
                    {
                        MessageBox.Show("删除成功！");
                        try
                        {
                            // Rows are matched by their Tag [0] ID rather than by the selected
                            // item, so every row that carries the deleted ID is targeted.
                            foreach (ListViewItem item in ctlListBox.Items)
                            {
                                if ((item.Tag as List<string>)[0] == MainFormID)
                                    ctlListBox.Items.Remove(item);
                            }
                        }
                        catch { }
                        // Invalidate forces the list to repaint after its rows have changed.
                        this.ctlListBox.Invalidate();

                    }
                    else
                        MessageBox.Show("删除失败！");
                }
            }
        }

        /// <summary>
        /// Confirms the selection. The work depends on Type, and each of the three Type checks is a
        /// separate if rather than an else chain.
        /// </summary>
        private void btnSelect_Click(object sender, EventArgs e)
        {
            // The service proxy is created before the null check, so it is built even when no
            // chart is selected.
            Inf_clsTempCharSvc objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsTempCharSvc>();
            
            if (MainFormID != null)
            {

                if (Type == 1)
                {
                    string defaultFormID;
                    string defaultSubPageID;
                    // The default form lookup decides whether the designer marks the loaded chart
                    // as the hjalriria's default.
                    objService.m_lngGetDefaultForm(DataMethod.getHjalririaID(), out defaultFormID, out defaultSubPageID);
                    // When the hjalriria has no default chart, IsDefaultTempChat keeps whatever
                    // value the designer already had.
                    if (defaultFormID != null)
                    {
                        if (defaultFormID == MainFormID) form.IsDefaultTempChat = true;
                        else form.IsDefaultTempChat = false; 
                    }                  
                    DataTable dtPage;
                    objService.m_lngGetPageForm(MainFormID, DataMethod.getHjalririaID(), out dtPage);

                    // Slot 0 holds the main form and each page row fills the slot named by its
                    // page number. For example, two page rows numbered 1 and 2 give three slots,
                    // 0..2; a page number outside 1..row count would fall outside the lists.
                    int NumberOfPages = dtPage.Rows.Count + 1;//总页数
                    // Six parallel lists, one per kind of data, each prefilled with empty tables.
                    // A page the loop never fills still passes an empty table rather than a
                    // missing entry.
                    List<DataTable> lisdtMain = new List<DataTable>();
                    for (int i = 0; i < NumberOfPages; i++)
                    {
                        DataTable b = new System.Data.DataTable();
                        lisdtMain.Add(b);
                    }
                    List<DataTable> lisdtScaleInfo = new List<DataTable>();
                    for (int i = 0; i < NumberOfPages; i++)
                    {
                        DataTable b = new System.Data.DataTable();
                        lisdtScaleInfo.Add(b);
                    }
                    List<DataTable> lisdtBcellInfo = new List<DataTable>();
                    for (int i = 0; i < NumberOfPages; i++)
                    {
                        DataTable b = new System.Data.DataTable();
                        lisdtBcellInfo.Add(b);
                    }
                    List<DataTable> lisdttimeCellInfo = new List<DataTable>();
                    for (int i = 0; i < NumberOfPages; i++)
                    {
                        DataTable b = new System.Data.DataTable();
                        lisdttimeCellInfo.Add(b);
                    }
                    List<DataTable> lisdttimeConfigInfo = new List<DataTable>();
                    for (int i = 0; i < NumberOfPages; i++)
                    {
                        DataTable b = new System.Data.DataTable();
                        lisdttimeConfigInfo.Add(b);
                    }
                    List<DataTable> lisdtAllCellInfo = new List<DataTable>();
                    for (int i = 0; i < NumberOfPages; i++)
                    {
                        DataTable b = new System.Data.DataTable();
                        lisdtAllCellInfo.Add(b);
                    }

                    #region 得到数据
                    DataTable dtMain = new DataTable();
                    objService.m_lngGetMainForm(MainFormID, DataMethod.getHjalririaID(), out dtMain);
                    // notGiveNulldt turns a null out value into an empty table, so the designer
                    // never receives a null entry.
                    lisdtMain[0] = notGiveNulldt(dtMain);

                    DataTable dtScaleInfo = new System.Data.DataTable();
                    objService.m_lngGetScaleInfo(MainFormID, DataMethod.getHjalririaID(), out dtScaleInfo);
                    lisdtScaleInfo[0] = notGiveNulldt(dtScaleInfo);

                    DataTable dtBcellInfo = new System.Data.DataTable();
                    objService.m_lngGetBcellInfo(BcellID, DataMethod.getHjalririaID(), out dtBcellInfo);
                    lisdtBcellInfo[0] = notGiveNulldt(dtBcellInfo);

                    DataTable dttimeCellInfo = new System.Data.DataTable();
                    objService.m_lngGetTimeCell(MainFormID, DataMethod.getHjalririaID(), out dttimeCellInfo);
                    lisdttimeCellInfo[0] = notGiveNulldt(dttimeCellInfo);

                    DataTable dttimeConfigInfo = new System.Data.DataTable();
                    objService.m_lngGetTimeConfig(MainFormID, DataMethod.getHjalririaID(), out dttimeConfigInfo);
                    lisdttimeConfigInfo[0] = notGiveNulldt(dttimeConfigInfo);

                    DataTable dtAllCellInfo = new System.Data.DataTable();
                    // The SAVEXML column of the first main-form row must hold a byte array. It is
                    // decoded as UTF-16 and then decompressed into the chart's XML text, so dtMain
                    // needs at least one row.
                    string AllCellInfo = Compression.DecompressString(System.Text.Encoding.Unicode.GetString((byte[])dtMain.Rows[0]["SAVEXML"]));
                    XmlDocument xmldocCount = new XmlDocument();
                    xmldocCount.LoadXml(AllCellInfo);
                    // Only top-level children named AllCellInfo are read; their child nodes each
                    // describe one cell set.
                    foreach (XmlNode validations2 in xmldocCount.DocumentElement.ChildNodes)
                    {
                        if (validations2.Name == "AllCellInfo")
                        {
                            if (validations2.HasChildNodes)
                            {
                                foreach (XmlNode validation in validations2.ChildNodes)
                                {
                                    // A node whose Index is -1 ends the scan. Each earlier node
                                    // overwrites dtAllCellInfo, so the last node before the marker
                                    // wins: with Index values 0, 1, -1 the table comes from node
                                    // 1.
                                    if (Convert.ToInt32(validation.Attributes["Index"].Value) == -1)
                                    {
                                        break;//不读最后一个，它是选择的
                                    }
                                    dtAllCellInfo = DataMethod.TurnNodeToDataTable(validation);
                                }
                            }
                        }
                    }
                    lisdtAllCellInfo[0] = notGiveNulldt(dtAllCellInfo);
                    // Each page row gives, in columns 0, 1 and 2, the page's own form ID, its page
                    // number and its B-cell ID; the same five lookups and the XML parse then run
                    // for that page.
                    foreach (DataRow page_dr in dtPage.Rows)
                    {
                        string p_MainPage_ID = page_dr[0].ToString().Trim();
                        int p_Page_No = Convert.ToInt32(page_dr[1].ToString());
                        string p_Pabcell_Id = page_dr[2].ToString().Trim();
                        DataTable dtMainPage = new DataTable();
                        objService.m_lngGetMainForm(p_MainPage_ID, DataMethod.getHjalririaID(), out dtMainPage);
                        // The page number from column 1 picks the slot, not the row's position, so
                        // page rows can come back in any order.
                        lisdtMain[p_Page_No] = notGiveNulldt(dtMainPage);

                        DataTable dtPageScaleInfo = new System.Data.DataTable();
                        objService.m_lngGetScaleInfo(p_MainPage_ID, DataMethod.getHjalririaID(), out dtPageScaleInfo);
                        lisdtScaleInfo[p_Page_No] = notGiveNulldt(dtPageScaleInfo);

                        DataTable dtPageBcellInfo = new System.Data.DataTable();
                        objService.m_lngGetBcellInfo(p_Pabcell_Id, DataMethod.getHjalririaID(), out dtPageBcellInfo);
                        lisdtBcellInfo[p_Page_No] = notGiveNulldt(dtPageBcellInfo);


                        DataTable dtPagetimeCellInfo = new System.Data.DataTable();
                        objService.m_lngGetTimeCell(p_MainPage_ID, DataMethod.getHjalririaID(), out dtPagetimeCellInfo);
                        lisdttimeCellInfo[p_Page_No] = notGiveNulldt(dtPagetimeCellInfo);


                        DataTable dtPagettimeConfigInfo = new System.Data.DataTable();
                        objService.m_lngGetTimeConfig(p_MainPage_ID, DataMethod.getHjalririaID(), out dtPagettimeConfigInfo);
                        lisdttimeConfigInfo[p_Page_No] = notGiveNulldt(dtPagettimeConfigInfo);


                        DataTable dtPageAllCellInfo = new System.Data.DataTable();
                        // As for the main form, the page's own first row must carry the compressed
                        // SAVEXML bytes.
                        string PageAllCellInfo = Compression.DecompressString(System.Text.Encoding.Unicode.GetString((byte[])dtMainPage.Rows[0]["SAVEXML"]));
                        XmlDocument xmldocCountPage = new XmlDocument();
                        xmldocCountPage.LoadXml(PageAllCellInfo);
                        foreach (XmlNode validations in xmldocCountPage.DocumentElement.ChildNodes)
                        {
                            if (validations.Name == "AllCellInfo")
                            {
                                if (validations.HasChildNodes)
                                {
                                    foreach (XmlNode validation in validations.ChildNodes)
                                    {
                                        if (Convert.ToInt32(validation.Attributes["Index"].Value) == -1)
                                        {
                                            break;//不读最后一个，它是选择的
                                        }
                                        dtPageAllCellInfo = DataMethod.TurnNodeToDataTable(validation);
                                    }
                                }
                            }
                        }
                        lisdtAllCellInfo[p_Page_No] = notGiveNulldt(dtPageAllCellInfo);
                    }
                    // The designer gets all six lists in slot order, plus an empty seventh list,
                    // since binding sets are not loaded on this path.
                    form.setGrid(lisdtMain, lisdtScaleInfo, lisdtBcellInfo, lisdttimeCellInfo, lisdttimeConfigInfo, lisdtAllCellInfo, new List<DataTable>());
                    this.Close();
                    this.Dispose();
                    #endregion
                }
                // Type 2 refuses to open a chart whose name matches the trimmed title of any MDI
                // child that is already open, and stops before any loading.
                if (Type == 2)
                {

                    foreach (Form frm in clsGlobalValueTool.s_frmMDIParent.MdiChildren)
                    {
                        if (frm.Text.Trim() == MainName)
                        {
                            MessageBox.Show("温馨提示：" + MainName + "已经打开不能重复被打开");
                            return;
                        }
                    }
                    DataTable dtPages;
                    objService.m_lngGetPageForm(MainFormID, DataMethod.getHjalririaID(), out dtPages);
                    // Opening is handed to DataMethod.setGrid with just the two IDs; this dialog
                    // does no loading itself on this path.
                    DataMethod.setGrid(MainFormID, BcellID);
                    this.Close();
                    this.Dispose();
                }
                if (this.Type == 3)
                {
                    // The chosen ID goes back through the DataMethod passed in. The dialog is
                    // closed but not disposed here.
                    p_objMethod.OpenFormId = MainFormID;
                    this.Close();
                }
            }
            else
            {
                // Reached when MainFormID is still null, meaning no row has been selected since
                // the dialog opened.
                MessageBox.Show("请选择三测表！");
            }
        }

        /// <summary>
        /// Maps a null table to a new empty one and returns any other table unchanged, so every
        /// list slot holds a usable DataTable.
        /// </summary>
        private DataTable notGiveNulldt(DataTable dt)
        {
            if (dt == null)
                return new DataTable();
            else return dt;
        }

        private void ctlListBox1_DoubleClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Exports the selected chart, all its pages and their binding sets to one XML file chosen
        /// by the user. Nothing happens when no row has been selected.
        /// </summary>
        private void btnOut_Click(object sender, EventArgs e)
        {
            if (MainFormID != null)
            {
                #region 获取本地保存文件路径
                string FileNameFull = "";
                // The dialog is disposed as soon as the path is known; cancelling returns before
                // any service call is made.
                using (SaveFileDialog o = new SaveFileDialog())
                {
                    o.Filter = "XML 文件(*.xml)|*.xml";
                    if (o.ShowDialog() == DialogResult.OK)
                    {
                        //记录文件路径
                        FileNameFull = o.FileName;

                        // Guards against an OK result that carries an empty file name.
                        if (string.IsNullOrEmpty(FileNameFull))
                        {
                            MessageBox.Show("请指定文件名");
                            return;
                        }
                    }
                    else
                    {
                        return;
                    }
                }
                #endregion

                Inf_clsTempCharSvc objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsTempCharSvc>();
                DataTable dtPage;
                objService.m_lngGetPageForm(MainFormID, DataMethod.getHjalririaID(), out dtPage);
                // The same slot layout as on the Select path: the main form in slot 0 and pages by
                // their page number. This path adds a seventh list for binding sets.
                int NumberOfPages = dtPage.Rows.Count + 1;//总页数
                List<DataTable> lisdtMain = new List<DataTable>();
                for (int i = 0; i < NumberOfPages; i++)
                {
                    DataTable b = new System.Data.DataTable();
                    lisdtMain.Add(b);
                }
                List<DataTable> lisdtScaleInfo = new List<DataTable>();
                for (int i = 0; i < NumberOfPages; i++)
                {
                    DataTable b = new System.Data.DataTable();
                    lisdtScaleInfo.Add(b);
                }
                List<DataTable> lisdtBcellInfo = new List<DataTable>();
                for (int i = 0; i < NumberOfPages; i++)
                {
                    DataTable b = new System.Data.DataTable();
                    lisdtBcellInfo.Add(b);
                }
                List<DataTable> lisdttimeCellInfo = new List<DataTable>();
                for (int i = 0; i < NumberOfPages; i++)
                {
                    DataTable b = new System.Data.DataTable();
                    lisdttimeCellInfo.Add(b);
                }
                List<DataTable> lisdttimeConfigInfo = new List<DataTable>();
                for (int i = 0; i < NumberOfPages; i++)
                {
                    DataTable b = new System.Data.DataTable();
                    lisdttimeConfigInfo.Add(b);
                }
                List<DataTable> lisdtAllCellInfo = new List<DataTable>();
                for (int i = 0; i < NumberOfPages; i++)
                {
                    DataTable b = new System.Data.DataTable();
                    lisdtAllCellInfo.Add(b);
                }
                List<DataTable> lisdtGridBindingSetInfo = new List<DataTable>();
                for (int i = 0; i < NumberOfPages; i++)
                {
                    DataTable b = new System.Data.DataTable();
                    lisdtGridBindingSetInfo.Add(b);
                }

                #region 得到数据
                DataTable dtMain = new DataTable();
                objService.m_lngGetMainForm(MainFormID, DataMethod.getHjalririaID(), out dtMain);
                lisdtMain[0] = notGiveNulldt(dtMain);

                DataTable dtScaleInfo = new System.Data.DataTable();
                objService.m_lngGetScaleInfo(MainFormID, DataMethod.getHjalririaID(), out dtScaleInfo);
                lisdtScaleInfo[0] = notGiveNulldt(dtScaleInfo);

                DataTable dtBcellInfo = new System.Data.DataTable();
                objService.m_lngGetBcellInfo(BcellID, DataMethod.getHjalririaID(), out dtBcellInfo);
                lisdtBcellInfo[0] = notGiveNulldt(dtBcellInfo);

                DataTable dttimeCellInfo = new System.Data.DataTable();
                objService.m_lngGetTimeCell(MainFormID, DataMethod.getHjalririaID(), out dttimeCellInfo);
                lisdttimeCellInfo[0] = notGiveNulldt(dttimeCellInfo);

                DataTable dttimeConfigInfo = new System.Data.DataTable();
                objService.m_lngGetTimeConfig(MainFormID, DataMethod.getHjalririaID(), out dttimeConfigInfo);
                lisdttimeConfigInfo[0] = notGiveNulldt(dttimeConfigInfo);

                DataTable dtAllCellInfo = new System.Data.DataTable();
                string AllCellInfo = Compression.DecompressString(System.Text.Encoding.Unicode.GetString((byte[])dtMain.Rows[0]["SAVEXML"]));
                XmlDocument xmldocCount = new XmlDocument();
                xmldocCount.LoadXml(AllCellInfo);
                foreach (XmlNode validations2 in xmldocCount.DocumentElement.ChildNodes)
                {
                    if (validations2.Name == "AllCellInfo")
                    {
                        if (validations2.HasChildNodes)
                        {
                            foreach (XmlNode validation in validations2.ChildNodes)
                            {
                                if (Convert.ToInt32(validation.Attributes["Index"].Value) == -1)
                                {
                                    break;//不读最后一个，它是选择的
                                }
                                dtAllCellInfo = DataMethod.TurnNodeToDataTable(validation);
                            }
                        }
                    }
                }
                lisdtAllCellInfo[0] = notGiveNulldt(dtAllCellInfo);

                // Binding sets are read for the main form here and, inside the loop, for each
                // page; they are exported but not passed to the designer.
                DataTable dtBindingSet = new System.Data.DataTable();
                objService.m_lngGetBindingSet(MainFormID, DataMethod.getHjalririaID(), out dtBindingSet);
                lisdtGridBindingSetInfo[0] = notGiveNulldt(dtBindingSet);

                foreach (DataRow page_dr in dtPage.Rows)
                {
                    string p_MainPage_ID = page_dr[0].ToString().Trim();
                    int p_Page_No = Convert.ToInt32(page_dr[1].ToString());
                    string p_Pabcell_Id = page_dr[2].ToString().Trim();
                    DataTable dtMainPage = new DataTable();
                    objService.m_lngGetMainForm(p_MainPage_ID, DataMethod.getHjalririaID(), out dtMainPage);
                    lisdtMain[p_Page_No] = notGiveNulldt(dtMainPage);

                    DataTable dtPageScaleInfo = new System.Data.DataTable();
                    objService.m_lngGetScaleInfo(p_MainPage_ID, DataMethod.getHjalririaID(), out dtPageScaleInfo);
                    lisdtScaleInfo[p_Page_No] = notGiveNulldt(dtPageScaleInfo);

                    DataTable dtPageBcellInfo = new System.Data.DataTable();
                    objService.m_lngGetBcellInfo(p_Pabcell_Id, DataMethod.getHjalririaID(), out dtPageBcellInfo);
                    lisdtBcellInfo[p_Page_No] = notGiveNulldt(dtPageBcellInfo);


                    DataTable dtPagetimeCellInfo = new System.Data.DataTable();
                    objService.m_lngGetTimeCell(p_MainPage_ID, DataMethod.getHjalririaID(), out dtPagetimeCellInfo);
                    lisdttimeCellInfo[p_Page_No] = notGiveNulldt(dtPagetimeCellInfo);


                    DataTable dtPagettimeConfigInfo = new System.Data.DataTable();
                    objService.m_lngGetTimeConfig(p_MainPage_ID, DataMethod.getHjalririaID(), out dtPagettimeConfigInfo);
                    lisdttimeConfigInfo[p_Page_No] = notGiveNulldt(dtPagettimeConfigInfo);


                    DataTable dtPageAllCellInfo = new System.Data.DataTable();
                    string PageAllCellInfo = Compression.DecompressString(System.Text.Encoding.Unicode.GetString((byte[])dtMainPage.Rows[0]["SAVEXML"]));
                    XmlDocument xmldocCountPage = new XmlDocument();
                    xmldocCountPage.LoadXml(PageAllCellInfo);
                    foreach (XmlNode validations in xmldocCountPage.DocumentElement.ChildNodes)
                    {
                        if (validations.Name == "AllCellInfo")
                        {
                            if (validations.HasChildNodes)
                            {
                                foreach (XmlNode validation in validations.ChildNodes)
                                {
                                    if (Convert.ToInt32(validation.Attributes["Index"].Value) == -1)
                                    {
                                        break;//不读最后一个，它是选择的
                                    }
                                    dtPageAllCellInfo = DataMethod.TurnNodeToDataTable(validation);
                                }
                            }
                        }
                    }
                    lisdtAllCellInfo[p_Page_No] = notGiveNulldt(dtPageAllCellInfo);

                    DataTable dtPageBindingSet = new System.Data.DataTable();
                    objService.m_lngGetBindingSet(p_MainPage_ID, DataMethod.getHjalririaID(), out dtPageBindingSet);
                    lisdtGridBindingSetInfo[p_Page_No] = notGiveNulldt(dtPageBindingSet);

                }

                #endregion
                // The whole document is built in memory first; the file is only created after the
                // XML has been written out completely.
                MemoryStream stream = new MemoryStream(300);
                stream.Flush();
                stream.SetLength(0);
                // The XML is encoded in GB2312, so the file's declaration and bytes both use that
                // code page.
                XmlTextWriter writer = new XmlTextWriter(stream, Encoding.GetEncoding("gb2312"));
                #region 关于写数据库
                writer.WriteStartDocument();
                // Root garrotra_TempChar holds seven sections in a fixed order. Each section has one
                // child per page slot, tagged with that slot's index.
                writer.WriteStartElement("garrotra_TempChar");

                writer.WriteStartElement("GridInfo");
                foreach (DataTable par in lisdtMain)
                {
                    // IndexOf finds the table by reference, and WriterXml receives that position
                    // as the slot index of the element it writes.
                    DataMethod.WriterXml(par, writer, "Grid", lisdtMain.IndexOf(par));
                }
                writer.WriteEndElement();
                writer.WriteStartElement("ScaleInfo");
                foreach (DataTable par in lisdtScaleInfo)
                {
                    DataMethod.WriterXml(par, writer, "Scale", lisdtScaleInfo.IndexOf(par));
                }
                writer.WriteEndElement();
                writer.WriteStartElement("BcellInfo");
                foreach (DataTable par in lisdtBcellInfo)
                {
                    DataMethod.WriterXml(par, writer, "Bcell", lisdtBcellInfo.IndexOf(par));
                }
                writer.WriteEndElement();
                writer.WriteStartElement("timeCellInfo");
                foreach (DataTable par in lisdttimeCellInfo)
                {
                    DataMethod.WriterXml(par, writer, "timeCell", lisdttimeCellInfo.IndexOf(par));
                }
                writer.WriteEndElement();
                writer.WriteStartElement("timeConfigInfo");
                foreach (DataTable par in lisdttimeConfigInfo)
                {
                    DataMethod.WriterXml(par, writer, "timeConfig", lisdttimeConfigInfo.IndexOf(par));
                }
                writer.WriteEndElement();
                writer.WriteStartElement("AllCellInfo");
                foreach (DataTable par in lisdtAllCellInfo)
                {
                    DataMethod.WriterXml(par, writer, "AllCell", lisdtAllCellInfo.IndexOf(par));
                }
                writer.WriteEndElement();
                writer.WriteStartElement("GridBindingSetInfo");
                foreach (DataTable par in lisdtGridBindingSetInfo)
                {
                    DataMethod.WriterXml(par, writer, "GridBindingSet", lisdtGridBindingSetInfo.IndexOf(par));
                }
                writer.WriteEndElement();

                writer.WriteEndElement();
                writer.WriteEndDocument();
                writer.Flush();
                #endregion

                // FileMode.Create truncates an existing file of the same name before the bytes are
                // written.
                FileInfo file = new FileInfo(FileNameFull);
                FileStream fs = file.Open(FileMode.Create, FileAccess.Write);
                fs.Write(stream.ToArray(), 0, (int)stream.Length);
                fs.Close();
                MessageBox.Show("导出成功");
               
            }
        }

        /// <summary>
        /// A double click on a row acts like pressing Select; the null sender and args are never
        /// read by btnSelect_Click.
        /// </summary>
        private void ctlListBox_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            btnSelect_Click(null, null);
        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {
            // Draws a grey 1-pixel outline around the clip rectangle, which is the panel's whole
            // client area on a full repaint.
            e.Graphics.DrawRectangle(new Pen(new SolidBrush(Color.FromArgb(205,205,205))),e.ClipRectangle);
        }


    }
}
