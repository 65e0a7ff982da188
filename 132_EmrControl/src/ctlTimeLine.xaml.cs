/*
 * Draws one patient's timeline of time-point units, grouped into phases by m_enmTimeUnitType and
 * laid out in a stack panel of ctlTimeLineUnit children. showData rebuilds everything from
 * objTimeLineInfo when the control loads and whenever FinishState changes; it can filter units by
 * finish status. Within each phase, finished units appear in ascending finish time and units with
 * finish time 0 are appended after them. Each phase label is sized at 65 pixels per unit in the
 * group, and m_mthSetLineLength then stretches the last label so the four labels together fill the
 * container width. clsTimeLineDataInfo and clsTimeUnitDataInfo are the plain data carriers the
 * control reads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace EmrControl
{
    /// <summary>
    /// ctlTimeLine.xaml 的交互逻辑
    /// </summary>
    public partial class ctlTimeLine : UserControl
    {
        /// <summary>
        /// 数据源包括数据显示、病人患者等病人信息
        /// </summary>
        clsTimeLineDataInfo objTimeLineInfo = null;

        /// <summary>
        /// 0表示待完成的数据，1表示已完成的数据，-1等显示所有的数据，根据具体的数据判断
        /// </summary>
        int m_intFinishState = -1;

        public ctlTimeLine()
        {
            this.InitializeComponent();
        }
        /// <summary>
        /// 带数据源的构造函数
        /// </summary>
        /// <param name="p_objTimeLineInfo"></param>
        public ctlTimeLine(clsTimeLineDataInfo p_objTimeLineInfo)
        {
            this.InitializeComponent();

            objTimeLineInfo = p_objTimeLineInfo;
        }

        /// <summary>
        /// 0表示未完成的数据，1表示已完成的数据，如果是-1，则表示全部数据
        /// </summary>
        public int FinishState
        {
            get
            {
                return m_intFinishState;
            }
            set
            {
                // Setting the same value again does not redraw. Setting it before the control
                // loads draws once now and again on Loaded, which is harmless because showData
                // clears the panel first.
                if (m_intFinishState != value)
                {
                    m_intFinishState = value;
                    showData();
                }
            }
        }

        /// <summary>
        /// 当前组件的总长度
        /// </summary>
        public double m_dblTimeLineWidth
        {
            get 
            {
                // The same four-label sum m_mthSetLineLength uses, so once stretched it equals the
                // width passed there.
                return lblFirst.Width + lblSecond.Width + lblThird.Width + lblLast.Width;
                    
            }
        }

        /// <summary>
        /// 界面加载完成后，显示数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            showData();
        }

        /// <summary>
        ///  显示数据
        /// </summary>
        private void showData()
        {
            if (objTimeLineInfo != null)
            {
                //清空之前的数据
                spnlTineUnitContanier.Children.Clear();

                lblPatientName.Content = objTimeLineInfo.m_strPatientName;
                List<clsTimeUnitDataInfo> lstTimeUnitContainer = new List<clsTimeUnitDataInfo>();
                ctlTimeLineUnit ctlTimeLineUnit = null;
                double dblTimeLineUnitLength = 0;
                // With no units, no label widths are recomputed, so they keep earlier values
                // before the line length is adjusted.
                if (objTimeLineInfo.m_lstTimeUnitColloction != null && objTimeLineInfo.m_lstTimeUnitColloction.Count > 0)
                {
                    // Sorting by type before grouping makes the groups come out in enum order, so
                    // the panel shows phases in that order.
                    var grpTimeUnitGroupbyType = from m in objTimeLineInfo.m_lstTimeUnitColloction
                                                 orderby m.m_enmTimeUnitType
                                                 group m by m.m_enmTimeUnitType into g
                                                 select g;
                    if (grpTimeUnitGroupbyType != null)
                    {
                        //处理四个时机
                        foreach (var grpProTimePointUnit in grpTimeUnitGroupbyType)
                        {
                            if (grpProTimePointUnit == null)
                                continue;

                            //待完成的数据行需要放在最下面，要清空之前的
                            lstTimeUnitContainer.Clear();

                            //按照完成时间升序排序
                            var oderedGrpProTimePointUnitCollection = grpProTimePointUnit.OrderBy(c => c.m_intFinishedTime);

                            foreach (var objProTimePointUnit in oderedGrpProTimePointUnitCollection)
                            {
                                if (objProTimePointUnit == null)
                                    continue;

                                // Example: FinishState 1 keeps only units whose status is 1;
                                // FinishState -1 keeps all of them.
                                if (m_intFinishState != -1 && objProTimePointUnit.m_strFinishedStatus != m_intFinishState)
                                    continue;

                                //如果完成时间为0则表示没有这个时间点的数据修改日志，等待最后处理。
                                //相当于待完成的任务
                                if (objProTimePointUnit.m_intFinishedTime == 0)
                                    lstTimeUnitContainer.Add(objProTimePointUnit);
                                else
                                {
                                    // Finished units also get m_objTimeUnitDataInfo; the pending
                                    // units built below do not.
                                    ctlTimeLineUnit = new ctlTimeLineUnit
                                    {
                                        m_intFinishedTime = objProTimePointUnit.m_intFinishedTime,
                                        m_intStatus = objProTimePointUnit.m_strFinishedStatus,
                                        m_strTimePointName = objProTimePointUnit.m_strUnitName,
                                        m_intTotalTime = objProTimePointUnit.m_intTotalHandleTime,
                                        m_strTimeUnit = objProTimePointUnit.m_strTimeUnit,
                                        m_objTimeUnitDataInfo = objProTimePointUnit
                                    };
                                    spnlTineUnitContanier.Children.Add(ctlTimeLineUnit);
                                }
                            }

                            //循环处理待完成的任务
                            if (lstTimeUnitContainer.Count > 0)
                            {
                                foreach (var objTimeUnit in lstTimeUnitContainer)
                                {
                                    if (objTimeUnit == null)
                                        continue;

                                    ctlTimeLineUnit = new ctlTimeLineUnit
                                    {
                                        m_intFinishedTime = objTimeUnit.m_intFinishedTime,
                                        m_intStatus = objTimeUnit.m_strFinishedStatus,
                                        m_strTimePointName = objTimeUnit.m_strUnitName,
                                        m_intTotalTime = objTimeUnit.m_intTotalHandleTime,
                                        m_strTimeUnit = objTimeUnit.m_strTimeUnit,

                                    };
                                    spnlTineUnitContanier.Children.Add(ctlTimeLineUnit);
                                }
                            }

                            // Counts every unit in the group, including those the FinishState
                            // filter skipped, so three units give a 195-pixel label even when
                            // fewer are drawn.
                            dblTimeLineUnitLength = grpProTimePointUnit.Count() * 65;
                            // Groups whose type matches none of the four cases still add units to
                            // the panel but size no label.
                            switch (grpProTimePointUnit.Key)
                            {
                                case enmTimeLineType.First:
                                    lblFirst.Width = dblTimeLineUnitLength;
                                    // A group always holds at least one unit, and units were
                                    // dereferenced while grouping, so the first one is non-null
                                    // here.
                                    lblFirst.Content = grpProTimePointUnit.FirstOrDefault().m_strTimeUnitTypeDescpt;
                                    break;
                                case enmTimeLineType.Second:
                                    lblSecond.Width = dblTimeLineUnitLength;
                                    lblSecond.Content = grpProTimePointUnit.FirstOrDefault().m_strTimeUnitTypeDescpt;

                                    break;
                                case enmTimeLineType.Third:
                                    lblThird.Width = dblTimeLineUnitLength;
                                    lblThird.Content = grpProTimePointUnit.FirstOrDefault().m_strTimeUnitTypeDescpt;

                                    break;
                                case enmTimeLineType.Last:
                                    lblLast.Width = dblTimeLineUnitLength;
                                    lblLast.Content = grpProTimePointUnit.FirstOrDefault().m_strTimeUnitTypeDescpt;

                                    break;
                            }

                        }
                    }
                }
                //外部计算后需要外面传，内部无法计算
                m_mthSetLineLength(spnlTotalTimeContainer.ActualWidth);

            }
        }

        /// <summary>
        /// 设置时间轴最大长度
        /// </summary>
        /// <param name="p_dblMaxWidth">时间轴的总长度(像素）</param>
        public void m_mthSetLineLength(double p_dblMaxWidth)
        {
            //计算出当前控件的长度
            double tmpLineLength = lblFirst.Width + lblSecond.Width + lblThird.Width + lblLast.Width;

            //计算出最大的长度差
            if (p_dblMaxWidth > tmpLineLength)
            {
                //调整时间线到最大长度
                lblLast.Width = lblLast.Width + (p_dblMaxWidth - tmpLineLength);
            }
        }
    }

    /// <summary>
    /// 时间需要的横线数据结构
    /// </summary>
    public class clsTimeLineDataInfo
    {
        /// <summary>
        /// Starts with an empty list so showData can group it right away; the setter can still
        /// replace it with null, which showData checks for.
        /// </summary>
        public clsTimeLineDataInfo()
        {
            lstTimeUnitColloction = new List<clsTimeUnitDataInfo>();
        }

        /// <summary>
        /// 具体的一列时间点上的数据，出现次数、影响范围、影响时间
        /// </summary>
        List<clsTimeUnitDataInfo> lstTimeUnitColloction = null;

        /// <summary>
        /// 具体的一列时间点上的数据，出现次数、影响范围、影响时间
        /// </summary>
        public List<clsTimeUnitDataInfo> m_lstTimeUnitColloction
        {
            get { return lstTimeUnitColloction; }
            set { lstTimeUnitColloction = value; }
        }

        /// <summary>
        /// 实时的数据 
        /// </summary>
        public List<clsTimeUnitDataInfo> m_lstTimeUnitDataSource { get; set; }


        /// <summary>
        /// 病人的register_chr
        /// </summary>
        public string m_strRegisterId { get; set; }
        /// <summary>
        /// 病人姓名
        /// </summary>
        public string m_strPatientName { get; set; }

        /// <summary>
        /// 池化时传递的值，例如质控环节等
        /// </summary>
        public string m_strFilterValue { get; set; }

        /// <summary>
        /// 当前时点的病历ID，主要用于病历入口的时间点上，对应病历范围内的时间轴使用
        /// </summary>
        public string m_strCaseId { get; set; }
    }



    /// <summary>
    /// One time point on the timeline. showData groups it by m_enmTimeUnitType and sorts it by
    /// m_intFinishedTime, treating 0 as pending. It compares the integer held in
    /// m_strFinishedStatus with FinishState.
    /// </summary>
    public class clsTimeUnitDataInfo
    {
        /// <summary>
        /// 当前时点的唯一编码
        /// </summary>
        public string m_strUnitId { get; set; }
        /// <summary>
        /// 名称
        /// </summary>
        public string m_strUnitName { get; set; }

        /// <summary>
        /// 完成状态
        /// </summary>
        public int m_strFinishedStatus { get; set; }

        /// <summary>
        /// 时间单位 
        /// </summary>
        public string m_strTimeUnit { get; set; }
        /// <summary>
        /// 完成时间
        /// </summary>
        public int m_intFinishedTime { get; set; }
        /// <summary>
        /// 预计处理时间
        /// </summary>
        public int m_intTotalHandleTime { get; set; }


        /// <summary>
        /// 池化时传递的值，例如质控环节等
        /// </summary>
        public string m_strFilterValue { get; set; }
        /// <summary>
        /// 时间点类型
        /// </summary>
        public enmTimeLineType m_enmTimeUnitType { get; set; }
        /// <summary>
        /// 时间点描述
        /// </summary>
        public string m_strTimeUnitTypeDescpt { get; set; }

        public string m_strRegisterId { get; set; }
        public string m_strCaseId { get; set; }

    }
}
