using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Lis.ValueObject
{
    /// <summary>
    /// 检验项目和仪器项目匹配
    /// </summary>
    [Serializable]
    public class clsLisCheckItemDeviceCheckItem_VO : clsJALMEDOR_BaseVO
    {
        #region -- 检验项目 --
        /// <summary>
        /// 检验项目编号
        /// </summary>
        public string m_strCHECK_ITEM_ID_CHR;
        /// <summary>
        /// 检验项目名称
        /// </summary>
        public string m_strCHECK_ITEM_NAME_VCHR;
        /// <summary>
        /// 检验项目英文（，分隔）名称
        /// </summary>
        public string m_strCHECK_ITEM_ENGLISH_NAME_VCHR;
        /// <summary>
        /// 检验项目简称
        /// </summary>
        public string m_strSHORTNAME_CHR;
        /// <summary>
        /// 修改时间
        /// </summary>
        public string m_strMODIFY_DAT;
        /// <summary>
        /// 创建人
        /// </summary>
        public string m_strOPERATORID_CHR;
        #endregion

        #region -- 仪器检验项目基本VO --
        /// <summary>
        /// 仪器检验项目编码
        /// </summary>
        public string m_strDEVICE_CHECK_ITEM_ID_CHR;
        /// <summary>
        /// 仪器检验项目名称
        /// </summary>
        public string m_strDEVICE_CHECK_ITEM_NAME_CHR;
        #endregion

        #region 仪器基本VO
        /// <summary>
        /// 仪器编码ID
        /// </summary>
        public string m_strDEVICE_MODEL_ID_CHR;
        /// <summary>
        /// 仪器描述
        /// </summary>
        public string m_strDEVICE_MODEL_DESC_VCHR;
        /// <summary>
        /// 数据分析组
        /// </summary>
        public string m_strGROUPID_CHR;
        #endregion
    }
}
