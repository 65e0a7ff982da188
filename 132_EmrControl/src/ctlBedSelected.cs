/*
 * Wraps a ctlBedSelection grid in a popup under a text box. Focusing the box opens the popup, and
 * data comes in through m_mthBindingSource. When the grid reports a bed, the popup closes, the box
 * shows that bed's code, and the same event args are passed on through evtBedChanged.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Data;
using jalmeDor.Base.Control;
using jalmeDor.Emr.ValueObject;

namespace EmrControl
{
    public class ctlBedSelected : TextBox
    {
        public ctlBedSelected()
        {
            // The selection grid and the popup are built once per text box and then reused. The
            // grid is the popup's only child and is shown directly below this box.
            this.m_ctlBedSelection = new ctlBedSelection();
            this.m_ctlBedSelection.Width = 250;
            this.m_ctlBedSelection.Height = 251;
            this.m_ctlBedSelection.evtBedChanged += new ctlBedSelection.BedSelectedEventHandler(m_ctlBedSelection_evtBedChanged);

            this.m_ctlPop = new Popup();
            this.m_ctlPop.PlacementTarget = this;
            this.m_ctlPop.AllowsTransparency = true;
            this.m_ctlPop.PopupAnimation = PopupAnimation.Fade;
            this.m_ctlPop.Placement = PlacementMode.Bottom;
            this.m_ctlPop.Child = this.m_ctlBedSelection;
        }

        private ctlBedSelection m_ctlBedSelection;
        private Popup m_ctlPop;

        public void m_mthBindingSource(DataTable dtb)
        {
            // A null table is ignored, so the grid keeps whatever it was last given.
            if (dtb != null)
                m_ctlBedSelection.m_mthInitBed(dtb);
        }
        protected override void OnGotFocus(RoutedEventArgs e)
        {
            base.OnGotFocus(e);
            this.m_ctlPop.IsOpen = true;
        }

        protected override void OnLostFocus(RoutedEventArgs e)
        {
            base.OnLostFocus(e);
        }
        /// <summary>
        /// 执行床位选中事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void m_ctlBedSelection_evtBedChanged(object sender, clsBedDataEventArg e)
        {
            // The popup is closed whether or not anyone listens. The received event args, not a
            // copy, are re-raised with this text box as the sender.
            this.m_ctlPop.IsOpen = false;
            this.Text = e.CurrentBed.m_strCODE_CHR;
            if (this.evtBedChanged != null)
            {
                this.evtBedChanged(this, e);
            }
        }
        public delegate void BedSelectedEventHandler(object sender, clsBedDataEventArg e);
        public event BedSelectedEventHandler evtBedChanged;
    }
    /// <summary>
    /// 协定参数
    /// </summary>
    public class clsBedDataEventArg : clsItemDataEventArg
    {
        private clsEmrBed_VO m_objCurrentBed;
        /// <summary>
        /// 构造函数
        /// </summary>
        public clsBedDataEventArg(clsEmrBed_VO p_objCurrentBed)
        {
            this.m_objCurrentBed = p_objCurrentBed;
        }
       public clsEmrBed_VO CurrentBed
        {
            get
            {
                return m_objCurrentBed;
            }
        }
       public override string ToString()
       {
           // The text comes from the wrapped bed's own ToString.
           return m_objCurrentBed.ToString();
       }
    }
    public class clsBedItem
    {
        public string m_strBedCode { get; set; }
        public string m_strName { get; set; }
        public string m_strSex { get; set; }

        public clsEmrBed_VO m_objEmrBed_VO;
    }
}
