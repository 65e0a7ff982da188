/*
 * Provides a WPF user control for recording the execution of prescription items. Query loads
 * records for the chosen date and the optional trimmed package prescription and card filters into
 * a DataTable bound to Lst_Grid. Save takes rows whose "是否有值" is "0" and "是否选中" is "1", groups
 * them by card number, and sends them to m_objDomain together with cards whose unexecuted rows
 * were all checked. It then re-runs the query. System parameter 7122 decides whether execution
 * times are custom, and parameter 7120 supplies the completion status.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Imaging;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using jalmeDor.Base.Global.Info;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Opd.Base.Gui.定义委托;

namespace jalmeDor.Opd.Appointment.Gui.RenWuControl
{
    /// <summary>
    /// ctlXiangMuLuRu.xaml 的交互逻辑
    /// </summary>
    public partial class ctlXiangMuLuRu : UserControl
    {

        /// <summary>
        /// 名    称：关闭窗体
        /// 描    述：窗体中关闭窗口
        /// 参    数：无
        /// 返    回：无
        /// </summary>
        public delegate void mthCloseWindows();
        /// <summary>
        /// Assigned by the host. btnTuiChu_Click invokes it only when it is set, so while it is
        /// null the exit button does nothing.
        /// </summary>
        public mthCloseWindows dleCloseWindows;

        /// <summary>
        /// 是否自定义的保存执行时间
        /// </summary>
        private bool m_blnCustomInsertDateTime
        {
            get
            {
                // The parameter is re-read on every access, with no caching. The result is true
                // only when parameter 7122 parses to exactly 1. A value of 2, a non-numeric value
                // or any exception during lookup gives false.
                bool blnCustom = false;
                try
                {
                    long param = long.Parse(clsGlobalParameterSettingTool.s_strGetSysParameterValue("7122",clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR));
                    if (param == 1)
                        blnCustom = true;
                    else
                        blnCustom = false;
                }
                catch (Exception)
                {
                    blnCustom = false;
                }
                return blnCustom;
            }
        }

        /// <summary>
        /// The single domain object used by both the query and the save for the life of the
        /// control.
        /// </summary>
        private clsDcl_ChaXunTaoCan m_objDomain = new clsDcl_ChaXunTaoCan();

        /// <summary>
        /// 构造函数
        /// </summary>
        public ctlXiangMuLuRu()
        {
            // This has to run before the image and date setup, because it creates the named
            // elements imgChaXun, dtpTime and Lst_Grid.
            InitializeComponent();
            m_mthInitImage();
            // Defaulting to today lets a query run without the user picking a date.
            dtpTime.SelectedDate = DateTime.Now;
            // The flag is evaluated once here. A later change to parameter 7122 only reaches the
            // grid's column mode when a new control is built.
            Lst_Grid.m_blnLastColumnToDateTime = m_blnCustomInsertDateTime;
        }

        /// <summary>
        /// 初始化按钮图片
        /// </summary>
        private void m_mthInitImage()
        {
            #region 查询图片
            // Each block renders a resource bitmap into its own MemoryStream as PNG and uses that
            // stream as the source of a BitmapImage for one button icon.
            MemoryStream ms1 = new MemoryStream();
            byte[] bt1 = null;
            Opd.Appointment.Gui.Properties.Resources.检索.Save(ms1, ImageFormat.Png);
            bt1 = ms1.GetBuffer();
            BitmapImage _image = new BitmapImage();
            _image.BeginInit();
            _image.CacheOption = BitmapCacheOption.Default;
            _image.StreamSource = ms1;
            _image.EndInit();
            imgChaXun.Source = _image;
            #endregion

            #region 录入保存
            MemoryStream ms2 = new MemoryStream();
            byte[] bt2 = null;

            Opd.Appointment.Gui.Properties.Resources.录入保存.Save(ms2, ImageFormat.Png);
            bt2 = ms2.GetBuffer();
            BitmapImage _image2 = new BitmapImage();
            _image2.BeginInit();
            _image2.CacheOption = BitmapCacheOption.Default;
            _image2.StreamSource = ms2;
            _image2.EndInit();
            imgBaoCun.Source = _image2;
            #endregion

            #region 录入关闭
            MemoryStream ms3 = new MemoryStream();
            byte[] bt3 = null;

            Opd.Appointment.Gui.Properties.Resources.录入关闭.Save(ms3, ImageFormat.Png);
            bt3 = ms3.GetBuffer();
            BitmapImage _image3 = new BitmapImage();
            _image3.BeginInit();
            _image3.CacheOption = BitmapCacheOption.Default;
            _image3.StreamSource = ms3;
            _image3.EndInit();
            imgTuiChu.Source = _image3;
            #endregion
        }

        /// <summary>
        /// 保存
        /// </summary>
        private void btnBaoCun_Click(object sender, RoutedEventArgs e)
        {
            long lngZhuangTai = 1;//完成状态
            bool blnSaved = true;
            try
            {
                // If parameter 7120 is missing or not numeric, the status falls back to 1.
                lngZhuangTai = long.Parse(clsGlobalParameterSettingTool.s_strGetSysParameterValue("7120",clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR));
            }
            catch (Exception)
            {
                lngZhuangTai = 1;
            }
            if (Lst_Grid.GridData != null && Lst_Grid.GridData.Rows.Count > 0)
            {
                var m_objCardNo = new List<string>(); //录入了的
                // This runs before the rows are read, so the "实际执行时间" values copied below include
                // the grid's updated times.
                if (m_blnCustomInsertDateTime) //如果自定义时间，则更新下时间
                    Lst_Grid.m_mthUpdateExcuteTime();
                // Collects distinct card numbers in first-seen order, counting only rows that are
                // unexecuted and checked. For example, rows A, A, B, A that all qualify give [A,
                // B].
                for (int i = 0; i < Lst_Grid.GridData.Rows.Count; i++)
                {
                    if (Lst_Grid.GridData.Rows[i]["是否有值"].ToString() == "0" && Lst_Grid.GridData.Rows[i]["是否选中"].ToString() == "1")
                    {
                        if (m_objCardNo.Count == 0)
                            m_objCardNo.Add(Lst_Grid.GridData.Rows[i]["诊疗卡号"].ToString());
                        else
                        {
                            if (m_objCardNo.IndexOf(Lst_Grid.GridData.Rows[i]["诊疗卡号"].ToString()) < 0)
                            {
                                m_objCardNo.Add(Lst_Grid.GridData.Rows[i]["诊疗卡号"].ToString());
                            }
                        }
                    }
                }
                // When no row qualifies, nothing is sent to the database, but the re-query below
                // still runs.
                if (m_objCardNo.Count >= 1)
                {
                     List<clsXiangMuLuRu_VO> m_objRuRuList = new List<clsXiangMuLuRu_VO>();
                    List<clsXiangMuLuRu_VO> m_objTaoCanList = new List<clsXiangMuLuRu_VO>();
                    DataRow dr= null;
                    bool m_blnAllSaved = true;
                    /*分离出 录入项目 套餐项目*/
                    for (int i = 0; i < m_objCardNo.Count; i++)
                    {
                        // The flag is reset per card and cleared by any unexecuted row of that
                        // card that was left unchecked.
                        m_blnAllSaved = true;
                        clsXiangMuLuRu_VO m_objDoctor=new clsXiangMuLuRu_VO ();
                         
                        // The whole grid is scanned once per card number. Rows that are already
                        // executed still build a VO but are not added to the entry list.
                        for (int j = 0; j < Lst_Grid.GridData.Rows.Count; j++)
                        {
                            dr = Lst_Grid.GridData.Rows[j];
                            if (m_objCardNo[i] == dr["诊疗卡号"].ToString())
                            {
                                // A new VO is created per matching row, so after the loop
                                // m_objDoctor holds the last matching row of this card, whatever
                                // its state. That row is what represents the card in the package
                                // list.
                                m_objDoctor=new clsXiangMuLuRu_VO ();
                                m_objDoctor.strZhengLiaoKa= dr["诊疗卡号"].ToString ();
                                m_objDoctor.strName =dr["姓名"].ToString ();
                                m_objDoctor.strTaoCanChuFangHao = dr["套餐处方号"].ToString ();
                                m_objDoctor.strProjectName = dr["诊疗项目"].ToString ();
                                m_objDoctor.strTime_FenvelioXingJiHua = dr["计划执行时间"].ToString ();
                                m_objDoctor.strIsExecuted = dr["是否有值"].ToString ();//是否已经执行
                                m_objDoctor.strTime_ShiJiFenvelioXing = dr["实际执行时间"].ToString ();
                                m_objDoctor.strMingXiId = dr["处方明细ID"].ToString();
                                m_objDoctor.strSeqId = dr["序列号"].ToString();
                                m_objDoctor.strItemId = dr["项目号"].ToString();
                                // Only unexecuted, checked rows are queued, each with a status
                                // derived from the 7120 value, the planned time, the actual time
                                // and the current time.
                                if (dr["是否有值"].ToString() == "0" && dr["是否选中"].ToString() == "1")//0：未执行，并且 选择了
                                {
                                    m_objDoctor.strCompleteStatus = clsConvertZhuangTai.m_strConvertZhuangTai(lngZhuangTai, m_objDoctor.strTime_FenvelioXingJiHua, m_objDoctor.strTime_ShiJiFenvelioXing,
                                        DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), false);
                                    m_objRuRuList.Add(m_objDoctor);
                                }
                                else if (dr["是否有值"].ToString() == "0" && dr["是否选中"].ToString() == "0")//0:未执行，并且 没有选择
                                    m_blnAllSaved = false;
                            }
                        }
                        // For example, if card A has one executed row and one checked unexecuted
                        // row, A is added when its last row has a package number. If A also has an
                        // unchecked unexecuted row, it is not added.
                        if (m_blnAllSaved && !string.IsNullOrEmpty(m_objDoctor.strTaoCanChuFangHao))//分离开 套餐项目 和 录入项目
                        {
                            m_objTaoCanList.Add(m_objDoctor);
                        }
                    }
                    // Both lists go in one call. Only -1 is treated as failure, and any other
                    // return counts as success.
                    long lngRes = m_objDomain.m_lngUpdateLuRuQingKuang(m_objRuRuList, m_objTaoCanList);
                    if (lngRes == -1)
                    {
                        MessageBox.Show("保存失败，数据库异常！");
                        blnSaved = false;
                    }
                    else
                    {
                        MessageBox.Show("保存成功！");                      
                    }
                    
                }
    
            }
            // Re-querying reloads from the database, which resets every "是否选中" cell to "0".
            // Exceptions thrown by the re-query are caught and shown here.
            try
            {
                if (Lst_Grid.GridData != null && Lst_Grid.GridData.Rows != null && Lst_Grid.GridData.Rows.Count > 0)//重新查询
                    btnChaXun_Click(null, null);
                else
                    MessageBox.Show("没有数据保存！");
            }
            catch (Exception ex)
            {
                MessageBox.Show("保存出错时，发现:" + ex.Message);
            }


        }

        /// <summary>
        /// 退出
        /// </summary>
        private void btnTuiChu_Click(object sender, RoutedEventArgs e)
        {
            if (dleCloseWindows != null)
                dleCloseWindows();
        }

        /// <summary>
        /// 查询
        /// </summary>
        private void btnChaXun_Click(object sender, RoutedEventArgs e)
        {
            // Without a selected date the query stops before calling the domain.
            if (!dtpTime.SelectedDate.HasValue)
            {
                MessageBox.Show("请选择查询时间");
                return;
            }
            var m_objRes = new List<clsXiangMuLuRu_VO>();
            // The return code is ignored, and results come back only through the out list.
            m_objDomain.m_lngGetLuRuQingKuang(dtpTime.SelectedDate.Value,
                                                txtTaoCanChuFang.Text.Trim(), txtZhengLiaoKa.Text.Trim(),out m_objRes );
            if (m_objRes != null && m_objRes.Count >= 1)
            {
                  // Indices 6 to 10 match the columns "是否有值" through "是否选中" added below.
                  // Reordering or renaming those columns has to be mirrored here and in the save
                  // handler.
                  Lst_Grid.HiddenColumn = new List<int>() { 6, 7, 8, 9, 10 };
                Lst_Grid.m_intChangeText = 6;
                Lst_Grid.m_strStartText = "是否有值";
                  Lst_Grid.m_strCheckedValue = "是否选中";
                 
                 // Columns added by name alone are string-typed, so every value, including
                 // DateTime.MinValue, is stored as text.
                 DataTable m_objTable = new DataTable();
                m_objTable.Columns.Add("诊疗卡号");
                m_objTable.Columns.Add("姓名");
                m_objTable.Columns.Add("套餐处方号");
                m_objTable.Columns.Add("诊疗项目");
                m_objTable.Columns.Add("计划执行时间");
                m_objTable.Columns.Add("实际执行时间");
                m_objTable.Columns.Add("是否有值");
                m_objTable.Columns.Add("处方明细ID");
                m_objTable.Columns.Add("序列号");
                m_objTable.Columns.Add("项目号");
                m_objTable.Columns.Add("是否选中");
                for (int i = 0; i < m_objRes.Count; i++)
                {
                    

                    DataRow dr = m_objTable.NewRow();
                    dr["诊疗卡号"] = m_objRes[i].strZhengLiaoKa;
                    dr["姓名"] = m_objRes[i].strName;
                    dr["套餐处方号"] = m_objRes[i].strTaoCanChuFangHao;
                    dr["诊疗项目"] = m_objRes[i].strProjectName;
                    dr["计划执行时间"] = m_objRes[i].strTime_FenvelioXingJiHua;
                    dr["是否有值"] = m_objRes[i].strIsExecuted;
                    // Every row starts unchecked, so the user must tick rows before saving.
                    dr["是否选中"] = "0";
                    // With custom times on, an unexecuted row gets DateTime.MinValue in place of
                    // the returned actual time.
                    if (m_objRes[i].strIsExecuted == "0" && m_blnCustomInsertDateTime)//如果没有值,则不填写 
                    {
                        dr["实际执行时间"] = DateTime.MinValue;
                    }
                    else
                    {
                        dr["实际执行时间"] = m_objRes[i].strTime_ShiJiFenvelioXing;
                    }
                    dr["处方明细ID"] = m_objRes[i].strMingXiId;
                    dr["序列号"] = m_objRes[i].strSeqId;
                    dr["项目号"] = m_objRes[i].strItemId;
                    m_objTable.Rows.Add(dr);
                    m_objTable.AcceptChanges();
                }
                DataView dv = new DataView(m_objTable);
                // The sort compares the text values in ascending order, so "0" rows come before
                // "1" rows, each grouped by card number. ToTable builds a new sorted table that
                // replaces the grid data.
                dv.Sort="是否有值,诊疗卡号 asc";
                m_objTable = dv.ToTable();
                Lst_Grid.GridData=m_objTable ;
            }
            else
            {
                // This is shown when the result list is null or empty. The existing grid data is
                // left as it was.
                MessageBox.Show("没有数据!");
            }
        }


    }
}
