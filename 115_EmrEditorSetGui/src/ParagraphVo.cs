using System.Collections.Generic;
using Emr.EditorValueObject;

namespace Emr.EditorSet.Gui
{
    /// <summary>
    /// 段落 (界面模型)
    /// </summary>
    public class ParagraphVo : clsModuelBase
    {
        public string m_strParagraphId { get; set; }
        public string m_strParagraphCode { get; set; }
        public string m_strParagraphName { get; set; }
        public string m_strCode { get; set; }
        public string m_strDataGroupCode { get; set; }
        public string m_strContent { get; set; }
        public bool m_blnIsDeleteFlag { get; set; }
        public enumParagraphType m_enuParagraphType { get; set; }
        public int m_intIsConsistent { get; set; }
    }

    /// <summary>
    /// 段落列表 (目标段落下拉框的数据源)
    /// </summary>
    public class ListParagraphVo : List<ParagraphVo>
    {
        /// <summary>
        /// 先清空再读取，已删除的段落不列出
        /// </summary>
        public void m_mthLoadData()
        {
            this.Clear();
            clsParagraphDomain objDomain = new clsParagraphDomain();
            clsParagraphVo[] objArr = null;
            objDomain.m_lngGetParagraphList(out objArr);
            if (objArr == null) return;
            foreach (clsParagraphVo objItem in objArr)
            {
                if (objItem == null || objItem.m_blnIsDeleteFlag) continue;
                this.Add(new ParagraphVo
                {
                    m_strParagraphId = objItem.m_strParagraphID,
                    m_strParagraphCode = objItem.m_strParagraphCode,
                    m_strParagraphName = objItem.m_strParagraphName,
                    m_strCode = objItem.m_strCode,
                    m_strDataGroupCode = objItem.m_strDataGroupCode,
                    m_blnIsDeleteFlag = objItem.m_blnIsDeleteFlag,
                    m_enuParagraphType = objItem.m_enuParagraphType,
                    m_intIsConsistent = objItem.m_intIsConsistent,
                    m_strContent = objItem.m_strContent
                });
            }
        }
    }
}
