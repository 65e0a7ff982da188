/*
 * Plain data holders describe a designed control's common layout, name, text and tab order, plus
 * extras for buttons, date-time fields and list-typed boxes, and hold a report's title, library
 * location, DataWindow object name and display settings. Each property only reads or writes its
 * backing field, with no validation or change notification. The Category and Description
 * attributes are what property browsers such as PropertyGrid use to group and label each property.
 */
using System.Drawing;
using System.ComponentModel;
namespace jalmeDor.Base.CustomReport.Gui
{
    #region 控件对象属性类定义

    /// <summary>
    /// Subclasses inherit all five properties, so a grid showing a subclass lists these with the
    /// subclass's own additions.
    /// </summary>
    public class ControlProperty
    {
        /// <summary>
        /// Point and Size are value types, so the getter returns a copy; to move or resize, assign
        /// a whole new value to the property.
        /// </summary>
        private Point location;
        private Size size;
        private string name;
        private string text;
        /// <summary>
        /// Starts at 0 and accepts any int, including negatives and duplicates.
        /// </summary>
        private int tabIndex;

        [Category("布局")]
        [Description("控件左上角相对于容器左上角的坐标")]
        public Point Location
        {
            get { return location; }
            set { location = value; }
        }

        [Category("布局")]
        [Description("控件的大小(以像素为单位)")]
        public Size Size
        {
            get { return size; }
            set { size = value; }
        }

        [Category("设计")]
        [Description("指示代码中用来标识该对象的名称")]
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        [Category("外观")]
        [Description("与控件关联的文本")]
        public string Text
        {
            get { return text; }
            set { text = value; }
        }

        [Category("行为")]
        [Description("确定此控件将占用的 Tab 键顺序索引")]
        public int TabIndex
        {
            get { return tabIndex; }
            set { tabIndex = value; }
        }
    }

    #region 按钮属性类

    /// <summary>
    /// 按钮属性类
    /// </summary>
    public class ButtonProperty : ControlProperty
    {
        /// <summary>
        /// Until it is assigned, it holds the enum's zero value.
        /// </summary>
        private enuOperateType operateType;

        [Category("行为")]
        [Description("按钮操作类型")]
        public enuOperateType OperateType
        {
            get { return operateType; }
            set { operateType = value; }
        }
    }

    #endregion

    #region 日期时间控件属性类

    public class DataTimeProperty : ControlProperty
    {
        /// <summary>
        /// Starts null and is stored as given; nothing here checks that it is a valid format
        /// string.
        /// </summary>
        private string toStringFormat;

        [Category("行为")]
        [Description("转换字符串格式")]
        public string ToStringFormat
        {
            get { return toStringFormat; }
            set { toStringFormat = value; }
        }
    }
    #endregion

    #region 报表属性类

    public class ReportProperty
    {
        /// <summary>
        /// Computed once when the type is first used, by looking up the "base.customreport" key; if
        /// that call throws, the type fails to initialize. Being static and not readonly, it can be
        /// reassigned afterwards.
        /// </summary>
        public static string DWPBLPATH_DEFAULT = jalmeDor.Base.Global.Info.clsGlobalValueTool.s_strGetDataWindowLibrary("base.customreport");

        public static string DWSRD_DEFAULT = "d_defaultreport";

        /// <summary>
        /// ReportID has no setter, so this public field is the only way to assign the report's ID.
        /// </summary>
        public string reportID;
        private string title;
        private string pblPath;
        private string pblName;
        private string dwobjName;
        /// <summary>
        /// TextPercent and PagePercent start at 0 and take any int, with no range check here.
        /// </summary>
        private int textPercent;
        private int pagePercent;
        private bool needRuler;

        [Category("报表索引ID")]
        [Description("报表索引ID")]
        public string ReportID
        {
            get { return reportID; }
        }

        [Category("标题")]
        [Description("标题")]
        public string Title
        {
            get { return title; }
            set { title = value; }
        }

        [Category("PBL文件路径")]
        [Description("PBL文件路径")]
        public string PBLPath
        {
            get { return pblPath; }
            set { pblPath = value; }
        }
        [Category("PBL文件名")]
        [Description("PBL文件名")]
        public string PBLName
        {
            get { return pblName; }
            set { pblName = value; }
        }
        [Category("DataWindow对象名")]
        [Description("DataWindow对象名")]
        public string DwobjName
        {
            get { return dwobjName; }
            set { dwobjName = value; }
        }

        [Category("字体比例")]
        [Description("字体比例")]
        public int TextPercent
        {
            get { return textPercent; }
            set { textPercent = value; }
        }
        [Category("页面比例")]
        [Description("页面比例")]
        public int PagePercent
        {
            get { return pagePercent; }
            set { pagePercent = value; }
        }
        [Category("是否使用标尺")]
        [Description("是否使用标尺")]
        public bool Needruler
        {
            get { return needRuler; }
            set { needRuler = value; }
        }
    }

    #endregion

    #region 下拉列表框属性类
    public class TextBoxItemSelected:ControlProperty
    {
        /// <summary>
        /// Holds the enuListType value set through ListType, starting at the enum's zero value.
        /// </summary>
        private enuListType listType;

        [Category("行为")]
        [Description("列表类型")]
        public enuListType ListType
        {
            get { return listType; }
            set { listType = value; }
        }
    }

    #endregion 

    #endregion
}
