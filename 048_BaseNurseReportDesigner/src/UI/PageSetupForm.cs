/*
 * A borderless dialog for editing a System.Drawing.Printing.PageSettings. The caller assigns the
 * PageSettings property to load the paper name, size, orientation and margins into the controls,
 * shows the form, and then reads the property back to get that same object updated from the
 * controls. The paper list is held twice: as display strings in comboBox1 and as rows of
 * fpagerSizestr, joined only by index. Choosing an entry copies that row's two size values into
 * the size boxes, which stay read-only unless "Custom Size" is chosen. Margins are shown divided
 * by ten and written back multiplied by ten.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Base;

namespace Base.Nurse.Report.Designer.UI
{
    /// <summary>
    /// The Ok and Cancel buttons carry DialogResult OK and Cancel. Because FormBorderStyle is None,
    /// the form draws its own title label and close picture over a background image.
    /// </summary>
    public class PageSetupForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Holds the paper name selector and the two size boxes with their "(inch/100)" unit
        /// labels.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Drop-down list of paper names. Its SelectedIndex is used directly as a row index into
        /// fpagerSizestr, so its items must keep the same order and count as the table rows.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        /// <summary>
        /// Paper width as text, labelled in hundredths of an inch. It is filled from column 2 of
        /// the table or from PaperSize.Width, and the PageSettings getter parses it with
        /// Convert.ToInt32.
        /// </summary>
        private System.Windows.Forms.TextBox textBoxWith;
        /// <summary>
        /// Paper height as text, labelled in hundredths of an inch. It is filled from column 1 of
        /// the table or from PaperSize.Height, and the getter parses it the same way as the width.
        /// </summary>
        private System.Windows.Forms.TextBox textBoxHeight;
        /// <summary>
        /// Landscape choice. The getter reads only its Checked state; radioPor is the portrait
        /// counterpart in the same group box, so the two exclude each other.
        /// </summary>
        private System.Windows.Forms.RadioButton radioLan;
        private System.Windows.Forms.RadioButton radioPor;
        /// <summary>
        /// The bottom, top, right and left margin boxes each show one tenth of the matching Margins
        /// value. Each must hold an integer whenever the getter runs.
        /// </summary>
        private System.Windows.Forms.TextBox textBottom;
        private System.Windows.Forms.TextBox textTop;
        private System.Windows.Forms.TextBox textRight;
        private System.Windows.Forms.TextBox textLeft;
        /// <summary>
        /// Lighter panel holding the three group boxes and both buttons, drawn over the dark form
        /// background.
        /// </summary>
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// Background image at the form's top-left corner. At load it becomes the parent of the
        /// title label.
        /// </summary>
        private System.Windows.Forms.PictureBox pictureBox1;
        /// <summary>
        /// Title text drawn in white with a transparent background. It reads correctly only after
        /// the Load handler places it on pictureBox1.
        /// </summary>
        private System.Windows.Forms.Label label10;
        /// <summary>
        /// Close image anchored to the top-right corner; it stands in for the window's close box on
        /// this borderless form.
        /// </summary>
        private System.Windows.Forms.PictureBox picClose;
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Paper table of 170 rows with three strings each: the paper name, the value shown in the
        /// Height box, and the value shown in the Width box. Row order matches comboBox1's items,
        /// and the PageSettings setter matches column 0 against the incoming paper name. For
        /// example, row 8 "A4" puts 1169 in Height and 827 in Width.
        /// </summary>
        private string[,] fpagerSizestr = new string[170, 3];
        /// <summary>
        /// The PageSettings object last given to the setter. The getter writes into and returns
        /// this same instance, so it stays null, and the getter throws NullReferenceException,
        /// until the setter has run.
        /// </summary>
        private System.Drawing.Printing.PageSettings fpageSetings = null;

        /// <summary>
        /// InitializeComponent sets no selection on comboBox1, so SelectedIndexChanged cannot read
        /// the table before the rows below are filled.
        /// </summary>
        public PageSetupForm()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();

            // Rows are written in index order from 0 to 169. Adding or removing a paper means
            // changing the array size, these assignments and the combo items together, or every
            // later index shifts.
            fpagerSizestr[0, 0] = "Letter";
            fpagerSizestr[0, 1] = "1100";
            fpagerSizestr[0, 2] = "850";
            fpagerSizestr[1, 0] = "Letter Small";
            fpagerSizestr[1, 1] = "1100";
            fpagerSizestr[1, 2] = "850";
            fpagerSizestr[2, 0] = "Tabloid";
            fpagerSizestr[2, 1] = "1700";
            fpagerSizestr[2, 2] = "1100";
            fpagerSizestr[3, 0] = "Ledger";
            fpagerSizestr[3, 1] = "1100";
            fpagerSizestr[3, 2] = "1700";
            fpagerSizestr[4, 0] = "Legal";
            fpagerSizestr[4, 1] = "1400";
            fpagerSizestr[4, 2] = "850";
            fpagerSizestr[5, 0] = "Statement";
            fpagerSizestr[5, 1] = "850";
            fpagerSizestr[5, 2] = "550";
            fpagerSizestr[6, 0] = "Executive";
            fpagerSizestr[6, 1] = "1050";
            fpagerSizestr[6, 2] = "725";
            fpagerSizestr[7, 0] = "A3";
            fpagerSizestr[7, 1] = "1654";
            fpagerSizestr[7, 2] = "1169";
            fpagerSizestr[8, 0] = "A4";
            fpagerSizestr[8, 1] = "1169";
            fpagerSizestr[8, 2] = "827";
            fpagerSizestr[9, 0] = "A4 Small";
            fpagerSizestr[9, 1] = "1169";
            fpagerSizestr[9, 2] = "827";
            fpagerSizestr[10, 0] = "A5";
            fpagerSizestr[10, 1] = "827";
            fpagerSizestr[10, 2] = "583";
            fpagerSizestr[11, 0] = "B4 (JIS)";
            fpagerSizestr[11, 1] = "1433";
            fpagerSizestr[11, 2] = "1012";
            fpagerSizestr[12, 0] = "B5 (JIS)";
            fpagerSizestr[12, 1] = "1012";
            fpagerSizestr[12, 2] = "717";
            fpagerSizestr[13, 0] = "Folio";
            fpagerSizestr[13, 1] = "1300";
            fpagerSizestr[13, 2] = "850";
            fpagerSizestr[14, 0] = "Quarto";
            fpagerSizestr[14, 1] = "1083";
            fpagerSizestr[14, 2] = "846";
            fpagerSizestr[15, 0] = "10x14";
            fpagerSizestr[15, 1] = "1400";
            fpagerSizestr[15, 2] = "1000";
            fpagerSizestr[16, 0] = "11x17";
            fpagerSizestr[16, 1] = "1700";
            fpagerSizestr[16, 2] = "1100";
            fpagerSizestr[17, 0] = "Note";
            fpagerSizestr[17, 1] = "1100";
            fpagerSizestr[17, 2] = "850";
            fpagerSizestr[18, 0] = "Envelope #9";
            fpagerSizestr[18, 1] = "887";
            fpagerSizestr[18, 2] = "387";
            fpagerSizestr[19, 0] = "Envelope #10";
            fpagerSizestr[19, 1] = "950";
            fpagerSizestr[19, 2] = "413";
            fpagerSizestr[20, 0] = "Envelope #11";
            fpagerSizestr[20, 1] = "1037";
            fpagerSizestr[20, 2] = "450";
            fpagerSizestr[21, 0] = "Envelope #12";
            fpagerSizestr[21, 1] = "1100";
            fpagerSizestr[21, 2] = "475";
            fpagerSizestr[22, 0] = "Envelope #14";
            fpagerSizestr[22, 1] = "1150";
            fpagerSizestr[22, 2] = "500";
            fpagerSizestr[23, 0] = "C size sheet";
            fpagerSizestr[23, 1] = "2200";
            fpagerSizestr[23, 2] = "1700";
            fpagerSizestr[24, 0] = "D size sheet";
            fpagerSizestr[24, 1] = "3400";
            fpagerSizestr[24, 2] = "2200";
            fpagerSizestr[25, 0] = "E size sheet";
            fpagerSizestr[25, 1] = "4400";
            fpagerSizestr[25, 2] = "3400";
            fpagerSizestr[26, 0] = "Envelope DL";
            fpagerSizestr[26, 1] = "866";
            fpagerSizestr[26, 2] = "433";
            fpagerSizestr[27, 0] = "Envelope C5";
            fpagerSizestr[27, 1] = "902";
            fpagerSizestr[27, 2] = "638";
            fpagerSizestr[28, 0] = "Envelope C3";
            fpagerSizestr[28, 1] = "1803";
            fpagerSizestr[28, 2] = "1276";
            fpagerSizestr[29, 0] = "Envelope C4";
            fpagerSizestr[29, 1] = "1276";
            fpagerSizestr[29, 2] = "902";
            fpagerSizestr[30, 0] = "Envelope C6";
            fpagerSizestr[30, 1] = "638";
            fpagerSizestr[30, 2] = "449";
            fpagerSizestr[31, 0] = "Envelope C65";
            fpagerSizestr[31, 1] = "902";
            fpagerSizestr[31, 2] = "449";
            fpagerSizestr[32, 0] = "Envelope B4";
            fpagerSizestr[32, 1] = "1390";
            fpagerSizestr[32, 2] = "984";
            fpagerSizestr[33, 0] = "Envelope B5";
            fpagerSizestr[33, 1] = "984";
            fpagerSizestr[33, 2] = "693";
            fpagerSizestr[34, 0] = "Envelope B6";
            fpagerSizestr[34, 1] = "492";
            fpagerSizestr[34, 2] = "693";
            fpagerSizestr[35, 0] = "Envelope";
            fpagerSizestr[35, 1] = "906";
            fpagerSizestr[35, 2] = "433";
            fpagerSizestr[36, 0] = "Envelope Monarch";
            fpagerSizestr[36, 1] = "750";
            fpagerSizestr[36, 2] = "387";
            fpagerSizestr[37, 0] = "6 3/4 Envelope";
            fpagerSizestr[37, 1] = "650";
            fpagerSizestr[37, 2] = "363";
            fpagerSizestr[38, 0] = "US Std Fanfold";
            fpagerSizestr[38, 1] = "1100";
            fpagerSizestr[38, 2] = "1487";
            fpagerSizestr[39, 0] = "German Std Fanfold";
            fpagerSizestr[39, 1] = "1200";
            fpagerSizestr[39, 2] = "850";
            fpagerSizestr[40, 0] = "German Legal Fanfold";
            fpagerSizestr[40, 1] = "1300";
            fpagerSizestr[40, 2] = "850";
            fpagerSizestr[41, 0] = "B4 (ISO)";
            fpagerSizestr[41, 1] = "1390";
            fpagerSizestr[41, 2] = "984";
            fpagerSizestr[42, 0] = "Japanese Postcard";
            fpagerSizestr[42, 1] = "583";
            fpagerSizestr[42, 2] = "394";
            fpagerSizestr[43, 0] = "9x11";
            fpagerSizestr[43, 1] = "1100";
            fpagerSizestr[43, 2] = "900";
            fpagerSizestr[44, 0] = "10x11";
            fpagerSizestr[44, 1] = "1100";
            fpagerSizestr[44, 2] = "1000";
            fpagerSizestr[45, 0] = "15x11";
            fpagerSizestr[45, 1] = "1100";
            fpagerSizestr[45, 2] = "1500";
            fpagerSizestr[46, 0] = "Envelope Invite";
            fpagerSizestr[46, 1] = "866";
            fpagerSizestr[46, 2] = "866";
            // These two rows hold sizes of 0 and keep every later row aligned with its combo
            // position; selecting either puts 0 in both size boxes.
            fpagerSizestr[47, 0] = "Reserved48";
            fpagerSizestr[47, 1] = "0";
            fpagerSizestr[47, 2] = "0";
            fpagerSizestr[48, 0] = "Reserved49";
            fpagerSizestr[48, 1] = "0";
            fpagerSizestr[48, 2] = "0";
            fpagerSizestr[49, 0] = "Letter Extra";
            fpagerSizestr[49, 1] = "1200";
            fpagerSizestr[49, 2] = "950";
            fpagerSizestr[50, 0] = "Legal Extra";
            fpagerSizestr[50, 1] = "1500";
            fpagerSizestr[50, 2] = "950";
            fpagerSizestr[51, 0] = "Tabloid Extra";
            fpagerSizestr[51, 1] = "1800";
            fpagerSizestr[51, 2] = "1200";
            fpagerSizestr[52, 0] = "A4 Extra";
            fpagerSizestr[52, 1] = "1269";
            fpagerSizestr[52, 2] = "927";
            fpagerSizestr[53, 0] = "Letter Transverse";
            fpagerSizestr[53, 1] = "1100";
            fpagerSizestr[53, 2] = "850";
            fpagerSizestr[54, 0] = "A4 Transverse";
            fpagerSizestr[54, 1] = "1169";
            fpagerSizestr[54, 2] = "827";
            fpagerSizestr[55, 0] = "Letter Extra Transverse";
            fpagerSizestr[55, 1] = "1200";
            fpagerSizestr[55, 2] = "950";
            fpagerSizestr[56, 0] = "Super A";
            fpagerSizestr[56, 1] = "1402";
            fpagerSizestr[56, 2] = "894";
            fpagerSizestr[57, 0] = "Super B";
            fpagerSizestr[57, 1] = "1917";
            fpagerSizestr[57, 2] = "1201";
            fpagerSizestr[58, 0] = "Letter Plus";
            fpagerSizestr[58, 1] = "1269";
            fpagerSizestr[58, 2] = "850";
            fpagerSizestr[59, 0] = "A4 Plus";
            fpagerSizestr[59, 1] = "1299";
            fpagerSizestr[59, 2] = "827";
            fpagerSizestr[60, 0] = "A5 Transverse";
            fpagerSizestr[60, 1] = "827";
            fpagerSizestr[60, 2] = "583";
            fpagerSizestr[61, 0] = "B5 (JIS) Transverse";
            fpagerSizestr[61, 1] = "1012";
            fpagerSizestr[61, 2] = "717";
            fpagerSizestr[62, 0] = "A3 Extra";
            fpagerSizestr[62, 1] = "1752";
            fpagerSizestr[62, 2] = "1268";
            fpagerSizestr[63, 0] = "A5 Extra";
            fpagerSizestr[63, 1] = "925";
            fpagerSizestr[63, 2] = "685";
            fpagerSizestr[64, 0] = "B5 (ISO) Extra";
            fpagerSizestr[64, 1] = "1087";
            fpagerSizestr[64, 2] = "791";
            fpagerSizestr[65, 0] = "A2";
            fpagerSizestr[65, 1] = "2339";
            fpagerSizestr[65, 2] = "1654";
            fpagerSizestr[66, 0] = "A3 Transverse";
            fpagerSizestr[66, 1] = "1654";
            fpagerSizestr[66, 2] = "1169";
            fpagerSizestr[67, 0] = "A3 Extra Transverse";
            fpagerSizestr[67, 1] = "1752";
            fpagerSizestr[67, 2] = "1268";
            fpagerSizestr[68, 0] = "Japanese Double Postcard";
            fpagerSizestr[68, 1] = "583";
            fpagerSizestr[68, 2] = "787";
            fpagerSizestr[69, 0] = "A6";
            fpagerSizestr[69, 1] = "583";
            fpagerSizestr[69, 2] = "413";
            fpagerSizestr[70, 0] = "Japanese Envelope Kaku #2";
            fpagerSizestr[70, 1] = "1307";
            fpagerSizestr[70, 2] = "945";
            fpagerSizestr[71, 0] = "Japanese Envelope Kaku #3";
            fpagerSizestr[71, 1] = "1091";
            fpagerSizestr[71, 2] = "850";
            fpagerSizestr[72, 0] = "Japanese Envelope Chou #3";
            fpagerSizestr[72, 1] = "925";
            fpagerSizestr[72, 2] = "472";
            fpagerSizestr[73, 0] = "Japanese Envelope Chou #4";
            fpagerSizestr[73, 1] = "807";
            fpagerSizestr[73, 2] = "354";
            fpagerSizestr[74, 0] = "Letter Rotated";
            fpagerSizestr[74, 1] = "850";
            fpagerSizestr[74, 2] = "1100";
            fpagerSizestr[75, 0] = "A3 Rotated";
            fpagerSizestr[75, 1] = "1169";
            fpagerSizestr[75, 2] = "1654";
            fpagerSizestr[76, 0] = "A4 Rotated";
            fpagerSizestr[76, 1] = "827";
            fpagerSizestr[76, 2] = "1169";
            fpagerSizestr[77, 0] = "A5 Rotated";
            fpagerSizestr[77, 1] = "583";
            fpagerSizestr[77, 2] = "827";
            fpagerSizestr[78, 0] = "B4 (JIS) Rotated";
            fpagerSizestr[78, 1] = "1012";
            fpagerSizestr[78, 2] = "1433";
            fpagerSizestr[79, 0] = "B5 (JIS) Rotated";
            fpagerSizestr[79, 1] = "717";
            fpagerSizestr[79, 2] = "1012";
            fpagerSizestr[80, 0] = "Japanese Postcard Rotated";
            fpagerSizestr[80, 1] = "394";
            fpagerSizestr[80, 2] = "583";
            fpagerSizestr[81, 0] = "Double Japan Postcard Rotated";
            fpagerSizestr[81, 1] = "787";
            fpagerSizestr[81, 2] = "583";
            fpagerSizestr[82, 0] = "A6 Rotated";
            fpagerSizestr[82, 1] = "413";
            fpagerSizestr[82, 2] = "583";
            fpagerSizestr[83, 0] = "Japan Envelope Kaku #2 Rotated";
            fpagerSizestr[83, 1] = "945";
            fpagerSizestr[83, 2] = "1307";
            fpagerSizestr[84, 0] = "Japan Envelope Kaku #3 Rotated";
            fpagerSizestr[84, 1] = "850";
            fpagerSizestr[84, 2] = "1091";
            fpagerSizestr[85, 0] = "Japan Envelope Chou #3 Rotated";
            fpagerSizestr[85, 1] = "472";
            fpagerSizestr[85, 2] = "925";
            fpagerSizestr[86, 0] = "Japan Envelope Chou #4 Rotated";
            fpagerSizestr[86, 1] = "354";
            fpagerSizestr[86, 2] = "807";
            fpagerSizestr[87, 0] = "B6 (JIS)";
            fpagerSizestr[87, 1] = "717";
            fpagerSizestr[87, 2] = "504";
            fpagerSizestr[88, 0] = "B6 (JIS) Rotated";
            fpagerSizestr[88, 1] = "504";
            fpagerSizestr[88, 2] = "717";
            fpagerSizestr[89, 0] = "12x11";
            fpagerSizestr[89, 1] = "1100";
            fpagerSizestr[89, 2] = "1200";
            fpagerSizestr[90, 0] = "Japan Envelope You #4";
            fpagerSizestr[90, 1] = "925";
            fpagerSizestr[90, 2] = "413";
            fpagerSizestr[91, 0] = "Japan Envelope You #4 Rotated";
            fpagerSizestr[91, 1] = "413";
            fpagerSizestr[91, 2] = "925";
            fpagerSizestr[92, 0] = "PRC 16K";
            fpagerSizestr[92, 1] = "1024";
            fpagerSizestr[92, 2] = "740";
            fpagerSizestr[93, 0] = "PRC 32K";
            fpagerSizestr[93, 1] = "724";
            fpagerSizestr[93, 2] = "512";
            fpagerSizestr[94, 0] = "PRC 32K(Big)";
            fpagerSizestr[94, 1] = "799";
            fpagerSizestr[94, 2] = "551";
            fpagerSizestr[95, 0] = "PRC Envelope #1";
            fpagerSizestr[95, 1] = "650";
            fpagerSizestr[95, 2] = "402";
            fpagerSizestr[96, 0] = "PRC Envelope #2";
            fpagerSizestr[96, 1] = "693";
            fpagerSizestr[96, 2] = "402";
            fpagerSizestr[97, 0] = "PRC Envelope #3";
            fpagerSizestr[97, 1] = "693";
            fpagerSizestr[97, 2] = "492";
            fpagerSizestr[98, 0] = "PRC Envelope #4";
            fpagerSizestr[98, 1] = "819";
            fpagerSizestr[98, 2] = "433";
            fpagerSizestr[99, 0] = "PRC Envelope #5";
            fpagerSizestr[99, 1] = "866";
            fpagerSizestr[99, 2] = "433";
            fpagerSizestr[100, 0] = "PRC Envelope #6";
            fpagerSizestr[100, 1] = "906";
            fpagerSizestr[100, 2] = "472";
            fpagerSizestr[101, 0] = "PRC Envelope #7";
            fpagerSizestr[101, 1] = "906";
            fpagerSizestr[101, 2] = "630";
            fpagerSizestr[102, 0] = "PRC Envelope #8";
            fpagerSizestr[102, 1] = "1217";
            fpagerSizestr[102, 2] = "472";
            fpagerSizestr[103, 0] = "PRC Envelope #9";
            fpagerSizestr[103, 1] = "1276";
            fpagerSizestr[103, 2] = "902";
            fpagerSizestr[104, 0] = "PRC Envelope #10";
            fpagerSizestr[104, 1] = "1803";
            fpagerSizestr[104, 2] = "1276";
            fpagerSizestr[105, 0] = "PRC 16K Rotated";
            fpagerSizestr[105, 1] = "740";
            fpagerSizestr[105, 2] = "1024";
            fpagerSizestr[106, 0] = "PRC 32K Rotated";
            fpagerSizestr[106, 1] = "512";
            fpagerSizestr[106, 2] = "724";
            fpagerSizestr[107, 0] = "PRC 32K(Big) Rotated";
            fpagerSizestr[107, 1] = "551";
            fpagerSizestr[107, 2] = "799";
            fpagerSizestr[108, 0] = "PRC Envelope #1 Rotated";
            fpagerSizestr[108, 1] = "402";
            fpagerSizestr[108, 2] = "650";
            fpagerSizestr[109, 0] = "PRC Envelope #2 Rotated";
            fpagerSizestr[109, 1] = "402";
            fpagerSizestr[109, 2] = "693";
            fpagerSizestr[110, 0] = "PRC Envelope #3 Rotated";
            fpagerSizestr[110, 1] = "492";
            fpagerSizestr[110, 2] = "693";
            fpagerSizestr[111, 0] = "PRC Envelope #4 Rotated";
            fpagerSizestr[111, 1] = "433";
            fpagerSizestr[111, 2] = "819";
            fpagerSizestr[112, 0] = "PRC Envelope #5 Rotated";
            fpagerSizestr[112, 1] = "433";
            fpagerSizestr[112, 2] = "866";
            fpagerSizestr[113, 0] = "PRC Envelope #6 Rotated";
            fpagerSizestr[113, 1] = "472";
            fpagerSizestr[113, 2] = "906";
            fpagerSizestr[114, 0] = "PRC Envelope #7 Rotated";
            fpagerSizestr[114, 1] = "630";
            fpagerSizestr[114, 2] = "906";
            fpagerSizestr[115, 0] = "PRC Envelope #8 Rotated";
            fpagerSizestr[115, 1] = "472";
            fpagerSizestr[115, 2] = "1217";
            fpagerSizestr[116, 0] = "PRC Envelope #9 Rotated";
            fpagerSizestr[116, 1] = "902";
            fpagerSizestr[116, 2] = "1276";
            fpagerSizestr[117, 0] = "PRC Envelope #10 Rotated";
            fpagerSizestr[117, 1] = "1276";
            fpagerSizestr[117, 2] = "1803";
            fpagerSizestr[118, 0] = "LARGE";
            fpagerSizestr[118, 1] = "2700";
            fpagerSizestr[118, 2] = "1400";
            fpagerSizestr[119, 0] = "B5";
            fpagerSizestr[119, 1] = "1013";
            fpagerSizestr[119, 2] = "717";
            fpagerSizestr[120, 0] = "Letter.Transverse";
            fpagerSizestr[120, 1] = "1100";
            fpagerSizestr[120, 2] = "850";
            fpagerSizestr[121, 0] = "Legal.Transverse";
            fpagerSizestr[121, 1] = "1400";
            fpagerSizestr[121, 2] = "850";
            fpagerSizestr[122, 0] = "A4.Transverse";
            fpagerSizestr[122, 1] = "1169";
            fpagerSizestr[122, 2] = "828";
            fpagerSizestr[123, 0] = "A5.Transverse";
            fpagerSizestr[123, 1] = "828";
            fpagerSizestr[123, 2] = "583";
            fpagerSizestr[124, 0] = "B5.Transverse";
            fpagerSizestr[124, 1] = "1013";
            fpagerSizestr[124, 2] = "717";
            fpagerSizestr[125, 0] = " 2x3 in";
            fpagerSizestr[125, 1] = "300";
            fpagerSizestr[125, 2] = "200";
            fpagerSizestr[126, 0] = " 50x75 mm";
            fpagerSizestr[126, 1] = "295";
            fpagerSizestr[126, 2] = "197";
            fpagerSizestr[127, 0] = " 4x6 in";
            fpagerSizestr[127, 1] = "600";
            fpagerSizestr[127, 2] = "400";
            fpagerSizestr[128, 0] = " 100x150 mm";
            fpagerSizestr[128, 1] = "591";
            fpagerSizestr[128, 2] = "394";
            fpagerSizestr[129, 0] = " 3x4 in";
            fpagerSizestr[129, 1] = "400";
            fpagerSizestr[129, 2] = "300";
            fpagerSizestr[130, 0] = " 75x100 mm";
            fpagerSizestr[130, 1] = "394";
            fpagerSizestr[130, 2] = "295";
            fpagerSizestr[131, 0] = " 6x8 in";
            fpagerSizestr[131, 1] = "800";
            fpagerSizestr[131, 2] = "600";
            fpagerSizestr[132, 0] = " 150x200 mm";
            fpagerSizestr[132, 1] = "787";
            fpagerSizestr[132, 2] = "591";
            fpagerSizestr[133, 0] = "Ansi-E  34 x 44 in";
            fpagerSizestr[133, 1] = "4400";
            fpagerSizestr[133, 2] = "3400";
            fpagerSizestr[134, 0] = "Ansi-D  22 x 34 in";
            fpagerSizestr[134, 1] = "3400";
            fpagerSizestr[134, 2] = "2200";
            fpagerSizestr[135, 0] = "Ansi-C  17 x 22 in";
            fpagerSizestr[135, 1] = "2200";
            fpagerSizestr[135, 2] = "1700";
            fpagerSizestr[136, 0] = "Ansi-B  11 x 17 in";
            fpagerSizestr[136, 1] = "1700";
            fpagerSizestr[136, 2] = "1100";
            fpagerSizestr[137, 0] = "Ansi-A  8.5 x 11 in";
            fpagerSizestr[137, 1] = "1100";
            fpagerSizestr[137, 2] = "850";
            fpagerSizestr[138, 0] = "ISO A0  841 x 1189 mm";
            fpagerSizestr[138, 1] = "4681";
            fpagerSizestr[138, 2] = "3311";
            fpagerSizestr[139, 0] = "ISO A1  594 x  841 mm";
            fpagerSizestr[139, 1] = "3311";
            fpagerSizestr[139, 2] = "2339";
            fpagerSizestr[140, 0] = "ISO A2  420 x  594 mm";
            fpagerSizestr[140, 1] = "2339";
            fpagerSizestr[140, 2] = "1654";
            fpagerSizestr[141, 0] = "ISO A3  297 x  420 mm";
            fpagerSizestr[141, 1] = "1654";
            fpagerSizestr[141, 2] = "1169";
            fpagerSizestr[142, 0] = "ISO A4  210 x  297 mm";
            fpagerSizestr[142, 1] = "1169";
            fpagerSizestr[142, 2] = "827";
            fpagerSizestr[143, 0] = "ISO A5  148 x  210 mm";
            fpagerSizestr[143, 1] = "827";
            fpagerSizestr[143, 2] = "585";
            fpagerSizestr[144, 0] = "DIN A0  880 x 1230 mm";
            fpagerSizestr[144, 1] = "4843";
            fpagerSizestr[144, 2] = "3465";
            fpagerSizestr[145, 0] = "DIN A1  625 x  880 mm";
            fpagerSizestr[145, 1] = "3465";
            fpagerSizestr[145, 2] = "2461";
            fpagerSizestr[146, 0] = "DIN A2  450 x  625 mm";
            fpagerSizestr[146, 1] = "2461";
            fpagerSizestr[146, 2] = "1772";
            fpagerSizestr[147, 0] = "DIN A3  330 x  450 mm";
            fpagerSizestr[147, 1] = "1772";
            fpagerSizestr[147, 2] = "1299";
            fpagerSizestr[148, 0] = "DIN A4  240 x  330 mm";
            fpagerSizestr[148, 1] = "1299";
            fpagerSizestr[148, 2] = "945";
            fpagerSizestr[149, 0] = "ISO OS A0  900 x 1245 mm";
            fpagerSizestr[149, 1] = "4902";
            fpagerSizestr[149, 2] = "3543";
            fpagerSizestr[150, 0] = "ISO OS A1  625 x  900 mm";
            fpagerSizestr[150, 1] = "3543";
            fpagerSizestr[150, 2] = "2461";
            fpagerSizestr[151, 0] = "ISO OS A2  480 x  625 mm";
            fpagerSizestr[151, 1] = "2461";
            fpagerSizestr[151, 2] = "1890";
            fpagerSizestr[152, 0] = "Arch-E  36 x 48 in";
            fpagerSizestr[152, 1] = "4800";
            fpagerSizestr[152, 2] = "3600";
            fpagerSizestr[153, 0] = "Arch-E  30 x 42 in";
            fpagerSizestr[153, 1] = "4200";
            fpagerSizestr[153, 2] = "3000";
            fpagerSizestr[154, 0] = "Arch-D  24 x 36 in";
            fpagerSizestr[154, 1] = "3600";
            fpagerSizestr[154, 2] = "2400";
            fpagerSizestr[155, 0] = "Arch-C  18 x 24 in";
            fpagerSizestr[155, 1] = "2400";
            fpagerSizestr[155, 2] = "1800";
            fpagerSizestr[156, 0] = "Arch-B  12 x 18 in";
            fpagerSizestr[156, 1] = "1800";
            fpagerSizestr[156, 2] = "1200";
            fpagerSizestr[157, 0] = "Arch-A  9 x 12 in";
            fpagerSizestr[157, 1] = "1200";
            fpagerSizestr[157, 2] = "900";
            fpagerSizestr[158, 0] = "ISO B1   707 x 1000 mm";
            fpagerSizestr[158, 1] = "3937";
            fpagerSizestr[158, 2] = "2783";
            fpagerSizestr[159, 0] = "ISO B2   500 x  707 mm";
            fpagerSizestr[159, 1] = "2783";
            fpagerSizestr[159, 2] = "1969";
            fpagerSizestr[160, 0] = "ISO B3   353 x  500 mm";
            fpagerSizestr[160, 1] = "1969";
            fpagerSizestr[160, 2] = "1390";
            fpagerSizestr[161, 0] = "ISO B4   250 x  353 mm";
            fpagerSizestr[161, 1] = "1390";
            fpagerSizestr[161, 2] = "984";
            fpagerSizestr[162, 0] = "ISO B5   176 x  250 mm";
            fpagerSizestr[162, 1] = "984";
            fpagerSizestr[162, 2] = "693";
            fpagerSizestr[163, 0] = "Folio  8.5 x 13 in";
            fpagerSizestr[163, 1] = "1300";
            fpagerSizestr[163, 2] = "850";
            fpagerSizestr[164, 0] = "Letter  8.5 x 11 in";
            fpagerSizestr[164, 1] = "1100";
            fpagerSizestr[164, 2] = "850";
            fpagerSizestr[165, 0] = "Legal  8.5 x 14 in";
            fpagerSizestr[165, 1] = "1400";
            fpagerSizestr[165, 2] = "850";
            fpagerSizestr[166, 0] = "Ledger  11 x 17 in";
            fpagerSizestr[166, 1] = "1700";
            fpagerSizestr[166, 2] = "1100";
            fpagerSizestr[167, 0] = "Tabloid  11 x 17 in";
            fpagerSizestr[167, 1] = "1700";
            fpagerSizestr[167, 2] = "1100";
            fpagerSizestr[168, 0] = "Quarto  215 x 275 mm";
            fpagerSizestr[168, 1] = "1083";
            fpagerSizestr[168, 2] = "846";
            // This is the only name the SelectedIndexChanged handler checks to unlock the size
            // boxes. Its 1100 and 850 are placed in the boxes, where the user can overwrite them.
            fpagerSizestr[169, 0] = "Custom Size";
            fpagerSizestr[169, 1] = "1100";
            fpagerSizestr[169, 2] = "850";
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components container is released only on the managed disposal path. base.Dispose
            // then releases the form and its child controls.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageSetupForm));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.textBoxHeight = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBoxWith = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.radioLan = new System.Windows.Forms.RadioButton();
            this.radioPor = new System.Windows.Forms.RadioButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.textBottom = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.textTop = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.textRight = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.textLeft = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label10 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.picClose = new System.Windows.Forms.PictureBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.textBoxHeight);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.textBoxWith);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.comboBox1);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(14, 14);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(376, 120);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "PaperSize";
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(223, 88);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(72, 23);
            this.label9.TabIndex = 7;
            this.label9.Text = "(inch/100)";
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(223, 56);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(80, 23);
            this.label8.TabIndex = 6;
            this.label8.Text = "(inch/100)";
            this.label8.Click += new System.EventHandler(this.label8_Click);
            // 
            // textBoxHeight
            // 
            this.textBoxHeight.BackColor = System.Drawing.Color.FromArgb(((byte)(246)), ((byte)(249)), ((byte)(248)));
            this.textBoxHeight.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxHeight.Location = new System.Drawing.Point(112, 88);
            this.textBoxHeight.Name = "textBoxHeight";
            this.textBoxHeight.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.textBoxHeight.Size = new System.Drawing.Size(100, 21);
            this.textBoxHeight.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(8, 88);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(100, 23);
            this.label3.TabIndex = 4;
            this.label3.Text = "Height";
            // 
            // textBoxWith
            // 
            this.textBoxWith.BackColor = System.Drawing.Color.FromArgb(((byte)(246)), ((byte)(249)), ((byte)(248)));
            this.textBoxWith.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxWith.Location = new System.Drawing.Point(112, 56);
            this.textBoxWith.Name = "textBoxWith";
            this.textBoxWith.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.textBoxWith.Size = new System.Drawing.Size(100, 21);
            this.textBoxWith.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(8, 56);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(48, 23);
            this.label2.TabIndex = 2;
            this.label2.Text = "With";
            // 
            // comboBox1
            // 
            this.comboBox1.BackColor = System.Drawing.Color.FromArgb(((byte)(246)), ((byte)(249)), ((byte)(248)));
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBox1.Items.AddRange(new object[] {
            "Letter",
            "Letter Small",
            "Tabloid",
            "Ledger",
            "Legal",
            "Statement",
            "Executive",
            "A3",
            "A4",
            "A4 Small",
            "A5",
            "B4 (JIS)",
            "B5 (JIS)",
            "Folio",
            "Quarto",
            "10x14",
            "11x17",
            "Note",
            "Envelope #9",
            "Envelope #10",
            "Envelope #11",
            "Envelope #12",
            "Envelope #14",
            "C size sheet",
            "D size sheet",
            "E size sheet",
            "Envelope DL",
            "Envelope C5",
            "Envelope C3",
            "Envelope C4",
            "Envelope C6",
            "Envelope C65",
            "Envelope B4",
            "Envelope B5",
            "Envelope B6",
            "Envelope",
            "Envelope Monarch",
            "6 3/4 Envelope",
            "US Std Fanfold",
            "German Std Fanfold",
            "German Legal Fanfold",
            "B4 (ISO)",
            "Japanese Postcard",
            "9x11",
            "10x11",
            "15x11",
            "Envelope Invite",
            "Reserved48",
            "Reserved49",
            "Letter Extra",
            "Legal Extra",
            "Tabloid Extra",
            "A4 Extra",
            "Letter Transverse",
            "A4 Transverse",
            "Letter Extra Transverse",
            "Super A",
            "Super B",
            "Letter Plus",
            "A4 Plus",
            "A5 Transverse",
            "B5 (JIS) Transverse",
            "A3 Extra",
            "A5 Extra",
            "B5 (ISO) Extra",
            "A2",
            "A3 Transverse",
            "A3 Extra Transverse",
            "Japanese Double Postcard",
            "A6",
            "Japanese Envelope Kaku #2",
            "Japanese Envelope Kaku #3",
            "Japanese Envelope Chou #3",
            "Japanese Envelope Chou #4",
            "Letter Rotated",
            "A3 Rotated",
            "A4 Rotated",
            "A5 Rotated",
            "B4 (JIS) Rotated",
            "B5 (JIS) Rotated",
            "Japanese Postcard Rotated",
            "Double Japan Postcard Rotated",
            "A6 Rotated",
            "Japan Envelope Kaku #2 Rotated",
            "Japan Envelope Kaku #3 Rotated",
            "Japan Envelope Chou #3 Rotated",
            "Japan Envelope Chou #4 Rotated",
            "B6 (JIS)",
            "B6 (JIS) Rotated",
            "12x11",
            "Japan Envelope You #4",
            "Japan Envelope You #4 Rotated",
            "PRC 16K",
            "PRC 32K",
            "PRC 32K(Big)",
            "PRC Envelope #1",
            "PRC Envelope #2",
            "PRC Envelope #3",
            "PRC Envelope #4",
            "PRC Envelope #5",
            "PRC Envelope #6",
            "PRC Envelope #7",
            "PRC Envelope #8",
            "PRC Envelope #9",
            "PRC Envelope #10",
            "PRC 16K Rotated",
            "PRC 32K Rotated",
            "PRC 32K(Big) Rotated",
            "PRC Envelope #1 Rotated",
            "PRC Envelope #2 Rotated",
            "PRC Envelope #3 Rotated",
            "PRC Envelope #4 Rotated",
            "PRC Envelope #5 Rotated",
            "PRC Envelope #6 Rotated",
            "PRC Envelope #7 Rotated",
            "PRC Envelope #8 Rotated",
            "PRC Envelope #9 Rotated",
            "PRC Envelope #10 Rotated",
            "LARGE",
            "B5",
            "Letter.Transverse",
            "Legal.Transverse",
            "A4.Transverse",
            "A5.Transverse",
            "B5.Transverse",
            " 2x3 in",
            " 50x75 mm",
            " 4x6 in",
            " 100x150 mm",
            " 3x4 in",
            " 75x100 mm",
            " 6x8 in",
            " 150x200 mm",
            "Ansi-E  34 x 44 in",
            "Ansi-D  22 x 34 in",
            "Ansi-C  17 x 22 in",
            "Ansi-B  11 x 17 in",
            "Ansi-A  8.5 x 11 in",
            "ISO A0  841 x 1189 mm",
            "ISO A1  594 x  841 mm",
            "ISO A2  420 x  594 mm",
            "ISO A3  297 x  420 mm",
            "ISO A4  210 x  297 mm",
            "ISO A5  148 x  210 mm",
            "DIN A0  880 x 1230 mm",
            "DIN A1  625 x  880 mm",
            "DIN A2  450 x  625 mm",
            "DIN A3  330 x  450 mm",
            "DIN A4  240 x  330 mm",
            "ISO OS A0  900 x 1245 mm",
            "ISO OS A1  625 x  900 mm",
            "ISO OS A2  480 x  625 mm",
            "Arch-E  36 x 48 in",
            "Arch-E  30 x 42 in",
            "Arch-D  24 x 36 in",
            "Arch-C  18 x 24 in",
            "Arch-B  12 x 18 in",
            "Arch-A  9 x 12 in",
            "ISO B1   707 x 1000 mm",
            "ISO B2   500 x  707 mm",
            "ISO B3   353 x  500 mm",
            "ISO B4   250 x  353 mm",
            "ISO B5   176 x  250 mm",
            "Folio  8.5 x 13 in",
            "Letter  8.5 x 11 in",
            "Legal  8.5 x 14 in",
            "Ledger  11 x 17 in",
            "Tabloid  11 x 17 in",
            "Quarto  215 x 275 mm",
            "Custom Size"});
            this.comboBox1.Location = new System.Drawing.Point(112, 24);
            this.comboBox1.MaxDropDownItems = 10;
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(208, 20);
            this.comboBox1.TabIndex = 1;
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(8, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 23);
            this.label1.TabIndex = 0;
            this.label1.Text = "PaperName:";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.radioLan);
            this.groupBox2.Controls.Add(this.radioPor);
            this.groupBox2.Location = new System.Drawing.Point(14, 151);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(130, 120);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Orientation";
            // 
            // radioLan
            // 
            this.radioLan.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.radioLan.Location = new System.Drawing.Point(16, 80);
            this.radioLan.Name = "radioLan";
            this.radioLan.Size = new System.Drawing.Size(104, 24);
            this.radioLan.TabIndex = 3;
            this.radioLan.Text = "Landscape";
            // 
            // radioPor
            // 
            this.radioPor.Checked = true;
            this.radioPor.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.radioPor.Location = new System.Drawing.Point(16, 32);
            this.radioPor.Name = "radioPor";
            this.radioPor.Size = new System.Drawing.Size(104, 24);
            this.radioPor.TabIndex = 2;
            this.radioPor.TabStop = true;
            this.radioPor.Text = "Portrait";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Controls.Add(this.textBottom);
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Controls.Add(this.textTop);
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Controls.Add(this.textRight);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.textLeft);
            this.groupBox3.Location = new System.Drawing.Point(166, 151);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(224, 120);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Margin(MM)";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(114, 76);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(46, 23);
            this.label6.TabIndex = 7;
            this.label6.Text = "Bottom";
            // 
            // textBottom
            // 
            this.textBottom.BackColor = System.Drawing.Color.FromArgb(((byte)(246)), ((byte)(249)), ((byte)(248)));
            this.textBottom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBottom.Location = new System.Drawing.Point(163, 76);
            this.textBottom.Name = "textBottom";
            this.textBottom.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.textBottom.Size = new System.Drawing.Size(48, 21);
            this.textBottom.TabIndex = 6;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(14, 76);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(32, 23);
            this.label7.TabIndex = 5;
            this.label7.Text = "Top";
            // 
            // textTop
            // 
            this.textTop.BackColor = System.Drawing.Color.FromArgb(((byte)(246)), ((byte)(249)), ((byte)(248)));
            this.textTop.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textTop.Location = new System.Drawing.Point(54, 76);
            this.textTop.Name = "textTop";
            this.textTop.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.textTop.Size = new System.Drawing.Size(48, 21);
            this.textTop.TabIndex = 4;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(114, 32);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(40, 23);
            this.label5.TabIndex = 3;
            this.label5.Text = "Right";
            // 
            // textRight
            // 
            this.textRight.BackColor = System.Drawing.Color.FromArgb(((byte)(246)), ((byte)(249)), ((byte)(248)));
            this.textRight.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textRight.Location = new System.Drawing.Point(163, 32);
            this.textRight.Name = "textRight";
            this.textRight.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.textRight.Size = new System.Drawing.Size(48, 21);
            this.textRight.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(14, 32);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(32, 23);
            this.label4.TabIndex = 1;
            this.label4.Text = "Left";
            // 
            // textLeft
            // 
            this.textLeft.BackColor = System.Drawing.Color.FromArgb(((byte)(246)), ((byte)(249)), ((byte)(248)));
            this.textLeft.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textLeft.Location = new System.Drawing.Point(54, 32);
            this.textLeft.Name = "textLeft";
            this.textLeft.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.textLeft.Size = new System.Drawing.Size(48, 21);
            this.textLeft.TabIndex = 0;
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.FromArgb(((byte)(246)), ((byte)(249)), ((byte)(248)));
            this.button1.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button1.FlatAppearance.BorderSize = 0;
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.Location = new System.Drawing.Point(227, 292);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 3;
            this.button1.Text = "Ok";
            this.button1.UseVisualStyleBackColor = false;
            // 
            // button2
            // 
            this.button2.BackColor = System.Drawing.Color.FromArgb(((byte)(246)), ((byte)(249)), ((byte)(248)));
            this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button2.FlatAppearance.BorderSize = 0;
            this.button2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button2.Location = new System.Drawing.Point(315, 292);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 4;
            this.button2.Text = "Cancle";
            this.button2.UseVisualStyleBackColor = false;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((byte)(205)), ((byte)(219)), ((byte)(229)));
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Controls.Add(this.button2);
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this.groupBox2);
            this.panel1.Controls.Add(this.groupBox3);
            this.panel1.Location = new System.Drawing.Point(5, 41);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(416, 344);
            this.panel1.TabIndex = 5;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label10.ForeColor = System.Drawing.Color.White;
            this.label10.Location = new System.Drawing.Point(1, 9);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(152, 19);
            this.label10.TabIndex = 7;
            this.label10.Text = "PageSetupForm";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::Base.Nurse.Report.Designer.Properties.Resources.ltbg;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(252, 178);
            this.pictureBox1.TabIndex = 6;
            this.pictureBox1.TabStop = false;
            // 
            // picClose
            // 
            this.picClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picClose.BackColor = System.Drawing.Color.Transparent;
            this.picClose.Image = global::Base.Nurse.Report.Designer.Properties.Resources.biclose;
            this.picClose.Location = new System.Drawing.Point(407, 14);
            this.picClose.Name = "picClose";
            this.picClose.Size = new System.Drawing.Size(14, 14);
            this.picClose.TabIndex = 13;
            this.picClose.TabStop = false;
            this.picClose.Click += new System.EventHandler(this.picClose_Click);
            // 
            // PageSetupForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.BackColor = System.Drawing.Color.FromArgb(((byte)(62)), ((byte)(77)), ((byte)(96)));
            this.ClientSize = new System.Drawing.Size(425, 390);
            this.Controls.Add(this.picClose);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pictureBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PageSetupForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PageSetupForm";
            this.Load += new System.EventHandler(this.PageSetupForm_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Runs once when the form is first shown, after the constructor and after any PageSettings
        /// assignment made before showing.
        /// </summary>
        private void PageSetupForm_Load(object sender, System.EventArgs e)
        {
            // Reparenting the transparent title label onto the picture box lets the image show
            // behind its text. The label keeps its Location (1, 9), which is now measured from
            // pictureBox1; since that box sits at (0, 0), the label stays in the same place on
            // screen.
            label10.Parent = pictureBox1;
        }

        /// <summary>
        /// Copies the chosen row's sizes into the boxes and locks or unlocks them. It also runs
        /// when the PageSettings setter changes SelectedIndex, before the setter overwrites the
        /// boxes with the incoming size. Setting SelectedIndex to the value it already has raises
        /// no event, so the boxes are then left as they were.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Column 1 goes to Height and column 2 to Width. For example, picking "Legal" (row 4)
            // shows Height 1400 and Width 850.
            textBoxHeight.Text = fpagerSizestr[comboBox1.SelectedIndex, 1];
            textBoxWith.Text = fpagerSizestr[comboBox1.SelectedIndex, 2];
            // The test uses the display text, so only the "Custom Size" item leaves both boxes
            // editable.
            if (comboBox1.Text == "Custom Size")
            {
                textBoxHeight.ReadOnly = false;
                textBoxWith.ReadOnly = false;
            }
            else
            {
                // For every other item the boxes are read-only, so the getter sees the table
                // values or those loaded by the setter.
                textBoxHeight.ReadOnly = true;
                textBoxWith.ReadOnly = true;
            }
        }

        private void label8_Click(object sender, System.EventArgs e)
        {

        }
        #region PageSettings
        /// <summary>
        /// Round-trips page settings between the caller and the dialog: set it before showing the
        /// form to load the controls, then get it afterwards to write the control values back into
        /// that same object.
        /// </summary>
        public System.Drawing.Printing.PageSettings PageSettings
        {
            // Reads every control on each call. It does not check DialogResult, so reading after
            // Cancel still applies whatever the controls show.
            get
            {
                // Builds a new PaperSize named after the selected item, with width and height
                // parsed from the boxes in hundredths of an inch. Non-numeric or empty text throws
                // FormatException. For example, "A4" with Width 827 and Height 1169 gives
                // PaperSize("A4", 827, 1169).
                fpageSetings.PaperSize = new System.Drawing.Printing.PaperSize(comboBox1.Text, Convert.ToInt32(textBoxWith.Text), Convert.ToInt32(textBoxHeight.Text));
                // Landscape follows radioLan alone; portrait is simply the case where it is not
                // checked.
                if (radioLan.Checked)
                {
                    fpageSetings.Landscape = true;
                }
                else
                {
                    fpageSetings.Landscape = false;
                }
                // Each margin box value is multiplied by 10 before it is stored. A Left box of 25
                // therefore becomes Margins.Left 250, in the hundredths-of-an-inch units that
                // Margins uses.
                int Left = Convert.ToInt32(textLeft.Text) * 10;
                int Right = Convert.ToInt32(textRight.Text) * 10;
                int Top = Convert.ToInt32(textTop.Text) * 10;
                int Bottom = Convert.ToInt32(textBottom.Text) * 10;
                // Margins takes left, right, top and bottom in that order, matching the four
                // locals.
                fpageSetings.Margins = new System.Drawing.Printing.Margins(Left, Right, Top, Bottom);
                // Returns the caller's own object, which now carries the new PaperSize,
                // orientation and margins.
                return fpageSetings;
            }
            // value must not be null, because its PaperSize, Landscape and Margins are all read.
            set
            {
                // i starts at 0, so a paper name with no matching row selects the first entry,
                // "Letter". The size boxes are then still overwritten with the incoming size.
                int i = 0;
                int ifLeft, ifRight, ifTop, ifBottom;
                // Scans every row without stopping, so when several rows match, the last one wins.
                // Only the incoming name is trimmed, and the comparison is exact and
                // case-sensitive.
                for (int j = 0; j < fpagerSizestr.GetLength(0); j++)
                {
                    string dd = fpagerSizestr[j, 0];
                    if (value.PaperSize.PaperName.ToString().Trim() == dd)
                    {
                        i = j;
                    }
                }
                // Setting the index raises SelectedIndexChanged when it changes, which fills the
                // boxes from the table and sets their read-only state. The lines below then
                // replace the sizes with the incoming values, so these steps must run in this
                // order.
                comboBox1.SelectedIndex = i;
                comboBox1.Text = value.PaperSize.PaperName;
                // The incoming height and width are shown as given, so the caller's own size for a
                // named paper replaces the table's values in the boxes.
                textBoxHeight.Text = value.PaperSize.Height.ToString();
                textBoxWith.Text = value.PaperSize.Width.ToString();
                // Exactly one radio button ends up checked, matching value.Landscape.
                if (value.Landscape)
                {
                    radioPor.Checked = false;
                    radioLan.Checked = true;
                }
                else
                {
                    radioPor.Checked = true;
                    radioLan.Checked = false;
                }
                // Integer division drops the remainder. A Margins.Left of 254 shows 25, and
                // reading the property back then stores 250.
                ifLeft = value.Margins.Left / 10;
                ifRight = value.Margins.Right / 10;
                ifTop = value.Margins.Top / 10;
                ifBottom = value.Margins.Bottom / 10;
                // Margin boxes receive plain integer text, which the getter can parse back
                // unchanged if the user leaves them alone.
                textBottom.Text = ifBottom.ToString();
                textLeft.Text = ifLeft.ToString();
                textRight.Text = ifRight.ToString();
                textTop.Text = ifTop.ToString(); ;
                // Keeps a reference to the caller's object, so later reads of PageSettings modify
                // and return this same instance rather than a copy.
                fpageSetings = value;

            }

        }



        #endregion

        /// <summary>
        /// Closes the dialog from the close picture, which the form needs because it has no border
        /// or title bar. Dispose runs before Close, and no DialogResult is assigned here.
        /// </summary>
        private void picClose_Click(object sender, System.EventArgs e)
        {
            this.Dispose();
            this.Close();
        }
    }
}
