/*
 * Event argument that hands one clsAnaCollectionAerateParam to handlers.
 */
using System;

namespace jalmeDor.Ana.ValueObject
{
    public class clsAerateArgs : EventArgs
    {
        public clsAnaCollectionAerateParam m_objAerateparam;
    } 
}
