using System;
using System.Drawing;

namespace jalmeDor.Ana.ValueObject
{
    /// <summary>
    /// Event image entry. Each picture is held twice, as bytes and as an Image, once for
    /// _B/imgImage and once for _S/imgImage_S. Nothing here keeps the bytes and the Image in step.
    /// strEventFlag is the string "1" or "0", not an int.
    /// </summary>
    [Serializable()]
	/// <summary>
	/// 参数描述实体
	/// </summary>
    public class clsImage
    {
        /// <summary>
        /// 麻醉事件图片ID
        /// </summary>
        public string strImageID;
        /// <summary>
        /// 麻醉事件图片描述
        /// </summary>
        public string strImageDesc;
        /// <summary>
        /// 麻醉事件图片
        /// </summary>
        public byte[] bteimage_B;
        /// <summary>
        /// 麻醉事件图片
        /// </summary>
        public Image imgImage;
        /// <summary>
        /// 麻醉事件图片
        /// </summary>
        public byte[] bteimage_S;
        /// <summary>
        /// 麻醉事件图片
        /// </summary>
        public Image imgImage_S;
        /// <summary>
        /// 是否是事件。1、是；0、否
        /// </summary>
        public string strEventFlag;
        /// <summary>
        /// 麻醉事件图片类别ID
        /// </summary>
        public string strEvent_TypeID;
        /// <summary>
        /// 自定义事件类别ID
        /// </summary>
        public string m_strCustomEventID;
        /// <summary>
        /// 自定义事件名称
        /// </summary>
        public string m_strCustomEvnetCodeName;
        /// <summary>
        /// 是否是固有事件
        /// </summary>
        public int m_intIsMust;
        /// <summary>
        /// 拼音代码
        /// </summary>
        public string m_strPyCode;
        /// <summary>
        /// 五笔代码
        /// </summary>
        public string m_strWbCode;
    }
}
