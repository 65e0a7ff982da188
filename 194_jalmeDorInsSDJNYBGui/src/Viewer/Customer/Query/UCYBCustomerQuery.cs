// frmYBCustomerManage 左侧各查询/备案功能的面板 (原控件缺失): 每个面板对应一个济南医保交易.
// 面板按交易入参的 p_* 项列出输入框, "执行" 时以 YBProvider 调用该交易, 应答中的明细列表显示在表格里,
// 返回码与提示显示在下方. 医保中心不在本机时显示调用失败.
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using jalmeDor.Ins.SDJNYB.ValueObject;

namespace jalmeDor.Ins.SDJNYB.Gui
{
    public class UCYBCustomerQuery<TReq, TRes> : UserControlBase
        where TReq : IYBApiDataRequest, new()
        where TRes : IYBApiDataResponse, new()
    {
        private readonly TableLayoutPanel m_tlpInput = new TableLayoutPanel();
        private readonly DataGridView m_dgvResult = new DataGridView();
        private readonly Label m_lblResult = new Label();
        private YBProvider m_objProvider;

        public UCYBCustomerQuery()
        {
            m_tlpInput.Dock = DockStyle.Top;
            m_tlpInput.AutoSize = true;
            m_tlpInput.ColumnCount = 6;
            foreach (PropertyInfo prop in m_lstInputs())
            {
                m_tlpInput.Controls.Add(new Label() { Text = prop.Name.Substring(2), AutoSize = true, Anchor = AnchorStyles.Left });
                m_tlpInput.Controls.Add(new TextBox() { Name = prop.Name, Width = 160 });
            }
            Button btnRun = new Button() { Text = "执行", AutoSize = true };
            btnRun.Click += (s, e) => m_mthRun();
            m_tlpInput.Controls.Add(btnRun);
            m_dgvResult.Dock = DockStyle.Fill;
            m_dgvResult.ReadOnly = true;
            m_dgvResult.AllowUserToAddRows = false;
            m_lblResult.Dock = DockStyle.Bottom;
            m_lblResult.Height = 24;
            this.Controls.Add(m_dgvResult);
            this.Controls.Add(m_lblResult);
            this.Controls.Add(m_tlpInput);
        }

        /// <summary>交易入参中可填的项 (p_ 开头的文本属性).</summary>
        private static PropertyInfo[] m_lstInputs()
        {
            return typeof(TReq).GetProperties().Where(p => p.Name.StartsWith("p_") && p.PropertyType == typeof(string) && p.CanWrite).ToArray();
        }

        private void m_mthRun()
        {
            if (m_objProvider == null)
            {
                m_objProvider = YBProvider.Build(ybEnum);
            }
            TReq req = new TReq();
            foreach (PropertyInfo prop in m_lstInputs())
            {
                Control[] ctls = m_tlpInput.Controls.Find(prop.Name, false);
                if (ctls.Length > 0 && ctls[0].Text.Trim() != string.Empty)
                {
                    prop.SetValue(req, ctls[0].Text.Trim(), null);
                }
            }
            string strResult;
            this.Cursor = Cursors.WaitCursor;
            TRes res = m_objProvider.Excute<TReq, TRes>(req, out strResult);
            this.Cursor = Cursors.Default;

            // 有的应答把 resultcode 声明为文本 (隐藏基类的数值): 取最派生的那个.
            PropertyInfo propCode = typeof(TRes).GetProperties().Where(p => p.Name == "resultcode").OrderByDescending(p => p.DeclaringType == typeof(TRes)).First();
            string strCode = Convert.ToString(propCode.GetValue(res, null));
            if (strCode != "0")
            {
                m_dgvResult.DataSource = null;
                m_lblResult.Text = req.infno + " 调用失败：" + strCode + " " + res.resulttext;
                return;
            }
            PropertyInfo propList = typeof(TRes).GetProperties().FirstOrDefault(p => typeof(IList).IsAssignableFrom(p.PropertyType) && p.PropertyType.IsGenericType);
            IEnumerable lst = propList == null ? null : propList.GetValue(res, null) as IEnumerable;
            m_dgvResult.DataSource = lst == null ? null : m_dtbFromList(lst, propList.PropertyType.GetGenericArguments()[0]);
            m_lblResult.Text = req.infno + " 调用成功" + (string.IsNullOrEmpty(res.resulttext) ? string.Empty : "：" + res.resulttext);
        }

        private static DataTable m_dtbFromList(IEnumerable p_lstItems, Type p_typItem)
        {
            DataTable dt = new DataTable();
            PropertyInfo[] props = p_typItem.GetProperties();
            foreach (PropertyInfo prop in props)
            {
                dt.Columns.Add(prop.Name);
            }
            foreach (object item in p_lstItems)
            {
                DataRow dr = dt.NewRow();
                foreach (PropertyInfo prop in props)
                {
                    object objValue = prop.GetValue(item, null);
                    dr[prop.Name] = objValue == null ? (object)DBNull.Value : objValue.ToString();
                }
                dt.Rows.Add(dr);
            }
            return dt;
        }
    }

    /// <summary>查询医院医师信息</summary>
    public class UCYBCustomerYS : UCYBCustomerQuery<query_ys_vo, query_ys_res> { }
    /// <summary>查询在院病人信息</summary>
    public class UCYBCustomerBR : UCYBCustomerQuery<query_zybrxx_vo, query_zybrxx_res> { }
    /// <summary>查询在院病人费用明细</summary>
    public class UCYBCustomerBRFY : UCYBCustomerQuery<query_zybrfy_vo, query_zybrfy_res> { }
    /// <summary>查询医院医保科室信息</summary>
    public class UCYBCustomerKS : UCYBCustomerQuery<query_hosp_dept_vo, query_hosp_dept_res> { }
    /// <summary>查询病人费用明细</summary>
    public class UCYBCustomerBRFYMX : UCYBCustomerQuery<query_brfy_vo, query_brfy_res> { }
    /// <summary>查询参保人就医信息</summary>
    public class UCYBCustomerCBRJY : UCYBCustomerQuery<query_cbrjyxx_vo, query_cbrjyxx_res> { }
    /// <summary>查询医疗政策标识</summary>
    public class UCYBCustomeYLZCBS : UCYBCustomerQuery<query_ylzcbs_vo, query_ylzcbs_res> { }
    /// <summary>门诊对账查询</summary>
    public class UCYBCustomerMZDZ : UCYBCustomerQuery<query_mzdz_vo, query_mzdz_res> { }
    /// <summary>查询结算信息</summary>
    public class UCYBCustomerJS : UCYBCustomerQuery<query_jsxx_vo, query_jsxx_res> { }
    /// <summary>医师备案</summary>
    public class UCYBCustomerM403 : UCYBCustomerQuery<add_ys_vo, add_ys_res> { }
    /// <summary>操作员备案</summary>
    public class UCYBCustomerM407 : UCYBCustomerQuery<add_czy_vo, add_czy_res> { }
    /// <summary>病案首页上传</summary>
    public class UCYBCustomer4401 : UCYBCustomerQuery<save_case_vo, save_case_res> { }
    /// <summary>数据字典下载 (按代码编号查询医保代码表)</summary>
    public class DownLoadYBdic : UCYBCustomerQuery<query_si_code_vo, query_si_code_res> { }
    /// <summary>医保目录下载 (按顺序号分批取医保目录)</summary>
    public class DownLoadYBItem : UCYBCustomerQuery<query_ml_by_torvavia_vo, query_ml_by_torvavia_res> { }
}
