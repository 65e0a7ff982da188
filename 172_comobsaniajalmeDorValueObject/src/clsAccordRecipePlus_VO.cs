/*
 * Carries one item row of a stored recipe, keyed by RecipeID. It is Serializable, and every field,
 * quantity and days included, is a string that starts empty rather than null.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	[Serializable]
    public class clsAccordRecipePlus_VO : clsJALMEDOR_BaseVO
	{
		public string RecipeID = "";
		public string PlusID = "";
		public string ItemID = "";
		public string RecNO = "";
		public string Qty = "";
		public string Days = "";
		public string FreqID = "";
		public string UsageID = "";
		public string SampleID = "";
		public string PartID = "";
		public string Type = "";
		public string Class = "";
		public string RowNO = "";
        public string Total = "";
	}
}
