/***************************************************************
 * 功能描述:
 *      EMR电子病历编辑器中用于计算的block对象
 ****************************************************************/
using System;
using System.Collections.Generic;

namespace Emr.EditorToolValueObject

{
    /// <summary>
    /// Serializable holder for one calculating block; it has no methods, so filling its fields and
    /// reading them back is left entirely to the calling code.
    /// </summary>
    [Serializable]
    public class clsCalculateBlockVo
    {
        /// <summary>
        /// Nested serializable pair of a display name and a double value; Items holds a list of
        /// these.
        /// </summary>
        [Serializable]
        public class BlockItem
        {
            public string ItemName { get; set; }
            public double ItemValue { get; set; }
        }

        public string CalValue;
        public string strBlockDescription;
        public int IndexOfPart;
        public int CalType;
        /// <summary>
        /// 内容类型
        /// </summary>
        public int ContentType;
        public string strDisplayName;
        public string strFuctionName;
        /// <summary>
        /// Items has no initialiser, so it stays null until a caller assigns a list.
        /// </summary>
        public List<BlockItem> Items;
        public string PartName;
        public bool isCstript;
        public string computational_formula;
    }
}
