/*
 * Carries one item entry row as strings: card, name, package recipe number, project name, planned
 * and actual times, and detail, sequence and item IDs.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Opd.ValueObject
{
    [Serializable]
    /// <summary>
    /// 来实现项目录入的数据传送介质
    /// </summary>
    public class clsXiangMuLuRu_VO:clsJALMEDOR_BaseVO
    {
        public string strZhengLiaoKa;
        public string strName;
        public string strTaoCanChuFangHao;
        public string strProjectName;
        public string strTime_FenvelioXingJiHua;
        public string strTime_ShiJiFenvelioXing;
        public string strMingXiId;
        public string strSeqId;
        public string strItemId;
        /// <summary>
        /// Starts null, while strCompleteStatus below starts as "0".
        /// </summary>
        public string strIsExecuted;

        // for 完成状态
        public string strCompleteStatus = "0";
    }
}
