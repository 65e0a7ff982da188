using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Drawing;

namespace jalmeDor.Pub.TempCharTool.ValueObject
{
    #region 颜色定义/格子颜色绘画标识定义

    /// <summary>
    /// 用于界面展示的颜色和格子矩形的结构体
    /// </summary>
    public class clsGridColorPaint
    {
        /// <summary>
        /// 需要绘画的颜色
        /// </summary>
        public Color DrawColor = new Color();

        /// <summary>
        /// 需要绘画的矩形起始点第一个座标点
        /// </summary>
        public PointF DrawRectanglePointA = new PointF();

        /// <summary>
        /// 需要绘画的矩形起始点第二个座标点
        /// </summary>
        public PointF DrawRectanglePointB = new PointF();

        /// <summary>
        /// 需要绘画的矩形
        /// </summary>
        public System.Drawing.RectangleF DrawRect = new System.Drawing.RectangleF();

        /// <summary>
        /// 需要绘画的边框线框的宽度
        /// </summary>
        public int PenWeight = 1;
    }

    #endregion

    /// <summary>
    /// Holds no members of its own, only the nested data types of one temperature chart.
    /// </summary>
    [Serializable]
    public class clsTempCharData
    {
        /// <summary>
        /// Y坐标轴辅助信息
        /// </summary>
        [Serializable]
        public class ScaleY
        {
            /// <summary>
            /// Most settings here are strings. Only Scaletype, MarkType and LampDrawMark are
            /// integers, and Scaletype and LampDrawMark default to 0.
            /// </summary>
            public int Scaletype = 0;
            public string ScaleID;
            public string ScaleValue;
            public string ScaleStart;
            public string ScaleName;
            /// <summary>
            /// 参考线标识
            /// </summary>
            public int MarkType;

            public string LineColor;

            /// <summary>
            /// 体温单画小灯笼所在的Y轴位置
            /// </summary>
            public string LampScale;

            /// <summary>
            /// 小灯笼中的内容
            /// </summary>
            public string LampConent;


            /// <summary>
            /// 是否为灯笼绘画区域(0不是、1是上端界限、2是下端界限)
            /// </summary>
            public int LampDrawMark = 0;


        }

        /// <summary>
        /// X坐标轴的辅助信息（日期、时间段号、节点时间）
        /// </summary>
        [Serializable]
        public class ScaleX
        {
            /// <summary>
            /// times and timeCell are separate lists, and nothing here keeps them the same length.
            /// </summary>
            public List<string> times = new List<string>();
            /// <summary>
            /// Counts times only. Being get-only, XmlSerializer does not write it, so after loading
            /// it follows whatever times holds.
            /// </summary>
            public int TimeCount
            {
                get
                {
                    return times.Count;
                }
            }
            public List<TimeCell> timeCell = new List<TimeCell>();
            /// <summary>
            /// Kept as a string, so no date format is enforced here.
            /// </summary>
            public string SartDate;
        }
        /// <summary>
        /// Y轴信息集合
        /// </summary>
        [Serializable]
        public class ScaleYS
        {
            public List<ScaleY> ScaleYs = new List<ScaleY>();
        }
        /// <summary>
        /// 描述数据库单个组合格子的相关设置
        /// </summary>
        [Serializable]
        public class OneBCell
        {
            /// <summary>
            /// 当是组合格子时填写的格子ID。对应数据库表
            /// </summary>
            public string BCellConfigID;
            /// <summary>
            /// 单个组合格子要横跨的行数，合并的行数
            /// </summary>
            public int RowsSpan;
            /// <summary>
            /// 单个组合格子要横跨的列数，合并的列数
            /// </summary>
            public int ColumnsSpan;
            /// <summary>
            /// 合计包含的格子数
            /// </summary>
            public int ContainRows;
            /// <summary>
            /// 合计包含的格子数
            /// </summary>
            public int ContainColumns;
        }

