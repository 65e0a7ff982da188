using System;
using jalmeDor.Base.ValueObject;
namespace jalmeDor.Ipd.ValueObject
{
    /// <summary>
    /// m_strCreateDate has no initializer, so it stays null until set. The other strings start as
    /// empty text, and m_intStatus starts at 0.
    /// </summary>
    [Serializable]
    public class clsOrderAttach:clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 附加医嘱标识
        /// <summary>
        public string m_strID = "";
        /// <summary>
        /// 附加医嘱创建时间
        /// <summary>
        public string m_strCreateDate;
        /// <summary>
        /// 附加医嘱
        /// <summary>
        public string m_strOrderID = "";
        /// <summary>
        /// 附加医嘱创建医生ID
        /// <summary>
        public string m_strCreatorID = "";
        /// <summary>
        /// 附加医生创建医生名称
        /// <summary>
        public string m_strCreatorName = "";
        /// <summary>
        /// 附加医嘱内容
        /// <summary>
        public string m_strContent = "";
        /// <summary>
        /// 附加医嘱状态
        /// <summary>
        public int m_intStatus;
        /// <summary>
        /// 附加医嘱状态名称
        /// <summary>
        public string m_strStatusName="";
    }
}
