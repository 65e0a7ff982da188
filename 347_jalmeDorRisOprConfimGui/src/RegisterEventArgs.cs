/*
 * Event data that carries a single clsRegisterInfo object, set once in the constructor and
 * readable afterwards only through the m_ObjInfo property.
 */
using System;
using jalmeDor.Ris.ValueObject;

namespace jalmeDor.Ris.Opr.Confim.Gui
{
    public class RegisterEventArgs : EventArgs
    {
        private clsRegisterInfo m_objInfo;
        public RegisterEventArgs(clsRegisterInfo p_objInfo)
        {
            this.m_objInfo = p_objInfo;
        }
        public clsRegisterInfo m_ObjInfo
        {
            get { return this.m_objInfo; }
        }
    }
}
