using System.Drawing;

namespace jalmeDor.Opd.Call.Led_3y_New
{
    /// <summary>
    /// Default colour scheme for the small waiting-room screen. Every field is public and can be
    /// replaced after construction.
    /// </summary>
    public class clsSmallScreenType
    {
        /// <summary>
        /// 科室标题字体颜色
        /// </summary>
        public Color m_colDeptFont = Color.White;

        /// <summary>
        /// 医护名称字体颜色
        /// </summary>
        public Color m_colDocFont = Color.White;
        /// <summary>
        /// 上下栏字体颜色
        /// </summary>
        public Color m_colTop_BotFont = Color.White;
        /// <summary>
        /// 上栏背景颜色
        /// </summary>
        public Color m_colTopBG = Color.FromArgb(245, 159, 24);
        /// <summary>
        /// 当前叫号字体颜色
        /// </summary>
        public Color m_colCurrFont = Color.Red;
        /// <summary>
        /// 中间区域背景色
        /// </summary>
        public Color m_cloCenterBG = Color.White;
        /// <summary>
        /// 候诊字体颜色
        /// </summary>
        public Color m_colWaitTextFont = Color.Gray;
        /// <summary>
        /// 候诊号码字体颜色
        /// </summary>
        public Color m_colWaitQueueFont = Color.Black;
        /// <summary>
        /// 下栏背景颜色
        /// </summary>
        public Color m_colBottomBG = Color.White;

    }

}
