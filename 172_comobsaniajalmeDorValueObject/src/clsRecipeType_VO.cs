/*
 * Holds a recipe type with its name, an R, G and B colour triple and notes. ToString returns the
 * name, which is null until set.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
    [Serializable]
    public class clsRecipeType_VO : clsJALMEDOR_BaseVO
    {
        public string TYPE_INT;
        public string TYPENAME_VCHR;
        public int R_INT;
        public int G_INT;
        public int B_INT;
        public string REMARK_VCHR;
        public string MedProperty;
        public override string ToString()
        {
            return TYPENAME_VCHR;
        }
    }
}
