using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ValueObject;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Base.Dict.Gui
{
    /// <summary>
    /// 诊疗项目执行科室设置：按院区设置诊疗项目的门诊(Flag=1)或住院(Flag=2)执行科室，
    /// 结果在 LstOrderdicExecDeptVO 中(其他Flag的记录保留不动)，确定后返回 DialogResult.OK
    /// </summary>
    public class frmOrderdicExecDeptSetting : Form
    {
        /// <summary>
        /// 1 门诊执行科室，2 住院执行科室
        /// </summary>
        public int Flag = 1;
        public string OrderdicId = string.Empty;
        public string OrderdicName = string.Empty;
        /// <summary>
        /// 诊疗项目的执行科室(门诊和住院)
        /// </summary>
        public List<clsT_bse_bih_orderdic_execdept_VO> LstOrderdicExecDeptVO;

        private Label m_lblOrderdic;
        private ComboBox m_cboHjalriria;
        private ComboBox m_cboDept;
        private DataGridView m_dgvExecDept;
        private Button m_cmdAdd;
        private Button m_cmdDel;
        private Button m_cmdOK;
        private Button m_cmdCancel;

        public frmOrderdicExecDeptSetting()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            m_lblOrderdic = new Label { Location = new Point(12, 12), Size = new Size(460, 20) };
            Label lblHjalriria = new Label { Text = "院区", Location = new Point(12, 44), Size = new Size(40, 20) };
            m_cboHjalriria = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(56, 40), Size = new Size(150, 22) };
            Label lblDept = new Label { Text = "执行科室", Location = new Point(214, 44), Size = new Size(60, 20) };
            m_cboDept = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(276, 40), Size = new Size(196, 22) };
            m_cmdAdd = new Button { Text = "添加", Location = new Point(12, 72), Size = new Size(75, 26) };
            m_cmdDel = new Button { Text = "删除", Location = new Point(93, 72), Size = new Size(75, 26) };
            m_dgvExecDept = new DataGridView
            {
                Location = new Point(12, 104),
                Size = new Size(460, 220),
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                ReadOnly = true,
                RowHeadersVisible = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill
            };
            m_dgvExecDept.Columns.Add("hjalririaname", "院区");
            m_dgvExecDept.Columns.Add("execdeptname", "执行科室");
            m_cmdOK = new Button { Text = "确定", Location = new Point(316, 332), Size = new Size(75, 26) };
            m_cmdCancel = new Button { Text = "取消", Location = new Point(397, 332), Size = new Size(75, 26), DialogResult = DialogResult.Cancel };
            m_cmdAdd.Click += new EventHandler(m_cmdAdd_Click);
            m_cmdDel.Click += new EventHandler(m_cmdDel_Click);
            m_cmdOK.Click += new EventHandler(m_cmdOK_Click);
            m_cboHjalriria.SelectedIndexChanged += new EventHandler(m_cboHjalriria_SelectedIndexChanged);
            this.Load += new EventHandler(frmOrderdicExecDeptSetting_Load);
            this.Controls.AddRange(new System.Windows.Forms.Control[] { m_lblOrderdic, lblHjalriria, m_cboHjalriria, lblDept, m_cboDept, m_cmdAdd, m_cmdDel, m_dgvExecDept, m_cmdOK, m_cmdCancel });
            this.AcceptButton = m_cmdOK;
            this.CancelButton = m_cmdCancel;
            this.ClientSize = new Size(484, 370);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "诊疗项目执行科室设置";
        }

        private void frmOrderdicExecDeptSetting_Load(object sender, EventArgs e)
        {
            this.Text = Flag == 2 ? "诊疗项目住院执行科室设置" : "诊疗项目门诊执行科室设置";
            m_lblOrderdic.Text = "诊疗项目：" + OrderdicName;
            DataTable dtbHosp = null;
            Inf_clsSvc_Orderdic_Query objSv = null;
            try
            {
                objSv = clsServiceProxyFactory.Create<Inf_clsSvc_Orderdic_Query>();
                objSv.m_lngGetHjalririaList(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtbHosp);
            }
            catch (Exception exp)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsSvc_Orderdic_Query)操作异常，" + exp.Message);
            }
            finally
            {
                objSv = null;
            }
            m_cboHjalriria.DataSource = null;
            if (dtbHosp != null)
            {
                m_cboHjalriria.DisplayMember = "hjalririaname";
                m_cboHjalriria.ValueMember = "hjalririaid";
                m_cboHjalriria.DataSource = dtbHosp;
            }
            m_mthShowList();
        }

        private void m_cboHjalriria_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_cboDept.DataSource = null;
            if (m_cboHjalriria.SelectedValue == null)
            {
                return;
            }
            DataTable dtbDept = null;
            Inf_clsSvc_Orderdic_Query objSv = null;
            try
            {
                objSv = clsServiceProxyFactory.Create<Inf_clsSvc_Orderdic_Query>();
                if (Flag == 2)
                {
                    objSv.m_lngGetZyDept(m_cboHjalriria.SelectedValue.ToString(), out dtbDept);
                }
                else
                {
                    objSv.m_lngGetOpDept(m_cboHjalriria.SelectedValue.ToString(), out dtbDept);
                }
            }
            catch (Exception exp)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsSvc_Orderdic_Query)操作异常，" + exp.Message);
            }
            finally
            {
                objSv = null;
            }
            if (dtbDept != null)
            {
                m_cboDept.DisplayMember = "deptname";
                m_cboDept.ValueMember = "deptid";
                m_cboDept.DataSource = dtbDept;
            }
        }

        /// <summary>
        /// 显示本Flag的执行科室
        /// </summary>
        private void m_mthShowList()
        {
            m_dgvExecDept.Rows.Clear();
            if (LstOrderdicExecDeptVO == null)
            {
                return;
            }
            foreach (clsT_bse_bih_orderdic_execdept_VO objVO in LstOrderdicExecDeptVO)
            {
                if (objVO.m_intFlag == Flag)
                {
                    int intRow = m_dgvExecDept.Rows.Add(objVO.m_strHjalririaName, objVO.m_strExecdeptName);
                    m_dgvExecDept.Rows[intRow].Tag = objVO;
                }
            }
        }

        private void m_cmdAdd_Click(object sender, EventArgs e)
        {
            if (m_cboHjalriria.SelectedValue == null || m_cboDept.SelectedValue == null)
            {
                return;
            }
            if (LstOrderdicExecDeptVO == null)
            {
                LstOrderdicExecDeptVO = new List<clsT_bse_bih_orderdic_execdept_VO>();
            }
            string strHjalririaId = m_cboHjalriria.SelectedValue.ToString();
            //同一院区只设一个执行科室：替换原有的
            LstOrderdicExecDeptVO.RemoveAll(d => d.m_intFlag == Flag && d.m_strHjalririaId == strHjalririaId);
            clsT_bse_bih_orderdic_execdept_VO objVO = new clsT_bse_bih_orderdic_execdept_VO();
            objVO.m_strHjalririaId = strHjalririaId;
            objVO.m_strHjalririaName = m_cboHjalriria.Text;
            objVO.m_strOrderdicId = OrderdicId;
            objVO.m_strOrderdicName = OrderdicName;
            objVO.m_strExecdeptId = m_cboDept.SelectedValue.ToString();
            objVO.m_strExecdeptName = m_cboDept.Text;
            objVO.m_intFlag = Flag;
            LstOrderdicExecDeptVO.Add(objVO);
            m_mthShowList();
        }

        private void m_cmdDel_Click(object sender, EventArgs e)
        {
            if (m_dgvExecDept.CurrentRow == null || LstOrderdicExecDeptVO == null)
            {
                return;
            }
            LstOrderdicExecDeptVO.Remove((clsT_bse_bih_orderdic_execdept_VO)m_dgvExecDept.CurrentRow.Tag);
            m_mthShowList();
        }

        private void m_cmdOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
