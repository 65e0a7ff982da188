/*
 * Holds one ICD-10 entry: a numeric ID that defaults to 0, plus code, name, path and description
 * strings that are null until set.
 */
using System;


namespace jalmeDor.Base.ValueObject
{
    [Serializable]
    public class clsICD10Inf
    {
        public long ICD10_ID = 0;
        public string ICD10_Code;
        public string ICD10_Name;
        public string ICD10_Path;
        public string ICD10_Desc;

    }
}
