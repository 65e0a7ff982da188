/*
 * Shows a patient's lab results as lines of text in a user control, and a click on its image
 * raises an event carrying the registration ID. m_mthShowData clears the text and stores the
 * registration ID in the image's Tag. It then fetches the main result records through the LIS
 * interface object and appends one formatted Run per record. The click handler reads that Tag
 * back, so m_mthShowData must run first for ClickDetail to fire. Mouse enter and leave switch the
 * cursor between hand and arrow.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using jalmeDor.Mid.Check.Gui;
using jalmeDor.Mid.LisValueObject;
using System.Collections.ObjectModel;


namespace WpfControlLib
{
    /// <summary>
    /// ctlInHjalririaLISList.xaml 的交互逻辑
    /// </summary>
    public partial class ctlInHjalririaLISList : UserControl
    {
        /// <summary>
        /// 检验数据接口
        /// </summary>
        private jalmeDor.Mid.Check.Gui.clsLisInterface m_objDomainJY ;

        /// <summary>
        /// 点击获取详细信息代理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="strRegisterID">登记号</param>
        public delegate void ClickDetailHandle(object sender,string strRegisterID);

        /// <summary>
        /// 点击获取详细信息事件
        /// </summary>
        public event ClickDetailHandle ClickDetail;
        
        public ctlInHjalririaLISList()
        {
            InitializeComponent();
            // The data interface is created once per control and reused by every m_mthShowData
            // call.
            m_objDomainJY = new jalmeDor.Mid.Check.Gui.clsLisInterface();
        }

        /// <summary>
        /// 清除数据内容
        /// </summary>
        public void m_mthClearData()
        {
            // Assigning Text replaces the Inlines that m_mthShowListView appends, so repeated
            // shows do not pile up old lines.
            txtBlockDetail.Text = "";
        }

        /// <summary>
        /// 显示检验数据
        /// </summary>
        /// <param name="p_strRegisterID"></param>
        /// <param name="p_strPatientId"></param>
        public void m_mthShowData(string p_strRegisterID, string p_strPatientId)
        {
            m_mthClearData();
            // The Tag keeps the registration ID for the click handler, and it is stored even when
            // no results come back.
            Image1.Tag = p_strRegisterID;
            clsLisCheckResultMainVO[] lstrResultArr = null;
            m_objDomainJY.m_mthGetMainLisCheckResults(p_strRegisterID, p_strPatientId, out lstrResultArr);
            m_mthShowListView(lstrResultArr);        
        }

        /// <summary>
        /// 显示检验信息
        /// </summary>
        /// <param name="p_objResultArr"></param>
        private void m_mthShowListView(clsLisCheckResultMainVO[] p_objResultArr)
        {
            // Null or empty results leave the text block as it was cleared.
            if (p_objResultArr == null || p_objResultArr.Length <= 0)
            { return; }
            clsLisCheckResultMainVO objResultVO = null;
            
            for (int i = 0; i < p_objResultArr.Length; i++)
            {
                
                objResultVO = p_objResultArr[i];
                clsLisItem itemTemp = new clsLisItem();
                itemTemp.m_strCheckContent = objResultVO.m_strCheckItems;
                itemTemp.m_strReportDate = objResultVO.m_dtmApplyDate == null ? "" : objResultVO.m_dtmApplyDate.ToString("yyyy-MM-dd HH:mm:ss");
                // Each record becomes one Run with no line break between records, only the leading
                // spaces in the format string.
                string StrTemp =string.Format("    检验内容：{0} ,    报告时间：{1}",itemTemp.m_strCheckContent,itemTemp.m_strReportDate) ;
                txtBlockDetail.Inlines.Add(new System.Windows.Documents.Run(StrTemp));

          
            }
        }
        /// <summary>
        /// 联查显示检验对象
        /// </summary>
        /// <param name="p_dtbResultArr"></param>
        private void m_mthShowListViewDatatable(System.Data.DataTable p_dtbResultArr)
        {
            if (p_dtbResultArr == null || p_dtbResultArr.Rows.Count <= 0)
            { return; }
            ObservableCollection<clsLisItem> collectItems = new ObservableCollection<clsLisItem>();
            for (int i = 0; i < p_dtbResultArr.Rows.Count; i++)
            {
                System.Data.DataRow drwTemp = p_dtbResultArr.Rows[i];
                clsLisItem itemTemp = new clsLisItem();
                itemTemp.m_strCheckContent = drwTemp["checkitems_vchr"].ToString();
                // A DBNull report date becomes an empty string; otherwise the date is shown to the
                // minute, without seconds.
                itemTemp.m_strReportDate = drwTemp.IsNull("reportdate_dt") ? "" : Convert.ToDateTime(drwTemp["reportdate_dt"]).ToString("yyyy-MM-dd HH:mm");
                collectItems.Add(itemTemp);
            }
        }

        private void Image1_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Without a stored registration ID, a click does nothing.
            if (Image1.Tag == null || Image1.Tag.ToString() == "")
                return;
            // Subscribers get the original sender and the ID stored by m_mthShowData.
            if (ClickDetail != null)
                ClickDetail(sender, Image1.Tag.ToString());

        }

        private void Image1_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // The cursor is set on the whole control, not only the image, and Image1_MouseLeave
            // restores the arrow.
            this.Cursor = System.Windows.Input.Cursors.Hand;
        }

        private void Image1_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            this.Cursor = System.Windows.Input.Cursors.Arrow;
        }


    }
}
