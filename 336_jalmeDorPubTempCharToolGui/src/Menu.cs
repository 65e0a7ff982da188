/*
 * Test launcher form that opens the XML and chart design windows, mirrors the custom date picker
 * into a standard picker and a text box, and fills the patient combo box on load.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace jalmeDor.Pub.TempCharTool.Gui
{
    public partial class Menu : Form
    {
        public Menu()
        {
            InitializeComponent();
        }

        /// <summary>
        /// ShowDialog blocks the Menu until the designer closes, while button1's window opens
        /// modelessly.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            frmDesignForm frm = new frmDesignForm();
            frm.ShowDialog();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            Used u = new Used();
            u.Show();
        }

        private void inLst(List<DateTime> lst)
        {
        }

        private void ctlCustomDateTimePick1_Load(object sender, EventArgs e)
        {
            inLst(ctlCustomDateTimePick1.DateLst);
        }

        private void dateTimePicker1_ValueChanged(object sender, EventArgs e)
        {

        }

        private void ctlCustomDateTimePick1_ValueChange(object sender, EventArgs e)
        {
            // Copies the custom picker's value into the standard picker and shows it as a long
            // date string in the current culture.
            dateTimePicker1.Value = ctlCustomDateTimePick1.Value;
            this.textBox1.Text = ctlCustomDateTimePick1.Value.ToLongDateString();
        }

        private void ctlCustomButton1_Click(object sender, EventArgs e)
        {
            SelcectColor color = new SelcectColor();
            color.Show();

        }

        private void ctlCustomButton2_Click(object sender, EventArgs e)
        {
            // Resolves to this namespace's own MessageBox class, so the text appears in the custom
            // styled dialog.
            MessageBox.Show("11111");
        }

        private void Menu_Load(object sender, EventArgs e)
        {
            // Adds twenty items whose values are the strings "1" through "20".
            for (int i = 1; i < 21; i++)
            {
                ctlComboBox.Item item = new ctlComboBox.Item();
                item.Value = i.ToString().Trim();
                this.ctlCboPatient.Items.Add(item);
            }
        }
    }
}
