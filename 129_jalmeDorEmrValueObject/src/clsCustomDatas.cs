/*
 * Serializable carrier of edited cell values: four string identifiers plus separate lists of
 * updated and inserted cells, each cell giving its row, column, displayed text and Colnum.
 */
using System;
using System.Collections.Generic;
using jalmeDor;

namespace jalmeDor.Emr.ValueObject
{
    /// <summary>
    /// 采集到后台的自定义编辑内容
    /// </summary>
    [Serializable]
    public class clsCustomDatas
    {
        public string m_strRecordId = null;
        public string m_strFromId = null;
        public string m_strAreaId = null;
        public string m_strInpatientId = null;

        public List<clsCellInfoVo> m_lstUpdateDatas = new List<clsCellInfoVo>();
        public List<clsCellInfoVo> m_lstInsertDatas = new List<clsCellInfoVo>();
    }

    [Serializable]
    public class clsCellInfoVo
    {
        public int RowIndex;
        public int ColumnIndex;
        public string DisplayText;
        public string Colnum;

        public override string ToString()
        {
            // For row 2, column 3, text "abc" and Colnum "c1" this yields "[2,3]=abc : c1".
            return "[" + RowIndex + "," + ColumnIndex + "]=" + DisplayText+" : "+Colnum;
        }
    }
}