        /// <summary>
        /// 时温格信息记录集
        /// </summary>
        [Serializable]
        public class GridInfo
        {
            /// <summary>
            /// 文档类型。表名。
            /// </summary>
            public string TEMPCHARNAME;
            /// <summary>
            /// 文档行数。
            /// </summary>
            public int RowsCount;
            /// <summary>
            /// 文档列数。
            /// </summary>
            public int ColumnsCount;
            /// <summary>
            /// 文档统一行高。
            /// </summary>
            public int DefautRowsHeight;
            /// <summary>
            /// 文档统一列宽。
            /// </summary>
            public int DefautColumnsWidth;
            /// <summary>
            /// 开始下方的格子绘画时间。
            /// </summary>
            public string DrawStartCell;

            /// <summary>
            /// 外来病历主ID
            /// </summary>
            public string MainID;

            /// <summary>
            /// 外来病历父ID
            /// </summary>
            public string ParentID;

            /// <summary>
            /// 单据页码
            /// </summary>
            public int PageIndex;
            /// <summary>
            /// 是否增加文件功能（0:没有，1:有）
            /// </summary>
            public int ADDTHINGSFUCTION;

            /// <summary>
            /// 文档保存时返回的XML
            /// </summary>
            public string SaveXml;


            /// <summary>
            /// OpenFastDownFunction is an int flag, while its neighbours are bool. All three start
            /// as false or 0.
            /// </summary>
            public bool IsDefaultTempChat;
            public int OpenFastDownFunction;
            public bool IsThingsLandscape;
        }
        /// <summary>
        /// 描述表格中一个格子中的基本信息。
        /// </summary>
        [Serializable]
        public class CellInfo
        {
            /// <summary>
            /// 记录单个格子的合并行数。
            /// </summary>
            public int RowSpan;
            /// <summary>
            /// 记录单个格子的合并列数。
            /// </summary>
            public int ColumnSpan;
            /// <summary>
            /// 格子的文字内容。
            /// </summary>
            public string Value;
            /// <summary>
            /// 格子边框是否绘画左边垂直线。
            /// </summary>
            public bool DrawLeft;
            /// <summary>
            /// 格子边框是否绘画右边垂直线。
            /// </summary>
            public bool DrawRight;
            /// <summary>
            /// 格子边框是否绘画上边水平线。
            /// </summary>
            public bool DrawTop;
            /// <summary>
            /// 格子边框是否绘画下边水平线。
            /// </summary>
            public bool DrawDown;
            /// <summary>
            /// 左方竖线的颜色
            /// </summary>
            public string LeftColor;
            /// <summary>
            /// 右方横线颜色
            /// </summary>
            public string RightColor;
            /// <summary>
            /// 上方竖线颜色
            /// </summary>
            public string TopColor;
            /// <summary>
            /// 下方横线颜色
            /// </summary>
            public string DownColor;

            /// <summary>
            /// 左方竖线的几倍深度(涉及存储效率所以使用每条线单独记录)
            /// </summary>
            public int LeftBoth = 1;
            /// <summary>
            /// 右方横线深度
            /// </summary>
            public int RightBoth = 1;
            /// <summary>
            /// 上方竖线深度
            /// </summary>
            public int TopBoth = 1;
            /// <summary>
            /// 下方横线深度
            /// </summary>
            public int BotBoth = 1;
            /// <summary>
            /// 格子类型：0日期；1文本；2图片；3组合格子；4眼型图片；5手签图片; 6 框架结构包含子结构；7 护理体温单住院号领域，绘画临时库中的就诊编号
            /// </summary>
            public int CellType;
            /// <summary>
            /// 格子开始绘画的X坐标，相对于总表内格子的绘画X坐标
            /// </summary>
            public int X;
            /// <summary>
            /// 格子开始绘画的Y坐标，相对于总表内格子的绘画Y坐标
            /// </summary>
            public int Y;
            /// <summary>
            /// 格子内斜线种类
            /// </summary>
            public int SlashType;
            /// <summary>
            /// 当前格子是否需要作为特殊信息的展示领域
            /// </summary>
            public int SpecialInfoType = 0;

