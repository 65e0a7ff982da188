/***********************************************************************
 * 功能描述:
 *      EMR电子病历编辑器用于block框数据传送时所用的类
 * *********************************************************************/
using System;

namespace Emr.EditorToolValueObject
{
    /// <summary>
    /// 段落内block框，一个block框对应页面上的一个字段，block框的值在页面上显示。
    /// </summary>
    [Serializable]
    public class clsBlockVO
    {
        /// <summary>
        /// 此block框是否设置为必填项
        /// </summary>
        public bool m_blnIsRequire;
        /// <summary>
        /// block框的ID编号
        /// </summary>
        public string m_strBlockID;
        /// <summary>
        /// block框的名称
        /// </summary>
        public string m_strBlockName;
        /// <summary>
        /// block框的类型
        /// </summary>
        public string m_strBlockType;
        /// <summary>
        /// block框的值
        /// </summary>
        public string m_strBlockValue;
        /// <summary>
        /// block框对应的段落ID编号
        /// </summary>
        public string m_strParagraphID;
        /// <summary>
        /// block框的实际值，一般在大文本框中，值为block框的xaml文本值
        /// </summary>
        public string m_strRealValue;
        /// <summary>
        /// block框中检验SQL语句
        /// </summary>
        public string m_strSqlContext;
        /// <summary>
        /// block框中检验SQL语句的参数
        /// </summary>
        public string m_strSqlParams;
        /// <summary>
        /// 标识block框中检验SQL语句是否存活
        /// </summary>
        public bool m_blnIsActiveSql;
        /// <summary>
        /// 用来记录block框中检验SQL语句出错时的编辑错误信息表达
        /// </summary>
        public string m_strSqlErrorMessage;
        /// <summary>
        /// block框所对应的字段名称
        /// </summary>
        public string m_strBlockFieldName;
        /// <summary>
        /// 标识block框的计算Section是否已被执行
        /// </summary>
        public bool m_blnIsHaveExcute;
        /// <summary>
        /// block框对应的项目值列编码
        /// </summary>
        public string m_strItemValueCode;
        /// <summary>
        /// 标识block框是否已修改编辑
        /// </summary>
        public string m_strModifyBlock = "0";
        /// <summary>
        /// 标识诊断是中医或是西医
        /// </summary>
        public string m_strIcdCode = "";
    }
}
