/*
 * Pairs a patient with a queue type. A second class records how many patients a queue type holds.
 */
using System;

namespace jalmeDor.Opd.ValueObject
{
	[Serializable]
	public class clsMFZPatientQueueType : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
	{

		// 队列类型
		public enmMFZQueueType queueType;

		// 病人
		public clsMFZPatientVO patient;
	}

    /// <summary>
    /// 队列状态
    /// </summary>
    [Serializable]
    public class clsQueueStatus
    {
        public enmMFZQueueType queueType;  //队列类型
        /// <summary>
        /// Stored on its own and not derived from any patient array.
        /// </summary>
        public int             count;      //队列人数
    }

}
