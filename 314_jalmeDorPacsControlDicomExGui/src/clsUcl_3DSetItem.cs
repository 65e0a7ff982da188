using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Pacs.ValueObject;

namespace jalmeDor.Pacs.Control.Dicom_Ex.Gui
{
    /// <summary>
    /// 三维重建部位设置项: one tissue row of the reconstruction panel: a button with the tissue name
    /// (UserControlBtnClick), a color box (clicking it picks PositionColor and raises
    /// UserControlBackColorChange), a transparency slider (UserControlTbaValueChanged) and a gray
    /// value box (UserControlNudValueChanged, UserControlNudKeyUp). The sender of each event is
    /// this control, except UserControlNudKeyUp, whose sender is the inner value box.
    /// </summary>
    public class clsUcl_3DSetItem : UserControl
    {
        private readonly Button m_btnPosition = new Button();
        private readonly Panel m_pnlColor = new Panel();
        private readonly clsUcl_3DTrackBar m_tbaTransparency = new clsUcl_3DTrackBar();
        private readonly clsUcl_3DNumericUpDown m_nudGray = new clsUcl_3DNumericUpDown();

        private cls3DReconstructionVO m_objCurrentVO = new cls3DReconstructionVO();
        private cls3DReconstructionVO m_objDefaultVO = new cls3DReconstructionVO();
        private string m_strSignName = string.Empty;
        private int m_intSignClassify = 0;
        private int m_intSignIndex = 0;

        public delegate void BtnClickHandle(object sender, EventArgs e);
        public delegate void TrackBarValueChangedHandle(object sender, EventArgs e);
        public delegate void NumericUpDownValueChangedHandle(object sender, EventArgs e);
        public delegate void NumericUpDownKeyUpHandle(object sender, KeyEventArgs e);
        public delegate void BackColorChangeHandle(object sender, EventArgs e);

        public event BtnClickHandle UserControlBtnClick;
        public event TrackBarValueChangedHandle UserControlTbaValueChanged;
        public event NumericUpDownValueChangedHandle UserControlNudValueChanged;
        public event NumericUpDownKeyUpHandle UserControlNudKeyUp;
        public event BackColorChangeHandle UserControlBackColorChange;

        public clsUcl_3DSetItem()
        {
            this.m_btnPosition.Dock = DockStyle.Left;
            this.m_btnPosition.Width = 80;
            this.m_btnPosition.FlatStyle = FlatStyle.Flat;
            this.m_btnPosition.ForeColor = Color.White;
            this.m_btnPosition.Click += delegate(object sender, EventArgs e)
            {
                if (UserControlBtnClick != null) UserControlBtnClick(this, e);
            };

            this.m_pnlColor.Dock = DockStyle.Left;
            this.m_pnlColor.Width = 26;
            this.m_pnlColor.BorderStyle = BorderStyle.FixedSingle;
            this.m_pnlColor.Cursor = Cursors.Hand;
            this.m_pnlColor.Click += new EventHandler(m_pnlColor_Click);

            this.m_nudGray.Dock = DockStyle.Right;
            this.m_nudGray.Width = 66;
            this.m_nudGray.ValueChanged += delegate(object sender, EventArgs e)
            {
                if (UserControlNudValueChanged != null) UserControlNudValueChanged(this, e);
            };
            this.m_nudGray.KeyUp += delegate(object sender, KeyEventArgs e)
            {
                if (UserControlNudKeyUp != null) UserControlNudKeyUp(sender, e);
            };

            this.m_tbaTransparency.Dock = DockStyle.Fill;
            this.m_tbaTransparency.TickStyle = TickStyle.None;
            this.m_tbaTransparency.Scroll += delegate(object sender, EventArgs e)
            {
                if (UserControlTbaValueChanged != null) UserControlTbaValueChanged(this, e);
            };

            this.Controls.Add(this.m_tbaTransparency);
            this.Controls.Add(this.m_nudGray);
            this.Controls.Add(this.m_pnlColor);
            this.Controls.Add(this.m_btnPosition);
        }

        #region 公开属性
        [Description("部位名称"), Category("Appearance")]
        public string PositionName
        {
            get { return this.m_btnPosition.Text; }
            set { this.m_btnPosition.Text = value; }
        }

        [Description("部位颜色"), Category("Appearance")]
        public Color PositionColor
        {
            get { return this.m_pnlColor.BackColor; }
            set { this.m_pnlColor.BackColor = value; }
        }

        [Description("部位图片"), Category("Appearance")]
        public Image PositionImage
        {
            get { return this.m_btnPosition.Image; }
            set { this.m_btnPosition.Image = value; }
        }

        [Description("透明度当前值"), Category("Behavior")]
        public int CurrentTransparencyValue
        {
            get { return this.m_tbaTransparency.Value; }
            set { this.m_tbaTransparency.Value = value; }
        }

        [Description("透明度最大值"), Category("Behavior")]
        public int MaxNumTransparency
        {
            get { return this.m_tbaTransparency.Maximum; }
            set { this.m_tbaTransparency.Maximum = value; }
        }

        [Description("透明度最小值"), Category("Behavior")]
        public int MinNumTransparency
        {
            get { return this.m_tbaTransparency.Minimum; }
            set { this.m_tbaTransparency.Minimum = value; }
        }

        [Description("灰度当前值"), Category("Behavior")]
        public int CurrentGrayValue
        {
            get { return Convert.ToInt32(this.m_nudGray.Value); }
            set { this.m_nudGray.Value = value; }
        }

        [Description("灰度最大值"), Category("Behavior")]
        public int MaxNumGary
        {
            get { return Convert.ToInt32(this.m_nudGray.Maximum); }
            set { this.m_nudGray.Maximum = value; }
        }

        [Description("灰度最小值"), Category("Behavior")]
        public int MinNumGary
        {
            get { return Convert.ToInt32(this.m_nudGray.Minimum); }
            set { this.m_nudGray.Minimum = value; }
        }

        /// <summary>
        /// 当前参数 (null, as the designer's missing resource gives, keeps an empty VO).
        /// </summary>
        [Browsable(false)]
        public cls3DReconstructionVO CurrentVO
        {
            get { return m_objCurrentVO; }
            set { m_objCurrentVO = value ?? new cls3DReconstructionVO(); }
        }

        /// <summary>
        /// 默认参数 (null keeps an empty VO).
        /// </summary>
        [Browsable(false)]
        public cls3DReconstructionVO DefaultVO
        {
            get { return m_objDefaultVO; }
            set { m_objDefaultVO = value ?? new cls3DReconstructionVO(); }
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
        /// 选择部位颜色
        /// </summary>
        private void m_pnlColor_Click(object sender, EventArgs e)
        {
            using (ColorDialog dlg = new ColorDialog())
            {
                dlg.Color = this.PositionColor;
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    this.PositionColor = dlg.Color;
                    if (UserControlBackColorChange != null)
                    {
                        UserControlBackColorChange(this, EventArgs.Empty);
                    }
                }
            }
        }
    }
}
