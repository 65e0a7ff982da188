/*
 * Event arguments that carry a parameter-value object and an integer type code.
 */
using System;

namespace jalmeDor.Ana.Control.Trend
{
    public class clsEventSave : System.EventArgs 
    {
        public jalmeDor.Ana.ValueObject.clsParamValueInfo m_objParmValueInfo;
        public int m_intType;
    }
}
