// 医保智能监管审核结果窗: 列出违规结果 (mReturnData.result), 医生选择处理方式后经 3103 反馈给医保.
// ResultShow: "继续"反馈 dspoWay 1 并 IsSuccess = true, "返回修改"反馈 dspoWay 2;
// ResultShowGB (国标): 选处理方式与理由, 确定后反馈, 调用方按 DialogResult 与 dspoWay 决定是否继续.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Ins.ExamineAndRemind.ValueObject;

namespace jalmeDor.Ins.ExamineAndRemind.Gui
{
    public class ResultShow : Form
    {
        protected readonly YBClassEnum m_enmYBClass;
        protected readonly DataGridView dgvResult = new DataGridView();
        protected readonly Panel pnlBottom = new Panel();
        protected readonly TextBox txtReason = new TextBox();
        protected readonly Button btnContinue = new Button();
        protected readonly Button btnReturn = new Button();
        private ResponseApi3101_Vo m_objReturnData;

        /// <summary>
        /// 是否继续(已反馈"继续")
        /// </summary>
        public bool IsSuccess { get; protected set; }

        /// <summary>
        /// 处理方式: 1 继续, 2 返回修改
        /// </summary>
        public string dspoWay { get; protected set; }

        public ResultShow(YBClassEnum p_enmYBClass)
        {
            m_enmYBClass = p_enmYBClass;
            this.Text = "医保智能监管审核结果";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Size = new Size(900, 480);
            dgvResult.Dock = DockStyle.Fill;
            dgvResult.ReadOnly = true;
            dgvResult.AllowUserToAddRows = false;
            dgvResult.RowHeadersVisible = false;
            dgvResult.Columns.Add("ruleName", "规则名称");
            dgvResult.Columns.Add("volaCont", "违规内容");
            dgvResult.Columns.Add("sevDeg", "严重程度");
            dgvResult.Columns.Add("volaAmt", "违规金额");
            dgvResult.Columns.Add("jrId", "结果ID");
            dgvResult.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            pnlBottom.Dock = DockStyle.Bottom;
            pnlBottom.Height = 40;
            Label lbl = new Label() { Text = "处理理由：", Location = new Point(8, 12), AutoSize = true };
            txtReason.Location = new Point(75, 8);
            txtReason.Width = 520;
            btnContinue.Text = "继续";
            btnContinue.Location = new Point(610, 6);
            btnContinue.Click += btnContinue_Click;
            btnReturn.Text = "返回修改";
            btnReturn.Location = new Point(700, 6);
            btnReturn.Click += btnReturn_Click;
            pnlBottom.Controls.AddRange(new System.Windows.Forms.Control[] { lbl, txtReason, btnContinue, btnReturn });
            this.Controls.Add(dgvResult);
            this.Controls.Add(pnlBottom);
        }

        /// <summary>
        /// 按病人身份(费用类别)ID 定医保类别
        /// </summary>
        public ResultShow(string p_strPayTypeID) : this(App.BuildYBClassEnum(p_strPayTypeID))
        {
        }

        /// <summary>
        /// 审核接口出参
        /// </summary>
        public ResponseApi3101_Vo mReturnData
        {
            get { return m_objReturnData; }
            set
            {
                m_objReturnData = value;
                dgvResult.Rows.Clear();
                if (value != null && value.result != null)
                {
                    foreach (ResponseApi3101_result_Vo item in value.result)
                    {
                        dgvResult.Rows.Add(item.ruleName, item.volaCont, item.sevDeg, item.volaAmt, item.jrId);
                    }
                }
            }
        }

        /// <summary>
        /// 经 3103 把处理方式反馈给医保; 返回是否成功
        /// </summary>
        protected bool m_blnFeedback(string p_strDspoWay)
        {
            RequestApi3103_Vo input = new RequestApi3103_Vo();
            input.data.warnType = "1";
            input.data.warns = new List<Warns>();
            if (m_objReturnData != null && m_objReturnData.result != null)
            {
                foreach (ResponseApi3101_result_Vo item in m_objReturnData.result)
                {
                    input.data.warns.Add(new Warns { warnRsltId = item.jrId, dspoWay = p_strDspoWay, dspoWayRea = txtReason.Text.Trim() });
                }
            }
            YBProjectApiProvider provider = YBProjectApiProvider.Build(m_enmYBClass, input.info);
            ResponseYBApiData<ResponseApi3103_Vo> output = provider.Excute<RequestApi3103_Vo, ResponseApi3103_Vo>(input);
            if (output.infcode != 0)
            {
                UtilHelper.ShowWarn(input.info + "审核结果反馈接口调用出错：" + output.err_msg, "医保智能监管系统提示");
                return false;
            }
            return true;
        }

        protected virtual void btnContinue_Click(object sender, EventArgs e)
        {
            dspoWay = "1";
            IsSuccess = m_blnFeedback(dspoWay);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        protected virtual void btnReturn_Click(object sender, EventArgs e)
        {
            dspoWay = "2";
            m_blnFeedback(dspoWay);
            IsSuccess = false;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }

    /// <summary>
    /// 国标审核结果窗: 关闭(取消)即中止; 确定后调用方读 dspoWay
    /// </summary>
    public class ResultShowGB : ResultShow
    {
        public ResultShowGB(YBClassEnum p_enmYBClass) : base(p_enmYBClass)
        {
            this.Text = "医保智能监管审核结果(国标)";
        }
    }
}
