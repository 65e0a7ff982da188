using System;
using System.Collections;

namespace jalmeDor.Ipd.ValueObject
{
	/// <summary>
	/// clsBihPaymentScale_VO 的摘要说明。
	/// </summary>
	[Serializable]
	public class clsBihPaymentScale_VO :  jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO, IComparable
	{
		public decimal TotalMny = 0;			//住院费用总和
		/// <summary>
		/// 费用大类的名称
		/// </summary>
		public string CatName = "";
		/// <summary>
		/// 排序码
		/// </summary>
		public int SortCode = 0;
		/// <summary>
		/// 存在大类中的支付方式
		/// </summary>
		public System.Collections.ArrayList PayTypeArr = new System.Collections.ArrayList();
		/// <summary>
		/// Sorts by SortCode ascending. Any other type, including null, compares as equal instead
		/// of throwing.
		/// </summary>
		public int CompareTo(object obj) 
		{
			if(obj is clsBihPaymentScale_VO)  
			{ 
				clsBihPaymentScale_VO item = (clsBihPaymentScale_VO)obj; 
				return this.SortCode.CompareTo(item.SortCode);
			}
			return 0;
		}
	}

	/// <summary>
	/// clsBihPaymentScale1_VO 的摘要说明。
	/// </summary>
	[Serializable]
	public class clsBihPaymentScale1_VO :  jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
	{
		public string ChargeNo="";//费用类别
		public decimal TotalMny=0;//费用总计
		public System.Collections.ArrayList PayTypeArr = new System.Collections.ArrayList();//只存费用类型为滞后结算的不能为空大于0的数

		//            ChargeNo,    TypeArr
		//             1           ChargeNo=10 , MnyArr=20
		//             2			 ChargeNo=12 , MnyArr=30
		//             3             ChargeNo=24 , MnyArr=35
	}

	/// <summary>
	/// clsBihPaymentScale2_VO 的摘要说明。
	/// </summary>
	[Serializable]
	public class clsBihPaymentScale2_VO :  jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
	{
		public string PayTypeID = "";//费用类别
		public decimal PaySum = 0;//费用总计

	}

	/// <summary>
	/// 作废发票实体 for 导入
	/// </summary>
	[Serializable]
	public class clsBihReckoningInvoNo_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO, IComparable
	{
		/// <summary>
		/// Compares InvoNo as text using culture-sensitive ordering, not as numbers, so "100" sorts
		/// before "99". A null InvoNo on this object throws.
		/// </summary>
		public int CompareTo(object obj) 
		{
			if(obj is clsBihReckoningInvoNo_VO)  
			{ 
				return this.InvoNo.CompareTo(((clsBihReckoningInvoNo_VO)obj).InvoNo);
			}
			return 0;
		}

		public string Flag="";//登记段
		public string InvoNo="";//发票号
	}

	/// <summary>
	/// 作废空白收据号实体 for 导入
	/// </summary>
	[Serializable]
	public class clsBihReckoningPreNo_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO, IComparable
	{
		/// <summary>
		/// Same text ordering as for invoice numbers. A null PreNo on this object throws.
		/// </summary>
		public int CompareTo(object obj) 
		{
			if(obj is clsBihReckoningPreNo_VO)  
			{ 
				return this.PreNo.CompareTo(((clsBihReckoningPreNo_VO)obj).PreNo);
			}
			return 0;
		}

		public string PreNo="";//收据号
	}

	/// <summary>
	/// 作废发票实体  for查询
	/// </summary>
	[Serializable]
	public class clsBihReckoningInvoNoCP_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO, IComparable
	{
		/// <summary>
		/// Sorts by InvoNo as text, the same way as the import invoice class.
		/// </summary>
		public int CompareTo(object obj) 
		{
			if(obj is clsBihReckoningInvoNoCP_VO)  
			{ 
				return this.InvoNo.CompareTo(((clsBihReckoningInvoNoCP_VO)obj).InvoNo);
			}
			return 0;
		}

		public string InvoNo="";//发票号
		public int zs=0;//总数
		
		public decimal hj=0;//发票总和
		public decimal xianjin=0;//收款报表_现金
		public decimal zhipiao=0;//收款报表_支票
		public decimal jz=0;//收款报表_记帐转预交
		public decimal yinhangka=0;//收款报表_银行卡
		public decimal yujiaojin=0;//收款报表_预交金
		public decimal shishouxianjin=0;//收款报表_实收现金

		public int status_int = 0;//0为取消，1为正常
	}	
}
