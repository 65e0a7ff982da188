/*
 * Keeps a horizontal, non-wrapping row of UCSelectButtonEx buttons inside flowGroupButton, each
 * carrying a caller-supplied object in Tag and a label in Text. AddItem builds each button and
 * hooks its onItemSelected callback, which in single-select mode clears every button and then
 * reselects the one that fired. Callers read the selection back as lists of tags or texts, and
 * select or remove buttons by matching Tag with Equals. ReSize runs after each add and on every
 * panel size change, keeping the row vertically centred through the panel's top padding.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;


namespace jalmeDor.Base.Control
{
    public partial class UCSelectButtonGroupEx : UserControl
    {
        public UCSelectButtonGroupEx()
        {
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            InitializeComponent();
        }

        /// <summary>
        /// Backing field for MutipleSelect; false means one selected button at a time.
        /// </summary>
        bool _mutipleSelect = false;

        [Description("是否多选")]
        [DefaultValue(typeof(bool), "false")]
        [Category("自定义")]
        public bool MutipleSelect
        {
            get { return _mutipleSelect; }
            // Invalidate only repaints; existing selections are kept, and the new mode applies the
            // next time a button raises onItemSelected.
            set { _mutipleSelect = value; this.Invalidate(); }
        }
        public void AddItem(string text, object source)
        {
            UCSelectButtonEx item = new UCSelectButtonEx();
            item.AutoSize = false;
            item.Text = text;
            item.Tag = source;
            // The handler reads MutipleSelect when it fires, so switching mode also affects
            // buttons added earlier; with only one button nothing is cleared.
            item.onItemSelected += () =>
            {
                if (!MutipleSelect)
                {
                    if (flowGroupButton.Controls.Count > 1)
                    {
                        // The foreach casts every child to UCSelectButtonEx, so the panel must
                        // hold nothing but these buttons.
                        foreach (UCSelectButtonEx i in flowGroupButton.Controls)
                        {
                            i.Selected = false;
                        }
                        item.Selected = true;
                    }
                }
            };
            flowGroupButton.Controls.Add(item);
            // Run after the add so that the first button's height is available for centring.
            ReSize();
        }

        public void RemoveAll()
        {
            // ReSize is not called here, so the top padding stays at its last value until another
            // add or size change.
            flowGroupButton.Controls.Clear();
        }

        /// <summary>
        /// Matches with static Equals, so a null tag matches buttons whose Tag is null.
        /// </summary>
        public void RemoveAt(object tag)
        {
            if (flowGroupButton.Controls.Count > 0)
            {
                for (int i = 0; i < flowGroupButton.Controls.Count; i++)
                {
                    UCSelectButtonEx ctrl = (UCSelectButtonEx)flowGroupButton.Controls[i];
                    if (ctrl == null)
                        return;
                    if (Equals(ctrl.Tag, tag))
                    {
                        flowGroupButton.Controls.Remove(ctrl);
                    }

                }

            }
        }

        /// <summary>
        /// Tags of the selected buttons in panel order; an empty list when nothing is selected.
        /// </summary>
        public List<object> ReturnItem
        {
            get
            {
                List<object> items=new List<object>();
                for (int i = 0;i <flowGroupButton.Controls.Count; i++)
                {
                    UCSelectButtonEx ctrl = (UCSelectButtonEx)flowGroupButton.Controls[i];
                    if(ctrl?.Selected == true)
                    {
                        items.Add(ctrl.Tag);
                    }
                }
                return items;
            }
        }

        /// <summary>
        /// Same walk as ReturnItem, but collects each selected button's Text.
        /// </summary>
        public List<object> ReturnItemText
        {
            get
            {
                List<object> items = new List<object>();
                for (int i = 0; i < flowGroupButton.Controls.Count; i++)
                {
                    UCSelectButtonEx ctrl = (UCSelectButtonEx)flowGroupButton.Controls[i];
                    if (ctrl?.Selected == true)
                    {
                        items.Add(ctrl.Text);
                    }
                }
                return items;
            }
        }

        /// <summary>
        /// Collects Text from every button, selected or not.
        /// </summary>
        public List<object> ItemTags
        {
            get
            {
                List<object> items = new List<object>();
                for (int i = 0; i < flowGroupButton.Controls.Count; i++)
                {
                    UCSelectButtonEx ctrl = (UCSelectButtonEx)flowGroupButton.Controls[i];
                    items.Add(ctrl.Text);
                }
                return items;
            }
        }

        /// <summary>
        /// 选择
        /// </summary>
        /// <param name="obj"></param>
        public void SelectItem(object obj)
        {
            // Only sets Selected on matching buttons; this method itself clears no others.
            for (int i = 0; i < flowGroupButton.Controls.Count; i++)
            {
                UCSelectButtonEx ctrl = (UCSelectButtonEx)flowGroupButton.Controls[i];
                if (ctrl == null)
                    return;
                if (Equals(ctrl.Tag, obj))
                {
                    ctrl.Selected = true;
                }

            }
        }

        private void UCSelectButtonGroupEx_Resize(object sender, EventArgs e)
        {
            
        }

        private void UCSelectButtonGroupEx_Load(object sender, EventArgs e)
        {

        }

        private void flowGroupButton_SizeChanged(object sender, EventArgs e)
        {
            ReSize();
        }

        private void ReSize()
        {
            if (flowGroupButton.Controls.Count > 0)
            {
                // Padding is computed from the first button's height. Example: panel height 118,
                // button height 30 gives (118 - 30) / 2 = 44, using integer division.
                flowGroupButton.Padding = new Padding(0,(flowGroupButton.Height - flowGroupButton.Controls[0].Height)/2,0,0);
                this.Refresh();
            }
        }
    }
}
