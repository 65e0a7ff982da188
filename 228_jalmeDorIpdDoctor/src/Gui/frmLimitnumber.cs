/*
 * Lets the user pick a quantity from zero up to a given total for one drug, and returns the choice
 * through internal fields. The caller sets mingcheng, danwei and num before showing the form. Load
 * builds the choices from num, the button checks the entry, and FormClosing asks for confirmation
 * and writes the result into sum and num. The flag bol tells FormClosing whether the button
 * accepted the entry; otherwise the close counts as a dismissal and sum becomes "0".
 */
using System;
using System.Windows.Forms;

namespace jalmeDor.Ipd.Doctor.Gui
{
    public partial class frmLimitnumber : Form
    {/// <summary>
        /// 数量
        /// </summary>
        internal  string sum = string.Empty;
        /// <summary>
        /// 单位
        /// </summary>
        internal string danwei = string.Empty;
        /// <summary>
        /// 药品名称
        /// </summary>
        internal string mingcheng = string.Empty;
        /// <summary>
        ///药品总数
        /// </summary>
        internal int num = 0;
        /// <summary>
        /// 判断确定
        /// </summary>
        internal bool bol = false;
        public frmLimitnumber()
        {
            InitializeComponent();  
        }      
        /// <summary>
        /// 确定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttok_Click(object sender, EventArgs e)
        {
            // The text is read rather than the selected item because the control accepts typed
            // text, so entries such as "abc" or "-1" can reach the checks below.
            sum = domainUp.Text.ToString().Trim();
            int count;
             // TryParse also rejects empty text and values outside the int range.
             if (!int.TryParse(sum, out count) || count < 0)
            {
                  MessageBox.Show("必须为有效数字!");
                domainUp.Text = "";
                domainUp.Focus();
            }
            else  if (count > num)
            {

                // The upper bound is the total passed in as num; with num 5, an entry of 6 lands
                // here.
                MessageBox.Show("所选数量不能大于医嘱数量!");
                domainUp.Text = "";
                domainUp.Focus();
            }
            else
            { 
                 // num keeps the ordered total until the choice is accepted in FormClosing.
                 this.DialogResult = DialogResult.OK;
                     bol = true;
                    this.Close();
            }         
            
           
        }   
        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmLimitnumber_Load(object sender, EventArgs e)
        {
            label1.Text = danwei.ToString();
            label2.Text = mingcheng + "总量为:" + num.ToString(); ;
            // Adds num+1 entries from "0" up to num, so num 3 gives "0", "1", "2" and "3"; a
            // negative num adds none.
            for (int i = 0; i <= num; i++)
            {
                domainUp.Items.Add(i.ToString());
            }
           
            // Starts at the full total, so confirming without a change keeps it.
            domainUp.Text = num.ToString();
        }
        /// <summary>
        /// 设置关闭窗体事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmLimitnumber_FormClosing(object sender, FormClosingEventArgs e)
        {
            // bol is true only after the button passed validation; closing from the title bar
            // reaches the else branch instead.
            if (bol == true)
            {
                if (domainUp.Text == "")
                {
                    MessageBox.Show("请填写限制数量!");
                    e.Cancel = true;
                }
                if (domainUp.Text == "0")
                {
                    DialogResult dr = MessageBox.Show("确定将限制数量设为0?", "云HIS", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (dr == DialogResult.Yes)
                    {
                        sum = "0";
                        num = 0;
                    }
                    else
                    {
                        // Clearing bol means a later close without the button is handled as a
                        // dismissal rather than confirmed again.
                        bol = false;
                        e.Cancel = true;
                    }
                    
                }
                else
                {
                    DialogResult dr = MessageBox.Show("是否将限制药物数量设为:" + domainUp.Text.ToString().Trim(), "云HIS", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (dr == DialogResult.Yes)
                    {
                        sum = this.domainUp.Text.ToString().Trim();
                        // From here num holds the accepted quantity instead of the total.
                        int.TryParse(sum, out num);
                    }
                    else
                    {
                        MessageBox.Show("请重新选择数量!");
                        bol = false;
                        e.Cancel = true;
                    }
                } 
            }
           else
            {
                DialogResult dr = MessageBox.Show("关闭此窗口限制数量将默认设为0\n是否关闭?", "云HIS", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dr == DialogResult.No)
                {
                    bol = false;
                    e.Cancel = true;
                }
                 else if (dr == DialogResult.Yes)
                 {
                     // Only sum is reset here; num still holds the total set by the caller.
                     this.sum = "0";
                 }
            }
            

        }
    }
}
