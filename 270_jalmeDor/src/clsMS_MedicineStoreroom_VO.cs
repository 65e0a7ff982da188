/*
 * Describes one storeroom with its name, short name, department and the drug type IDs it covers.
 * It overrides ToString to return the name, so the object shows as its name wherever it is turned
 * into text.
 */
using System;


namespace jalmeDor
{
    namespace Med
    {
        namespace ValueObject
        {

            /// <summary>
            /// 库房信息表
            /// </summary> 
            [Serializable]
            public class clsMS_MedicineStoreroom_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
            {


                #region 数据成员
                /// <summary>
                /// 库房ID CHAR(11) required
                /// </summary>
                public string m_strMedicineRoomID_VCHR;
                /// <summary>
                /// 库房名称 VARCHAR2(50) required
                /// </summary>
                public string m_strMedicineRoomName_VCHR;
                /// <summary>
                /// 库房简称
                /// </summary>
                public string m_strMidicineRommShortName_CHR;
                /// <summary>
                /// 库房对应药品类别
                /// </summary>
                public string[] m_strMedicineTypeID_CHR;
                /// <summary>
                /// 部门id
                /// </summary>
                public string m_strDEPTID_CHR;
                /// <summary>
                /// 部门名称
                /// </summary>
                public string m_strDEPTNAME_CHR;

                #endregion
                /// <summary>
                /// Returns the name field as is; that field has no initializer, so an object whose
                /// name was never set yields null.
                /// </summary>
                public override string ToString()
                {
                    // A null result becomes an empty string inside string interpolation or
                    // string.Format, but calling a method on the result directly throws.
                    return m_strMedicineRoomName_VCHR;
                }
            }
        }
    }
}
