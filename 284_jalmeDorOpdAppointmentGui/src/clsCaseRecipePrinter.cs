using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Data;
using jalmeDor;
using System.Collections;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Opd.Appointment.Gui
{
    /// <summary>
    /// 门诊处方打印类
    /// </summary>
    public class clsCaseRecipePrinter
    {
        /// <summary>
        /// 风格标致
        /// </summary>
        public string StrRecipeStyleFlag
        {
            // The value is read from the hjalriria's system setting on every get. TryParse leaves 0
            // when the setting is missing or not an integer, so the result is then "0". A stored
            // "02" comes back as "2".
            get { 
                int strReturn=0;
                int.TryParse(jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysSettingValue("1300", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out strReturn);
                return strReturn.ToString(); }
            set { strRecipeStyleFlag = value; }
        }

        private string strRecipeStyleFlag = "0";

        /// <summary>
        /// 处方药品名称风格
        /// </summary>
       public string m_strMedNameUseStyle = "1";

        /// <summary>
        /// 处方类别
        /// </summary>
        private DataTable dt_RelationInfo = new DataTable();

        /// <summary>
        /// GDI+中的效果容器对象
        /// </summary>
        private PrintPageEventArgs objDraw;

        /// <summary>
        /// GDI+中的画笔
        /// </summary>
        public PrintPageEventArgs DrawObject
        {
            // This property is write-only. The caller must supply the current page's event
            // arguments before any drawing, because nothing here creates them.
            set { objDraw = value; }
        }
        /// <summary>
        /// 标题字符集
        /// </summary>
        private Font objFontTitle;

        /// <summary>
        /// 正文字符集
        /// </summary>
        private Font objFontNormal;

        /// <summary>
        /// 粗体字符集
        /// </summary>
        private Font objFontBold;

        /// <summary>
        /// 每页可以打印的总的行数
        /// </summary>
        private float fltRowHeight;
        /// <summary>
        /// 待打印DataGridView左边界缩进
        /// </summary>
        private float fltLeftIndentProp = 0.056f;
        /// <summary>
        /// 待打印DataGridView右边界缩进
        /// </summary>
        private float fltRightIndentProp = 0.1f;
        /// <summary>
        /// 每张处方底部Y坐标
        /// </summary>
        private float Y;
        /// <summary>
        /// 药品名称每行最大长度
        /// </summary>
        private int intMaxLength = 5;
        /// <summary>
        /// 根据医生站逻辑展开的已打印记录
        /// </summary>
        ArrayList ListArr1 = null;
        ArrayList ListArr2 = null;
        /// <summary>
        /// 已打印行数1
        /// </summary>
        private int intCurRow = 0;
        /// <summary>
        /// 已打印行数2
        /// </summary>
        private int intCurRow2 = 0;
        /// <summary>
        /// 是否换页
        /// </summary>
        private bool IsChanegPage = false;
        /// <summary>
        /// 处方类别
        /// </summary>
        private string strRecipeType = "普 通";
        /// <summary>
        /// 处方小计
        /// </summary>
        private string strSubSumMoney;

        /// <summary>
        /// B5纸张当前页码
        /// </summary>
        private int intCurPageB = 1;

        /// <summary>
        /// B5纸张上打印的处方张数
        /// </summary>
        private int intPages = 1;

        /// <summary>
        /// 构造函数，初始化一些值
        /// </summary>
        public clsCaseRecipePrinter()
        {
            // If a font family is not installed, GDI+ substitutes a default family. Printing still
            // works, but with different text widths and heights.
            objFontTitle = new Font("楷体_GB2312", 15);
            objFontNormal = new Font("SimSun", 10);
            objFontBold = new Font("SimSun", 10, FontStyle.Bold);
            string hosImage = Application.StartupPath + "\\Picture\\门诊处方标题.bmp";
            
        }
    }
}
