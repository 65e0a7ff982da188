using System;
using System.Collections.Generic;
using System.Data;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Emr.EditorToolValueObject;
using jalmeDor.Base.Global.Info;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Mid.CheckValueObject;
using jalmeDor.Mid.LisValueObject;
using static jalmeDor.Emr.EditorTool.PatientDetailView.ValueObject;

namespace jalmeDor.Emr.EditorTool.PatientDetailView
{
    /// <summary>
    /// 时间轴 (临床诊疗的"SJZ"页签, 由 Emr.EditorTool 按类名加载后调用 m_thShow(登记号)):
    /// 一周 (DateTimePicker 为第一天) 的体温/脉搏/呼吸折线 (LineDisplayCanvas), 其下按天列出医嘱、病历、检查、检验;
    /// 显示哪些项目及顺序由"显示设置" (SettingForm) 改 Function / FunctionSort 后调用 setTheOtherInfo 重排。
    /// 生命体征取自 cls_MainDomain.m_lngGetPatientData: 每行一次测量, 列 recorddate_dat (测量时间)、
    /// temperature (体温)、pulse (脉搏)、breath (呼吸), 无值为空; 落在 2/6/10/14/18/22 点中最近的一格。
    /// </summary>
    public class MainWindow : UserControl
    {
        /// <summary>一天的六个时间格 (与 PatientDA.TimeList 相同)</summary>
        private static readonly int[] s_intHours = { 2, 6, 10, 14, 18, 22 };

        /// <summary>病人登记号</summary>
        public string _registerID;
        /// <summary>所显示一周的第一天</summary>
        public DatePicker DateTimePicker;
        /// <summary>生命体征折线图</summary>
        public DisplayControlxaml LineDisplayCanvas;
        /// <summary>显示设置: 显示哪些项目</summary>
        public FunctionSet Function = new FunctionSet();
        /// <summary>显示设置: 项目顺序 (indexMedicaladvice / indexRecord / indexCheck / indexTest 或其他项目名)</summary>
        public List<string> FunctionSort = new List<string> { "indexMedicaladvice", "indexRecord", "indexCheck", "indexTest" };

        private cls_MainDomain m_objDomain = new cls_MainDomain();
        private My_Grid m_grdOtherInfo;
        private List<Label> m_lstDayLabel = new List<Label>();
        private DataInfo m_objTemp;
        private DataInfo m_objHeart;
        private DataInfo m_objBreath;
        /// <summary>按天的医嘱/病历/检查/检验 (日期, 内容)</summary>
        private List<KeyValuePair<DateTime, string>> m_lstOrder = new List<KeyValuePair<DateTime, string>>();
        private List<KeyValuePair<DateTime, string>> m_lstRecord = new List<KeyValuePair<DateTime, string>>();
        private List<KeyValuePair<DateTime, string>> m_lstCheck = new List<KeyValuePair<DateTime, string>>();
        private List<KeyValuePair<DateTime, string>> m_lstTest = new List<KeyValuePair<DateTime, string>>();

