using System.Collections.Generic;
using System.Data;
using jalmeDor.Valrilor.ElectronicInvoice.ValueObject;
using jalmeDor.Valrilor.ElectronicInvoice.Viewer;

namespace jalmeDor.Valrilor.ElectronicInvoice
{
    /// <summary>
    /// 挂号收费项目对应的电子票据收费类别：Text 票据项目编码，Tag 票据项目名称，Value 该类别下的收费项目ID
    /// （OpdRegEInvoice 按 itemid 在 Value 中查找）
    /// </summary>
    public class RegisterChargeType
    {
        private List<ListItem<List<string>>> _RegisterType;

        public List<ListItem<List<string>>> Items
        {
            get
            {
                // 每个实例只加载一次
                if (_RegisterType == null)
                {
                    clsDcl_Common dcl = new clsDcl_Common();
                    _RegisterType = new List<ListItem<List<string>>>();
                    DataTable dt;
                    dcl.GetRegisterChargeType(out dt);
                    if (dt != null)
                    {
                        Dictionary<string, ListItem<List<string>>> dicItems = new Dictionary<string, ListItem<List<string>>>();
                        foreach (DataRow row in dt.Rows)
                        {
                            string strCode = row["ebillcode_chr"].ToString();
                            ListItem<List<string>> item;
                            if (!dicItems.TryGetValue(strCode, out item))
                            {
                                item = new ListItem<List<string>>()
                                {
                                    Text = strCode,
                                    Tag = row["ebillname_chr"].ToString(),
                                    Value = new List<string>()
                                };
                                dicItems.Add(strCode, item);
                                _RegisterType.Add(item);
                            }
                            item.Value.Add(row["itemid_chr"].ToString());
                        }
                    }
                }
                return _RegisterType;
            }
        }
    }
}
