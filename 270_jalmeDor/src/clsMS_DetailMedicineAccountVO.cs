/*
 * Holds one drug's figures for a period in four groups (begin, in, out and end), each with an
 * amount and call, wholesale and retail money, as public serializable fields.
 */
using System;


namespace jalmeDor
{
	namespace Med
	{ 
		namespace ValueObject
		{ 

			/// <summary>
			/// 药物信息统计表
			/// </summary> 
			[Serializable]
			public class clsMS_DetailMedicineAccountVO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
			{ 

				#region 数据成员
                public string m_strMedicineName = string.Empty;
                public double m_dblBeginAmount = 0;
                public double m_dblBeginCallMoney = 0;
                public double m_dblBeginWholesaleMoney = 0;
                public double m_dblBeginRetailMoney = 0;
                public double m_dblInAmount = 0;	     
                public double m_dblInCallMoney = 0;	     
                public double m_dblInWholesaleMoney = 0;	 
                public double m_dblInRetailMoney = 0;	     
                public double m_dblOutAmount = 0;	        
                public double m_dblOutCallMoney = 0;	     
                public double m_dblOutWholesaleMoney = 0;	 
                public double m_dblOutRetailMoney = 0;	     
                /// <summary>
                /// The end figures are stored, not derived: for begin 10, in 5 and out 3, the end
                /// amount still reads 0 until it is assigned.
                /// </summary>
                public double m_dblEndAmount = 0;	        
                public double m_dblEndCallMoney = 0;	     
                public double m_dblEndWholesaleMoney = 0;	 
                public double m_dblEndRetailMoney = 0;	     
				#endregion
			}
		}
	}
}
