/*
 * Carries a return form header as strings, with its detail lines held in a DataTable.
 */
using System;
using System.Data;


namespace jalmeDor
{
    namespace Med
    {
        namespace ValueObject
        {
            [Serializable]
            public class clsMS_InnerWithdrawVO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
            {
                public string storagename_chr;//药房名称
                public string instorageid_vchr;	//入库单ID
                /// <summary>
                /// Kept as a string, not a DateTime, so any parsing or formatting of the date
                /// happens in the code that fills or reads it.
                /// </summary>
                public string exam_dat;//入库日期
                public string returndept_chr;//退药科室
                public string makername_chr;//退药人
                public string inaccountername_chr;//入账人
                public string commnet_vchr;//备注
                /// <summary>
                /// 明细数据
                /// </summary>
                public DataTable Dtb;//药品数据
            }
        }
    }
}
