/*
 * Pairs a part ID with a part name, and ToString returns the name.
 */
using System;
namespace com.obsania.jalmeDor.ValueObject
{
    [Serializable]
    public class clsCheckPart : clsJALMEDOR_BaseVO
    {
		#region member
        /// <summary>
        /// 重写ToString
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Throws NullReferenceException if m_strPartName has been set to null; it starts as
            // empty text.
            return m_strPartName.ToString() ;
        }
		public string m_strPartID="";
		public string m_strPartName="";
         
		#endregion
    }
  }
