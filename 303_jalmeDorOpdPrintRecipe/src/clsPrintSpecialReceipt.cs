/*
 * Fills a DataWindow receipt template with a patient's phone, name, service date and doctor, then
 * sets one label for each nonzero fee and prints it. Free-text values go through an escape helper
 * before being placed inside the single-quoted Modify expressions.
 */
using System;
using Sybase.DataWindow;
using jalmeDor.Base.Global.Info;
using jalmeDor.Opd.ValueObject;

namespace jalmeDor.Opd.Print.Recipe
{
    public class clsPrintSpecialReceipt
    {
        public void m_mthPrintSpecialRep(DataWindowControl p_dwc, clsSpecialReceipt_VO p_objVO)
        {

            //t_Phone  电话
            //t_name 名字
            //t_dt 时间
            //t_doctor 医生名字

            p_dwc.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibraryDynamic("opd.recipe", "t_receipt");
            p_dwc.DataWindowObject = "t_receipt";
            // Reset runs after the template is switched, so no rows left from earlier use of the
            // control reach the printout.
            p_dwc.Reset();

            p_dwc.Modify("t_Phone.text='" + m_strEscapeText(p_objVO.m_strPhone) + "'");
            p_dwc.Modify("t_name.text='" + m_strEscapeText(p_objVO.m_strName) + "'");
            // The date needs no escaping because the format yields only digits and hyphens.
            p_dwc.Modify("t_dt.text='" + p_objVO.m_dtService.ToString("yyyy-MM-dd") + "'");
            p_dwc.Modify("t_doctor.text='" + m_strEscapeText(p_objVO.m_strServiceDoctor) + "'");


            // A zero fee is skipped, so its label keeps whatever text the template already holds.
            if (p_objVO.m_decGuaHaof != 0)
            {
                p_dwc.Modify("t_guahao.text='" + p_objVO.m_decGuaHaof.ToString() + "'");
            }
            if (p_objVO.m_decZiXunf != 0)
            {
                p_dwc.Modify("t_zixun.text='" + p_objVO.m_decZiXunf.ToString()+ "'");
            }
            if (p_objVO.m_decJianYanf != 0)
            {
                p_dwc.Modify("t_jianyan.text='" + p_objVO.m_decJianYanf.ToString() + "'");
            }
            if (p_objVO.m_decPifucsf != 0)
            {
                p_dwc.Modify("t_pfces.text='" + p_objVO.m_decPifucsf.ToString() + "'");
            }
            if (p_objVO.m_decYiQifwf != 0)
            {
                p_dwc.Modify("t_yiqihuli.text='" + p_objVO.m_decYiQifwf.ToString() + "'");
            }
            if (p_objVO.m_decJiaju1 != 0)
            {
                p_dwc.Modify("t_jj1.text='" + p_objVO.m_decJiaju1.ToString() + "'");
            }
            if (p_objVO.m_decJiaju2 != 0)
            {
                p_dwc.Modify("t_jj2.text='" + p_objVO.m_decJiaju2.ToString() + "'");
            }
            if (p_objVO.m_decJiaju3 != 0)
            {
                p_dwc.Modify("t_jj3.text='" + p_objVO.m_decJiaju3.ToString() + "'");
            }
            if (p_objVO.m_decJiaju4 != 0)
            {
                p_dwc.Modify("t_jj4.text='" + p_objVO.m_decJiaju4.ToString() + "'");
            }
            if (p_objVO.m_decJiaju5 != 0)
            {
                p_dwc.Modify("t_jj5.text='" + p_objVO.m_decJiaju5.ToString() + "'");
            }
            // Printing comes only after every Modify call, so the output reflects all the labels
            // set above.
            p_dwc.Print(false);


        }

        /// <summary>
        /// Returns null unchanged, and concatenating null gives an empty label; any other text has
        /// tildes and quotes prefixed with a tilde.
        /// </summary>
        private static string m_strEscapeText(string p_strText)
        {
            if (p_strText == null)
            {
                return p_strText;
            }
            // Tildes are doubled first so the tildes added before quotes are not doubled again;
            // for example, O'Neil becomes O~'Neil.
            return p_strText.Replace("~", "~~").Replace("'", "~'").Replace("\"", "~\"");
        }
    }
}
