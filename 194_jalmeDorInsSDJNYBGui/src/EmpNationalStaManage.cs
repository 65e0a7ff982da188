/*
 * Maps an employee id to a national code and name, read from the nationalcode_chr and
 * nationalname_chr columns of the first row clsDcl_Common returns. Found entries are cached by id
 * on the lazily created Instance.
 */
using System.Collections.Generic;
using System.Data;

namespace jalmeDor.Ins.SDJNYB.Gui
{
    /// <summary>
    /// 医务人员国家编码
    /// </summary>
    internal class EmpNationalStaManage
    {
        private static EmpNationalStaManage instance;
        public static EmpNationalStaManage Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new EmpNationalStaManage();
                }
                return instance;
            }
        }
        private clsDcl_Common objDamin = null;
        private Dictionary<string, YBDictItemInfo> dictCollection = new Dictionary<string, YBDictItemInfo>();

        public EmpNationalStaManage()
        {
            this.objDamin = new clsDcl_Common();
        }

        public YBDictItemInfo this[string empid]
        {
            get
            {
                if (!dictCollection.ContainsKey(empid))
                {
                    AddDictSource(empid);
                }

                // Ids with no rows are never stored, so each such access queries again and returns
                // a new empty YBDictItemInfo rather than null.
                return this.dictCollection.ContainsKey(empid) ? (dictCollection[empid]) : (new YBDictItemInfo());
            }
        }

        private void AddDictSource(string empid)
        {
            YBDictItemInfo info = new YBDictItemInfo();
            DataTable dtbSource = null;
            this.objDamin.m_lngLoadEmpNationalData(empid, out dtbSource);
            if (dtbSource != null && dtbSource.Rows.Count > 0)
            {
                info.Code = dtbSource.Rows[0]["nationalcode_chr"].ToString();
                info.Name = dtbSource.Rows[0]["nationalname_chr"].ToString();
                // Add is reached only after the indexer found the id absent, so through the
                // indexer it never meets a duplicate key.
                this.dictCollection.Add(empid, info);
            }
        }
    }
}
