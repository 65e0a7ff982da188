using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Opd.ValueObject
{    
    /// <summary>
    /// <br>[Create Date] = 2009/09/20</br>
    /// <br>[Description] = 存储过程参数</br>
    /// </summary>
    [Serializable]
    public class clsSQLParamDefinitionVO : clsJALMEDOR_BaseVO
    {        
        /// <summary>
        /// 参数名称
        /// </summary>
        public string strParameter_Name;

        /// <summary>
        /// 参数值
        /// </summary>
        public object objParameter_Value;

        /// <summary>
        /// 参数数据类型
        /// </summary>
        public string strParameter_Type;

        /// <summary>
        /// 参数大小
        /// </summary>
        public int intParameter_Size = 4000;//默认为4000主要是为了解决输出类型超长字符报错

        /// <summary>
        /// 参数数据方向
        /// </summary>
        public string strParameter_Direction = "Input";
    }              
}
