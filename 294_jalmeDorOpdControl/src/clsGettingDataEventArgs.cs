/*
 * Event arguments that carry a string-to-string dictionary result, exposed through a plain
 * read/write property with no default value.
 */
using System;
using System.Collections.Generic;

namespace jalmeDor.Opd.Control
{
    public class clsGettingDataEventArgs : EventArgs
    {
        private Dictionary<string, string> _objDataRes;

        public clsGettingDataEventArgs()
        { 
        
        }

        public Dictionary<string,string> objDataResult
        {
            get { return _objDataRes; }
            set { _objDataRes = value; }
        }
    }
}
