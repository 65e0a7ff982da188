/*
 * Shows a dialog that edits the page margins and paper size of a FlowDocument displayed in a
 * RichTextBox, with all measures entered in centimetres. LodData fills two combo boxes with margin
 * presets and paper sizes; the first entry of each stands for custom input, and choosing any other
 * entry copies its centimetre strings into the text boxes. The constructor seeds the margin boxes
 * either from a comma-separated string left by an earlier OK or from the document's current
 * padding, converting pixels to centimetres with the DPI helpers. OK parses the boxes, converts
 * them back to pixels, writes padding, page size and editor width, and stores the six typed values
 * in m_strVBvalues. Paper-size choices set the document padding to 5 at once, so Cancel and the
 * close button put back the padding saved on open.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Collections.Generic;
using System.Printing;
using System.Linq;
using System.Text.RegularExpressions;
using jalmeDor.EmrEditor.Core;

namespace jalmeDor.EmrEditor.Plug.Forms
{
    public partial class PageSettingWindow : Window
    {
        private CommandBase command;
        /// <summary>
        /// The document whose padding and page size the dialog edits; it is assigned in the
        /// constructor after LodData, so it is still null while LodData runs.
        /// </summary>
        private FlowDocument document = null;
        /// <summary>
        /// The editor box whose Width is made to follow the page width when OK is pressed.
        /// </summary>
        private RichTextBox rtextbox = null;
        /// <summary>
        /// Padding the document had when the dialog opened. Cancel and the close button write it
        /// back to undo the padding of 5 that paper-size choices and size buttons apply at once.
        /// </summary>
        private Thickness originalPadding;

        /// <summary>
        /// Row type shared by both combo boxes. Margin presets fill ID, Image, the display strings
        /// TtopBtoom and TheightWidth, and Ttop, TBtoom, Tright and Tleft; paper sizes fill Name,
        /// Image, Desc, TWidth and Theight. Measures are centimetre strings that are copied
        /// unparsed into the text boxes and parsed only on OK.
        /// </summary>
        public class TableStyle
        {
            /// <summary>
            /// Paper-size name; the custom rows leave it null.
            /// </summary>
            public string Name { get; set; }
            public string Image { get; set; }
            public string ID { get; set; }
            /// <summary>
            /// Display text for a paper size; the numbers in it are never parsed, only TWidth and
            /// Theight are.
            /// </summary>
            public string Desc { get; set; }
            /// <summary>
            /// Display text for a preset's top and bottom margins; on the custom margin entry it
            /// holds only the label.
            /// </summary>
            public string TtopBtoom { get; set; }
            public string TheightWidth { get; set; }

            /// <summary>
            /// Top margin in centimetres as text, for example "2.54". It is null on the custom
            /// entry, but the selection handler tests the index first, so that null is never
            /// copied.
            /// </summary>
            public string Ttop { get; set; }
            public string TBtoom { get; set; }
            public string Tright { get; set; }
            public string Tleft { get; set; }
            /// <summary>
            /// Paper height and width in centimetres as text; they go straight into txtHight and
            /// txtWith.
            /// </summary>
            public string Theight { get; set; }
            public string TWidth { get; set; }
        }

        /// <summary>
        /// Builds the margin and paper-size lists, binds them, and selects the first (custom) entry
        /// of each. The constructor calls it before assigning document, so any selection handler
        /// raised by these bindings would see a null document; the custom branch only toggles panel
        /// visibility, which keeps that path off the document.
        /// </summary>
        private void LodData()
        {
            // Margin presets. Index 0 is the custom entry, which Cbxmytable_SelectionChanged
            // treats as free input purely by its position, so it must stay first.
            IList<TableStyle> myTable = new List<TableStyle>();
            myTable.Add(new TableStyle
            {
                ID = "000",
                TtopBtoom = "自定义",
                Image = "images/tableziding.png"
            });
            // Choosing this preset puts 2.54, 2.54, 3.18 and 3.18 into the top, bottom, right and
            // left boxes; at 96 DPI, OK turns 2.54 into 9.6 × 10 = 96 pixels and 3.18 into 12.0 ×
            // 10 = 120 pixels.
            myTable.Add(new TableStyle
            {
                ID = "001",
                Name = "普通",
                Image = "images/tableputong.png",
                TtopBtoom = "上：2.54厘米 下：2.54厘米",
                TheightWidth = "左：3.18厘米 右：3.18厘米",
                Ttop = "2.54",// 上
                TBtoom = "2.54",// 下
                Tright = "3.18",// 右
                Tleft = "3.18"// 左
            });
            // Narrow preset: at 96 DPI, 1.27 cm gives 1.27 × 96 / 25.4 = 4.8, then × 10 = 48
            // pixels of padding on every side.
            myTable.Add(new TableStyle
            {
                ID = "002",
                Name = "窄",
                Image = "images/tableHeight.png",
                TtopBtoom = "上：1.27厘米 下：1.27厘米",
                TheightWidth = "左：1.27厘米 右：1.27厘米",
                Ttop = "1.27",// 上
                TBtoom = "1.27",// 下
                Tright = "1.27",// 右
                Tleft = "1.27"// 左
            });
            // 1.91 cm gives 1.91 × 96 / 25.4 = 7.2189, which is rounded to 7.2 before the × 10, so
            // the side padding is 72 pixels at 96 DPI.
            myTable.Add(new TableStyle
            {
                ID = "003",
                Name = "适中",
                Image = "images/tableCenter.png",
                TtopBtoom = "上：2.54厘米 下：2.54厘米",
                TheightWidth = "左：1.91厘米 右：1.91厘米",
                Ttop = "2.54",// 上
                TBtoom = "2.54",// 下
                Tright = "1.91",// 右
                Tleft = "1.91"// 左
            });
            // Wide preset: at 96 DPI, 5.08 cm gives 19.2, which becomes 192 pixels on the left and
            // right.
            myTable.Add(new TableStyle
            {
                ID = "004",
                Name = "宽",
                Image = "images/tableWidth.png",
                TtopBtoom = "上：2.54厘米 下：2.54厘米",
                TheightWidth = "左：5.08厘米 右：5.08厘米",
                Ttop = "2.54",// 上
                TBtoom = "2.54",// 下
                Tright = "5.08",// 右
                Tleft = "5.08"// 左
            });
            // Entry 0 is selected, so the margin boxes are not overwritten from a preset; the
            // constructor fills them right after this method returns.
            Cbxmytable.ItemsSource = myTable;
            Cbxmytable.SelectedValue = myTable[0];

            // Paper sizes. Index 0 is custom and carries no TWidth or Theight, so
            // cbxPageSize_SelectionChanged must skip it by index. Every other entry is width by
            // height in centimetres.
            IList<TableStyle> PageSize = new List<TableStyle>();
            PageSize.Add(new TableStyle
            {
                Desc = "自定义",
                Image = "images/Customize.png"
            });
            // TWidth and Theight go verbatim into txtWith and txtHight; Desc is shown only as
            // text.
            PageSize.Add(new TableStyle
            {
                Name = "信纸",
                Image = "images/pageXz.png",
                Desc = "21.59厘米 x 27.94厘米",
                TWidth = "21.59",
                Theight = "27.94"
            });
            // Several entries repeat the same size under different names. This is harmless because
            // the handler reads SelectedItem by position, not by matching values.
            PageSize.Add(new TableStyle
            {
                Name = "小号信纸",
                Image = "",
                Desc = "21.59厘米 x 27.94厘米",
                TWidth = "21.59",
                Theight = "27.94"
            });
            PageSize.Add(new TableStyle
            {
                Name = "Tabloid",
                Image = "images/Tabloid.png",
                Desc = "27.94厘米  x 43.18厘米",
                TWidth = "27.94",
                Theight = "43.18"
            });
            PageSize.Add(new TableStyle
            {
                Name = "Ladger",
                Image = "",
                Desc = "43.18厘米 x 27.94厘米",
                TWidth = "43.18",
                Theight = "27.94"
            });
            PageSize.Add(new TableStyle
            {
                Name = "法律专用纸",
                Image = "images/Law.png",
                Desc = "21.59厘米 x 35.56厘米",
                TWidth = "21.59",
                Theight = "35.56"
            });
            PageSize.Add(new TableStyle
            {
                Name = "Statement",
                Image = "",
                Desc = "13.97厘米 x 21.59厘米",
                TWidth = "13.97",
                Theight = "21.59"
            });
            PageSize.Add(new TableStyle
            {
                Name = "Ececutive",
                Image = "images/Executive.png",
                Desc = "18.41厘米 x 26.67厘米",
                TWidth = "18.41",
                Theight = "26.67"
            });
            PageSize.Add(new TableStyle
            {
                Name = "A3",
                Image = "images/A3.png",
                Desc = "29.7厘米 x 42厘米",
                TWidth = "29.7",
                Theight = "42"
            });
            // The A4 row holds the same numbers as the A4 size button handler, so picking it from
            // the list or pressing that button fills the size boxes identically.
            PageSize.Add(new TableStyle
            {
                Name = "A4",
                Image = "images/A4.png",
                Desc = "21厘米 x 29.7厘米",
                TWidth = "21",
                Theight = "29.7"
            });
            PageSize.Add(new TableStyle
            {
                Name = "A4小号",
                Image = "",
                Desc = "21厘米 x 29.7厘米",
                TWidth = "21",
                Theight = "29.7"
            });
            PageSize.Add(new TableStyle
            {
                Name = "A5",
                Image = "images/A5.png",
                Desc = "14.8厘米 x 21厘米",
                TWidth = "14.8",
                Theight = "21"
            });
            PageSize.Add(new TableStyle
            {
                Name = "B4(JIS)",
                Image = "",
                Desc = "25.7厘米 x 36.4厘米",
                TWidth = "25.7",
                Theight = "36.4"
            });
            PageSize.Add(new TableStyle
            {
                Name = "B5(JIS)",
                Image = "",
                Desc = "18.2厘米 x 25.7厘米",
                TWidth = "18.2",
                Theight = "25.7"
            });
            PageSize.Add(new TableStyle
            {
                Name = "Folio",
                Image = "",
                Desc = "21.59厘米 x 33.02厘米",
                TWidth = "21.59",
                Theight = "33.02"
            });
            PageSize.Add(new TableStyle
            {
                Name = "Quarto",
                Image = "",
                Desc = "21.5厘米 x 27.5厘米",
                TWidth = "21.5",
                Theight = "27.5"
            });
            PageSize.Add(new TableStyle
            {
                Name = "10x14",
                Image = "",
                Desc = "25.4厘米 x 35.56厘米",
                TWidth = "25.4",
                Theight = "35.56"
            });
            PageSize.Add(new TableStyle
            {
                Name = "11x17",
                Image = "images/11x17.png",
                Desc = "27.94厘米 x 43.18厘米",
                TWidth = "27.94",
                Theight = "43.18"
            });
            PageSize.Add(new TableStyle
            {
                Name = "便笺",
                Image = "",
                Desc = "21.59厘米 x 27.94厘米",
                TWidth = "21.59",
                Theight = "27.94"
            });
            PageSize.Add(new TableStyle
            {
                Name = "信封 #9",
                Image = "",
                Desc = "9.84厘米 x 22.54厘米",
                TWidth = "9.84",
                Theight = "22.54"
            });
            PageSize.Add(new TableStyle
            {
                Name = "信封 #10",
                Image = "",
                Desc = "10.48厘米 x 24.13厘米",
                TWidth = "10.48",
                Theight = "24.13"
            });
            PageSize.Add(new TableStyle
            {
                Name = "信封 #11",
                Image = "",
                Desc = "11.43厘米 x 26.35厘米",
                TWidth = "11.43",
                Theight = "26.35"
            });
            PageSize.Add(new TableStyle
            {
                Name = "信封 #12",
                Image = "",
                Desc = "12.06厘米 x 27.94厘米",
                TWidth = "12.06",
                Theight = "27.94"
            });
            PageSize.Add(new TableStyle
            {
                Name = "信封 #14",
                Image = "",
                Desc = "12.7厘米 x 29.21厘米",
                TWidth = "12.7",
                Theight = "29.21"
            });
            PageSize.Add(new TableStyle
            {
                Name = "C size sheet",
                Image = "images/001.png",
                Desc = "43.18厘米 x 55.87厘米",
                TWidth = "43.18",
                Theight = "55.87"
            });
            PageSize.Add(new TableStyle
            {
                Name = "信封 DL",
                Image = "",
                Desc = "11厘米 x 22厘米",
                TWidth = "11",
                Theight = "22"
            });
            PageSize.Add(new TableStyle
            {
                Name = "信封 C5",
                Image = "",
                Desc = "16.2厘米 x 22.9厘米",
                TWidth = "16.2",
                Theight = "22.9"
            });
            PageSize.Add(new TableStyle
            {
                Name = "信封 C3",
                Image = "",
                Desc = "32.4厘米 x 45.8厘米",
                TWidth = "32.4",
                Theight = "45.8"
            });
            PageSize.Add(new TableStyle
            {
                Name = "信封 C4",
                Image = "",
                Desc = "22.9厘米 x 32.4厘米",
                TWidth = "22.9",
                Theight = "32.4"
            });
            PageSize.Add(new TableStyle
            {
                Name = "信封 C6",
                Image = "",
                Desc = "11.4厘米 x 16.2厘米",
                TWidth = "11.4",
                Theight = "16.2"
            });
            PageSize.Add(new TableStyle
            {
                Name = "信封 C65",
                Image = "",
                Desc = "11.4厘米 x 22.9厘米",
                TWidth = "11.4",
                Theight = "22.9"
            });
            PageSize.Add(new TableStyle
            {
                Name = "信封 B4",
                Image = "",
                Desc = "25厘米 x 35.3厘米",
                TWidth = "25",
                Theight = "35.3"
            });
            PageSize.Add(new TableStyle
            {
                Name = "信封 B5",
                Image = "",
                Desc = "17.6厘米 x 25厘米",
                TWidth = "17.6",
                Theight = "25"
            });
            // An empty Image string is accepted like any other; nothing in this class reads Image.
            PageSize.Add(new TableStyle
            {
                //没有找到图片
                Name = "信封 B6",
                Image = "",
                Desc = "17.6厘米 x 12.5厘米",
                TWidth = "17.6",
                Theight = "12.5"
            });
            PageSize.Add(new TableStyle
            {
                Name = "信封",
                Image = "images/001.png",
                Desc = "11厘米 x 23厘米",
                TWidth = "11",
                Theight = "23"
            });
            PageSize.Add(new TableStyle
            {
                Name = "信封 Monarch",
                Image = "",
                Desc = "9.84厘米 x 19.05厘米",
                TWidth = "9.84",
                Theight = "19.05"
            });
            PageSize.Add(new TableStyle
            {
                Name = "6 3/4 信封",
                Image = "",
                Desc = "9.21厘米 x 16.51厘米",
                TWidth = "9.21",
                Theight = "16.51"
            });
            PageSize.Add(new TableStyle
            {
                Name = "美国标准 Fanfold",
                Image = "",
                Desc = "37.78厘米 x 27.94厘米",
                TWidth = "37.78",
                Theight = "27.94"
            });
            PageSize.Add(new TableStyle
            {
                Name = "德国标准 Fanfold",
                Image = "",
                Desc = "21.59厘米 x 30.48厘米",
                TWidth = "21.59",
                Theight = "30.48"
            });
            PageSize.Add(new TableStyle
            {
                Name = "德国法律专用纸 Fanfild",
                Image = "",
                Desc = "21.59厘米 x 33.02厘米",
                TWidth = "21.59",
                Theight = "33.02"
            });
            PageSize.Add(new TableStyle
            {
                Name = "B4 (ISO)",
                Image = "",
                Desc = "25厘米 x 35.3厘米",
                TWidth = "25",
                Theight = "35.3"
            });
            PageSize.Add(new TableStyle
            {
                Name = "9x11",
                Image = "",
                Desc = "22.86厘米 x 27.94厘米",
                TWidth = "22.86",
                Theight = "27.94"
            });
            PageSize.Add(new TableStyle
            {
                Name = "10x11",
                Image = "",
                Desc = "25.4厘米 x 27.94厘米",
                TWidth = "25.4",
                Theight = "27.94"
            });
            PageSize.Add(new TableStyle
            {
                Name = "15x11",
                Image = "",
                Desc = "38.1厘米 x 27.94厘米",
                TWidth = "38.1",
                Theight = "27.94"
            });
            PageSize.Add(new TableStyle
            {
                Name = "信封邀请函",
                Image = "",
                Desc = "22厘米 x 22厘米",
                TWidth = "22",
                Theight = "22"
            });
            PageSize.Add(new TableStyle
            {
                Name = "特大信纸",
                Image = "",
                Desc = "24.13厘米 x 30.48厘米",
                TWidth = "24.13",
                Theight = "30.48"
            });
            PageSize.Add(new TableStyle
            {
                Name = "特大法律专用纸",
                Image = "",
                Desc = "24.13厘米 x 38.1厘米",
                TWidth = "24.13",
                Theight = "38.1"
            });
            PageSize.Add(new TableStyle
            {
                Name = "A4 特大",
                Image = "",
                Desc = "23.54厘米 x 32.23厘米",
                TWidth = "23.54",
                Theight = "32.23"
            });
            PageSize.Add(new TableStyle
            {
                Name = "信纸横向",
                Image = "",
                Desc = "21.59厘米 x 27.94厘米",
                TWidth = "21.59",
                Theight = "27.94"
            });
            PageSize.Add(new TableStyle
            {
                Name = "A4横向",
                Image = "",
                Desc = "21厘米 x 29.7厘米",
                TWidth = "21",
                Theight = "29.7"
            });
            PageSize.Add(new TableStyle
            {
                Name = "特大信纸横向",
                Image = "",
                Desc = "24.13厘米 x 30.48厘米",
                TWidth = "24.13",
                Theight = "30.48"
            });
            PageSize.Add(new TableStyle
            {
                Name = "Super A",
                Image = "",
                Desc = "22.7厘米 x 35.6厘米",
                TWidth = "22.7",
                Theight = "35.6"
            });
            PageSize.Add(new TableStyle
            {
                Name = "Super B",
                Image = "",
                Desc = "30.5厘米 x 48.7厘米",
                TWidth = "30.5",
                Theight = "48.7"
            });
            PageSize.Add(new TableStyle
            {
                Name = "信纸加大",
                Image = "",
                Desc = "21.59厘米 x 32.23厘米",
                TWidth = "21.59",
                Theight = "32.23"
            });
            PageSize.Add(new TableStyle
            {
                Name = "A4加大",
                Image = "",
                Desc = "21厘米 x 33厘米",
                TWidth = "21",
                Theight = "33"
            });
            PageSize.Add(new TableStyle
            {
                Name = "A5横向",
                Image = "",
                Desc = "14.8厘米 x 21厘米",
                TWidth = "14.8",
                Theight = "21"
            });
            PageSize.Add(new TableStyle
            {
                Name = "B5(JIS)横向",
                Image = "",
                Desc = "18.2厘米 x 25.7厘米",
                TWidth = "18.2",
                Theight = "25.7"
            });
            PageSize.Add(new TableStyle
            {
                Name = "A3 特大",
                Image = "",
                Desc = "32.2厘米 x 44.5厘米",
                TWidth = "32.2",
                Theight = "44.5"
            });
            PageSize.Add(new TableStyle
            {
                Name = "A5 特大",
                Image = "",
                Desc = "17.4厘米 x 23.5厘米",
                TWidth = "17.4",
                Theight = "23.5"
            });
            PageSize.Add(new TableStyle
            {
                Name = "B5(ISO)特大",
                Image = "",
                Desc = "20.1厘米 x 27.6厘米",
                TWidth = "20.1",
                Theight = "27.6"
            });
            PageSize.Add(new TableStyle
            {
                Name = "A3 横向",
                Image = "",
                Desc = "29.7厘米 x 42厘米",
                TWidth = "29.7",
                Theight = "42"
            });
            PageSize.Add(new TableStyle
            {
                Name = "A3 特大横向",
                Image = "",
                Desc = "32.2厘米 x 44.5厘米",
                TWidth = "32.2",
                Theight = "44.5"
            });
            PageSize.Add(new TableStyle
            {
                Name = "日式往返明信片",
                Image = "",
                Desc = "20厘米 x 14.8厘米",
                TWidth = "20",
                Theight = "14.8"
            });
            PageSize.Add(new TableStyle
            {
                Name = "A6",
                Image = "",
                Desc = "10.5厘米 x 14.8厘米",
                TWidth = "10.5",
                Theight = "14.8"
            });
            PageSize.Add(new TableStyle
            {
                Name = "日式信封 Kaku #2",
                Image = "",
                Desc = "24厘米 x 33.2厘米",
                TWidth = "24",
                Theight = "33.2"
            });
            PageSize.Add(new TableStyle
            {
                Name = "日式信封 Kaku #3",
                Image = "",
                Desc = "21.6厘米 x 27.7厘米",
                TWidth = "21.6",
                Theight = "27.7"
            });
            PageSize.Add(new TableStyle
            {
                Name = "日式信封 Chou #3",
                Image = "",
                Desc = "12厘米 x 23.5厘米",
                TWidth = "12",
                Theight = "23.5"
            });
            PageSize.Add(new TableStyle
            {
                Name = "日式信封 Chou #4",
                Image = "",
                Desc = "9厘米 x 20.5厘米",
                TWidth = "9",
                Theight = "20.5"
            });
            // Rotated entries store the long side in TWidth, here 27.94 by 21.59. Because OK sets
            // PageWidth from the width box, the page comes out wider than it is tall.
            PageSize.Add(new TableStyle
            {
                Name = "信纸旋转",
                Image = "",
                Desc = "27.94厘米 x 21.59厘米",
                TWidth = "27.94",
                Theight = "21.59"
            });
            PageSize.Add(new TableStyle
            {
                Name = "A3 旋转",
                Image = "",
                Desc = "42厘米 x 29.7厘米",
                TWidth = "42",
                Theight = "29.7"
            });
            PageSize.Add(new TableStyle
            {
                Name = "A4 旋转",
                Image = "",
                Desc = "29.7厘米 x 21厘米",
                TWidth = "29.7",
                Theight = "21"
            });
            PageSize.Add(new TableStyle
            {
                Name = "A5 旋转",
                Image = "",
                Desc = "21厘米 x 14.8厘米",
                TWidth = "21",
                Theight = "14.8"
            });
            PageSize.Add(new TableStyle
            {
                Name = "B4(JIS)旋转",
                Image = "",
                Desc = "36.4厘米 x 25.7厘米",
                TWidth = "36.4",
                Theight = "25.7"
            });
            PageSize.Add(new TableStyle
            {
                Name = "B5(JIS)旋转",
                Image = "",
                Desc = "25.7厘米 x 18.2厘米",
                TWidth = "25.7",
                Theight = "18.2"
            });
            PageSize.Add(new TableStyle
            {
                Name = "日式明信片旋转",
                Image = "",
                Desc = "14.8厘米 x 10厘米",
                TWidth = "14.8",
                Theight = "10"
            });
            PageSize.Add(new TableStyle
            {
                Name = "双层日式明信片旋转",
                Image = "",
                Desc = "14.8厘米 x 20厘米",
                TWidth = "14.8",
                Theight = "20"
            });
            PageSize.Add(new TableStyle
            {
                Name = "A6 旋转",
                Image = "",
                Desc = "14.8厘米 x 10.5厘米",
                TWidth = "14.8",
                Theight = "10.5"
            });
            PageSize.Add(new TableStyle
            {
                Name = "日式信封 Kaku #2 旋转",
                Image = "",
                Desc = "33.2厘米 x 24厘米",
                TWidth = "33.2",
                Theight = "24"
            });
            PageSize.Add(new TableStyle
            {
                Name = "日式信封 Kaku #3 旋转",
                Image = "",
                Desc = "27.7厘米 x 21.6厘米",
                TWidth = "27.7",
                Theight = "21.6"
            });
            PageSize.Add(new TableStyle
            {
                Name = "日式信封 Chou #3 旋转",
                Image = "",
                Desc = "23.5厘米 x 12厘米",
                TWidth = "23.5",
                Theight = "12"
            });
            PageSize.Add(new TableStyle
            {
                Name = "日式信封 Chou #4 旋转",
                Image = "",
                Desc = "20.5厘米 x 9厘米",
                TWidth = "20.5",
                Theight = "9"
            });
            PageSize.Add(new TableStyle
            {
                Name = "B6(JIS)",
                Image = "",
                Desc = "12.8厘米 x 18.2厘米",
                TWidth = "12.8",
                Theight = "18.2"
            });
            PageSize.Add(new TableStyle
            {
                Name = "B6(JIS)旋转",
                Image = "",
                Desc = "18.2厘米 x 12.8厘米",
                TWidth = "18.2",
                Theight = "12.8"
            });
            PageSize.Add(new TableStyle
            {
                Name = "12x11",
                Image = "",
                Desc = "30.49厘米 x 27.95厘米",
                TWidth = "30.49",
                Theight = "27.95"
            });
            PageSize.Add(new TableStyle
            {
                Name = "日式信封 You #4",
                Image = "",
                Desc = "10.5厘米 x 23.5厘米",
                TWidth = "10.5",
                Theight = "23.5"
            });
            PageSize.Add(new TableStyle
            {
                Name = "日式信封 You #4 旋转",
                Image = "",
                Desc = "23.5厘米 x 10.5厘米",
                TWidth = "23.5",
                Theight = "10.5"
            });
            PageSize.Add(new TableStyle
            {
                Name = "PRC 信封 #1",
                Image = "",
                Desc = "10.2厘米 x 16.6厘米",
                TWidth = "10.2",
                Theight = "16.5"
            });
            PageSize.Add(new TableStyle
            {
                Name = "PRC 信封 #3",
                Image = "",
                Desc = "12.5厘米 x 17.6厘米",
                TWidth = "12.5",
                Theight = "17.6"
            });
            PageSize.Add(new TableStyle
            {
                Name = "PRC 信封 #4",
                Image = "",
                Desc = "11厘米 x 20.8厘米",
                TWidth = "11",
                Theight = "20.8"
            });
            PageSize.Add(new TableStyle
            {
                Name = "PRC 信封 #5",
                Image = "",
                Desc = "11厘米 x 22厘米",
                TWidth = "11",
                Theight = "22"
            });
            PageSize.Add(new TableStyle
            {
                Name = "PRC 信封 #4 旋转",
                Image = "",
                Desc = "20.8厘米 x 11厘米",
                TWidth = "20.8",
                Theight = "11"
            });
            PageSize.Add(new TableStyle
            {
                Name = "PRC 信封 #5 旋转",
                Image = "",
                Desc = "22厘米 x 11厘米",
                TWidth = "22",
                Theight = "11"
            });
            PageSize.Add(new TableStyle
            {
                Name = "PRC 信封 #6 旋转",
                Image = "",
                Desc = "23厘米 x 12厘米",
                TWidth = "23",
                Theight = "12"
            });
            PageSize.Add(new TableStyle
            {
                Name = "PRC 信封 #7 旋转",
                Image = "",
                Desc = "23厘米 x 16厘米",
                TWidth = "23",
                Theight = "16"
            });
            PageSize.Add(new TableStyle
            {
                Name = "PRC 信封 #8 旋转",
                Image = "",
                Desc = "30.9厘米 x 12厘米",
                TWidth = "30.9",
                Theight = "12"
            });
            PageSize.Add(new TableStyle
            {
                Name = "PRC 信封 #9 旋转",
                Image = "",
                Desc = "32.4厘米 x 22.9厘米",
                TWidth = "32.4",
                Theight = "22.9"
            });

            // When DpiX and Dpi are both 96, OK turns 18.4 by 26 cm into a PageWidth of 695
            // (69.543 rounded to 69.5, then × 10) and a PageHeight of 983 (98.268 rounded to
            // 98.3).
            PageSize.Add(new TableStyle
            {
                Name = "16开(18.4 x 26厘米)",
                Image = "",
                Desc = "18.4厘米 x 26厘米",
                TWidth = "18.4",
                Theight = "26"
            });
            PageSize.Add(new TableStyle
            {
                Name = "32开(13 x 18.4厘米)",
                Image = "",
                Desc = "13厘米 x 18.4厘米",
                TWidth = "13",
                Theight = "18.4"
            });
            PageSize.Add(new TableStyle
            {
                Name = "大32开(14 x 20.4厘米)",
                Image = "",
                Desc = "14厘米 x 20.4厘米",
                TWidth = "14",
                Theight = "20.4"
            });

            // Selecting entry 0 takes the handler branch that only shows the custom size panel, so
            // no padding is written while document is still null.
            cbxPageSize.ItemsSource = PageSize;
            cbxPageSize.SelectedValue = PageSize[0];
        }

        /// <summary>
        /// doc and rtbox must not be null, because document.PagePadding is read right away.
        /// p_strVBvalues is the string an earlier OK left in m_strVBvalues; only its first four
        /// fields (top, bottom, left, right) are used, and the size boxes are always filled from
        /// the document.
        /// </summary>
        public PageSettingWindow(FlowDocument doc, RichTextBox rtbox,string p_strVBvalues)
        {
            this.InitializeComponent();

            // Runs after InitializeComponent because it binds combo boxes created there, and
            // before document is set (see LodData).
            LodData();
            document = doc;
            rtextbox = rtbox;
            Thickness margin = document.PagePadding;
            // Saved before any handler can change the padding, so Cancel and close can restore the
            // state the dialog opened with.
            originalPadding = document.PagePadding;
            double width = doc.PageWidth;
            double heigth = doc.PageHeight;
            double rtwidth = rtbox.Width;
            double rthight = rtbox.Height;

            // A saved string takes priority over the document's padding; it is used only when it
            // has exactly six parts.
            if (!String.IsNullOrEmpty(p_strVBvalues))
            {
                // A string in OK's format, such as "2.54,2.54,3.18,3.18,21,29.7", splits into six
                // parts: top 2.54, bottom 2.54, left 3.18, right 3.18. Any value that itself
                // contains a comma adds a part, and the document padding is then used instead.
                string[] arr = System.Text.RegularExpressions.Regex.Split(p_strVBvalues, ",", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                if (arr.Length == 6)
                {
                    // Copied as text without parsing; OK parses these fields later, and a field
                    // that does not parse becomes 0.
                    this.paddingTop.Text = arr[0];
                    this.paddingBottom.Text = arr[1];
                    this.paddingLeft.Text = arr[2];
                    this.paddingRight.Text = arr[3];
                }
                else
                {
                    // Converts the document padding from pixels to millimetres and then to
                    // centimetres by dividing by 10. Example at 96 DPI: 96 pixels gives 1 inch,
                    // which is 25.4 mm, shown as 2.54.
                    this.paddingLeft.Text = (PixelsToMillimetersWidth(doc.PagePadding.Left) / 10).ToString();
                    this.paddingTop.Text = (PixelsToMillimetersHeight(doc.PagePadding.Top) / 10).ToString();
                    this.paddingRight.Text = (PixelsToMillimetersWidth(doc.PagePadding.Right) / 10).ToString();
                    this.paddingBottom.Text = (PixelsToMillimetersHeight(doc.PagePadding.Bottom) / 10).ToString();
                }
            }
            else
            {
                // The same conversion is used when no saved string is passed. Left and right go
                // through the DpiX-based helper, top and bottom through the Dpi-based one.
                this.paddingLeft.Text = (PixelsToMillimetersWidth(doc.PagePadding.Left) / 10).ToString();
                this.paddingTop.Text = (PixelsToMillimetersHeight(doc.PagePadding.Top) / 10).ToString();
                this.paddingRight.Text = (PixelsToMillimetersWidth(doc.PagePadding.Right) / 10).ToString();
                this.paddingBottom.Text = (PixelsToMillimetersHeight(doc.PagePadding.Bottom) / 10).ToString();
            }
            // A FlowDocument's PageWidth is NaN until a width is set, so a placeholder text is
            // shown instead. If it is left unchanged, OK cannot parse it and uses 0 for the width.
            if (double.IsNaN(width))
            {
                this.txtWith.Text = "未定义";
            }
            else
            {
                this.txtWith.Text = (PixelsToMillimetersWidth(width) / 10).ToString();
            }
            // Same placeholder rule for an unset PageHeight.
            if (double.IsNaN(heigth))
            {
                this.txtHight.Text = "未定义";
            }
            else
                this.txtHight.Text = (PixelsToMillimetersWidth(heigth) / 10).ToString();
        }


        /// <summary>
        /// 设置后的页边距属性列表
        /// </summary>
        public string m_strVBvalues
        {
            // Null until OK builds it. It then holds top, bottom, left, right, width and height in
            // centimetres as typed, joined by commas, in the order the constructor reads back.
            get;
            set;
        }

        private void buttonDefualt_Click(object sender, RoutedEventArgs e)
        {
            // The padding change reaches the document at once, not on confirm, and is undone if the
            // dialog is cancelled. On confirm, buttonOk replaces it with the values in the margin
            // boxes. The margin boxes themselves are not changed here.
            Thickness margins = new Thickness(5);
            document.PagePadding = margins;

            // A4 portrait in centimetres. Like every size change, it reaches the document only
            // when OK parses these boxes.
            txtWith.Text = "21";
            txtHight.Text = "29.7";
        }

        /// <summary>
        /// Applies all six boxes to the document. It parses the text, turns centimetres into
        /// pixels, writes padding, page size and editor width, saves the typed values to
        /// m_strVBvalues, and closes with a true dialog result.
        /// </summary>
        private void buttonOk_Click(object sender, RoutedEventArgs e)
        {
            //当前文档的长宽，改变文档的大小
            double top = 0;
            double bot = 0;
            double left = 0;
            double rig = 0;
            double width = 0;
            double hid = 0;
            // TryParse leaves 0 when parsing fails, so an empty box, a non-numeric box or the
            // undefined-size placeholder becomes 0. Parsing follows the current culture's number
            // format.
            double.TryParse(this.paddingTop.Text, out top);
            double.TryParse(this.paddingBottom.Text, out bot);
            double.TryParse(this.paddingLeft.Text, out left);
            double.TryParse(this.paddingRight.Text, out rig);
            double.TryParse(this.txtWith.Text, out width);
            double.TryParse(this.txtHight.Text, out hid);
            // The helpers convert millimetres and are given centimetres, so their result is
            // multiplied by 10. Example: 2.54 cm gives 2.54 × 96 / 25.4 = 9.6, so 96 pixels at 96
            // DPI. Because rounding to one decimal happens before the × 10, each result is a whole
            // number of pixels.
            left = MillimetersToPixelsWidth(left) * 10;
            top = MillimetersToPixelsHeight(top) * 10;
            rig = MillimetersToPixelsWidth(rig) * 10;
            bot = MillimetersToPixelsHeight(bot) * 10;
            hid = MillimetersToPixelsWidth(hid) * 10;
            width = MillimetersToPixelsHeight(width) * 10;
            // Thickness takes its values in the order left, top, right, bottom.
            Thickness margin = new Thickness(left, top, rig, bot);
            // Replaces any padding of 5 set earlier by a paper-size choice or size button, so the
            // margin boxes decide the final padding.
            document.PagePadding = margin;
            rtextbox.Width = width + 6;//加6是为了右边的空缺出来
            // From here PageWidth and PageHeight are no longer NaN, so a later dialog opened on
            // this document shows numbers rather than the placeholder.
            document.PageWidth = width;
            document.PageHeight = hid;
            // Stores the typed text rather than the pixel values, so passing this string back to
            // the constructor restores the margin boxes exactly as entered.
            this.m_strVBvalues = this.paddingTop.Text + "," + this.paddingBottom.Text + "," + this.paddingLeft.Text + "," + this.paddingRight.Text + "," + this.txtWith.Text + "," + this.txtHight.Text;
            // The caller's ShowDialog then returns true, which tells it that m_strVBvalues has
            // been filled.
            this.DialogResult = true;
            Close();
        }

        private void buttonCancel_Click(object sender, RoutedEventArgs e)
        {
            // Closing without setting DialogResult makes ShowDialog return false. A padding of 5
            // set earlier by a paper-size choice is replaced by the padding the document had on open.
            document.PagePadding = originalPadding;
            Close();
        }
        private void MinButton_Click(object sender, RoutedEventArgs e)
        {
            this.WindowState = System.Windows.WindowState.Minimized;
        }
        /// <summary>
        /// Restores the padding just as Cancel does, so leaving through the title-bar close button
        /// also drops a padding applied by a paper-size choice.
        /// </summary>
        private void CloseButton_Click(object sender, RoutedEventArgs e)
        {
            document.PagePadding = originalPadding;
            this.Close();
        }
        /// <summary>
        /// Lets the borderless window be dragged by its own title bar; a press anywhere else is
        /// passed on without starting a drag.
        /// </summary>
        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);
            // The position is relative to pnlTitlebar, so "inside" means 0 ≤ X < ActualWidth and 0
            // ≤ Y < ActualHeight; a press at X = -3, left of the bar, does not start a drag.
            Point p = e.GetPosition(this.pnlTitlebar);
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                if (p.X >= 0 && p.X < this.pnlTitlebar.ActualWidth      //判断是否为有效区域
                    && p.Y >= 0 && p.Y < this.pnlTitlebar.ActualHeight)
                {
                    // DragMove requires the left button to be held down, which the Pressed check
                    // above ensures.
                    this.DragMove();
                }
            }
        }
        /// <summary>
        /// Convert a value from millimeters to pixels (width).
        /// </summary>
        /// <param name="p_dblLength">The value in millemeters</param>
        /// <returns>The value in pixels</returns>
        public double MillimetersToPixelsWidth(double p_dblLength)
        {
            // DpiX is a non-public static property of SystemParameters, so it is read through
            // reflection on every call and cast to int. The conversion is millimetres / 25.4 for
            // inches, times DPI for pixels, rounded to one decimal: 10 mm at 96 DPI gives 960 /
            // 25.4 = 37.795, returned as 37.8.
            System.Reflection.PropertyInfo propInfo = typeof(SystemParameters).GetProperty("DpiX", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic);
            int dpi = (int)propInfo.GetValue(null, null);
            //Pixels per inch
            return Math.Round((p_dblLength * dpi) / 25.4, 1);
        }
        /// <summary>
        /// Convert a value from millimeters to pixels (height).
        /// </summary>
        /// <param name="p_dblHeight">The value in millemeters</param>
        /// <returns>The value in pixels</returns>
        public double MillimetersToPixelsHeight(double p_dblHeight)
        {
            // Same formula as the width version but based on the Dpi property; OK uses it for the
            // top and bottom padding.
            System.Reflection.PropertyInfo propInfo = typeof(SystemParameters).GetProperty("Dpi", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic);
            int dpi = (int)propInfo.GetValue(null, null);
            //Pixels per inch
            return Math.Round((p_dblHeight * dpi) / 25.4, 1);
        }
        /// <summary>
        /// Convert a value from pixels to millimeters (width).
        /// </summary>
        /// <param name="p_dblLength">The value in pixels</param>
        /// <returns>The value in millimeters</returns>
        public double PixelsToMillimetersWidth(double p_dblLength)
        {
            // Reverse conversion: pixels / DPI gives inches, and × 25.4 gives millimetres, rounded
            // to one decimal. Zero pixels return 0 directly. Example: 96 pixels at 96 DPI gives 1
            // inch, which is 25.4 mm.
            System.Reflection.PropertyInfo propInfo = typeof(SystemParameters).GetProperty("DpiX", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic);
            int dpi = (int)propInfo.GetValue(null, null);
            //Pixels per inch
            if (p_dblLength / dpi == 0)
                return 0;
            else
                return Math.Round((p_dblLength / dpi) * 25.4, 1);
        }
        /// <summary>
        ///  Convert a value from pixels to millimeters (height).
        /// </summary>
        /// <param name="p_dblHeight">The value in pixels</param>
        /// <returns>The value in millimeters</returns>
        public double PixelsToMillimetersHeight(double p_dblHeight)
        {
            // Height counterpart based on Dpi; the constructor uses it for the top and bottom
            // padding it shows.
            System.Reflection.PropertyInfo propInfo = typeof(SystemParameters).GetProperty("Dpi", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic);
            int dpi = (int)propInfo.GetValue(null, null);
            //Pixels per inch
            if (p_dblHeight / dpi == 0)
                return 0;
            else
                return Math.Round((p_dblHeight / dpi) * 25.4, 1);
        }
        /// <summary>
        /// Fills the size boxes with A3 portrait, 29.7 by 42 cm, and applies a padding of 5 at
        /// once. The size reaches the document only on OK, and Cancel restores the old padding.
        /// </summary>
        private void btnA3_Click(object sender, RoutedEventArgs e)
        {
            Thickness margin = new Thickness(5);
            document.PagePadding = margin;
            this.txtWith.Text = "29.7";
            this.txtHight.Text = "42";
        }

        /// <summary>
        /// A5 portrait, 14.8 by 21 cm, with the same immediate padding of 5.
        /// </summary>
        private void btnA5_Click(object sender, RoutedEventArgs e)
        {
            Thickness margin = new Thickness(5);
            document.PagePadding = margin;
            this.txtWith.Text = "14.8";
            this.txtHight.Text = "21";
        }
        //纸张的大小横向
        private void button2_Click(object sender, RoutedEventArgs e)
        {
            // A3 turned sideways: width 42 cm, height 29.7 cm.
            Thickness margin = new Thickness(5);
            document.PagePadding = margin;
            this.txtWith.Text = "42";
            this.txtHight.Text = "29.7";
        }

        private void button1_Click(object sender, RoutedEventArgs e)
        {
            // A4 turned sideways, 29.7 by 21 cm. Like the other size buttons it leaves the margin
            // boxes alone, so OK replaces the padding of 5 with their values.
            Thickness margin = new Thickness(5);
            document.PagePadding = margin;
            this.txtWith.Text = "29.7";
            this.txtHight.Text = "21";
        }

        private void button3_Click(object sender, RoutedEventArgs e)
        {

            // A5 turned sideways, 21 by 14.8 cm.
            Thickness margin = new Thickness(5);
            document.PagePadding = margin;
            this.txtWith.Text = "21";
            this.txtHight.Text = "14.8";
        }

        /// <summary>
        /// 页边距的设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Cbxmytable_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Any entry other than the first is a preset: this hides the custom margin panels and
            // copies the preset's four strings into the boxes. An entry whose Ttop is empty
            // changes nothing.
            if (this.Cbxmytable.SelectedIndex != 0 && (this.Cbxmytable.SelectedItem as TableStyle).Ttop != "")
            {
                this.spTopBot.Visibility = Visibility.Hidden;
                this.spLeftRig.Visibility = Visibility.Hidden;

                // Only the text boxes change here; the document padding is written when OK parses
                // them.
                this.paddingTop.Text = (this.Cbxmytable.SelectedItem as TableStyle).Ttop;
                this.paddingBottom.Text = (this.Cbxmytable.SelectedItem as TableStyle).TBtoom;
                this.paddingRight.Text = (this.Cbxmytable.SelectedItem as TableStyle).Tright;
                this.paddingLeft.Text = (this.Cbxmytable.SelectedItem as TableStyle).Tleft;
            }
            else if (this.Cbxmytable.SelectedIndex == 0)
            {
                // Custom: the panels become visible, and the boxes keep whatever they held, so the
                // user edits from the last values.
                this.spTopBot.Visibility = Visibility.Visible;
                this.spLeftRig.Visibility = Visibility.Visible;
            }
        }
        /// <summary>
        /// 纸张大小的设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbxPageSize_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Any entry other than the first is a fixed size: this hides the custom size panel,
            // applies a padding of 5 to the document right away, and copies the entry's centimetre
            // strings into the size boxes.
            if (this.cbxPageSize.SelectedIndex != 0)
            {
                this.spPagesize.Visibility = Visibility.Hidden;
                Thickness margin = new Thickness(5);
                document.PagePadding = margin;
                // Example: choosing A4 fills 21 and 29.7. At 96 DPI, OK turns these into a width
                // of 794 pixels (79.37 rounded to 79.4, then × 10) and a height of 1123 pixels,
                // and sets the editor width to 800.
                this.txtWith.Text = (this.cbxPageSize.SelectedItem as TableStyle).TWidth;
                this.txtHight.Text = (this.cbxPageSize.SelectedItem as TableStyle).Theight;
            }
            else if (this.cbxPageSize.SelectedIndex == 0)
            {
                // Custom keeps the current size text so the user can edit it; the padding is left
                // as it is.
                this.spPagesize.Visibility = Visibility.Visible;
            }
        }
    }
}
