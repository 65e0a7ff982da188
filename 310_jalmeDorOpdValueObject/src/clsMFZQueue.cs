/*
 * Bundles a queue type with an array of patients; the array starts null.
 */
using System;

namespace jalmeDor.Opd.ValueObject
{
    [Serializable]
    public class clsMFZQueue : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        /// <summary>队列类型</summary>
        public enmMFZQueueType queueType;

        /// <summary>病人队列</summary>
        public clsMFZPatientVO[] patients;
    }
}
