/*
 * Builds a report query form for registration and outpatient charge totals, in which the user sets
 * filters for hospital, collector, doctor, transaction state, pay type, patient and date range,
 * and then runs an asynchronous query through the form's controller. Each filter change is passed
 * to the controller at once through its Tag name, so the controller holds the query conditions
 * until the query runs. Collector, doctor and patient are picked from hosted WPF suggestion boxes.
 * Those boxes filter names by the text itself or by letters built from each character. A simple
 * People model holds the names they list.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Threading.Tasks;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Rpt.Gui;
using jalmeDor.Pub.Utility;
namespace jalmeDor.Opd.Charge.Rpt.Gui
{
    public class frmRegisterChargeCheck : frmDataWindowReportBaseEx
    {
        /// <summary>
        /// Set while an asynchronous query is running and cleared by its continuation on the UI
        /// thread, so btnQuery_Click refuses to start a second query until the first one ends.
        /// </summary>
        private bool isLoading = false;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// 统计控制器
        /// </summary>
        private clsCtl_RegisterChargeCheck Controller
        {
            get
            {
                // Returns null if objController is not a clsCtl_RegisterChargeCheck;
                // CreateController sets it to one.
                return this.objController as clsCtl_RegisterChargeCheck;
            }
        }

        /// <summary>
        /// 从comboBox中获取显示的值
        /// </summary>
        readonly Func<object, string> getComboBoxValue = sender => ((ComboBox)sender).SelectedIndex == 0 ? null : (String)((ComboBox)sender).SelectedItem;

        /// <summary>
        /// 字符串累加
        /// </summary>
        readonly Func<IEnumerable<String>, string> stringCat = source =>
           {
               string result = string.Empty;
               source.ForEach(p => result += p);
               return result;
           };

        /// <summary>
        /// Shows the host that covers the read-only text box and plays the box's show animation; it
        /// is opened by a mouse click on that text box.
        /// </summary>
        readonly Action<System.Windows.Forms.Integration.ElementHost, AutoSuggestBox> openWpfElementHost = (host, box) =>
        {
            host.Visible = true;
            box.ShowAnimation();
        };

        /// <summary>
        /// Writes the picked People name into the text box, which fires TextBox_TextChanged and so
        /// updates the query condition, and then hides the host. SelectedItem must be a People.
        /// </summary>
        readonly Action<System.Windows.Forms.Integration.ElementHost, TextBox, AutoSuggestBoxSelectedEventArgs> closeWpfElementHost = (host, textbox, e) =>
         {
             textbox.Text = ((People)e.SelectedItem).Name;
             host.Visible = false;
         };

        internal readonly AutoSuggestBox m_suggestBox_Patient = new AutoSuggestBox();
        internal readonly AutoSuggestBox m_suggestBox_Doctor = new AutoSuggestBox();
        internal readonly AutoSuggestBox m_suggestBox_Collector = new AutoSuggestBox();

        public frmRegisterChargeCheck()
        {
            {
                this.InitializeComponent();
                //初始化医院控件，默认添加当前医院，设置当前医院为默认选项
                this.m_cmbHjalriria.Items.Add(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR);
                // All three combo boxes start on index 0, so transaction state and pay type begin
                // at "全部".
                this.m_cmbHjalriria.SelectedIndex = this.m_TrabsComboBox.SelectedIndex = this.m_PayTypecomboBox.SelectedIndex = 0;
                // Moves the start date back one month from its initial value, so the default range
                // ends at the end picker's date.
                this.m_dtpStartDateTimePicker.Value = this.m_dtpStartDateTimePicker.Value.AddMonths(-1);
                this.m_WpfElementHost.Child = this.m_suggestBox_Patient;
                this.m_WpfElementHost_Collector.Child = this.m_suggestBox_Collector;
                this.m_WpfElementHost_Doctor.Child = this.m_suggestBox_Doctor;
                // An item matches if its name contains the typed text, or if the letters from
                // GetCharSpellCode for each character, joined in lower or upper case, contain it.
                // For a two-character name whose codes are "Z" and "S", typing "zs" or "ZS"
                // matches.
                Func<Object, string, bool> nameFillter = (item, str) =>
                 {
                     return ((People)item).Name.Contains(str) ||
                     stringCat(((People)item).Name.Select(p => GetCharSpellCode(p.ToString()).ToLower())).Contains(str) ||
                     stringCat(((People)item).Name.Select(p => GetCharSpellCode(p.ToString()))).Contains(str);
                 };

                this.m_suggestBox_Patient.CloseRequested += (s, e) =>
                    {
                        this.m_WpfElementHost.Visible = false;
                    };
                this.m_suggestBox_Doctor.CloseRequested += (s, e) =>
                {
                    this.m_WpfElementHost_Doctor.Visible = false;
                };
                this.m_suggestBox_Collector.CloseRequested += (s, e) =>
                {
                    this.m_WpfElementHost_Collector.Visible = false;
                };
                this.m_suggestBox_Patient.ItemFilter = (item, str) => nameFillter(item, str);
                this.m_suggestBox_Doctor.ItemFilter = (item, str) => nameFillter(item, str);
                this.m_suggestBox_Collector.ItemFilter = (item, str) => nameFillter(item, str);

                this.m_suggestBox_Patient.Selected += (s, e) =>
                {
                    closeWpfElementHost(this.m_WpfElementHost, this.m_PatientTextBox, e);
                };
                this.m_suggestBox_Doctor.Selected += (s, e) =>
                    {
                        closeWpfElementHost(this.m_WpfElementHost_Doctor, this.m_doctorComboBox, e);
                    };
                this.m_suggestBox_Collector.Selected += (s, e) =>
                {
                    closeWpfElementHost(this.m_WpfElementHost_Collector, this.m_collBox1, e);
                };

                this.m_PatientTextBox.MouseClick += (s, e) =>
                {
                    openWpfElementHost(this.m_WpfElementHost, this.m_suggestBox_Patient);
                };

                this.m_collBox1.MouseClick += (s, e) =>
                {
                    openWpfElementHost(this.m_WpfElementHost_Collector, this.m_suggestBox_Collector);
                };

                this.m_doctorComboBox.MouseClick += (s, e) =>
                {
                    openWpfElementHost(this.m_WpfElementHost_Doctor, this.m_suggestBox_Doctor);
                };
            }
        }

        #region 事件
        /// <summary>
        /// 创建controller
        /// </summary>
        public override void CreateController()
        {
            clsCtl_RegisterChargeCheck controller = new clsCtl_RegisterChargeCheck();
            this.objController = controller;

            this.objController.Set_GUI_Apperance(this);
            controller.QureyProgressChanged += (s, e) =>
                {
                    // The progress event may be raised off the UI thread, so the update is
                    // marshalled with Invoke; the bar hides once IsCompleted is true.
                    this.Invoke(new Action(() =>
                    {
                        this.m_progressBar.Visible = !e.IsCompleted;

                        this.m_progressBar.Value = e.Progress;
                    }));
                };
        }

        /// <summary>
        /// 查询按钮事件
        /// </summary>
        private void btnQuery_Click(object sender, EventArgs e)
        {
            // Only one query may run at a time; a click during a query shows a wait message
            // instead.
            if (this.isLoading == false)
            {
                if (this.m_dtpStartDateTimePicker.Value > this.m_dtpEndDateTimePicker.Value)
                {
                    MessageBox.Show("开始时间不能大于结束时间", "iCare提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                this.m_progressBar.Visible = this.isLoading = true;

                // Dates are widened to whole days, so picking the same day for start and end
                // covers that entire day.
                string startDateTime = this.m_dtpStartDateTimePicker.Value.ToString("yyyy-MM-dd 00:00:00");
                string endDateTime = this.m_dtpEndDateTimePicker.Value.ToString("yyyy-MM-dd 23:59:59");

                //异步查询任务
                this.Controller.m_QueryAsync(startDateTime, endDateTime, this.LoginInfo.m_strEmpID)
                    .ContinueWith(r => this.m_progressBar.Visible = this.isLoading = false, TaskScheduler.FromCurrentSynchronizationContext());
                return;
            }

            MessageBox.Show("正在查询，请耐心等待", "iCare提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// 交易状态下拉列表变换
        /// 构建交易类型查询条件
        /// </summary>
        private void m_PayTypecomboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Shared by the transaction and pay type combo boxes; each box's Tag ("Transaction" or
            // "PayType") must name a member of the enum, or Enum.Parse throws.
            this.Controller.m_QureyExpressionBuilder((RegisterChargeCheckQureyExpresionType)Enum.Parse(typeof(RegisterChargeCheckQureyExpresionType), (string)((ComboBox)sender).Tag), this.getComboBoxValue(sender));
        }
        /// <summary>
        ///     文本改变事件
        /// </summary>
        private void TextBox_TextChanged(object sender, EventArgs e)
        {
            // Shared by the collector, doctor and patient text boxes through their Tags
            // "Collector", "Doctor" and "Patient"; the text "全部" clears the condition by passing
            // null.
            this.Controller.m_QureyExpressionBuilder((RegisterChargeCheckQureyExpresionType)Enum.Parse(typeof(RegisterChargeCheckQureyExpresionType), (string)((TextBox)sender).Tag), ((TextBox)sender).Text == "全部" ? null : ((TextBox)sender).Text);
        }

        /// <summary>
        /// 获取汉字首字母
        /// </summary>
        /// <param name="cnChar"></param>
        /// <returns></returns>
        private string GetCharSpellCode(string cnChar)
        {
            long iCnChar;
            // A one-byte result is treated as a letter and returned in upper case; otherwise the
            // first two bytes form a number, first byte times 256 plus the second.
            byte[] ZW = System.Text.Encoding.Default.GetBytes(cnChar);

            //如果是字母，则直接返回
            if (ZW.Length == 1)
            {
                return cnChar.ToUpper();
            }
            else
            {
                // get the array of byte from the single char    
                int i1 = (short)(ZW[0]);
                int i2 = (short)(ZW[1]);
                // The number is looked up in ascending ranges, and each range yields one letter.
                // For example, 45300 falls in 45253 to 45760 and gives "B".
                iCnChar = i1 * 256 + i2;
            }
            // iCnChar match the constant    
            if ((iCnChar >= 45217) && (iCnChar <= 45252))
            {
                return "A";
            }
            else if ((iCnChar >= 45253) && (iCnChar <= 45760))
            {
                return "B";
            }
            else if ((iCnChar >= 45761) && (iCnChar <= 46317))
            {
                return "C";
            }
            else if ((iCnChar >= 46318) && (iCnChar <= 46825))
            {
                return "D";
            }
            else if ((iCnChar >= 46826) && (iCnChar <= 47009))
            {
                return "E";
            }
            else if ((iCnChar >= 47010) && (iCnChar <= 47296))
            {
                return "F";
            }
            else if ((iCnChar >= 47297) && (iCnChar <= 47613))
            {
                return "G";
            }
            else if ((iCnChar >= 47614) && (iCnChar <= 48118))
            {
                return "H";
            }
            else if ((iCnChar >= 48119) && (iCnChar <= 49061))
            {
                return "J";
            }
            else if ((iCnChar >= 49062) && (iCnChar <= 49323))
            {
                return "K";
            }
            else if ((iCnChar >= 49324) && (iCnChar <= 49895))
            {
                return "L";
            }
            else if ((iCnChar >= 49896) && (iCnChar <= 50370))
            {
                return "M";
            }
            else if ((iCnChar >= 50371) && (iCnChar <= 50613))
            {
                return "N";
            }
            else if ((iCnChar >= 50614) && (iCnChar <= 50621))
            {
                return "O";
            }
            else if ((iCnChar >= 50622) && (iCnChar <= 50905))
            {
                return "P";
            }
            else if ((iCnChar >= 50906) && (iCnChar <= 51386))
            {
                return "Q";
            }
            else if ((iCnChar >= 51387) && (iCnChar <= 51445))
            {
                return "R";
            }
            else if ((iCnChar >= 51446) && (iCnChar <= 52217))
            {
                return "S";
            }
            else if ((iCnChar >= 52218) && (iCnChar <= 52697))
            {
                return "T";
            }
            else if ((iCnChar >= 52698) && (iCnChar <= 52979))
            {
                return "W";
            }
            else if ((iCnChar >= 52980) && (iCnChar <= 53688))
            {
                return "X";
            }
            else if ((iCnChar >= 53689) && (iCnChar <= 54480))
            {
                return "Y";
            }
            else if ((iCnChar >= 54481) && (iCnChar <= 55289))
            {
                return "Z";
            }
            // Any number outside every range gives "?".
            return ("?");
        }

        /// <summary>
        /// 清理所用资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only on an explicit dispose, then lets the base form
            // release its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.m_cmbHjalriria = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.m_TrabsComboBox = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.m_PayTypecomboBox = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.m_dtpStartDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.label8 = new System.Windows.Forms.Label();
            this.m_dtpEndDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.m_progressBar = new System.Windows.Forms.ProgressBar();
            this.m_PatientTextBox = new System.Windows.Forms.TextBox();
            this.m_WpfElementHost = new System.Windows.Forms.Integration.ElementHost();
            this.m_WpfElementHost_Doctor = new System.Windows.Forms.Integration.ElementHost();
            this.m_WpfElementHost_Collector = new System.Windows.Forms.Integration.ElementHost();
            this.m_collBox1 = new System.Windows.Forms.TextBox();
            this.m_doctorComboBox = new System.Windows.Forms.TextBox();
            this.pnlQueryBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlQueryBox
            // 
            this.pnlQueryBox.Controls.Add(this.m_WpfElementHost_Collector);
            this.pnlQueryBox.Controls.Add(this.m_WpfElementHost);
            this.pnlQueryBox.Controls.Add(this.m_WpfElementHost_Doctor);
            this.pnlQueryBox.Controls.Add(this.m_doctorComboBox);
            this.pnlQueryBox.Controls.Add(this.m_collBox1);
            this.pnlQueryBox.Controls.Add(this.m_PatientTextBox);
            this.pnlQueryBox.Controls.Add(this.m_progressBar);
            this.pnlQueryBox.Controls.Add(this.m_dtpEndDateTimePicker);
            this.pnlQueryBox.Controls.Add(this.label8);
            this.pnlQueryBox.Controls.Add(this.m_dtpStartDateTimePicker);
            this.pnlQueryBox.Controls.Add(this.label7);
            this.pnlQueryBox.Controls.Add(this.label6);
            this.pnlQueryBox.Controls.Add(this.m_PayTypecomboBox);
            this.pnlQueryBox.Controls.Add(this.label5);
            this.pnlQueryBox.Controls.Add(this.label4);
            this.pnlQueryBox.Controls.Add(this.label3);
            this.pnlQueryBox.Controls.Add(this.m_TrabsComboBox);
            this.pnlQueryBox.Controls.Add(this.label2);
            this.pnlQueryBox.Controls.Add(this.m_cmbHjalriria);
            this.pnlQueryBox.Controls.Add(this.label1);
            this.pnlQueryBox.Size = new System.Drawing.Size(230, 526);
            this.pnlQueryBox.Controls.SetChildIndex(this.label1, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.m_cmbHjalriria, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.label2, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.m_TrabsComboBox, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.label3, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.label4, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.label5, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.m_PayTypecomboBox, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.label6, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.label7, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.m_dtpStartDateTimePicker, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.label8, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.m_dtpEndDateTimePicker, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.m_progressBar, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.m_PatientTextBox, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.m_collBox1, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.m_doctorComboBox, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.btnQuery, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.m_WpfElementHost_Doctor, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.m_WpfElementHost, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.m_WpfElementHost_Collector, 0);
            // 
            // btnQuery
            // 
            this.btnQuery.Location = new System.Drawing.Point(135, 455);
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(37, 20);
            this.label1.TabIndex = 3;
            this.label1.Text = "医院";
            // 
            // m_cmbHjalriria
            // 
            this.m_cmbHjalriria.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cmbHjalriria.FormattingEnabled = true;
            this.m_cmbHjalriria.Location = new System.Drawing.Point(13, 37);
            this.m_cmbHjalriria.Name = "m_cmbHjalriria";
            this.m_cmbHjalriria.Size = new System.Drawing.Size(201, 28);
            this.m_cmbHjalriria.TabIndex = 4;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 72);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(51, 20);
            this.label2.TabIndex = 5;
            this.label2.Text = "收费员";
            // 
            // m_TrabsComboBox
            // 
            this.m_TrabsComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TrabsComboBox.FormattingEnabled = true;
            this.m_TrabsComboBox.Items.AddRange(new object[] {
            "全部",
            "已结账",
            "未结账",
            "退费"});
            this.m_TrabsComboBox.Location = new System.Drawing.Point(13, 199);
            this.m_TrabsComboBox.Name = "m_TrabsComboBox";
            this.m_TrabsComboBox.Size = new System.Drawing.Size(201, 28);
            this.m_TrabsComboBox.TabIndex = 6;
            this.m_TrabsComboBox.Tag = "Transaction";
            this.m_TrabsComboBox.SelectedIndexChanged += new System.EventHandler(this.m_PayTypecomboBox_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(9, 124);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(37, 20);
            this.label3.TabIndex = 7;
            this.label3.Text = "医生";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(9, 176);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 20);
            this.label4.TabIndex = 10;
            this.label4.Text = "交易状态";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(9, 230);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 20);
            this.label5.TabIndex = 11;
            this.label5.Text = "支付方式";
            // 
            // m_PayTypecomboBox
            // 
            this.m_PayTypecomboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_PayTypecomboBox.FormattingEnabled = true;
            this.m_PayTypecomboBox.Items.AddRange(new object[] {
            "全部",
            "现金",
            "银行卡",
            "支付宝",
            "微信支付",
            "医保卡",
            "充值卡"});
            this.m_PayTypecomboBox.Location = new System.Drawing.Point(13, 253);
            this.m_PayTypecomboBox.Name = "m_PayTypecomboBox";
            this.m_PayTypecomboBox.Size = new System.Drawing.Size(201, 28);
            this.m_PayTypecomboBox.TabIndex = 12;
            this.m_PayTypecomboBox.Tag = "PayType";
            this.m_PayTypecomboBox.SelectedIndexChanged += new System.EventHandler(this.m_PayTypecomboBox_SelectedIndexChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(9, 284);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(65, 20);
            this.label6.TabIndex = 13;
            this.label6.Text = "患者姓名";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(9, 336);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(65, 20);
            this.label7.TabIndex = 15;
            this.label7.Text = "开始时间";
            // 
            // m_dtpStartDateTimePicker
            // 
            this.m_dtpStartDateTimePicker.Location = new System.Drawing.Point(13, 360);
            this.m_dtpStartDateTimePicker.Name = "m_dtpStartDateTimePicker";
            this.m_dtpStartDateTimePicker.Size = new System.Drawing.Size(200, 26);
            this.m_dtpStartDateTimePicker.TabIndex = 16;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(9, 389);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(65, 20);
            this.label8.TabIndex = 17;
            this.label8.Text = "结束时间";
            // 
            // m_dtpEndDateTimePicker
            // 
            this.m_dtpEndDateTimePicker.Location = new System.Drawing.Point(13, 412);
            this.m_dtpEndDateTimePicker.Name = "m_dtpEndDateTimePicker";
            this.m_dtpEndDateTimePicker.Size = new System.Drawing.Size(200, 26);
            this.m_dtpEndDateTimePicker.TabIndex = 18;
            // 
            // m_progressBar
            // 
            this.m_progressBar.Location = new System.Drawing.Point(13, 493);
            this.m_progressBar.Name = "m_progressBar";
            this.m_progressBar.Size = new System.Drawing.Size(201, 23);
            this.m_progressBar.TabIndex = 19;
            this.m_progressBar.Visible = false;
            // 
            // m_PatientTextBox
            // 
            this.m_PatientTextBox.Location = new System.Drawing.Point(13, 308);
            this.m_PatientTextBox.Name = "m_PatientTextBox";
            this.m_PatientTextBox.ReadOnly = true;
            this.m_PatientTextBox.Size = new System.Drawing.Size(200, 26);
            this.m_PatientTextBox.TabIndex = 22;
            this.m_PatientTextBox.Tag = "Patient";
            this.m_PatientTextBox.Text = "全部";
            this.m_PatientTextBox.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // m_WpfElementHost
            // 
            this.m_WpfElementHost.BackColor = System.Drawing.Color.White;
            this.m_WpfElementHost.Location = new System.Drawing.Point(13, 289);
            this.m_WpfElementHost.Name = "m_WpfElementHost";
            this.m_WpfElementHost.Size = new System.Drawing.Size(201, 234);
            this.m_WpfElementHost.TabIndex = 23;
            this.m_WpfElementHost.Text = "elementHost1";
            this.m_WpfElementHost.Visible = false;
            this.m_WpfElementHost.Child = null;
            // 
            // m_WpfElementHost_Doctor
            // 
            this.m_WpfElementHost_Doctor.BackColor = System.Drawing.Color.White;
            this.m_WpfElementHost_Doctor.Location = new System.Drawing.Point(13, 128);
            this.m_WpfElementHost_Doctor.Name = "m_WpfElementHost_Doctor";
            this.m_WpfElementHost_Doctor.Size = new System.Drawing.Size(201, 234);
            this.m_WpfElementHost_Doctor.TabIndex = 24;
            this.m_WpfElementHost_Doctor.Text = "elementHost1";
            this.m_WpfElementHost_Doctor.Visible = false;
            this.m_WpfElementHost_Doctor.Child = null;
            // 
            // m_WpfElementHost_Collector
            // 
            this.m_WpfElementHost_Collector.BackColor = System.Drawing.Color.White;
            this.m_WpfElementHost_Collector.Location = new System.Drawing.Point(12, 3);
            this.m_WpfElementHost_Collector.Name = "m_WpfElementHost_Collector";
            this.m_WpfElementHost_Collector.Size = new System.Drawing.Size(201, 234);
            this.m_WpfElementHost_Collector.TabIndex = 25;
            this.m_WpfElementHost_Collector.Text = "elementHost1";
            this.m_WpfElementHost_Collector.Visible = false;
            this.m_WpfElementHost_Collector.Child = null;
            // 
            // m_collBox1
            // 
            this.m_collBox1.Location = new System.Drawing.Point(13, 96);
            this.m_collBox1.Name = "m_collBox1";
            this.m_collBox1.ReadOnly = true;
            this.m_collBox1.Size = new System.Drawing.Size(201, 26);
            this.m_collBox1.TabIndex = 26;
            this.m_collBox1.Tag = "Collector";
            this.m_collBox1.Text = "全部";
            this.m_collBox1.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // m_doctorComboBox
            // 
            this.m_doctorComboBox.Location = new System.Drawing.Point(13, 148);
            this.m_doctorComboBox.Name = "m_doctorComboBox";
            this.m_doctorComboBox.ReadOnly = true;
            this.m_doctorComboBox.Size = new System.Drawing.Size(201, 26);
            this.m_doctorComboBox.TabIndex = 27;
            this.m_doctorComboBox.Tag = "Doctor";
            this.m_doctorComboBox.Text = "全部";
            this.m_doctorComboBox.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // frmRegisterChargeCheck
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1081, 628);
            this.ConditionPanelSize = new System.Drawing.Size(240, 628);
            this.FooterPanelSize = new System.Drawing.Size(841, 0);
            this.Name = "frmRegisterChargeCheck";
            this.Text = "挂号门诊金额统计";
            this.pnlQueryBox.ResumeLayout(false);
            this.pnlQueryBox.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        internal System.Windows.Forms.DateTimePicker m_dtpEndDateTimePicker;
        private System.Windows.Forms.Label label8;
        internal System.Windows.Forms.DateTimePicker m_dtpStartDateTimePicker;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        internal System.Windows.Forms.ComboBox m_PayTypecomboBox;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        internal System.Windows.Forms.ComboBox m_TrabsComboBox;
        private System.Windows.Forms.Label label2;
        internal System.Windows.Forms.ComboBox m_cmbHjalriria;
        private System.Windows.Forms.Label label1;
        private ProgressBar m_progressBar;
        private System.Windows.Forms.Integration.ElementHost m_WpfElementHost;
        /// <summary>
        /// Read-only; it is filled only by picking from the patient suggestion box.
        /// </summary>
        private TextBox m_PatientTextBox;
        private System.Windows.Forms.Integration.ElementHost m_WpfElementHost_Collector;
        private System.Windows.Forms.Integration.ElementHost m_WpfElementHost_Doctor;
        /// <summary>
        /// Read-only; it is filled only from the collector suggestion box.
        /// </summary>
        private TextBox m_collBox1;
        /// <summary>
        /// Read-only; it is filled only from the doctor suggestion box.
        /// </summary>
        private TextBox m_doctorComboBox;
    }

    /// <summary>
    /// 人员存放模型
    /// </summary>
    class People : IEqualityComparer<People>
    {
        /// <summary>
        /// Not used by Equals or GetHashCode.
        /// </summary>
        public String Icon { get; set; }

        public String Name { get; set; }

        /// <summary>
        /// Two People are equal when their names match, so an instance can act as the comparer for
        /// its own type. x and y must not be null.
        /// </summary>
        public bool Equals(People x, People y)
        {
            return x.Name == y.Name;
        }

        public int GetHashCode(People obj)
        {
            // Name must be non-null, or this throws.
            return obj.Name.GetHashCode();
        }
    }

}
