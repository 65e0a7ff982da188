/*
 * Event argument that passes an array of clsParamValueArg.
 */
using System;

namespace jalmeDor.Ana.ValueObject
{
	public class clsParamValueArrArg : EventArgs
    {
        public clsParamValueArg[] m_objParamValueArr;
    }
}
