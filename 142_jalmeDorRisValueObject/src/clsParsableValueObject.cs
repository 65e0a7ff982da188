/*
 * Turns a settings object into one line of text and back using reflection over its public fields.
 * ToString writes name:value pairs joined by '|'; m_mthParse splits such text and assigns each
 * value to the field with that name.
 */
using System;
using System.Text;
using System.Reflection;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ris.ValueObject
{
    [Serializable]
    public abstract class clsParsableValueObject : clsJALMEDOR_BaseVO
    {
        public override string ToString()
        {
            StringBuilder strMessage = new StringBuilder();
            Type tp = this.GetType();
            // Returns the public fields of the runtime type, including any public ones inherited
            // from the base value object.
            FieldInfo[] fieldInfos = tp.GetFields();
            foreach (FieldInfo fieldInfo in fieldInfos)
            {
                // Values are not escaped. Convert.ToString turns null into empty, so a null field
                // comes back as "". Example: AO "12", RV "" gives "m_strAO:12|m_strRV:", and
                // parsing "m_strRV:" yields two parts and sets "".
                strMessage.Append(fieldInfo.Name).Append(":").Append(Convert.ToString(fieldInfo.GetValue(this))).Append("|");
            }

            strMessage = strMessage.Remove(strMessage.Length - 1, 1);
            return strMessage.ToString();
        }

        public void m_mthParse(string p_strText)
        {
            if (string.IsNullOrEmpty(p_strText))
            {
                return;
            }

            string[] strFieldsArr = p_strText.Split('|');
            if (strFieldsArr == null || strFieldsArr.Length == 0)
            {
                return;
            }

            string[] strFieldInfo = null;
            FieldInfo fieldInfo = null;
            Type tp = this.GetType();
            foreach (string fieldText in strFieldsArr)
            {
                if (string.IsNullOrEmpty(fieldText))
                {
                    continue;
                }

                // A value containing ':' or '|' splits into extra parts and is skipped, leaving
                // that field unchanged.
                strFieldInfo = fieldText.Split(':');
                if (strFieldInfo == null || strFieldInfo.Length != 2)
                {
                    continue;
                }

                fieldInfo = tp.GetField(strFieldInfo[0]);
                if (fieldInfo == null)
                {
                    continue;
                }
                // The value is always a string, so every parsed field must be string-typed. Fields
                // not named in the text keep their current values; parsing merges rather than
                // resets.
                fieldInfo.SetValue(this, strFieldInfo[1]);
            }//End Foreach
        }//End Function
    }
}