            /// <summary>
            /// 当前格子中的文字是否绑定了日期相关的内容
            /// </summary>
            public bool IsBindingDate = false;

            /// <summary>
            /// 当前格子的文字对齐方式
            /// </summary>
            public string TextAlignmnet;

            /// <summary>
            /// 是否是可编辑的
            /// </summary>
            public bool CanEdit;
        }
        /// <summary>
        /// 单个日期+当日 Y轴 X轴 对应的 时间数据
        /// </summary>
        [Serializable]
        [XmlType(AnonymousType = true)]
        [XmlRoot(Namespace = "", IsNullable = false)]
        public class OneDateNColumnsData
        {
            /// <summary>
            /// Can be serialized as a root element on its own, unlike InfoVO and OneDayData, which
            /// carry only XmlType. Min and Max stay 0 until set, so an unfilled range reads as 0 to
            /// 0.
            /// </summary>
            public string ScaleID;
            /// <summary>
            /// 数值类型
            /// </summary>
            public int ValueType = 0;
            /// <summary>
            /// 界面配置数值的信息 Y轴Data的所有数据里的最小值
            /// </summary>
            public double Min;
            /// <summary>
            /// 界面配置数值的信息 Y轴Data的所有数据里的最大值
            /// </summary>
            public double Max;
            /// <summary>
            /// Value, FastDownValue and InfoV start empty rather than null, so callers can add to
            /// them without a null check.
            /// </summary>
            public List<string> Value = new List<string>();
            /// <summary>
            /// 快捷录入的数据
            /// </summary>
            public List<string> FastDownValue = new List<string>();
            public List<InfoVO> InfoV = new List<InfoVO>();
        }
        /// <summary>
        /// AnonymousType keeps the type name out of the XML schema.
        /// </summary>
        [Serializable]
        [XmlType(AnonymousType = true)]
        public class InfoVO
        {
            /// <summary>
            /// ColumnIndex and RowIndex default to 0 when not set. Nothing here marks a position as
            /// unset.
            /// </summary>
            public int ColumnIndex;
            //格子所在行
            public int RowIndex;
            public string type;
            //表头
            public string title;
            //列表
            public List<string> InfoValue = new List<string>();
        }
        /// <summary>
        /// 单个日期对应一天的数据
        /// </summary>
        [Serializable]
        [XmlType(AnonymousType = true)]
        public class OneDayData
        {
            /// <summary>
            /// Date is free text, and dataID stays null until assigned.
            /// </summary>
            public string Date;
            /// <summary>
            /// 本数据库存在的业务ID没有的话返回后写入
            /// </summary>
            public string dataID;
            /// <summary>
            /// Starts empty rather than null, so a day with no readings still has a usable list.
            /// </summary>
            public List<OneDateNColumnsData> DayDatas = new List<OneDateNColumnsData>();
        }
        /// <summary>
        /// X轴 时间/节点的单元格 记录了单个格占用行数列数和单元格类型
        /// </summary>
        [Serializable]
        public class TimeCell
        {
            public string TimeCellID;
            /// <summary>
            /// 该格子（时间格）占用的行数
            /// </summary>
            public int row;
            /// <summary>
            /// 该格子（时间格）占用的列数
            /// </summary>
            public int column;
            /// <summary>
            /// 该格子的类型，0：日期，1：时间段；2：节点时间
            /// </summary>
            public int TimeCellType;
        }
        /// <summary>
        /// 界面展示的左右特殊领域信息记录（例如4h补液，总补液，药物过敏）
        /// </summary>
        [Serializable]
        public class SpecialInfo
        {
            /// <summary>
            /// 界面展示的左右特殊领域信息ID（4h补液）
            /// </summary>
            public string InfoID;
            /// <summary>
            /// 界面展示的左右特殊领域信息名称（药物过敏）
            /// </summary>
            public string InfoName;
            /// <summary>
            /// 特殊信息的类型，0：左，1：右
            /// </summary>
            public int InfoType;
            /// <summary>
            /// 组合格子ID
            /// </summary>
            public string InfoBCellID;
            /// <summary>
            /// 留作特殊化
            /// </summary>
            public string ScaleID;
        }
        /// <summary>
        /// 双击格子时需要处理的有关数据。
        /// </summary>
        [Serializable]
        public class BindingSet
        {
            /// <summary>
            /// 当前格子处于第几行。
            /// </summary>
            public int RowIndex;
            /// <summary>
            /// 当前格子处于第几列。
            /// </summary>
            public int ColumnIndex;
            /// <summary>
            /// 点击格子后第一个TextBox的内存类型（Combox下拉选）
            /// </summary>
            public List<string> FirstDisplayStr = new List<string>();
            /// <summary>
            /// 点击格子后界面需要展示数据类型
            /// </summary>
            public List<int> SecondDisTypes = new List<int>();
        }
        /// <summary>
        /// 小灯笼信息
        /// </summary>
        [Serializable]
        public class LampInfo
        {
            /// <summary>
            /// Carries the same lamp data as ScaleY, but the content field is named LampContent
            /// here and LampConent there. The two therefore do not map to each other by name in
            /// XML.
            /// </summary>
            public string ScaleID;
            public string ScaleValue;
            /// <summary>
            /// 小灯笼中的内容
            /// </summary>
            public string LampContent;
            /// <summary>
            /// 是否为灯笼绘画区域(0不是、1是上端界限、2是下端界限)
            /// </summary>
            public int LampDrawMark;
        }
    }
    /// <summary>
    /// 病历头表信息结构定义
    /// </summary>
    [Serializable]
    public class TempChatDaysInfoVO
    {
        /// <summary>
        /// 表格名称
        /// </summary>
        public string FormName;
        /// <summary>
        /// 表格ID
        /// </summary>
        public string FormID;
        /// <summary>
        /// 病人登记ID
        /// </summary>
        public string RegesterID;
        /// <summary>
        /// 记录日期时间
        /// </summary>
        public DateTime RecordDate;

