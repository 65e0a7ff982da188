using System;
using System.Data;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pub.Utility;
using WpfControlLib.WpfContronLibSvc;

namespace WpfControlLib
{
    /// <summary>
    /// 病人过敏史列表（病人浏览 AppWindow 的概览格）：与 ctlInHjalririaLISList 同样的布局，点击图标触发 ClickDetail。
    /// </summary>
    public class ctlPatAllergiclist : UserControl
    {
        /// <summary>
        /// 点击获取详细信息代理
        /// </summary>
        public delegate void ClickDetailHandle(object sender, string strRegisterID);

        /// <summary>
        /// 点击获取详细信息事件
        /// </summary>
        public event ClickDetailHandle ClickDetail;

        private Label label2;
        private TextBlock txtBlockDetail;
        private Image Image1;

        public ctlPatAllergiclist()
        {
            Grid grd = new Grid();
            grd.ColumnDefinitions.Add(new ColumnDefinition() { Width = GridLength.Auto });
            grd.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Star) });
            grd.ColumnDefinitions.Add(new ColumnDefinition() { Width = GridLength.Auto });

            label2 = new Label();
            label2.Content = "过敏史：";
            label2.VerticalAlignment = VerticalAlignment.Center;
            Grid.SetColumn(label2, 0);

            txtBlockDetail = new TextBlock();
            txtBlockDetail.TextWrapping = TextWrapping.Wrap;
            txtBlockDetail.VerticalAlignment = VerticalAlignment.Center;
            Grid.SetColumn(txtBlockDetail, 1);

            Image1 = new Image();
            Image1.Width = 16;
            Image1.Height = 16;
            Image1.MouseLeftButtonDown += Image1_MouseLeftButtonDown;
            Image1.MouseEnter += delegate { this.Cursor = System.Windows.Input.Cursors.Hand; };
            Image1.MouseLeave += delegate { this.Cursor = System.Windows.Input.Cursors.Arrow; };
            Grid.SetColumn(Image1, 2);

            grd.Children.Add(label2);
            grd.Children.Add(txtBlockDetail);
            grd.Children.Add(Image1);
            this.Content = grd;
        }

        /// <summary>
        /// 清除数据内容
        /// </summary>
        public void m_mthClearData()
        {
            txtBlockDetail.Text = "";
        }

        /// <summary>
        /// 显示过敏史
        /// </summary>
        /// <param name="p_strRegisterID">登记号</param>
        /// <param name="p_strPatientId">病人ID</param>
        /// <param name="p_strInPatientId">住院号（入院记录按住院号记过敏史）</param>
        public void m_mthShowData(string p_strRegisterID, string p_strPatientId, string p_strInPatientId)
        {
            m_mthClearData();
            Image1.Tag = p_strRegisterID;
            DataTable dtbAllergic = null;
            try
            {
                Inf_clsCaseAllergicSvc objSvc = clsServiceProxyFactory.Create<Inf_clsCaseAllergicSvc>();
                objSvc.m_lngGetCaseAllergic(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strInPatientId, out dtbAllergic);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsCaseAllergicSvc)操作异常，" + ex.Message + "\n" + ex.StackTrace);
            }
            if (dtbAllergic == null || dtbAllergic.Rows.Count <= 0)
                return;
            foreach (DataRow dr in dtbAllergic.Rows)
            {
                string strDesc = dr["allergicdesc_vchr"].ToString().Trim();
                if (strDesc.Length == 0)
                    continue;
                txtBlockDetail.Inlines.Add(new Run(string.Format("    {0}：{1}", dr["allergicmed_vchr"], strDesc)));
            }
        }

        private void Image1_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (Image1.Tag == null || Image1.Tag.ToString() == "")
                return;
            if (ClickDetail != null)
                ClickDetail(sender, Image1.Tag.ToString());
        }
    }
}
