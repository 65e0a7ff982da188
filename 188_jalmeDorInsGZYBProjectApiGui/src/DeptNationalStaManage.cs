/*
 * Maps a department id to a national code and name. Each id is loaded from the database through
 * clsDcl_Common on its first lookup and then cached in one shared instance. Every id looked up is
 * cached, with "D99" and its fixed name stored when no usable code is found.
 */
using System.Collections.Generic;
using System.Data;
namespace jalmeDor.Ins.GZYBProjectApi.Gui
{
    class DeptNationalStaManage
    {
        static DeptNationalStaManage instance;
        public static DeptNationalStaManage Instance
        {
            get
            {
                // Created on first access; later calls return the same object and the same cache.
                if (instance == null)
                {
                    instance = new DeptNationalStaManage();
                }
                return instance;
            }
        }
        clsDcl_Common objDamin = null;
        Dictionary<string,YBDictItemInfo> dictCollection = new Dictionary<string, YBDictItemInfo>();
        public DeptNationalStaManage()
        {
            objDamin = new clsDcl_Common();
        }
        public YBDictItemInfo this[string deptid]
        {
            get
            {
                // A null id throws here, because Dictionary rejects null keys.
                if (!dictCollection.ContainsKey(deptid))
                {
                    AddDictSource(deptid);
                }
                // AddDictSource adds the id on every path, so once it returns normally the
                // fallback branch below is not reached.
                if (dictCollection.ContainsKey(deptid))
                    return dictCollection[deptid];
                else
                    return new YBDictItemInfo();
            }
        }
        void AddDictSource(string deptid)
        {
            YBDictItemInfo info = new YBDictItemInfo();
            DataTable dt = null;
            // Only the first returned row is read; any further rows are ignored.
            objDamin.m_lngLoadDeptNationalData(deptid, out dt);
            if (dt != null && dt.Rows.Count > 0)
            {
                // A DBNull code converts to an empty string, so it also takes the "D99" fallback
                // below.
                if (!string.IsNullOrWhiteSpace(dt.Rows[0]["nationalcode_chr"].ToString()))
                {
                    info.Code = dt.Rows[0]["nationalcode_chr"].ToString();
                    info.Name = dt.Rows[0]["nationalname_chr"].ToString();
                    dictCollection.Add(deptid, info);
                }
                else
                {
                    info.Code = "D99";
                    info.Name = "其他科室";
                    dictCollection.Add(deptid, info);
                }
             
            }
            else
            {
                info.Code = "D99";
                info.Name = "其他科室";
                dictCollection.Add(deptid, info);
            }
        }
    }
}
