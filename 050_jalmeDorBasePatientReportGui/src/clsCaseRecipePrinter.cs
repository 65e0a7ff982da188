/*
 * Draws outpatient prescription forms on a PrintPageEventArgs page. The flag passed to
 * m_mthBegionPrint picks one of three layouts: the prescription itself, bottle labels, or
 * treatment sheets. The prescription has a header, western items, materials and treatment items,
 * herbal items, and signature and footer bands. The caller sets PrintRecipeVOInfo and DrawObject,
 * optionally RecipeTypeInfo, then calls m_mthBegionPrint once per page event. Row cursors, page
 * counters and group lists stay in fields between calls, and setting HasMorePages asks for the
 * next page. Each drawing step moves the shared Y downward, so the private steps only line up in
 * the order m_mthBegionPrint runs them.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Data;
using System.IO;

using jalmeDor;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;
namespace jalmeDor.Base.PatientReport.Gui
{

    /// <summary>
    /// 门诊处方及打印格式类，收费无打印格式时
    /// 也使用此类
    /// </summary>
    public class clsCaseRecipePrinter
    {

#region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public clsCaseRecipePrinter()
        {
            //初始化字体
            objFontTitle = new Font("楷体_GB2312", 15);
            // Both body fonts start at 10 pt; m_mthBegionPrint later replaces objFontNormal with a
            // 9 pt font for bottle labels and an 11 pt font for treatment sheets, so the treatment
            // sheet's measured row height follows that choice.
            objFontNormal = new Font("SimSun", 10);
            objFontBold = new Font("SimSun", 10, FontStyle.Bold);

            //加载头部图片
            string strPath = Application.StartupPath + "\\Picture\\门诊处方标题.bmp";
            // The heading bitmap is optional; without it objImage stays null and the title code
            // leaves a fixed 73-unit gap where the picture would be.
            if (File.Exists(strPath))
            {
                objImage = Image.FromFile(strPath);
            }
            // The setting keyed 9002 for the current Hjalriria id is read once, at construction,
            // and replaces the default of "1".
            m_strMedNameUseStyle = clsGlobalParameterSettingTool.s_strGetSysSettingValue("9002",clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
       #endregion
        #region 成员变量

        /// <summary>
        /// When set, this recipe-type object overrides the VO's own type label and background
        /// colour in m_mthBegionPrint.
        /// </summary>
        private jalmeDor.Opd.ValueObject.clsRecipeType_VO objRTVO = null;

        /// <summary>
        /// 处方类型
        /// </summary>
        public jalmeDor.Opd.ValueObject.clsRecipeType_VO RecipeTypeInfo
        {
            get
            {
                return objRTVO;
            }
            set
            {
                objRTVO = value;
            }
        }

        #endregion

        #region 成员变量
        /// <summary>
        /// 处方样式标识
        /// </summary>
        private string strRecipeStyleFlag = "0";

        /// <summary>
        /// 门诊处方样式标识
        /// </summary>
        public string StrRecipeStyleFlag
        {
            // The getter ignores the stored field and reads the setting keyed 1300 on every
            // access; a missing or non-numeric value parses to 0. For example "abc" returns "0"
            // and "02" returns "2".
            get
            {
                int intSetting = 0;
                int.TryParse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("1300", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out intSetting);
                return intSetting.ToString();
            }
            set
            {
                // Only this setter writes strRecipeStyleFlag, and that field is what each drawing
                // method tests: "0" selects the priced layout with unit price and amount columns,
                // any other value the layout with only specification and quantity columns.
                strRecipeStyleFlag = value;
            }
        }

        /// <summary>
        /// 设置分组项目名称
        /// </summary>
        public System.Collections.ArrayList ListGrougName
        {
            set
            {
                ListGroudName = value;
            }
        }
        /// <summary>
        /// 从主窗体得到要打印的数据
        /// </summary>
        ArrayList ListGroudName = null;

        public string m_strMedNameUseStyle = "1"; //用药名显示

        /// <summary>
        /// 处方数据
        /// </summary>
        private jalmeDor.Opd.ValueObject.clsOutpatientPrintRecipe_VO obj_VO = null;
        /// <summary>
        /// Holds the data every drawing method reads, so it must be set before m_mthBegionPrint
        /// runs. The injection list inside it is changed in place during printing: its row numbers
        /// get a "6" prefix and the list is sorted.
        /// </summary>
        public jalmeDor.Opd.ValueObject.clsOutpatientPrintRecipe_VO PrintRecipeVOInfo
        {
            get
            {
                return obj_VO;
            }
            set
            {
                obj_VO = value;
            }
        }

        /// <summary>
        /// 处方标题图片
        /// </summary>
        /// 
        private System.Drawing.Image objImage = null;

        //科室名称对照代码
        private DataTable dt_RelationInfo = new DataTable();

        /// <summary>
        /// 设置和获取集合1
        /// </summary>
        public System.Collections.ArrayList getList1
        {
            set
            {
                ListArr1 = value;
            }
        }
        ArrayList ListArr1 = null;

        /// <summary>
        /// 设置和获取集合2
        /// </summary>
        public System.Collections.ArrayList getList2
        {
            set
            {
                ListArr2 = value;
            }
        }
        ArrayList ListArr2 = null;

        /// <summary>
        /// 处方左边距占纸的比例
        /// </summary>
        private float fltLeftIndentProp = 0.056f;//左边边界比例     

        /// <summary>
        /// 右边距占总纸的比例
        /// </summary>
        private float fltRightIndentProp = 0.1f; //右边边界比例       

        /// <summary>
        /// 设置或读取打印处方的对象
        /// </summary>
        public PrintPageEventArgs DrawObject
        {
            // Must be replaced with each page event's arguments before m_mthBegionPrint, because
            // every method draws through this object's Graphics and sets its HasMorePages or
            // Cancel.
            set
            {
                objDraw = value;
            }
        }
        #endregion
        #region 私有变量

        /// <summary>
        /// 标题字体
        /// </summary>
        private Font objFontTitle;
        /// <summary>
        /// 内容字体
        /// </summary>
        private Font objFontNormal;
        /// <summary>
        /// 加粗字体
        /// </summary>
        private Font objFontBold;
        /// <summary>
        /// 行高度
        /// </summary>
        private float fltRowHeight;
        /// <summary>
        /// 能写字的最大长度(单位：字)
        /// </summary>
        private int intMaxLength = 5;
        /// <summary>
        /// 当前打印的行数
        /// </summary>
        private int intCurRow = 0;
        /// <summary>
        /// 打印处方的打印对象
        /// </summary>
        private PrintPageEventArgs objDraw;
        /// <summary>
        /// y轴坐标
        /// </summary>
        private float Y;
        /// <summary>
        /// 当前打印到的行数
        /// </summary>
        private int intCurRow2 = 0;
        /// <summary>
        /// 用于判断是否换页
        /// </summary>
        private bool IsChanegPage = false;
        /// <summary>
        /// 处方类型
        /// </summary>
        private string strRecipeType = "普 通";
        /// <summary>
        /// 当前打印的处方的页数
        /// </summary>
        private int intCurPageB = 1;
        /// <summary>
        /// 总共需要打印出来的处方的页数
        /// </summary>
        private int intPages = 1;
        /// <summary>
        /// 判断是中药处方 还是 西药处方  西药处方=0 2=中药
        /// </summary>
        private int intCurPage = 0;
        /// <summary>
        /// Read only by m_mthBegionPrint, which draws the western column header when it is 0, its
        /// initial value.
        /// </summary>
        private int intCurPage2 = 0;
        /// <summary>
        /// 中药处方区域的总金额
        /// </summary>
        private string strSubSumMoney;

        /// <summary>
        /// 贴瓶单用的分行计数器
        /// </summary>
        private int intCurGroup = 0;
        /// <summary>
        /// 贴瓶单用的纵向坐标值
        /// </summary>
        private float fltindent = 0;
        /// <summary>
        /// Bottle-label groups built by m_mthPrintPage: each entry is an ArrayList of detail VOs
        /// that share one trimmed row number and sit next to each other in objinjectArr3.
        /// m_mthPrintGlueText prints and removes the front entry, one per page.
        /// </summary>
        private ArrayList objGroup = null;
        /// <summary>
        /// Built alongside objGroup: the "usage,frequency,days天" text of each group's first item,
        /// read at index intCurPage by the label page.
        /// </summary>
        private ArrayList objGruopRemark = null;
        /// <summary>
        /// Trimmed signature of each group's first item, indexed the same way as objGruopRemark.
        /// </summary>
        private ArrayList objGruopRemarkName = null;
        /// <summary>
        /// Counts label pages printed; it is only ever incremented.
        /// </summary>
        private int intCurPageTeP = 0;
        /// <summary>
        /// The group being collected while m_mthPrintPage walks objinjectArr3; it is appended to
        /// objGroup when the row number changes and after the last item.
        /// </summary>
        private ArrayList objSubGruop = null;
        /// <summary>
        /// 治疗单用的分行计数器
        /// </summary>
        private int intinjectCurPage = 0;
        /// <summary>
        /// Treatment-sheet groups taken from objinjectArr2, one ArrayList per run of equal trimmed
        /// row numbers; m_mthPrintinjectText removes one per page.
        /// </summary>
        private ArrayList objGroupArr = null;
        /// <summary>
        /// Group being collected by m_mthPrintinject; after the loop it holds the last run, which
        /// is appended as well.
        /// </summary>
        private ArrayList objSubGruopArr = null;
        private int CurGroup = 0;
        #endregion

        #region 方法
        /// <summary>
        /// 打印处方头部部分
        /// </summary>
        private void m_mthPrintTitle()
        {
            // Starts the top band at 4% of page height; the right-hand type label and recipe
            // number are drawn here before Y is reset for the left-hand block.
            Y = this.objDraw.PageBounds.Height * 0.04f;

            SizeF szNo = this.objDraw.Graphics.MeasureString("处方号:" + obj_VO.m_strRecipeID, this.objFontNormal);
            // One line of the normal font sets fltRowHeight, the step used by all later
            // prescription rows, so the title must be printed before any other prescription
            // section.
            this.fltRowHeight = szNo.Height;

            // 处方类型
            float fltStrW = szNo.Width / 2;
            // The type label is centred over the number line: start at 0.6W plus half the number's
            // width, then subtract half the label's width. With a page 800 wide, a number 120 wide
            // and a label 40 wide, X = 480 + 60 − 20 = 520, so the label spans 520 to 560 and its
            // centre 540 matches the number's centre.
            float fltStartPosX = this.objDraw.PageBounds.Width * 0.6f + fltStrW;

            szNo = this.objDraw.Graphics.MeasureString(strRecipeType, this.objFontBold);
            fltStartPosX = fltStartPosX - (fltStrW = szNo.Width / 2);
            this.objDraw.Graphics.DrawString(this.strRecipeType, this.objFontBold, Brushes.Black, fltStartPosX, Y);

            //处方号
            Y += szNo.Height + 2;
            fltStartPosX = this.objDraw.PageBounds.Width * 0.6f;
            // The recipe number sits one label height plus 2 below the type label, left-aligned at
            // 0.6W, with the recipe nature on the row after it.
            this.objDraw.Graphics.DrawString("处方号:" + obj_VO.m_strRecipeID, this.objFontNormal, Brushes.Black, fltStartPosX, Y);
            //处方性质
            Y += this.fltRowHeight + 3.0f;
            this.objDraw.Graphics.DrawString("处方性质:" + obj_VO.m_strRecipeType, this.objFontNormal, Brushes.Black, fltStartPosX, Y);

            //标准处方部分
            Y = this.objDraw.PageBounds.Height * 0.05f;
            // Y goes back to 5% of page height, so the logo and title block run beside the
            // right-hand type and number lines, separated from them only horizontally.
            fltStartPosX = this.objDraw.PageBounds.Width * fltLeftIndentProp;

            if (this.objImage != null)
            {
                // The logo is drawn at its own size with no scaling box; Y then moves past its
                // height plus 2.
                this.objDraw.Graphics.DrawImage(this.objImage, fltStartPosX, Y);
                Y += (this.objImage.Height + 2);
            }
            else
            {
                // Reserves a band when there is no logo so the rest of the header keeps roughly
                // its place.
                Y += 73.0f;
            }

            string strContextTitle = obj_VO.m_strHjalririaName;
            szNo = this.objDraw.Graphics.MeasureString(strContextTitle + "门(急)诊处方", this.objFontTitle);
            // Hospital name plus the form title, centred: X = (W − text width) / 2.
            fltStartPosX = (this.objDraw.PageBounds.Width - szNo.Width) / 2;
            this.objDraw.Graphics.DrawString(strContextTitle + "门(急)诊处方", this.objFontTitle, Brushes.Black, fltStartPosX, Y);
            Y += szNo.Height;

            // The underline uses the title's measured width, so it starts and ends with the text.
            this.objDraw.Graphics.DrawLine(new Pen(Color.Black, 1.0f), fltStartPosX, Y, fltStartPosX + szNo.Width, Y);
            Y += 10.0f;

            //表头的前两行
            fltStartPosX = this.objDraw.PageBounds.Width * fltLeftIndentProp;
            // Only the label is measured; its height sets the step down to the next header row.
            szNo = this.objDraw.Graphics.MeasureString("就诊时间:", this.objFontNormal);

            this.objDraw.Graphics.DrawString("就诊时间:" + this.obj_VO.m_strPrintDate, this.objFontNormal, Brushes.Black, fltStartPosX, Y);
            // Header fields sit in columns at 0.056, 0.32, 0.45 and 0.6 of page width, shared by
            // the following header rows.
            fltStartPosX = this.objDraw.PageBounds.Width * 0.32f;
            this.objDraw.Graphics.DrawString("就诊科室:" + this.obj_VO.m_strDiagDeptID, this.objFontNormal, Brushes.Black, fltStartPosX, Y);
            fltStartPosX = this.objDraw.PageBounds.Width * 0.6f;
            this.objDraw.Graphics.DrawString("主诊医生:" + this.obj_VO.m_strDiagDrName, this.objFontNormal, Brushes.Black, fltStartPosX, Y);
            Y += (szNo.Height + 3.0f);

            fltStartPosX = this.objDraw.PageBounds.Width * fltLeftIndentProp;
            this.objDraw.Graphics.DrawString("姓名:" + obj_VO.m_strPatientName, this.objFontNormal, Brushes.Black, fltStartPosX, Y);
            fltStartPosX = this.objDraw.PageBounds.Width * 0.32f;
            this.objDraw.Graphics.DrawString("性别:" + obj_VO.m_strSex, this.objFontNormal, Brushes.Black, fltStartPosX, Y);
            fltStartPosX = this.objDraw.PageBounds.Width * 0.45f;
            this.objDraw.Graphics.DrawString("年龄:" + obj_VO.m_strAge, this.objFontNormal, Brushes.Black, fltStartPosX, Y);
            fltStartPosX = this.objDraw.PageBounds.Width * 0.6f;
            this.objDraw.Graphics.DrawString("卡号:" + obj_VO.m_strCardID, this.objFontNormal, Brushes.Black, fltStartPosX, Y);
            Y += (this.fltRowHeight + 3.0f);

            fltStartPosX = this.objDraw.PageBounds.Width * fltLeftIndentProp;
            this.objDraw.Graphics.DrawString("患者类型:" + obj_VO.m_strPatientType, this.objFontNormal, Brushes.Black, fltStartPosX, Y);
            fltStartPosX=this.objDraw.PageBounds.Width*0.32f;
            string strYLZHTemp="";
            strYLZHTemp=obj_VO.m_strINSURANCEID;
            // Insurance id and government card are joined with "/" only when both are non-blank
            // after trimming; otherwise they are simply concatenated. For "A1" and " B2 " this
            // gives "A1/B2"; for "A1" and "" it gives "A1". Trim is called on both, so neither may
            // be null.
            if (strYLZHTemp.Trim()!="" && obj_VO.m_strGOVCARD.Trim()!="")
            {
                strYLZHTemp=strYLZHTemp+"/"+obj_VO.m_strGOVCARD.Trim();
            }
            else
            {
                strYLZHTemp=strYLZHTemp+obj_VO.m_strGOVCARD.Trim();
            }
            this.objDraw.Graphics.DrawString("医疗证号:" + strYLZHTemp, this.objFontNormal, Brushes.Black, fltStartPosX, Y);
            
             fltStartPosX = this.objDraw.PageBounds.Width * 0.6f;
            // The recipe number is printed again at 0.6W on this row, besides the copy in the top
            // band.
            this.objDraw.Graphics.DrawString("处方号:" + obj_VO.m_strRecipeID, objFontNormal, Brushes.Black, fltStartPosX, Y);
            Y += (this.fltRowHeight + 3.0f);

            // fltStartPosX is still 0.6W here, so the ID card number lands in the right column of
            // the next row, beside the address.
            this.objDraw.Graphics.DrawString("身份证号:" + obj_VO.m_strIDcardno, this.objFontNormal, Brushes.Black, fltStartPosX, Y);

            fltStartPosX = this.objDraw.PageBounds.Width * fltLeftIndentProp;
            this.objDraw.Graphics.DrawString("地址:" + obj_VO.m_strAddress, this.objFontNormal, Brushes.Black, fltStartPosX, Y);
            Y += (this.fltRowHeight + 3.0f);

            // Diagnosis takes a row at the left margin; the extra 5 after it separates the header
            // from the first section.
            this.objDraw.Graphics.DrawString("诊断:" + obj_VO.m_strdiagnose, this.objFontNormal, Brushes.Black, fltStartPosX, Y);

            Y += (this.fltRowHeight + 5.0f);
        }
        /// <summary>
        /// 打印西药处方的列头
        /// </summary>
        private void m_mthPrintWMedicineRecipeColomn()
        {
            SizeF size;

            // Section title centred across the page width, followed by a rule from the left margin
            // to X2.
            size = this.objDraw.Graphics.MeasureString("西 药 处 方", this.objFontNormal);
            float X = (this.objDraw.PageBounds.Width - size.Width) / 2;
            this.objDraw.Graphics.DrawString("西 药 处 方", objFontNormal, Brushes.Black, X, Y);

            Y = Y + this.fltRowHeight + 3.0f;
            X = this.objDraw.PageBounds.Width * fltLeftIndentProp;
            // X2 = W·(1 − 0.1) + 30 is the right end of the prescription's full-width rules; for W
            // = 800 it is 750.
            float X2 = this.objDraw.PageBounds.Width * (1.0f - this.fltRightIndentProp) + 30.0f;

            this.objDraw.Graphics.DrawLine(new Pen(Color.Black, 1.0f), X, Y, X2, Y);
            Y += 5.0f;

            // The large prescription symbol is drawn 20 below the header row at the left margin,
            // beside the first item rows rather than in a column; the temporary font is disposed
            // after use.
            using (Font fontBigAndBold = new Font("宋体", 20, FontStyle.Bold))
            {
                this.objDraw.Graphics.DrawString("R：", fontBigAndBold, Brushes.Black, X + 10, Y + 20);
            }
            X = this.objDraw.PageBounds.Width * 0.12f;
            this.objDraw.Graphics.DrawString("组号", objFontNormal, Brushes.Black, X, this.Y);

            // The value positions that m_mthPrintText uses for the same flag are set separately
            // and must be moved together with these headers.
            if (this.strRecipeStyleFlag == "0")
            {
                X = this.objDraw.PageBounds.Width * 0.22f;
                this.objDraw.Graphics.DrawString("项目名称", objFontNormal, Brushes.Black, X, this.Y);

                X = this.objDraw.PageBounds.Width * 0.5f;
                this.objDraw.Graphics.DrawString("规格", this.objFontNormal, Brushes.Black, X, this.Y);

                X = this.objDraw.PageBounds.Width * 0.7f;
                this.objDraw.Graphics.DrawString("总量", this.objFontNormal, Brushes.Black, X, this.Y);

                X = this.objDraw.PageBounds.Width * 0.8f;
                this.objDraw.Graphics.DrawString("单价", this.objFontNormal, Brushes.Black, X, this.Y);

                X = this.objDraw.PageBounds.Width * 0.88f;
                this.objDraw.Graphics.DrawString("金额", this.objFontNormal, Brushes.Black, X, this.Y);
            }
            else
            {
                X = this.objDraw.PageBounds.Width * 0.22f;
                this.objDraw.Graphics.DrawString("项目名称", objFontNormal, Brushes.Black, X, this.Y);

                X = this.objDraw.PageBounds.Width * 0.68f;
                this.objDraw.Graphics.DrawString("规格", this.objFontNormal, Brushes.Black, X, this.Y);


                X = this.objDraw.PageBounds.Width * 0.85f;
                this.objDraw.Graphics.DrawString("总量", this.objFontNormal, Brushes.Black, X, this.Y);
            }
            Y += fltRowHeight;
            // The page count is worked out here because it needs Y just below the column header,
            // the top of the western item area.
            this.m_mthCalPages();
        }

        /// <summary>
        /// 计算页数
        /// </summary>
        private void m_mthCalPages()
        {
            //只计算西药部分的总页数 中药和注射各自占一页

            #region 计算一页放的下多少个
            double dblYValue = this.objDraw.PageBounds.Height * 0.65f - Y;	//一页能打印纵向方向的多少个
            // Each western item is budgeted two rows, item line and usage line, of fltRowHeight +
            // 3, against the space from Y down to 65% of page height. With H = 1100, Y = 300 and
            // row height 17, the space is 415 and 12 items need 480, so ceil(480 / 415) = 2 pages.
            // Detail-usage lines and wrapped names are not counted.
            double dblCount = this.obj_VO.objPRDArr.Count * (this.fltRowHeight + 3.0f) * 2;		//需要打印存方条数

            this.intPages = (int)Math.Ceiling(dblCount / dblYValue);
            #endregion

            #region 计算注射一页放的下多少个
            // The materials and treatment area counts half a row per item because those items
            // print two to a row. With H = 1100 and row height 17 the space is 297 − 17 − 45 =
            // 235; 20 items need 200, giving one page.
            dblYValue = this.objDraw.PageBounds.Height * 0.27000004f - this.fltRowHeight - 45.0f;	//一页能打印纵向方向的多少个
            dblCount = this.obj_VO.objinjectArr.Count * (this.fltRowHeight + 3.0f) / 2;			//需要打印存方条数

            // The larger of the two counts becomes intPages, which m_mthPrintEnd prints as the
            // page total.
            int intPages2 = (int)Math.Ceiling(dblCount / dblYValue);
            //注射页数有可能比较多
            if (intPages2 > intPages)
            {
                this.intPages = intPages2;
            }
            #endregion
        }
        /// <summary>
        /// 打印中药处方的列头
        /// </summary>
        private void m_mthPrintCMedicineRecipeColomn()
        {
            SizeF size;

            size = this.objDraw.Graphics.MeasureString("中 药 处 方", this.objFontNormal);
            float X = (this.objDraw.PageBounds.Width - size.Width) / 2;
            this.objDraw.Graphics.DrawString("中 药 处 方", objFontNormal, Brushes.Black, X, this.Y);

            Y += this.fltRowHeight + 3.0f;

            X = this.objDraw.PageBounds.Width * fltLeftIndentProp;
            float X2 = this.objDraw.PageBounds.Width * (1.0f - this.fltRightIndentProp) + 30.0f;

            // The rule under the herbal title is 2 units thick, heavier than the western one.
            this.objDraw.Graphics.DrawLine(new Pen(Color.Black, 2.0f), X, Y, X2, Y);
            Y += 5.0f;
            // In the priced layout each herbal row holds one item with price and total; otherwise
            // m_mthPrintText2 prints two items per row, so the three headers appear twice, left
            // and right of the 0.49W divider.
            if (this.strRecipeStyleFlag == "0")
            {
                X = this.objDraw.PageBounds.Width * fltLeftIndentProp;
                this.objDraw.Graphics.DrawString("药品名称", objFontNormal, Brushes.Black, X, this.Y);

                X = this.objDraw.PageBounds.Width * 0.33f;
                this.objDraw.Graphics.DrawString("剂量", this.objFontNormal, Brushes.Black, X, this.Y);

                X = this.objDraw.PageBounds.Width * 0.52f;
                this.objDraw.Graphics.DrawString("用法", this.objFontNormal, Brushes.Black, X, this.Y);

                X = this.objDraw.PageBounds.Width * 0.714f;
                this.objDraw.Graphics.DrawString("单价", this.objFontNormal, Brushes.Black, X, this.Y);

                X = this.objDraw.PageBounds.Width * 0.894f;
                this.objDraw.Graphics.DrawString("合计", this.objFontNormal, Brushes.Black, X, this.Y);
            }
            else
            {
                X = this.objDraw.PageBounds.Width * fltLeftIndentProp;
                this.objDraw.Graphics.DrawString("药品名称", objFontNormal, Brushes.Black, X, this.Y);

                X = this.objDraw.PageBounds.Width * 0.28f;
                this.objDraw.Graphics.DrawString("剂量", this.objFontNormal, Brushes.Black, X, this.Y);

                X = this.objDraw.PageBounds.Width * 0.39f;
                this.objDraw.Graphics.DrawString("用法", this.objFontNormal, Brushes.Black, X, this.Y);

                X = this.objDraw.PageBounds.Width * 0.54f;
                this.objDraw.Graphics.DrawString("药品名称", objFontNormal, Brushes.Black, X, this.Y);

                X = this.objDraw.PageBounds.Width * 0.75f;
                this.objDraw.Graphics.DrawString("剂量", this.objFontNormal, Brushes.Black, X, this.Y);

                X = this.objDraw.PageBounds.Width * 0.86f;
                this.objDraw.Graphics.DrawString("用法", this.objFontNormal, Brushes.Black, X, this.Y);
            }
        }

        /// <summary>
        /// Blanks any text starting with "0" and returns other text unchanged: "01" becomes ""
        /// while "10" stays "10". It is used for the group-number column; a null argument throws
        /// from StartsWith.
        /// </summary>
        private string m_mthReplaceZeroString(string p_str)
        {
            string strTemp = p_str;
            if (p_str.StartsWith("0"))
            {
                strTemp = "";
            }
            return strTemp;
        }
        /// <summary>
        /// 打印西药部分
        /// </summary>
        private void m_mthPrintText()
        {
            // Name space is 30% of page width divided by the width of one CJK character; with W =
            // 800 and a character 13 wide, intMaxLength = floor(240 / 13) = 18.
            Y += 5.0f;
            float X = this.objDraw.PageBounds.Width * fltLeftIndentProp;
            SizeF stStr = this.objDraw.Graphics.MeasureString("样", this.objFontNormal);

            float fltPos = this.objDraw.PageBounds.Width * 0.30f;
            this.intMaxLength = (int)Math.Floor(fltPos / stStr.Width);

            StringFormat sfFormat = new StringFormat();
            sfFormat.Alignment = StringAlignment.Far;

            // Detail-usage text is cut every floor(intMaxLength × 3.5) characters, so 18 gives 63
            // characters per printed line.
            int intLowLen = (int)Math.Floor(this.intMaxLength * 3.5);				//每行最多可以显示的字符数
            // The loop starts at intCurRow, so a continuation page resumes with the first item not
            // yet printed.
            for (int i = this.intCurRow; i < this.obj_VO.objPRDArr.Count; i++)
            {
                clsOutpatientPrintRecipeDetail_VO objM = this.obj_VO.objPRDArr[i] as clsOutpatientPrintRecipeDetail_VO;

                X = this.objDraw.PageBounds.Width * 0.125f;
                this.objDraw.Graphics.DrawString(m_mthReplaceZeroString(objM.m_strRowNo), this.objFontNormal, Brushes.Black, X, Y);

                if (this.strRecipeStyleFlag == "0")
                {
                    X = this.objDraw.PageBounds.Width * 0.20f;
                    string strName = objM.m_strChargeName.Trim() + objM.m_strDeptmedInfo;
                    // When name plus department info is wider than the gap from 0.20W to 0.50W, Y
                    // moves down a row after drawing it, so specification, quantity and prices
                    // print on the next line instead of over the name. With W = 800 the gap is 400
                    // − 160 = 240.
                    if (this.objDraw.Graphics.MeasureString(strName, this.objFontNormal).Width > this.objDraw.PageBounds.Width * 0.50f - X)
                    {
                        this.objDraw.Graphics.DrawString(strName, this.objFontNormal, Brushes.Black, X, Y);
                        Y += this.fltRowHeight + 3.0f;
                    }
                    else
                        this.objDraw.Graphics.DrawString(strName, this.objFontNormal, Brushes.Black, X, Y);
                    
                    X = this.objDraw.PageBounds.Width * 0.50f;
                    this.objDraw.Graphics.DrawString(objM.m_strSpec, this.objFontNormal, Brushes.Black, X, Y);

                    X = this.objDraw.PageBounds.Width * 0.74f;
                    // The Far-aligned format makes X the right edge of quantity, price and amount,
                    // so the numbers line up on their last character.
                    this.objDraw.Graphics.DrawString(objM.m_strCount, this.objFontNormal, Brushes.Black, X, Y, sfFormat);

                    X = this.objDraw.PageBounds.Width * 0.84f;
                    this.objDraw.Graphics.DrawString(objM.m_strPrice, this.objFontNormal, Brushes.Black, X, Y, sfFormat);

                    X = this.objDraw.PageBounds.Width * 0.92f;
                    this.objDraw.Graphics.DrawString(objM.m_strSumPrice, this.objFontNormal, Brushes.Black, X, Y, sfFormat);
                }
                else
                {
                    X = this.objDraw.PageBounds.Width * 0.20f;
                    string temp = objM.m_strChargeName;
                    this.objDraw.Graphics.DrawString(temp + objM.m_strDeptmedInfo, this.objFontNormal, Brushes.Black, X, Y);

                    X = this.objDraw.PageBounds.Width * 0.65f;
                    this.objDraw.Graphics.DrawString(objM.m_strSpec, this.objFontNormal, Brushes.Black, X, Y);

                    X = this.objDraw.PageBounds.Width * 0.9f;
                    this.objDraw.Graphics.DrawString(objM.m_strCount, this.objFontNormal, Brushes.Black, X, Y, sfFormat);
                }
                // Each item gets a second row with its usage, written as
                // "dosage/次,usage,frequency*days天".
                Y += this.fltRowHeight + 3.0f;

                X = this.objDraw.PageBounds.Width * 0.42f;
                this.objDraw.Graphics.DrawString("用法", this.objFontNormal, Brushes.Black, X, Y);
                
                X = this.objDraw.PageBounds.Width * 0.50f;
                this.objDraw.Graphics.DrawString(objM.m_strDosage + "/次," + objM.m_strUsage + "," + objM.m_strFreqDesc + "*" + objM.m_strDays + "天", this.objFontNormal, Brushes.Black, X, Y);
                Y += this.fltRowHeight + 3.0f;

                // Detail usage prints once per group: for the last item, or when the next item's
                // row number differs, that is, at the end of each run of items sharing a row
                // number. Blank text prints nothing.
                if (objM.m_strUsageDetail.Trim() != "")
                {
                    if (i == this.obj_VO.objPRDArr.Count - 1)
                    {
                        X = this.objDraw.PageBounds.Width * 0.1925f;
                        this.objDraw.Graphics.DrawString("【详细用法】：", this.objFontNormal, Brushes.Black, X, Y);

                        X = this.objDraw.PageBounds.Width * 0.31f;
                        int intRow = 0;
                        string strData = "";
                        // The text is split into intLowLen-character pieces, one per row, the last
                        // piece taking the remainder: 150 characters with intLowLen 63 give rows
                        // of 63, 63 and 24.
                        intRow = objM.m_strUsageDetail.Length / intLowLen;
                        if (objM.m_strUsageDetail.Length % intLowLen != 0)
                        {
                            intRow++;
                        }
                        for (int j = 0; j < intRow; j++)
                        {
                            if (j == intRow - 1)
                            {
                                strData = objM.m_strUsageDetail.Substring(j * intLowLen, objM.m_strUsageDetail.Length - j * intLowLen);
                            }
                            else
                            {
                                strData = objM.m_strUsageDetail.Substring(j * intLowLen, intLowLen);
                            }
                            this.objDraw.Graphics.DrawString(strData, this.objFontNormal, Brushes.Black, X, Y);

                            Y += this.fltRowHeight + 3.0f;
                        }

                    }
                    else//如果不是最后一个药品就要先判断下一个药品的行号
                    {
                        // i + 1 is in range here because the last index took the other branch.
                        clsOutpatientPrintRecipeDetail_VO objMTemp = this.obj_VO.objPRDArr[i + 1] as clsOutpatientPrintRecipeDetail_VO;
                        if (objMTemp.m_strRowNo != objM.m_strRowNo)
                        {
                            X = this.objDraw.PageBounds.Width * 0.1925f;
                            this.objDraw.Graphics.DrawString("【详细用法】：", this.objFontNormal, Brushes.Black, X, Y);

                            X = this.objDraw.PageBounds.Width * 0.31f;
                            int intRow = 0;
                            string strData = "";
                            intRow = objM.m_strUsageDetail.Length / intLowLen;
                            if (objM.m_strUsageDetail.Length % intLowLen != 0)
                            {
                                intRow++;
                            }
                            for (int j = 0; j < intRow; j++)
                            {
                                if (j == intRow - 1)
                                {
                                    strData = objM.m_strUsageDetail.Substring(j * intLowLen, objM.m_strUsageDetail.Length - j * intLowLen);
                                }
                                else
                                {
                                    strData = objM.m_strUsageDetail.Substring(j * intLowLen, intLowLen);
                                }
                                this.objDraw.Graphics.DrawString(strData, this.objFontNormal, Brushes.Black, X, Y);
                                Y += this.fltRowHeight + 3.0f;
                            }
                        }
                    }
                }

                // The cursor moves only after an item and its usage lines are drawn, so a page
                // break never splits an item.
                this.intCurRow++;

                // Breaks when Y is within one row of 65% of page height and items remain;
                // IsChanegPage then makes m_mthPrintEnd request another page. The test runs after
                // drawing, so the last item on a page can reach past that line.
                if (Y >= this.objDraw.PageBounds.Height * 0.65f - (this.fltRowHeight + 3.0f)
                    && this.intCurRow < this.obj_VO.objPRDArr.Count)		//超出范围需要分页
                {
                    this.IsChanegPage = true;
                    break;
                }
            }
            //指定医院在西药部分之后打印“以下空白”
            if(clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria==enmHjalriria.pelsarix|| clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria ==enmHjalriria.welvelia)
            {
                this.objDraw.Graphics.DrawString("以下空白", this.objFontNormal, Brushes.Black, this.objDraw.PageBounds.Width*((float)(0.45)), Y + 3);     
            }
            // strSubSumMoney takes the western medicine cost here; the herbal section later
            // overwrites it with its own.
            strSubSumMoney = obj_VO.m_strWMedicineCost;
        }

        /// <summary>
        /// 打印中间部分
        /// </summary>
        private void m_mthPrintMiddle(bool blnIsBottom=false)
        {
            // With blnIsBottom the signature band starts at 84% of page height, used when no
            // materials section follows; otherwise at 65%, directly under the western area,
            // leaving room for materials below. Y is set absolutely, so the height the list
            // reached is not taken into account.
            if(blnIsBottom)
                this.Y = this.objDraw.PageBounds.Height * 0.84f;
            else
                this.Y = this.objDraw.PageBounds.Height * 0.65f;
            float X = this.objDraw.PageBounds.Width * fltLeftIndentProp;
            float X2 = this.objDraw.PageBounds.Width * (1.0f - this.fltRightIndentProp) + 30.0f;


            Pen pen = new Pen(Color.Black, 1.0f);
            this.objDraw.Graphics.DrawLine(pen, X, Y, X2, Y);
            Y += 20.0f;

            X = this.objDraw.PageBounds.Width * fltLeftIndentProp;
            this.objDraw.Graphics.DrawString("医师:", this.objFontNormal, Brushes.Black, X, Y);

            SizeF size = this.objDraw.Graphics.MeasureString("医师:", this.objFontNormal);
            // A doctor image in the VO is drawn scaled into a 100 × 60 box next to the label,
            // starting 3 above the text line; without one, the doctor's name is printed there as
            // text.
            if (this.obj_VO.objImage != null)
            {
                RectangleF rec = new RectangleF(X + size.Width, Y - 3.0f, 100.0f, 60.0f);
                this.objDraw.Graphics.DrawImage(this.obj_VO.objImage, rec);
            }
            else
            {
                X += size.Width + 2.0f;
                this.objDraw.Graphics.DrawString(obj_VO.m_strDiagDrName, this.objFontNormal, Brushes.Black, X, Y);
            }
            X = this.objDraw.PageBounds.Width * 0.28f;
            this.objDraw.Graphics.DrawString("医生编号:" + obj_VO.m_strRecordEmpID, this.objFontNormal, Brushes.Black, X, Y);
            X = this.objDraw.PageBounds.Width * 0.55f;
            this.objDraw.Graphics.DrawString("配剂人:", this.objFontNormal, Brushes.Black, X, Y);
            X = this.objDraw.PageBounds.Width * 0.75f;
            this.objDraw.Graphics.DrawString("核对人:", this.objFontNormal, Brushes.Black, X, Y);
            // The band between its two rules is 20 + 20 + fltRowHeight high.
            Y += 20.0f + this.fltRowHeight;

            X = this.objDraw.PageBounds.Width * fltLeftIndentProp;

            this.objDraw.Graphics.DrawLine(pen, X, Y, X2, Y);
            pen.Dispose();
        }

        /// <summary>
        /// 打印中药部分
        /// </summary>
        private void m_mthPrintText2()
        {
            // Herbal rows start one row plus 5 below the column header that
            // m_mthPrintCMedicineRecipeColomn left at Y.
            this.Y += this.fltRowHeight + 5.0f;
            float fltStartPosX = this.objDraw.PageBounds.Width * fltLeftIndentProp;

            SizeF stStr = this.objDraw.Graphics.MeasureString("样", this.objFontNormal);
            double dblSum = 0;
            double dblTimes = 0;
            if (this.obj_VO.m_strTimes == null || this.obj_VO.m_strTimes.Trim() == "")
            {
                dblTimes = 1;
            }
            else
            {
                dblTimes = Convert.ToDouble(this.obj_VO.m_strTimes);
            }
            for (int i = 0; i < this.obj_VO.objPRDArr2.Count; i++)
            {
                // Priced layout: one herb per row, with the row total divided by the dose count
                // shown as its per-dose cost; a total of 30 with 3 doses prints "10.00".
                if (this.strRecipeStyleFlag == "0")
                {
                    clsOutpatientPrintRecipeDetail_VO objM = this.obj_VO.objPRDArr2[i] as clsOutpatientPrintRecipeDetail_VO;

                    fltStartPosX = this.objDraw.PageBounds.Width * fltLeftIndentProp;
                    this.objDraw.Graphics.DrawString(objM.m_strChargeName + objM.m_strDeptmedInfo, this.objFontNormal, Brushes.Black, fltStartPosX, Y);

                    fltStartPosX = this.objDraw.PageBounds.Width * 0.33f;
                    this.objDraw.Graphics.DrawString(objM.m_strDosage, this.objFontNormal, Brushes.Black, fltStartPosX, Y);

                    fltStartPosX = this.objDraw.PageBounds.Width * 0.52f;
                    this.objDraw.Graphics.DrawString(objM.m_strUsage, this.objFontNormal, Brushes.Black, fltStartPosX, Y);

                    fltStartPosX = this.objDraw.PageBounds.Width * 0.714f;
                    this.objDraw.Graphics.DrawString(objM.m_strPrice, this.objFontNormal, Brushes.Black, fltStartPosX, Y);

                    fltStartPosX = this.objDraw.PageBounds.Width * 0.894f;
                    double dblCost = Convert.ToDouble(objM.m_strSumPrice) / dblTimes;

                    this.objDraw.Graphics.DrawString(dblCost.ToString("0.00"), this.objFontNormal, Brushes.Black, fltStartPosX, Y);
                    try
                    {
                        // dblSum collects the full row totals, not per-dose values; the whole-dose
                        // figure divides it again further down.
                        dblSum = dblSum + Convert.ToDouble(objM.m_strSumPrice);
                    }
                    catch
                    {
                        dblSum = dblSum + 0.00;
                    }
                }
                else
                {
                    // Other layout: herbs print in pairs, item i on the left and i + 1 right of a
                    // "|" at 0.49W. An odd last item prints alone on the left, so 5 items fill
                    // rows 1–2, 3–4 and 5.
                    if (i == this.obj_VO.objPRDArr2.Count - 1)
                    {
                        clsOutpatientPrintRecipeDetail_VO objM = this.obj_VO.objPRDArr2[i] as clsOutpatientPrintRecipeDetail_VO;

                        fltStartPosX = this.objDraw.PageBounds.Width * fltLeftIndentProp;
                        this.objDraw.Graphics.DrawString(objM.m_strChargeName + objM.m_strDeptmedInfo, this.objFontNormal, Brushes.Black, fltStartPosX, Y);

                        fltStartPosX = this.objDraw.PageBounds.Width * 0.28f;
                        this.objDraw.Graphics.DrawString(objM.m_strDosage, this.objFontNormal, Brushes.Black, fltStartPosX, Y);

                        fltStartPosX = this.objDraw.PageBounds.Width * 0.39f;
                        this.objDraw.Graphics.DrawString(objM.m_strUsage, this.objFontNormal, Brushes.Black, fltStartPosX, Y);

                        try
                        {
                            dblSum = dblSum + Convert.ToDouble(objM.m_strSumPrice);
                        }
                        catch
                        {
                            dblSum = dblSum + 0.00;
                        }
                    }
                    else if (i <= this.obj_VO.objPRDArr2.Count - 2)
                    {
                        clsOutpatientPrintRecipeDetail_VO objM = this.obj_VO.objPRDArr2[i] as clsOutpatientPrintRecipeDetail_VO;
                        clsOutpatientPrintRecipeDetail_VO objM2 = this.obj_VO.objPRDArr2[i + 1] as clsOutpatientPrintRecipeDetail_VO;

                        fltStartPosX = this.objDraw.PageBounds.Width * fltLeftIndentProp;
                        this.objDraw.Graphics.DrawString(objM.m_strChargeName + objM.m_strDeptmedInfo, this.objFontNormal, Brushes.Black, fltStartPosX, Y);

                        fltStartPosX = this.objDraw.PageBounds.Width * 0.28f;
                        this.objDraw.Graphics.DrawString(objM.m_strDosage, this.objFontNormal, Brushes.Black, fltStartPosX, Y);

                        fltStartPosX = this.objDraw.PageBounds.Width * 0.39f;
                        this.objDraw.Graphics.DrawString(objM.m_strUsage, this.objFontNormal, Brushes.Black, fltStartPosX, Y);

                        this.objDraw.Graphics.DrawString("|", this.objFontNormal, Brushes.Black, this.objDraw.PageBounds.Width * 0.49f, Y);

                        fltStartPosX = this.objDraw.PageBounds.Width * 0.54f;
                        this.objDraw.Graphics.DrawString(objM2.m_strChargeName + objM2.m_strDeptmedInfo, this.objFontNormal, Brushes.Black, fltStartPosX, Y);

                        fltStartPosX = this.objDraw.PageBounds.Width * 0.75f;
                        this.objDraw.Graphics.DrawString(objM2.m_strDosage, this.objFontNormal, Brushes.Black, fltStartPosX, Y);

                        fltStartPosX = this.objDraw.PageBounds.Width * 0.86f;
                        this.objDraw.Graphics.DrawString(objM2.m_strUsage, this.objFontNormal, Brushes.Black, fltStartPosX, Y);

                        try
                        {
                            dblSum = dblSum + Convert.ToDouble(objM.m_strSumPrice + objM2.m_strSumPrice);
                        }
                        catch
                        {
                            dblSum = dblSum + 0.00;
                        }
                        // Skips the right-hand item just printed; with the loop's own increment, i
                        // advances by two.
                        i = i + 1;
                    }
                }
                // Each herbal row is fltRowHeight + 5 high; this section has no page-break check.
                this.Y += this.fltRowHeight + 5.0f;
            }

            this.Y += 20.0f;

            fltStartPosX = this.objDraw.PageBounds.Width * fltLeftIndentProp;
            // The dose count is printed as entered, not the defaulted value of 1.
            this.objDraw.Graphics.DrawString("服数: " + obj_VO.m_strTimes + " 服", this.objFontNormal, Brushes.Black, fltStartPosX, Y);

            double dbl = 0.00;
            try
            {
                // Whole-dose amount = sum ÷ doses, so a sum of 90 over 3 doses prints 30.00.
                dbl = dblSum / dblTimes;
            }
            catch
            {
            }
            fltStartPosX = this.objDraw.PageBounds.Width * 0.714f;
            if (this.strRecipeStyleFlag == "0")
            {
                this.objDraw.Graphics.DrawString("整剂金额: " + dbl.ToString("0.00"), this.objFontNormal, Brushes.Black, fltStartPosX, Y);
            }

            this.Y += 30.0f;
            fltStartPosX = this.objDraw.PageBounds.Width * fltLeftIndentProp;
            this.objDraw.Graphics.DrawString("整剂用法: " + obj_VO.m_strHerbalmedicineUsage, this.objFontNormal, Brushes.Black, fltStartPosX, Y);
            fltStartPosX = this.objDraw.PageBounds.Width * 0.714f;

            if (this.strRecipeStyleFlag == "0")
            {
                // The ".00" format drops a leading zero: 90 prints "90.00" but 0.5 prints ".50".
                // Both amounts appear only in the priced layout.
                this.objDraw.Graphics.DrawString("合计金额: " + dblSum.ToString(".00"), this.objFontNormal, Brushes.Black, fltStartPosX, Y);
            }

            this.strSubSumMoney = this.obj_VO.m_strZCMedicineCost;
            this.Y += 20.0f;
        }
        /// <summary>
        /// 打印注射列头
        /// </summary>
        private void m_mthPrintInjectColomn()
        {
            // The materials and treatment section starts 5 below the signature band that
            // m_mthPrintMiddle left at Y.
            this.Y += 5.0f;

            SizeF size;
            size = this.objDraw.Graphics.MeasureString("材料费及治疗费项目", this.objFontNormal);
            float X = (this.objDraw.PageBounds.Width - size.Width) / 2;
            this.objDraw.Graphics.DrawString("材料费及治疗费项目", this.objFontNormal, Brushes.Black, X, Y);
            Y += this.fltRowHeight + 3.0f;

            X = this.objDraw.PageBounds.Width * fltLeftIndentProp;
            // Headers for the left half of the page; the next block repeats them for the right
            // half, since items flow two per row.
            if (this.strRecipeStyleFlag == "0")
            {
                this.objDraw.Graphics.DrawString("项目名称", this.objFontNormal, Brushes.Black, X, this.Y);

                X = this.objDraw.PageBounds.Width * 0.28f;
                this.objDraw.Graphics.DrawString("数量", this.objFontNormal, Brushes.Black, X, this.Y);

                X = this.objDraw.PageBounds.Width * 0.36f;
                this.objDraw.Graphics.DrawString("单价", this.objFontNormal, Brushes.Black, X, this.Y);

                X = this.objDraw.PageBounds.Width * 0.44f;
                this.objDraw.Graphics.DrawString("金额", this.objFontNormal, Brushes.Black, X, this.Y);
            }
            else
            {
                this.objDraw.Graphics.DrawString("项目名称", this.objFontNormal, Brushes.Black, X, this.Y);

                X = this.objDraw.PageBounds.Width * 0.35f;
                this.objDraw.Graphics.DrawString("数量", this.objFontNormal, Brushes.Black, X, this.Y);
            }

            if (this.strRecipeStyleFlag == "0")
            {
                X = this.objDraw.PageBounds.Width * 0.52f;
                this.objDraw.Graphics.DrawString("项目名称", this.objFontNormal, Brushes.Black, X, this.Y);

                X = this.objDraw.PageBounds.Width * 0.744f;
                this.objDraw.Graphics.DrawString("数量", this.objFontNormal, Brushes.Black, X, this.Y);

                X = this.objDraw.PageBounds.Width * 0.824f;
                this.objDraw.Graphics.DrawString("单价", this.objFontNormal, Brushes.Black, X, this.Y);

                X = this.objDraw.PageBounds.Width * 0.904f;
                this.objDraw.Graphics.DrawString("金额", this.objFontNormal, Brushes.Black, X, this.Y);
            }
            else
            {
                X = this.objDraw.PageBounds.Width * 0.52f;
                this.objDraw.Graphics.DrawString("项目名称", this.objFontNormal, Brushes.Black, X, this.Y);


                X = this.objDraw.PageBounds.Width * 0.85f;
                this.objDraw.Graphics.DrawString("数量", this.objFontNormal, Brushes.Black, X, this.Y);
            }

            this.Y += this.fltRowHeight + 2.0f;
            // A dotted divider at half the page width runs from below the headers down to 90% of
            // page height.
            float X2 = this.objDraw.PageBounds.Width * 0.5f;
            float Y2 = this.objDraw.PageBounds.Height * 0.9f;

            using (Pen pen = new Pen(Color.Black, 1.0f))
            {
                pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                this.objDraw.Graphics.DrawLine(pen, X2, Y, X2, Y2);
            }

            bool blnFlag = true;
            StringFormat sfFormat = new StringFormat();
            sfFormat.Alignment = StringAlignment.Far;

            // Each injection item's row number gets a "6" prefix in the VO itself, and the list is
            // then sorted with the items' own comparison. This happens on each call, and
            // intCurRow2 indexes the sorted list.
            for (int i = 0; i < obj_VO.objinjectArr.Count; i++)
            {
                clsOutpatientPrintRecipeDetail_VO objT = this.obj_VO.objinjectArr[i] as clsOutpatientPrintRecipeDetail_VO;
                objT.m_strRowNo = "6" + objT.m_strRowNo;
            }
            this.obj_VO.objinjectArr.Sort();

            // Name boxes are as wide as this sample text plus 200 and one row high; text that does
            // not fit wraps inside the box and what falls below it is clipped.
            size = this.objDraw.Graphics.MeasureString("材料费及治疗费项目材料费", this.objFontNormal);
            for (int i = this.intCurRow2; i < this.obj_VO.objinjectArr.Count; i++)
            {
                clsOutpatientPrintRecipeDetail_VO objM = this.obj_VO.objinjectArr[i] as clsOutpatientPrintRecipeDetail_VO;
                string strTemp = "";
                // Non-blank detail usage is appended to the name after a colon.
                if (objM.m_strUsageDetail.Trim() != "")
                    strTemp = strTemp + ":" + objM.m_strUsageDetail;
                // blnFlag starts true and alternates: an item on the left half leaves Y unchanged,
                // the next goes on the right half at the same Y, and only then does Y move down a
                // row. The left name includes department info; the right one does not.
                if (blnFlag)
                {
                    X = this.objDraw.PageBounds.Width * fltLeftIndentProp;
                    RectangleF rec = new RectangleF(X, Y, size.Width + 200.0f, this.fltRowHeight);

                    if (this.strRecipeStyleFlag == "0")
                    {
                        this.objDraw.Graphics.DrawString(objM.m_strChargeName + objM.m_strDeptmedInfo + strTemp, this.objFontNormal, Brushes.Black, rec);

                        X = this.objDraw.PageBounds.Width * 0.32f;
                        this.objDraw.Graphics.DrawString(objM.m_strCount, this.objFontNormal, Brushes.Black, X, Y, sfFormat);

                        X = this.objDraw.PageBounds.Width * 0.40f;
                        this.objDraw.Graphics.DrawString(objM.m_strPrice, this.objFontNormal, Brushes.Black, X, Y, sfFormat);

                        X = this.objDraw.PageBounds.Width * 0.48f;
                        this.objDraw.Graphics.DrawString(objM.m_strSumPrice, this.objFontNormal, Brushes.Black, X, Y, sfFormat);
                    }
                    else
                    {
                        this.objDraw.Graphics.DrawString(objM.m_strChargeName + objM.m_strDeptmedInfo + strTemp, this.objFontNormal, Brushes.Black, rec);

                        X = this.objDraw.PageBounds.Width * 0.40f;
                        this.objDraw.Graphics.DrawString(objM.m_strCount, this.objFontNormal, Brushes.Black, X, Y, sfFormat);
                    }
                    this.intCurRow2++;
                    blnFlag = !blnFlag;
                }
                else
                {
                    X = this.objDraw.PageBounds.Width * 0.52f;
                    RectangleF rec = new RectangleF(X, Y, size.Width + 200.0f, this.fltRowHeight);

                    if (this.strRecipeStyleFlag == "0")
                    {
                        this.objDraw.Graphics.DrawString(objM.m_strChargeName + strTemp, this.objFontNormal, Brushes.Black, rec);

                        X = this.objDraw.PageBounds.Width * 0.784f;
                        this.objDraw.Graphics.DrawString(objM.m_strCount, this.objFontNormal, Brushes.Black, X, Y, sfFormat);

                        X = this.objDraw.PageBounds.Width * 0.864f;
                        this.objDraw.Graphics.DrawString(objM.m_strPrice, this.objFontNormal, Brushes.Black, X, Y, sfFormat);

                        X = this.objDraw.PageBounds.Width * 0.944f;
                        this.objDraw.Graphics.DrawString(objM.m_strSumPrice, this.objFontNormal, Brushes.Black, X, Y, sfFormat);
                    }
                    else
                    {
                        this.objDraw.Graphics.DrawString(objM.m_strChargeName + strTemp, this.objFontNormal, Brushes.Black, rec);

                        X = this.objDraw.PageBounds.Width * 0.9f;
                        this.objDraw.Graphics.DrawString(objM.m_strCount, this.objFontNormal, Brushes.Black, X, Y, sfFormat);
                    }
                    blnFlag = !blnFlag;
                    this.intCurRow2++;
                    this.Y += this.fltRowHeight + 3.0f;
                    // Breaks near 91% of page height when items remain; the test runs only after a
                    // right-hand item, so a row is never split across pages.
                    if (Y > this.objDraw.PageBounds.Height * 0.91f - (this.fltRowHeight + 3.0f)
                        && this.intCurRow2 < this.obj_VO.objinjectArr.Count)
                    {
                        this.IsChanegPage = true;
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// 打印结束部分
        /// </summary>
        /// <returns>还有没有没有打印完的内容 true从续页面，false打印完</returns>
        private bool m_mthPrintEnd()
        {
            // The footer sits at 92% of page height however far the sections above reached.
            this.Y = this.objDraw.PageBounds.Height * 0.92f;

            float X = this.objDraw.PageBounds.Width * fltLeftIndentProp;
            float X2 = this.objDraw.PageBounds.Width * (1.0f - this.fltRightIndentProp) + 30.0f;
            
            using (Pen pen = new Pen(Color.Black, 1.0f))
            {
                this.objDraw.Graphics.DrawLine(pen, X, Y, X2, Y);
                
            }
            Y += 5.0f;

            int intSegments = 1;//打印段数
            float fltSegement = (1.0f - this.fltLeftIndentProp * 2) / 5;//一列段域
            // The total and cashier labels print without values; the spaces inside the string set
            // the gap between them.
            this.objDraw.Graphics.DrawString("合计:            收费员: ", this.objFontNormal
                , Brushes.Black, X, Y);
            X = (fltSegement * intSegments + this.fltLeftIndentProp) * this.objDraw.PageBounds.Width;

            if (intSegments != 0)
            {
                Y += this.fltRowHeight;
            }
            X = this.objDraw.PageBounds.Width * this.fltLeftIndentProp;
            // Print date at the left margin, with the same-day validity notice on the same row,
            // centred and shifted 50 to the right.
            this.objDraw.Graphics.DrawString("打印时间: " + System.DateTime.Now.ToString("yyyy-MM-dd"),
                this.objFontNormal, Brushes.Black,
                X, Y);

            SizeF size;
            size = this.objDraw.Graphics.MeasureString("为了您的用药安全,药物处方当天有效", this.objFontBold);
            X = (this.objDraw.PageBounds.Width - size.Width) / 2+50;
            this.objDraw.Graphics.DrawString("为了您的用药安全,药物处方当天有效", this.objFontBold, Brushes.Black, X, Y);
            // The page text is right-aligned to end at 0.9W + 45, for example "第 1 页共 2 页", with
            // the total taken from m_mthCalPages.
            X = this.objDraw.PageBounds.Width * (1.0f - this.fltRightIndentProp);
            StringFormat sfFormat = new StringFormat();
            sfFormat.Alignment = StringAlignment.Far;

            this.objDraw.Graphics.DrawString("第 " + this.intCurPageB.ToString() + " 页" + "共 "
                + this.intPages.ToString() + " 页", this.objFontNormal, Brushes.Black,
                X+45, Y, sfFormat);

            sfFormat.Dispose();

            // The return value tells whether the western or materials list broke. If so, another
            // page is requested, intCurPage is set to 0 so the next call continues those lists,
            // and the page number rises. Otherwise intCurPage = 1 marks them finished, which sends
            // the herbal section to its own page.
            bool blnRid = this.IsChanegPage;
            if (this.IsChanegPage)//换页
            {
                this.IsChanegPage = false;
                this.objDraw.HasMorePages = true;
                this.intCurPage = 0;
                this.intCurPageB = this.intCurPageB + 1;
            }
            else
            {
                this.intCurPage = 1;				//中药处方会接着打印
            }

            return blnRid;
        }
        /// <summary>
        /// 打印处方
        /// </summary>
        /// <param name="strFlag">1 处方,2 贴瓶单,3 治疗单</param>
        public void m_mthBegionPrint(string strFlag)
        {
            // Flag "1" prints the prescription, "2" bottle labels with a 9 pt body font, "3" a
            // treatment sheet with an 11 pt body font; any other value returns without drawing.
            bool bolIsUse=false;
            //初始化处方颜色
            switch (strFlag)
            {
                case "1":
                    // A custom type name in the VO becomes the title label; the page is filled
                    // with the VO's RGB colour when m_blnPrintBackgroudColor is set, or with white
                    // when it is not. Color.FromArgb throws for components outside 0–255.
                    if (this.obj_VO.m_strRectype != null && this.obj_VO.m_strRectype.Trim() != "")	//自定义的处方类型
                    {
                        bolIsUse = this.obj_VO.m_blnPrintBackgroudColor;
                    }
                    break;
                case "3":
                    this.objFontNormal = new Font("SimSun", 11);
                    if (obj_VO.objinjectArr2 != null)
                    {
                        this.m_mthPrintinject();
                    }
                    else
                    {
                        // Without treatment items the whole print job is cancelled.
                        this.objDraw.Cancel = true;
                    }
                    return;
                case "2":
                    this.objFontNormal = new Font("SimSun", 9);
                    this.m_mthPrintPage();
                    return;
                default:
                    return;
            }

            //给处方初始化背景颜色
            if (bolIsUse)//使用
            {
                strRecipeType = this.obj_VO.m_strRectype;
                Color clr = Color.FromArgb(this.obj_VO.m_intRecColorR, this.obj_VO.m_intRecColorG, this.obj_VO.m_intRecColorB);

                this.objDraw.Graphics.FillRectangle(new SolidBrush(clr), 0, 0, this.objDraw.PageBounds.Width, this.objDraw.PageBounds.Height);
            }
            else if (this.obj_VO.m_strRectype != null && this.obj_VO.m_strRectype.Trim() != "" && this.obj_VO.m_blnPrintBackgroudColor == false)
                //不使用
            {
                strRecipeType = this.obj_VO.m_strRectype;

                Color clr = Color.FromArgb(255, 255, 255);
                this.objDraw.Graphics.FillRectangle(new SolidBrush(clr), 0, 0, this.objDraw.PageBounds.Width, this.objDraw.PageBounds.Height);

            }

            // A recipe-type object, when set, supplies the label text; with a non-blank remark it
            // also refills the page, in its own colour or in white by the same flag. Its
            // components are cast to byte, so in the default unchecked context 300 wraps to 44
            // rather than throwing.
            if (this.objRTVO != null)
            {
                if (this.objRTVO.REMARK_VCHR.Trim() != "" && this.obj_VO.m_blnPrintBackgroudColor == true)
                {
                    Color clr = Color.FromArgb((byte)this.objRTVO.R_INT, (byte)this.objRTVO.G_INT, (byte)this.objRTVO.B_INT);

                    this.objDraw.Graphics.FillRectangle(new SolidBrush(clr), 0, 0, this.objDraw.PageBounds.Width, this.objDraw.PageBounds.Height);
                }
                else if (this.objRTVO.REMARK_VCHR.Trim() != "" && this.obj_VO.m_blnPrintBackgroudColor == false)
                {
                    Color clr = Color.FromArgb(255, 255, 255);

                    this.objDraw.Graphics.FillRectangle(new SolidBrush(clr), 0, 0, this.objDraw.PageBounds.Width, this.objDraw.PageBounds.Height);
                }
                strRecipeType = this.objRTVO.TYPENAME_VCHR;
            }
            // The header is printed on every prescription page, continuation pages included.
            this.m_mthPrintTitle();

            //intCurpage只有在分页时才会变为1。

            if (this.intCurPage == 0 && (this.obj_VO.objPRDArr.Count > 0 || this.obj_VO.objinjectArr.Count > 0))
            {
                //intCurPage ==0 ,中药处方会接着打印

                if (intCurPage2 == 0)
                {
                    // The western column header, and with it the recomputed page total, is drawn
                    // on each page that takes this branch.
                    this.m_mthPrintWMedicineRecipeColomn();
                }

                // The western list continues from intCurRow; then, when materials items exist, the
                // signature band at 65% and the materials section go below it, otherwise the band
                // moves down to 84%.
                this.m_mthPrintText();
                if (this.obj_VO.objinjectArr != null && this.obj_VO.objinjectArr.Count > 0)
                {
                    m_mthPrintMiddle();

                    this.m_mthPrintInjectColomn();			//	注射部分
                }
                else
                    m_mthPrintMiddle(true);
                // When a break is pending the call ends here; the next page event repeats the
                // header and both lists from the saved cursors.
                if (this.m_mthPrintEnd())	//西药部分
                {
                    return;
                }
            }

            // Herbal items get a page of their own when a western page came first: intCurPage 1
            // becomes 2 and another page is requested without drawing. With no western or
            // materials items, intCurPage stays 0 and the herbal section prints on the first page
            // under the header.
            if (this.obj_VO.objPRDArr2.Count != 0)
            {
                if (this.intCurPage == 1)
                {
                    intCurPage = 2;
                    objDraw.HasMorePages = true;
                    return;
                }
                this.m_mthPrintCMedicineRecipeColomn();
                this.m_mthPrintText2();
                // The herbal section gets the signature band at 65% height and, below it at 0.6W,
                // a print time with hours and minutes; it has no page break of its own.
                this.m_mthPrintMiddle();
                float fltTemp = this.objDraw.PageBounds.Width * 0.6f;
                Y += this.fltRowHeight + 3.0f;
                this.objDraw.Graphics.DrawString("打印时间: " + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm"),this.objFontNormal,Brushes.Black,fltTemp ,Y);

            }
        }

        private void m_mthPrintPage()
        {
            // Groups are built only while intCurGroup is 0, on the first label page of a job;
            // later pages reuse the lists. An empty objinjectArr3 leaves objGroup empty, and
            // m_mthPrintGlueText then only resets the counters.
            if (intCurGroup == 0)
            {
                objGroup = new ArrayList();
                objGruopRemark = new ArrayList();
                objGruopRemarkName = new ArrayList();
                objSubGruop = new ArrayList();
                string strRowNo = "";
                string strRowTemp = "";
                for (int i = 0; i < this.obj_VO.objinjectArr3.Count; i++)
                {
                    clsOutpatientPrintRecipeDetail_VO objT = this.obj_VO.objinjectArr3[i] as clsOutpatientPrintRecipeDetail_VO;
                    // A new group starts at the first item or when the trimmed row number changes;
                    // that first item supplies the remark and signature. Row numbers 1, 1, 2 on
                    // items a, b, c give groups [a, b] and [c], with remarks from a and c.
                    if (i == 0 || objT.m_strRowNo.Trim() != strRowTemp)
                    {
                        objGruopRemark.Add(objT.m_strUsage + "," + objT.m_strFrequency + "," + objT.m_strDays + "天");

                        objGruopRemarkName.Add(objT.m_strSinature.Trim());
                    }
                    strRowNo = objT.m_strRowNo.Trim();
                    if (i == 0)
                    {
                        strRowTemp = strRowNo;
                        objSubGruop.Add(objT);
                    }
                    else
                    {
                        if (strRowNo == strRowTemp)
                        {
                            objSubGruop.Add(objT);
                        }
                        else
                        {
                            objGroup.Add(objSubGruop);
                            objSubGruop = new ArrayList();
                            objSubGruop.Add(objT);
                            strRowTemp = strRowNo;
                        }
                    }

                    // The last group is closed after the final item, since no later change of row
                    // number would add it.
                    if (i == this.obj_VO.objinjectArr3.Count - 1)
                    {
                        objGroup.Add(objSubGruop);
                    }
                }

                intCurGroup++;
            }


            m_mthPrintGlueText();
        }

        private void m_mthPrintGlueText()
        {
            if (objGroup.Count == 0)
            {
                intCurPage = 0;
                intCurGroup = 0;
            }
            else
            {
                while (objGroup.Count > 0)
                {
                    // Null entries are dropped and the loop tries the next group.
                    if (objGroup[0] == null)
                    {
                        objGroup.RemoveAt(0);
                    }
                    else
                    {
                        // Bottle labels use a fixed row height of 23 instead of a measured one, so
                        // the box lines drawn below are multiples of 23.
                        fltRowHeight = this.fltRowHeight = 23;
                        float fltStartPosX = this.objDraw.PageBounds.Width * fltLeftIndentProp;
                        float fltStartPosY = 0.0f;
                        float fltPosX1 = this.objDraw.PageBounds.Width * (0.15f - fltindent);
                        float fltPosY1 = 0.0f;
                        float fltPosX2 = this.objDraw.PageBounds.Width * (0.35f - fltindent);
                        float fltPosY2 = 0.0f;
                        float fltPosX3 = this.objDraw.PageBounds.Width * (0.5f - fltindent);
                        float fltPosY3 = 0.0f;
                        float fltPosX4 = this.objDraw.PageBounds.Width * (0.65f - fltindent);
                        float fltPosY4 = 0.0f;
                        float fltPosX5 = this.objDraw.PageBounds.Width * (0.7f - fltindent);
                        float fltPosY5 = 0.0f;
                        float fltPosX6 = this.objDraw.PageBounds.Width * (1.0f - fltRightIndentProp);
                        float fltPosY6 = 0.0f;
                        float fltPosX7 = this.objDraw.PageBounds.Width * (0.4f - fltindent);


                        Y = this.objDraw.PageBounds.Height * 0.05f;
                        fltStartPosX = this.objDraw.PageBounds.Width * fltLeftIndentProp;
                        SizeF size = this.objDraw.Graphics.MeasureString("贴瓶单", this.objFontTitle);
                        fltStartPosX = (this.objDraw.PageBounds.Width - size.Width) / 2 - fltindent;

                        this.objDraw.Graphics.DrawString("贴瓶单", this.objFontTitle, Brushes.Black, fltStartPosX, Y);
                        fltStartPosX = this.objDraw.PageBounds.Width * fltLeftIndentProp;

                        Y += this.fltRowHeight;

                        // X8 = W·(1 − 0.2 + 0.056) is the right edge of every label rule and of
                        // the right border.
                        float fltPosX8 = this.objDraw.PageBounds.Width * (1.0f - fltRightIndentProp * 2.0f + fltLeftIndentProp);

                        this.objDraw.Graphics.DrawLine(new Pen(Color.Black, 1.0f), fltStartPosX, Y, fltPosX8, Y);

                        fltStartPosY = Y;
                        fltPosY6 = fltStartPosY;
                        fltPosY3 = fltStartPosY;

                        fltPosY1 = fltStartPosY;
                        fltPosY5 = fltStartPosY;

                        fltPosY2 = fltStartPosY;

                        this.objDraw.Graphics.DrawString("姓名:" + obj_VO.m_strPatientName, this.objFontNormal, Brushes.Black, fltStartPosX + 2, Y + 3.0f);
                        this.objDraw.Graphics.DrawString("性别:" + obj_VO.m_strSex, this.objFontNormal, Brushes.Black, fltPosX2 + 2, Y + 3.0f);
                        this.objDraw.Graphics.DrawString("年龄:" + obj_VO.m_strAge + "岁", this.objFontNormal, Brushes.Black, fltPosX3 + 2, Y + 3.0f);

                        this.objDraw.Graphics.DrawString("床号:" + obj_VO.strbedNO, this.objFontNormal, Brushes.Black, fltPosX5 + 2, Y + 3.0f);
                        Y += this.fltRowHeight;

                        fltStartPosX = this.objDraw.PageBounds.Width * fltLeftIndentProp;

                        this.objDraw.Graphics.DrawLine(new Pen(Color.Black, 1.0f), fltStartPosX, Y, fltPosX8, Y);
                        // Remark and signature are read at intCurPage, which this method
                        // increments once per label page as each printed group is removed; with
                        // intCurPage at 0 on the first label, index k matches the k-th group.
                        this.objDraw.Graphics.DrawString(objGruopRemark[intCurPage].ToString(), this.objFontNormal, Brushes.Black, fltStartPosX, Y);

                        Y += this.fltRowHeight;
                        fltStartPosX = this.objDraw.PageBounds.Width * fltLeftIndentProp;
                        this.objDraw.Graphics.DrawLine(new Pen(Color.Black, 1.0f), fltStartPosX, Y, fltPosX8, Y);

                        fltPosY4 = fltPosY1 = Y;

                        this.objDraw.Graphics.DrawString("组号", this.objFontNormal, Brushes.Black, fltStartPosX + 2, Y + 3.0f);
                        this.objDraw.Graphics.DrawString("药品名称", this.objFontNormal, Brushes.Black, fltPosX1 + 2, Y + 3.0f);
                        this.objDraw.Graphics.DrawString("用量", this.objFontNormal, Brushes.Black, fltPosX4 + 2, Y + 3.0f);

                        Y += this.fltRowHeight;

                        this.objDraw.Graphics.DrawLine(new Pen(Color.Black, 1.0f), fltStartPosX, Y, fltPosX8, Y);

                        ArrayList objTemp = objGroup[0] as ArrayList;
                        float fltPosY7 = 0.0f;
                        for (int i = 0; i < objTemp.Count; i++)
                        {
                            clsOutpatientPrintRecipeDetail_VO objT = objTemp[i] as clsOutpatientPrintRecipeDetail_VO;
                            this.objDraw.Graphics.DrawString(m_mthReplaceZeroString(objT.m_strRowNo), this.objFontNormal, Brushes.Black, fltStartPosX, Y);

                            //每行最多显示25个字符
                            int intMaxLen = 0;
                            int intCount = 25;
                            string strTemp = "";
                            fltPosY7 = Y;
                            // Names are cut every 25 characters, each piece one row lower: 60
                            // characters give pieces of 25, 25 and 10. The row cursor Y still
                            // moves one row per item.
                            intMaxLen = objT.m_strChargeName.Length / intCount;
                            if (objT.m_strChargeName.Length % intCount != 0)
                            {
                                intMaxLen++;
                            }
                            for (int j = 0; j < intMaxLen; j++)
                            {
                                if (j == intMaxLen - 1)
                                {
                                    strTemp = objT.m_strChargeName.Substring(j * intCount, objT.m_strChargeName.Length - j * intCount);
                                }
                                else
                                {
                                    strTemp = objT.m_strChargeName.Substring(j * intCount, intCount);
                                }
                                this.objDraw.Graphics.DrawString(strTemp, this.objFontNormal, Brushes.Black, fltPosX1 + 2, fltPosY7 + 3.0f);
                                fltPosY7 = fltPosY7 + this.fltRowHeight;
                            }

                            this.objDraw.Graphics.DrawString(objT.m_strDosage + objT.m_strDosageUnit, this.objFontNormal, Brushes.Black, fltPosX4 + 2, Y);

                            this.objDraw.Graphics.DrawLine(new Pen(Color.Black, 1.0f), fltStartPosX, Y, fltPosX8, Y);
                            Y = Y + this.fltRowHeight;
                        }
                        this.objDraw.Graphics.DrawLine(new Pen(Color.Black, 1.0f), fltStartPosX, Y, fltPosX8, Y);
                        string strSinature = objGruopRemarkName[intCurPage].ToString();
                        this.objDraw.Graphics.DrawString("签名:" + strSinature, this.objFontNormal, Brushes.Black, fltStartPosX + 2, Y + 3.0f);
                        this.objDraw.Graphics.DrawString("打印时间:" + System.DateTime.Now.ToString("yyyy-MM-dd"), this.objFontNormal, Brushes.Black, fltPosX7 + 2, Y + 3.0f);

                        Y += this.fltRowHeight;
                        this.objDraw.Graphics.DrawLine(new Pen(Color.Black, 1.0f), fltStartPosX, Y, fltPosX8, Y);
                        this.objDraw.Graphics.DrawString("执行人:" + strSinature, this.objFontNormal, Brushes.Black, fltStartPosX + 2, Y + 3.0f);
                        this.objDraw.Graphics.DrawString("执行时间:", this.objFontNormal, Brushes.Black, fltPosX7 + 2, Y + 3.0f);

                        Y += this.fltRowHeight;
                        this.objDraw.Graphics.DrawLine(new Pen(Color.Black, 1.0f), fltStartPosX, Y, fltPosX8, Y);


                        // Vertical lines are sized by row counts. The outer borders span patient,
                        // remark, header, item, signature and executor rows, 5 + n rows: with 3
                        // items and height 23 that is 8 × 23 = 184. Name and dose dividers span
                        // header plus items (1 + n rows), the sex, age and bed dividers only the
                        // patient row, and the X7 divider the two footer rows.
                        this.objDraw.Graphics.DrawLine(new Pen(Color.Black, 1.0f), fltStartPosX, fltStartPosY, fltStartPosX, fltStartPosY + (5 + objTemp.Count) * fltRowHeight);
                        this.objDraw.Graphics.DrawLine(new Pen(Color.Black, 1.0f), fltPosX1, fltPosY1, fltPosX1, fltPosY1 + (1 + objTemp.Count) * fltRowHeight);
                        this.objDraw.Graphics.DrawLine(new Pen(Color.Black, 1.0f), fltPosX2, fltPosY2, fltPosX2, fltPosY2 + 1 * fltRowHeight);
                        this.objDraw.Graphics.DrawLine(new Pen(Color.Black, 1.0f), fltPosX3, fltPosY3, fltPosX3, fltPosY3 + fltRowHeight);
                        this.objDraw.Graphics.DrawLine(new Pen(Color.Black, 1.0f), fltPosX4, fltPosY4, fltPosX4, fltPosY4 + (1 + +objTemp.Count) * fltRowHeight);
                        this.objDraw.Graphics.DrawLine(new Pen(Color.Black, 1.0f), fltPosX5, fltPosY5, fltPosX5, fltPosY5 + fltRowHeight);
                        this.objDraw.Graphics.DrawLine(new Pen(Color.Black, 1.0f), fltPosX8, fltPosY6, fltPosX8, fltPosY6 + (5 + objTemp.Count) * fltRowHeight);

                        this.objDraw.Graphics.DrawLine(new Pen(Color.Black, 1.0f), fltPosX7, fltPosY4 + (1 + objTemp.Count) * fltRowHeight, fltPosX7, fltPosY4 + (3 + objTemp.Count) * fltRowHeight);

                        // After printing, the group is removed; if any remain, intCurPage moves on
                        // and another page is requested. After the last group both counters go
                        // back to 0, so the next job starts by regrouping.
                        objGroup.RemoveAt(0);
                        this.intCurPageTeP++;
                        if (objGroup.Count > 0)
                        {
                            this.intCurPage++;
                            this.objDraw.HasMorePages = true;
                            return;
                        }
                        else
                        {
                            this.intCurPage = 0;
                            this.intCurGroup = 0;
                        }
                    }
                }
            }
        }

        //治疗单
        private void m_mthPrintinject()
        {

            // The grouping runs only while intinjectCurPage is 0. That counter goes back to 0
            // after the last group, so the groups are built on the first page of each job.
            if (intinjectCurPage == 0)
            {
                // Items of objinjectArr2 are grouped by runs of equal trimmed row number, one
                // group per printed sheet.
                objGroupArr = new ArrayList();


                string strRowNo = "";
                for (int i = 0; i < this.obj_VO.objinjectArr2.Count; i++)
                {
                    clsOutpatientPrintRecipeDetail_VO objT = this.obj_VO.objinjectArr2[i] as clsOutpatientPrintRecipeDetail_VO;

                    if (i == 0)
                    {

                        objSubGruopArr = new ArrayList();
                        objSubGruopArr.Add(objT);
                        strRowNo = objT.m_strRowNo.Trim();

                    }
                    else
                    {
                        if (strRowNo != objT.m_strRowNo.Trim())
                        {
                            objGroupArr.Add(objSubGruopArr);
                            objSubGruopArr = new ArrayList();
                            objSubGruopArr.Add(objT);
                            strRowNo = objT.m_strRowNo.Trim();
                        }
                        else
                        {
                            objSubGruopArr.Add(objT);
                        }

                    }
                }
                // The run still open after the loop is added as the final group.
                objGroupArr.Add(objSubGruopArr);
            }

            if (objGroupArr.Count == 0)
                return;


            this.Y = this.objDraw.PageBounds.Height * 0.05f;
            float fltStartPosX = this.objDraw.PageBounds.Width * fltLeftIndentProp;
            // Hospital name and sheet title are each centred, shifted left by fltindent, and
            // stacked by their measured heights.
            SizeF size = this.objDraw.Graphics.MeasureString(obj_VO.m_strHjalririaName, this.objFontTitle);
            fltStartPosX = (this.objDraw.PageBounds.Width - size.Width) / 2 - fltindent;

            this.objDraw.Graphics.DrawString(obj_VO.m_strHjalririaName, this.objFontTitle, Brushes.Black, fltStartPosX, Y);
            Y += size.Height;

            size = this.objDraw.Graphics.MeasureString("治 疗 单", this.objFontTitle);
            fltStartPosX = (this.objDraw.PageBounds.Width - size.Width) / 2 - fltindent;
            this.objDraw.Graphics.DrawString("治 疗 单", this.objFontTitle, Brushes.Black, fltStartPosX, Y);
            Y += size.Height + 10.0f;

            size = this.objDraw.Graphics.MeasureString("样版", this.objFontNormal);
            // The sheet's row height is the normal font's height plus 4, measured with the 11 pt
            // font set by m_mthBegionPrint.
            fltRowHeight = size.Height + 4;

            fltStartPosX = this.objDraw.PageBounds.Width * fltLeftIndentProp;
            // Right edge of the sheet's rules at W·(1 − 0.2 + 0.056), narrower than the
            // prescription's rules.
            float fltPosX8 = this.objDraw.PageBounds.Width * (1.0f - fltRightIndentProp * 2.0f + fltLeftIndentProp);

            this.objDraw.Graphics.DrawLine(new Pen(Color.Black, 2.0f), fltStartPosX, Y, fltPosX8, Y);

            Y += 5.0f;
            this.objDraw.Graphics.DrawString("就诊时间:" + this.obj_VO.m_strPrintDate, this.objFontNormal, Brushes.Black, fltStartPosX, Y);

            fltStartPosX = this.objDraw.PageBounds.Width * (0.3f - fltindent);
            this.objDraw.Graphics.DrawString("姓名:" + this.obj_VO.m_strPatientName, this.objFontNormal, Brushes.Black, fltStartPosX, Y);

            fltStartPosX = this.objDraw.PageBounds.Width * (0.5f - fltindent);
            this.objDraw.Graphics.DrawString("性别:" + obj_VO.m_strSex, this.objFontNormal, Brushes.Black, fltStartPosX, Y);

            fltStartPosX = this.objDraw.PageBounds.Width * (0.6f - fltindent);
            this.objDraw.Graphics.DrawString("年龄:" + obj_VO.m_strAge + "岁", this.objFontNormal, Brushes.Black, fltStartPosX, Y);

            fltStartPosX = this.objDraw.PageBounds.Width * (0.7f - fltindent);
            this.objDraw.Graphics.DrawString("主诊医生:" + obj_VO.m_strDiagDrName, this.objFontNormal, Brushes.Black, fltStartPosX, Y);




            Y += this.fltRowHeight + 5.0f;
            fltStartPosX = this.objDraw.PageBounds.Width * fltLeftIndentProp;
            this.objDraw.Graphics.DrawLine(new Pen(Color.Black, 1.0f), fltStartPosX, Y, fltPosX8, Y);

            Y += 3.0f;
            // Column headers; m_mthPrintinjectText places the values at nearby fractions of width,
            // so the two sets of positions must change together.
            this.objDraw.Graphics.DrawString("方号", this.objFontNormal, Brushes.Black, fltStartPosX, Y);

            fltStartPosX = this.objDraw.PageBounds.Width * (0.125f - fltindent);
            this.objDraw.Graphics.DrawString("项目名称", this.objFontNormal, Brushes.Black, fltStartPosX, Y);

            fltStartPosX = this.objDraw.PageBounds.Width * (0.36f - fltindent);
            this.objDraw.Graphics.DrawString("规格", this.objFontNormal, Brushes.Black, fltStartPosX, Y);

            fltStartPosX = this.objDraw.PageBounds.Width * (0.51f - fltindent);
            this.objDraw.Graphics.DrawString("用量", this.objFontNormal, Brushes.Black, fltStartPosX, Y);

            fltStartPosX = this.objDraw.PageBounds.Width * (0.6f - fltindent);
            this.objDraw.Graphics.DrawString("用法", this.objFontNormal, Brushes.Black, fltStartPosX, Y);

            fltStartPosX = this.objDraw.PageBounds.Width * (0.685f - fltindent);
            this.objDraw.Graphics.DrawString("频率", this.objFontNormal, Brushes.Black, fltStartPosX, Y);

            fltStartPosX = this.objDraw.PageBounds.Width * (0.795f - fltindent);
            this.objDraw.Graphics.DrawString("天数", this.objFontNormal, Brushes.Black, fltStartPosX, Y);

            fltStartPosX = this.objDraw.PageBounds.Width * (0.9f - fltindent);
            this.objDraw.Graphics.DrawString("总数量", this.objFontNormal, Brushes.Black, fltStartPosX, Y);


            Y += this.fltRowHeight + 5.0f;

            m_mthPrintinjectText();
        }

        private void m_mthPrintinjectText()
        {
            float fltStartPosX = 0.0f;
            while (objGroupArr.Count > 0)
            {
                // A null front group stops drawing on this page without requesting another.
                if (objGroupArr[0] == null)
                {
                    return;
                }
                ArrayList ar = (ArrayList)objGroupArr[0];
                if (ar == null)
                {
                    objGroupArr.RemoveAt(0);
                }
                else
                {
                    ArrayList objTemp = objGroupArr[0] as ArrayList;

                    float fltY = 0.0f;
                    for (int i = 0; i < objTemp.Count; i++)
                    {
                        clsOutpatientPrintRecipeDetail_VO objT = objTemp[i] as clsOutpatientPrintRecipeDetail_VO;

                        fltStartPosX = this.objDraw.PageBounds.Width * fltLeftIndentProp;
                        this.objDraw.Graphics.DrawString(m_mthReplaceZeroString(objT.m_strRowNo), this.objFontNormal, Brushes.Black, fltStartPosX, Y);
                        fltStartPosX = this.objDraw.PageBounds.Width * (0.105f - fltindent);

                        int intMaxLen = 0;
                        // Item names are cut every 16 characters, each piece fltRowHeight + 5
                        // below the last; the other columns stay on the item's first line.
                        int intCount = 16;
                        string strTemp = "";
                        fltY = Y;
                        intMaxLen = objT.m_strChargeName.Length / intCount;
                        if (objT.m_strChargeName.Length % intCount != 0)
                        {
                            intMaxLen++;
                        }
                        for (int j = 0; j < intMaxLen; j++)
                        {
                            if (j == intMaxLen - 1)
                            {
                                strTemp = objT.m_strChargeName.Substring(j * intCount, objT.m_strChargeName.Length - j * intCount);
                            }
                            else
                            {
                                strTemp = objT.m_strChargeName.Substring(j * intCount, intCount);
                            }
                            this.objDraw.Graphics.DrawString(strTemp, this.objFontNormal, Brushes.Black, fltStartPosX, fltY);
                            fltY = fltY + this.fltRowHeight + 5.0f;
                        }

                        fltStartPosX = this.objDraw.PageBounds.Width * (0.34f - fltindent);
                        this.objDraw.Graphics.DrawString(objT.m_strSpec, this.objFontNormal, Brushes.Black, fltStartPosX, Y);
                        fltStartPosX = this.objDraw.PageBounds.Width * (0.51f - fltindent);
                        this.objDraw.Graphics.DrawString(objT.m_strDosage, this.objFontNormal, Brushes.Black, fltStartPosX, Y);
                        fltStartPosX = this.objDraw.PageBounds.Width * (0.6f - fltindent);
                        this.objDraw.Graphics.DrawString(objT.m_strUsage, this.objFontNormal, Brushes.Black, fltStartPosX, Y);
                        fltStartPosX = this.objDraw.PageBounds.Width * (0.685f - fltindent);
                        this.objDraw.Graphics.DrawString(objT.m_strFrequency, this.objFontNormal, Brushes.Black, fltStartPosX, Y);
                        fltStartPosX = this.objDraw.PageBounds.Width * (0.795f - fltindent);
                        this.objDraw.Graphics.DrawString(objT.m_strDays, this.objFontNormal, Brushes.Black, fltStartPosX, Y);
                        fltStartPosX = this.objDraw.PageBounds.Width * (0.91f - fltindent);
                        this.objDraw.Graphics.DrawString(objT.m_strCount, this.objFontNormal, Brushes.Black, fltStartPosX, Y);

                        // Y continues below the last name line, so a 40-character name, three
                        // pieces, pushes the next item down by three steps of fltRowHeight + 5.
                        Y = fltY;
                    }
                    Y += this.fltRowHeight;
                    // The signature grid follows one row below the group's last item.
                    this.m_mthPrintinjectEnd();
                    // One group per page: the printed group is removed, another page is requested
                    // while groups remain, and after the last one the counter returns to 0 so the
                    // next job regroups.
                    objGroupArr.RemoveAt(0);
                    this.intinjectCurPage++;
                    if (objGroupArr.Count > 0)
                    {
                        this.objDraw.HasMorePages = true;
                        return;
                    }
                    else
                    {
                        this.intinjectCurPage = 0;
                    }
                }
            }

        }
        //治疗单签名栏
        private void m_mthPrintinjectEnd()
        {
            // The grid's horizontal lines run from the left margin to W·(1 − 0.2 + 0.056),
            // matching the sheet's rules.
            float fltstartPosX = this.objDraw.PageBounds.Width * (1.0f - fltRightIndentProp * 2.0f + fltLeftIndentProp);
            float fltstart2 = this.objDraw.PageBounds.Width * 0.6f;
            fltstart2 = this.objDraw.PageBounds.Width * fltLeftIndentProp;

            Y += this.fltRowHeight + 10.0f;
            Pen pen1 = new Pen(Color.Black, 1.0f);
            Pen pen2 = new Pen(Color.Black, 1.0f);
            pen2.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            // Seven horizontal lines spaced fltRowHeight + 1 apart form six bands; even lines are
            // solid and odd ones dotted, so each person band and its time band are boxed together
            // by solid lines.
            for (int i = 0; i < 7; i++)
            {
                if (i % 2 == 0)
                {

                    this.objDraw.Graphics.DrawLine(pen1, fltstart2,
                        Y + (fltRowHeight + 1) * i, fltstartPosX, Y + (fltRowHeight + 1) * i);
                }
                else
                {
                    this.objDraw.Graphics.DrawLine(pen2, fltstart2,
                                                  Y + (fltRowHeight + 1) * i, fltstartPosX, Y + (fltRowHeight + 1) * i);
                }
                // Each label sits 3 below its line, inside the band under it; the seventh line
                // closes the grid and has no label.
                switch (i)
                {
                    case 0:
                        this.objDraw.Graphics.DrawString("配药人", this.objFontNormal, Brushes.Black, fltstart2 + 5, Y + (fltRowHeight + 1) * i + 3); break;
                    case 1:
                        this.objDraw.Graphics.DrawString("时间", this.objFontNormal, Brushes.Black, fltstart2 + 5, Y + (fltRowHeight + 1) * i + 3); break;
                    case 2:
                        this.objDraw.Graphics.DrawString("复核人", this.objFontNormal, Brushes.Black, fltstart2 + 5, Y + (fltRowHeight + 1) * i + 3); break;
                    case 3:
                        this.objDraw.Graphics.DrawString("时间", this.objFontNormal, Brushes.Black, fltstart2 + 5, Y + (fltRowHeight + 1) * i + 3); break;
                    case 4:
                        this.objDraw.Graphics.DrawString("执行人", this.objFontNormal, Brushes.Black, fltstart2 + 5, Y + (fltRowHeight + 1) * i + 3); break;
                    case 5:
                        this.objDraw.Graphics.DrawString("时间", this.objFontNormal, Brushes.Black, fltstart2 + 5, Y + (fltRowHeight + 1) * i + 3); break;
                }
            }
            int intCount = 6;

            float fltPosY = 0.15f;
            // Vertical dividers stand at W·(0.056 + 0.15·i) for i = 1 to 5, each as tall as the
            // six bands; index 0 would fall on the left margin and is skipped. With W = 800 they
            // fall at 164.8, 284.8, 404.8, 524.8 and 644.8.
            for (int i = 0; i < intCount; i++)
            {
                fltstartPosX = this.objDraw.PageBounds.Width * (fltLeftIndentProp + fltPosY * i);

                if (i != 0)
                {
                    this.objDraw.Graphics.DrawLine(pen1, fltstartPosX, Y, fltstartPosX, Y + (fltRowHeight + 1) * 6);
                }
            }

            pen1.Dispose();
        }
        #endregion

    }
}
