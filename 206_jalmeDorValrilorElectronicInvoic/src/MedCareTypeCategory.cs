/*
 * Loads the medical-care type table once per instance through clsDcl_Common and serves it as
 * ListItem entries. Entries are looked up by type id, and unknown ids get a fallback item.
 */
using System.Collections.Generic;
using System.Linq;

using System.Data;
using jalmeDor.Valrilor.ElectronicInvoice.ValueObject;
using jalmeDor.Valrilor.ElectronicInvoice.Viewer;

namespace jalmeDor.Valrilor.ElectronicInvoice
{
    /// <summary>
    /// 医疗类型加载类
    /// </summary>
    public class MedCareTypeCategory
    {
        private List<ListItem> _medCare;

        /// <summary>
        /// 所有医疗类型集合
        /// </summary>
        public List<ListItem> Items
        {
            get
            {
                // Loaded lazily on first access and then cached. If the query yields no table, the
                // empty list is cached too, so later reads never retry.
                if (_medCare == null)
                {
                    clsDcl_Common dcl = new clsDcl_Common();
                    _medCare = new List<ListItem>();
                    DataTable dt;
                    dcl.GetZalraNexType(out dt);
                    if (dt != null)
                    {
                        _medCare.Clear();
                        foreach (DataRow row in dt.Rows)
                        {
                            ListItem item = new ListItem();
                            // Text holds the type id used as the lookup key, Tag the display name
                            // and Value the e-bill code.
                            item.Text = row["typeid_chr"].ToString();
                            item.Tag = row["typename_vchr"].ToString();
                            item.Value = row["ebillcode_chr"].ToString();
                            _medCare.Add(item);
                        }
                    }
                }
                return _medCare;
            }
        }
        /// <summary>
        /// 根据编码索引医疗类型集合
        /// </summary>
        /// <param name="payType">医疗类型编码</param>
        /// <returns>ListItem</returns>
        public ListItem this[string payType]
        {
            get
            {
                // Matches on Text and returns the first hit when ids repeat.
                var v = Items.Where(p => p.Text == payType).ToList();
                if (v?.Count>0)
                {
                    return v[0];
                }
                else
                {
                    // An unknown or null id yields a new non-insurance item with empty Text
                    // instead of null, so callers can read Tag and Value without a check.
                    return new ListItem() { Text = "", Tag = "非医保", Value = "非医保" };
                }
            }
        }
    }
}
