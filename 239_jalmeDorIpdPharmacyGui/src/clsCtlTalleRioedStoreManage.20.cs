/*
 * Reprints bottle labels for the outgoing central-pharmacy store. It gathers every bottle mark
 * flagged for reprint from the placed lists, groups the marks by nursing-unit name and asks the
 * user to confirm. It then compares lot numbers with those fetched through the domain object, and
 * saves the bottle marks when any lot number differs. Finally it prints one batch per nursing
 * unit.
 */
#region 命名空间

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using jalmeDor;
using System.Data;


#endregion

namespace jalmeDor.Ipd.Pharmacy.Gui
{
    /// <summary>
    /// （出库）中心药房药品管理变量
    /// </summary>
    public partial class clsCtlTalleRioedStoreManage : jalmeDor.Base.Gui.clsController_Base
    {
        #region " 药品配置完成按钮 "

        //库房药品袋子签条打印
        internal void m_mthReprintBottleMark(object sender)
        {
            List<jalmeDor.Med.ValueObject.clsBottleMarkVo> objPrintBottleList = null;
            List<jalmeDor.Med.ValueObject.clsBottleMarkVo> objReprintList = new List<jalmeDor.Med.ValueObject.clsBottleMarkVo>();
            jalmeDor.Med.ValueObject.clsBottleMarkVo objBottleMark = null;


            // Each key is a nursing-unit name mapped to its own list, so every unit's labels are
            // printed in a separate batch.
            Dictionary<string, List<jalmeDor.Med.ValueObject.clsBottleMarkVo>> objPrintDic = new Dictionary<string, List<jalmeDor.Med.ValueObject.clsBottleMarkVo>>();
            int iRowCount = 0;
            for (int i = 0; i < m_objPutedMainBottleMarkList.Count; i++)
            {
                iRowCount = m_objPutedMainBottleMarkList[i].objBottleMarkList.Count;
                for (int j = 0; j < iRowCount; j++)
                {
                    objBottleMark = m_objPutedMainBottleMarkList[i].objBottleMarkList[j];
                    // Only marks with the reprint flag set are collected. A mark goes both into
                    // the flat list, used for the lot check, and into its unit's group, used for
                    // printing.
                    if (objBottleMark.m_blnReprint)
                    {
                        objReprintList.Add(objBottleMark);
                        if (objPrintDic.ContainsKey(objBottleMark.m_strNurserUnitName))
                        {
                            objPrintDic[objBottleMark.m_strNurserUnitName].Add(objBottleMark);
                        }
                        else
                        {
                            objPrintBottleList = new List<jalmeDor.Med.ValueObject.clsBottleMarkVo>();
                            objPrintBottleList.Add(objBottleMark);
                            objPrintDic.Add(objBottleMark.m_strNurserUnitName, objPrintBottleList);
                        }
                    }
                }
            }
            // When nothing is flagged, the user is told to select labels first and no lot check,
            // save or print happens.
            if (objReprintList.Count == 0)
            {
                MessageBox.Show(m_objViewer, "没有需要打印的瓶签，请先选择需要打印的瓶签！", m_objViewer.m_objMedStore.m_strMedStoreName + "提示信息:", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                return;
            }
            // Any answer other than Yes cancels the whole operation before the lot check, save or
            // print.
            if (MessageBox.Show(m_objViewer, "是否要打印所选择瓶签？打印-是；不打印-否！", m_objViewer.m_objMedStore.m_strMedStoreName + "提示信息:", MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1) != DialogResult.Yes)
            {
                objPrintDic = null;
                return;
            }
            int intRes = 0;
            // The lot check runs before saving, so a save happens only when at least one selected
            // mark's lot number differs from the queried one.
            m_mthContrastBottle(objReprintList, out intRes);
            if (intRes > 0)
            {
                m_mthSavePatientBottleMark(sender);
            }
            foreach (string strNurserUnitName in objPrintDic.Keys)
            {
                // DateTime.Now is read on each call, so every unit's batch carries its own print
                // time.
                m_mthprintBottleMark(objPrintDic[strNurserUnitName], DateTime.Now, true);
            }
            objPrintDic = null;
        }

        /// <summary>
        /// 药品批号对比
        /// </summary>
        /// <param name="objVo"></param>
        public void m_mthContrastBottle(List<jalmeDor.Med.ValueObject.clsBottleMarkVo> objVo, out int intRes)
        {
            intRes = 0;
            long lngRes = 0;
            DataTable tblLotNo = null;
            // The returned table is matched on its sequenceno_vchr and lotno_chr columns.
            lngRes = m_objDomain.m_lngPutMedQueryBottleLotNo(objVo, out tblLotNo);
            for (int i = 0; i < objVo.Count; i++)
            {
                foreach (DataRow objDataRow in tblLotNo.Rows)
                {
                    if (objVo[i].m_strSequenceNo == objDataRow["sequenceno_vchr"].ToString())
                    {
                        // For example, a mark with sequence "A" and lot "L1" matched to a row with
                        // "A" and "L2" sets intRes to 1. The break leaves only the row loop, so
                        // the remaining marks are still scanned.
                        if (objVo[i].m_strLotNo != objDataRow["lotno_chr"].ToString())
                        {
                            intRes = 1;
                            break;
                        }
                    }
                }
            }
        }
        #endregion
    }
}
