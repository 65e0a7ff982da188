/*
 * Holds one drug's current stock alongside two limit values in public serializable fields; no
 * comparison between stock and limits happens here.
 */
using System;


namespace jalmeDor
{
	namespace Med
	{ 
		namespace ValueObject
		{ 

			/// <summary>
			/// 门诊药房的封顶线定义表信息
			/// </summary> 
			[Serializable]
			public class clsDS_MedicineLimit : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
			{
                #region 数据成员
                public string m_strAssistcode_chr = string.Empty;	//助记符
                public string m_strMedicineid_chr = string.Empty; //药品项目内码
                public string m_strMedicinename_vchr = string.Empty;	//药品名称
                public string m_strMedspec_vchr = string.Empty;	//药品规格
                public string m_strOpunit_chr = string.Empty;	//门诊单位
                public string m_strDrugstoreid_chr = string.Empty;	//门诊药房名称ID
                public string m_strMedstorename_vchr = string.Empty;	//药房名称
                public double m_dblRealgross_int = 0;	//当前库存
                /// <summary>
                /// Both limits start at 0 and are plain doubles with no range check, so any value,
                /// including a negative one, is stored as given.
                /// </summary>
                public double m_dblTiptoplimit_int = 0;	//封顶线
                public double m_dblNeaplimit_int = 0;	//临限值
                #endregion
            }
		}
	}
}
