/*
 * Event data that carries a single clsDicomEquipment object, set once in the constructor and
 * readable afterwards only through the m_ObjEquipment property.
 */
using System;
using jalmeDor.Ris.ValueObject;
namespace jalmeDor.Ris.Opr.Confim.Gui
{
    public class EquipmentEventArgs : EventArgs
    {
        private clsDicomEquipment m_objEquipment;
        public EquipmentEventArgs(clsDicomEquipment p_objEquipment)
        {
            this.m_objEquipment = p_objEquipment;
        }
        public clsDicomEquipment m_ObjEquipment
        {
            get{return this.m_objEquipment;}
        }

    }
}
