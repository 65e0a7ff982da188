/*
 * A TextBox that shows a configurable background while focused and returns to white when focus
 * leaves. It can optionally turn the Enter key into a Tab so focus moves to the next control.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.Opd.Control
{
    public class exTextBox : TextBox
    {
        public exTextBox()
        {
        }

        Color bgColor = Color.White;
        [Browsable(true)]
        public Color SetFocusColor
        {
            get { return bgColor; }
            set { bgColor = value; }
        }
        private bool _SendTab;
        [Browsable(true)]
        public bool SendTabKey
        {
            get { return _SendTab; }
            set { _SendTab = value; }
        }
        protected override void OnGotFocus(EventArgs e)
        {
            BackColor = bgColor; 
             
            base.OnGotFocus(e);
        }
        protected override void OnLeave(EventArgs e)
        {
            // Resets to white rather than to any BackColor set before focus arrived.
            BackColor = Color.White;  
            base.OnLeave(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {

            if (e.KeyCode == Keys.Return)
            {
                if (_SendTab)
                {
                    // SendWait blocks until the Tab is processed. The Return key still reaches
                    // base.OnKeyDown afterwards.
                    SendKeys.SendWait("{Tab}");
                }
            }
            base.OnKeyDown(e);
        }
    }
    

   
}
