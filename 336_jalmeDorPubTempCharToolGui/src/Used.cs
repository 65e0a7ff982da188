/*
 * Declares the controls and grid layout state of a partial Windows Forms window, along with a
 * generic deep-copy helper and the form's disposal override. DeepClone copies an object graph by
 * writing it through BinaryFormatter into memory and reading a new graph back. Dispose releases
 * the components container before passing control to the base Form.
 */
using jalmeDor.Base.Control;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ValueObject;
using jalmeDor.Pub.TempCharTool.Gui.CustomCtl;
using jalmeDor.Pub.TempCharTool.ValueObject;
using jalmeDor.Pub.Utility;
using SourceGrid;
using SourceGrid.Cells;
using SourceGrid.Cells.Editors;
using SourceGrid.Cells.Views;
using SourceGrid.Cells.Virtual;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;

namespace jalmeDor.Pub.TempCharTool.Gui
{
    public partial class Used : Form
    {
        private Timer timer1;
        private ctlCustomButton ctlCustomButton1;
        private ctlCustomButton btnAddHisData;
        private ComboBox cmbInsetPosition;
        private Label label_Position;
        private Label label4;
        private ctlCustomPanel ctl_pnlMain;
        private ctlPanelForPatientRecord ctl_pnlForPatientRecord;
        public TestGrid MainGrid;
        private Label label2;
        private Label label1;
        public ConfigGrid configGrid;
        public ctlCustomDateTimePick ctlCustomDateTimePick;
        private Label lblSex;
        private Label lblInpatientID;
        private Label lblPatientAge;
        private Label lblPatientName;
        private ctlUpDownButtun ctlUpDownButtun1;
        private ctlImageButton m_btnRefresh;
        private Label lblBedNum;
        private Label lblDept;
        private Label lblSearcher;
        private TextBox textBox1;
        private ListView lvPatient;
        private ColumnHeader columnPatientName;
        private ColumnHeader columnSex;
        private ColumnHeader columnPatientAge;
        private ComboBox ctlCboPatient;
        private ComboBox ctlCboSelectArea;
        private ctlImageButton m_btnSave;
        private ctlImageButton m_btnPrint;
        /// <summary>
        /// The layout lists below are held as plain generic lists of nested value types of
        /// clsTempCharData; nothing in this part of the class fills or reads them.
        /// </summary>
        private List<clsTempCharData.GridInfo> m_MainGridInfo;
        /// <summary>
        /// A jagged array three levels deep, so each level can have its own length; an index such
        /// as CellsCollection[i][j][k] needs all three levels allocated first, or it throws.
        /// </summary>
        private DrawCell[][][] CellsCollection;
        private List<List<clsTempCharData.CellInfo>> m_AllCelll;
        private List<clsTempCharData.OneBCell> m_BigCellConfig;
        private List<clsTempCharData.ScaleX> m_scaleX;
        private List<clsTempCharData.ScaleYS> m_scaleYS;
        private List<clsTempCharData.SpecialInfo> m_specialGridInfo;
        private Label lblInport;
        private ColumnHeader bedno;
        private DateTime setTime;
        private string patientRegisterID;
        private ctlImageButton btnSearchByName;
        private ctlCustomButton btnChoose;
        private ctlCustomPanel ctlSettingPanel;
        public Label lblFontSize;
        public Label lblFont;
        public ComboBox cboSelectFontSize;
        public ComboBox cboSelectFont;
        private RadioButton m_rdbBottom;
        private RadioButton m_rdbMiddle;
        private RadioButton m_rdbTop;
        public ToolStrip toolStrip1;
        public ToolStripButton toolStripButtonBold;
        public ToolStripButton toolStripButtonItalic;
        public ToolStripButton toolStripButtonUnderline;
        public ToolStripButton toolStripButtonSuperScript;
        public ToolStripButton toolStripButtonNormalScript;
        public ToolStripButton toolStripButtonSubScript;
        public ToolStripButton toolStripButtonLeft;
        public ToolStripButton toolStripButtonCenter;
        public ToolStripButton toolStripButtonRight;
        public ToolStripSplitButton toolStripSplitButtonForegroundColor;
        public System.Windows.Forms.CheckBox ckbOnlyDisplayData;
        public ctlTabControls ctlTabControls1;
        private MyPanel tabPage1;
        private ctlCustomButton btnAddThing;
        private ComboBox cboInsetType;
        private Label label6;
        private TextBox txtMinitus;
        private Label label5;
        private TextBox txtHour;
        private ctlCustomButton btnDelThing;
        private ComboBox cboThingsLst;
        private Panel panel1;
        private Label label3;
        private ColumnHeader columnInpatientID;
        private ctlCustomButton btn_NextDay;
        private ctlCustomButton btn_lastDays;
        private Label lblExport;
        private DataTable areaList;
        private Timer timer;
        /// <summary>
        /// Starts as an empty string rather than null, so string comparisons on it do not need a
        /// null check before it is first assigned.
        /// </summary>
        public string _regesterid = "";
        private string p_FormID;
        private string p_FormName;
        private string p_Regesterid;
        /// <summary>
        /// Default text and fill colours, black on white, used until something assigns other
        /// values; they are public, so other classes can read or change them.
        /// </summary>
        public Color foregroundColor = Color.Black;
        public Color backgroundColor = Color.White;



        #region   深度克隆


        /// <summary>
        /// Produces an independent copy by serializing t and deserializing the bytes, so the copy
        /// shares no references with the original. Every type reachable from t must be marked
        /// serializable, or Serialize throws a SerializationException.
        /// </summary>
        public T DeepClone<T>(T t) where T : class
        {
            object o = null;
            BinaryFormatter bf = new BinaryFormatter();
            MemoryStream stream;
            // The first stream is closed when this block ends. MemoryStream.ToArray still returns
            // its contents after closing, which is why the bytes can be read on the next step.
            using (stream = new MemoryStream())
            {
                bf.Serialize(stream, t);
            }

            // A second stream is built over a copy of the serialized bytes, so deserialization
            // starts reading at position zero.
            using (MemoryStream cloneStream = new MemoryStream(stream.ToArray()))
            {
                BinaryFormatter bfs = new BinaryFormatter();
                o = bfs.Deserialize(cloneStream);
            }

            // The cast cannot fail for a correct round trip, because deserialization rebuilds an
            // object of the same runtime type that was serialized.
            return (T)o;
        }

        #endregion




        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose, where disposing is
            // true, and only if the container was ever created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base Form is disposed last, after this class has released its own resources.
            base.Dispose(disposing);
        }
    }
}
