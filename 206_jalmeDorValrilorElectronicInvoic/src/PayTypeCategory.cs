/*
 * Resolves a payment-type key to a ListItem carrying its e-bill name and code. Outpatient keys are
 * looked up in a table loaded once per instance through clsDcl_Common. Inpatient settlement keys
 * and deposit shift-change keys use two fixed lists held in memory. The two-argument indexer picks
 * the source by enum value, and each path returns the first item whose Text equals the key.
 */
using System.Collections.Generic;
using System.Linq;

using System.Data;
using jalmeDor.Valrilor.ElectronicInvoice.ValueObject;
using jalmeDor.Valrilor.ElectronicInvoice.Viewer;
namespace jalmeDor.Valrilor.ElectronicInvoice
{
    /// <summary>
    /// 支付方式类型加载类
    /// </summary>
    public class PayTypeCategory
    {
        /// <summary>
        /// Channel codes for cash and medical insurance. The cash value matches the "02" cash code
        /// in the fixed lists below.
        /// </summary>
        public string PayChannelCodeXianJin = "02";
        public string PayChannelCodeYiBao = "11";

        private List<ListItem> _PayType;
        
        /// <summary>
        /// 所有支付方式集合
        /// </summary>
        public List<ListItem> Items
        {
            get
            {   
                // Same lazy load as MedCareTypeCategory: filled once, and an empty list stays
                // cached if no table comes back.
                if (_PayType == null)
                {
					clsDcl_Common dcl = new clsDcl_Common();
                    _PayType = new List<ListItem>();
                    DataTable dt;
					dcl.GetPayType(out dt);
                    if (dt != null)
                    {
                        _PayType.Clear();
                        foreach (DataRow row in dt.Rows)
                        {
                            ListItem item = new ListItem();
                            item.Text = row["paytypeid_vchr"].ToString();
                            item.Tag = row["EBILLname_CHR"].ToString();
                            item.Value = row["EBILLCODE_CHR"].ToString();
                            
                            _PayType.Add(item);
                        }
                    }
                }
                return _PayType;
            }
        }
        /// <summary>
        /// 根据名称索引支付方式集合
        /// </summary>
        /// <param name="payType">支付方式名称</param>
        /// <returns>ListItem</returns>
        public ListItem this[string payType]
        {
            get
            {
                // First throws InvalidOperationException when no item matches, unlike the
                // medical-care lookup, which falls back to a default item.
                ListItem first = Items.First(p => p.Text == payType);
                return first;
            }
        }
        /// <summary>
        /// 住院预交金交班切换的支付方式
        /// </summary>
        private List<ListItem> IpdPreItems = new List<ListItem>
        { 
            new ListItem { Text = "1", Tag = "现金", Value = "02" },
            new ListItem { Text = "2", Tag = "支票", Value = "06" },
            new ListItem { Text = "3", Tag = "银联卡", Value = "08" },
            new ListItem { Text = "4", Tag = "支票", Value = "06" },
            new ListItem { Text = "5", Tag = "其他", Value = "00" },
            new ListItem { Text = "6", Tag = "支付宝", Value = "04" },
            new ListItem { Text = "7", Tag = "微信", Value = "05" }
        };
        /// <summary>
        /// 住院结算的支付方式
        /// </summary>
        private List<ListItem> IpdItems = new List<ListItem>
        {
            new ListItem { Text = "0", Tag = "预交金", Value = "12" },
            new ListItem { Text = "1", Tag = "现金", Value = "02" },
            new ListItem { Text = "2", Tag = "支票", Value = "06" },
            new ListItem { Text = "3", Tag = "银联卡", Value = "08" },
            new ListItem { Text = "4", Tag = "支票", Value = "06" },
            new ListItem { Text = "5", Tag = "支票", Value = "06" },
            new ListItem { Text = "6", Tag = "其他", Value = "00" },
            new ListItem { Text = "7", Tag = "微信", Value = "05" },
            new ListItem { Text = "8", Tag = "支付宝", Value = "04" }
        };
        /// <summary>
        /// 根据名称索引支付方式集合
        /// </summary>
        /// <param name="payType">支付方式名称</param>
        /// <returns>ListItem</returns>
        public ListItem this[PayTypeCategoryEnum payEnum, string payType]
        {
            get
            {
                switch (payEnum)
                {
                    case PayTypeCategoryEnum.Opd:
                        // Outpatient lookups reuse the database-backed single-key indexer.
                        return this[payType];
                    case PayTypeCategoryEnum.Ipd:
                        // Ipd keys run from "0" to "8", with "0" the prepaid deposit, and several
                        // keys share the cheque code "06". A missing key throws, as in the
                        // outpatient lookup.
                        return IpdItems.Where(p => p.Text == payType).First();
                    case PayTypeCategoryEnum.PreIpd:
                        // The deposit list is keyed differently from the settlement list: "6" is
                        // Alipay here but "other" under Ipd, so the enum chosen decides what a key
                        // means.
                        return IpdPreItems.Where(p => p.Text == payType).First();
                }
                // Reached only for an enum value with no case above, and returns null rather than
                // throwing.
                return null;
            }
        }
    }
}
