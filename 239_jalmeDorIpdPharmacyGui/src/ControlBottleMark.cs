using System;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Med.ValueObject;

namespace jalmeDor.Ipd.Pharmacy.Gui
{
    /// <summary>
    /// 去掉/恢复一组医嘱的瓶贴 (raised by a bottle mark when its cut flag is toggled)
    /// </summary>
    /// <param name="strRegisterID">住院登记号</param>
    /// <param name="strGroupID">组号</param>
    /// <param name="blnCheckflag">true 去掉</param>
    public delegate void RemoveOrder(string strRegisterID, string strGroupID, bool blnCheckflag);

    /// <summary>
    /// 输液瓶贴: one bottle label. Tag holds the clsBottleMarkVo it shows.
    /// </summary>
    public partial class ControlBottleMark : UserControl
    {
        /// <summary>去掉/恢复本组医嘱</summary>
        public event RemoveOrder evtRemoveOrder;

        public ControlBottleMark()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 设置去掉标志
        /// </summary>
        public void m_mthSetCutFlag(bool p_blnCutFlag)
        {
            lblCutFlag.Visible = p_blnCutFlag;
        }

        /// <summary>
        /// 本瓶贴属于该组时设置去掉标志
        /// </summary>
        public void m_mthSetCutFlag(bool p_blnCutFlag, string p_strGroupid)
        {
            clsBottleMarkVo objVo = Tag as clsBottleMarkVo;
            if (objVo != null && objVo.m_strGroupid == p_strGroupid)
            {
                m_mthSetCutFlag(p_blnCutFlag);
            }
        }

        private void ControlBottleMark_DoubleClick(object sender, EventArgs e)
        {
            clsBottleMarkVo objVo = Tag as clsBottleMarkVo;
            if (objVo != null && evtRemoveOrder != null)
            {
                evtRemoveOrder(objVo.m_strRegisterid, objVo.m_strGroupid, !lblCutFlag.Visible);
            }
        }
    }
}
