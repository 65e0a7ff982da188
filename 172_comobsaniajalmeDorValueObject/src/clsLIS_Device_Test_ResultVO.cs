/*
 * Serializable result line from a lab device, with reference range, bounds, abnormal flag and
 * optional graph data.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// lis接口
	/// </summary>
	[Serializable]
	public class clsLIS_Device_Test_ResultVO : clsJALMEDOR_BaseVO
	{
		public string strDevice_ID = null;
		public string strCheck_Date = null;
		public string strDevice_Sample_ID = null;
		public string strDevice_Check_Item_Name = null;
		public string strResult = null;
		public string strUnit = null;
		public string strRefRange = null;
		public string strMinVal = null;
		public string strMaxVal = null;
		public string strAbnormal_Flag = null;
        public byte[] bytGraph = null;
        /// <summary>
        /// Index starts at -1 until a caller assigns a position.
        /// </summary>
        public int intIndex = -1;
        /// <summary>
        /// Defaults to 0, like the graph flag on the check result record.
        /// </summary>
        public int intIsGraphResult = 0;
        public string strGraphFormatName;//图像格式名称
	}
}
