/*
 * Declares an empty serializable class with no fields, properties or methods.
 */
using System;

namespace jalmeDor.Base.Global.Data
{
    [Serializable]
    public class clsController_Security
    {

    }
}
