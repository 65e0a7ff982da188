/*
 * Describes one fee category: its ID, name, type, scope and exclusion range, plus several yes/no
 * flags, all kept as strings.
 */
using System;

namespace jalmeDor.Opd.ValueObject
{
    /// <summary>
    /// Flags such as DispCtl, PrtClt and Status hold "1" or "0" as text, not numbers. PrtLblFlag
    /// starts at "0", while every other field starts empty.
    /// </summary>
    [Serializable]
	public class clsBihChargeItemCat_VO:jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {


         /// <summary>作用范围</summary>
            public string Scope = "";

         /// <summary>费别ID</summary>
            public string CatID = "";

         /// <summary>费别名称</summary>
            public string CatName = "";

         /// <summary>费别类型:药品、成药、费用等</summary>
            public string Type = "";

         /// <summary>互斥范围</summary>
            public string CompExp = "";

         /// <summary>是否已经控制数量1-是，0-否</summary>
            public string DispCtl = "";

         /// <summary>是否已经打印1-是，0-否</summary>
            public string PrtClt = "";

         /// <summary>状态:1-是，0-否</summary>
            public string Status = "";

         /// <summary>记录标识号</summary>
            public string PrtLblFlag = "0";

    }
}
