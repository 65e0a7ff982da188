/*
 * Wraps one 3D track bar in a user control: location, value and range pass straight through to the
 * inner bar, while two reconstruction value objects, a name, a classification and an index are
 * only stored for callers to set and read back. Resizing stretches the bar to the control's width
 * and centres it vertically. The inner bar's Scroll event is re-raised as
 * UserControlTbaValueChanged.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Pacs.ValueObject;

namespace jalmeDor.Pacs.Control.Dicom_Ex.Gui
{
    public partial class clsUcl_3DTrackBarEx : UserControl
    {
        public clsUcl_3DTrackBarEx()
        {
            InitializeComponent();
        }

        #region 公开属性
        [Description("滑块坐标"), Category("Layout")]
        public System.Drawing.Point TrackBarLocation
        {
            get { return this.m_tbaMain.Location; }
            set { this.m_tbaMain.Location = value; }
        }

        [Description("滑块当前值"), Category("Behavior")]
        public int TrackBarValue
        {
            set { this.m_tbaMain.Value = value; }
            get { return this.m_tbaMain.Value; }
        }

        [Description("滑块刻度最大值"), Category("Behavior")]
        public int TrackBarMaxNum
        {
            set { this.m_tbaMain.Maximum = value; }
            get { return this.m_tbaMain.Maximum; }
        }

        [Description("滑块刻度最小值"), Category("Behavior")]
        public int TrackBarMinNum
        {
            set { this.m_tbaMain.Minimum = value; }
            get { return this.m_tbaMain.Minimum; }
        }

        [Browsable(false)]
        public cls3DReconstructionVO CurrentVO
        {
            get { return m_objCurrentVO; }
            set { m_objCurrentVO = value; }
        }

        [Browsable(false)]
        public cls3DReconstructionVO DefaultVO
        {
            get { return m_objDefaultVO; }
            set { m_objDefaultVO = value; }
        }

        [Description("标记名"), Category("Behavior")]
        public string SignName
        {
            get { return m_strSignName; }
            set { m_strSignName = value; }
        }

        [Description("标记分类，1-阀值，2-部位，3-光影"), Category("Behavior")]
        public int SignClassify
        {
            get { return m_intSignClassify; }
            set { m_intSignClassify = value; }
        }

        [Description("标记索引"), Category("Behavior")]
        public int SignIndex
        {
            get { return m_intSignIndex; }
            set { m_intSignIndex = value; }
        }

        #endregion

        /// <summary>
        /// Both value objects start as fresh instances, so their getters return null only if a
        /// caller assigns null.
        /// </summary>
        private cls3DReconstructionVO m_objCurrentVO = new cls3DReconstructionVO();
        private cls3DReconstructionVO m_objDefaultVO = new cls3DReconstructionVO();
        private string m_strSignName = string.Empty;
        private int m_intSignClassify = 0;
        private int m_intSignIndex = 0;

        #region 字段
        public delegate void TrackBarValueChangedHandle(object sender, EventArgs e);
        public event TrackBarValueChangedHandle UserControlTbaValueChanged;
        #endregion

        private void clsUcl_3DTrackBarEx_Resize(object sender, EventArgs e)
        {
            // The subtraction and division are integer arithmetic, truncating toward zero before
            // the double is assigned, so Math.Floor changes nothing; for a height of 26 and a bar
            // height of 45, -19 / 2 gives -9, the same Y the designer sets.
            double Result = (this.Height - this.m_tbaMain.Height) / 2;
            this.m_tbaMain.Width = this.Width;
            // Only Y is recomputed; X keeps whatever TrackBarLocation or the designer set.
            this.m_tbaMain.Location = new System.Drawing.Point(this.m_tbaMain.Location.X, Convert.ToInt32(Math.Floor(Result).ToString()));
        }

        private void m_tbaMain_ValueChanged(object sender, EventArgs e)
        {
        }

        private void m_tbaMain_Scroll(object sender, EventArgs e)
        {
            // With no subscriber the scroll is ignored; the sender passed on is the inner track
            // bar, not this control.
            if (UserControlTbaValueChanged != null)
            {
                UserControlTbaValueChanged(sender, new EventArgs());
            }
        }
    }
}
