/*
 * Loads temperature-chart layouts from Inf_clsTempCharSvc and turns them into the value objects
 * the Used form draws. It also provides helpers that place points and status marks on the grid and
 * move cell tables to and from compressed XML. setGrid builds one slot per page: slot 0 comes from
 * the given main form, and each row of the page-form query adds one more slot. Each slot is filled
 * from five service reads plus the cell table unpacked from that form's SAVEXML column. The tables
 * are then mapped to GridInfo, CellInfo, OneBCell, ScaleX and ScaleYS lists, which must stay
 * index-aligned because Used receives them side by side. ReturnXML and WriterXml write the same
 * AllCellInfo layout that TurnNodeToDataTable reads back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using jalmeDor.Pub.TempCharTool.ValueObject;
using System.Data;
using System.Drawing;
using SourceGrid;
using System.Xml;
using System.Windows.Forms;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Data;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Global.Info;
using Pub.TempCharTool.Svc;
using GridInfo = jalmeDor.Pub.TempCharTool.ValueObject.clsTempCharData.GridInfo;
using CellInfo = jalmeDor.Pub.TempCharTool.ValueObject.clsTempCharData.CellInfo;
using OneBCell = jalmeDor.Pub.TempCharTool.ValueObject.clsTempCharData.OneBCell;
using ScaleX = jalmeDor.Pub.TempCharTool.ValueObject.clsTempCharData.ScaleX;
using ScaleY = jalmeDor.Pub.TempCharTool.ValueObject.clsTempCharData.ScaleY;
using ScaleYS = jalmeDor.Pub.TempCharTool.ValueObject.clsTempCharData.ScaleYS;
using TimeCell = jalmeDor.Pub.TempCharTool.ValueObject.clsTempCharData.TimeCell;
using BindingSet = jalmeDor.Pub.TempCharTool.ValueObject.clsTempCharData.BindingSet;

namespace jalmeDor.Pub.TempCharTool.Gui
{
    /// <summary>
    /// Static members do the loading and conversion. Instance members serve OpenGrid and the
    /// iLoginInfo contract, whose LoginInfo hands back the global login object.
    /// </summary>
    public class DataMethod : iLoginInfo
    {
        public static string FormName;
        public string OpenFormId;

        #region 根据日期和数据,坐标 计算出点的位置
        /// <summary>
        /// Maps a date, a time-slot offset and a measured value to a drawing point, treating every
        /// grid cell as 10 units. X starts at the start column's left edge, adds 10*DayCountCell
        /// per whole day after StartDay (less DaysLimit), then adds Xstr slots of
        /// DayCountCell/TimeCount cells each. Y starts at the start row's top edge and moves up by
        /// the value's distance above startY, where ScaleValue units span DataCountCell cells.
        /// </summary>
        public static PointF CalPoint(string Datestr, string Xstr, string Ystr,
       Position StartCellP, int DayCountCell, int DataCountCell, string StartDay,string startY,string ScaleValue,int TimeCount, int DaysLimit)
        {
            PointF ReturnPsite;
            // ts.Days keeps only whole days and drops any partial day. Both strings must parse as
            // dates, or Convert.ToDateTime throws FormatException.
            TimeSpan ts = Convert.ToDateTime(Datestr) - Convert.ToDateTime(StartDay);
            // DaysLimit shifts the origin forward, so a date DaysLimit days after StartDay lands
            // in the first day block.
            int DayCount = ts.Days - DaysLimit;
            int CountPX1 = DayCountCell * 10;
            int CountPX2 = DataCountCell * 10;
            // A positive distance means the value lies above startY; it is subtracted from Y later
            // because screen Y grows downward. The division is done in double, so a ScaleValue of
            // zero gives an infinite or NaN distance rather than an exception.
            float DistanceY = Convert.ToSingle((Convert.ToDouble(Ystr) - Convert.ToDouble(startY)) / Convert.ToDouble(ScaleValue) * CountPX2);
            // Column and row are treated as one-based here, so subtracting 1 gives the cell's
            // top-left corner in 10-unit steps.
            System.Drawing.Point tempPoint = new System.Drawing.Point((StartCellP.Column - 1) * 10, (StartCellP.Row - 1) * 10);
            // Example: StartCellP column 3, row 20 gives (20, 190). Three days on, with DaysLimit
            // 0, DayCountCell 6, TimeCount 6 and Xstr "2", X = 20 + 60*3 + 2*1*10 - 1 = 219. With
            // DataCountCell 5, Ystr 38, startY 35 and ScaleValue 1, DistanceY is 150, so Y = 190 -
            // 150 - 1 + 10 = 49. Xstr must be integer text.
            ReturnPsite = new PointF(tempPoint.X + CountPX1 * DayCount + Convert.ToInt32(Xstr) * (DayCountCell / Convert.ToSingle(TimeCount)) * 10 - 1, tempPoint.Y - DistanceY - 1 + 10);
            return ReturnPsite;
        }
        #endregion

        #region 将获得的医疗机构编号转化为字符串类型
        /// <summary>
        /// Reads the global hjalriria on each call, so a hjalriria change is picked up on the next
        /// load.
        /// </summary>
        public static string getHjalririaID()
        {
            return clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
        }
        #endregion

        #region 确保一个DataTable不为空
        /// <summary>
        /// 确保一个DataTable不为空
        /// </summary>
        /// <param name="dt">待确保的DataTable</param>
        /// <returns>不为空的DataTable</returns>
        private static DataTable notGiveNulldt(DataTable dt)
        {
            // Returns an empty table in place of null, so later loops over Rows run zero times.
            // Callers that read Rows[0] still need at least one row.
            if (dt == null) return new DataTable();
            else return dt;
        }
        #endregion

        #region 从数据库查询出相关的DataTable列表,并解析为体温单传递过去
        /// <summary>
        /// 从数据库查询出相关的DataTable列表,并解析为体温单传递过去
        /// </summary>
        /// <param name="MainFormID">里面的包括MainForm的名,单元格之类的表名</param>
        /// <param name="BcellID">里面包含对应的BCell的Config的ID</param>
        public static void setGrid(string MainFormID, string BcellID)
        {
            // Builds index-aligned lists: slot 0 from MainFormID with BcellID, and one slot per
            // page row. It converts them to the Used form's value objects and shows that form as
            // an MDI child. A service out-table that comes back null becomes an empty table. The
            // main-form table of every slot, however, must hold a row with SAVEXML and the layout
            // columns, because both are read at Rows[0].
            var tempcharservice = clsServiceProxyFactory.Create<Inf_clsTempCharSvc>();
            DataTable dtGetPageForm;
            // Each page row names another main form, its slot number and its BCell config ID. The
            // row count plus one sizes every list, keeping slot 0 for the form passed in.
            tempcharservice.m_lngGetPageForm(MainFormID, getHjalririaID(), out dtGetPageForm);
            int dtCount = dtGetPageForm.Rows.Count + 1;
            // Pre-filling with empty tables lets the page loop assign by slot number in any order.
            // Every slot from 1 to the page count must still be named by some page row, because
            // the build loop reads Rows[0] of each main-form table.
            List<DataTable> ListMainForm = new List<DataTable>();
            for (int i = 0; i < dtCount; i++)
            {
                ListMainForm.Add(new DataTable());
            }
            List<DataTable> ListScale = new List<DataTable>();
            for (int i = 0; i < dtCount; i++)
            {
                ListScale.Add(new DataTable());
            }
            List<DataTable> ListBCellConfig = new List<DataTable>();
            for (int i = 0; i < dtCount; i++)
            {
                ListBCellConfig.Add(new DataTable());
            }
            List<DataTable> ListTimeCell = new List<DataTable>();
            for (int i = 0; i < dtCount; i++)
            {
                ListTimeCell.Add(new DataTable());
            }
            List<DataTable> ListTimeConfig = new List<DataTable>();
            for (int i = 0; i < dtCount; i++)
            {
                ListTimeConfig.Add(new DataTable());
            }
            List<DataTable> ListCellConfig = new List<DataTable>();
            for (int i = 0; i < dtCount; i++)
            {
                ListCellConfig.Add(new DataTable());
            }
            DataTable fmtAll = new DataTable();
            // Slot 0 is filled from the IDs passed in. The same five reads are repeated below with
            // each page row's own IDs.
            tempcharservice.m_lngGetMainForm(MainFormID, getHjalririaID(), out fmtAll);
            ListMainForm[0] = notGiveNulldt(fmtAll);
            DataTable fmtScale = new DataTable();
            tempcharservice.m_lngGetScaleInfo(MainFormID, getHjalririaID(), out fmtScale);
            ListScale[0] = notGiveNulldt(fmtScale);
            DataTable fmtConfig = new DataTable();
            tempcharservice.m_lngGetBcellInfo(BcellID, getHjalririaID(), out fmtConfig);
            ListBCellConfig[0] = notGiveNulldt(fmtConfig);
            DataTable fmtTime = new DataTable();
            tempcharservice.m_lngGetTimeCell(MainFormID, getHjalririaID(), out fmtTime);
            ListTimeCell[0] = notGiveNulldt(fmtTime);
            DataTable fmtTimeConfig = new DataTable();
            tempcharservice.m_lngGetTimeConfig(MainFormID, getHjalririaID(), out fmtTimeConfig);
            ListTimeConfig[0] = notGiveNulldt(fmtTimeConfig);
            DataTable fmtCell = new DataTable();
            // SAVEXML holds bytes that are read as UTF-16 text and then decompressed into the
            // layout XML, which is parsed into obj.
            string xmlstr = Compression.DecompressString(System.Text.Encoding.Unicode.GetString((byte[])fmtAll.Rows[0]["SAVEXML"]));
            XmlDocument obj = new XmlDocument();
            obj.LoadXml(xmlstr);

            // Only children of AllCellInfo are read. Each child before the first one whose Index
            // attribute is -1 replaces fmtCell, so the last such child wins. ReturnXML writes a
            // single child with Index 0, and every child read must carry integer Index text.
            foreach (XmlNode node in obj.DocumentElement.ChildNodes)
            {
                if (node.Name == "AllCellInfo")
                {
                    if (node.HasChildNodes)
                    {
                        foreach (XmlNode node2 in node.ChildNodes)
                        {
                            if (Convert.ToInt32(node2.Attributes["Index"].Value) == -1)
                                break;
                            fmtCell = TurnNodeToDataTable(node2);
                        }
                    }
                }
            }
            // When no usable child exists, fmtCell stays the empty table created above and the
            // slot gets no cells.
            ListCellConfig[0] = notGiveNulldt(fmtCell);

            foreach (DataRow row in dtGetPageForm.Rows)
            {
                #region 根据返回的临时表初始化多产程的数量和对应P_DESIGNER_PAGE表的ID
                string tempMainFormID = row[0].ToString().Trim();
                // The second column is the slot number. It must lie between 1 and the page count
                // or the indexed assignments throw ArgumentOutOfRangeException; a 0 would replace
                // what was loaded for MainFormID.
                int tempPageMark = Convert.ToInt32(row[1].ToString());
                string tempBConfigID = row[2].ToString().Trim();
                #endregion
                #region 根据产程数量，给转化为临时表的集合赋值
                // For each page, the five service reads done for slot 0 are repeated with that
                // page's IDs and stored at its slot.
                DataTable fmtAllMulti = new DataTable();
                tempcharservice.m_lngGetMainForm(tempMainFormID, getHjalririaID(), out fmtAllMulti);
                ListMainForm[tempPageMark] = notGiveNulldt(fmtAllMulti);
                DataTable fmtScaleMulti = new DataTable();
                tempcharservice.m_lngGetScaleInfo(tempMainFormID, getHjalririaID(), out fmtScaleMulti);
                ListScale[tempPageMark] = notGiveNulldt(fmtScaleMulti);
                DataTable fmtConfigMulti = new DataTable();
                tempcharservice.m_lngGetBcellInfo(tempBConfigID, getHjalririaID(), out fmtConfigMulti);
                ListBCellConfig[tempPageMark] = notGiveNulldt(fmtConfigMulti);
                DataTable fmtTimeMulti = new DataTable();
                tempcharservice.m_lngGetTimeCell(tempMainFormID, getHjalririaID(), out fmtTimeMulti);
                ListTimeCell[tempPageMark] = notGiveNulldt(fmtTimeMulti);
                DataTable fmtTimeConfigMulti = new DataTable();
                tempcharservice.m_lngGetTimeConfig(tempMainFormID, getHjalririaID(), out fmtTimeConfigMulti);
                ListTimeConfig[tempPageMark] = notGiveNulldt(fmtTimeConfigMulti);
                DataTable fmtCellMulti = new DataTable();
                // Same unpacking as for slot 0, applied to the page's own main form, with the same
                // last-child-before-minus-one rule.
                string xmlstrMulti = Compression.DecompressString(System.Text.Encoding.Unicode.GetString((byte[])fmtAllMulti.Rows[0]["SAVEXML"]));
                XmlDocument objMulti = new XmlDocument();
                objMulti.LoadXml(xmlstrMulti);

                foreach (XmlNode node in objMulti.DocumentElement.ChildNodes)
                {
                    if (node.Name == "AllCellInfo")
                    {
                        if (node.HasChildNodes)
                        {
                            foreach (XmlNode node2 in node.ChildNodes)
                            {
                                if (Convert.ToInt32(node2.Attributes["Index"].Value) == -1)
                                    break;
                                fmtCellMulti = TurnNodeToDataTable(node2);
                            }
                        }
                    }
                }
                ListCellConfig[tempPageMark] = notGiveNulldt(fmtCellMulti);
                #endregion

            }
            // The result lists are pre-sized so each slot i can be assigned directly, keeping all
            // five aligned with the table lists by index.
            List<GridInfo> GridInfolist = new List<GridInfo>();
            for (int i = 0; i < dtCount; i++)
            {
                GridInfolist.Add(new GridInfo());
            }
            List<List<CellInfo>> CellInfolist = new List<List<CellInfo>>();
            for (int i = 0; i < dtCount; i++)
            {
                CellInfolist.Add(new List<CellInfo>());
            }
            List<OneBCell> OneBCellconfiglist = new List<OneBCell>();
            for (int i = 0; i < dtCount; i++)
            {
                OneBCellconfiglist.Add(new OneBCell());
            };
            List<ScaleX> ScaleXlist = new List<ScaleX>();
            for (int i = 0; i < dtCount; i++)
            {
                ScaleXlist.Add(new ScaleX());
            }
            List<ScaleYS> ScaleYSlist = new List<ScaleYS>();
            for (int i = 0; i < dtCount; i++)
            {
                ScaleYSlist.Add(new ScaleYS());
            }
            // ListMainForm.Count equals dtCount, so this loop visits every slot, slot 0 included.
            for (int i = 0; i < ListMainForm.Count; i++)
            {
                GridInfo tempconfig = new GridInfo();
                // Layout numbers arrive as text and are parsed, so an empty or non-numeric value
                // throws FormatException and stops the whole load.
                tempconfig.ColumnsCount = Convert.ToInt32(ListMainForm[i].Rows[0]["COLUMNCOUNT_INT"].ToString().Trim());
                tempconfig.RowsCount = Convert.ToInt32(ListMainForm[i].Rows[0]["ROWCOUNT_INT"]);
                tempconfig.DefautRowsHeight = Convert.ToInt32(ListMainForm[i].Rows[0]["DEFAULTHEIGHT_INT"].ToString().Trim());
                tempconfig.DefautColumnsWidth = Convert.ToInt32(ListMainForm[i].Rows[0]["DEFAULTWIDTH_INT"].ToString().Trim());
                tempconfig.DrawStartCell = ListMainForm[i].Rows[0]["DRAWSTARTCELL_CHR"].ToString().Trim();
                tempconfig.TEMPCHARNAME = ListMainForm[i].Rows[0]["TEMPCHARNAME_CHR"].ToString().Trim();
                tempconfig.MainID = ListMainForm[i].Rows[0]["TEMPCHARMAINFORMID_CHR"].ToString().Trim();
                tempconfig.ADDTHINGSFUCTION = Convert.ToInt32(ListMainForm[i].Rows[0]["ADDTHINGSFUCTION_INT"].ToString().Trim());
                // Only the text "1" turns landscape on. Anything else, including an empty value,
                // leaves it false.
                string tempString = ListMainForm[i].Rows[0]["isthingslandscape"].ToString();
                if (tempString == "1") tempconfig.IsThingsLandscape = true; else tempconfig.IsThingsLandscape = false;
                // Any failure here, whether the column is missing or its text is not a number,
                // falls back to 1.
                try { tempconfig.OpenFastDownFunction = Convert.ToInt32(ListMainForm[i].Rows[0]["OPENFASTDOWNFUNCTION_INT"].ToString().Trim()); }
                catch
                {
                    tempconfig.OpenFastDownFunction = 1;
                }
                GridInfolist[i] = tempconfig;
                List<CellInfo> tempcell = new List<CellInfo>();
                // Each row of the unpacked cell table becomes one CellInfo. TurnNodeToDataTable
                // yields string columns, which is why every number is parsed.
                foreach (DataRow row in ListCellConfig[i].Rows)
                {
                    CellInfo temprow = new CellInfo();
                    temprow.X = Convert.ToInt32(row["X_INT"].ToString().Trim());
                    temprow.Y = Convert.ToInt32(row["Y_INT"].ToString().Trim());
                    temprow.RowSpan = Convert.ToInt32(row["ROWSPAN_INT"].ToString().Trim());
                    temprow.ColumnSpan = Convert.ToInt32(row["COLUMNSPAN_INT"].ToString().Trim());
                    // Value is set only for non-blank text, so blank cells keep CellInfo's
                    // default.
                    if (row["VALUE_CHR"].ToString().Trim() != "" && row["VALUE_CHR"].ToString().Trim() != null) temprow.Value = row["VALUE_CHR"].ToString().Trim();
                    temprow.CellType = Convert.ToInt32(row["CELLTYPE_INT"].ToString().Trim());
                    temprow.SlashType = Convert.ToInt32(row["SLASHTYPE_INT"].ToString().Trim());
                    // A border is drawn only when its colour text is non-blank. The matching Both
                    // value is read only in that case and only if the column exists, so cell
                    // tables without those columns still load.
                    if (row["LEFTCOLOR_CHR"].ToString().Trim() != null && row["LEFTCOLOR_CHR"].ToString().Trim() != "" && row["LEFTCOLOR_CHR"] != null)
                    {
                        temprow.DrawLeft = true;
                        temprow.LeftColor = row["LEFTCOLOR_CHR"].ToString().Trim();
                        if (ListCellConfig[i].Columns.Contains("LeftBoth"))
                        {
                            temprow.LeftBoth = Convert.ToInt32(row["LeftBoth"].ToString());
                        }

                    }
                    if (row["RIGHTCOLOR_CHR"].ToString().Trim() != null && row["RIGHTCOLOR_CHR"].ToString().Trim() != "" && row["RIGHTCOLOR_CHR"] != null)
                    {
                        temprow.DrawRight = true;
                        temprow.RightColor = row["RIGHTCOLOR_CHR"].ToString().Trim();
                        if (ListCellConfig[i].Columns.Contains("RightBoth"))
                        {
                            temprow.RightBoth = Convert.ToInt32(row["RightBoth"].ToString());
                        }

                    }
                    if (row["TOPCOLOR_CHR"].ToString().Trim() != null && row["TOPCOLOR_CHR"].ToString().Trim() != "" && row["TOPCOLOR_CHR"] != null)
                    {
                        temprow.DrawTop = true;
                        temprow.TopColor = row["TOPCOLOR_CHR"].ToString().Trim();
                        if (ListCellConfig[i].Columns.Contains("TopBoth"))
                        {
                            temprow.TopBoth = Convert.ToInt32(row["TopBoth"].ToString());
                        }

                    }
                    if (row["DOWNCOLOR_CHR"].ToString().Trim() != null && row["DOWNCOLOR_CHR"].ToString().Trim() != "" && row["DOWNCOLOR_CHR"] != null)
                    {
                        temprow.DrawDown = true;
                        temprow.DownColor = row["DOWNCOLOR_CHR"].ToString().Trim();
                        if (ListCellConfig[i].Columns.Contains("BotBoth"))
                        {
                            temprow.BotBoth = Convert.ToInt32(row["BotBoth"].ToString());
                        }

                    }
                    // CanEdit is compared with "True", the text a Boolean gives, while
                    // IsBindingDate is compared with "1". Any other value leaves each at its
                    // default.
                    if (row["CANEDIT_BIT"].ToString().Trim() == "True") temprow.CanEdit = true;
                    if (row["ISBINDINGDATE_BIT"].ToString().Trim() == "1") temprow.IsBindingDate = true;
                    temprow.TextAlignmnet = row["TEXTALIGNMENT_CHR"].ToString().Trim();
                    tempcell.Add(temprow);
                }
                // The list built for slot i goes into the same slot, matching the GridInfo at that
                // index.
                CellInfolist[i] = tempcell;
                OneBCell bcell = new OneBCell();
                // Without a BCell config row, the slot gets a default OneBCell.
                if (ListBCellConfig[i].Rows.Count > 0)
                {
                    bcell.BCellConfigID = ListBCellConfig[i].Rows[0]["ONEBCELLID_CHR"].ToString().Trim();
                    bcell.ColumnsSpan = Convert.ToInt32(ListBCellConfig[i].Rows[0]["COLUMNSSPAN_INT"].ToString().Trim());
                    bcell.ContainColumns = Convert.ToInt32(ListBCellConfig[i].Rows[0]["CONTAINCOLUMNS_INT"].ToString().Trim());
                    bcell.ContainRows = Convert.ToInt32(ListBCellConfig[i].Rows[0]["CONTAINROWS_INT"].ToString().Trim());
                    bcell.RowsSpan = Convert.ToInt32(ListBCellConfig[i].Rows[0]["ROWSPAN_INT"].ToString().Trim());
                }
                OneBCellconfiglist[i] = bcell;
                ScaleX OneScaleConfig = new ScaleX();
                // The list is sized to the row count and filled by SERIALNUMBER_INT, so serials
                // must run from 0 to count-1. Rows with serials 2, 0, 1 and hours "10", "2", "6"
                // give ["2","6","10"] whatever the row order. An out-of-range serial throws, and a
                // duplicate leaves another position null.
                List<string> hours = new List<string>(new string[ListTimeConfig[i].Rows.Count]);
                foreach (DataRow row in ListTimeConfig[i].Rows)
                {
                    hours[Convert.ToInt32(row["SERIALNUMBER_INT"].ToString().Trim())] = row["TIMEHOUR_CHR"].ToString().Trim();
                }
                OneScaleConfig.times = hours;
                // Each time-cell row adds one TimeCell. SetTheStatusPaintPosition later picks the
                // TimeCellType 1 entries as date cells.
                foreach (DataRow row in ListTimeCell[i].Rows)
                {
                    TimeCell time = new TimeCell();
                    time.TimeCellID = row["TIMECELLID_CHR"].ToString().Trim();
                    time.column = Convert.ToInt32(row["COLUMNSINDEX_INT"].ToString().Trim());
                    time.row = Convert.ToInt32(row["ROWSINDEX_INT"].ToString().Trim());
                    time.TimeCellType = Convert.ToInt32(row["TIMECELLTYPE_INT"].ToString().Trim());
                    OneScaleConfig.timeCell.Add(time);
                }
                ScaleXlist[i] = OneScaleConfig;
                ScaleYS ListY = new ScaleYS();
                // Each scale row becomes one ScaleY. ScaleStart and ScaleValue stay text, matching
                // CalPoint, which takes startY and ScaleValue as strings.
                foreach (DataRow row in ListScale[i].Rows)
                {
                    ScaleY config = new ScaleY();
                    config.LineColor = row["LINECOLOR_CHR"].ToString().Trim();
                    config.MarkType = Convert.ToInt32(row["MARKTYPE_INT"].ToString().Trim());
                    config.ScaleID = row["SCALEID_CHR"].ToString().Trim();
                    config.ScaleName = row["SCALENAME_CHR"].ToString().Trim();
                    config.ScaleStart = row["SCALESTART_FLT"].ToString().Trim();
                    config.Scaletype = Convert.ToInt32(row["SCALETYPE_INT"].ToString().Trim());
                    config.ScaleValue = row["SCALEVALUE_FLT"].ToString().Trim();
                    config.LampConent = row["lampcontent"].ToString().Trim();
                    config.LampScale = row["lampscale"].ToString().Trim();
                    // lampdrawmark goes through clsCommon.ConvertObjToDecimal before
                    // Convert.ToInt32, which rounds a fractional decimal to the nearest integer,
                    // halves to even.
                    config.LampDrawMark = Convert.ToInt32(clsCommon.ConvertObjToDecimal(row["lampdrawmark"].ToString().Trim()));
                    ListY.ScaleYs.Add(config);
                }
                // Each slot gets its own ScaleYS, even when its scale table is empty.
                ScaleYSlist[i] = ListY;
            }
            // The lists are passed as built, together with the employee's areas from getArea,
            // which is null when that query returns -1.
            Used useForm = new Used(GridInfolist, CellInfolist, OneBCellconfiglist, ScaleXlist, ScaleYSlist, null, getArea(), false);
            // MdiParent is set before Show so the form opens inside the main window.
            useForm.MdiParent = clsGlobalValueTool.s_frmMDIParent;
            useForm.Show();
        }
        #endregion

        #region 从数据库查询出相关的DataTable列表,并解析为体温单传递过去
        /// <summary>
        /// Same loading and mapping as the two-argument setGrid, with three changes. Border Both
        /// values are read whenever their columns exist, and the lamp fields of ScaleY are not
        /// read. The form is also given RegesterID before it is shown.
        /// </summary>
        public static void setGrid(string MainFormID, string BcellID, string RegesterID)
        {
            var tempcharservice = clsServiceProxyFactory.Create<Inf_clsTempCharSvc>();
            DataTable dtGetPageForm;
            tempcharservice.m_lngGetPageForm(MainFormID, getHjalririaID(), out dtGetPageForm);
            int dtCount = dtGetPageForm.Rows.Count + 1;
            List<DataTable> ListMainForm = new List<DataTable>();
            for (int i = 0; i < dtCount; i++)
            {
                ListMainForm.Add(new DataTable());
            }
            List<DataTable> ListScale = new List<DataTable>();
            for (int i = 0; i < dtCount; i++)
            {
                ListScale.Add(new DataTable());
            }
            List<DataTable> ListBCellConfig = new List<DataTable>();
            for (int i = 0; i < dtCount; i++)
            {
                ListBCellConfig.Add(new DataTable());
            }
            List<DataTable> ListTimeCell = new List<DataTable>();
            for (int i = 0; i < dtCount; i++)
            {
                ListTimeCell.Add(new DataTable());
            }
            List<DataTable> ListTimeConfig = new List<DataTable>();
            for (int i = 0; i < dtCount; i++)
            {
                ListTimeConfig.Add(new DataTable());
            }
            List<DataTable> ListCellConfig = new List<DataTable>();
            for (int i = 0; i < dtCount; i++)
            {
                ListCellConfig.Add(new DataTable());
            }
            DataTable fmtAll = new DataTable();
            tempcharservice.m_lngGetMainForm(MainFormID, getHjalririaID(), out fmtAll);
            ListMainForm[0] = notGiveNulldt(fmtAll);
            DataTable fmtScale = new DataTable();
            tempcharservice.m_lngGetScaleInfo(MainFormID, getHjalririaID(), out fmtScale);
            ListScale[0] = notGiveNulldt(fmtScale);
            DataTable fmtConfig = new DataTable();
            tempcharservice.m_lngGetBcellInfo(BcellID, getHjalririaID(), out fmtConfig);
            ListBCellConfig[0] = notGiveNulldt(fmtConfig);
            DataTable fmtTime = new DataTable();
            tempcharservice.m_lngGetTimeCell(MainFormID, getHjalririaID(), out fmtTime);
            ListTimeCell[0] = notGiveNulldt(fmtTime);
            DataTable fmtTimeConfig = new DataTable();
            tempcharservice.m_lngGetTimeConfig(MainFormID, getHjalririaID(), out fmtTimeConfig);
            ListTimeConfig[0] = notGiveNulldt(fmtTimeConfig);
            DataTable fmtCell = new DataTable();
            string xmlstr = Compression.DecompressString(System.Text.Encoding.Unicode.GetString((byte[])fmtAll.Rows[0]["SAVEXML"]));
            XmlDocument obj = new XmlDocument();
            obj.LoadXml(xmlstr);

            foreach (XmlNode node in obj.DocumentElement.ChildNodes)
            {
                if (node.Name == "AllCellInfo")
                {
                    if (node.HasChildNodes)
                    {
                        foreach (XmlNode node2 in node.ChildNodes)
                        {
                            if (Convert.ToInt32(node2.Attributes["Index"].Value) == -1)
                                break;
                            fmtCell = TurnNodeToDataTable(node2);
                        }
                    }
                }
            }
            ListCellConfig[0] = notGiveNulldt(fmtCell);

            // Page rows fill their slots exactly as in the two-argument overload; the slot number
            // in the second column must lie between 1 and the page count.
            foreach (DataRow row in dtGetPageForm.Rows)
            {
                #region 根据返回的临时表初始化多产程的数量和对应P_DESIGNER_PAGE表的ID
                string tempMainFormID = row[0].ToString().Trim();
                int tempPageMark = Convert.ToInt32(row[1].ToString());
                string tempBConfigID = row[2].ToString().Trim();
                #endregion
                #region 根据产程数量，给转化为临时表的集合赋值
                DataTable fmtAllMulti = new DataTable();
                tempcharservice.m_lngGetMainForm(tempMainFormID, getHjalririaID(), out fmtAllMulti);
                ListMainForm[tempPageMark] = notGiveNulldt(fmtAllMulti);
                DataTable fmtScaleMulti = new DataTable();
                tempcharservice.m_lngGetScaleInfo(tempMainFormID, getHjalririaID(), out fmtScaleMulti);
                ListScale[tempPageMark] = notGiveNulldt(fmtScaleMulti);
                DataTable fmtConfigMulti = new DataTable();
                tempcharservice.m_lngGetBcellInfo(tempBConfigID, getHjalririaID(), out fmtConfigMulti);
                ListBCellConfig[tempPageMark] = notGiveNulldt(fmtConfigMulti);
                DataTable fmtTimeMulti = new DataTable();
                tempcharservice.m_lngGetTimeCell(tempMainFormID, getHjalririaID(), out fmtTimeMulti);
                ListTimeCell[tempPageMark] = notGiveNulldt(fmtTimeMulti);
                DataTable fmtTimeConfigMulti = new DataTable();
                tempcharservice.m_lngGetTimeConfig(tempMainFormID, getHjalririaID(), out fmtTimeConfigMulti);
                ListTimeConfig[tempPageMark] = notGiveNulldt(fmtTimeConfigMulti);
                DataTable fmtCellMulti = new DataTable();
                string xmlstrMulti = Compression.DecompressString(System.Text.Encoding.Unicode.GetString((byte[])fmtAllMulti.Rows[0]["SAVEXML"]));
                XmlDocument objMulti = new XmlDocument();
                objMulti.LoadXml(xmlstrMulti);

                foreach (XmlNode node in objMulti.DocumentElement.ChildNodes)
                {
                    if (node.Name == "AllCellInfo")
                    {
                        if (node.HasChildNodes)
                        {
                            foreach (XmlNode node2 in node.ChildNodes)
                            {
                                if (Convert.ToInt32(node2.Attributes["Index"].Value) == -1)
                                    break;
                                fmtCellMulti = TurnNodeToDataTable(node2);
                            }
                        }
                    }
                }
                ListCellConfig[tempPageMark] = notGiveNulldt(fmtCellMulti);
                #endregion

            }
            List<GridInfo> GridInfolist = new List<GridInfo>();
            for (int i = 0; i < dtCount; i++)
            {
                GridInfolist.Add(new GridInfo());
            }
            List<List<CellInfo>> CellInfolist = new List<List<CellInfo>>();
            for (int i = 0; i < dtCount; i++)
            {
                CellInfolist.Add(new List<CellInfo>());
            }
            List<OneBCell> OneBCellconfiglist = new List<OneBCell>();
            for (int i = 0; i < dtCount; i++)
            {
                OneBCellconfiglist.Add(new OneBCell());
            };
            List<ScaleX> ScaleXlist = new List<ScaleX>();
            for (int i = 0; i < dtCount; i++)
            {
                ScaleXlist.Add(new ScaleX());
            }
            List<ScaleYS> ScaleYSlist = new List<ScaleYS>();
            for (int i = 0; i < dtCount; i++)
            {
                ScaleYSlist.Add(new ScaleYS());
            }
            for (int i = 0; i < ListMainForm.Count; i++)
            {
                GridInfo tempconfig = new GridInfo();
                tempconfig.ColumnsCount = Convert.ToInt32(ListMainForm[i].Rows[0]["COLUMNCOUNT_INT"].ToString().Trim());
                tempconfig.RowsCount = Convert.ToInt32(ListMainForm[i].Rows[0]["ROWCOUNT_INT"]);
                tempconfig.DefautRowsHeight = Convert.ToInt32(ListMainForm[i].Rows[0]["DEFAULTHEIGHT_INT"].ToString().Trim());
                tempconfig.DefautColumnsWidth = Convert.ToInt32(ListMainForm[i].Rows[0]["DEFAULTWIDTH_INT"].ToString().Trim());
                tempconfig.DrawStartCell = ListMainForm[i].Rows[0]["DRAWSTARTCELL_CHR"].ToString().Trim();
                tempconfig.TEMPCHARNAME = ListMainForm[i].Rows[0]["TEMPCHARNAME_CHR"].ToString().Trim();
                tempconfig.MainID = ListMainForm[i].Rows[0]["TEMPCHARMAINFORMID_CHR"].ToString().Trim();
                tempconfig.ADDTHINGSFUCTION = Convert.ToInt32(ListMainForm[i].Rows[0]["ADDTHINGSFUCTION_INT"].ToString().Trim());
                string tempString = ListMainForm[i].Rows[0]["isthingslandscape"].ToString();
                if (tempString == "1") tempconfig.IsThingsLandscape = true; else tempconfig.IsThingsLandscape = false;
                try { tempconfig.OpenFastDownFunction = Convert.ToInt32(ListMainForm[i].Rows[0]["OPENFASTDOWNFUNCTION_INT"].ToString().Trim()); }
                catch
                {
                    tempconfig.OpenFastDownFunction = 1;
                }
                GridInfolist[i] = tempconfig;
                List<CellInfo> tempcell = new List<CellInfo>();
                foreach (DataRow row in ListCellConfig[i].Rows)
                {
                    CellInfo temprow = new CellInfo();
                    temprow.X = Convert.ToInt32(row["X_INT"].ToString().Trim());
                    temprow.Y = Convert.ToInt32(row["Y_INT"].ToString().Trim());
                    temprow.RowSpan = Convert.ToInt32(row["ROWSPAN_INT"].ToString().Trim());
                    temprow.ColumnSpan = Convert.ToInt32(row["COLUMNSPAN_INT"].ToString().Trim());
                    if (row["VALUE_CHR"].ToString().Trim() != "" && row["VALUE_CHR"].ToString().Trim() != null) temprow.Value = row["VALUE_CHR"].ToString().Trim();
                    temprow.CellType = Convert.ToInt32(row["CELLTYPE_INT"].ToString().Trim());
                    temprow.SlashType = Convert.ToInt32(row["SLASHTYPE_INT"].ToString().Trim());
                    // Here the Both values are read whenever their column exists, even if the
                    // matching colour is blank. Those columns must therefore hold integer text on
                    // every row.
                    if (ListCellConfig[i].Columns.Contains("LeftBoth"))
                    {
                        temprow.LeftBoth = Convert.ToInt32(row["LeftBoth"].ToString().Trim());
                    }
                    if (ListCellConfig[i].Columns.Contains("RightBoth"))
                    {
                        temprow.RightBoth = Convert.ToInt32(row["RightBoth"].ToString().Trim());
                    }
                    if (ListCellConfig[i].Columns.Contains("TopBoth"))
                    {
                        temprow.TopBoth = Convert.ToInt32(row["TopBoth"].ToString().Trim());
                    }
                    if (ListCellConfig[i].Columns.Contains("BotBoth"))
                    {
                        temprow.BotBoth = Convert.ToInt32(row["BotBoth"].ToString().Trim());
                    }
                    if (row["LEFTCOLOR_CHR"].ToString().Trim() != null && row["LEFTCOLOR_CHR"].ToString().Trim() != "" && row["LEFTCOLOR_CHR"] != null)
                    {
                        temprow.DrawLeft = true;
                        temprow.LeftColor = row["LEFTCOLOR_CHR"].ToString().Trim();

                    }
                    if (row["RIGHTCOLOR_CHR"].ToString().Trim() != null && row["RIGHTCOLOR_CHR"].ToString().Trim() != "" && row["RIGHTCOLOR_CHR"] != null)
                    {
                        temprow.DrawRight = true;
                        temprow.RightColor = row["RIGHTCOLOR_CHR"].ToString().Trim();

                    }
                    if (row["TOPCOLOR_CHR"].ToString().Trim() != null && row["TOPCOLOR_CHR"].ToString().Trim() != "" && row["TOPCOLOR_CHR"] != null)
                    {
                        temprow.DrawTop = true;
                        temprow.TopColor = row["TOPCOLOR_CHR"].ToString().Trim();

                    }
                    if (row["DOWNCOLOR_CHR"].ToString().Trim() != null && row["DOWNCOLOR_CHR"].ToString().Trim() != "" && row["DOWNCOLOR_CHR"] != null)
                    {
                        temprow.DrawDown = true;
                        temprow.DownColor = row["DOWNCOLOR_CHR"].ToString().Trim();

                    }
                    if (row["CANEDIT_BIT"].ToString().Trim() == "True") temprow.CanEdit = true;
                    if (row["ISBINDINGDATE_BIT"].ToString().Trim() == "1") temprow.IsBindingDate = true;
                    temprow.TextAlignmnet = row["TEXTALIGNMENT_CHR"].ToString().Trim();
                    tempcell.Add(temprow);
                }
                CellInfolist[i] = tempcell;
                OneBCell bcell = new OneBCell();
                if (ListBCellConfig[i].Rows.Count > 0)
                {
                    bcell.BCellConfigID = ListBCellConfig[i].Rows[0]["ONEBCELLID_CHR"].ToString().Trim();
                    bcell.ColumnsSpan = Convert.ToInt32(ListBCellConfig[i].Rows[0]["COLUMNSSPAN_INT"].ToString().Trim());
                    bcell.ContainColumns = Convert.ToInt32(ListBCellConfig[i].Rows[0]["CONTAINCOLUMNS_INT"].ToString().Trim());
                    bcell.ContainRows = Convert.ToInt32(ListBCellConfig[i].Rows[0]["CONTAINROWS_INT"].ToString().Trim());
                    bcell.RowsSpan = Convert.ToInt32(ListBCellConfig[i].Rows[0]["ROWSPAN_INT"].ToString().Trim());
                }
                OneBCellconfiglist[i] = bcell;
                ScaleX OneScaleConfig = new ScaleX();
                // Serial numbers index the list directly, so they must run from 0 to the row count
                // minus 1.
                List<string> hours = new List<string>(new string[ListTimeConfig[i].Rows.Count]);
                foreach (DataRow row in ListTimeConfig[i].Rows)
                {
                    hours[Convert.ToInt32(row["SERIALNUMBER_INT"].ToString().Trim())] = row["TIMEHOUR_CHR"].ToString().Trim();
                }
                OneScaleConfig.times = hours;
                foreach (DataRow row in ListTimeCell[i].Rows)
                {
                    TimeCell time = new TimeCell();
                    time.TimeCellID = row["TIMECELLID_CHR"].ToString().Trim();
                    time.column = Convert.ToInt32(row["COLUMNSINDEX_INT"].ToString().Trim());
                    time.row = Convert.ToInt32(row["ROWSINDEX_INT"].ToString().Trim());
                    time.TimeCellType = Convert.ToInt32(row["TIMECELLTYPE_INT"].ToString().Trim());
                    OneScaleConfig.timeCell.Add(time);
                }
                ScaleXlist[i] = OneScaleConfig;
                ScaleYS ListY = new ScaleYS();
                // Lamp columns are not read here, so ScaleY keeps its defaults for them and the
                // scale table need not contain them.
                foreach (DataRow row in ListScale[i].Rows)
                {
                    ScaleY config = new ScaleY();
                    config.LineColor = row["LINECOLOR_CHR"].ToString().Trim();
                    config.MarkType = Convert.ToInt32(row["MARKTYPE_INT"].ToString().Trim());
                    config.ScaleID = row["SCALEID_CHR"].ToString().Trim();
                    config.ScaleName = row["SCALENAME_CHR"].ToString().Trim();
                    config.ScaleStart = row["SCALESTART_FLT"].ToString().Trim();
                    config.Scaletype = Convert.ToInt32(row["SCALETYPE_INT"].ToString().Trim());
                    config.ScaleValue = row["SCALEVALUE_FLT"].ToString().Trim();
                    ListY.ScaleYs.Add(config);
                }
                ScaleYSlist[i] = ListY;
            }
            Used useForm = new Used(GridInfolist, CellInfolist, OneBCellconfiglist, ScaleXlist, ScaleYSlist, null, getArea(), false);
            useForm.MdiParent = clsGlobalValueTool.s_frmMDIParent;
            
            // The patient is set before Show, so the form is bound to that registration when it
            // first appears.
            useForm.SetPatientByRegesterID(RegesterID);
            useForm.Show();
        }
        #endregion
        #region 多产程打开配置
        /// <summary>
        /// Lists every chart layout of the current hjalriria in a modal selection dialog.
        /// </summary>
        public void OpenGrid()
        {
            // Each list item shows the layout name. Its tag is a two-entry List<string>: main form
            // ID first, then BCell config ID, the same pair setGrid takes.
            var tempcharservice = clsServiceProxyFactory.Create<Inf_clsTempCharSvc>();
            DataTable dt = new DataTable();
            long value = tempcharservice.m_lngGetAllMainForm(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dt);
            ListView ListViewallForm = new ListView();
            ListViewallForm.Items.Clear();
            // An empty result gives an empty list, and the dialog is still shown.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                List<string> StrTag = new List<string>();
                ListViewItem temp = new ListViewItem();
                temp.Text = dt.Rows[i]["TEMPCHARNAME_CHR"].ToString().Trim();
                string MainForm = dt.Rows[i]["TEMPCHARMAINFORMID_CHR"].ToString().Trim();
                string BcellConfig = dt.Rows[i]["ONEBCELLID_CHR"].ToString().Trim();
                StrTag.Add(MainForm); StrTag.Add(BcellConfig);
                temp.Tag = StrTag;
                ListViewallForm.Items.Add(temp);
            }
            frmSelectForm selectform = new frmSelectForm(ListViewallForm);
            // ShowDialog blocks until the dialog is closed.
            selectform.ShowDialog();

        }
        #endregion
        #region 多产程打开配置
        public void OpenGrid(string p_strRegisterID)
        {
            // Builds the same list as OpenGrid(), but passes this instance to frmSelectForm along
            // with it.
            var tempcharservice = clsServiceProxyFactory.Create<Inf_clsTempCharSvc>();
            DataTable dt = new DataTable();
            long value = tempcharservice.m_lngGetAllMainForm(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dt);
            ListView ListViewallForm = new ListView();
            ListViewallForm.Items.Clear();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                List<string> StrTag = new List<string>();
                ListViewItem temp = new ListViewItem();
                temp.Text = dt.Rows[i]["TEMPCHARNAME_CHR"].ToString().Trim();
                string MainForm = dt.Rows[i]["TEMPCHARMAINFORMID_CHR"].ToString().Trim();
                string BcellConfig = dt.Rows[i]["ONEBCELLID_CHR"].ToString().Trim();
                StrTag.Add(MainForm); StrTag.Add(BcellConfig);
                temp.Tag = StrTag;
                ListViewallForm.Items.Add(temp);
            }
            frmSelectForm selectform = new frmSelectForm(ListViewallForm,this);
            selectform.ShowDialog();

        }
        #endregion
        #region 获取员工编号
        /// <summary>
        /// 获取员工编号
        /// </summary>
        public static string getEmpID()
        {
            // Read from the global employee on each call; getArea uses it for the area lookup.
            return clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
        }
        #endregion
        #region 根据员工编号,查询对应的区域
        /// <summary>
        /// 根据员工编号,查询对应的区域
        /// </summary>
        public static DataTable getArea()
        {
            var tempcharservice = clsServiceProxyFactory.Create<Inf_clsTempCharSvc>();
            DataTable dt;
            // A service result of -1 becomes a null table. Any other result returns dt as the
            // service filled it.
            long value = tempcharservice.m_lngGetAreaByEmp(getHjalririaID(), null, getEmpID(), true, out dt);
            if (value != -1) return dt;
            else return null;
        }
        #endregion
        #region 将传递过来的DataTable转换为列表
        /// <summary>
        /// 将传递过来的DataTable转换为列表
        /// </summary>
        public static List<BindingSet> turnToBindingSet(DataTable dt)
        {
            // Groups rows by their ROW_INT and COLUMN_INT pair, one BindingSet per pair, in order
            // of first appearance. For a new pair, the matching rows are counted to fill
            // FirstDisplayStr and SecondDisTypes with "" and 0. Each row's values then go to its
            // INDEX_INT. Example: rows (2,3,idx 1,"B"), (2,3,idx 0,"A"), (4,1,idx 0,"C") give a
            // (2,3) set with ["A","B"] and a (4,1) set with ["C"].
            List<BindingSet> ReturnData = new List<BindingSet>();
            // A null table yields an empty list, not null.
            if (dt == null) return ReturnData;
            else
            {
                foreach (DataRow row in dt.Rows)
                {
                    // The first row needs no duplicate check, so it is built at once. The else
                    // branch builds in the same way after confirming the pair is new.
                    if (ReturnData.Count == 0)
                    {
                        BindingSet temp = new BindingSet();
                        temp.RowIndex = Convert.ToInt32(row["ROW_INT"].ToString());
                        temp.ColumnIndex = Convert.ToInt32(row["COLUMN_INT"].ToString());
                        foreach (DataRow row2 in dt.Rows)
                        {
                            if (temp.RowIndex == Convert.ToInt32(row2["ROW_INT"].ToString()) && temp.ColumnIndex == Convert.ToInt32(row2["COLUMN_INT"].ToString()))
                            {
                                temp.FirstDisplayStr.Add("");
                                temp.SecondDisTypes.Add(0);
                            }
                        }
                        foreach (DataRow row3 in dt.Rows)
                        {
                            if (temp.RowIndex == Convert.ToInt32(row3["ROW_INT"].ToString()) && temp.ColumnIndex == Convert.ToInt32(row3["COLUMN_INT"].ToString()))
                            {
                                // INDEX_INT must lie between 0 and the pair's row count minus 1,
                                // or the list indexer throws. Two rows with the same index keep
                                // the later value and leave a "" gap.
                                int tempindex = Convert.ToInt32(row3["INDEX_INT"].ToString());
                                temp.FirstDisplayStr[tempindex] = row3["FIRSTDISPLAY_CHR"].ToString();
                                temp.SecondDisTypes[tempindex] = Convert.ToInt32(row3["SECONDDISPLAYTYPE_INT"].ToString());
                            }
                        }
                        ReturnData.Add(temp);
                    }
                    else
                    {
                        bool AddThis = true;
                        foreach (BindingSet config in ReturnData)
                        {
                            // A pair already grouped is skipped, because the first row of that
                            // pair already gathered all of its rows.
                            if (config.RowIndex == Convert.ToInt32(row["ROW_INT"].ToString()) && config.ColumnIndex == Convert.ToInt32(row["COLUMN_INT"].ToString()))
                            {
                                AddThis = false; break;
                            }
                        }
                        if (!AddThis) continue;
                        BindingSet temp = new BindingSet();
                        temp.RowIndex = Convert.ToInt32(row["ROW_INT"].ToString());
                        temp.ColumnIndex = Convert.ToInt32(row["COLUMN_INT"].ToString());
                        foreach (DataRow row2 in dt.Rows)
                        {
                            if (temp.RowIndex == Convert.ToInt32(row2["ROW_INT"].ToString()) && temp.ColumnIndex == Convert.ToInt32(row2["COLUMN_INT"].ToString()))
                            {
                                temp.FirstDisplayStr.Add("");
                                temp.SecondDisTypes.Add(0);
                            }
                        }
                        foreach (DataRow row3 in dt.Rows)
                        {
                            if (temp.RowIndex == Convert.ToInt32(row3["ROW_INT"].ToString()) && temp.ColumnIndex == Convert.ToInt32(row3["COLUMN_INT"].ToString()))
                            {
                                int tempindex = Convert.ToInt32(row3["INDEX_INT"].ToString());
                                temp.FirstDisplayStr[tempindex] = row3["FIRSTDISPLAY_CHR"].ToString();
                                temp.SecondDisTypes[tempindex] = Convert.ToInt32(row3["SECONDDISPLAYTYPE_INT"].ToString());
                            }
                        }
                        ReturnData.Add(temp);
                    }
                }
                return ReturnData;
            }
        }
        #endregion


        #region iLoginInfo 成员   
        public jalmeDor.Base.Global.Data.clsLoginInfo LoginInfo
        {
            get
            {
                return clsGlobalValueTool.m_ObjGlobalLoginInfo;
            }
        }
        #endregion
        #region 打印纸用名称
        public static List<string> listName = new List<string>();
        #endregion

        #region 在打印纸 用于显示没有绑定好患者生命体征的毒打印纸
        /// <param name="grid"></param>
        /// <param name="config"></param>
        /// <param name="cells"></param>
        /// <param name="PaintStr"></param>
        /// <param name="hour"></param>
        /// <param name="minitus"></param>
        /// <param name="hourcount"></param>
        /// <param name="type">打印纸用的参数， 0，打印体温单。 1为打印纸</param>
        public static void SetTheStatusPaintPosition(TestGrid grid, OneBCell config, List<TimeCell> cells, string PaintStr, int hour, int minitus, List<string> hourcount,int type = 0,string strPosition = "")
        {
            // Marks the grid cell in the status row that matches the given hour and adds PaintStr
            // to that cell's status texts. The row is counted up from grid.StartCell. The column
            // comes from the first date cell after PublicMethod.BingToFront has processed them.
            // The slot comes from GetPositionIndex over hourcount.
            List<TimeCell> timetype = new List<TimeCell>();
            foreach (TimeCell time in cells)
            {
                // TimeCellType 1 marks a date cell; only those decide the starting column.
                if (time.TimeCellType == 1)
                    timetype.Add(time);
            }
            PublicMethod.BingToFront(timetype);
            if (timetype.Count == 0)
            {
                // Without a date cell there is no column to start from, so the user is told to
                // redesign and nothing is marked.
                MessageBox.Show("设计表中没有日期，请重新设计!");
            }
            else
            {
                CellContext tempcell = new CellContext(grid, new Position(timetype[0].row, timetype[0].column));
                int ColumnSpan = tempcell.CellRange.ColumnsCount;
                List<TimeCell> PaintCell = new List<TimeCell>();
                List<int> Location = new List<int>();
                int tempStartRow;
                // For type 1 the status row sits two BCell row spans above the start cell;
                // otherwise it sits ContainRows spans above. Example: StartCell.Row 30, RowsSpan 2
                // and ContainRows 4 give row 22, or 26 for type 1.
                if (type == 1)
                    tempStartRow = grid.StartCell.Row - (2 * config.RowsSpan);
                else
                    tempStartRow = grid.StartCell.Row - (config.ContainRows) * config.RowsSpan; ;
                // The cell one row above the status row, in the date column, gives how many
                // columns one time slot takes.
                CellContext tempTime = new CellContext(grid, new Position(tempStartRow - 1, timetype[0].column));
                for (int i = 0; i < hourcount.Count; i++)
                {
                    Position temppo = new Position(tempStartRow - 1, timetype[0].column + (i) * (tempTime.CellRange.ColumnsCount));
                    // hourcount entries must be integer text. They become the slot hours that
                    // GetPositionIndex searches.
                    Location.Add(Convert.ToInt32(hourcount[i]));
                }
                int Index = DataMethod.GetPositionIndex(Location, hour);//处理日期赚过头的问题
                DrawCell tempdraw=null;
                // With strPosition empty, the slot index is used as is; with any text, the mark
                // moves one slot to the left. Example: date column 5, slot width 2 and Index 3
                // give column 11, or 9 when strPosition is set.
                if (string.IsNullOrEmpty(strPosition))
                    tempdraw = grid[tempStartRow, timetype[0].column + (Index) * (tempTime.CellRange.ColumnsCount)] as DrawCell;
                else
                    tempdraw = grid[tempStartRow, timetype[0].column + (Index - 1) * (tempTime.CellRange.ColumnsCount)] as DrawCell;
               // The cell at that position must be a DrawCell, because the cast result is used
               // directly.
               tempdraw.isStatusPaintCell = true;
                // PaintStr is added only once, so a repeated call with the same text changes
                // nothing but the repaint.
                if(!tempdraw.StatusStr.Contains(PaintStr))tempdraw.StatusStr.Add(PaintStr);
                // Invalidate makes the grid repaint so the new status text is drawn.
                grid.Invalidate();
            }
        }
        #endregion
        #region 获取分钟下标
        /// <summary>
        /// Finds the slot for hour in a list of slot hours. The forward pass counts the hours
        /// strictly below hour, stopping at the first larger one and capped at the last slot; an
        /// exact match keeps that hour's own slot. Example: with [2,6,10,14,18,22], hour 11 gives
        /// 3, 10 gives 2 and 23 gives 5. An empty list gives 0.
        /// </summary>
        public static int GetPositionIndex(List<int> hours, int hour)
        {
            int Index = 0;
            bool IsMinitusAfter = false;
            for (int i = 0; i < hours.Count; i++)
            {
                // If the first slot hour is already above hour, the forward pass stops at once and
                // the backward pass below decides the slot.
                if (i == 0) if (hours[i] > hour) { IsMinitusAfter = true; break; }
                if (hour > hours[i])
                {
                    if (Index == hours.Count - 1)
                    {
                        break;
                    }
                    Index++;
                }
                if (hour < hours[i])
                {
                    break;
                }
            }
            if (IsMinitusAfter)
            {
                // The backward pass starts at the last slot and steps back while hour is below the
                // slot hour, stopping at the first slot hour beneath it. Example: with
                // [22,2,6,10,14,18], hour 20 stops at once and gives 5, while hour 1 walks down to
                // 0.
                Index = hours.Count - 1;
                for (int i = hours.Count - 1; i > -1; i--)
                {
                    if (hour < hours[i])
                    {
                        if (Index == 0)
                        {
                            break;
                        }
                        Index--;
                    }
                    if (hour > hours[i])
                    {
                        break;
                    }
                }
            }
            return Index;
        }
        #endregion
        #region 辅助方法   解析XML
        /// <summary>
        /// 辅助方法   解析XML
        /// </summary>
        public static DataTable TurnNodeToDataTable(XmlNode node)
        {
            // Turns one AllCellInfo child into a table. The first grandchild's element names
            // become string columns, and each grandchild becomes a row whose cells take the Value
            // attribute of the element with the column's name. Later grandchildren may use only
            // names the first one has, and every element needs a Value attribute. A node without
            // children returns an empty table with no columns.
            DataTable dt = new DataTable();
            if (node.HasChildNodes)
            {
                for (int i = 0; i < node.ChildNodes.Count; i++)
                {
                    if (i == 0)
                    {
                        foreach (XmlNode node2 in node.ChildNodes[i].ChildNodes)
                        {
                            DataColumn dc = new DataColumn(node2.Name);
                            dt.Columns.Add(dc);
                        }
                    }
                    DataRow newRow = dt.NewRow();
                    foreach (XmlNode node2 in node.ChildNodes[i].ChildNodes)
                    {
                        newRow[node2.Name] = node2.Attributes["Value"].Value;
                    }
                    dt.Rows.Add(newRow);
                }
            }
            return dt;
        }
        #endregion
        #region 辅助方法   生成XML
        /// <summary>
        /// 辅助方法   生成XML
        /// </summary>
        public static string ReturnXML(DataTable AllCell)
        {
            // Writes AllCell under garrotra_TempChar/AllCellInfo as a single child with Index 0,
            // which setGrid's reader accepts because it only stops at -1. The XML is encoded in
            // gb2312, decoded back to a string with the same encoding, and compressed with
            // Compression.CompressString. That is the counterpart of the DecompressString call
            // setGrid applies to SAVEXML.
            MemoryStream stream = new MemoryStream(300);
            stream.Flush();
            stream.SetLength(0);
            // The writer's encoding also goes into the XML declaration, so the returned text still
            // declares gb2312 after decoding.
            XmlTextWriter writer = new XmlTextWriter(stream, Encoding.GetEncoding("gb2312"));
            writer.WriteStartDocument();
            writer.WriteStartElement("garrotra_TempChar");
            writer.WriteStartElement("AllCellInfo");
            WriterXml(AllCell, writer, "AllCell", 0);
            writer.WriteEndElement();
            writer.WriteEndElement();
            writer.WriteEndDocument();
            // Flush pushes buffered output into the stream before its bytes are read; without it
            // the string could come out cut short.
            writer.Flush();
            string SjName = Encoding.GetEncoding("gb2312").GetString(stream.ToArray());
            return Compression.CompressString(SjName);
        }
        #endregion
        #region 辅助方法   用于生成XML
        /// <summary>
        /// 辅助方法   用于生成XML
        /// </summary>
        public static void WriterXml(DataTable dt, XmlTextWriter writer, string xmlName, int index)
        {
            // Writes one xmlName element with an Index attribute and a Row element per record.
            // Each Row holds one element per column, named by the column's Caption, with the
            // trimmed value in Value. Caption falls back to ColumnName when unset and must be a
            // valid XML name. TurnNodeToDataTable reads this shape back, though leading and
            // trailing spaces do not survive the round trip.
            writer.WriteStartElement(xmlName);//重复
            writer.WriteAttributeString("Index", index.ToString());
            foreach (DataRow record in dt.Rows)
            {
                writer.WriteStartElement("Row");
                foreach (DataColumn column in dt.Columns)
                {
                    writer.WriteStartElement(column.Caption);
                    writer.WriteAttributeString("Value", record[column].ToString().Trim());
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
        }
        #endregion
    }
}
