using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Opd.ValueObject
{     
    /// <summary>
    ///  <br>[Create Date] = 2010/11/26</br>
    /// <br>[Description] = 处方类型定义</br>
    /// </summary>
    [Serializable]
    public class clsRecipeType_VO : clsJALMEDOR_BaseVO
    {
          /// <summary>
        /// 类型ID 
        /// </summary>
        public string TYPE_INT;
                          /// <summary>
        /// 名称 
        /// </summary>
        public string TYPENAME_VCHR;
                       /// <summary>
        /// R值 
        /// </summary>
        public int R_INT;
                       /// <summary>
        /// G值 
        /// </summary>
        public int G_INT;
                       /// <summary>
        /// B值 
        /// </summary>
        public int B_INT;
                         /// <summary>
        /// 操作员 
        /// </summary>
        public string REMARK_VCHR;
        /// <summary>
        /// 药品特殊属性
        /// </summary>
        public string MedProperty;
        /// <summary>
        /// Lists and combo boxes that show objects call ToString, so this decides the displayed
        /// text: the type name, or null if TYPENAME_VCHR was never set.
        /// </summary>
        public override string ToString()
        {
            return this.TYPENAME_VCHR;
        }
    }
}
