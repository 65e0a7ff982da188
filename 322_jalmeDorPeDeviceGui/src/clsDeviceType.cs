/*
 * Holds a device type code and its display name for combo box binding. ToString returns the name,
 * while Equals and GetHashCode use only the code, so two entries with the same code and different
 * names count as equal. The code must not be null, since both overrides call members on it.
 */
using System;

namespace jalmeDor.Pe.Device.Gui
{
   public class clsDeviceType
    {
        string s_strDeviceType = string.Empty;
        string s_strDeviceTypeName = string.Empty;
        public clsDeviceType(string p_strDeviceType, string p_strDeviceTypeName)
        {
            s_strDeviceType=p_strDeviceType;
            s_strDeviceTypeName=p_strDeviceTypeName;
        }
        public string strDeviceType
        {
            get { return s_strDeviceType; }
            set { s_strDeviceType = value; }
        }
        public string strDeviceTypeName
        {

            get { return s_strDeviceTypeName; }
            set { s_strDeviceTypeName = value; }
        }
        public override string ToString()
        {
            return this.strDeviceTypeName;
        }
       public override bool Equals(object obj)
       {
           if (obj != null && this.GetType().Equals(obj.GetType()))
           {
               clsDeviceType objChange = (clsDeviceType)obj;
              return this.s_strDeviceType.Equals(objChange.s_strDeviceType);
           }
           return false;
       }
        public override int GetHashCode()
        {
            return this.s_strDeviceType.GetHashCode();
        }
    }
}
