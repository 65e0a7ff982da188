using System;

using jalmeDor.Pub.Utility;

namespace jalmeDor.Opd.Call.Led.Gui
{
    /// <summary>
    /// 待诊患者类.
    /// </summary>
    public class WaitDiagPatient
    {
        /// <summary>
        /// 挂号单号.
        /// </summary>
        public String OrderNo = String.Empty;
        /// <summary>
        /// 挂号流水号.
        /// </summary>
        public String RegisterNo = String.Empty;
        /// <summary>
        /// 姓名.
        /// </summary>
        public String PatientName = String.Empty;
        /// <summary>
        /// 午别
        /// </summary>
        public String Period = String.Empty;
        /// <summary>
        /// 挂号分类
        /// </summary>
        public String RegType = String.Empty;
        /// <summary>
        /// 是否预约
        /// </summary>
        public Boolean IsAppointment = false;
    }
    /// <summary>
    /// 待诊诊室类.
    /// </summary>
    public class RoomTitleStyle
    {
        /// <summary>
        /// 显示高度
        /// </summary>
        public Int32 Height = 65;
        /// <summary>
        /// 字体名称
        /// </summary>
        public String FontName = "隶书";
        /// <summary>
        /// 字体大小
        /// </summary>
        public Single FontSize = 48;
        /// <summary>
        /// 是否粗体
        /// </summary>
        public Boolean IsBold = true;
    }
    /// <summary>
    /// 诊室医生样式
    /// </summary>
    public class DocTitleStyle
    {
        /// <summary>
        /// 显示高度
        /// </summary>
        public Int32 Height = 65;
        /// <summary>
        /// 字体名称
        /// </summary>
        public String FontName = "隶书";
        /// <summary>
        /// 字体大小
        /// </summary>
        public Single FontSize = 48;
        /// <summary>
        /// 是否粗体
        /// </summary>
        public Boolean IsBold = true;
    }
    /// <summary>
    /// 详细候诊样式
    /// </summary>
    public class PatientListStyle
    {
        /// <summary>
        /// Font for every row and caption of the patient list, separate from the title and doctor
        /// fonts.
        /// </summary>
        public String FontName = "宋体";
        /// <summary>
        /// Kept as Single so a fractional size such as 26.25 is held exactly.
        /// </summary>
        public Single FontSize = 26.25F;
        public Boolean IsBold = true;
        /// <summary>
        /// Each caption pairs with the width that follows it; the three default widths add up to
        /// 100 + 140 + 170 = 410.
        /// </summary>
        public String Column01_Text = "排号";
        public Int32 Column01_Width = 100;
        public String Column02_Text = "流水号";
        public Int32 Column02_Width = 140;
        public String Column03_Text = "患者";
        /// <summary>
        /// Changing any one width changes that 410 total.
        /// </summary>
        public Int32 Column03_Width = 170;
    }
}