        public MainWindow()
        {
            DateTimePicker = new DatePicker { Width = 120, Margin = new Thickness(2), SelectedDate = DateTime.Today.AddDays(-6) };
            DateTimePicker.SelectedDateChanged += (s, e) => m_mthRefresh();
            Button btnLastWeek = new Button { Content = "上一周", Margin = new Thickness(2), Padding = new Thickness(6, 0, 6, 0) };
            btnLastWeek.Click += (s, e) => DateTimePicker.SelectedDate = m_dtmStart.AddDays(-7);
            Button btnNextWeek = new Button { Content = "下一周", Margin = new Thickness(2), Padding = new Thickness(6, 0, 6, 0) };
            btnNextWeek.Click += (s, e) => DateTimePicker.SelectedDate = m_dtmStart.AddDays(7);
            Button btnSetting = new Button { Content = "显示设置", Margin = new Thickness(2), Padding = new Thickness(6, 0, 6, 0) };
            btnSetting.Click += (s, e) => new SettingForm(Function, new List<string>(FunctionSort), this).ShowDialog();
            Button btnAnalyse = new Button { Content = "临床数据分析", Margin = new Thickness(2), Padding = new Thickness(6, 0, 6, 0) };
            btnAnalyse.Click += btnAnalyse_Click;
            StackPanel spnlTool = new StackPanel { Orientation = Orientation.Horizontal };
            spnlTool.Children.Add(DateTimePicker);
            spnlTool.Children.Add(btnLastWeek);
            spnlTool.Children.Add(btnNextWeek);
            spnlTool.Children.Add(btnSetting);
            spnlTool.Children.Add(btnAnalyse);

            Grid grdDays = new Grid();
            for (int i = 0; i < 7; i++)
            {
                grdDays.ColumnDefinitions.Add(new ColumnDefinition());
                Label lblDay = new Label { HorizontalContentAlignment = HorizontalAlignment.Center };
                Grid.SetColumn(lblDay, i);
                grdDays.Children.Add(lblDay);
                m_lstDayLabel.Add(lblDay);
            }

            LineDisplayCanvas = new DisplayControlxaml { Height = 240 };
            m_grdOtherInfo = new My_Grid();

            Grid grdMain = new Grid();
            grdMain.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            grdMain.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            grdMain.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            grdMain.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
            ScrollViewer svwOther = new ScrollViewer { Content = m_grdOtherInfo, HorizontalScrollBarVisibility = ScrollBarVisibility.Auto };
            Grid.SetRow(spnlTool, 0);
            Grid.SetRow(grdDays, 1);
            Grid.SetRow(LineDisplayCanvas, 2);
            Grid.SetRow(svwOther, 3);
            grdMain.Children.Add(spnlTool);
            grdMain.Children.Add(grdDays);
            grdMain.Children.Add(LineDisplayCanvas);
            grdMain.Children.Add(svwOther);
            this.Content = grdMain;
        }

        /// <summary>
        /// 页签打开: 加载病人的资料并显示最近一周
        /// </summary>
        /// <param name="p_strRegisterID">登记号</param>
        public void m_thShow(string p_strRegisterID)
        {
            _registerID = p_strRegisterID;
            m_mthLoadData();
            m_mthRefresh();
        }

        private DateTime m_dtmStart
        {
            get { return DateTimePicker.SelectedDate.HasValue ? DateTimePicker.SelectedDate.Value.Date : DateTime.Today.AddDays(-6); }
        }

