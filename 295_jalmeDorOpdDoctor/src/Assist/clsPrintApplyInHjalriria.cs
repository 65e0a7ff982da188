using System;
using System.Drawing;
using System.Drawing.Printing;
using jalmeDor.Opd.ValueObject;

namespace jalmeDor.Opd.Doctor.Assist
{
    /// <summary>
    /// 住院通知单打印: frmInhjalririaCard_selbezo 的 PrintPage 中把申请信息画到一页上
    /// </summary>
    public class clsPrintApplyInHjalriria
    {
        private readonly clsApplyInHjalririaPrint_VO m_objVo;

        public clsPrintApplyInHjalriria(clsApplyInHjalririaPrint_VO p_objVo)
        {
            m_objVo = p_objVo ?? new clsApplyInHjalririaPrint_VO();
        }

        /// <summary>
        /// 打印一页
        /// </summary>
        public void m_mthBegionPrint(PrintPageEventArgs e)
        {
            Graphics g = e.Graphics;
            using (Font fntTitle = new Font("宋体", 16F, FontStyle.Bold))
            using (Font fntText = new Font("宋体", 10.5F))
            {
                float fltLeft = e.MarginBounds.Left;
                float fltTop = e.MarginBounds.Top;
                float fltWidth = e.MarginBounds.Width;
                string strTitle = m_objVo.HjalririaTitle + "住院通知单";
                SizeF szTitle = g.MeasureString(strTitle, fntTitle);
                g.DrawString(strTitle, fntTitle, Brushes.Black, fltLeft + (fltWidth - szTitle.Width) / 2, fltTop);
                float fltLine = fltTop + szTitle.Height + 20;
                float fltStep = fntText.GetHeight(g) + 10;
                string[,] strArr = new string[,]
                {
                    { "姓名:" + m_objVo.PatientName, "性别:" + m_objVo.Sex, "年龄:" + m_objVo.Age },
                    { "出生日期:" + m_objVo.BirthDay_Year + "年" + m_objVo.BirthDay_Month + "月" + m_objVo.BirthDay_Day + "日", "住院号:" + m_objVo.InpatientID, "" },
                    { "家庭住址:" + m_objVo.HomeAddress, "", "" },
                    { "联系人:" + m_objVo.LinkMan, "关系:" + m_objVo.Relation, "电话:" + m_objVo.RelationTel },
                    { "入院日期:" + m_objVo.InhjalririaDate_Year + "年" + m_objVo.InhjalririaDate_Month + "月" + m_objVo.InhjalririaDate_Day + "日" + m_objVo.InhjalririaDate_Hour + "时", "病区:" + m_objVo.Room, "预交金:" + m_objVo.Money },
                    { "入院情况:" + m_objVo.InHjalririaCase, "", "" },
                    { "诊断:" + m_objVo.Diag, "", "" },
                    { "", "", "医生:" + m_objVo.DoctorName }
                };
                for (int i = 0; i < strArr.GetLength(0); i++)
                {
                    for (int j = 0; j < 3; j++)
                    {
                        if (strArr[i, j].Length == 0) continue;
                        g.DrawString(strArr[i, j], fntText, Brushes.Black, fltLeft + j * fltWidth / 3, fltLine);
                    }
                    fltLine += fltStep;
                }
            }
            e.HasMorePages = false;
        }
    }
}
