/*
 * Declares a generic event delegate and an argument class that wraps a clsOperation behind a
 * read-only property.
 */
using System;
using jalmeDor.Ana.ValueObject;

namespace jalmeDor.Ana.Base.Gui
{
    [Serializable]
    public delegate void OperationEventHandler<OperationEventArgs>(object sender, OperationEventArgs e);
    public class OperationEventArgs
    {
        private clsOperation m_objOperation;
        /// <summary>
        /// Stores the operation as given, null included; nothing in the class replaces it later.
        /// </summary>
        public OperationEventArgs(clsOperation p_objOperation)
        {
            m_objOperation = p_objOperation;
        }
        public clsOperation Operation
        {
            get
            {
                return m_objOperation;
            }
        }
    }
}
