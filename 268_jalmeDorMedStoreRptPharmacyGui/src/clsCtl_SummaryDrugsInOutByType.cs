/*
 * Fills a pharmacy report control with one accounting period's stock totals, and fills the form's
 * period list and medicine-type combo box. Set_GUI_Apperance must run first, since every other
 * method works on the form it stores; the domain object made in the constructor does all data
 * access. Each report method takes the form's first account period, picks a department id, gets a
 * start sequence and then one m_clsDS_Account_Report, and copies its call-price, sell-price and
 * difference totals into text objects through Modify expressions. The combo box's selected index
 * steers the summary, western and centre queries.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;


using jalmeDor;
using jalmeDor.Med.ValueObject;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Med.Pharmacy.Gui;
using jalmeDor.Pub.Utility;



namespace jalmeDor.Med.Store.Rpt.Pharmacy.Gui
{
   /// <summary>
   /// Controller for the in-out summary form and its inventory sheets. Each report method queries
   /// the domain again and rewrites the whole sheet, so nothing computed for one run is carried
   /// into the next. The only state kept between calls is the form reference and the two
   /// medicine-type arrays.
   /// </summary>
   public class clsCtl_SummaryDrugsInOutByType :clsController_Base
    {
       /// <summary>
       /// Assigned only in Set_GUI_Apperance and read by every other method. Until that call it is
       /// null, so the form must be attached before any report, list or combo method runs.
       /// </summary>
       private frmSummaryDrugsInOutByType m_objViewer;

       /// <summary>
       /// 定义一个域层的对象
       /// </summary>
       private clsDcl_SummaryDrugsInOutByType m_objDomain = null;
       /// <summary>
       /// Medicine types laid out by combo box position. It has one more slot than
       /// objMedicineTypeArr, and each type is stored at the index that Items.Add returned for its
       /// name. With three types fetched it has four slots: slot 0 matches the all-types entry and
       /// is left unset, and slots 1 to 3 hold the types.
       /// </summary>
       private clsValue_MedicineType_VO[] m_objMedicineTypeArr = null;
       /// <summary>
       /// Types in the order the domain returned them. A non-null value here is the cache test in
       /// m_mthShowMedicineType, so once a fetch has filled it, later calls rebuild the combo box
       /// from it and do not query again.
       /// </summary>
       private clsValue_MedicineType_VO[] objMedicineTypeArr = null;

       /// <summary>
       ///  设置域类
       /// </summary>
       public clsCtl_SummaryDrugsInOutByType()
       {
           // One domain object per controller, created before the form is attached. Every query
           // made by the report, list and combo methods goes through this instance.
           m_objDomain = new clsDcl_SummaryDrugsInOutByType();
       }
       /// <summary>
       /// 设置窗体的样式
       /// </summary>
       public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
       {
           base.Set_GUI_Apperance(frmMDI_Child_Base_in);

           // The cast ties this controller to frmSummaryDrugsInOutByType. Passing any other child
           // form throws InvalidCastException here and leaves m_objViewer unset.
           m_objViewer = (frmSummaryDrugsInOutByType)frmMDI_Child_Base_in;
       }
       /// <summary>
       /// 设置汇总统计表的内容
       /// </summary>
       internal void m_lngGetSummaryDrugsInOutByType()
       {
           // Filled only through a domain query's out parameter, and the null test inside the loop
           // is its only check. The caller must supply at least one account period: with an empty
           // AccouVO array the loop never runs, and accouVO is still null when the first figure is
           // read.
           m_clsDS_Account_Report accouVO = null;
           // Every pass ends in return or break, so the body runs once and only AccouVO[0] is ever
           // queried. Any later periods in the array have no effect on the sheet.
           for (int i = 0; i < m_objViewer.AccouVO.Length; i++)
           {
               long lngStartSeq;
               // Department used for the lookup: the form's department, unless the period names
               // its own drug store.
               string strAccouDeptID = m_objViewer.p_strDeptID;
               // The store id is trimmed before the emptiness test, so an id of only spaces counts
               // as empty and the form's department is kept. Otherwise the trimmed id replaces it
               // for both domain calls.
               if (!string.IsNullOrEmpty(m_objViewer.AccouVO[i].m_strDrugStoreid.Trim()))
               {
                   strAccouDeptID = m_objViewer.AccouVO[i].m_strDrugStoreid.Trim();
               }
               // Gets the first sequence number of the closing account for this account id and
               // department. Its return code is not read, so only lngStartSeq decides what happens
               // next.
               long lngRes = m_objDomain.m_lngGetEndAccountFirstSEQ(m_objViewer.AccouVO[i].m_strACCOUNTID_CHR,strAccouDeptID, out lngStartSeq);

               // A start sequence of zero or below skips the query. accouVO then stays null, and
               // the method ends in the no-data warning.
               if (lngStartSeq > 0)
               {

                   // Index 0 is the all-types entry that m_mthShowMedicineType adds first, so it
                   // selects the query that takes no type argument.
                   if (m_objViewer.m_cboMedicineType.SelectedIndex == 0)
                   {
                       // Passes the department, the period's start and end times, the start
                       // sequence and the account id. The report object arrives only through the
                       // out parameter, and lngBack is not read.
                       long lngBack = m_objDomain.m_lngGetSummaryDrugsInOutByType(strAccouDeptID, m_objViewer.AccouVO[i].m_dtmSTARTTIME_DAT, m_objViewer.AccouVO[i].m_dtmENDTIME_DAT, lngStartSeq, m_objViewer.AccouVO[i].m_strACCOUNTID_CHR, out accouVO);
                   }
                   else
                   {
                       // Any other entry passes the selected index itself, as text, for the type,
                       // not the object held in m_objMedicineTypeArr. Picking the third entry
                       // sends "2", which is the position of the second fetched type.
                       long lngBack = m_objDomain.m_lngGetSummaryDrugsInOutwithType(strAccouDeptID, m_objViewer.AccouVO[i].m_dtmSTARTTIME_DAT, m_objViewer.AccouVO[i].m_dtmENDTIME_DAT, lngStartSeq, m_objViewer.m_cboMedicineType.SelectedIndex.ToString(), m_objViewer.AccouVO[i].m_strACCOUNTID_CHR, out accouVO);
                   }


               }
               else
               {
               }
               // Null here means either the start sequence was not positive or the chosen query
               // returned no report object. In both cases nothing on the sheet is written.
               if (accouVO == null)
               {
                   // Warns that no data was found for this period, resets the report control and
                   // returns before any title or figure is set.
                   MessageBox.Show("没有查到该期相应数据。", "药房药品出入类型汇总",
                                     MessageBoxButtons.OK, MessageBoxIcon.Warning);
                   m_objViewer.datWindow.Reset();
                   return;
               }
               // A report object exists for the first period, so the loop stops and the writes
               // below use it.
               break;
           }
           // The hjalriria name, storage name and period label are spliced between the single
           // quotes of the Modify expression, so none of them may contain a single quote.
           m_objViewer.datWindow.Modify("t_title.text='" + clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR.ToString() + "药房药品出入类型汇总'");
           // The storage name from the form is shown between square brackets: a name X appears as
           // [X].
           m_objViewer.datWindow.Modify("t_storageroom.text='[" + m_objViewer.m_strStorageName + "]'");
           // The date line copies the form's account-period label as it currently reads, after a
           // fixed caption that means statistics date.
           m_objViewer.datWindow.Modify("t_summaydate.text='统计日期:" + m_objViewer.m_lblAccountTime.Text + "'");
           // Each figure below goes to a numbered text object t_N. A total that is exactly zero is
           // written as 0. Any other value uses N4, which adds group separators and four decimals
           // in the current culture, so 1234.5 shows as 1,234.5000 and -12.5 as -12.5000 under an
           // en-US culture.
           if (accouVO.m_dblClaimCallprice != 0)
           {
               // Rows in this first run sit eight object numbers apart. Row j puts its sell price
               // in t_(12+8j), its call price in t_(13+8j) and its difference in t_(14+8j). Claim
               // is row 0, hence t_12, t_13 and t_14.
               m_objViewer.datWindow.Modify("t_13.text='" + accouVO.m_dblClaimCallprice.ToString("N4") + "'");
           }
           else
           {
               // The zero branch writes a literal 0 instead of formatting, so a zero total shows
               // as 0 and not as 0.0000.
               m_objViewer.datWindow.Modify("t_13.text='0'");
           }
           // The zero test compares the double exactly. A tiny remainder such as 0.00001 is not
           // zero, so it takes the formatting branch and shows as 0.0000.
           if (accouVO.m_dblClaimSellprice != 0)
           {
               m_objViewer.datWindow.Modify("t_12.text='" + accouVO.m_dblClaimSellprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("t_12.text='0'");
           }
           // The claim difference goes to t_14, the third object of row 0.
           if (accouVO.m_dblClaimDifference != 0)
           {
               m_objViewer.datWindow.Modify("t_14.text='" + accouVO.m_dblClaimDifference.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("t_14.text='0'");
           }
           // Transferred is row 1: call t_21 = 13 + 8, sell t_20 and difference t_22.
           if (accouVO.m_dblTransferredCallprice != 0)
           {
               m_objViewer.datWindow.Modify("t_21.text='" + accouVO.m_dblTransferredCallprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("t_21.text='0'");
           }
           if (accouVO.m_dblTransferredSellprice != 0)
           {
               m_objViewer.datWindow.Modify("t_20.text='" + accouVO.m_dblTransferredSellprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("t_20.text='0'");
           }
           if (accouVO.m_dblTransferredDifference != 0)
           {
               m_objViewer.datWindow.Modify("t_22.text='" + accouVO.m_dblTransferredDifference.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("t_22.text='0'");
           }
           // Adjustment is row 2 of the same run, so its objects are t_28 for sell, t_29 for call
           // and t_30 for difference.
           if (accouVO.m_dblAdjustmentCallprice != 0)
           {
               m_objViewer.datWindow.Modify("t_29.text='" + accouVO.m_dblAdjustmentCallprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("t_29.text='0'");
           }
           if (accouVO.m_dblAdjustmentSellprice != 0)
           {
               m_objViewer.datWindow.Modify("t_28.text='" + accouVO.m_dblAdjustmentSellprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("t_28.text='0'");
           }
           if (accouVO.m_dblAdjustmentDifference != 0)
           {
               m_objViewer.datWindow.Modify("t_30.text='" + accouVO.m_dblAdjustmentDifference.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("t_30.text='0'");
           }
           // Inventory is row 3: sell t_36 = 12 + 24, call t_37, difference t_38.
           if (accouVO.m_dblInventoryCallprice != 0)
           {
               m_objViewer.datWindow.Modify("t_37.text='" + accouVO.m_dblInventoryCallprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("t_37.text='0'");
           }
           if (accouVO.m_dblInventorySellprice != 0)
           {
               m_objViewer.datWindow.Modify("t_36.text='" + accouVO.m_dblInventorySellprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("t_36.text='0'");
           }
           if (accouVO.m_dblInventoryDifference != 0)
           {
               m_objViewer.datWindow.Modify("t_38.text='" + accouVO.m_dblInventoryDifference.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("t_38.text='0'");
           }
           // Overage is row 4: sell t_44, call t_45, difference t_46.
           if (accouVO.m_dblOverageCallprice != 0)
           {
               m_objViewer.datWindow.Modify("t_45.text='" + accouVO.m_dblOverageCallprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("t_45.text='0'");
           }
           if (accouVO.m_dblOverageSellprice != 0)
           {
               m_objViewer.datWindow.Modify("t_44.text='" + accouVO.m_dblOverageSellprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("t_44.text='0'");
           }
           if (accouVO.m_dblOverageDifference != 0)
           {
               m_objViewer.datWindow.Modify("t_46.text='" + accouVO.m_dblOverageDifference.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("t_46.text='0'");
           }
           // MSAuto is row 5: sell t_52 = 12 + 40, call t_53, difference t_54.
           if (accouVO.m_dblMSAutoCallprice != 0)
           {
               m_objViewer.datWindow.Modify("t_53.text='" + accouVO.m_dblMSAutoCallprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("t_53.text='0'");
           }
           if (accouVO.m_dblMSAutoSellprice != 0)
           {
               m_objViewer.datWindow.Modify("t_52.text='" + accouVO.m_dblMSAutoSellprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("t_52.text='0'");
           }
           if (accouVO.m_dblMSAutoDifference != 0)
           {
               m_objViewer.datWindow.Modify("t_54.text='" + accouVO.m_dblMSAutoDifference.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("t_54.text='0'");
           }
           // DSAuto is row 6: sell t_60, call t_61, difference t_62.
           if (accouVO.m_dblDSAutoCallprice != 0)
           {
               m_objViewer.datWindow.Modify("t_61.text='" + accouVO.m_dblDSAutoCallprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("t_61.text='0'");
           }
           if (accouVO.m_dblDSAutoSellprice != 0)
           {
               m_objViewer.datWindow.Modify("t_60.text='" + accouVO.m_dblDSAutoSellprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("t_60.text='0'");
           }
           if (accouVO.m_dblDSAutoDifference != 0)
           {
               m_objViewer.datWindow.Modify("t_62.text='" + accouVO.m_dblDSAutoDifference.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("t_62.text='0'");
           }
           // Material is row 7: sell t_68 = 12 + 56, call t_69, difference t_70.
           if (accouVO.m_dblMaterialCallprice != 0)
           {
               m_objViewer.datWindow.Modify("t_69.text='" + accouVO.m_dblMaterialCallprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("t_69.text='0'");
           }
           if (accouVO.m_dblMaterialSellprice != 0)
           {
               m_objViewer.datWindow.Modify("t_68.text='" + accouVO.m_dblMaterialSellprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("t_68.text='0'");
           }
           if (accouVO.m_dblMaterialDifference != 0)
           {
               m_objViewer.datWindow.Modify("t_70.text='" + accouVO.m_dblMaterialDifference.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("t_70.text='0'");
           }
           // Western is row 8: sell t_76, call t_77, difference t_78.
           if (accouVO.m_dblWesternCallprice != 0)
           {
               m_objViewer.datWindow.Modify("t_77.text='" + accouVO.m_dblWesternCallprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("t_77.text='0'");
           }
           if (accouVO.m_dblWesternSellprice != 0)
           {
               m_objViewer.datWindow.Modify("t_76.text='" + accouVO.m_dblWesternSellprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("t_76.text='0'");
           }
           if (accouVO.m_dblWesternDifference != 0)
           {
               m_objViewer.datWindow.Modify("t_78.text='" + accouVO.m_dblWesternDifference.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("t_78.text='0'");
           }
           // Traditional is row 9: sell t_84 = 12 + 72, call t_85, difference t_86.
           if (accouVO.m_dblTraditionalCallprice != 0)
           {
               m_objViewer.datWindow.Modify("t_85.text='" + accouVO.m_dblTraditionalCallprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("t_85.text='0'");
           }
           if (accouVO.m_dblTraditionalSellprice != 0)
           {
               m_objViewer.datWindow.Modify("t_84.text='" + accouVO.m_dblTraditionalSellprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("t_84.text='0'");
           }
           if (accouVO.m_dblTraditionalDifference != 0)
           {
               m_objViewer.datWindow.Modify("t_86.text='" + accouVO.m_dblTraditionalDifference.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("t_86.text='0'");
           }
           // WithdRawal is row 10: sell t_92, call t_93, difference t_94.
           if (accouVO.m_dblWithdRawalCallprice != 0)
           {
               m_objViewer.datWindow.Modify("t_93.text='" + accouVO.m_dblWithdRawalCallprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("t_93.text='0'");
           }
           if (accouVO.m_dblWithdRawalSellprice != 0)
           {
               m_objViewer.datWindow.Modify("t_92.text='" + accouVO.m_dblWithdRawalSellprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("t_92.text='0'");
           }
           if (accouVO.m_dblWithdRawalDifference != 0)
           {
               m_objViewer.datWindow.Modify("t_94.text='" + accouVO.m_dblWithdRawalDifference.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("t_94.text='0'");
           }
           // WithdRawalW is row 11, with sell t_100 = 12 + 88, call t_101 and difference t_102.
           // The W and C variants are separate report fields from WithdRawal, and each gets its
           // own three objects.
           if (accouVO.m_dblWithdRawalWCallprice != 0)
           {
               m_objViewer.datWindow.Modify("t_101.text='" + accouVO.m_dblWithdRawalWCallprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("t_101.text='0'");
           }
           if (accouVO.m_dblWithdRawalWSellprice != 0)
           {
               m_objViewer.datWindow.Modify("t_100.text='" + accouVO.m_dblWithdRawalWSellprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("t_100.text='0'");
           }
           if (accouVO.m_dblWithdRawalWDifference != 0)
           {
               m_objViewer.datWindow.Modify("t_102.text='" + accouVO.m_dblWithdRawalWDifference.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("t_102.text='0'");
           }
           // WithdRawalC is row 12: sell t_108, call t_109, difference t_110.
           if (accouVO.m_dblWithdRawalCCallprice != 0)
           {
               m_objViewer.datWindow.Modify("t_109.text='" + accouVO.m_dblWithdRawalCCallprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("t_109.text='0'");
           }
           if (accouVO.m_dblWithdRawalCSellprice != 0)
           {
               m_objViewer.datWindow.Modify("t_108.text='" + accouVO.m_dblWithdRawalCSellprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("t_108.text='0'");
           }
           if (accouVO.m_dblWithdRawalCDifference != 0)
           {
               m_objViewer.datWindow.Modify("t_110.text='" + accouVO.m_dblWithdRawalCDifference.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("t_110.text='0'");
           }
           // AllSumIn is row 13, t_116 to t_118. The total comes ready-made from the report
           // object. Nothing here adds up the rows above, so hiding or moving a row does not
           // change it.
           if (accouVO.m_dblAllSumInCallprice != 0)
           {
               m_objViewer.datWindow.Modify("t_117.text='" + accouVO.m_dblAllSumInCallprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("t_117.text='0'");
           }
           if (accouVO.m_dblAllSumInSellprice != 0)
           {
               m_objViewer.datWindow.Modify("t_116.text='" + accouVO.m_dblAllSumInSellprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("t_116.text='0'");
           }
           if (accouVO.m_dblAllSumInDifference != 0)
           {
               m_objViewer.datWindow.Modify("t_118.text='" + accouVO.m_dblAllSumInDifference.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("t_118.text='0'");
           }
           // AccountsBegin is row 14: sell t_124 = 12 + 112, call t_125, difference t_126. This
           // block tests sell before call, but the object numbers follow the same rule.
           if (accouVO.m_dblAccountsBeginSellprice != 0)
           {
               m_objViewer.datWindow.Modify("t_124.text='" + accouVO.m_dblAccountsBeginSellprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("t_124.text='0'");
           }
           if (accouVO.m_dblAccountsBeginCallprice != 0)
           {
               m_objViewer.datWindow.Modify("t_125.text='" + accouVO.m_dblAccountsBeginCallprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("t_125.text='0'");
           }
           if (accouVO.m_dblAccountsBeginDifference != 0)
           {
               m_objViewer.datWindow.Modify("t_126.text='" + accouVO.m_dblAccountsBeginDifference.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("t_126.text='0'");
           }
           // DeptSections opens the second run, which ends with the AllSumOut total. It uses call
           // t_17, sell t_16 and difference t_18, and is the one row of this run that the rule
           // given below for the other rows does not produce.
           if (accouVO.m_dblDeptSectionsCallprice != 0)
           {
               m_objViewer.datWindow.Modify("t_17.text='" + accouVO.m_dblDeptSectionsCallprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("t_17.text='0'");
           }
           if (accouVO.m_dblDeptSectionsSellprice != 0)
           {
               m_objViewer.datWindow.Modify("t_16.text='" + accouVO.m_dblDeptSectionsSellprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("t_16.text='0'");
           }
           if (accouVO.m_dblDeptSectionsDifference != 0)
           {
               m_objViewer.datWindow.Modify("t_18.text='" + accouVO.m_dblDeptSectionsDifference.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("t_18.text='0'");
           }
           // From DSSections on, row k of the second run puts sell in t_(24+8k), difference in
           // t_(25+8k) and call in t_(26+8k). DSSections is row 0, hence t_24, t_25 and t_26.
           if (accouVO.m_dblDSSectionsCallprice != 0)
           {
               m_objViewer.datWindow.Modify("t_26.text='" + accouVO.m_dblDSSectionsCallprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("t_26.text='0'");
           }
           if (accouVO.m_dblDSSectionsSellprice != 0)
           {
               m_objViewer.datWindow.Modify("t_24.text='" + accouVO.m_dblDSSectionsSellprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("t_24.text='0'");
           }
           if (accouVO.m_dblDSSectionsDifference != 0)
           {
               m_objViewer.datWindow.Modify("t_25.text='" + accouVO.m_dblDSSectionsDifference.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("t_25.text='0'");
           }
           // Paul is row 1 of the second run: sell t_32, difference t_33, call t_34.
           if (accouVO.m_dblPaulCallprice != 0)
           {
               m_objViewer.datWindow.Modify("t_34.text='" + accouVO.m_dblPaulCallprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("t_34.text='0'");
           }
           if (accouVO.m_dblPaulSellprice != 0)
           {
               m_objViewer.datWindow.Modify("t_32.text='" + accouVO.m_dblPaulSellprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("t_32.text='0'");
           }
           if (accouVO.m_dblPaulDifference != 0)
           {
               m_objViewer.datWindow.Modify("t_33.text='" + accouVO.m_dblPaulDifference.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("t_33.text='0'");
           }
           // Shortage is row 2: sell t_40 = 24 + 16, difference t_41, call t_42.
           if (accouVO.m_dblShortageCallprice != 0)
           {
               m_objViewer.datWindow.Modify("t_42.text='" + accouVO.m_dblShortageCallprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("t_42.text='0'");
           }
           if (accouVO.m_dblShortageSellprice != 0)
           {
               m_objViewer.datWindow.Modify("t_40.text='" + accouVO.m_dblShortageSellprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("t_40.text='0'");
           }
           if (accouVO.m_dblShortageDifference != 0)
           {
               m_objViewer.datWindow.Modify("t_41.text='" + accouVO.m_dblShortageDifference.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("t_41.text='0'");
           }
           // Prescription is row 3: sell t_48, difference t_49, call t_50.
           if (accouVO.m_dblPrescriptionCallprice != 0)
           {
               m_objViewer.datWindow.Modify("t_50.text='" + accouVO.m_dblPrescriptionCallprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("t_50.text='0'");
           }
           if (accouVO.m_dblPrescriptionSellprice != 0)
           {
               m_objViewer.datWindow.Modify("t_48.text='" + accouVO.m_dblPrescriptionSellprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("t_48.text='0'");
           }
           if (accouVO.m_dblPrescriptionDifference != 0)
           {
               m_objViewer.datWindow.Modify("t_49.text='" + accouVO.m_dblPrescriptionDifference.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("t_49.text='0'");
           }
           // Refund is row 4: sell t_56 = 24 + 32, difference t_57, call t_58.
           if (accouVO.m_dblRefundCallprice != 0)
           {
               m_objViewer.datWindow.Modify("t_58.text='" + accouVO.m_dblRefundCallprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("t_58.text='0'");
           }
           if (accouVO.m_dblRefundSellprice != 0)
           {
               m_objViewer.datWindow.Modify("t_56.text='" + accouVO.m_dblRefundSellprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("t_56.text='0'");
           }
           if (accouVO.m_dblRefundDifference != 0)
           {
               m_objViewer.datWindow.Modify("t_57.text='" + accouVO.m_dblRefundDifference.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("t_57.text='0'");
           }
           // Dispensing is row 5: sell t_64, difference t_65, call t_66.
           if (accouVO.m_dblDispensingCallprice != 0)
           {
               m_objViewer.datWindow.Modify("t_66.text='" + accouVO.m_dblDispensingCallprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("t_66.text='0'");
           }
           if (accouVO.m_dblDispensingSellprice != 0)
           {
               m_objViewer.datWindow.Modify("t_64.text='" + accouVO.m_dblDispensingSellprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("t_64.text='0'");
           }
           if (accouVO.m_dblDispensingDifference != 0)
           {
               m_objViewer.datWindow.Modify("t_65.text='" + accouVO.m_dblDispensingDifference.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("t_65.text='0'");
           }
           // Operating is row 6: sell t_72 = 24 + 48, difference t_73, call t_74.
           if (accouVO.m_dblOperatingCallprice != 0)
           {
               m_objViewer.datWindow.Modify("t_74.text='" + accouVO.m_dblOperatingCallprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("t_74.text='0'");
           }
           if (accouVO.m_dblOperatingSellprice != 0)
           {
               m_objViewer.datWindow.Modify("t_72.text='" + accouVO.m_dblOperatingSellprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("t_72.text='0'");
           }
           if (accouVO.m_dblOperatingDifference != 0)
           {
               m_objViewer.datWindow.Modify("t_73.text='" + accouVO.m_dblOperatingDifference.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("t_73.text='0'");
           }
           // Hjalriria is k = 7: call t_82, sell t_80, difference t_81.
           if (accouVO.m_dblHjalririaCallprice != 0)
           {
               m_objViewer.datWindow.Modify("t_82.text='" + accouVO.m_dblHjalririaCallprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("t_82.text='0'");
           }
           if (accouVO.m_dblHjalririaSellprice != 0)
           {
               m_objViewer.datWindow.Modify("t_80.text='" + accouVO.m_dblHjalririaSellprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("t_80.text='0'");
           }
           if (accouVO.m_dblHjalririaDifference != 0)
           {
               m_objViewer.datWindow.Modify("t_81.text='" + accouVO.m_dblHjalririaDifference.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("t_81.text='0'");
           }
           // Reversal is row 8: sell t_88 = 24 + 64, difference t_89, call t_90.
           if (accouVO.m_dblReversalCallprice != 0)
           {
               m_objViewer.datWindow.Modify("t_90.text='" + accouVO.m_dblReversalCallprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("t_90.text='0'");
           }
           if (accouVO.m_dblReversalSellprice != 0)
           {
               m_objViewer.datWindow.Modify("t_88.text='" + accouVO.m_dblReversalSellprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("t_88.text='0'");
           }
           if (accouVO.m_dblReversalDifference != 0)
           {
               m_objViewer.datWindow.Modify("t_89.text='" + accouVO.m_dblReversalDifference.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("t_89.text='0'");
           }
           // AllSumOut follows the same rule as row 12: sell t_120 = 24 + 96, difference t_121,
           // call t_122. Like AllSumIn, it is copied from the report object and not summed here.
           if (accouVO.m_dblAllSumOutCallprice != 0)
           {
               m_objViewer.datWindow.Modify("t_122.text='" + accouVO.m_dblAllSumOutCallprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("t_122.text='0'");
           }
           if (accouVO.m_dblAllSumOutSellprice != 0)
           {
               m_objViewer.datWindow.Modify("t_120.text='" + accouVO.m_dblAllSumOutSellprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("t_120.text='0'");
           }
           if (accouVO.m_dblAllSumOutDifference != 0)
           {
               m_objViewer.datWindow.Modify("t_121.text='" + accouVO.m_dblAllSumOutDifference.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("t_121.text='0'");
           }
           // AccountsEnd is row 13: sell t_128 = 24 + 104, difference t_129, call t_130.
           if (accouVO.m_dblAccountsEndCallprice != 0)
           {
               m_objViewer.datWindow.Modify("t_130.text='" + accouVO.m_dblAccountsEndCallprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("t_130.text='0'");
           }
           if (accouVO.m_dblAccountsEndSellprice != 0)
           {
               m_objViewer.datWindow.Modify("t_128.text='" + accouVO.m_dblAccountsEndSellprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("t_128.text='0'");
           }
           if (accouVO.m_dblAccountsEndDifference != 0)
           {
               m_objViewer.datWindow.Modify("t_129.text='" + accouVO.m_dblAccountsEndDifference.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("t_129.text='0'");
           }
           // Refresh is called once, after every Modify, so the sheet redraws with all texts in
           // place. The inventory methods below end without this call.
           m_objViewer.datWindow.Refresh();
       }

       /// <summary>
       /// 设置西药药房盘点表统计报表的内容
       /// </summary>
       internal void m_lngGetInventory_Western()
       {
           // Filled only by the western query below and checked only by the null test in the loop.
           // As in the summary method, an empty AccouVO array leaves it null when its first field
           // is read.
           m_clsDS_Account_Report accouVO = null;
           // Same single-pass lookup as the summary method: the first period decides everything,
           // through either a return or a break.
           for (int i = 0; i < m_objViewer.AccouVO.Length; i++)
           {
               long lngStartSeq;
               string strAccouDeptID = m_objViewer.p_strDeptID;
               if (!string.IsNullOrEmpty(m_objViewer.AccouVO[i].m_strDrugStoreid.Trim()))
               {
                   strAccouDeptID = m_objViewer.AccouVO[i].m_strDrugStoreid.Trim();
               }
               // The start sequence is fetched only to gate the query. The western query itself
               // takes no sequence argument.
               long lngRes = m_objDomain.m_lngGetEndAccountFirstSEQ(m_objViewer.AccouVO[i].m_strACCOUNTID_CHR,strAccouDeptID, out lngStartSeq);
               if (lngStartSeq > 0)
               {

                   // There is no else branch. With any specific medicine type selected, accouVO
                   // stays null and the method ends in the no-data warning instead of drawing a
                   // western sheet.
                   if (m_objViewer.m_cboMedicineType.SelectedIndex == 0)
                   {
                       // Passes the department, then the account id, then the period's start and
                       // end times. This order differs from the summary query, where the times
                       // come before the account id.
                       long lngBack = m_objDomain.m_lngGetInventory_Western(strAccouDeptID, m_objViewer.AccouVO[i].m_strACCOUNTID_CHR, m_objViewer.AccouVO[i].m_dtmSTARTTIME_DAT, m_objViewer.AccouVO[i].m_dtmENDTIME_DAT, out accouVO);
                   }

               }
               else
               {
               }
               if (accouVO == null)
               {
                   // The warning caption is the summary report's title, and all four inventory
                   // sheets use the same text.
                   MessageBox.Show("没有查到该期相应数据。", "药房药品出入类型汇总",
                                     MessageBoxButtons.OK, MessageBoxIcon.Warning);
                   m_objViewer.datWindow.Reset();
                   return;
               }
               break;
           }
           // The control is reset, and Update is called, before any text is set. Only the western
           // sheet does this; the other inventory sheets write onto the control as it stands.
           m_objViewer.datWindow.Reset();
           m_objViewer.datWindow.Update();

           // The sheet title is fixed text, while the summary builds its title from the hjalriria
           // name in clsGlobalValueTool.
           m_objViewer.datWindow.Modify("t_title.text='示例卫生中心盘点表(门诊西药房)'");
           // The storage and date lines are built exactly as on the summary sheet, with the
           // storage name in square brackets.
           m_objViewer.datWindow.Modify("t_storageroom.text='[" + m_objViewer.m_strStorageName + "]'");
           m_objViewer.datWindow.Modify("t_summaydate.text='统计日期:" + m_objViewer.m_lblAccountTime.Text + "'");
           // Inventory sheets address text objects by the report field's own name instead of a t_N
           // number, so m_dblClaimCallprice here names the object that shows that field. A zero
           // figure blanks the object, where the summary sheet would show 0.
           if (accouVO.m_dblClaimCallprice != 0)
           {
               m_objViewer.datWindow.Modify("m_dblClaimCallprice.text='" + accouVO.m_dblClaimCallprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dblClaimCallprice.text=''");
           }
           // Each of the three claim objects is tested on its own figure. A claim with call 0 and
           // sell 8 leaves the call object blank and shows 8.0000 in the sell object under an
           // en-US culture.
           if (accouVO.m_dblClaimSellprice != 0)
           {
               m_objViewer.datWindow.Modify("m_dblClaimSellprice.text='" + accouVO.m_dblClaimSellprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dblClaimSellprice.text=' '");
           }
           if (accouVO.m_dblClaimDifference != 0)
           {
               m_objViewer.datWindow.Modify("m_dblClaimDifference.text='" + accouVO.m_dblClaimDifference.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dblClaimDifference.text=' '");
           }
           // The m_dblzyxyfdr totals go to the three objects of the same names, in call, sell,
           // difference order, with each blanked independently when zero.
           if (accouVO.m_dblzyxyfdrCallprice != 0)
           {
               m_objViewer.datWindow.Modify("m_dblzyxyfdrCallprice.text='" + accouVO.m_dblzyxyfdrCallprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dblzyxyfdrCallprice.text=' '");
           }
           if (accouVO.m_dblzyxyfdrSellprice != 0)
           {
               m_objViewer.datWindow.Modify("m_dblzyxyfdrSellprice.text='" + accouVO.m_dblzyxyfdrSellprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dblzyxyfdrSellprice.text=' '");
           }
           if (accouVO.m_dblzyxyfdrDifference != 0)
           {
               m_objViewer.datWindow.Modify("m_dblzyxyfdrDifference.text='" + accouVO.m_dblzyxyfdrDifference.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dblzyxyfdrDifference.text=' '");
           }
           // The m_dblzyfdr group follows the same pattern: three separate zero tests and three
           // same-named objects.
           if (accouVO.m_dblzyfdrCallprice != 0)
           {
               m_objViewer.datWindow.Modify("m_dblzyfdrCallprice.text='" + accouVO.m_dblzyfdrCallprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dblzyfdrCallprice.text=' '");
           }
           if (accouVO.m_dblzyfdrSellprice != 0)
           {
               m_objViewer.datWindow.Modify("m_dblzyfdrSellprice.text='" + accouVO.m_dblzyfdrSellprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dblzyfdrSellprice.text=' '");
           }
           if (accouVO.m_dblzyfdrDifference != 0)
           {
               m_objViewer.datWindow.Modify("m_dblzyfdrDifference.text='" + accouVO.m_dblzyfdrDifference.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dblzyfdrDifference.text=' '");
           }
           // This row reads no call-price or difference field from the report. Both
           // m_dbltySellprice and m_dbltyDifference show the sell total, and both go blank
           // together when it is zero; a sell total of 15.5 puts 15.5000 in both under an en-US
           // culture.
           if (accouVO.m_dbltySellprice != 0)
           {
               m_objViewer.datWindow.Modify("m_dbltySellprice.text='" + accouVO.m_dbltySellprice.ToString("N4") + "'");
               m_objViewer.datWindow.Modify("m_dbltyDifference.text='" + accouVO.m_dbltySellprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dbltySellprice.text=' '");
               m_objViewer.datWindow.Modify("m_dbltyDifference.text=' '");
           }
           // The tk row works like the ty row above: its one sell total fills both the sell and
           // the difference objects, or blanks both.
           if (accouVO.m_dbltkSellprice != 0)
           {
               m_objViewer.datWindow.Modify("m_dbltkSellprice.text='" + accouVO.m_dbltkSellprice.ToString("N4") + "'");
               m_objViewer.datWindow.Modify("m_dbltkDifference.text='" + accouVO.m_dbltkSellprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dbltkSellprice.text=' '");
               m_objViewer.datWindow.Modify("m_dbltkDifference.text=' '");
           }
           // Overage figures are written one object each: call, sell, then difference.
           if (accouVO.m_dblOverageCallprice != 0)
           {
               m_objViewer.datWindow.Modify("m_dblOverageCallprice.text='" + accouVO.m_dblOverageCallprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dblOverageCallprice.text=' '");
           }
           if (accouVO.m_dblOverageSellprice != 0)
           {
               m_objViewer.datWindow.Modify("m_dblOverageSellprice.text='" + accouVO.m_dblOverageSellprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dblOverageSellprice.text=' '");
           }
           if (accouVO.m_dblOverageDifference != 0)
           {
               m_objViewer.datWindow.Modify("m_dblOverageDifference.text='" + accouVO.m_dblOverageDifference.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dblOverageDifference.text=' '");
           }
           // Shortage follows Overage directly on this sheet. The herb and patent-medicine sheets
           // write it later, after the dw groups.
           if (accouVO.m_dblShortageCallprice != 0)
           {
               m_objViewer.datWindow.Modify("m_dblShortageCallprice.text='" + accouVO.m_dblShortageCallprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dblShortageCallprice.text=' '");
           }
           if (accouVO.m_dblShortageSellprice != 0)
           {
               m_objViewer.datWindow.Modify("m_dblShortageSellprice.text='" + accouVO.m_dblShortageSellprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dblShortageSellprice.text=' '");
           }
           if (accouVO.m_dblShortageDifference != 0)
           {
               m_objViewer.datWindow.Modify("m_dblShortageDifference.text='" + accouVO.m_dblShortageDifference.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dblShortageDifference.text=' '");
           }
           // The kstyrk group writes call, sell and difference to same-named objects, blanking
           // each on its own zero.
           if (accouVO.m_dblkstyrkCallprice != 0)
           {
               m_objViewer.datWindow.Modify("m_dblkstyrkCallprice.text='" + accouVO.m_dblkstyrkCallprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dblkstyrkCallprice.text=' '");
           }
           if (accouVO.m_dblkstyrkSellprice != 0)
           {
               m_objViewer.datWindow.Modify("m_dblkstyrkSellprice.text='" + accouVO.m_dblkstyrkSellprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dblkstyrkSellprice.text=' '");
           }
           if (accouVO.m_dblkstyrkDifference != 0)
           {
               m_objViewer.datWindow.Modify("m_dblkstyrkDifference.text='" + accouVO.m_dblkstyrkDifference.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dblkstyrkDifference.text=' '");
           }
           // Prescription is written on the western, herb and patent-medicine sheets, but
           // m_lngGetInventory_Center never sets these three objects.
           if (accouVO.m_dblPrescriptionCallprice != 0)
           {
               m_objViewer.datWindow.Modify("m_dblPrescriptionCallprice.text='" + accouVO.m_dblPrescriptionCallprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dblPrescriptionCallprice.text=' '");
           }
           if (accouVO.m_dblPrescriptionSellprice != 0)
           {
               m_objViewer.datWindow.Modify("m_dblPrescriptionSellprice.text='" + accouVO.m_dblPrescriptionSellprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dblPrescriptionSellprice.text=' '");
           }
           if (accouVO.m_dblPrescriptionDifference != 0)
           {
               m_objViewer.datWindow.Modify("m_dblPrescriptionDifference.text='" + accouVO.m_dblPrescriptionDifference.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dblPrescriptionDifference.text=' '");
           }
           // The dwzyxyf group: three same-named objects, each blank when its figure is zero.
           if (accouVO.m_dbldwzyxyfCallprice != 0)
           {
               m_objViewer.datWindow.Modify("m_dbldwzyxyfCallprice.text='" + accouVO.m_dbldwzyxyfCallprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dbldwzyxyfCallprice.text=' '");
           }
           if (accouVO.m_dbldwzyxyfSellprice != 0)
           {
               m_objViewer.datWindow.Modify("m_dbldwzyxyfSellprice.text='" + accouVO.m_dbldwzyxyfSellprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dbldwzyxyfSellprice.text=' '");
           }
           if (accouVO.m_dbldwzyxyfDifference != 0)
           {
               m_objViewer.datWindow.Modify("m_dbldwzyxyfDifference.text='" + accouVO.m_dbldwzyxyfDifference.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dbldwzyxyfDifference.text=' '");
           }
           // The dwzyf group follows the same pattern, so a zero sell with a non-zero call shows
           // only the call figure.
           if (accouVO.m_dbldwzyfCallprice != 0)
           {
               m_objViewer.datWindow.Modify("m_dbldwzyfCallprice.text='" + accouVO.m_dbldwzyfCallprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dbldwzyfCallprice.text=' '");
           }
           if (accouVO.m_dbldwzyfSellprice != 0)
           {
               m_objViewer.datWindow.Modify("m_dbldwzyfSellprice.text='" + accouVO.m_dbldwzyfSellprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dbldwzyfSellprice.text=''");
           }
           if (accouVO.m_dbldwzyfDifference != 0)
           {
               m_objViewer.datWindow.Modify("m_dbldwzyfDifference.text='" + accouVO.m_dbldwzyfDifference.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dbldwzyfDifference.text=' '");
           }
           // The tyk group fills call, sell and difference objects independently, unlike the ty
           // row, which copies one sell total into two objects.
           if (accouVO.m_dbltykCallprice != 0)
           {
               m_objViewer.datWindow.Modify("m_dbltykCallprice.text='" + accouVO.m_dbltykCallprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dbltykCallprice.text=' '");
           }
           if (accouVO.m_dbltykSellprice != 0)
           {
               m_objViewer.datWindow.Modify("m_dbltykSellprice.text='" + accouVO.m_dbltykSellprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dbltykSellprice.text=' '");
           }
           if (accouVO.m_dbltykDifference != 0)
           {
               m_objViewer.datWindow.Modify("m_dbltykDifference.text='" + accouVO.m_dbltykDifference.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dbltykDifference.text=' '");
           }
           // Paul totals go to three same-named objects, blanking each on its own zero.
           if (accouVO.m_dblPaulCallprice != 0)
           {
               m_objViewer.datWindow.Modify("m_dblPaulCallprice.text='" + accouVO.m_dblPaulCallprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dblPaulCallprice.text=' '");
           }
           if (accouVO.m_dblPaulSellprice != 0)
           {
               m_objViewer.datWindow.Modify("m_dblPaulSellprice.text='" + accouVO.m_dblPaulSellprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dblPaulSellprice.text=' '");
           }
           if (accouVO.m_dblPaulDifference != 0)
           {
               m_objViewer.datWindow.Modify("m_dblPaulDifference.text='" + accouVO.m_dblPaulDifference.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dblPaulDifference.text=' '");
           }
           // For DeptSections only the call and sell objects are written. The third object of this
           // group, m_dblDispensingDifference, is filled from the report's Dispensing difference,
           // so it depends only on that figure.
           if (accouVO.m_dblDeptSectionsCallprice != 0)
           {
               m_objViewer.datWindow.Modify("m_dblDeptSectionsCallprice.text='" + accouVO.m_dblDeptSectionsCallprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dblDeptSectionsCallprice.text=' '");
           }
           if (accouVO.m_dblDeptSectionsSellprice != 0)
           {
               m_objViewer.datWindow.Modify("m_dblDeptSectionsSellprice.text='" + accouVO.m_dblDeptSectionsSellprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dblDeptSectionsSellprice.text=' '");
           }
           if (accouVO.m_dblDispensingDifference != 0)
           {
               m_objViewer.datWindow.Modify("m_dblDispensingDifference.text='" + accouVO.m_dblDispensingDifference.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dblDispensingDifference.text=' '");
           }
           // The opening and closing totals end the sheet. The writes run begin-call, begin-sell,
           // end-call, begin-difference, end-sell, end-difference; each targets its own object, so
           // this order does not change the result.
           if (accouVO.m_dblAccountsBeginCallprice != 0)
           {
               m_objViewer.datWindow.Modify("m_dblAccountsBeginCallprice.text='" + accouVO.m_dblAccountsBeginCallprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dblAccountsBeginCallprice.text=' '");
           }
           if (accouVO.m_dblAccountsBeginSellprice != 0)
           {
               m_objViewer.datWindow.Modify("m_dblAccountsBeginSellprice.text='" + accouVO.m_dblAccountsBeginSellprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dblAccountsBeginSellprice.text=' '");
           }
           if (accouVO.m_dblAccountsEndCallprice != 0)
           {
               m_objViewer.datWindow.Modify("m_dblAccountsEndCallprice.text='" + accouVO.m_dblAccountsEndCallprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dblAccountsEndCallprice.text=' '");
           }
           if (accouVO.m_dblAccountsBeginDifference != 0)
           {
               m_objViewer.datWindow.Modify("m_dblAccountsBeginDifference.text='" + accouVO.m_dblAccountsBeginDifference.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dblAccountsBeginDifference.text=' '");
           }
           if (accouVO.m_dblAccountsEndSellprice != 0)
           {
               m_objViewer.datWindow.Modify("m_dblAccountsEndSellprice.text='" + accouVO.m_dblAccountsEndSellprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dblAccountsEndSellprice.text=' '");
           }
           if (accouVO.m_dblAccountsEndDifference != 0)
           {
               m_objViewer.datWindow.Modify("m_dblAccountsEndDifference.text='" + accouVO.m_dblAccountsEndDifference.ToString("N4") + "'");
           }
           else
           {
               // The method ends without Refresh, unlike the summary sheet.
               m_objViewer.datWindow.Modify("m_dblAccountsEndDifference.text=' '");
           }
       }

       /// <summary>
       /// 设置中心药房盘点表统计报表的内容
       /// </summary>
       internal void m_lngGetInventory_Center()
       {
           // Set only by one of the two queries below. The null test inside the loop is its only
           // check before the field reads.
           m_clsDS_Account_Report accouVO = null;
           // As in the other report methods, the first pass through this loop always returns or
           // breaks, so only AccouVO[0] is used.
           for (int i = 0; i < m_objViewer.AccouVO.Length; i++)
           {
               long lngStartSeq;
               // Defaults to the form's department; a non-blank drug store id on the period
               // replaces it after trimming.
               string strAccouDeptID = m_objViewer.p_strDeptID;
               if (!string.IsNullOrEmpty(m_objViewer.AccouVO[i].m_strDrugStoreid.Trim()))
               {
                   strAccouDeptID = m_objViewer.AccouVO[i].m_strDrugStoreid.Trim();
               }
               // The returned code is not read. Only the sign of lngStartSeq gates the query.
               long lngRes = m_objDomain.m_lngGetEndAccountFirstSEQ(m_objViewer.AccouVO[i].m_strACCOUNTID_CHR,strAccouDeptID, out lngStartSeq);
               if (lngStartSeq > 0)
               {

                   // With index 0 the centre inventory query runs. Any other entry runs the
                   // summary sheet's typed query instead, and its figures are written into these
                   // inventory-named objects under the centre title.
                   if (m_objViewer.m_cboMedicineType.SelectedIndex == 0)
                   {
                       // Same argument order as the western query: department, account id, start
                       // time, end time, then the out report object.
                       long lngBack = m_objDomain.m_lngGetInventory_Center(strAccouDeptID, m_objViewer.AccouVO[i].m_strACCOUNTID_CHR, m_objViewer.AccouVO[i].m_dtmSTARTTIME_DAT, m_objViewer.AccouVO[i].m_dtmENDTIME_DAT, out accouVO);
                   }
                   else
                   {
                       // Identical to the typed call in m_lngGetSummaryDrugsInOutByType, including
                       // the selected index passed as text as the type argument.
                       long lngBack = m_objDomain.m_lngGetSummaryDrugsInOutwithType(strAccouDeptID, m_objViewer.AccouVO[i].m_dtmSTARTTIME_DAT, m_objViewer.AccouVO[i].m_dtmENDTIME_DAT, lngStartSeq, m_objViewer.m_cboMedicineType.SelectedIndex.ToString(), m_objViewer.AccouVO[i].m_strACCOUNTID_CHR, out accouVO);
                   }

               }
               else
               {
               }
               // Reached with null when the start sequence was not positive or when the chosen
               // query gave no report object.
               if (accouVO == null)
               {
                   MessageBox.Show("没有查到该期相应数据。", "药房药品出入类型汇总",
                                     MessageBoxButtons.OK, MessageBoxIcon.Warning);
                   m_objViewer.datWindow.Reset();
                   return;
               }
               // The first period produced data, so the loop ends here and the writes below use
               // that report object.
               break;
           }
           // Fixed centre-pharmacy title. The storage and date lines follow the same pattern as
           // the other sheets.
           m_objViewer.datWindow.Modify("t_title.text='示例卫生中心盘点表(中心药房)'");
           m_objViewer.datWindow.Modify("t_storageroom.text='[" + m_objViewer.m_strStorageName + "]'");
           m_objViewer.datWindow.Modify("t_summaydate.text='统计日期:" + m_objViewer.m_lblAccountTime.Text + "'");
           // Unlike the western sheet, the control is neither reset nor updated before these
           // writes.
           if (accouVO.m_dblClaimCallprice != 0)
           {
               m_objViewer.datWindow.Modify("m_dblClaimCallprice.text='" + accouVO.m_dblClaimCallprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dblClaimCallprice.text=' '");
           }
           if (accouVO.m_dblClaimSellprice != 0)
           {
               m_objViewer.datWindow.Modify("m_dblClaimSellprice.text='" + accouVO.m_dblClaimSellprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dblClaimSellprice.text=' '");
           }
           if (accouVO.m_dblClaimDifference != 0)
           {
               m_objViewer.datWindow.Modify("m_dblClaimDifference.text='" + accouVO.m_dblClaimDifference.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dblClaimDifference.text=' '");
           }
           // The m_dblzyxyfdr group: call, sell and difference objects, each blanked independently
           // when zero.
           if (accouVO.m_dblzyxyfdrCallprice != 0)
           {
               m_objViewer.datWindow.Modify("m_dblzyxyfdrCallprice.text='" + accouVO.m_dblzyxyfdrCallprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dblzyxyfdrCallprice.text=' '");
           }
           if (accouVO.m_dblzyxyfdrSellprice != 0)
           {
               m_objViewer.datWindow.Modify("m_dblzyxyfdrSellprice.text='" + accouVO.m_dblzyxyfdrSellprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dblzyxyfdrSellprice.text=' '");
           }
           if (accouVO.m_dblzyxyfdrDifference != 0)
           {
               m_objViewer.datWindow.Modify("m_dblzyxyfdrDifference.text='" + accouVO.m_dblzyxyfdrDifference.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dblzyxyfdrDifference.text=' '");
           }
           if (accouVO.m_dblzyfdrCallprice != 0)
           {
               m_objViewer.datWindow.Modify("m_dblzyfdrCallprice.text='" + accouVO.m_dblzyfdrCallprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dblzyfdrCallprice.text=' '");
           }
           if (accouVO.m_dblzyfdrSellprice != 0)
           {
               m_objViewer.datWindow.Modify("m_dblzyfdrSellprice.text='" + accouVO.m_dblzyfdrSellprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dblzyfdrSellprice.text=' '");
           }
           if (accouVO.m_dblzyfdrDifference != 0)
           {
               m_objViewer.datWindow.Modify("m_dblzyfdrDifference.text='" + accouVO.m_dblzyfdrDifference.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dblzyfdrDifference.text=' '");
           }
           // Both ty objects show the sell total, or both go blank, exactly as on the western
           // sheet.
           if (accouVO.m_dbltySellprice != 0)
           {
               m_objViewer.datWindow.Modify("m_dbltySellprice.text='" + accouVO.m_dbltySellprice.ToString("N4") + "'");
               m_objViewer.datWindow.Modify("m_dbltyDifference.text='" + accouVO.m_dbltySellprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dbltySellprice.text=' '");
               m_objViewer.datWindow.Modify("m_dbltyDifference.text=' '");
           }
           if (accouVO.m_dbltkSellprice != 0)
           {
               m_objViewer.datWindow.Modify("m_dbltkSellprice.text='" + accouVO.m_dbltkSellprice.ToString("N4") + "'");
               m_objViewer.datWindow.Modify("m_dbltkDifference.text='" + accouVO.m_dbltkSellprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dbltkSellprice.text=' '");
               m_objViewer.datWindow.Modify("m_dbltkDifference.text=' '");
           }
           // Overage and Shortage come next on this sheet, in the same order as on the western
           // sheet.
           if (accouVO.m_dblOverageCallprice != 0)
           {
               m_objViewer.datWindow.Modify("m_dblOverageCallprice.text='" + accouVO.m_dblOverageCallprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dblOverageCallprice.text=' '");
           }
           if (accouVO.m_dblOverageSellprice != 0)
           {
               m_objViewer.datWindow.Modify("m_dblOverageSellprice.text='" + accouVO.m_dblOverageSellprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dblOverageSellprice.text=' '");
           }
           if (accouVO.m_dblOverageDifference != 0)
           {
               m_objViewer.datWindow.Modify("m_dblOverageDifference.text='" + accouVO.m_dblOverageDifference.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dblOverageDifference.text=' '");
           }
           // Shortage call, sell and difference each get their own zero test.
           if (accouVO.m_dblShortageCallprice != 0)
           {
               m_objViewer.datWindow.Modify("m_dblShortageCallprice.text='" + accouVO.m_dblShortageCallprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dblShortageCallprice.text=' '");
           }
           if (accouVO.m_dblShortageSellprice != 0)
           {
               m_objViewer.datWindow.Modify("m_dblShortageSellprice.text='" + accouVO.m_dblShortageSellprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dblShortageSellprice.text=' '");
           }
           if (accouVO.m_dblShortageDifference != 0)
           {
               m_objViewer.datWindow.Modify("m_dblShortageDifference.text='" + accouVO.m_dblShortageDifference.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dblShortageDifference.text=' '");
           }
           // The kstyrk group is the last before the Hjalriria rows on this sheet.
           if (accouVO.m_dblkstyrkCallprice != 0)
           {
               m_objViewer.datWindow.Modify("m_dblkstyrkCallprice.text='" + accouVO.m_dblkstyrkCallprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dblkstyrkCallprice.text=' '");
           }
           if (accouVO.m_dblkstyrkSellprice != 0)
           {
               m_objViewer.datWindow.Modify("m_dblkstyrkSellprice.text='" + accouVO.m_dblkstyrkSellprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dblkstyrkSellprice.text=' '");
           }
           if (accouVO.m_dblkstyrkDifference != 0)
           {
               m_objViewer.datWindow.Modify("m_dblkstyrkDifference.text='" + accouVO.m_dblkstyrkDifference.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dblkstyrkDifference.text=' '");
           }
           // The Hjalriria rows are written on this sheet, not on the western one.
           if (accouVO.m_dblHjalririaCallprice != 0)
           {
               m_objViewer.datWindow.Modify("m_dblHjalririaCallprice.text='" + accouVO.m_dblHjalririaCallprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dblHjalririaCallprice.text=''");
           }
           if (accouVO.m_dblHjalririaSellprice != 0)
           {
               m_objViewer.datWindow.Modify("m_dblHjalririaSellprice.text='" + accouVO.m_dblHjalririaSellprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dblHjalririaSellprice.text=' '");
           }
           if (accouVO.m_dblHjalririaDifference != 0)
           {
               m_objViewer.datWindow.Modify("m_dblHjalririaDifference.text='" + accouVO.m_dblHjalririaDifference.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dblHjalririaDifference.text=' '");
           }
           // The dwzyxyf and dwzyf groups follow Hjalriria, three same-named objects each.
           if (accouVO.m_dbldwzyxyfCallprice != 0)
           {
               m_objViewer.datWindow.Modify("m_dbldwzyxyfCallprice.text='" + accouVO.m_dbldwzyxyfCallprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dbldwzyxyfCallprice.text=' '");
           }
           if (accouVO.m_dbldwzyxyfSellprice != 0)
           {
               m_objViewer.datWindow.Modify("m_dbldwzyxyfSellprice.text='" + accouVO.m_dbldwzyxyfSellprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dbldwzyxyfSellprice.text=' '");
           }
           if (accouVO.m_dbldwzyxyfDifference != 0)
           {
               m_objViewer.datWindow.Modify("m_dbldwzyxyfDifference.text='" + accouVO.m_dbldwzyxyfDifference.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dbldwzyxyfDifference.text=' '");
           }
           if (accouVO.m_dbldwzyfCallprice != 0)
           {
               m_objViewer.datWindow.Modify("m_dbldwzyfCallprice.text='" + accouVO.m_dbldwzyfCallprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dbldwzyfCallprice.text=' '");
           }
           if (accouVO.m_dbldwzyfSellprice != 0)
           {
               m_objViewer.datWindow.Modify("m_dbldwzyfSellprice.text='" + accouVO.m_dbldwzyfSellprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dbldwzyfSellprice.text=' '");
           }
           if (accouVO.m_dbldwzyfDifference != 0)
           {
               m_objViewer.datWindow.Modify("m_dbldwzyfDifference.text='" + accouVO.m_dbldwzyfDifference.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dbldwzyfDifference.text=' '");
           }
           // The tyk group writes its own call, sell and difference totals, unlike the
           // single-total ty and tk rows.
           if (accouVO.m_dbltykCallprice != 0)
           {
               m_objViewer.datWindow.Modify("m_dbltykCallprice.text='" + accouVO.m_dbltykCallprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dbltykCallprice.text=' '");
           }
           if (accouVO.m_dbltykSellprice != 0)
           {
               m_objViewer.datWindow.Modify("m_dbltykSellprice.text='" + accouVO.m_dbltykSellprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dbltykSellprice.text=' '");
           }
           if (accouVO.m_dbltykDifference != 0)
           {
               m_objViewer.datWindow.Modify("m_dbltykDifference.text='" + accouVO.m_dbltykDifference.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dbltykDifference.text=' '");
           }
           // Paul figures go to three same-named objects.
           if (accouVO.m_dblPaulCallprice != 0)
           {
               m_objViewer.datWindow.Modify("m_dblPaulCallprice.text='" + accouVO.m_dblPaulCallprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dblPaulCallprice.text=' '");
           }
           if (accouVO.m_dblPaulSellprice != 0)
           {
               m_objViewer.datWindow.Modify("m_dblPaulSellprice.text='" + accouVO.m_dblPaulSellprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dblPaulSellprice.text=' '");
           }
           if (accouVO.m_dblPaulDifference != 0)
           {
               m_objViewer.datWindow.Modify("m_dblPaulDifference.text='" + accouVO.m_dblPaulDifference.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dblPaulDifference.text=' '");
           }
           // As on the western sheet, only call and sell are written for DeptSections, and the
           // next object set is m_dblDispensingDifference from the Dispensing figure.
           if (accouVO.m_dblDeptSectionsCallprice != 0)
           {
               m_objViewer.datWindow.Modify("m_dblDeptSectionsCallprice.text='" + accouVO.m_dblDeptSectionsCallprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dblDeptSectionsCallprice.text=' '");
           }
           if (accouVO.m_dblDeptSectionsSellprice != 0)
           {
               m_objViewer.datWindow.Modify("m_dblDeptSectionsSellprice.text='" + accouVO.m_dblDeptSectionsSellprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dblDeptSectionsSellprice.text=' '");
           }
           if (accouVO.m_dblDispensingDifference != 0)
           {
               m_objViewer.datWindow.Modify("m_dblDispensingDifference.text='" + accouVO.m_dblDispensingDifference.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dblDispensingDifference.text=' '");
           }
           // Here the opening call, sell and difference are written first, then the closing ones
           // in the same order; the method ends without Refresh.
           if (accouVO.m_dblAccountsBeginCallprice != 0)
           {
               m_objViewer.datWindow.Modify("m_dblAccountsBeginCallprice.text='" + accouVO.m_dblAccountsBeginCallprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dblAccountsBeginCallprice.text=' '");
           }
           if (accouVO.m_dblAccountsBeginSellprice != 0)
           {
               m_objViewer.datWindow.Modify("m_dblAccountsBeginSellprice.text='" + accouVO.m_dblAccountsBeginSellprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dblAccountsBeginSellprice.text=' '");
           }
           if (accouVO.m_dblAccountsBeginDifference != 0)
           {
               m_objViewer.datWindow.Modify("m_dblAccountsBeginDifference.text='" + accouVO.m_dblAccountsBeginDifference.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dblAccountsBeginDifference.text=' '");
           }
           if (accouVO.m_dblAccountsEndCallprice != 0)
           {
               m_objViewer.datWindow.Modify("m_dblAccountsEndCallprice.text='" + accouVO.m_dblAccountsEndCallprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dblAccountsEndCallprice.text=' '");
           }
           if (accouVO.m_dblAccountsEndSellprice != 0)
           {
               m_objViewer.datWindow.Modify("m_dblAccountsEndSellprice.text='" + accouVO.m_dblAccountsEndSellprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dblAccountsEndSellprice.text=' '");
           }
           if (accouVO.m_dblAccountsEndDifference != 0)
           {
               m_objViewer.datWindow.Modify("m_dblAccountsEndDifference.text='" + accouVO.m_dblAccountsEndDifference.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dblAccountsEndDifference.text=' '");
           }
       }

       /// <summary>
       /// 设置中草药药房盘点表统计报表的内容
       /// </summary>
       internal void m_lngGetInventory_ChineseMedicine()
       {
           // Filled only by the herb query and checked only by the null test in the loop. An empty
           // AccouVO array leaves it null at the first field read.
           m_clsDS_Account_Report accouVO = null;
           // Only the first period is used, since every pass ends in return or break.
           for (int i = 0; i < m_objViewer.AccouVO.Length; i++)
           {
               long lngStartSeq;
               // The form's department is used unless the period carries a non-blank drug store
               // id.
               string strAccouDeptID = m_objViewer.p_strDeptID;
               if (!string.IsNullOrEmpty(m_objViewer.AccouVO[i].m_strDrugStoreid.Trim()))
               {
                   strAccouDeptID = m_objViewer.AccouVO[i].m_strDrugStoreid.Trim();
               }
               // Only lngStartSeq from this call is used; the return code is ignored.
               long lngRes = m_objDomain.m_lngGetEndAccountFirstSEQ(m_objViewer.AccouVO[i].m_strACCOUNTID_CHR,strAccouDeptID, out lngStartSeq);
               // The type combo box plays no part here. Whenever the start sequence is positive,
               // the herb query runs, whatever entry is selected.
               if (lngStartSeq > 0)
               {


                   // Takes the same arguments in the same order as the western and centre
                   // inventory queries.
                   long lngBack = m_objDomain.m_lngGetInventory_ChineseMedicine(strAccouDeptID, m_objViewer.AccouVO[i].m_strACCOUNTID_CHR, m_objViewer.AccouVO[i].m_dtmSTARTTIME_DAT, m_objViewer.AccouVO[i].m_dtmENDTIME_DAT, out accouVO);


               }
               else
               {
               }
               // Null here means the sequence was not positive or the query gave nothing. The
               // sheet is reset and no text is written.
               if (accouVO == null)
               {
                   MessageBox.Show("没有查到该期相应数据。", "药房药品出入类型汇总",
                                     MessageBoxButtons.OK, MessageBoxIcon.Warning);
                   m_objViewer.datWindow.Reset();
                   return;
               }
               break;
           }
           // Fixed herb-pharmacy title; the storage and date lines match the other sheets.
           m_objViewer.datWindow.Modify("t_title.text='示例卫生中心盘点表(中草药房)'");
           m_objViewer.datWindow.Modify("t_storageroom.text='[" + m_objViewer.m_strStorageName + "]'");
           m_objViewer.datWindow.Modify("t_summaydate.text='统计日期:" + m_objViewer.m_lblAccountTime.Text + "'");
           // No reset or update precedes these writes. Each zero figure blanks its object, as on
           // the other inventory sheets.
           if (accouVO.m_dblClaimCallprice != 0)
           {
               m_objViewer.datWindow.Modify("m_dblClaimCallprice.text='" + accouVO.m_dblClaimCallprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dblClaimCallprice.text=' '");
           }
           if (accouVO.m_dblClaimSellprice != 0)
           {
               m_objViewer.datWindow.Modify("m_dblClaimSellprice.text='" + accouVO.m_dblClaimSellprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dblClaimSellprice.text=' '");
           }
           if (accouVO.m_dblClaimDifference != 0)
           {
               m_objViewer.datWindow.Modify("m_dblClaimDifference.text='" + accouVO.m_dblClaimDifference.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dblClaimDifference.text='  '");
           }
           // The m_dblzyxyfdr group writes call, sell and difference to same-named objects.
           if (accouVO.m_dblzyxyfdrCallprice != 0)
           {
               m_objViewer.datWindow.Modify("m_dblzyxyfdrCallprice.text='" + accouVO.m_dblzyxyfdrCallprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dblzyxyfdrCallprice.text=''");
           }
           if (accouVO.m_dblzyxyfdrSellprice != 0)
           {
               m_objViewer.datWindow.Modify("m_dblzyxyfdrSellprice.text='" + accouVO.m_dblzyxyfdrSellprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dblzyxyfdrSellprice.text=' '");
           }
           if (accouVO.m_dblzyxyfdrDifference != 0)
           {
               m_objViewer.datWindow.Modify("m_dblzyxyfdrDifference.text='" + accouVO.m_dblzyxyfdrDifference.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dblzyxyfdrDifference.text=' '");
           }
           if (accouVO.m_dblzyfdrCallprice != 0)
           {
               m_objViewer.datWindow.Modify("m_dblzyfdrCallprice.text='" + accouVO.m_dblzyfdrCallprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dblzyfdrCallprice.text=' '");
           }
           if (accouVO.m_dblzyfdrSellprice != 0)
           {
               m_objViewer.datWindow.Modify("m_dblzyfdrSellprice.text='" + accouVO.m_dblzyfdrSellprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dblzyfdrSellprice.text=' '");
           }
           if (accouVO.m_dblzyfdrDifference != 0)
           {
               m_objViewer.datWindow.Modify("m_dblzyfdrDifference.text='" + accouVO.m_dblzyfdrDifference.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dblzyfdrDifference.text=' '");
           }
           // Both ty objects show the sell total, or both are blanked, as on the other inventory
           // sheets.
           if (accouVO.m_dbltySellprice != 0)
           {
               m_objViewer.datWindow.Modify("m_dbltySellprice.text='" + accouVO.m_dbltySellprice.ToString("N4") + "'");
               m_objViewer.datWindow.Modify("m_dbltyDifference.text='" + accouVO.m_dbltySellprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dbltySellprice.text=' '");
               m_objViewer.datWindow.Modify("m_dbltyDifference.text=' '");
           }
           if (accouVO.m_dbltkSellprice != 0)
           {
               m_objViewer.datWindow.Modify("m_dbltkSellprice.text='" + accouVO.m_dbltkSellprice.ToString("N4") + "'");
               m_objViewer.datWindow.Modify("m_dbltkDifference.text='" + accouVO.m_dbltkSellprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dbltkSellprice.text=' '");
               m_objViewer.datWindow.Modify("m_dbltkDifference.text=''");
           }
           // Overage figures are written one object each.
           if (accouVO.m_dblOverageCallprice != 0)
           {
               m_objViewer.datWindow.Modify("m_dblOverageCallprice.text='" + accouVO.m_dblOverageCallprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dblOverageCallprice.text=' '");
           }
           if (accouVO.m_dblOverageSellprice != 0)
           {
               m_objViewer.datWindow.Modify("m_dblOverageSellprice.text='" + accouVO.m_dblOverageSellprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dblOverageSellprice.text=' '");
           }
           if (accouVO.m_dblOverageDifference != 0)
           {
               m_objViewer.datWindow.Modify("m_dblOverageDifference.text='" + accouVO.m_dblOverageDifference.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dblOverageDifference.text=' '");
           }

           // Overage is followed directly by kstyrk on this sheet. Shortage is written later,
           // after the dwzyf group.
           if (accouVO.m_dblkstyrkCallprice != 0)
           {
               m_objViewer.datWindow.Modify("m_dblkstyrkCallprice.text='" + accouVO.m_dblkstyrkCallprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dblkstyrkCallprice.text=' '");
           }
           if (accouVO.m_dblkstyrkSellprice != 0)
           {
               m_objViewer.datWindow.Modify("m_dblkstyrkSellprice.text='" + accouVO.m_dblkstyrkSellprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dblkstyrkSellprice.text=' '");
           }
           if (accouVO.m_dblkstyrkDifference != 0)
           {
               m_objViewer.datWindow.Modify("m_dblkstyrkDifference.text='" + accouVO.m_dblkstyrkDifference.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dblkstyrkDifference.text=' '");
           }
           // Prescription totals are written here as on the western sheet.
           if (accouVO.m_dblPrescriptionCallprice != 0)
           {
               m_objViewer.datWindow.Modify("m_dblPrescriptionCallprice.text='" + accouVO.m_dblPrescriptionCallprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dblPrescriptionCallprice.text=' '");
           }
           if (accouVO.m_dblPrescriptionSellprice != 0)
           {
               m_objViewer.datWindow.Modify("m_dblPrescriptionSellprice.text='" + accouVO.m_dblPrescriptionSellprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dblPrescriptionSellprice.text=' '");
           }
           if (accouVO.m_dblPrescriptionDifference != 0)
           {
               m_objViewer.datWindow.Modify("m_dblPrescriptionDifference.text='" + accouVO.m_dblPrescriptionDifference.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dblPrescriptionDifference.text=' '");
           }
           // This sheet also writes the Hjalriria rows, like the centre and patent-medicine
           // sheets.
           if (accouVO.m_dblHjalririaCallprice != 0)
           {
               m_objViewer.datWindow.Modify("m_dblHjalririaCallprice.text='" + accouVO.m_dblHjalririaCallprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dblHjalririaCallprice.text=' '");
           }
           if (accouVO.m_dblHjalririaSellprice != 0)
           {
               m_objViewer.datWindow.Modify("m_dblHjalririaSellprice.text='" + accouVO.m_dblHjalririaSellprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dblHjalririaSellprice.text=' '");
           }
           if (accouVO.m_dblHjalririaDifference != 0)
           {
               m_objViewer.datWindow.Modify("m_dblHjalririaDifference.text='" + accouVO.m_dblHjalririaDifference.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dblHjalririaDifference.text=' '");
           }
           // The dwzyxyf group: three objects, each tested on its own figure.
           if (accouVO.m_dbldwzyxyfCallprice != 0)
           {
               m_objViewer.datWindow.Modify("m_dbldwzyxyfCallprice.text='" + accouVO.m_dbldwzyxyfCallprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dbldwzyxyfCallprice.text=' '");
           }
           if (accouVO.m_dbldwzyxyfSellprice != 0)
           {
               m_objViewer.datWindow.Modify("m_dbldwzyxyfSellprice.text='" + accouVO.m_dbldwzyxyfSellprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dbldwzyxyfSellprice.text=' '");
           }
           if (accouVO.m_dbldwzyxyfDifference != 0)
           {
               m_objViewer.datWindow.Modify("m_dbldwzyxyfDifference.text='" + accouVO.m_dbldwzyxyfDifference.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dbldwzyxyfDifference.text=' '");
           }
           // The dwzyf group follows the same pattern.
           if (accouVO.m_dbldwzyfCallprice != 0)
           {
               m_objViewer.datWindow.Modify("m_dbldwzyfCallprice.text='" + accouVO.m_dbldwzyfCallprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dbldwzyfCallprice.text=' '");
           }
           if (accouVO.m_dbldwzyfSellprice != 0)
           {
               m_objViewer.datWindow.Modify("m_dbldwzyfSellprice.text='" + accouVO.m_dbldwzyfSellprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dbldwzyfSellprice.text=' '");
           }
           if (accouVO.m_dbldwzyfDifference != 0)
           {
               m_objViewer.datWindow.Modify("m_dbldwzyfDifference.text='" + accouVO.m_dbldwzyfDifference.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dbldwzyfDifference.text=' '");
           }
           // Shortage comes after the dw groups on this sheet. Since each object is set once, its
           // place in the sequence does not change what is shown.
           if (accouVO.m_dblShortageCallprice != 0)
           {
               m_objViewer.datWindow.Modify("m_dblShortageCallprice.text='" + accouVO.m_dblShortageCallprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dblShortageCallprice.text=' '");
           }
           if (accouVO.m_dblShortageSellprice != 0)
           {
               m_objViewer.datWindow.Modify("m_dblShortageSellprice.text='" + accouVO.m_dblShortageSellprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dblShortageSellprice.text=' '");
           }
           if (accouVO.m_dblShortageDifference != 0)
           {
               m_objViewer.datWindow.Modify("m_dblShortageDifference.text='" + accouVO.m_dblShortageDifference.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dblShortageDifference.text=' '");
           }
           // The tyk group fills three objects from three separate totals.
           if (accouVO.m_dbltykCallprice != 0)
           {
               m_objViewer.datWindow.Modify("m_dbltykCallprice.text='" + accouVO.m_dbltykCallprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dbltykCallprice.text=' '");
           }
           if (accouVO.m_dbltykSellprice != 0)
           {
               m_objViewer.datWindow.Modify("m_dbltykSellprice.text='" + accouVO.m_dbltykSellprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dbltykSellprice.text=' '");
           }
           if (accouVO.m_dbltykDifference != 0)
           {
               m_objViewer.datWindow.Modify("m_dbltykDifference.text='" + accouVO.m_dbltykDifference.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dbltykDifference.text=' '");
           }
           // Paul totals go to three same-named objects.
           if (accouVO.m_dblPaulCallprice != 0)
           {
               m_objViewer.datWindow.Modify("m_dblPaulCallprice.text='" + accouVO.m_dblPaulCallprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dblPaulCallprice.text=' '");
           }
           if (accouVO.m_dblPaulSellprice != 0)
           {
               m_objViewer.datWindow.Modify("m_dblPaulSellprice.text='" + accouVO.m_dblPaulSellprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dblPaulSellprice.text=' '");
           }
           if (accouVO.m_dblPaulDifference != 0)
           {
               m_objViewer.datWindow.Modify("m_dblPaulDifference.text='" + accouVO.m_dblPaulDifference.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dblPaulDifference.text=' '");
           }
           // Only call and sell are written for DeptSections. m_dblDispensingDifference, set next,
           // depends only on the Dispensing difference.
           if (accouVO.m_dblDeptSectionsCallprice != 0)
           {
               m_objViewer.datWindow.Modify("m_dblDeptSectionsCallprice.text='" + accouVO.m_dblDeptSectionsCallprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dblDeptSectionsCallprice.text=' '");
           }
           if (accouVO.m_dblDeptSectionsSellprice != 0)
           {
               m_objViewer.datWindow.Modify("m_dblDeptSectionsSellprice.text='" + accouVO.m_dblDeptSectionsSellprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dblDeptSectionsSellprice.text=' '");
           }
           if (accouVO.m_dblDispensingDifference != 0)
           {
               m_objViewer.datWindow.Modify("m_dblDispensingDifference.text='" + accouVO.m_dblDispensingDifference.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dblDispensingDifference.text=' '");
           }
           // The opening call and sell objects each blank on their own zero test.
           if (accouVO.m_dblAccountsBeginCallprice != 0)
           {
               m_objViewer.datWindow.Modify("m_dblAccountsBeginCallprice.text='" + accouVO.m_dblAccountsBeginCallprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dblAccountsBeginCallprice.text=' '");
           }
           if (accouVO.m_dblAccountsBeginSellprice != 0)
           {
               m_objViewer.datWindow.Modify("m_dblAccountsBeginSellprice.text='" + accouVO.m_dblAccountsBeginSellprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dblAccountsBeginSellprice.text=' '");
           }
           if (accouVO.m_dblAccountsBeginSellprice != 0)
           {
               m_objViewer.datWindow.Modify("m_dblAccountsBeginDifference.text='" + accouVO.m_dblAccountsBeginDifference.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dblAccountsBeginDifference.text=' '");
           }
           // The closing call and sell objects each blank on their own zero test; the method ends
           // without Refresh.
           if (accouVO.m_dblAccountsEndCallprice != 0)
           {
               m_objViewer.datWindow.Modify("m_dblAccountsEndCallprice.text='" + accouVO.m_dblAccountsEndCallprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dblAccountsEndCallprice.text=' '");
           }
           if (accouVO.m_dblAccountsEndSellprice != 0)
           {
               m_objViewer.datWindow.Modify("m_dblAccountsEndSellprice.text='" + accouVO.m_dblAccountsEndSellprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dblAccountsEndSellprice.text=' '");
           }
           if (accouVO.m_dblAccountsEndSellprice != 0)
           {
               m_objViewer.datWindow.Modify("m_dblAccountsEndDifference.text='" + accouVO.m_dblAccountsEndDifference.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dblAccountsEndDifference.text=' '");
           }
       }
       /// <summary>
       /// 设置中成药药房盘点表统计报表的内容
       /// </summary>
       internal void m_lngGetInventory_Medicine()
       {
           // Filled only by the patent-medicine query. An empty AccouVO array leaves it null at
           // the first field read, just as in the other report methods.
           m_clsDS_Account_Report accouVO = null;
           // Only AccouVO[0] is used: the first pass always returns or breaks.
           for (int i = 0; i < m_objViewer.AccouVO.Length; i++)
           {
               long lngStartSeq;
               // The form's department applies unless the first period names a non-blank drug
               // store.
               string strAccouDeptID = m_objViewer.p_strDeptID;
               if (!string.IsNullOrEmpty(m_objViewer.AccouVO[i].m_strDrugStoreid.Trim()))
               {
                   strAccouDeptID = m_objViewer.AccouVO[i].m_strDrugStoreid.Trim();
               }
               long lngRes = m_objDomain.m_lngGetEndAccountFirstSEQ(m_objViewer.AccouVO[i].m_strACCOUNTID_CHR,strAccouDeptID, out lngStartSeq);
               // As on the herb sheet, the medicine-type combo box is not consulted, and a
               // positive start sequence alone decides whether the query runs.
               if (lngStartSeq > 0)
               {


                   // Same argument order as the other inventory queries: department, account id,
                   // start time, end time, out report.
                   long lngBack = m_objDomain.m_lngGetInventory_Medicine(strAccouDeptID, m_objViewer.AccouVO[i].m_strACCOUNTID_CHR, m_objViewer.AccouVO[i].m_dtmSTARTTIME_DAT, m_objViewer.AccouVO[i].m_dtmENDTIME_DAT, out accouVO);


               }
               else
               {
               }
               // Reached with null when no query ran or the query gave nothing. The control is
               // reset and the method returns.
               if (accouVO == null)
               {
                   MessageBox.Show("没有查到该期相应数据。", "药房药品出入类型汇总",
                                     MessageBoxButtons.OK, MessageBoxIcon.Warning);
                   m_objViewer.datWindow.Reset();
                   return;
               }
               break;
           }
           // Fixed patent-medicine title; the storage and date lines are built as on every sheet.
           m_objViewer.datWindow.Modify("t_title.text='示例卫生中心盘点表(中成药房)'");
           m_objViewer.datWindow.Modify("t_storageroom.text='[" + m_objViewer.m_strStorageName + "]'");
           m_objViewer.datWindow.Modify("t_summaydate.text='统计日期:" + m_objViewer.m_lblAccountTime.Text + "'");
           // The claim figures are written first, with each zero figure blanking its object.
           if (accouVO.m_dblClaimCallprice != 0)
           {
               m_objViewer.datWindow.Modify("m_dblClaimCallprice.text='" + accouVO.m_dblClaimCallprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dblClaimCallprice.text=' '");
           }
           if (accouVO.m_dblClaimSellprice != 0)
           {
               m_objViewer.datWindow.Modify("m_dblClaimSellprice.text='" + accouVO.m_dblClaimSellprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dblClaimSellprice.text=' '");
           }
           if (accouVO.m_dblClaimDifference != 0)
           {
               m_objViewer.datWindow.Modify("m_dblClaimDifference.text='" + accouVO.m_dblClaimDifference.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dblClaimDifference.text=' '");
           }
           // The m_dblzyxyfdr group: call, sell and difference objects with separate zero tests.
           if (accouVO.m_dblzyxyfdrCallprice != 0)
           {
               m_objViewer.datWindow.Modify("m_dblzyxyfdrCallprice.text='" + accouVO.m_dblzyxyfdrCallprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dblzyxyfdrCallprice.text=' '");
           }
           if (accouVO.m_dblzyxyfdrSellprice != 0)
           {
               m_objViewer.datWindow.Modify("m_dblzyxyfdrSellprice.text='" + accouVO.m_dblzyxyfdrSellprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dblzyxyfdrSellprice.text=' '");
           }
           if (accouVO.m_dblzyxyfdrDifference != 0)
           {
               m_objViewer.datWindow.Modify("m_dblzyxyfdrDifference.text='" + accouVO.m_dblzyxyfdrDifference.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dblzyxyfdrDifference.text=' '");
           }
           if (accouVO.m_dblzyfdrCallprice != 0)
           {
               m_objViewer.datWindow.Modify("m_dblzyfdrCallprice.text='" + accouVO.m_dblzyfdrCallprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dblzyfdrCallprice.text=' '");
           }
           if (accouVO.m_dblzyfdrSellprice != 0)
           {
               m_objViewer.datWindow.Modify("m_dblzyfdrSellprice.text='" + accouVO.m_dblzyfdrSellprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dblzyfdrSellprice.text=' '");
           }
           if (accouVO.m_dblzyfdrDifference != 0)
           {
               m_objViewer.datWindow.Modify("m_dblzyfdrDifference.text='" + accouVO.m_dblzyfdrDifference.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dblzyfdrDifference.text=' '");
           }
           // Both ty objects show the sell total, or both are blanked.
           if (accouVO.m_dbltySellprice != 0)
           {
               m_objViewer.datWindow.Modify("m_dbltySellprice.text='" + accouVO.m_dbltySellprice.ToString("N4") + "'");
               m_objViewer.datWindow.Modify("m_dbltyDifference.text='" + accouVO.m_dbltySellprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dbltySellprice.text=' '");
               m_objViewer.datWindow.Modify("m_dbltyDifference.text=' '");
           }
           // The zero branch blanks the difference object before the sell object, the reverse of
           // the other sheets. Each object is set once, so the order does not change the result.
           if (accouVO.m_dbltkSellprice != 0)
           {
               m_objViewer.datWindow.Modify("m_dbltkSellprice.text='" + accouVO.m_dbltkSellprice.ToString("N4") + "'");
               m_objViewer.datWindow.Modify("m_dbltkDifference.text='" + accouVO.m_dbltkSellprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dbltkDifference.text=' '");
               m_objViewer.datWindow.Modify("m_dbltkSellprice.text=' '");
           }
           // Overage is followed by kstyrk, as on the herb sheet.
           if (accouVO.m_dblOverageCallprice != 0)
           {
               m_objViewer.datWindow.Modify("m_dblOverageCallprice.text='" + accouVO.m_dblOverageCallprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dblOverageCallprice.text=' '");
           }
           if (accouVO.m_dblOverageSellprice != 0)
           {
               m_objViewer.datWindow.Modify("m_dblOverageSellprice.text='" + accouVO.m_dblOverageSellprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dblOverageSellprice.text=' '");
           }
           if (accouVO.m_dblOverageDifference != 0)
           {
               m_objViewer.datWindow.Modify("m_dblOverageDifference.text='" + accouVO.m_dblOverageDifference.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dblOverageDifference.text=' '");
           }
           // The kstyrk group writes call, sell and difference independently.
           if (accouVO.m_dblkstyrkCallprice != 0)
           {
               m_objViewer.datWindow.Modify("m_dblkstyrkCallprice.text='" + accouVO.m_dblkstyrkCallprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dblkstyrkCallprice.text=' '");
           }
           if (accouVO.m_dblkstyrkSellprice != 0)
           {
               m_objViewer.datWindow.Modify("m_dblkstyrkSellprice.text='" + accouVO.m_dblkstyrkSellprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dblkstyrkSellprice.text=' '");
           }
           if (accouVO.m_dblkstyrkDifference != 0)
           {
               m_objViewer.datWindow.Modify("m_dblkstyrkDifference.text='" + accouVO.m_dblkstyrkDifference.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dblkstyrkDifference.text=' '");
           }
           // Prescription totals are written on this sheet as on the western and herb sheets.
           if (accouVO.m_dblPrescriptionCallprice != 0)
           {
               m_objViewer.datWindow.Modify("m_dblPrescriptionCallprice.text='" + accouVO.m_dblPrescriptionCallprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dblPrescriptionCallprice.text=' '");
           }
           if (accouVO.m_dblPrescriptionSellprice != 0)
           {
               m_objViewer.datWindow.Modify("m_dblPrescriptionSellprice.text='" + accouVO.m_dblPrescriptionSellprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dblPrescriptionSellprice.text=' '");
           }
           if (accouVO.m_dblPrescriptionDifference != 0)
           {
               m_objViewer.datWindow.Modify("m_dblPrescriptionDifference.text='" + accouVO.m_dblPrescriptionDifference.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dblPrescriptionDifference.text=' '");
           }
           // Hjalriria rows appear here as on the centre and herb sheets.
           if (accouVO.m_dblHjalririaCallprice != 0)
           {
               m_objViewer.datWindow.Modify("m_dblHjalririaCallprice.text='" + accouVO.m_dblHjalririaCallprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dblHjalririaCallprice.text=' '");
           }
           if (accouVO.m_dblHjalririaSellprice != 0)
           {
               m_objViewer.datWindow.Modify("m_dblHjalririaSellprice.text='" + accouVO.m_dblHjalririaSellprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dblHjalririaSellprice.text=' '");
           }
           if (accouVO.m_dblHjalririaDifference != 0)
           {
               m_objViewer.datWindow.Modify("m_dblHjalririaDifference.text='" + accouVO.m_dblHjalririaDifference.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dblHjalririaDifference.text=' '");
           }
           // The dwzyxyf and dwzyf groups follow, three same-named objects each.
           if (accouVO.m_dbldwzyxyfCallprice != 0)
           {
               m_objViewer.datWindow.Modify("m_dbldwzyxyfCallprice.text='" + accouVO.m_dbldwzyxyfCallprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dbldwzyxyfCallprice.text=' '");
           }
           if (accouVO.m_dbldwzyxyfSellprice != 0)
           {
               m_objViewer.datWindow.Modify("m_dbldwzyxyfSellprice.text='" + accouVO.m_dbldwzyxyfSellprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dbldwzyxyfSellprice.text=' '");
           }
           if (accouVO.m_dbldwzyxyfDifference != 0)
           {
               m_objViewer.datWindow.Modify("m_dbldwzyxyfDifference.text='" + accouVO.m_dbldwzyxyfDifference.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dbldwzyxyfDifference.text=' '");
           }
           if (accouVO.m_dbldwzyfCallprice != 0)
           {
               m_objViewer.datWindow.Modify("m_dbldwzyfCallprice.text='" + accouVO.m_dbldwzyfCallprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dbldwzyfCallprice.text=' '");
           }
           if (accouVO.m_dbldwzyfSellprice != 0)
           {
               m_objViewer.datWindow.Modify("m_dbldwzyfSellprice.text='" + accouVO.m_dbldwzyfSellprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dbldwzyfSellprice.text=' '");
           }
           if (accouVO.m_dbldwzyfDifference != 0)
           {
               m_objViewer.datWindow.Modify("m_dbldwzyfDifference.text='" + accouVO.m_dbldwzyfDifference.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dbldwzyfDifference.text=' '");
           }
           // Shortage comes after the dw groups, in the same place as on the herb sheet.
           if (accouVO.m_dblShortageCallprice != 0)
           {
               m_objViewer.datWindow.Modify("m_dblShortageCallprice.text='" + accouVO.m_dblShortageCallprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dblShortageCallprice.text=' '");
           }
           if (accouVO.m_dblShortageSellprice != 0)
           {
               m_objViewer.datWindow.Modify("m_dblShortageSellprice.text='" + accouVO.m_dblShortageSellprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dblShortageSellprice.text=' '");
           }
           if (accouVO.m_dblShortageDifference != 0)
           {
               m_objViewer.datWindow.Modify("m_dblShortageDifference.text='" + accouVO.m_dblShortageDifference.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dblShortageDifference.text=''");
           }
           // The tyk group fills three objects from three separate totals.
           if (accouVO.m_dbltykCallprice != 0)
           {
               m_objViewer.datWindow.Modify("m_dbltykCallprice.text='" + accouVO.m_dbltykCallprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dbltykCallprice.text=' '");
           }
           if (accouVO.m_dbltykSellprice != 0)
           {
               m_objViewer.datWindow.Modify("m_dbltykSellprice.text='" + accouVO.m_dbltykSellprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dbltykSellprice.text=' '");
           }
           if (accouVO.m_dbltykDifference != 0)
           {
               m_objViewer.datWindow.Modify("m_dbltykDifference.text='" + accouVO.m_dbltykDifference.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dbltykDifference.text=' '");
           }
           // Paul totals go to three same-named objects.
           if (accouVO.m_dblPaulCallprice != 0)
           {
               m_objViewer.datWindow.Modify("m_dblPaulCallprice.text='" + accouVO.m_dblPaulCallprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dblPaulCallprice.text=' '");
           }
           if (accouVO.m_dblPaulSellprice != 0)
           {
               m_objViewer.datWindow.Modify("m_dblPaulSellprice.text='" + accouVO.m_dblPaulSellprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dblPaulSellprice.text=' '");
           }
           if (accouVO.m_dblPaulDifference != 0)
           {
               m_objViewer.datWindow.Modify("m_dblPaulDifference.text='" + accouVO.m_dblPaulDifference.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dblPaulDifference.text=' '");
           }
           // For DeptSections only call and sell are written. The next object,
           // m_dblDispensingDifference, is filled from the Dispensing difference.
           if (accouVO.m_dblDeptSectionsCallprice != 0)
           {
               m_objViewer.datWindow.Modify("m_dblDeptSectionsCallprice.text='" + accouVO.m_dblDeptSectionsCallprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dblDeptSectionsCallprice.text=' '");
           }
           if (accouVO.m_dblDeptSectionsSellprice != 0)
           {
               m_objViewer.datWindow.Modify("m_dblDeptSectionsSellprice.text='" + accouVO.m_dblDeptSectionsSellprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dblDeptSectionsSellprice.text=' '");
           }
           if (accouVO.m_dblDispensingDifference != 0)
           {
               m_objViewer.datWindow.Modify("m_dblDispensingDifference.text='" + accouVO.m_dblDispensingDifference.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dblDispensingDifference.text=''");
           }
           // The opening and closing totals end the sheet, and no Refresh follows.
           if (accouVO.m_dblAccountsBeginCallprice != 0)
           {
               m_objViewer.datWindow.Modify("m_dblAccountsBeginCallprice.text='" + accouVO.m_dblAccountsBeginCallprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dblAccountsBeginCallprice.text=' '");
           }
           if (accouVO.m_dblAccountsBeginSellprice != 0)
           {
               m_objViewer.datWindow.Modify("m_dblAccountsBeginSellprice.text='" + accouVO.m_dblAccountsBeginSellprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dblAccountsBeginSellprice.text=''");
           }
           if (accouVO.m_dblAccountsBeginSellprice != 0)
           {
               m_objViewer.datWindow.Modify("m_dblAccountsBeginDifference.text='" + accouVO.m_dblAccountsBeginDifference.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dblAccountsBeginDifference.text=' '");
           }
           if (accouVO.m_dblAccountsEndCallprice != 0)
           {
               m_objViewer.datWindow.Modify("m_dblAccountsEndCallprice.text='" + accouVO.m_dblAccountsEndCallprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dblAccountsEndCallprice.text=' '");
           }
           if (accouVO.m_dblAccountsEndSellprice != 0)
           {
               m_objViewer.datWindow.Modify("m_dblAccountsEndSellprice.text='" + accouVO.m_dblAccountsEndSellprice.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dblAccountsEndSellprice.text=' '");
           }
           if (accouVO.m_dblAccountsEndSellprice != 0)
           {
               m_objViewer.datWindow.Modify("m_dblAccountsEndDifference.text='" + accouVO.m_dblAccountsEndDifference.ToString("N4") + "'");
           }
           else
           {
               m_objViewer.datWindow.Modify("m_dblAccountsEndDifference.text=' '");
           }
       }

       /// <summary>
       /// Lists the account periods of the form's department, so m_objViewer must already be set.
       /// The array comes straight from the domain through the out parameter and the return code is
       /// dropped, so p_objAccArr is whatever the domain assigned.
       /// </summary>
       internal void m_mthGetAccountIDList(out clsDS_AccountPeriodVO[] p_objAccArr)
       {
           long lngRes = m_objDomain.m_lngGetAccountPeriod(m_objViewer.p_strDeptID, out p_objAccArr);
       }

       /// <summary>
       /// 将统计库存的日期段显示成列表
       /// </summary>
       /// <param name="p_objAccArr"></param>
       internal void m_mthSetAccountPeriodToList(clsDS_AccountPeriodVO[] p_objAccArr)
       {
           // Null or empty input returns before the clear, so the list keeps the items it already
           // shows.
           if (p_objAccArr == null || p_objAccArr.Length == 0) return;

           try
           {
               // The clear runs before BeginUpdate. EndUpdate sits in the finally block and runs
               // on both the normal and the failing path.
               m_objViewer.m_lsvAccountIDList.Items.Clear();
               m_objViewer.m_lsvAccountIDList.BeginUpdate();

               // Items are built into an array first and added with one AddRange. If building
               // fails part-way, nothing is added and the list stays empty after the clear.
               ListViewItem[] temp = new ListViewItem[p_objAccArr.Length];
               for (int i = 0; i < p_objAccArr.Length; i++)
               {
                   // Thirty is only the starting capacity; the builder grows to fit the full line.
                   StringBuilder strFenvelioYao = new StringBuilder(30);
                   strFenvelioYao.Append(p_objAccArr[i].m_strACCOUNTID_CHR);
                   strFenvelioYao.Append("  ");
                   // Each line reads: account id, two spaces, start time, a full-width tilde, then
                   // end time. Both times show year, month and day with Chinese unit characters
                   // and a 24-hour clock.
                   strFenvelioYao.Append(p_objAccArr[i].m_dtmSTARTTIME_DAT.ToString("yyyy年MM月dd日 HH:mm:ss"));
                   strFenvelioYao.Append(@"～");
                   strFenvelioYao.Append(p_objAccArr[i].m_dtmENDTIME_DAT.ToString("yyyy年MM月dd日 HH:mm:ss"));

                   temp[i] = new ListViewItem(strFenvelioYao.ToString());
                   // The whole period object rides on the item's Tag, so code handling a selection
                   // can get the period back without parsing the displayed text.
                   temp[i].Tag = p_objAccArr[i];

                   strFenvelioYao = null;
               }

               m_objViewer.m_lsvAccountIDList.Items.AddRange(temp);
           }
           catch (Exception objEx)
           {
               // Failures are logged through clsLogText and not shown to the user; the logging
               // result is not read.
               clsLogText objLogText = new clsLogText();
               bool blnIsSuccess = objLogText.LogError(objEx);
           }
           finally
           {
               m_objViewer.m_lsvAccountIDList.EndUpdate();
           }
       }

       /// <summary>
       /// Maps a drug store id to its department through the domain. The out value is whatever the
       /// domain assigns, and the return code is dropped.
       /// </summary>
       internal void m_lngGetDeptIDForStore(string p_strDrugStoreID, out string p_strDeptID)
       {
           long lngRes = m_objDomain.m_lngGetDeptIDForStore(p_strDrugStoreID, out p_strDeptID);

       }



       /// <summary>
       /// Fills the medicine-type combo box with an all-types entry followed by one entry per type,
       /// and selects the all-types entry. The first call fetches the types; later calls reuse the
       /// cached array.
       /// </summary>
       internal void m_mthShowMedicineType()
       {
           long lngRes = 0;
           // The box is emptied on every call, so both branches below rebuild the entries from
           // scratch.
           m_objViewer.m_cboMedicineType.Items.Clear();
 
               
           // Items.Count is never negative, so this test and the one on the else branch reduce to
           // whether objMedicineTypeArr is still null: the first call queries, and later calls
           // reuse the cache.
           if ((m_objViewer.m_cboMedicineType.Items.Count >= 0) && (objMedicineTypeArr == null))
           {
               m_objViewer.m_cboMedicineType.Items.Clear();
               try
               {

                   // The domain fills objMedicineTypeArr through the out parameter, and a positive
                   // return code is taken as success.
                   lngRes = m_objDomain.m_lngGetResultByConditionMedicineType(out objMedicineTypeArr);
                   if (lngRes > 0)
                   {
                       // The extra slot makes room for the all-types entry at position 0, so each
                       // type can be stored at its own combo box position.
                       m_objMedicineTypeArr = new clsValue_MedicineType_VO[objMedicineTypeArr.Length + 1];
                       // The all-types entry is added first. The report methods treat
                       // SelectedIndex 0 as no type filter.
                       m_objViewer.m_cboMedicineType.Items.Add("所有类型");
                       int intIndex = 0;
                       for (int i = 0; i < objMedicineTypeArr.Length; i++)
                       {
                           // Items.Add returns the new entry's position. With the all-types entry
                           // at 0 and no sorting, type i lands at i + 1, so three types fill slots
                           // 1, 2 and 3.
                           intIndex = m_objViewer.m_cboMedicineType.Items.Add(objMedicineTypeArr[i].m_strMedicineTypeName);
                           m_objMedicineTypeArr[intIndex] = objMedicineTypeArr[i];
                       }
                       // Makes all types the default filter. Setting SelectedIndex raises the
                       // combo box's SelectedIndexChanged event.
                       m_objViewer.m_cboMedicineType.SelectedIndex = 0;
                   }
                   else
                   {
                       // A non-positive return leaves the box empty with no selection. The report
                       // methods then see SelectedIndex -1, which is not 0, and take their typed
                       // branches.
                       m_objViewer.m_cboMedicineType.Items.Clear();
                   }
               }
               catch (Exception objEx)
               {
                   // Exceptions from the query or the filling loop are shown with their message.
                   // Entries added before the failure stay in the box.
                   MessageBox.Show(objEx.Message, "药房查询提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
               }
           }
           else if ((m_objViewer.m_cboMedicineType.Items.Count >= 0) && (objMedicineTypeArr != null))
           {
               // Cached path: the entries are rebuilt from objMedicineTypeArr without a query, and
               // the types are stored again in the m_objMedicineTypeArr slots allocated on the
               // first call. This path has no try block, so an exception here reaches the caller.
               m_objViewer.m_cboMedicineType.Items.Add("所有类型");
               int intIndex = 0;
               for (int i = 0; i < objMedicineTypeArr.Length; i++)
               {
                   intIndex = m_objViewer.m_cboMedicineType.Items.Add(objMedicineTypeArr[i].m_strMedicineTypeName);
                   m_objMedicineTypeArr[intIndex] = objMedicineTypeArr[i];
               }
               m_objViewer.m_cboMedicineType.SelectedIndex = 0;
           }
       }

    }
}
