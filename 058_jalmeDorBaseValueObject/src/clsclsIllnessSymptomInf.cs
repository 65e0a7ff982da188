/*
 * One symptom entry: an integer ID that defaults to 0, and a name.
 */
using System;


namespace jalmeDor.Base.ValueObject
{
    [Serializable]
    public class clsclsIllnessSymptomInf
    {
        public int IllnessSymptom_ID =0;
        public string IllnessSymptom_Name;

    }
}
