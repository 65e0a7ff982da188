/*
 * Loads stored chart-form layouts and one patient's saved day records through the
 * Inf_clsTempCharSvc service, rebuilds them as TestGrid pages of DrawCell objects, and renders one
 * grid per PrintPage event. m_mthPrintPreview must run first: it computes margins and finds or
 * loads the form layout through setGrid. setGrid then calls setPatientInfo, which loads the day
 * records, collects the distinct record days into hasDate and works out how many sheets they fill.
 * Each m_mthPrintPageReport call picks the days for the current sheet, resets grid text with
 * clearTextInfo, writes patient fields, date headers and values through SetTheDate, and draws the
 * grid and its plotted lines scaled to the page width. Form layouts and patient data are cached
 * per instance in SavedFormRecord and SavedPatientRecord, so a repeated preview of the same form
 * or register id skips most service queries.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Drawing;
using System.Xml;
using System.IO;
using System.Xml.Serialization;
using jalmeDor;
using System.Xml.Schema;
using System.Drawing.Printing;
using System.IO.Compression;
using SourceGrid;
using System.Linq;
using jalmeDor.Pub.TempCharTool.ValueObject;
using Pub.TempCharTool.Svc;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;
using GridInfo = jalmeDor.Pub.TempCharTool.ValueObject.clsTempCharData.GridInfo;
using CellInfo = jalmeDor.Pub.TempCharTool.ValueObject.clsTempCharData.CellInfo;
using OneBCell = jalmeDor.Pub.TempCharTool.ValueObject.clsTempCharData.OneBCell;
using ScaleX = jalmeDor.Pub.TempCharTool.ValueObject.clsTempCharData.ScaleX;
using ScaleYS = jalmeDor.Pub.TempCharTool.ValueObject.clsTempCharData.ScaleYS;
using ScaleY = jalmeDor.Pub.TempCharTool.ValueObject.clsTempCharData.ScaleY;
using TimeCell = jalmeDor.Pub.TempCharTool.ValueObject.clsTempCharData.TimeCell;
using OneDayData = jalmeDor.Pub.TempCharTool.ValueObject.clsTempCharData.OneDayData;
using OneDateNColumnsData = jalmeDor.Pub.TempCharTool.ValueObject.clsTempCharData.OneDateNColumnsData;
using InfoVO = jalmeDor.Pub.TempCharTool.ValueObject.clsTempCharData.InfoVO;
using BindingSet = jalmeDor.Pub.TempCharTool.ValueObject.clsTempCharData.BindingSet;

namespace jalmeDor.Pub.TempCharTool.Gui
{
    /// <summary>
    /// Holds state shared across calls: the built grids in TempGrid and CellsCollection, the loaded
    /// day records in AllDay, the sorted print days in hasDate, and two cursors, printPageIndex and
    /// startGrid, that m_mthPrintPageReport advances after every printed sheet.
    /// </summary>
    public class clsPrintTempChatReport
    {
        /// <summary>
        /// Set only at the end of m_mthPrintPreview; SetTheDate uses it to find the cached patient
        /// entry, and with no matching entry its patient table stays null.
        /// </summary>
        private string _strRegisterId;
        /// <summary>
        /// Assigned by m_mthPrintPreview before fresh() runs, since fresh reads the hard margins
        /// from its DefaultPageSettings.
        /// </summary>
        public System.Drawing.Printing.PrintDocument printDocument1;
        /// <summary>
        /// One GridInfo per page of the form, index 0 being the main form; getData builds one
        /// day-record list per entry in this same order, and the print routine reads
        /// IsThingsLandscape from entry 0 for every grid.
        /// </summary>
        private List<GridInfo> m_MainGridInfo;
        /// <summary>
        /// One TestGrid per form page, in the same order as m_MainGridInfo; startGrid indexes into
        /// it while printing.
        /// </summary>
        private List<TestGrid> TempGrid;
        /// <summary>
        /// Service proxy used for every data query; setGrid and SetTheDate create a new one before
        /// some of their calls.
        /// </summary>
        private Inf_clsTempCharSvc objServ;
        /// <summary>
        /// Indexed as [page][row][column]; it holds only the cells created from stored cell
        /// records, while the filler cells added for empty positions are left out, so slots can be
        /// null and clearTextInfo skips those.
        /// </summary>
        private DrawCell[][][] CellsCollection;
        /// <summary>
        /// Stored cell records per page, in grid order; clearTextInfo reads only entry 0 when
        /// resetting every grid.
        /// </summary>
        public List<List<CellInfo>> _AllCell;

        /// <summary>
        /// Reference time for the day counter SetTheDate writes; it starts from
        /// PublicMethod.TimeFormDB when the instance is created and is replaced by each
        /// m_mthPrintPreview call.
        /// </summary>
        DateTime inHjalririaTime = PublicMethod.TimeFormDB;

        /// <summary>
        /// Creates the service proxy up front, so m_mthPrintPreview can query forms without further
        /// setup.
        /// </summary>
        public clsPrintTempChatReport()
        {
            objServ = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsTempCharSvc>();
        }

        /// <summary>
        /// SetTheDate reads this property on every sheet, so changing it between sheets changes the
        /// counters written from then on.
        /// </summary>
        public DateTime InHjalririaTime
        {
            get { return inHjalririaTime; }
            set { inHjalririaTime = value; }
        }
        /// <summary>
        /// Prepares a print run and must be called before PrintPage events are forwarded to
        /// m_mthPrintPageReport. The form is looked up by display name in SavedFormRecord first; on
        /// a miss the name is matched against TEMPCHARNAME_CHR in the list of all main forms. A new
        /// cache entry is then added before setGrid is called. If no main form carries the name, no
        /// grid is built at all.
        /// </summary>
        public void m_mthPrintPreview(System.Drawing.Printing.PrintDocument printDocument, string p_strRegisterId, string p_strFormName,string p_HjalririaId,DateTime inHjalririaTime)
        {
            // The parameter has the same name as the field, so the value is stored through the
            // property.
            InHjalririaTime = inHjalririaTime;
            printDocument1 = printDocument;
            // fresh reads the hard margins of the document assigned just above, so it has to come
            // after that assignment.
            fresh();

            // Cleared so that an entry left over from an earlier preview cannot be taken for this
            // form name.
            savedForm = null;
           
            // Cache lookup by display name; the first entry with an equal name wins.
            foreach (SavedForm e in SavedFormRecord)
            {
                if (e.strFormName == p_strFormName)
                {
                    savedForm = e;
                    break;
                }
            }
            if (savedForm == null)
            {
                DataTable dt;
                string FormName = p_strFormName;
                // Lists the main forms for the global hjalriria id; the loop below takes the first
                // row whose trimmed TEMPCHARNAME_CHR equals the requested name.
                long returnValue = objServ.m_lngGetAllMainForm(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dt);
                string strFormID = "";
                string BcellID="";

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    if (FormName == dt.Rows[i]["TEMPCHARNAME_CHR"].ToString().Trim())
                    {
                        // The form id and big-cell config id from the matched row are the keys
                        // setGrid needs; both go into the cache entry so a later preview by the
                        // same name can skip this query.
                        strFormID = dt.Rows[i]["TEMPCHARMAINFORMID_CHR"].ToString().Trim();
                        BcellID = dt.Rows[i]["ONEBCELLID_CHR"].ToString().Trim();


                        DataTable dtPage;
                        objServ.m_lngGetPageForm(strFormID, DataMethod.getHjalririaID(), out dtPage);
                        clsPrintTempChatReport.SavedForm newSavedForm = new SavedForm();

                        newSavedForm.strFormName = p_strFormName;
                        newSavedForm.strFromId = strFormID;
                        newSavedForm.BcellID = BcellID;
                        // Adding the entry before setGrid matters: setGrid searches
                        // SavedFormRecord by form id, takes this entry, finds GridInfos still null
                        // and fills it from the database.
                        SavedFormRecord.Add(newSavedForm);
                        setGrid(strFormID, BcellID, p_strRegisterId);
                        break;
                    }
                }
            }
            else
            {
                // Cache hit: setGrid finds GridInfos already set on the entry and rebuilds the
                // grids from the stored lists instead of querying.
                setGrid(savedForm.strFromId, savedForm.BcellID, p_strRegisterId);
            }

            // Both print cursors go back to zero, so the next print run starts with the first
            // sheet of the first grid.
            _strRegisterId = p_strRegisterId;
            printPageIndex = 0;
            startGrid = 0;
        }

        /// <summary>
        /// Replaces a null service result with an empty table, so later code can read Rows without
        /// a null check; an empty table still fails wherever Rows[0] is read.
        /// </summary>
        private static DataTable notGiveNulldt(DataTable dt)
        {
            if (dt == null)
                return new DataTable();
            return dt;
        }
        /// <summary>
        /// Builds one TestGrid per page of the form. On the first call for a form id it loads the
        /// main form, scale, big-cell, time-cell and time-config tables for the main page and every
        /// extra page, converts them to value objects and stores them on the cached SavedForm;
        /// later calls reuse those lists. It then creates DrawCell objects for every grid position,
        /// applies binding sets, and calls setPatientInfo last. A SavedForm with this form id has
        /// to be in SavedFormRecord already, because the load branch writes into it.
        /// </summary>
        private void setGrid(string p_strFormId,string BcellID, string p_strRegisterId)
        {
            savedForm = null;
            // True only when the cached entry already holds parsed layouts, which selects the
            // reuse branch further down.
            bool hadDataBase = false;
            foreach (SavedForm e in SavedFormRecord)
            {
                if (e.strFromId == p_strFormId)
                {
                    if (e.GridInfos != null)
                        hadDataBase = true;
                    savedForm = e;
                    break;
                }
            }
            List<GridInfo> GridInfos = new List<GridInfo>();
            List<List<CellInfo>> allcells = new List<List<CellInfo>>();
            List<OneBCell> BcellConfigs = new List<OneBCell>();
            List<ScaleX> scaleXs = new List<ScaleX>();
            List<ScaleYS> allscales = new List<ScaleYS>();
            

            if (!hadDataBase)
            {
                List<DataTable> dtMainForm = new List<DataTable>();
                List<DataTable> dtScale = new List<DataTable>();
                List<DataTable> dtScaleX = new List<DataTable>();
                List<DataTable> dtScaleYS = new List<DataTable>();
                List<DataTable> dtBcellConfig = new List<DataTable>();
                List<DataTable> dtAllcells = new List<DataTable>();

                // Local page count; it shadows the field pageCount, which setPatientInfo later
                // sets to the sheet count.
                int pageCount;
                DataTable MulPage;
                objServ.m_lngGetPageForm(p_strFormId, DataMethod.getHjalririaID(),out MulPage);
                // Each MulPage row describes one extra page and slot 0 is kept for the main form,
                // so two extra-page rows give three slots.
                pageCount = MulPage.Rows.Count + 1;
                // One empty table per slot in every list, so the extra pages below can be placed
                // by their OrderIndex in any order.
                for (int i = 0; i < pageCount; i++)//分页设置
                {
                    dtMainForm.Add(new DataTable());
                }
                for (int i = 0; i < pageCount; i++)
                {
                    dtScale.Add(new DataTable());
                }
                for (int i = 0; i < pageCount; i++)
                {
                    dtScaleX.Add(new DataTable());
                }
                for (int i = 0; i < pageCount; i++)
                {
                    dtScaleYS.Add(new DataTable());
                }
                for (int i = 0; i < pageCount; i++)
                {
                    dtBcellConfig.Add(new DataTable());
                }
                for (int i = 0; i < pageCount; i++)
                {
                    dtAllcells.Add(new DataTable());
                }


                DataTable dtMainForm0 = new DataTable();
                // Slot 0 is always filled from the requested form id itself.
                objServ.m_lngGetMainForm(p_strFormId, DataMethod.getHjalririaID(),out dtMainForm0);
                dtMainForm[0] = notGiveNulldt(dtMainForm0);


                DataTable dtScale0 = new DataTable();                
                 objServ.m_lngGetScaleInfo(p_strFormId,DataMethod.getHjalririaID(),out dtScale0);
                 dtScale[0] = notGiveNulldt(dtScale0);

                DataTable dtBcellconfig0 = new DataTable();
                // The main page's big-cell config comes from the BcellID argument, while extra
                // pages take theirs from column 2 of their MulPage row.
                objServ.m_lngGetBcellInfo(BcellID, DataMethod.getHjalririaID(), out dtBcellconfig0);
                dtBcellConfig[0] = notGiveNulldt(dtBcellconfig0);

                DataTable dtTimeCell0 = new DataTable();
                objServ.m_lngGetTimeCell(p_strFormId, DataMethod.getHjalririaID(), out dtTimeCell0);
                // Go by contents rather than list names: time cells go into dtScaleX, time config
                // into dtScaleYS, and scale info into dtScale, which later becomes the ScaleYS
                // objects.
                dtScaleX[0] = notGiveNulldt(dtTimeCell0);

                DataTable dtTimeConfig0 = new DataTable();
                objServ.m_lngGetTimeConfig(p_strFormId, DataMethod.getHjalririaID(), out dtTimeConfig0);
                dtScaleYS[0] = notGiveNulldt(dtTimeConfig0);

                DataTable dt0 = new DataTable();
                // SAVEXML is read as bytes, decoded as UTF-16 text and then decompressed into the
                // layout XML; the raw dtMainForm0 is used here, so a missing row or null column
                // throws rather than falling back to an empty table.
                string xml0 = Compression.DecompressString(Encoding.Unicode.GetString((Byte[])dtMainForm0.Rows[0]["SAVEXML"]));
                XmlDocument xd0 = new XmlDocument();
                xd0.LoadXml(xml0);
                foreach (XmlNode node in xd0.DocumentElement.ChildNodes)
                {
                    if (node.Name == "AllCellInfo")//读取所有单元格信息
                    {
                        if (node.HasChildNodes)
                        {
                            foreach (XmlNode cellInfo in node.ChildNodes)
                            {
                                // Each child carries an Index attribute and reading stops at the
                                // first child whose Index is -1; every earlier child replaces dt0,
                                // so the table kept is the one built from the last child read
                                // before that marker.
                                if (Convert.ToInt32(cellInfo.Attributes["Index"].Value) == -1)
                                {
                                    break;                           //XML文档的最后加入了一个空的node ,实在没有办法处理，只能用这种方法了。
                                }
                                dt0 = DataMethod.TurnNodeToDataTable(cellInfo);
                            }
                        }
                    }
                }
                dtAllcells[0] =notGiveNulldt(dt0);

                

                // Columns are read by position: 0 is the extra page's form id, 1 its OrderIndex
                // slot and 2 its big-cell config id. OrderIndex has to lie between 1 and the
                // number of extra pages; a larger value throws, and two rows with the same index
                // leave one slot holding its empty placeholder, which fails at Rows[0] below.
                foreach (DataRow dr in MulPage.Rows)
                {
                    string strformId = dr[0].ToString().Trim();
                    int OrderIndex = Convert.ToInt32(dr[1].ToString());
                    string BcellConfigID=dr[2].ToString().Trim();

                    DataTable dtMainForm1 = new DataTable();
                    objServ.m_lngGetMainForm(strformId, DataMethod.getHjalririaID(), out dtMainForm1);
                    dtMainForm[OrderIndex] = notGiveNulldt(dtMainForm1);

                    DataTable dtScale1 = new DataTable();
                    objServ.m_lngGetScaleInfo(strformId, DataMethod.getHjalririaID(), out dtScale1);
                    dtScale[OrderIndex] = notGiveNulldt(dtScale1);

                    DataTable dtBcellConfig1 = new DataTable();
                    objServ.m_lngGetBcellInfo(BcellConfigID, DataMethod.getHjalririaID(), out dtBcellConfig1);
                    dtBcellConfig[OrderIndex] = notGiveNulldt(dtBcellConfig1);

                    DataTable dtTimeCell1 = new DataTable();
                    objServ.m_lngGetTimeCell(strformId, DataMethod.getHjalririaID(), out dtTimeCell1);
                    dtScaleX[OrderIndex] = notGiveNulldt(dtTimeCell1);

                    DataTable dtTimeConfig1 = new DataTable();                    
                     objServ.m_lngGetTimeConfig(strformId,DataMethod.getHjalririaID(),out dtTimeConfig1);
                     dtScaleYS[OrderIndex] = notGiveNulldt(dtTimeConfig1);

                    DataTable dt = new DataTable();
                    // Same decode and AllCellInfo scan as for the main page, applied to this extra
                    // page's SAVEXML.
                    string xml = Compression.DecompressString(Encoding.Unicode.GetString((Byte[])dtMainForm1.Rows[0]["SAVEXML"]));
                    XmlDocument xd = new XmlDocument();
                    xd.LoadXml(xml);

                    foreach (XmlNode node in xd.DocumentElement.ChildNodes)
                    {
                        if (node.Name == "AllCellInfo")//读取所有单元格信息
                        {
                            if (node.HasChildNodes)
                            {
                                foreach (XmlNode cellInfo in node.ChildNodes)
                                {
                                    if (Convert.ToInt32(cellInfo.Attributes["Index"].Value) == -1)
                                    {
                                        break;                           //XML文档的最后加入了一个空的node ,实在没有办法处理，只能用这种方法了。
                                    }
                                    dt = DataMethod.TurnNodeToDataTable(cellInfo);
                                }
                            }
                        }
                    }
                    dtAllcells[OrderIndex] = notGiveNulldt(dt);
                }

                // Placeholders make every list as long as the page count, so the loop below can
                // assign each page by index.
                for (int i = 0; i < dtMainForm.Count; i++)
                {
                    GridInfos.Add(new GridInfo());
                }

                for (int i = 0; i < dtAllcells.Count; i++)
                {
                    allcells.Add(new List<CellInfo>());
                }

                for (int i = 0; i < dtBcellConfig.Count; i++)
                {
                    BcellConfigs.Add(new OneBCell());
                }

                for (int i = 0; i < dtScaleX.Count; i++)
                {
                    scaleXs.Add(new ScaleX());
                }

                for (int i = 0; i < dtScaleYS.Count; i++)
                {
                    allscales.Add(new ScaleYS());
                }


                // Converts each page's tables into value objects; every page needs at least one
                // main-form row, since Rows[0] is read without a count check.
                for (int temp = 0; temp < dtMainForm.Count; temp++)
                {
                   GridInfo gridInfo= new GridInfo();
                    gridInfo.ColumnsCount = Convert.ToInt32(dtMainForm[temp].Rows[0]["COLUMNCOUNT_INT"].ToString().Trim());
                    gridInfo.RowsCount = Convert.ToInt32(dtMainForm[temp].Rows[0]["ROWCOUNT_INT"]);
                    gridInfo.DefautRowsHeight = Convert.ToInt32(dtMainForm[temp].Rows[0]["DEFAULTHEIGHT_INT"].ToString().Trim());
                    gridInfo.DefautColumnsWidth = Convert.ToInt32(dtMainForm[temp].Rows[0]["DEFAULTWIDTH_INT"].ToString().Trim());
                    gridInfo.DrawStartCell = dtMainForm[temp].Rows[0]["DRAWSTARTCELL_CHR"].ToString().Trim();
                    gridInfo.TEMPCHARNAME = dtMainForm[temp].Rows[0]["TEMPCHARNAME_CHR"].ToString().Trim();
                    gridInfo.MainID = dtMainForm[temp].Rows[0]["TEMPCHARMAINFORMID_CHR"].ToString().Trim();
                    gridInfo.ADDTHINGSFUCTION = Convert.ToInt32(dtMainForm[temp].Rows[0]["ADDTHINGSFUCTION_INT"].ToString().Trim());
                    // The landscape flag is true only for the exact text 1; any other value,
                    // including an empty cell, gives false.
                    string isAddThingsLandscape= dtMainForm[temp].Rows[0]["isthingslandscape"].ToString();
                    if(isAddThingsLandscape=="1")
                     gridInfo.IsThingsLandscape=true;
                    else
                        gridInfo.IsThingsLandscape=false;
                    // Falls back to 1 when the column is missing or its value does not parse, so
                    // main rows without OPENFASTDOWNFUNCTION_INT still load.
                    try
                    {
                        gridInfo.OpenFastDownFunction = Convert.ToInt32(dtMainForm[temp].Rows[0]["OPENFASTDOWNFUNCTION_INT"].ToString().Trim());
                    }
                    catch
                    {
                        gridInfo.OpenFastDownFunction = 1;//0是关闭  1是开启（由于修改主表不彻底，加了个例外）

                    }
                    GridInfos[temp] = gridInfo;

                    // This local list, named GridInfo, holds CellInfo records, one per stored cell
                    // of this page.
                    List<CellInfo> GridInfo = new List<CellInfo>();
                    foreach (DataRow row in dtAllcells[temp].Rows)
                    {
                        CellInfo cellInfo;
                        cellInfo = new CellInfo();
                        cellInfo.X = Convert.ToInt32(row["X_INT"].ToString().Trim());
                        cellInfo.Y = Convert.ToInt32(row["Y_INT"].ToString().Trim());
                        cellInfo.RowSpan = Convert.ToInt32(row["ROWSPAN_INT"].ToString().Trim());
                        cellInfo.ColumnSpan = Convert.ToInt32(row["COLUMNSPAN_INT"].ToString().Trim());
                        // Value stays at its default when the trimmed text is empty; the grid step
                        // later writes rich text only for a non-empty value.
                        if (row["VALUE_CHR"].ToString().Trim()!= "" && row["VALUE_CHR"].ToString().Trim() != null)
                            cellInfo.Value = row["VALUE_CHR"].ToString().Trim();
                        cellInfo.CellType = Convert.ToInt32(row["CELLTYPE_INT"].ToString().Trim());
                        cellInfo.SlashType = Convert.ToInt32(row["SLASHTYPE_INT"].ToString().Trim());
                        // The four Both columns are optional, so layouts without them keep the
                        // CellInfo defaults for those fields.
                        if(dtAllcells[temp].Columns.Contains("LeftBoth"))
                        cellInfo.LeftBoth = Convert.ToInt32(row["LeftBoth"].ToString().Trim());
                        if (dtAllcells[temp].Columns.Contains("RightBoth"))
                        cellInfo.RightBoth = Convert.ToInt32(row["RightBoth"].ToString().Trim());
                        if (dtAllcells[temp].Columns.Contains("TopBoth"))
                        cellInfo.TopBoth = Convert.ToInt32(row["TopBoth"].ToString().Trim());
                        if (dtAllcells[temp].Columns.Contains("BotBoth"))
                        cellInfo.BotBoth = Convert.ToInt32(row["BotBoth"].ToString().Trim());

                        // A border side is marked for drawing only when its colour text is
                        // non-empty; the colour stays text here and is turned into a Color when
                        // the grid cells are built.
                        if (row["LEFTCOLOR_CHR"].ToString().Trim()!=null && row["LEFTCOLOR_CHR"].ToString().Trim()!="" && row["LEFTCOLOR_CHR"]!=null)
                        {
                            cellInfo.DrawLeft = true;
                            cellInfo.LeftColor = row["LEFTCOLOR_CHR"].ToString().Trim();
                        }
                        if (row["RIGHTCOLOR_CHR"].ToString().Trim()!=null && row["RIGHTCOLOR_CHR"].ToString().Trim()!="" && row["RIGHTCOLOR_CHR"]!=null)
                        {
                            cellInfo.DrawRight = true;
                            cellInfo.RightColor = row["RIGHTCOLOR_CHR"].ToString().Trim();
                        }
                        if (row["TOPCOLOR_CHR"].ToString().Trim() != null && row["TOPCOLOR_CHR"].ToString().Trim() != "" && row["TOPCOLOR_CHR"] != null)
                        {
                            cellInfo.DrawTop = true;
                            cellInfo.TopColor = row["TOPCOLOR_CHR"].ToString().Trim();
                        }
                        if (row["DOWNCOLOR_CHR"].ToString().Trim() != null && row["DOWNCOLOR_CHR"].ToString().Trim() != "" && row["DOWNCOLOR_CHR"] != null)
                        {
                            cellInfo.DrawDown = true;
                            cellInfo.DownColor = row["DOWNCOLOR_CHR"].ToString().Trim();
                        }

                        // The two flags compare against different texts: CANEDIT_BIT must read
                        // True, as a boolean column prints, while ISBINDINGDATE_BIT must read 1.
                        if (row["CANEDIT_BIT"].ToString().Trim() == "True")
                            cellInfo.CanEdit = true;
                        if (row["ISBINDINGDATE_BIT"].ToString().Trim() == "1")
                            cellInfo.IsBindingDate = true;
                        cellInfo.TextAlignmnet = row["TEXTALIGNMENT_CHR"].ToString().Trim();

                        GridInfo.Add(cellInfo);
                    }
                    allcells[temp] = GridInfo;

                    OneBCell oneBCell;
                    // Without a big-cell config row the page gets a default OneBCell; for page 0
                    // that value feeds OnePageContainDay, which setPatientInfo raises to 1 if it
                    // is 0.
                    if (dtBcellConfig[temp].Rows.Count > 0)
                    {
                        oneBCell = new OneBCell();
                        oneBCell.BCellConfigID = dtBcellConfig[temp].Rows[0]["ONEBCELLID_CHR"].ToString().Trim();
                        oneBCell.ColumnsSpan = Convert.ToInt32(dtBcellConfig[temp].Rows[0]["COLUMNSSPAN_INT"].ToString().Trim());
                        oneBCell.ContainColumns = Convert.ToInt32(dtBcellConfig[temp].Rows[0]["CONTAINCOLUMNS_INT"].ToString().Trim());
                        oneBCell.ContainRows = Convert.ToInt32(dtBcellConfig[temp].Rows[0]["CONTAINROWS_INT"].ToString().Trim());
                        oneBCell.RowsSpan = Convert.ToInt32(dtBcellConfig[temp].Rows[0]["ROWSPAN_INT"].ToString().Trim());
                    }
                    else
                    {
                        oneBCell = new OneBCell();
                    }
                    BcellConfigs[temp] = oneBCell;

                    ScaleX scalex = new ScaleX();
                    // times is presized to the config row count and filled by SERIALNUMBER_INT, so
                    // serials have to run from 0 to count minus 1: with six rows, serials 0 to 5
                    // fill every slot, a serial of 6 throws, and a repeated serial leaves another
                    // slot null.
                    List<string> times = new List<string>(new string[dtScaleYS[temp].Rows.Count]);
                    foreach (DataRow scaleRow in dtScaleYS[temp].Rows)
                    {
                        times[Convert.ToInt32(scaleRow["SERIALNUMBER_INT"].ToString().Trim())] = scaleRow["TIMEHOUR_CHR"].ToString().Trim();
                    }
                    scalex.times = times;

                    // Each time-cell row gives a grid position and a type; SetTheDate later writes
                    // date headers into the type 1 cells.
                    foreach (DataRow dr in dtScaleX[temp].Rows)
                    {
                        TimeCell tm = new TimeCell();
                        tm.TimeCellID = dr["TIMECELLID_CHR"].ToString().Trim();
                        tm.column = Convert.ToInt32(dr["COLUMNSINDEX_INT"].ToString().Trim());
                        tm.row = Convert.ToInt32(dr["ROWSINDEX_INT"].ToString().Trim());
                        tm.TimeCellType = Convert.ToInt32(dr["TIMECELLTYPE_INT"].ToString().Trim());
                        tm.TimeCellType = Convert.ToInt32(dr["TIMECELLTYPE_INT"].ToString().Trim());
                        scalex.timeCell.Add(tm);
                    }
                    scaleXs[temp] = scalex;

                    ScaleYS scaleYs = new ScaleYS();
                    // Each scale row becomes a ScaleY with its line colour, mark type, start and
                    // step kept as text; the list is passed to the grid's getData when lines are
                    // plotted.
                    foreach (DataRow row in dtScale[temp].Rows)
                    {
                        ScaleY scaleY = new ScaleY();
                        scaleY.LineColor = row["LINECOLOR_CHR"].ToString().Trim();
                        scaleY.MarkType = Convert.ToInt32(row["MARKTYPE_INT"].ToString().Trim());
                        scaleY.ScaleID = row["SCALEID_CHR"].ToString().Trim();
                        scaleY.ScaleName = row["SCALENAME_CHR"].ToString().Trim();
                        scaleY.ScaleStart = row["SCALESTART_FLT"].ToString().Trim();
                        scaleY.Scaletype = Convert.ToInt32(row["SCALETYPE_INT"].ToString().Trim());
                        scaleY.ScaleValue = row["SCALEVALUE_FLT"].ToString().Trim();
                        scaleYs.ScaleYs.Add(scaleY);
                    }
                    allscales[temp] = scaleYs;
                }


                // Storing the parsed lists on the cache entry is what makes hadDataBase true on
                // the next call for this form id.
                savedForm.GridInfos = GridInfos;
                savedForm.allcells = allcells;
                savedForm.BcellConfigs = BcellConfigs;
                savedForm.scaleXs = scaleXs;
                savedForm.allscales = allscales;
            }
            else
            {
                GridInfos = savedForm.GridInfos;
                allcells = savedForm.allcells;
                BcellConfigs = savedForm.BcellConfigs;
                scaleXs = savedForm.scaleXs;
                allscales = savedForm.allscales;
            }

            // Grids and CellsCollection are rebuilt on every call, cache hit or not, so DrawCell
            // state from an earlier preview does not carry over.
            TempGrid = new List<TestGrid>();
            CellsCollection = new DrawCell[GridInfos.Count][][];
            for (int temp = 0; temp < GridInfos.Count; temp++)
            {
                TestGrid _tempGrid = new TestGrid();
                TempGrid.Add(_tempGrid);
                _tempGrid.ColumnsCount = 0;
                _tempGrid.RowsCount = 0;
                _tempGrid.RowsCount = GridInfos[temp].RowsCount;
                _tempGrid.ColumnsCount = GridInfos[temp].ColumnsCount;
                // DrawStartCell is stored as two comma-separated integers, taken as row and then
                // column by Position.
                string[] position = GridInfos[temp].DrawStartCell.Split(',');
                _tempGrid.StartCell = new Position(Convert.ToInt32(position[0]), Convert.ToInt32(position[1]));
                _tempGrid.DefaultHeight = GridInfos[temp].DefautRowsHeight;
                _tempGrid.DefaultWidth = GridInfos[temp].DefautColumnsWidth;
                // One row array per grid row, each as wide as the column count; positions with no
                // stored cell stay null here.
                CellsCollection[temp] = new DrawCell[GridInfos[temp].RowsCount][];
                for (int i = 0; i < GridInfos[temp].RowsCount; i++)
                {
                    CellsCollection[temp][i] = new DrawCell[GridInfos[temp].ColumnsCount];
                }
                foreach (CellInfo cell in allcells[temp])
                {
                    // Stored Y is the row and X the column; a cell record outside the grid's row
                    // or column count throws on the CellsCollection write.
                    Position _position = new Position(Convert.ToInt32(cell.Y), Convert.ToInt32(cell.X));
                    _tempGrid[_position] = new DrawCell(_tempGrid);
                    CellsCollection[temp][_position.Row][_position.Column] = _tempGrid[_position] as DrawCell;
                    (_tempGrid[_position] as DrawCell).Editor.EditableMode = EditableMode.None;
                    _tempGrid[_position].RowSpan = Convert.ToInt32(cell.RowSpan);
                    _tempGrid[_position].ColumnSpan = Convert.ToInt32(cell.ColumnSpan);
                    // strRtf keeps the template text so clearTextInfo can restore it before every
                    // sheet is filled.
                    if (cell.Value != "" && cell.Value!=null)
                    {
                        _tempGrid[_position].Value = new DevAge.Windows.Forms.RichText(cell.Value.Trim(), false);
                        (_tempGrid[_position] as DrawCell).strRtf = cell.Value.Trim();
                    }

                    (_tempGrid[_position] as DrawCell).TopBoth = cell.TopBoth;
                    (_tempGrid[_position] as DrawCell).BotBoth = cell.BotBoth;
                    (_tempGrid[_position] as DrawCell).LeftBoth = cell.LeftBoth;
                    (_tempGrid[_position] as DrawCell).RightBoth = cell.RightBoth;
                    (_tempGrid[_position] as DrawCell).TempRange = (_tempGrid[_position] as DrawCell).Range;
                    (_tempGrid[_position] as DrawCell).Type = Convert.ToInt32(cell.CellType);
                    (_tempGrid[_position] as DrawCell).SlashType = Convert.ToInt32(cell.SlashType);
                    (_tempGrid[_position] as DrawCell).IsBindingData = cell.IsBindingDate;

                    // Alignment defaults to MiddleCenter, and text matching none of the nine names
                    // below also ends up centred.
                    DevAge.Drawing.ContentAlignment temp1 = DevAge.Drawing.ContentAlignment.MiddleCenter;
                    if (cell.TextAlignmnet.Trim() == "MiddleLeft")
                    {
                        temp1 = DevAge.Drawing.ContentAlignment.MiddleLeft;
                    }
                    else if ((cell.TextAlignmnet.Trim() == "MiddleCenter"))
                    {
                        temp1 = DevAge.Drawing.ContentAlignment.MiddleCenter;
                    }
                    else if ((cell.TextAlignmnet.Trim() == "MiddleRight"))
                    {
                        temp1 = DevAge.Drawing.ContentAlignment.MiddleRight;
                    }
                    else if ((cell.TextAlignmnet.Trim() == "TopLeft"))
                    {
                        temp1 = DevAge.Drawing.ContentAlignment.TopLeft;
                    }
                    else if ((cell.TextAlignmnet.Trim() == "TopCenter"))
                    {
                        temp1 = DevAge.Drawing.ContentAlignment.TopCenter;
                    }
                    else if ((cell.TextAlignmnet.Trim() == "TopRight"))
                    {
                        temp1 = DevAge.Drawing.ContentAlignment.TopRight;
                    }
                    else if ((cell.TextAlignmnet.Trim() == "BottomLeft"))
                    {
                        temp1 = DevAge.Drawing.ContentAlignment.BottomLeft;
                    }
                    else if ((cell.TextAlignmnet.Trim() == "BottomCenter"))
                    {
                        temp1 = DevAge.Drawing.ContentAlignment.BottomCenter;
                    }
                    else if ((cell.TextAlignmnet.Trim() == "BottomRight"))
                    {
                        temp1 = DevAge.Drawing.ContentAlignment.BottomRight;
                    }
                    (_tempGrid[_position] as DrawCell).View.TextAlignment = temp1;
                    // Border colours are converted by PublicMethod.TurnStringToColor only when
                    // non-empty; otherwise the cell's border flags keep the values it was created
                    // with.
                    if(cell.LeftColor!=null && cell.LeftColor!="" && cell.LeftColor!=null )
                    {
                        (_tempGrid[_position] as DrawCell).DrawLeft=true;
                        (_tempGrid[_position] as DrawCell).DrawLeftColor=PublicMethod.TurnStringToColor(cell.LeftColor);
                    }
                    if (cell.RightColor != null && cell.RightColor != "" && cell.RightColor!=null)
                    {
                        (_tempGrid[_position] as DrawCell).DrawRight = true;
                        (_tempGrid[_position] as DrawCell).DrawRightColor = PublicMethod.TurnStringToColor(cell.RightColor.Trim());
                    }
                    if (cell.TopColor != null && cell.TopColor != "" && cell.TopColor!=null)
                    {
                        (_tempGrid[_position] as DrawCell).DrawTop = true;
                        (_tempGrid[_position] as DrawCell).DrawTopColor = PublicMethod.TurnStringToColor(cell.TopColor.Trim());
                    }
                    if (cell.DownColor != null && cell.DownColor != "" && cell.DownColor!=null )
                    {
                        (_tempGrid[_position] as DrawCell).DrawDown = true;
                        (_tempGrid[_position] as DrawCell).DrawDownColor = PublicMethod.TurnStringToColor(cell.DownColor.Trim());
                    }
                }

                // Fills every empty position with a blank DrawCell, so the loops in SetTheDate can
                // cast and dereference any position; these filler cells are not added to
                // CellsCollection.
                for (int row = 0; row < _tempGrid.RowsCount; row++)
                {
                    for (int column = 0; column < _tempGrid.ColumnsCount; column++)
                    {
                        if (_tempGrid[row, column] == null)
                            _tempGrid[row, column] = new DrawCell(_tempGrid);
                    }
                }

                DataTable _dt;
                // On the first load the binding set for this page's MainID is fetched and stored
                // on the cache entry; a cached call reads the stored table instead.
                if (!hadDataBase)
                {
                    objServ = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsTempCharSvc>();
                    objServ.m_lngGetBindingSet(GridInfos[temp].MainID,DataMethod.getHjalririaID(), out _dt);
                    savedForm.BindingSetAll = _dt;
                }
                else
                {
                    _dt = savedForm.BindingSetAll;
                }

                // Each binding entry addresses one cell by row and column; its two display lists
                // are deep-cloned so the DrawCell shares no list with the parsed BindingSet, and
                // SetTheDate pairs them by index.
                List<BindingSet> res = DataMethod.turnToBindingSet(_dt);
                foreach (BindingSet bs in res)
                {
                    (_tempGrid[bs.RowIndex, bs.ColumnIndex] as DrawCell).FirstDisplayS = DeepClone<List<string>>(bs.FirstDisplayStr);
                    (_tempGrid[bs.RowIndex, bs.ColumnIndex] as DrawCell).SecondDisplayType = DeepClone<List<int>>(bs.SecondDisTypes);
                }

                // The grid receives its stored cells, big-cell config and both scale lists, which
                // its drawing and getData use during printing.
                _tempGrid.tempCells = CellsCollection[temp];
                _tempGrid.BigCellConfig = BcellConfigs[temp];
                
                _tempGrid.scaleX = scaleXs[temp];
                _tempGrid.ScaleYs = allscales[temp].ScaleYs;

            }

            // Days per printed sheet come from the main page's big-cell ContainColumns and apply
            // to every grid.
            OnePageContainDay = BcellConfigs[0].ContainColumns;
            _AllCell = allcells;
            m_MainGridInfo = GridInfos;
            // Patient data is loaded only after the grids exist, because setPatientInfo can call
            // clearTextInfo, which walks TempGrid and CellsCollection.
            setPatientInfo(p_strFormId, p_strRegisterId);
        }

        /// <summary>
        /// Number of days printed per sheet; setPatientInfo also divides by it and forces it to at
        /// least 1 first.
        /// </summary>
        int OnePageContainDay;

        /// <summary>
        /// Number of date sheets, rounded up from the distinct day count; m_mthPrintPageReport
        /// prints that many sheets for each grid.
        /// </summary>
        private int pageCount = 0;
        public int PageCount
        {
            get { return pageCount; }
            set { pageCount = value; }
        }

        /// <summary>
        /// Cache entry for one form: name and ids come from m_mthPrintPreview, and the parsed
        /// per-page lists plus the binding table are filled by the first setGrid call for that id.
        /// The lists are indexed by page, with 0 the main page.
        /// </summary>
        private class SavedForm
        {
            public string strFormName;
            public string strFromId;
            public string BcellID;
            public List<GridInfo> GridInfos;
            public List<List<CellInfo>> allcells;
            public List<OneBCell> BcellConfigs;
            public List<ScaleX> scaleXs;
            public List<ScaleYS> allscales;
            public DataTable BindingSetAll;
        }

        

        /// <summary>
        /// Resets every grid to its template text before a sheet is filled: each cell's value is
        /// rebuilt from strRtf, HadEdit is cleared and status strings of status-paint cells are
        /// emptied. The first pass uses the positions of page 0's cell records for every grid; the
        /// second walks every stored cell in CellsCollection, skipping null slots.
        /// </summary>
        private void clearTextInfo()
        { 
            for (int i = 0; i < TempGrid.Count; i++)
            {
                // Page 0 positions are applied to every grid, and a position without a DrawCell is
                // skipped.
                foreach (CellInfo cell in _AllCell[0])
                {
                    Position _position = new Position(Convert.ToInt32(cell.Y), Convert.ToInt32(cell.X));
                    DrawCell cd = TempGrid[i][_position] as DrawCell;
                    if (cd == null)
                        continue;
                    if (cd.Type == 18)//打印状态单元格内容就不清空了。
                        continue;
                    cd.Value = new DevAge.Windows.Forms.RichText(cd.strRtf, false);
                    cd.HadEdit = false;
                    if (cd.isStatusPaintCell)
                        cd.StatusStr = new List<string>();
                }

                for (int row = 0; row < TempGrid[i].RowsCount; row++)
                {
                    for (int column = 0; column < TempGrid[i].ColumnsCount; column++)
                    {
                        DrawCell tempcell = CellsCollection[i][row][column];
                        if (tempcell == null)
                            continue;
                        if (tempcell.Type == 18)
                            continue;
                        tempcell.Value = new DevAge.Windows.Forms.RichText(tempcell.strRtf, false);
                        tempcell.HadEdit = false;
                        if (tempcell.isStatusPaintCell)
                            tempcell.StatusStr = new List<string>();
                    }
                }
            }
        }

        //解析数据的方法
        public static OneDayData DESerializer(string strXML)
        {
            // Any failure, such as malformed XML or a null string, turns into a null result
            // instead of an exception.
            try
            {
                using (StringReader sr = new StringReader(strXML))
                {
                    XmlSerializer xs = new XmlSerializer(typeof(OneDayData));

                    return xs.Deserialize(sr) as OneDayData;
                }
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// Groups day records by grid: for each GridInfo it collects the rows whose
        /// TEMPCHARMAINFORMID_CHR matches its MainID, turns datas_xml into OneDayData, prunes the
        /// list and returns one list per grid in m_MainGridInfo order. An empty table gives one
        /// empty list per grid, which setPatientInfo relies on.
        /// </summary>
        private List<List<OneDayData>> getData(DataTable dt)
        {
            List<List<OneDayData>> res = new List<List<OneDayData>>();
            foreach (GridInfo d in m_MainGridInfo)
            {
                res.Add(new List<OneDayData>());
                List<OneDayData> _Daydata = new List<OneDayData>();
                foreach (DataRow dr in dt.Rows)
                {
                    if (dr["TEMPCHARMAINFORMID_CHR"].ToString().Trim() == d.MainID.Trim())
                    {
                        OneDayData _tempDayData = new OneDayData();
                        string xml = dr["datas_xml"].ToString();
                        // Compression.s_bnlIsXml decides whether the text is plain XML or has to
                        // go through DecompressString first.
                        if (Compression.s_bnlIsXml(xml))
                            _tempDayData = DESerializer(xml);
                        else
                        {
                            string temp=Compression.DecompressString(xml);
                            _tempDayData = DESerializer(temp);
                        }
                        _Daydata.Add(_tempDayData);
                    }
                }
                // Pruning pass: a record with a null Date is removed and ends the pass; when two
                // records share a date, the earlier one in the list is dropped if its Date text
                // contains a slash, so a slash-formatted record gives way to another record for
                // the same day when it comes first.
                for (int i = 0; i < _Daydata.Count; i++)
                {
                    if (_Daydata[i].Date == null)
                    {
                        _Daydata.RemoveAt(i);
                        break;
                    }
                    for (int j = i + 1; j < _Daydata.Count; j++)
                    {
                        if (_Daydata[j].Date == null)
                        {
                            _Daydata.RemoveAt(j);
                            j--;
                            break;
                        }
                        if (Convert.ToDateTime(_Daydata[i].Date) == Convert.ToDateTime(_Daydata[j].Date))
                        {
                            if (_Daydata[i].Date.Contains("/"))
                            {
                                _Daydata.RemoveAt(i);
                                break;
                            }
                        }
                    }
                }
                // res already holds an entry per grid, so IndexOf(d) selects the list created for
                // this grid above.
                foreach (OneDayData one in _Daydata)
                    res[m_MainGridInfo.IndexOf(d)].Add(one);
            }
            return res;
        }

        /// <summary>
        /// Distinct calendar days across all grids' records, sorted; each sheet prints a
        /// consecutive run of OnePageContainDay entries from it.
        /// </summary>
        List<DateTime> hasDate = new List<DateTime>();

        /// <summary>
        /// Patient data cache keyed only by register id, so previews of different forms for the
        /// same register id share one entry.
        /// </summary>
        List<SavedPatientInfo> SavedPatientRecord = new List<SavedPatientInfo>();
        

        /// <summary>
        /// p_dtpatient and AllDay are filled by setPatientInfo, Patient by SetTheDate on the first
        /// printed sheet.
        /// </summary>
        class SavedPatientInfo
        {
            public DataTable p_dtpatient = null;
            public List<List<OneDayData>> AllDay;
            public DataTable Patient = null;
            public string p_strRegisterId;
        }

        /// <summary>
        /// Loads or reuses the day records for a register id, then rebuilds hasDate and the sheet
        /// count from them.
        /// </summary>
        private void setPatientInfo(string p_strFormId, string p_strRegisterId)
        {
            List<ThingsData> things = new List<ThingsData>();

            DataTable dt_patient;
            bool hadpatientData = false;
            SavedPatientInfo Savedinfo=null;

            foreach (SavedPatientInfo info in SavedPatientRecord)
            { 
                if(info.p_strRegisterId == p_strRegisterId)
                {
                    hadpatientData = true;
                    Savedinfo = info;
                    break;
                }
            }
            if (!hadpatientData)
            {
               
                // Patient record lookup for this form and register id; the first row's
                // TEMPCHARPATIENTRECORDID_CHR keys the things and day-record queries below.
                objServ.m_GetPatient(p_strRegisterId, p_strFormId, DataMethod.getHjalririaID(), out dt_patient);
                Savedinfo = new SavedPatientInfo();                
                Savedinfo.p_dtpatient = dt_patient;
                Savedinfo.p_strRegisterId = p_strRegisterId;
                SavedPatientRecord.Add(Savedinfo);
            }
            else
                dt_patient = Savedinfo.p_dtpatient;

            if (!hadpatientData)
            {
                // Starting from an empty table gives AllDay one empty list per grid, so it is
                // usable even when no patient record row comes back.
                AllDay = getData(new DataTable());
                Savedinfo.AllDay = DeepClone<List<List<OneDayData>>>(AllDay);
                if (dt_patient != null)
                    if (dt_patient.Rows.Count > 0)
                    {
                        string temp = dt_patient.Rows[0]["TEMPCHARPATIENTRECORDID_CHR"].ToString().Trim();
                        ThingsDomain domain = new ThingsDomain();
                        DataTable dt = null;
                        // The ThingsDomain lookup uses the main page's MainID and the patient
                        // record id; each returned row becomes a ThingsData entry with its start
                        // and end dates.
                        domain.m_lngGetPatientThings(savedForm.GridInfos[0].MainID, temp, out dt);
                        if (dt != null)
                        {
                            foreach (DataRow row in dt.Rows)
                            {
                                things.Add(new ThingsData()
                                {
                                    id = row["id_vchr"].ToString(),
                                    type = row["type_vchr"].ToString(),
                                    Content = row["content_vchr"].ToString(),
                                    StartDate = Convert.ToDateTime(row["startdate_dat"]),
                                    EndDate = Convert.ToDateTime(row["enddate_dat"])
                                });
                            }
                        }
                        domain.Dispose();
                        DataTable dt1;
                        objServ.m_longGetAllRecordByPatientRecordID(out dt1, dt_patient.Rows[0]["TEMPCHARPATIENTRECORDID_CHR"].ToString().Trim(), DataMethod.getHjalririaID());
                        if (dt1 == null)
                            dt1 = new DataTable();
                        // Template text is restored before the new records are parsed and later
                        // written by SetTheDate.
                        clearTextInfo();

                        AllDay = getData(dt1);
                        // The cache keeps a deep clone, so in-place changes to AllDay during
                        // printing, such as the date sort in m_mthPrintPageReport, do not reach
                        // it; on a later cache hit AllDay is the cached list itself.
                        Savedinfo.AllDay = DeepClone<List<List<OneDayData>>>(AllDay);
                    }
            }
            else
                AllDay = Savedinfo.AllDay;

            int pageCount1 = 0;
            // Collects each distinct day, with the time of day dropped, across every grid's
            // records.
            hasDate.Clear();
            for (int i = 0; i < AllDay.Count; i++)
            {
                foreach (OneDayData d in AllDay[i])
                {
                    if (hasDate.Contains(Convert.ToDateTime(d.Date).Date))
                        continue;
                    hasDate.Add(Convert.ToDateTime(d.Date).Date);
                }
            }
            hasDate = PublicMethod.SortDateTime(hasDate);

            pageCount1 = hasDate.Count;

            // Keeps the division below from hitting zero when ContainColumns is 0.
            if (OnePageContainDay == 0)
            {
                OnePageContainDay = 1;
            }
            // Rounds up: 10 distinct days at 7 per sheet give 10 / 7 = 1 full sheet plus a
            // remainder of 3, so 2 sheets; no days give 0 sheets.
            float temp1 = pageCount1 % OnePageContainDay;
            pageCount = int.Parse((pageCount1 / OnePageContainDay).ToString());
            if (temp1 != 0)
                pageCount++;
        }

        //深度克隆 方法
        public T DeepClone<T>(T t) where T : class
        {
            // Round-trips the object through XmlSerializer in memory, so T has to be serializable
            // that way, with a public parameterless constructor, and the result is a new object
            // graph.
            if (t == null)
                return null;

            XmlSerializer serializer = new XmlSerializer(typeof(T));
            using (MemoryStream stream = new MemoryStream())
            {
                serializer.Serialize(stream, t);
                // Serialize leaves the stream at its end, so it is rewound before reading back.
                stream.Position = 0;
                return serializer.Deserialize(stream) as T;
            }
        }

        
        /// <summary>
        /// Writes patient fields, date headers, hjalriria-day counters and each day's values into
        /// every grid for the given print days.
        /// </summary>
        private void SetTheDate(List<DateTime> Days, List<List<OneDayData>> _ALLday)
        {
            objServ = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsTempCharSvc>();

            DataTable dt = null;

            // Patient details come from the SavedPatientInfo for _strRegisterId; on the first
            // sheet they are fetched, sorted by bed_no ascending and cached in Patient. Only the
            // first row is read below, and with no matching entry dt stays null and the Rows
            // access below throws.
            foreach (SavedPatientInfo info in SavedPatientRecord)
            { 
                if(info.p_strRegisterId == _strRegisterId)
                {
                    dt = info.Patient;
                    if(dt==null)
                    {
                        objServ.m_lngGetPatinetInfoByRegesterID(DataMethod.getHjalririaID(),null,_strRegisterId,out dt);
                    
                        DataView dataview = dt.DefaultView;
                        dataview.Sort = "bed_no asc";
                        dt = dataview.ToTable();
                        info.Patient = dt;
                    }
                }
            }
               
            // first selects date matching from the grid's own records below, and NullFormatDate
            // enables the day-counter and blanking writes.
            bool first = true;
            bool NullFormatDate=true;
            // Each grid is filled on its own: patient fields first, then its day records from
            // _ALLday at the same index.
            for (int temp = 0; temp < TempGrid.Count; temp++)
            {
                if (dt.Rows.Count > 0)
                {
                    for (int row = 0; row < TempGrid[temp].RowsCount; row++)
                    {
                        for (int column = 0; column < TempGrid[temp].ColumnsCount; column++)
                        {
                            DrawCell cell = TempGrid[temp][row, column] as DrawCell;
                            CellContext _CellContext = new CellContext(TempGrid[temp], new Position(row, column));
                            // Only the top-left position of a merged range is handled, so a
                            // spanned cell is filled once.
                            if (_CellContext.CellRange.Start == new Position(row, column))
                            {
                                // Type 18 text comes from parallel lists: FirstDisplayS[i] is
                                // literal text and SecondDisplayType[i] picks a patient field
                                // appended after it. Texts A and B with types 3 and 4 give A, the
                                // sex value, B, then the age value. Code 999 appends only the
                                // text, 8 and 10 format the inpatient_dat value with and without
                                // time, and codes not listed add nothing.
                                if (cell.Type == 18)
                                {
                                    string value = "";
                                    for (int i = 0; i < cell.FirstDisplayS.Count; i++)
                                    {
                                        value += cell.FirstDisplayS[i];
                                        if (cell.SecondDisplayType[i] == 999)
                                        {
                                            continue;
                                        }
                                        if (cell.SecondDisplayType[i] == 1)
                                            value += dt.Rows[0]["code_chr"].ToString().Trim();
                                        if (cell.SecondDisplayType[i] == 2)
                                            value += dt.Rows[0]["AreaName_chr"].ToString().Trim();
                                        if (cell.SecondDisplayType[i] == 3)
                                            value += dt.Rows[0]["SEX_CHR"].ToString().Trim();
                                        if (cell.SecondDisplayType[i] == 4)
                                            value += dt.Rows[0]["AGE"].ToString().Trim();
                                        if (cell.SecondDisplayType[i] == 5)
                                            value += dt.Rows[0]["INPATIENTID_CHR"].ToString().Trim();
                                        if (cell.SecondDisplayType[i] == 6)
                                            value += dt.Rows[0]["deptname_vchr"].ToString().Trim();
                                        if (cell.SecondDisplayType[i] == 7)
                                            value += dt.Rows[0]["LASTNAME_VCHR"].ToString().Trim();
                                        if (cell.SecondDisplayType[i] == 8)
                                        {
                                            value += Convert.ToDateTime(dt.Rows[0]["inpatient_dat"].ToString()).ToString("yyyy年MM月dd日HH:mm:ss").Trim();
                                        }
                                        if (cell.SecondDisplayType[i] == 10)
                                        {
                                            value += Convert.ToDateTime(dt.Rows[0]["inpatient_dat"].ToString()).ToString("yyyy年MM月dd日").Trim();
                                        }
                                        if (cell.SecondDisplayType[i] == 9)
                                        {
                                            // The diagnosis falls back from diagnose_vchr to
                                            // mzdiagnose_vchr to outdiagnose_vchr, taking the
                                            // first non-blank one.
                                            string diagnose = dt.Rows[0]["diagnose_vchr"].ToString().Trim();
                                            if (diagnose.Trim() == "")
                                            {
                                                diagnose = dt.Rows[0]["mzdiagnose_vchr"].ToString().Trim();
                                                if (diagnose.Trim() == "")
                                                {
                                                    diagnose = dt.Rows[0]["outdiagnose_vchr"].ToString().Trim();
                                                }
                                            }
                                            value += diagnose;
                                        }
                                    }
                                    // An existing value's RTF is passed with the new text to
                                    // PublicMethod.TurnToRichText; a cell without a value gets
                                    // rich text built from the text alone.
                                    if (cell.Value != null)
                                        cell.Value = PublicMethod.TurnToRichText((cell.Value as DevAge.Windows.Forms.RichText).Rtf, value);
                                    else
                                    {
                                        cell.Value = PublicMethod.TurnToRichText(value);

                                    }
                                    TempGrid[temp].InvalidateCell(cell);
                                }
                            }
                        }
                    }
                }
                List<OneDayData> Alldays = _ALLday[temp];


                // Type 1 time cells are the date headers, one per day column; whether any exist
                // decides which of the two fill paths runs.
                List<TimeCell> cells = new List<TimeCell>();
                foreach (TimeCell TM in TempGrid[temp].scaleX.timeCell)
                {
                    if (TM.TimeCellType == 1)
                        cells.Add(TM);
                }

                // Without date headers only records dated the same day as the first record in the
                // list are written, whatever the sheet's days are.
                if (cells.Count < 1)//替换成用户输入的状态单元格内容。
                {
                    foreach (OneDayData data in Alldays)
                    {
                        if (Convert.ToDateTime(data.Date).Date == Convert.ToDateTime(Alldays[0].Date).Date)
                        {
                            foreach (OneDateNColumnsData data1 in data.DayDatas)
                            {
                                // Type 2 values go straight to the cell at RowIndex and
                                // ColumnIndex using the first InfoValue only; a bad position or an
                                // empty value list is swallowed by the catch.
                                if (data1.ValueType == 2)
                                {
                                    foreach (InfoVO data2 in data1.InfoV)
                                    {
                                        try
                                        {
                                            DrawCell cellx = TempGrid[temp][data2.RowIndex, data2.ColumnIndex] as DrawCell;
                                            cellx.Value = new DevAge.Windows.Forms.RichText(data2.InfoValue[0], false);
                                            cellx.HadEdit = true;
                                        }
                                        catch { }
                                    }
                                }
                                if (data1.ValueType == 1)
                                {
                                    foreach (InfoVO data2 in data1.InfoV)
                                    {
                                        // The status row lies ContainRows × RowsSpan rows above
                                        // StartCell, and RowIndex steps across by the width of the
                                        // cell there. Example: StartCell at row 20, column 3 with
                                        // ContainRows 4 and RowsSpan 2 gives row 12; if the cell
                                        // at (12, 3) spans 2 columns, RowIndex 1 lands in column
                                        // 5.
                                        int tempRow = TempGrid[temp].StartCell.Row - TempGrid[temp].BigCellConfig.ContainRows * TempGrid[temp].BigCellConfig.RowsSpan;
                                        CellContext con = new CellContext(TempGrid[temp], new Position(tempRow, TempGrid[temp].StartCell.Column));
                                        (TempGrid[temp][tempRow, TempGrid[temp].StartCell.Column + data2.RowIndex * con.CellRange.ColumnsCount] as DrawCell).StatusStr = data2.InfoValue;
                                        (TempGrid[temp][tempRow, TempGrid[temp].StartCell.Column + data2.RowIndex * con.CellRange.ColumnsCount] as DrawCell).isStatusPaintCell = true;
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // PublicMethod.BingToFront is applied to the header list before it is indexed
                    // by day position.
                    PublicMethod.BingToFront(cells);
                    List<DateTime> dayss = new List<DateTime>();

                    List<DateTime> DayFrom = new List<DateTime>();
                    if(first)
                        Alldays = DeepClone<List<OneDayData>>(_ALLday[temp]);

                    // DayFrom holds this grid's record dates, sorted, and the date matching below
                    // works on it.
                    foreach (OneDayData one in Alldays)
                    {
                        DayFrom.Add(Convert.ToDateTime(one.Date));
                    }
                    DayFrom = PublicMethod.SortDateTime(DayFrom);

                    // Clears the first Days.Count headers; the header list must have at least that
                    // many entries or indexing throws.
                    for (int i = 0; i < Days.Count; i++)
                    {
                        DrawCell cell = TempGrid[temp][cells[i].row, cells[i].column] as DrawCell;
                        cell.Value = PublicMethod.TurnToRichText("");
                    }
                    // Maps the sheet's days onto record dates: dayss first takes each sorted
                    // record date that equals one of the requested days.
                    if (first)
                    {
                        foreach (DateTime time in DayFrom)
                        {
                            foreach (DateTime date1 in Days)
                            {
                                if (time.Date == date1)
                                {
                                    dayss.Add(date1);
                                    break;
                                }
                            }
                        }
                        // When fewer record dates match than days requested, dayss is topped up:
                        // with no match at all it is seeded with the first record date after the
                        // last requested day, then dates following the last collected one in
                        // DayFrom are appended, and running past the end of DayFrom is caught and
                        // stops the appending.
                        if (dayss.Count < Days.Count)
                        {
                            for (int i = 0; i < DayFrom.Count; i++)
                            {
                                if (dayss.Count == 0)
                                {
                                    foreach (DateTime time in DayFrom)
                                    {
                                        if (time > Days[Days.Count - 1])
                                        {
                                            dayss.Add(time);
                                            i--;
                                            break;
                                        }
                                    }
                                }
                                else
                                {
                                    if (DayFrom[i] == dayss[dayss.Count - 1])
                                    {
                                        for (int j = 0; j < Days.Count - dayss.Count; j++)
                                        {
                                            try
                                            {
                                                dayss.Add(DayFrom[i + j + 1]);
                                            }
                                            catch
                                            {
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // From here on Days is the collected record dates, so headers and columns
                    // follow dayss rather than the slice passed in.
                    if(first)
                     Days = DeepClone<List<DateTime>>(dayss);

                    // Day columns left unused on this sheet; 7 columns holding 5 days give 2.
                    int NULLDATA = TempGrid[temp].BigCellConfig.ContainColumns - Days.Count;

                    //清理无效单元格。
                    if (NULLDATA > 0)
                    {
                        // Walks the unused day columns from the last one back and blanks their
                        // type 2 hjalriria-day cells.
                        for (int i = TempGrid[temp].BigCellConfig.ContainColumns - 1; i > Days.Count - 1; i--)
                        {
                            // The header list must reach every one of the ContainColumns columns,
                            // since unused columns are also found through it; with 7 columns and 5
                            // days, headers 6 and 5 are visited.
                            DrawCell cell = TempGrid[temp][cells[i].row, cells[i].column] as DrawCell;

                            if (NullFormatDate)
                            {
                                for (int row = 0; row < TempGrid[temp].RowsCount; row++)
                                {
                                    DrawCell cell2 = TempGrid[temp][row, cell.Column.Index] as DrawCell;
                                    if (cell2.Type == 2)
                                    {
                                        cell2.Value = null;
                                    }

                                }
                            }
                        }
                    }

                    // tempYear is compared with Days[i].Month and starts at 1.
                    int tempYear = 1;
                    for (int i = 0; i < Days.Count; i++)
                    {
                        DrawCell cell = TempGrid[temp][cells[i].row, cells[i].column] as DrawCell;
                        if (NullFormatDate)
                        {
                            for (int row = 0; row < TempGrid[temp].RowsCount; row++)
                            {
                                DrawCell cell2 = TempGrid[temp][row, cell.Column.Index] as DrawCell;
                                if (cell2.Type == 2)
                                {
                                    string value = "";
                                    // The counter is the number of days from InHjalririaTime's
                                    // date plus one, so that date reads 1 and two days later reads
                                    // 3; days before it get the fixed label instead.
                                    if (Days[i].Subtract(InHjalririaTime.Date).Days < 0)
                                    {
                                        value = "未入院";
                                    }
                                    else
                                    {
                                        value = (Days[i].Subtract(InHjalririaTime.Date).Days + 1).ToString();
                                    }

                                    cell2.Value = PublicMethod.TurnToRichText(value);
                                }

                            }
                        }

                        // A day whose month differs from the remembered one shows the full
                        // yyyy-MM-dd and becomes the remembered month; otherwise the first column
                        // or a 01-01 day shows the full date, a day 01 shows MM-dd and any other
                        // day only its two-digit day. A run within one month thus shows the full
                        // date on its first column and just dd after it.
                        if (tempYear != Days[i].Month)
                        {
                            string temp1 = Days[i].ToString("yyyy-MM-dd");
                            cell.Value = PublicMethod.TurnToRichText(temp1);
                            tempYear = Days[i].Month;
                        }
                        else
                        {
                            string temp1 = Days[i].ToString("yyyy-MM-dd");
                            if (i == 0 || temp1.Substring(5, 5) == "01-01")
                            {
                                cell.Value = PublicMethod.TurnToRichText(Days[i].ToString("yyyy-MM-dd"));
                            }
                            else if (temp1.Substring(8, 2) == "01")
                            {
                                cell.Value = PublicMethod.TurnToRichText(Days[i].ToString("MM-dd"));
                            }
                            else
                                cell.Value = PublicMethod.TurnToRichText(temp1.Substring(8, 2));
                        }



                        // Writes each record whose date equals this day into this day's column.
                        foreach (OneDayData data in Alldays)
                        {
                            if (Convert.ToDateTime(data.Date).Date == Days[i].Date)
                            {
                                foreach (OneDateNColumnsData data1 in data.DayDatas)
                                {
                                    if (data1.ValueType == 2)
                                    {
                                        // Type 2 values fill the range from RowIndex down to the
                                        // end row of the cell there, across the header cell's
                                        // columns; positions are visited in range order and only
                                        // those that start a merged cell take the next InfoValue,
                                        // so values land in successive cells.
                                        Range _range = cell.Range;
                                        foreach (InfoVO data2 in data1.InfoV)
                                        {
                                            DrawCell cell2 = TempGrid[temp][data2.RowIndex, _range.Start.Column] as DrawCell;
                                            Range r2 = new Range(data2.RowIndex, _range.Start.Column, cell2.Range.End.Row, _range.End.Column);
                                            PositionCollection p = r2.GetCellsPositions();
                                            for (int h = 0; h < data2.InfoValue.Count; h++)
                                            {
                                                foreach (Position p2 in p)
                                                {
                                                    if (TempGrid[temp][p2].Range.Start == p2)
                                                    {
                                                        DrawCell cell3 = TempGrid[temp][p2] as DrawCell;
                                                        cell3.HadEdit = true;
                                                        cell3.Value = new DevAge.Windows.Forms.RichText(data2.InfoValue[h], false);
                                                        h++;
                                                        if (h == data2.InfoValue.Count)
                                                        {
                                                            break;
                                                        }

                                                    }
                                                }

                                            }
                                        }
                                    }
                                    if (data1.ValueType == 1)
                                    {
                                        foreach (InfoVO data2 in data1.InfoV)
                                        {
                                            // Same status-row position as the single-day path,
                                            // shifted right by i × ColumnsSpan for the i-th day.
                                            // Example: StartCell column 3, cell width 2,
                                            // ColumnsSpan 6, RowIndex 1 and i = 2 give column 3 +
                                            // 2 + 12 = 17. A position without a DrawCell stops the
                                            // loop for this record.
                                            int tempRow = TempGrid[temp].StartCell.Row;
                                            int tempColumn = TempGrid[temp].StartCell.Column;
                                            int tempRow2 = tempRow - TempGrid[temp].BigCellConfig.ContainRows * TempGrid[temp].BigCellConfig.RowsSpan;
                                            CellContext con = new CellContext(TempGrid[temp], new Position(tempRow2, tempColumn));
                                            if (TempGrid[temp][tempRow2, tempColumn + data2.RowIndex * con.CellRange.ColumnsCount + i * TempGrid[temp].BigCellConfig.ColumnsSpan] as DrawCell == null)
                                            {
                                                break;
                                            }

                                            (TempGrid[temp][tempRow2, tempColumn + data2.RowIndex * con.CellRange.ColumnsCount + i * TempGrid[temp].BigCellConfig.ColumnsSpan] as DrawCell).StatusStr = data2.InfoValue;
                                            (TempGrid[temp][tempRow2, tempColumn + data2.RowIndex * con.CellRange.ColumnsCount +
                                               i * TempGrid[temp].BigCellConfig.ColumnsSpan] as DrawCell).isStatusPaintCell = true;


                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Margins in printer units set by fresh(); left and top are lowered by the printer's hard
        /// margins, and left, right and top feed the page scaling and drawing offset.
        /// </summary>
        int left = 0;
        int right = 0;
        int top = 0;
        int bot = 0;
        int marginLeft = 0;
        int marginTop = 0;
       
        
        /// <summary>
        /// Form layout cache, searched by name in m_mthPrintPreview and by form id in setGrid.
        /// </summary>
        List<SavedForm> SavedFormRecord = new List<SavedForm>();
        /// <summary>
        /// The entry setGrid is working with; setPatientInfo reads GridInfos[0].MainID from it.
        /// </summary>
        SavedForm savedForm = null;
        /// <summary>
        /// startGrid is the grid to print next and printPageIndex the current date sheet; the grid
        /// index advances first, so all grids print for one date sheet before the next sheet
        /// begins.
        /// </summary>
        int startGrid = 0;
        int printPageIndex = 0;
        /// <summary>
        /// Day records per grid, set by setPatientInfo; its count is the number of grids cycled
        /// through for each date sheet.
        /// </summary>
        public List<List<OneDayData>> AllDay;
        /// <summary>
        /// Prints one sheet per call for the grid at startGrid and the days of sheet
        /// printPageIndex, then moves the cursors on. With three grids the calls run sheet 0 for
        /// grids 0, 1 and 2, then sheet 1 for grids 0, 1 and 2, and so on, so a full run takes
        /// pageCount × grid count calls. m_mthPrintPreview has to run first to set up grids, days
        /// and cursors.
        /// </summary>
        public void m_mthPrintPageReport(System.Drawing.Printing.PrintPageEventArgs e)
        {
            List<DateTime> printDays = new List<DateTime>();

            // Takes this sheet's slice of hasDate: at 7 days per sheet, sheet 1 covers entries 7
            // to 13; indexes past the end are skipped, so the last sheet may hold fewer days.
            for (int i = printPageIndex * OnePageContainDay; i < printPageIndex * OnePageContainDay + OnePageContainDay; i++)
            {
                if (i < hasDate.Count)
                    printDays.Add(hasDate[i]);
            }

            // More pages follow unless this is both the last date sheet and the last grid; 2
            // sheets and 3 grids give 6 calls, and only the sixth reports no more pages.
            if (printPageIndex < pageCount - 1 || startGrid < AllDay.Count - 1)
                e.HasMorePages = true;
            else
                e.HasMorePages = false;


            List<OneDayData> DayData = AllDay[startGrid];

            // Sorts this grid's records by date in place, so AllDay itself is reordered and
            // SetTheDate sees the new order.
            for (int i = 0; i < DayData.Count; i++)//日期排序
            {
                for (int j = i; j < DayData.Count; j++)
                {
                    if (Convert.ToDateTime(DayData[j].Date) < Convert.ToDateTime(DayData[i].Date))
                    {
                        OneDayData temp = new OneDayData();
                        temp = DayData[i];
                        DayData[i] = DayData[j];
                        DayData[j] = temp;
                    }
                }
            }


            // printData keeps only records whose day is one of this sheet's days; it drives the
            // plotted lines and the grid's start date.
            List<OneDayData> printData = new List<OneDayData>();
            for (int i = 0; i < DayData.Count; i++)
            {
                if (printDays.Contains(Convert.ToDateTime(DayData[i].Date).Date))
                {
                    printData.Add(DayData[i]);
                }
            }

            // Template text has to be restored before SetTheDate writes, or values from the
            // previous sheet stay in cells this sheet leaves empty.
            clearTextInfo();

            // SetTheDate fills every grid, not only the one printed now.
            SetTheDate(printDays, AllDay);
            try
            {
                TempGrid[startGrid].OnlyDisPlayDataDays = true;
                TempGrid[startGrid].isStatusPaintCells = new List<Position>();
                TempGrid[startGrid].AllDayData = printData;
                TempGrid[startGrid].hasSearchStatusCellAgain = true;
                // With no records for the sheet, printing stops here even if other grids remain,
                // and a notice is drawn at the top left before any scaling.
                if (printData.Count == 0)
                {
                    e.HasMorePages = false;
                    e.Graphics.DrawString("数据异常或数据为空，请联系管理员",new Font("宋体",9),Brushes.Black,new PointF(30,10));
                    TempGrid[startGrid].startDate=DateTime.Today.Date.ToString();
                }
                else
                    TempGrid[startGrid].startDate = printData[0].Date.ToString();
                TempGrid[startGrid].OpenDrawLine = true;
                TempGrid[startGrid].IsThingsLandscape = m_MainGridInfo[0].IsThingsLandscape;
                TempGrid[startGrid].Invalidate(true);
                TempGrid[startGrid].Update();
                bool reCalData = false;
                string data = "";
                float ratio = 1;
                // Scales the grid to the printable width: ratio = (page width − left − right) /
                // grid width; a page width of 850 with left and right of 70 and a grid width of
                // 1000 gives 710 / 1000 = 0.71.
                ratio = 1 / ((float)TempGrid[startGrid].getWidth() / (float)(e.PageBounds.Width - left - right));
                e.Graphics.ScaleTransform(ratio, ratio);
                // The target rectangle divides left and top by ratio because the Graphics
                // transform multiplies them back, so the grid lands at the margins; its height
                // gets 100 extra units.
                TempGrid[startGrid].Draw(e.Graphics, ref reCalData, ref data,
                    new RectangleF(left / ratio, top / ratio, TempGrid[startGrid].getWidth(), TempGrid[startGrid].getHeight() + 100), ratio,true);
                if (TempGrid[startGrid].OpenDrawLine && TempGrid[startGrid].AllDayData != null
                    && TempGrid[startGrid].ScaleYs != null && TempGrid[startGrid].BigCellConfig != null
                    && TempGrid[startGrid].scaleX != null && TempGrid[startGrid].AllDayData.Count > 0)
                {
                    // getData turns the sheet's records into point series, each carrying a colour,
                    // draw type, mark and FastDown values alongside its points.
                    List<TestGrid.PointData> res = TempGrid[startGrid].getData(TempGrid[startGrid].AllDayData,
                        TempGrid[startGrid].ScaleYs, TempGrid[startGrid].BigCellConfig, TempGrid[startGrid].scaleX);
                    // First pass: any point within 4 units of an earlier point in both X and Y is
                    // recorded in TwoMorePointAtASameLampPoint together with that earlier point,
                    // across all series; the list is then passed to every DrawLine call.
                    List<PointF> tempPoints = new List<PointF>();
                    List<PointF> TwoMorePointAtASameLampPoint = new List<PointF>();
                    foreach (TestGrid.PointData data2 in res)
                    {
                        for (int i = 0; i < data2.PointF.Count; i++)
                        {
                            if (data2.PointF[i].X == 10000)//超出范围的点不参与计算
                                continue;
                            foreach (PointF tempP in tempPoints)
                            {
                                if (Math.Abs(tempP.X - data2.PointF[i].X) < 4)
                                {
                                    if (Math.Abs(tempP.Y - data2.PointF[i].Y) < 4)
                                    {
                                        if (!TwoMorePointAtASameLampPoint.Contains(data2.PointF[i]))
                                        {
                                            TwoMorePointAtASameLampPoint.Add(data2.PointF[i]);
                                        }
                                        if (!TwoMorePointAtASameLampPoint.Contains(tempP))
                                        {
                                            TwoMorePointAtASameLampPoint.Add(tempP);
                                        }
                                    }
                                }
                            }
                            tempPoints.Add(data2.PointF[i]);
                        }
                    }

                    // Second pass: each series is cut into segments at points whose X is 10000,
                    // each segment is drawn with the FastDown values gathered for it, and those
                    // points are removed from the series as they are met; the last segment is
                    // drawn after the loop.
                    foreach (TestGrid.PointData data2 in res)
                    {
                        List<PointF> tempPoint = new List<PointF>();
                        List<PointF> fast = new List<PointF>();
                        for (int i = 0; i < data2.PointF.Count; i++)
                        {
                            if (data2.PointF[i].X == 10000)//超出范围的点不参与绘制
                            {
                                PublicMethod.DrawLine(tempPoint, fast, e.Graphics, data2.LineColor, data2.DarwType, left / ratio, top / ratio, TwoMorePointAtASameLampPoint,data2.LampDrawMark);
                                tempPoint = new List<PointF>();
                                fast = new List<PointF>();
                                data2.PointF.RemoveAt(i);
                                i--;
                                continue;
                            }
                            tempPoint.Add(data2.PointF[i]);
                            fast.Add(data2.FastDown[i]);

                        }
                        PublicMethod.DrawLine(tempPoint, fast, e.Graphics, data2.LineColor, data2.DarwType, left / ratio, top / ratio, TwoMorePointAtASameLampPoint, data2.LampDrawMark);
                    }
                }
            }
            catch
            {
            }
            // Moves to the next grid; after the last grid the grid index wraps to 0 and the next
            // date sheet begins.
            startGrid++;
            if (startGrid >= AllDay.Count)
            {
                startGrid = 0;
                printPageIndex++;
            }
        }

        /// <summary>
        /// Sets every margin to CMToInt("18"), which is 70, then lowers left and top by the
        /// printer's hard margins when the result stays non-negative: a hard margin of 15 gives 55,
        /// one of 80 leaves 70.
        /// </summary>
        private void fresh()
        {
            left = CMToInt("18");
            right = CMToInt("18");
            marginLeft = CMToInt("18");
            marginTop = CMToInt("18");
            top = CMToInt("18");
            bot = CMToInt("18");
            if (!(left - (int)printDocument1.DefaultPageSettings.HardMarginX < 0))
                left = left - (int)printDocument1.DefaultPageSettings.HardMarginX;
            if (!(top - (int)printDocument1.DefaultPageSettings.HardMarginY < 0))
                top = top - (int)printDocument1.DefaultPageSettings.HardMarginY;
        }

        const double DTC = 3.9380953311920166;
        /// <summary>
        /// Parses the text as a double in the current culture, multiplies by DTC and truncates
        /// toward zero: 18 gives 70.8857 and returns 70; text that does not parse throws
        /// FormatException.
        /// </summary>
        public static int CMToInt(string str)
        {
            double result = double.Parse(str) * DTC;
            return (int)result;
        }
    }
}
