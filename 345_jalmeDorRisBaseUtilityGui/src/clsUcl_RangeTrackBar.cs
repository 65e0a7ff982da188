using System;
using System.Windows;
using System.Windows.Controls;

namespace jalmeDor.Ris.Base.Utility.Gui
{
    /// <summary>
    /// 范围选择条 (WPF, hosted by frmTrackRecord in an ElementHost): two thumbs that pick a lower and
    /// an upper value between Minimum and Maximum; the lower one never passes the upper one.
    /// UserControlRangeTrackBarDragDelta is raised while a thumb moves, UserControlRangeTrackBarValueChanged
    /// when the drag ends (or a value is changed with the keyboard or a click).
    /// </summary>
    public class clsUcl_RangeTrackBar : UserControl
    {
        public delegate void RangeTrackBarHandler();

        public event RangeTrackBarHandler UserControlRangeTrackBarValueChanged;
        public event RangeTrackBarHandler UserControlRangeTrackBarDragDelta;

        private readonly Slider m_sldLower = new Slider();
        private readonly Slider m_sldUpper = new Slider();
        private bool m_blnDragging = false;

        public clsUcl_RangeTrackBar()
        {
            Grid objGrid = new Grid();
            objGrid.RowDefinitions.Add(new RowDefinition());
            objGrid.RowDefinitions.Add(new RowDefinition());
            Grid.SetRow(m_sldLower, 0);
            Grid.SetRow(m_sldUpper, 1);
            objGrid.Children.Add(m_sldLower);
            objGrid.Children.Add(m_sldUpper);
            this.Content = objGrid;

            foreach (Slider sld in new Slider[] { m_sldLower, m_sldUpper })
            {
                sld.IsMoveToPointEnabled = true;
                sld.ValueChanged += m_sld_ValueChanged;
                sld.AddHandler(System.Windows.Controls.Primitives.Thumb.DragStartedEvent, new System.Windows.Controls.Primitives.DragStartedEventHandler((s, e) => m_blnDragging = true));
                sld.AddHandler(System.Windows.Controls.Primitives.Thumb.DragCompletedEvent, new System.Windows.Controls.Primitives.DragCompletedEventHandler((s, e) => { m_blnDragging = false; m_mthRaiseValueChanged(); }));
            }
        }

        public double Minimum
        {
            get { return m_sldLower.Minimum; }
            set { m_sldLower.Minimum = value; m_sldUpper.Minimum = value; }
        }

        public double Maximum
        {
            get { return m_sldUpper.Maximum; }
            set { m_sldLower.Maximum = value; m_sldUpper.Maximum = value; }
        }

        public double LowerValue
        {
            get { return m_sldLower.Value; }
            set { m_sldLower.Value = value; }
        }

        public double UpperValue
        {
            get { return m_sldUpper.Value; }
            set { m_sldUpper.Value = value; }
        }

        private void m_sld_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (m_sldLower.Value > m_sldUpper.Value)
            {
                if (sender == m_sldLower)
                {
                    m_sldLower.Value = m_sldUpper.Value;
                }
                else
                {
                    m_sldUpper.Value = m_sldLower.Value;
                }
                return;
            }
            if (m_blnDragging)
            {
                if (UserControlRangeTrackBarDragDelta != null)
                {
                    UserControlRangeTrackBarDragDelta();
                }
            }
            else
            {
                m_mthRaiseValueChanged();
            }
        }

        private void m_mthRaiseValueChanged()
        {
            if (UserControlRangeTrackBarValueChanged != null)
            {
                UserControlRangeTrackBarValueChanged();
            }
        }
    }
}
