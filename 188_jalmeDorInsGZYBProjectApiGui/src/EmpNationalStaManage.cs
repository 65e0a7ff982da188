/*
 * Maps an employee id to a national code and name. The database is queried through clsDcl_Common
 * the first time an id is requested, and the result is kept in a per-id cache on one shared
 * instance.
 */
using System.Collections.Generic;
using System.Data;
namespace jalmeDor.Ins.GZYBProjectApi.Gui
{
    class EmpNationalStaManage
    {
        static EmpNationalStaManage instance;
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
        clsDcl_Common objDamin = null;
        Dictionary<string,YBDictItemInfo> dictCollection = new Dictionary<string, YBDictItemInfo>();
        public EmpNationalStaManage()
        {
            objDamin = new clsDcl_Common();
        }
        public YBDictItemInfo this[string empid]
        {
            get
            {
                // AddDictSource runs only for ids not yet cached, so its Add cannot hit a
                // duplicate key.
                if (!dictCollection.ContainsKey(empid))
                {
                    AddDictSource(empid);
                }
                // If the query returned no rows, nothing was cached, so an empty YBDictItemInfo is
                // returned and the next lookup for that id queries again.
                if (dictCollection.ContainsKey(empid))
                    return dictCollection[empid];
                else
                    return new YBDictItemInfo();
            }
        }
        void AddDictSource(string empid)
        {
            YBDictItemInfo info = new YBDictItemInfo();
            DataTable dt = null;
            objDamin.m_lngLoadEmpNationalData(empid, out dt);
            if (dt != null && dt.Rows.Count > 0)
            {
                // Unlike the department lookup, a blank code is cached as it is, with no fallback.
                info.Code = dt.Rows[0]["nationalcode_chr"].ToString();
                info.Name = dt.Rows[0]["nationalname_chr"].ToString();
                dictCollection.Add(empid, info);
            }
        }
    }
}
