/*
 * Ties a recipe ID and a medicine ID to a list of clsMedicneDetail rows and a row number.
 */
using System;
using System.Collections.Generic;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Opd.ValueObject
{
    [System.Serializable]
    public class clsRecipeMedcineDetail : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 处方ID
        /// </summary>
        public string RecipeID = "";

        /// <summary>
        /// The list starts null, so create it before adding rows.
        /// </summary>
        public List<clsMedicneDetail> m_objMedDetailList;

        public string strRowNO2 = "";
        /// <summary>
        /// 药品ID
        /// </summary>
        public string MedicineID = "";
        
    }
}
