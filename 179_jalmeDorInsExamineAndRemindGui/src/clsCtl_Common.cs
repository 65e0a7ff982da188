/*
 * Looks up insurance code texts in a table that is loaded once and kept in a static field shared
 * by every caller and instance. It also reads a two-part supervision code list from system
 * parameter 9800. Lookups filter the cached table with DataTable.Select after doubling single
 * quotes in the values, and the instance methods repeat the static ones.
 */
using System;
using System.Data;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using System.Linq;

namespace jalmeDor.Ins.ExamineAndRemind.Gui
{
    public class clsCtl_Common : clsController_Base
    {
        private static clsDcl_DomainControler objDomain = new clsDcl_DomainControler();

        /// <summary>
        /// Cached code table, loaded on the first lookup and not reloaded afterwards, so it keeps
        /// its first contents for the life of the process.
        /// </summary>
        private static DataTable m_dtbYiBaoCodeInfo = null;

        /// <summary>
        /// Doubles single quotes so a value cannot end the filter literal early; O'Neil becomes
        /// O''Neil. Null stays null, and string.Format then writes it as an empty literal ''.
        /// </summary>
        private static string EscapeFilterValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 根据AAA102代码查询文本
        /// 返回""是没有找到
        /// </summary>
        /// <param name="aaa100"></param>
        /// <param name="aaa102"></param>
        /// <returns></returns>
        public static string m_mthGetYiBaoText(string aaa100, string aaa102)
        {
            DataRow[] drS;
            if(m_dtbYiBaoCodeInfo == null)
            {
                long lngRes = objDomain.m_mthGetYiBaoCodeInfo(out m_dtbYiBaoCodeInfo);
            }

            drS = m_dtbYiBaoCodeInfo.Select(string.Format("aaa100 = '{0}' and  aaa102 = '{1}'", EscapeFilterValue(aaa100), EscapeFilterValue(aaa102)));

            if (drS.Length == 0)
            {
                return string.Empty;
            }
            // Returns aaa103 of the first match only. Further rows with the same aaa100/aaa102
            // pair are ignored.
            return drS[0]["aaa103"].ToString();
        }
        /// <summary>
        /// 根据类型代码获取数据表
        /// </summary>
        /// <param name="aaa100"></param>
        /// <returns></returns>
        public static DataTable m_mthGetYiBaoCodeInfoByType(string aaa100)
        {
            DataRow[] drS;
            if (m_dtbYiBaoCodeInfo == null)
            {
                long lngRes = objDomain.m_mthGetYiBaoCodeInfo(out m_dtbYiBaoCodeInfo);
            }

            drS = m_dtbYiBaoCodeInfo.Select(string.Format("aaa100 = '{0}'", EscapeFilterValue(aaa100)));

            // CopyToDataTable throws on an empty sequence, so no match returns Clone instead: a
            // table with the same columns and no rows.
            if (drS.Length == 0)
            {
                return m_dtbYiBaoCodeInfo.Clone();
            }
            return drS.CopyToDataTable();
        }

        /// <summary>
        /// 获取医保监管机构编号
        /// </summary>
        /// <returns></returns>
        public static string[] m_mthGetJGBH()
        {
            // The value has to split into exactly two parts on ';'. Empty pieces are dropped, so
            // "A;;B" still gives two parts, while "A" or "A;B;C" gives two empty strings.
            string jgbh = clsGlobalParameterSettingTool.s_strGetSysParameterValue("9800", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            // aaa027     aaa027benar
            string[] jgbhArr = jgbh.Split(new string[] { ";" }, StringSplitOptions.RemoveEmptyEntries);
            if (jgbhArr.Length == 2)
            {
                return jgbhArr;
            }
            return new string[] { "", "" };
        }


        /// <summary>
        /// Instance twin of m_mthGetYiBaoCodeInfoByType, sharing the same static cache and the same
        /// empty-result rule.
        /// </summary>
        public DataTable m_mthGetYiBaoCodeInfoByTypeEx(string aaa100)
        {
            DataRow[] drS;
            if (m_dtbYiBaoCodeInfo == null)
            {
                long lngRes = objDomain.m_mthGetYiBaoCodeInfo(out m_dtbYiBaoCodeInfo);
            }

            drS = m_dtbYiBaoCodeInfo.Select(string.Format("aaa100 = '{0}'", EscapeFilterValue(aaa100)));

            if (drS.Length == 0)
            {
                return m_dtbYiBaoCodeInfo.Clone();
            }
            return drS.CopyToDataTable();
        }

        /// <summary>
        /// 获取医保监管机构编号
        /// </summary>
        /// <returns></returns>
        public string[] m_mthGetJGBHExt()
        {
            // Instance twin of m_mthGetJGBH, with the same parameter and the same two-part split
            // rule.
            string jgbh = clsGlobalParameterSettingTool.s_strGetSysParameterValue("9800", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            // aaa027     aaa027benar
            string[] jgbhArr = jgbh.Split(new string[] { ";" }, StringSplitOptions.RemoveEmptyEntries);
            if (jgbhArr.Length==2)
            {
                return jgbhArr;
            }        
            return new string[] { "","" };
        }

    }

}