        /// <summary>
        /// Items is not initialized and stays null until assigned, unlike the lists in
        /// clsTempCharData.
        /// </summary>
        public List<Item> Items;
    }

    [Serializable]
    public class Item
    {

        /// <summary>
        /// ItemRecord is likewise null by default, and Max and Min default to 0.
        /// </summary>
        public int ItemType;

        public string ItemName;



        public double Max;
        public double Min;
        public List<RecordItem> ItemRecord;
    }

    [Serializable]
    public class RecordItem
    {
        /// <summary>
        /// Value is text, so a reading is not parsed or checked against Max and Min here.
        /// </summary>
        public string Value;

        public DateTime RecordTime;
    }
    /// <summary>
    /// DOC文件导出时的行结构
    /// </summary>
    [Serializable]
    public class RowInfo
    {
        public string Title;
        public int Int_ManyColumn;
        public int ColumnSpan;
        public int RowIndex;
        public int startColumnIndex;
    }
    /// <summary>
    /// DOC文件导出时的列结构
    /// </summary>
    [Serializable]
    public class ScaleInfo
    {
        public string ScaleName;
        /// <summary>
        /// These are float, while Item and OneDateNColumnsData use double, so copying their ranges
        /// into this class loses precision.
        /// </summary>
        public float Min;
        public float Max;
    }
    /// <summary>
    /// 患者病程数据
    /// </summary>
    [Serializable]
    public class PatientOneDayData
    {
        /// <summary>
        /// needToUpdate and isNew are independent flags, and nothing here stops both being true.
        /// </summary>
        public bool needToUpdate;
        public bool isNew;
        /// <summary>
        /// Null by default. It must be assigned before its DayDatas list can be read.
        /// </summary>
        public clsTempCharData.OneDayData OneDayData;
        public string strPatientID;
        public string bedNo;
        public int bedStatus;
        public DateTime InHjalririaTime;
        public string InHjalririaId;
        public string Sex;
        public string DeptName;
        public string PaitentName;
        public string registerID;
    }
}
