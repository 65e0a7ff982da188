/*
 * A WPF window that bulk-creates text blocks through clsTextBlockDomain from two sources. The text
 * import fills KeysAndElements from a tab-separated file. Run then turns each entry into a
 * case-element block whose items are the file's texts plus any list-box entries not already among
 * them. The Excel import reads one worksheet and creates blocks of several types as soon as the
 * file is chosen. Both paths prefix every block name with the front text box and queue their work
 * on the window's dispatcher, so it runs on the UI thread after the click handler returns. Item
 * names, and the text import's default value, are stored as Base64 of their UTF-16 bytes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media.Animation;
using Emr.EditorValueObject;
using Emr.EditorSet.Gui.Domain;
using Microsoft.Win32;
using System.IO;
using System.Data;
using System.Data.OleDb;
using System.Windows.Threading;
namespace Emr.EditorSet.Gui.FastInput
{
    /// <summary>
    /// frmFastInput.xaml 的交互逻辑
    /// </summary>
    public partial class frmFastInput : Window
    {
        /// <summary>
        /// Maps a block name to its item texts in file order. It is cleared after each run, so a
        /// second import before a run adds to the first and a repeated name merges its items.
        /// </summary>
        Dictionary<string, List<string>> KeysAndElements = new Dictionary<string, List<string>>();
        /// <summary>
        /// One domain instance is shared by both import paths for adding blocks and their item
        /// lists.
        /// </summary>
        clsTextBlockDomain m_objDomain = new clsTextBlockDomain();
        public frmFastInput()
        {
            InitializeComponent();
            // Hooked once here, so the completion message comes from whichever run brings the bar
            // to its maximum.
            pb.ValueChanged += new RoutedPropertyChangedEventHandler<double>(Pb_ValueChanged);
        }

        void Pb_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // Exact double equality works because Run starts at 0 and adds 1 per entry up to an
            // integer maximum; with 3 entries the message appears after the third increment.
            if (pb.Value == pb.Maximum)
            {
                MessageBox.Show("完成");
            }
        }

        /// <summary>
        /// Empty input is not added but the box is still cleared; entries added here are appended
        /// as extra items to every block in Run.
        /// </summary>
        private void btnadd_Click(object sender, RoutedEventArgs e)
        {
            if (!string.IsNullOrEmpty(txt.Text))
                lsv.Items.Add(txt.Text);
            txt.Text = "";
        }

        private void btnclear_Click(object sender, RoutedEventArgs e)
        {
            lsv.Items.Clear();
        }

        private void btnInput_Click(object sender, RoutedEventArgs e)
        {
            OpenFileDialog openfile = new OpenFileDialog();
            openfile.DefaultExt = ".txt";
            openfile.Filter = "txt file|*.txt";
            if (openfile.ShowDialog() == true)
            {
                string text = File.ReadAllText(openfile.FileName);
                // Splits only on CRLF, so a file with bare LF endings becomes a single row; an
                // empty row, such as one after a trailing CRLF, yields the key "" with an empty
                // item.
                string[] rows = text.Split(new string[] { "\r\n" }, StringSplitOptions.None);
                for (int i = 0; i < rows.Length; i++)
                {
                    // A row is name TAB item; only exactly two columns give an item, so "头部\t正常"
                    // maps 正常 to 头部, while "a" or "a\tb\tc" records an empty item for its name.
                    string[] cols = rows[i].Split(new string[] { "\t" }, StringSplitOptions.None);
                    string content = cols[0];
                    string elemnet = "";
                    if (cols.Length == 2)
                        elemnet = cols[1];
                    // A repeated name appends to its existing list in file order; empty items stay
                    // in the list and are skipped in Run, but they still take up an index.
                    if (KeysAndElements.ContainsKey(content))
                    {
                        KeysAndElements[content].Add(elemnet);
                    }
                    else
                    {
                        KeysAndElements.Add(content, new List<string>() { elemnet });
                    }
                }
            }
        }

        private void btnRun_Click(object sender, RoutedEventArgs e)
        {
            // The maximum is set before the queued work runs, so the bar's range is one step per
            // dictionary entry.
            pb.Maximum = KeysAndElements.Count;
            pb.Value = 0;
            // The loop runs later on the UI thread, so it can read front.Text and lsv.Items and
            // set pb.Value directly.
            this.Dispatcher.BeginInvoke(new Action(() =>
                {
                    foreach (var item in KeysAndElements)
                    {
                        List<clsCaseElementItemVO> details = new List<clsCaseElementItemVO>();
                        // vo is passed by ref to m_lngAddTextBlock, and the m_strBlockID read back
                        // from it afterwards is what links the items to the new block; type 5 and
                        // a Base64 default of 未见异常 are fixed for every entry.
                        clsTextBlockVO vo = new clsTextBlockVO()
                        {
                            m_strDataElementCode = "",
                            m_strBlockID = "",
                            m_strBlockName = front.Text + item.Key,
                            m_dblMaxValue = 0,
                            m_dblMinValue = 0,
                            m_intTextBlockType = 5,//病历元素
                            m_blnIsCheckNumRange = false,
                            m_strDefaultValue = m_strStringToBase64("未见异常"),
                            m_blnIsDeleteFlag = false,
                            m_strPatient_VO_Member = "",
                            m_intEmrSignType = 0,
                            m_intCaseElementDspMode = (int)CaseElementDspMode.Default,
                            m_strSqlContext = "",
                            m_strSqlParams = "",
                            m_strModifyBlocks = "0",
                            m_strIsSelectBlock = "0"
                        };
                        long lngRes = m_objDomain.m_lngAddTextBlock(ref vo);
                        // Items are added only when the block add returns a positive code; a
                        // failed entry still advances the progress bar.
                        if (lngRes > 0)
                        {
                            // Item IDs are the 1-based index in the list, so with items ["", "x"]
                            // the empty one is skipped and x gets ID "2".
                            for (int i = 0; i < item.Value.Count; i++)
                            {
                                var ele = item.Value[i];
                                if (!string.IsNullOrEmpty(ele))
                                {
                                    details.Add(new clsCaseElementItemVO()
                                    {
                                        m_strValueCode = "",
                                        m_strITEMID_VCHR = (i + 1).ToString(),
                                        m_strItemName_VCHR = m_strStringToBase64(ele),
                                        m_intISEDITABLE = 1,//可修改
                                        m_strBlockID_VCHR = vo.m_strBlockID
                                    });
                                }
                            }

                            // List-box entries already among the file items are skipped; the
                            // others get IDs continuing from the file item count plus their list
                            // position, e.g. file items [a,b,c] and list [b,d] give d the ID "5".
                            for (int i = 0; i < lsv.Items.Count; i++)
                            {
                                string itemstr = lsv.Items[i] as string;
                                if (item.Value.Contains(itemstr)) { }
                                else
                                {
                                    details.Add(new clsCaseElementItemVO()
                                {
                                    m_strValueCode = "",
                                    m_strITEMID_VCHR = (item.Value.Count + i + 1).ToString(),
                                    m_strItemName_VCHR = m_strStringToBase64(itemstr),
                                    m_intISEDITABLE = 1,//可修改
                                    m_strBlockID_VCHR = vo.m_strBlockID
                                });
                                }
                            }

                            m_objDomain.m_lngAddCaseElements(vo.m_strBlockID, details.ToArray());
                        }
                        // This counts every entry whether or not it was created, so the bar
                        // reaches its maximum and raises 完成 once all entries are processed.
                        pb.Value++;
                        
                        
                    }
                    // Clearing after the loop means the next text import starts from an empty map.
                    KeysAndElements.Clear();
                }));
        }

        /// <summary>
        /// Encoding.Unicode gives UTF-16 little-endian bytes, so "a" becomes bytes 61 00 and then
        /// "YQA=".
        /// </summary>
        private string m_strStringToBase64(string str)
        {

            byte[] byte1 = System.Text.Encoding.Unicode.GetBytes(str);
            string szContent = Convert.ToBase64String(byte1);

            return szContent;

        }

        /// <summary>
        /// This path creates blocks as soon as a file is chosen; it does not use KeysAndElements or
        /// the list-box entries.
        /// </summary>
        private void btnInput_EXCEL_Click(object sender, RoutedEventArgs e)
        {
            OpenFileDialog openfile = new OpenFileDialog();
            openfile.DefaultExt = ".xls";
            openfile.Filter = "xls file|*.xls";
            if (openfile.ShowDialog() == true)
            {
                DataTable dt = GetExcelTable(openfile.FileName);
                pb.Maximum = dt.Rows.Count ;
                pb.Value = 0;
                this.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            // Rows are read by the header names 语句块类型, 样式, 语句块名称, 语句块内容 and
                            // 元素是否只读; a sheet without one of these columns makes the DataRow
                            // indexer throw.
                            string strType = dt.Rows[i]["语句块类型"].ToString().Trim();
                            if (strType == "病历元素")
                            {
                                List<clsCaseElementItemVO> details = new List<clsCaseElementItemVO>();
                               string style =  dt.Rows[i]["样式"].ToString().Trim();
                               int intDspMode = 0;
                               // An empty style or 默认 gives Default, 横向 gives Hori, 纵向 gives Vert,
                               // and any other text also falls back to Default.
                               if (string.IsNullOrEmpty(style) || style == "默认")
                               {
                                   intDspMode = (int)CaseElementDspMode.Default;
                               }
                               else if (style == "横向")
                               {
                                   intDspMode = (int)CaseElementDspMode.Hori;
                               }
                               else if (style == "纵向")
                               {
                                   intDspMode = (int)CaseElementDspMode.Vert;
                               }
                               else
                                   intDspMode = (int)CaseElementDspMode.Default;


                                clsTextBlockVO vo = new clsTextBlockVO()
                                {
                                    m_strDataElementCode = "",
                                    m_strBlockID = "",
                                    m_strBlockName = front.Text + dt.Rows[i]["语句块名称"].ToString().Trim(),
                                    m_dblMaxValue = 0,
                                    m_dblMinValue = 0,
                                    m_intTextBlockType = (int)TextBlockExtType.Element,//病历元素
                                    m_blnIsCheckNumRange = false,
                                    m_strDefaultValue = "",
                                    m_blnIsDeleteFlag = false,
                                    m_strPatient_VO_Member = "",
                                    m_intEmrSignType = 0,
                                    m_intCaseElementDspMode = intDspMode,
                                    m_strSqlContext = "",
                                    m_strSqlParams = "",
                                    m_strModifyBlocks = "0",
                                    m_strIsSelectBlock = "0"
                                };
                                long lngRes = m_objDomain.m_lngAddTextBlock(ref vo);
                                if (lngRes > 0)
                                {
                                    // m counts only non-empty contents, so item IDs stay
                                    // consecutive even when some rows have no content.
                                    int m = 0;
                                    int start = i;
                                    // Adjacent rows with the same name form one element. Each
                                    // matching row advances the outer i, and the first different
                                    // row steps i back once so the outer i++ lands on it. Example:
                                    // rows 0–2 named A and row 3 named B give i=3, then 2 at the
                                    // break, then 3. A later row with the same name starts a new
                                    // block, and when the block add fails the group's rows are
                                    // later handled one by one.
                                    for (int ele = start; ele < dt.Rows.Count; ele++)
                                    {
                                        if (dt.Rows[ele]["语句块名称"].ToString().Trim() == dt.Rows[start]["语句块名称"].ToString().Trim())
                                        { 
                                            // A row with empty content is still consumed by the
                                            // group; it just adds no item.
                                            if(!string.IsNullOrEmpty(dt.Rows[ele]["语句块内容"].ToString().Trim()))
                                            {
                                                int canedit = 0;
                                                // Only the exact text 可写 makes an item editable (1);
                                                // any other value, including empty, gives 0.
                                                if (dt.Rows[ele]["元素是否只读"].ToString().Trim() == "可写")
                                                    canedit = 1;

                                                details.Add(new clsCaseElementItemVO()
                                                {
                                                    m_strValueCode = "",
                                                    m_strITEMID_VCHR = (m + 1).ToString(),
                                                    m_strItemName_VCHR = m_strStringToBase64(dt.Rows[ele]["语句块内容"].ToString().Trim()),
                                                    m_intISEDITABLE = canedit,//可修改
                                                    m_strBlockID_VCHR = vo.m_strBlockID
                                                 });
                                                m++;
                                            }


                                            i++;
                                        }
                                        else
                                        {
                                            i--;
                                            break;
                                        }
                                    }
                                    m_objDomain.m_lngAddCaseElements(vo.m_strBlockID, details.ToArray());
                                }
                            }
                            else if (strType == "数值")
                            {
                                // A 数值 row becomes a NumberText block with no items; its return
                                // code is not checked.
                                clsTextBlockVO vo = new clsTextBlockVO()
                               {
                                   m_strDataElementCode = "",
                                   m_strBlockID = "",
                                   m_strBlockName = front.Text + dt.Rows[i]["语句块名称"].ToString().Trim(),
                                   m_dblMaxValue = 0,
                                   m_dblMinValue = 0,
                                   m_intTextBlockType = (int)TextBlockExtType.NumberText,//数值
                                   m_blnIsCheckNumRange = false,
                                   m_strDefaultValue = "",
                                   m_blnIsDeleteFlag = false,
                                   m_strPatient_VO_Member = "",
                                   m_intEmrSignType = 0,
                                   m_intCaseElementDspMode = 0,
                                   m_strSqlContext = "",
                                   m_strSqlParams = "",
                                   m_strModifyBlocks = "0",
                                   m_strIsSelectBlock = "0"
                               };
                                long lngRes = m_objDomain.m_lngAddTextBlock(ref vo);
                            }
                            else
                            {
                                // Types are matched by exact text; any other value, including
                                // empty, stays NormalText, and at most one branch can match
                                // because the strings differ.
                                TextBlockExtType intType = TextBlockExtType.NormalText;
                                if (strType == "日期")
                                {
                                    intType = TextBlockExtType.DateText;
                                }
                                if (strType == "时间")
                                {
                                    intType = TextBlockExtType.DateTimeText;
                                }
                                if (strType == "科室列表")
                                {
                                    intType = TextBlockExtType.Dept;
                                }
                                if (strType == "诊断")
                                {
                                    intType = TextBlockExtType.Diagnosis;
                                }
                                if (strType == "签名")
                                {
                                    intType = TextBlockExtType.EmrSign;
                                }
                                if (strType == "手术")
                                {
                                    intType = TextBlockExtType.Operation;
                                }
                                if (strType == "二维码")
                                {
                                    intType = TextBlockExtType.QrCode;
                                }
                                if (strType == "条码")
                                {
                                    intType = TextBlockExtType.BarCode;
                                }
                                clsTextBlockVO vo = new clsTextBlockVO()
                                {
                                    m_strDataElementCode = "",
                                    m_strBlockID = "",
                                    m_strBlockName = front.Text + dt.Rows[i]["语句块名称"].ToString().Trim(),
                                    m_dblMaxValue = 0,
                                    m_dblMinValue = 0,
                                    m_intTextBlockType = (int)intType,
                                    m_blnIsCheckNumRange = false,
                                    m_strDefaultValue = "",
                                    m_blnIsDeleteFlag = false,
                                    m_strPatient_VO_Member = "",
                                    m_intEmrSignType = 0,
                                    m_intCaseElementDspMode = 0,
                                    m_strSqlContext = "",
                                    m_strSqlParams = "",
                                    m_strModifyBlocks = "0",
                                    m_strIsSelectBlock = "0"
                                };
                                long lngRes = m_objDomain.m_lngAddTextBlock(ref vo);
                            }
                        }
                    }));
            }
                        
            
        }

        public static DataTable GetExcelTable(string excelFilename)
        {
            // Jet 4.0 with Excel 8.0 reads .xls workbooks; by default the provider treats the
            // first row as headers, which is why rows are read by header name above.
            string strConn = string.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};"
                           + "Jet OLEDB:Engine Type=35;Extended Properties=Excel 8.0;Persist Security Info=False", excelFilename);
            DataSet ds = new DataSet();
            string tableName;
            using (OleDbConnection cnnxls = new OleDbConnection(strConn))
            {
                cnnxls.Open();
                DataTable dataSheet = cnnxls.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, null);
                // Takes whichever table the provider lists first in the schema table; a workbook
                // with no tables makes Rows[0] throw.
                tableName = dataSheet.Rows[0]["Table_Name"].ToString();
                // Any ] in the sheet name is doubled so the name stays a valid bracketed
                // identifier.
                string strCommand = "select * from [" + tableName.Replace("]", "]]") + "]";
                // The adapter is given the connection string, not cnnxls, so Fill opens and closes
                // a connection of its own.
                OleDbDataAdapter oda = new OleDbDataAdapter(strCommand, strConn);
                oda.Fill(ds, tableName);
                cnnxls.Close();
            }
            // The DataSet table carries the sheet name, so it is looked up by that same name.
            return ds.Tables[tableName];
        }
    }
}
