using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using AxVBoxLib;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Pacs.Control.Dicom_Ex.Gui
{
    /// <summary>
    /// 三维重建面板: the part of the panel that its other files use and that was missing: the
    /// constructor, the viewer it drives, the tissue table (SignName -> tissue number, the order of
    /// the preset files) and the tissue handlers, which keep each tissue's opacity, gray value and
    /// color in its CurrentVO.
    /// </summary>
    public partial class ctl3DReconstructionBox : UserControl
    {
        #region 常量
        /// <summary>
        /// 第10、11个部位的序号 (also their line in a preset file)
        /// </summary>
        public const int ParamSeq10 = 10;
        public const int ParamSeq11 = 11;

        /// <summary>
        /// 部位标记名, in the order of the preset files' lines 1-11
        /// </summary>
        public const string ParamSeqName1 = "Blood";
        public const string ParamSeqName2 = "Kidney";
        public const string ParamSeqName3 = "Liver_1";
        public const string ParamSeqName4 = "Liver_2";
        public const string ParamSeqName5 = "BloodVessel";
        public const string ParamSeqName6 = "Tissue";
        public const string ParamSeqName7 = "SoftTissue";
        public const string ParamSeqName8 = "Skin";
        public const string ParamSeqName9 = "Clot";
        public const string ParamSeqName10 = "CalCareous";
        public const string ParamSeqName11 = "Bones";
        #endregion

        #region 字段
        /// <summary>
        /// 部位标记名 -> 部位序号 (1-11)
        /// </summary>
        internal Dictionary<string, int> m_dicPosition = new Dictionary<string, int>();

        /// <summary>
        /// false while defaults or a preset are written into the controls
        /// </summary>
        internal bool m_blnIsLoadCompleted = false;

        /// <summary>
        /// 是否显示分割十字线
        /// </summary>
        private bool ShowSegCross = false;

        /// <summary>
        /// 把参数值交给视图 (value, parameter code)
        /// </summary>
        internal Action<int, int> m_objControlInvoke;

        internal clsLogText LogMsg = new clsLogText();
        #endregion

        public ctl3DReconstructionBox()
        {
            InitializeComponent();
            string[] arrName = new string[] { ParamSeqName1, ParamSeqName2, ParamSeqName3, ParamSeqName4, ParamSeqName5, ParamSeqName6,
                ParamSeqName7, ParamSeqName8, ParamSeqName9, ParamSeqName10, ParamSeqName11 };
            for (int i = 0; i < arrName.Length; i++)
            {
                m_dicPosition[arrName[i]] = i + 1;
            }
            m_objControlInvoke = new Action<int, int>(delegate(int intValue, int intType) { this.ViewBox.HScroll(intValue, intType); });
        }

        /// <summary>
        /// 三维视图控件
        /// </summary>
        public AxVBox ViewBox
        {
            get { return this.axViewBox; }
        }

        private void ctl3DReconstructionBox_Load(object sender, EventArgs e)
        {
            m_mthInitDefault();
        }

        #region 部位
        /// <summary>
        /// 部位颜色
        /// </summary>
        private void m_mthSetPositionColor(clsUcl_3DSetItem p_uclItem, int p_intPosition)
        {
            if (!m_blnIsLoadCompleted) return;
            p_uclItem.CurrentVO.m_intIndex = p_intPosition;
            p_uclItem.CurrentVO.m_intPixelR = p_uclItem.PositionColor.R;
            p_uclItem.CurrentVO.m_intPixelG = p_uclItem.PositionColor.G;
            p_uclItem.CurrentVO.m_intPixelB = p_uclItem.PositionColor.B;
            this.ViewBox.Invalidate();
        }

        /// <summary>
        /// 显示部位: takes the tissue's current opacity, gray value and color as its parameters.
        /// </summary>
        private void m_mthShowPosition(clsUcl_3DSetItem p_uclItem, int p_intPosition)
        {
            p_uclItem.CurrentVO.m_strName = p_uclItem.SignName;
            p_uclItem.CurrentVO.m_intClassify = p_uclItem.SignClassify;
            p_uclItem.CurrentVO.m_intIndex = p_intPosition;
            p_uclItem.CurrentVO.m_intOpacity = p_uclItem.CurrentTransparencyValue;
            p_uclItem.CurrentVO.m_intGrayScale = p_uclItem.CurrentGrayValue;
            p_uclItem.CurrentVO.m_intPixelR = p_uclItem.PositionColor.R;
            p_uclItem.CurrentVO.m_intPixelG = p_uclItem.PositionColor.G;
            p_uclItem.CurrentVO.m_intPixelB = p_uclItem.PositionColor.B;
            this.ViewBox.Invalidate();
        }

        /// <summary>
        /// 部位灰度
        /// </summary>
        private void m_mthSetGrayScale(clsUcl_3DSetItem p_uclItem, int p_intPosition)
        {
            if (!m_blnIsLoadCompleted) return;
            p_uclItem.CurrentVO.m_intIndex = p_intPosition;
            p_uclItem.CurrentVO.m_intGrayScale = p_uclItem.CurrentGrayValue;
            this.ViewBox.Invalidate();
        }

        /// <summary>
        /// 部位透明度
        /// </summary>
        private void m_mthSetPositionOpacityValue(clsUcl_3DSetItem p_uclItem, int p_intPosition)
        {
            if (!m_blnIsLoadCompleted) return;
            p_uclItem.CurrentVO.m_intIndex = p_intPosition;
            p_uclItem.CurrentVO.m_intOpacity = p_uclItem.CurrentTransparencyValue;
            this.ViewBox.Invalidate();
        }

        /// <summary>
        /// 参数置0: every tissue's opacity and gray value back to 0.
        /// </summary>
        private void m_mthReturnToZero()
        {
            m_blnIsLoadCompleted = false;
            try
            {
                foreach (clsUcl_3DSetItem uclItem in new clsUcl_3DSetItem[] { m_uclBlood, m_uclKidney, m_uclLiver_1, m_uclLiver_2, m_uclBloodVessel,
                    m_uclTissue, m_uclSoftTissue, m_uclSkin, m_uclClot, m_uclCalCareous, m_uclBones })
                {
                    uclItem.CurrentTransparencyValue = 0;
                    uclItem.CurrentGrayValue = 0;
                    uclItem.CurrentVO.m_intOpacity = 0;
                    uclItem.CurrentVO.m_intGrayScale = 0;
                }
            }
            catch (Exception ex)
            {
                this.LogMsg.LogError("[ReturnToZero]" + ex.Message);
            }
            finally
            {
                m_blnIsLoadCompleted = true;
            }
        }
        #endregion

        #region 数值框回车
        /// <summary>
        /// 回车确认数值框输入: reading Value commits the typed text, which raises ValueChanged.
        /// </summary>
        private void NudKeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && sender is NumericUpDown)
            {
                decimal decValue = ((NumericUpDown)sender).Value;
            }
        }

        private void UserControlNudKeyUp(object sender, KeyEventArgs e)
        {
            NudKeyUp(sender, e);
        }
        #endregion
    }
}