        #region 取数
        private void m_mthLoadData()
        {
            string strHjalririaID = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
            m_objTemp = new DataInfo { dataType = DataType.Temp, DataName = "体温", lineColor = Color.FromRgb(160, 105, 190) };
            m_objHeart = new DataInfo { dataType = DataType.Heart, DataName = "脉搏", lineColor = Color.FromRgb(121, 189, 37) };
            m_objBreath = new DataInfo { dataType = DataType.Breath, DataName = "呼吸", lineColor = Color.FromRgb(59, 152, 242) };
            m_lstOrder.Clear();
            m_lstRecord.Clear();
            m_lstCheck.Clear();
            m_lstTest.Clear();
            if (string.IsNullOrEmpty(_registerID))
                return;

            //生命体征
            DataTable dtbSign = null;
            m_objDomain.m_lngGetPatientData(strHjalririaID, _registerID, out dtbSign);
            if (dtbSign != null)
            {
                foreach (DataRow drSign in dtbSign.Rows)
                {
                    DateTime dtmRecord;
                    if (!DateTime.TryParse(Convert.ToString(drSign["recorddate_dat"]), out dtmRecord))
                        continue;
                    m_mthAddSign(m_objTemp, dtmRecord, drSign, "temperature");
                    m_mthAddSign(m_objHeart, dtmRecord, drSign, "pulse");
                    m_mthAddSign(m_objBreath, dtmRecord, drSign, "breath");
                }
            }

            //医嘱
            clsBIHOrder[] objOrderArr = null;
            m_objDomain.m_lngGetPatientOrder(strHjalririaID, _registerID, out objOrderArr, 0);
            if (objOrderArr != null)
            {
                foreach (clsBIHOrder objOrder in objOrderArr)
                {
                    if (objOrder != null && objOrder.m_dtStartDate != DateTime.MinValue)
                        m_lstOrder.Add(new KeyValuePair<DateTime, string>(objOrder.m_dtStartDate.Date, objOrder.m_strName));
                }
            }

            //病历
            DataTable dtbCase = null;
            m_objDomain.m_lngGetMyCaseList(_registerID, string.Empty, string.Empty, out dtbCase);
            if (dtbCase != null && dtbCase.Columns.Contains("casename_vchr") && dtbCase.Columns.Contains("creatdate_dat"))
            {
                foreach (DataRow drCase in dtbCase.Rows)
                {
                    DateTime dtmCreate;
                    if (DateTime.TryParse(Convert.ToString(drCase["creatdate_dat"]), out dtmCreate))
                        m_lstRecord.Add(new KeyValuePair<DateTime, string>(dtmCreate.Date, Convert.ToString(drCase["casename_vchr"])));
                }
            }

            //检查
            clsEMR_CheckInterfaceVO[] objCheckArr = null;
            m_objDomain.m_lngGetCheckContent(_registerID, string.Empty, out objCheckArr);
            if (objCheckArr != null)
            {
                foreach (clsEMR_CheckInterfaceVO objCheck in objCheckArr)
                {
                    if (objCheck != null && objCheck.m_dtmCheckDate != DateTime.MinValue)
                        m_lstCheck.Add(new KeyValuePair<DateTime, string>(objCheck.m_dtmCheckDate.Date, objCheck.m_strCheckName));
                }
            }

            //检验
            clsLisCheckResultMainVO[] objLabArr = null;
            m_objDomain.m_lngGetLabMainInfoByRegisterID(_registerID, out objLabArr);
            if (objLabArr != null)
            {
                foreach (clsLisCheckResultMainVO objLab in objLabArr)
                {
                    if (objLab != null && objLab.m_dtmApplyDate != DateTime.MinValue)
                        m_lstTest.Add(new KeyValuePair<DateTime, string>(objLab.m_dtmApplyDate.Date, objLab.m_strCheckItems));
                }
            }
        }

        /// <summary>
        /// 一次测量值放入所在日期、最近时间格
        /// </summary>
        private static void m_mthAddSign(DataInfo p_objData, DateTime p_dtmRecord, DataRow p_drSign, string p_strColumn)
        {
            if (!p_drSign.Table.Columns.Contains(p_strColumn))
                return;
            double dblValue;
            if (!double.TryParse(Convert.ToString(p_drSign[p_strColumn]), out dblValue))
                return;
            DrawInfo objDraw = p_objData.DrawInfos.Find(d => d.infoDate.Date == p_dtmRecord.Date);
            if (objDraw == null)
            {
                objDraw = new DrawInfo();
                objDraw.infoDate = p_dtmRecord.Date;
                p_objData.DrawInfos.Add(objDraw);
            }
            int intSlot = 0;
            for (int i = 1; i < s_intHours.Length; i++)
            {
                if (Math.Abs(p_dtmRecord.Hour - s_intHours[i]) < Math.Abs(p_dtmRecord.Hour - s_intHours[intSlot]))
                    intSlot = i;
            }
            objDraw.setValue(intSlot, dblValue);
        }
        #endregion

