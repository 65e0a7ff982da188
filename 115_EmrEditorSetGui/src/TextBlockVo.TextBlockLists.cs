/*
 * Loads text block definitions through clsTextBlockDomain and turns each data row into a
 * clsTextBlockVO, then into a TextBlockVo held by ListTextBlocks. Blocks flagged as deleted are
 * dropped on the way. ListTextBlockRelDynamic is an observable collection of relation conditions
 * with no members of its own. ListTextBlockBehavior is a fixed list of six relation options, each
 * pairing an emTextRel value with a display label.
 */
namespace Emr.EditorSet.Gui
{
    #region using

    using System;
    using System.Collections.Generic;
    using System.Data;
    using Emr.EditorValueObject;

    #endregion using

    /// <summary>
    /// List of editor text blocks that m_mthLoadData fills, replacing any earlier contents on each
    /// call.
    /// </summary>
    public class ListTextBlocks : List<TextBlockVo>
    {
        public ListTextBlocks()
        {
        }

        /// <summary>
        /// Works in two passes: data rows become clsTextBlockVO objects, then the non-deleted ones
        /// are mapped into TextBlockVo entries. If the domain call leaves the table null, no rows
        /// are read and the list ends up empty after Clear.
        /// </summary>
        public void m_mthLoadData()
        {
            DataTable l_dataTable = null;
            clsTextBlockDomain l_textBlockDomain = new clsTextBlockDomain();
            l_textBlockDomain.m_lngGetTextBlockList(out l_dataTable);
            List<clsTextBlockVO> l_listTextBlockVo = new List<clsTextBlockVO>();
            clsTextBlockVO l_textBlockVo = null;         
            if (l_dataTable != null)
            {
                foreach (DataRow l_dataRow in l_dataTable.Rows)
                {
                    // Flag columns are true only when non-null and their text is exactly "1", so a
                    // status_int of "2" still counts as not deleted. Null numeric columns default
                    // to 0, but textblocktype_int defaults to 1. Non-numeric text in a numeric
                    // column makes Convert throw FormatException.
                    l_textBlockVo = new clsTextBlockVO
                    {
                        m_strDataElementCode = l_dataRow["DataElementCode"].ToString(),
                        m_strBlockID = l_dataRow["blockid_vchr"].ToString(),
                        m_strBlockName = l_dataRow["blockname_vchr"].ToString(),
                        m_blnIsCheckNumRange = !l_dataRow.IsNull("ischecknumrange_int") && l_dataRow["ischecknumrange_int"].ToString() == "1",
                        m_strDefaultValue = l_dataRow["defaultvalue_vchr"].ToString(),
                        m_blnIsDeleteFlag = (!l_dataRow.IsNull("status_int") && l_dataRow["status_int"].ToString() == "1"),
                        m_dblMaxValue = l_dataRow.IsNull("maxvalue_num") ? 0 : Convert.ToDouble(l_dataRow["maxvalue_num"].ToString()),
                        m_dblMinValue = l_dataRow.IsNull("minvalue_num") ? 0 : Convert.ToDouble(l_dataRow["minvalue_num"].ToString()),
                        m_intTextBlockType = l_dataRow.IsNull("textblocktype_int") ? 1 : Convert.ToInt32(l_dataRow["textblocktype_int"].ToString()),
                        m_strPatient_VO_Member = l_dataRow["patient_vo_member_vchr"].ToString(),
                        m_intCaseElementDspMode = l_dataRow.IsNull("caseelementdisplaymode_int") ? 0 : Convert.ToInt32(l_dataRow["caseelementdisplaymode_int"].ToString()),
                        m_intEmrSignType = l_dataRow.IsNull("emrsigntype_int") ? 0 : Convert.ToInt32(l_dataRow["emrsigntype_int"].ToString()),
                        m_strModifyBlocks = l_dataRow["MODIFYBLOCK"].ToString(),
                        m_strIsSelectBlock = l_dataRow["IsSingleSelect"].ToString()
                    };
                    l_listTextBlockVo.Add(l_textBlockVo);
                }
            }

            clsTextBlockVO[] l_arrTextBlockVo = l_listTextBlockVo.ToArray();

            TextBlockVo l_vwo = null;

            // Clear runs only after every row has been converted, so an exception during
            // conversion leaves the previous list contents untouched.
            this.Clear();
            if (l_arrTextBlockVo != null)
            {
                foreach (clsTextBlockVO l_textBlock in l_arrTextBlockVo)
                {
                    // Rows whose status_int was "1" are skipped here, so every TextBlockVo that
                    // gets added carries a false m_blnIsDeleteFlag.
                    if (l_textBlock == null || l_textBlock.m_blnIsDeleteFlag == true)
                    {
                        continue;
                    }

                    // Maps fields across under different names: max and min become the higher and
                    // lower value, the default value becomes m_strValue, and the block type
                    // becomes the extended type.
                    l_vwo = new TextBlockVo
                    {
                        m_strTextBlockId = l_textBlock.m_strBlockID,
                        m_strTextBlockName = l_textBlock.m_strBlockName,
                        m_blnIsDeleteFlag = l_textBlock.m_blnIsDeleteFlag,
                        m_intTextBlockExtType = l_textBlock.m_intTextBlockType,
                        m_strValue = l_textBlock.m_strDefaultValue,
                        m_dblHigherValue = l_textBlock.m_dblMaxValue,
                        m_dblLowerValue = l_textBlock.m_dblMinValue,
                        m_blnIsCheckNumRange = l_textBlock.m_blnIsCheckNumRange
                    };
                    this.Add(l_vwo);
                }

            }
        }
    }

    /// <summary>
    /// ObservableCollection raises change notifications when conditions are added or removed, so
    /// views bound to it update.
    /// </summary>
    public class ListTextBlockRelDynamic : System.Collections.ObjectModel.ObservableCollection<clsTextBlockRelCondition>
    {
        public ListTextBlockRelDynamic()
        {
        }
    }

    /// <summary>
    /// Fixed option list built in the constructor. Its index order matches the order of the Add
    /// calls below, and each m_intRel is the emTextRel value cast to int.
    /// </summary>
    public class ListTextBlockBehavior : List<clsTextRel>
    {
        public ListTextBlockBehavior()
        {
            this.Add(new clsTextRel()
            {
                m_intRel = (int)emTextRel.DYNAMIC_NONE,
                m_RelName = "显示"
            });
            this.Add(new clsTextRel()
            {
                m_intRel = (int)emTextRel.DYNAMIC_HIDDEN,
                m_RelName = "不显示"
            });
            this.Add(new clsTextRel()
            {
                m_intRel = (int)emTextRel.DYNAMIC_UNFILLABLE,
                m_RelName = "不允许填写"
            });
            this.Add(new clsTextRel()
            {
                m_intRel = (int)emTextRel.DYNAMIC_SKIP,
                m_RelName = "跳转至"
            });
            this.Add(new clsTextRel()
            {
                m_intRel = (int)emTextRel.DYNAMIC_FORMAT,
                m_RelName = "提示超过范围"
            });
            this.Add(new clsTextRel()
            {
                m_intRel = (int)emTextRel.DYNAMIC_CONDITION,
                m_RelName = "语句块值相等"
            });
        }
    }
}
