/*
 * Resolves a local diagnosis or family-planning code to its matched entry by querying
 * clsDcl_Common on every indexer access; nothing is kept between calls. The first returned row
 * fills the code, the name and both pairs of matched code and name. With no rows, the result
 * carries only the requested code.
 */
using System.Data;
using System.Collections.Generic;
using jalmeDor.Ins.SDJNYB.ValueObject;

namespace jalmeDor.Ins.SDJNYB.Gui
{
    /// <summary>
    /// 医保诊断计划生育匹配缓存类
    /// </summary>
    internal class ICDMatchedManage
    {
        private static ICDMatchedManage instance;
        public static ICDMatchedManage Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new ICDMatchedManage();
                }
                return instance;
            }
        }
        private clsDcl_Common objDamin = null;
        private Dictionary<string, YBMatchItemInfo> dictCollection = new Dictionary<string, YBMatchItemInfo>();

        public ICDMatchedManage()
        {
            this.objDamin = new clsDcl_Common();
        }

        /// <summary>
        /// 获得
        /// </summary>
        /// <param name="codeEnum"></param>
        /// <returns></returns>
        public YBMatchItemInfo this[CodeEnum codeEnum, string code]
        {
            get
            {
                return this.GetDictSource(codeEnum, code);
            }
        }

        private YBMatchItemInfo GetDictSource(CodeEnum codeEnum, string code)
        {
            YBMatchItemInfo infoYBmatch = new YBMatchItemInfo();
            DataTable dtbSource = null;
            // CodeEnum.ICD maps to match type 0 and every other enum value maps to 1, so any value
            // added to CodeEnum takes the family-planning path.
            int matchType = codeEnum == CodeEnum.ICD ? 0 /*疾病诊断*/: 1/*计划生育*/;
            this.objDamin.m_lngLoadICDMatchedItem(matchType, code, out dtbSource);
            if (dtbSource != null && dtbSource.Rows.Count > 0)
            {
                infoYBmatch.Code = dtbSource.Rows[0]["code"].ToString();
                infoYBmatch.Name = dtbSource.Rows[0]["name"].ToString();
                infoYBmatch.YBCode = dtbSource.Rows[0]["ybcode"].ToString();
                infoYBmatch.YBName = dtbSource.Rows[0]["ybname"].ToString();
                infoYBmatch.SYBCode = dtbSource.Rows[0]["sybcode"].ToString();
                infoYBmatch.SYBName = dtbSource.Rows[0]["sybname"].ToString();
            }
            else
            {
                // Echoing the input keeps Code filled when no match exists, so a caller can still
                // tell which code was asked for; the other fields keep whatever the
                // YBMatchItemInfo constructor sets.
                infoYBmatch.Code = code;
            }
            return infoYBmatch;
        }
    }
}
