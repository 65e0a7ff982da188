using System;

namespace com.obsania.jalmeDor.ValueObject
{
    /// <summary>
    /// 合并项目申请所VO类
    /// </summary>
    [Serializable]
    public class clsInputGroupUnited_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 申请单位ID
        /// </summary>
        public string m_strAPPLY_UNIT_ID_CHR;
        /// <summary>
        /// 申请单位名称
        /// </summary>
        public string m_strAPPLY_UNIT_NAME_VCHR;
        /// <summary>
        /// 项目类别ID
        /// </summary>
        public string m_strCHECK_CATEGORY_ID_CHR;
        /// <summary>
        /// 项目类别名称
        /// </summary>
        public string m_strCHECK_CATEGORY_NAME_CHR;
        /// <summary>
        /// 组合项目申请单ID
        /// </summary>
        public string m_strINPUT_GROUP_ID_CHR;
        /// <summary>
        /// 组合项目申请单名
        /// </summary>
        public string m_strINPUT_GROUP_NAME_VCHR;
        /// <summary>
        /// 是否启用，1启用，0停用
        /// </summary>
        public int m_intINUSEFLAG_NUM;
    }
    /// <summary>
    /// 组合项目申请单基本信息类
    /// </summary>
    [Serializable]
    public class clsInputGroupBaseInfo_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 申请单位ID
        /// </summary>
        public string m_strAPPLY_UNIT_ID_CHR;
        /// <summary>
        /// 组合项目申请单ID
        /// </summary>
        public string m_strINPUT_GROUP_ID_CHR;
        /// <summary>
        /// 组合项目申请单名
        /// </summary>
        public string m_strINPUT_GROUP_NAME_VCHR;
        /// <summary>
        /// 描述
        /// </summary>
        public string m_strSUMMARY_VCHR;
        /// <summary>
        /// 拼音查找码
        /// </summary>
        public string m_strPYCODE_VCHR;
        /// <summary>
        /// 五笔查询码
        /// </summary>
        public string m_strWBCODE_VCHR;
        /// <summary>
        /// 自定义查找码
        /// </summary>
        public string m_strASCODE_VCHR;
        /// <summary>
        /// 项目默认顺序
        /// </summary>
        public int m_intSEQUENCE_NUM;
        /// <summary>
        /// 是否启用，1启用，0停用
        /// </summary>
        public int m_intINUSEFLAG_NUM;
    }
    /// <summary>
    /// 组合项目申请单明细类
    /// </summary>
    [Serializable]
    public class clsInputGroupDetail_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 组合项目申请单ID
        /// </summary>
        public string m_strINPUT_GROUP_ID_CHR;
        /// <summary>
        /// 检验项目ID
        /// </summary>
        public string m_strCHECK_ITEM_ID_CHR;
        /// <summary>
        /// 检验项目名称
        /// </summary>
        public string m_strCHECK_ITEM_NAME_CHR;
        /// <summary>
        /// 项目顺序
        /// </summary>
        public int m_intSEQUENCE_NUM;
    }
    /// <summary>
    /// 检验项目简要信息
    /// </summary>
    [Serializable]
    public class clsCheckItemSimple_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 申请单位ID
        /// </summary>
        public string m_strAPPLY_UNIT_ID_CHR;
        /// <summary>
        /// 检验项目ID
        /// </summary>
        public string m_strCHECK_ITEM_ID_CHR;
        /// <summary>
        /// 检验项目名称
        /// </summary>
        public string m_strCHECK_ITEM_NAME_CHR;

    }
}