        /// <summary>
        /// 重画折线与按天的项目
        /// </summary>
        private void m_mthRefresh()
        {
            DateTime dtmStart = m_dtmStart;
            for (int i = 0; i < m_lstDayLabel.Count; i++)
                m_lstDayLabel[i].Content = dtmStart.AddDays(i).ToString("yyyy-MM-dd");
            LineDisplayCanvas.StarDate = dtmStart;
            LineDisplayCanvas.AllPaintInfo = new List<DataInfo>();
            if (m_objTemp != null)
            {
                LineDisplayCanvas.AllPaintInfo.Add(m_objTemp);
                LineDisplayCanvas.AllPaintInfo.Add(m_objHeart);
                LineDisplayCanvas.AllPaintInfo.Add(m_objBreath);
            }
            LineDisplayCanvas.Fresh(LineDisplayCanvas.ActualDrawWidth);
            setTheOtherInfo();
        }

        /// <summary>
        /// 按显示设置 (Function, FunctionSort) 重排按天的项目表
        /// </summary>
        public void setTheOtherInfo()
        {
            DateTime dtmStart = m_dtmStart;
            DataTable dtbOther = new DataTable();
            dtbOther.Columns.Add("项目");
            for (int i = 0; i < 7; i++)
                dtbOther.Columns.Add(dtmStart.AddDays(i).ToString("MM-dd"));
            List<TipForCell> lstTips = new List<TipForCell>();
            foreach (string strItem in FunctionSort)
            {
                switch (strItem)
                {
                    case "indexMedicaladvice":
                        if (Function.OnMedicaladvice) m_mthAddRow(dtbOther, lstTips, "医嘱", m_lstOrder, dtmStart);
                        break;
                    case "indexRecord":
                        if (Function.OnRecord) m_mthAddRow(dtbOther, lstTips, "病历", m_lstRecord, dtmStart);
                        break;
                    case "indexCheck":
                        if (Function.OnCheck) m_mthAddRow(dtbOther, lstTips, "检查", m_lstCheck, dtmStart);
                        break;
                    case "indexTest":
                        if (Function.OnTest) m_mthAddRow(dtbOther, lstTips, "检验", m_lstTest, dtmStart);
                        break;
                    default:
                        SetItem objSet = Function.OtherSet.Find(o => o.Name != null && o.Name.Trim() == strItem);
                        if (objSet == null || objSet.On_Off)
                            m_mthAddRow(dtbOther, lstTips, strItem, new List<KeyValuePair<DateTime, string>>(), dtmStart);
                        break;
                }
            }
            m_grdOtherInfo.GridData = dtbOther;
            m_grdOtherInfo.Tips = lstTips;
        }

        /// <summary>
        /// 加一行: 每天一格, 格中为当天的条数, 提示为各条内容
        /// </summary>
        private static void m_mthAddRow(DataTable p_dtbOther, List<TipForCell> p_lstTips, string p_strName, List<KeyValuePair<DateTime, string>> p_lstItems, DateTime p_dtmStart)
        {
            DataRow drNew = p_dtbOther.NewRow();
            drNew[0] = p_strName;
            for (int i = 0; i < 7; i++)
            {
                DateTime dtmDay = p_dtmStart.AddDays(i);
                List<string> lstDay = new List<string>();
                foreach (KeyValuePair<DateTime, string> kvItem in p_lstItems)
                {
                    if (kvItem.Key == dtmDay)
                        lstDay.Add(kvItem.Value);
                }
                drNew[i + 1] = lstDay.Count == 0 ? string.Empty : lstDay.Count.ToString();
                if (lstDay.Count > 0)
                    p_lstTips.Add(new TipForCell { row = p_dtbOther.Rows.Count + 1, column = i + 1, context = lstDay });
            }
            p_dtbOther.Rows.Add(drNew);
        }

        private void btnAnalyse_Click(object sender, RoutedEventArgs e)
        {
            if (string.IsNullOrEmpty(_registerID))
                return;
            Window frmAnalyse = new Window { Title = "临床数据分析", Width = 1000, Height = 700, Content = new PatientDA(this) };
            frmAnalyse.Show();
        }
    }
}
