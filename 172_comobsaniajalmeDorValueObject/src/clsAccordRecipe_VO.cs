/*
 * Serializable header of a stored recipe. Every field is a string that starts empty, except
 * Privilege, which starts as "1".
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	[Serializable]
    public class clsAccordRecipe_VO : clsJALMEDOR_BaseVO
	{
		public string RecipeID = "";
		public string RecipeName = "";
		public string Privilege = "1";
		public string UserCode = "";
		public string PyCode = "";
		public string WbCode = "";
		public string Status = "";
		public string CreaterID = "";
        public string Flag = "";

		public string DiseaseName="";
		public string DeptID="";
	}
}
