/*
 * Turns lists of medicine dispensing detail objects into DataTables for dispensing receipts, and
 * prints discharge-medicine slips through the viewer's shared DataWindow dwobjDs. Three of the
 * list-to-table conversions follow one path. They optionally sort the caller's list in place and
 * build a fixed column set plus columns chosen by global hospital and version settings. They then
 * filter items, merge items with the same medicine id and ward area into one row, sort through a
 * DataView and drop the merge key. The fourth conversion does the same merge with no filters or
 * optional columns. The two print methods each reload dwobjDs with the same DataWindow object and
 * reset it before filling rows, and both read the strPrintPreview field to choose between preview
 * and direct printing.
 */
namespace jalmeDor.Ipd.Pharmacy.Gui
{
	using System;
	using System.Windows.Forms;
	using System.Data;
	using PinkieControls;
	using jalmeDor;

	using jalmeDor.Ipd.Base.Gui;
    using System.Collections.Generic;
	using jalmeDor.Med.ValueObject;
	using jalmeDor.Base.Global.Info;
    using jalmeDor.Base.Gui;
    using Ipd.ValueObject;

    public partial class clsCtlTalleRioedStoreManage : jalmeDor.Base.Gui.clsController_Base
	{
		#region 私有方法

        /// <summary>
        /// 转分数
        /// </summary>
        /// <param name="fNum"></param>
        /// <returns></returns>
        string ConvertToFraction(double fNum)
        {
            double iNum = fNum;

            // iCount becomes the power of ten that turns fNum into a whole number, so num divided
            // by iCount equals the input. For 0.25: Convert.ToInt64(0.25) is 0, so the loop scales
            // to 2.5 and 10; Convert.ToInt64(2.5) rounds to 2, so it scales again to 25 and 100,
            // which is whole, and the loop stops.
            int iCount = 1;

            while (Convert.ToInt64(fNum) != fNum)
            {
                fNum = fNum * 10;
                iCount *= 10;
            }
            // The loop exits only once fNum is whole, so this conversion drops no fraction; a
            // whole input such as 3 skips the loop and gives 3 over 1.
            long num = Convert.ToInt64(fNum);
            //经过上面的循环 fNum 是一个整数             

            //求最大公约数，使用辗转相除法，Num是分母的最大公约数  
            //  
            //辗转相除法计算两个整数（a，b） 的最大公约数的算法如下：  
            //  
            //①用较大数a除以较小数b得到商c和余数r。   
            //如果余数为0，直接跳转到第四步  
            //          
            //②如果余数不为0，把除数数b作为新的被除数，把余数r作为新的除数，  
            //继续上一步的除法求出新的商和余数  
            //  
            //③重复进行第二步直到余数为0（b,c都为0）  
            //  
            //④输出最后的c值作为a，b的最大公约数（如果c值为1，则a,b互质）  

            long Num = MaxCommonDivisor(num,iCount);
            //  
            //计算分子、分母比较简单  
            string strFZ = (num / Num).ToString() + "";
            // Dividing both parts by their greatest common divisor reduces the fraction: 25 and
            // 100 share 25, giving 1/4. An input of 0 gives MaxCommonDivisor(0, 1) = 1 and the
            // text 0/1.
            string strFM = (iCount / Num).ToString() + "";
            
            return strFZ + "/" + strFM;
        }
        /// <summary>
        /// 求最大公约数，使用辗转相除法
        /// </summary>
        /// <param name="iNum1"></param>
        /// <param name="iNum2"></param>
        /// <returns></returns>
        long MaxCommonDivisor(long iNum1, long iNum2)
        {
            long Num1 = iNum1;
            long Num2 = iNum2;
            //辗转相除法计算两个整数（a，b） 的最大公约数的算法如下：  
            //①用较大数a除以较小数b得到商c和余数r。   
            //如果余数为0，直接跳转到第四步  
            //          
            //②如果余数不为0，把除数数b作为新的被除数，把余数r作为新的除数，  
            //继续上一步的除法求出新的商和余数  
            //  
            //③重复进行第二步直到余数为0（b,c都为0）  
            //  
            //④输出最后的c值作为a，b的最大公约数（如果c值为1，则a,b互质）  
            long r, newC;
            // Each pass replaces the pair (a, b) with (b, a mod b) until b is 0, and a then holds
            // the divisor. With (25, 100): 25 mod 100 is 25, giving (100, 25); 100 mod 25 is 0,
            // giving (25, 0), so 25 is returned. When the first argument is the smaller one, the
            // first pass only swaps the pair.
            while (Num2 != 0) //如果是0，就表示当前的a为最大公约数  
            {
                r = Num1 % Num2; //把较大数a除以较小数b得到余数r。  
                Num1 = Num2; //把除数数b作为新的被除数  
                newC = r; //把余数r作为新的除数，  
                Num2 = newC; //继续上一步的除法求出新的商和余数  
                //然后开始判断，是否符合第二步的情况  
            }
            // If iNum2 is 0 on entry the loop never runs and iNum1 is returned unchanged.
            return Num1;
        }
        /// <summary>
        /// Builds the receipt table for one filter group. p_intType 0 keeps items whose usage id
        /// the viewer's ZJ usage filter contains and gives them priority 1. Any other value keeps
        /// items in the KF usage filter, and outside the HY version also in the KF ward list, with
        /// priority 2. A null list gives null. With p_blnSort the caller's own list is reordered by
        /// m_intCompareRackidForHY before the loop, so the index i used for dsysort_int follows
        /// that order.
        /// </summary>
        private System.Data.DataTable m_mthConvertToDataTable(List<clsPutMedicineDetailVo> m_objPutMedDetailList, int p_intType, bool p_blnSort)
		{
			if(m_objPutMedDetailList==null)return null;


			//如果存在移动医疗版，将部分用药途径的药品排序最前面
			if(p_blnSort)m_objPutMedDetailList.Sort(m_intCompareRackidForHY);

			// At most one of the three optional settings takes effect, because the checks below
			// form an else-if chain: the medcode column, the HY sort column dsysort_int, or the
			// location-style sort through blnXDCPriority.
			bool blnAddHYPriority = false;
			bool blnXDCPriority = false;
			DataTable dataTable = new DataTable();
			dataTable.Columns.Add("medicineid_chr",typeof(string));
			dataTable.Columns.Add("medicinename_vchr",typeof(string));
			dataTable.Columns.Add("medspec_vchr",typeof(string));
			dataTable.Columns.Add("get_dec",typeof(double));
			dataTable.Columns.Add("unit_vchr",typeof(string));
			dataTable.Columns.Add("productorid_chr",typeof(string));
			dataTable.Columns.Add("unitprice_mny",typeof(double));
			dataTable.Columns.Add("total_mny",typeof(double));
			dataTable.Columns.Add("areaid_chr",typeof(string));
			dataTable.Columns.Add("unitname_chr",typeof(string));
			dataTable.Columns.Add("storagerackid_chr",typeof(string));//货架号
			//药剂科标识不同医院的药品编码
			if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.武杉)
			{
				// Only under this hospital value do rows get a medcode; the HY column is then not
				// added even when the HY version check would pass.
				dataTable.Columns.Add("medcode",typeof(string));
			}
			//添加新版本控制
			else if (clsGlobalValueTool.m_blnDeriveVersionChecking(jalmeDor.Base.Global.Data.enmDeriveVersion.HY))
			{
				dataTable.Columns.Add("dsysort_int",typeof(int));
				blnAddHYPriority = true;
			}
			else if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.gallevik)
			{
				// No column is added here; the flag only widens the final sort to include the
				// storage rack.
				blnXDCPriority = true;//药品库位排序
			}


			DataRow objRow = null;
			DataRow objDataRow = null;
			bool blnIsAlreadyUsed = false;

			int i_intCnt = m_objPutMedDetailList.Count;
			string[] l_strMedSpec;
			clsPutMedicineDetailVo l_objVO;
			
			// BeginLoadData suspends notifications and constraint checks while rows are added;
			// EndLoadData after the loop turns them back on.
			dataTable.BeginLoadData();
			//特定医院的药品规格不拆分
			bool bregionFlag = false;
			// For this hjalriria id the spec is kept whole instead of being cut at the first '*'.
			if (clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR == "0000975")
			{
				bregionFlag = true;
			}

			for(int i = 0;i<i_intCnt;i++)
			{
				l_objVO = (clsPutMedicineDetailVo)m_objPutMedDetailList[i];
				//判断是否是即时配液药物 
				bool blnJSPYDrug = false;
				if (clsGlobalValueTool.m_blnDeriveVersionChecking(jalmeDor.Base.Global.Data.enmDeriveVersion.HY))
				{
					// Only in the HY version is the type id compared with "7"; Trim lets padded
					// ids match too.
					blnJSPYDrug = l_objVO.m_strMedicineTypeId.Trim() == "7";
				} 
				// 99 is only a starting value; in this overload both branches below overwrite it
				// with 1 or 2.
				int disPriority = 99;
			
				if(p_intType==0)
				{
					//缴药用药方法过滤
					if(!m_objViewer.m_strZJUsageFilter.Contains(l_objVO.m_strUsasgeid))continue;	
					// Items failing the filter are skipped with continue before any merging, so
					// they never reach the table.
					disPriority = 1;
				}
				else
				{
					if(!m_objViewer.m_strKFUsageFilter.Contains(l_objVO.m_strUsasgeid))continue;
                    //非移动医疗版时按病区过滤口服药
                    if (!clsGlobalValueTool.m_blnDeriveVersionChecking(jalmeDor.Base.Global.Data.enmDeriveVersion.HY)
                        && !m_objViewer.m_strKFDeptID.Contains(l_objVO.m_strAreaID)) continue;      
					disPriority = 2;
				}

				//放置即时配液药物在最前面
				if (blnJSPYDrug)
				{
					// dsysort_int for these items is 0*1000 + i, smaller than any priority-1 or
					// priority-2 value, so these rows sort ahead of the rest.
					disPriority = 0;
				}       	

                //对于药品库住院打包发药，出院带药已经单独小票打印
                if (m_objViewer.m_strPutMedBillStyle == "1" && l_objVO.m_strOrderType == "出院带药")
                {
                    // This check runs after the usage filters but before the merge, so discharge
                    // items neither add rows nor add to another row's amount.
                    continue;                
                }

                // Rows are matched on medicine id and ward area together, so the same medicine for
                // two wards stays as two rows. The scan walks every existing row for each item, so
                // the work grows with the square of the item count.
                blnIsAlreadyUsed = false;				
				for(int j=0;j<dataTable.Rows.Count;j++)
				{
					objDataRow = dataTable.Rows[j];
					if(objDataRow["medicineid_chr"].ToString()==l_objVO.m_strMedicineid_chr)
					{
						if(objDataRow["areaid_chr"].ToString()==l_objVO.m_strAreaID)
						{
							blnIsAlreadyUsed = true;
							// Merging adds this item's amount, and its amount times its own price,
							// to the row, while unitprice_mny keeps the first item's price.
							// Example: 2 at 3.5 then 1 at 3.5 gives get_dec 3 and total_mny 10.5.
							objDataRow["get_dec"] = Convert.ToDouble(objDataRow["get_dec"]) + l_objVO.m_dblGetAmount;
							objDataRow["total_mny"] = Convert.ToDouble(objDataRow["total_mny"]) + l_objVO.m_dblGetAmount * l_objVO.m_dblPriceMny;
						}
					}
				}
				if(!blnIsAlreadyUsed)
				{
					// A new row is built only when no existing row matched, so each medicine and
					// area pair appears once.
					objRow = dataTable.NewRow();
					objRow["medicineid_chr"] = l_objVO.m_strMedicineid_chr;
					objRow["medicinename_vchr"] = l_objVO.m_strMedicineName;                   
                    	if(bregionFlag)
					{
						objRow["medspec_vchr"] = l_objVO.m_strMedSpec;
					}
					else
					{
						//取药品规格用"*"分割后的第一部分
						l_strMedSpec = l_objVO.m_strMedSpec.Split('*');
						// Split keeps the text before the first '*', so a spec such as 10mg*24
						// shows as 10mg; a spec with no '*' is kept whole.
						objRow["medspec_vchr"] = l_strMedSpec[0];
					}
					objRow["get_dec"] = l_objVO.m_dblGetAmount;
					objRow["unit_vchr"] = l_objVO.m_strUnit;
					objRow["productorid_chr"] = l_objVO.m_strProductor;
					objRow["unitprice_mny"] = l_objVO.m_dblPriceMny;
					objRow["total_mny"] = l_objVO.m_dblGetAmount * l_objVO.m_dblPriceMny;
					objRow["areaid_chr"] =  l_objVO.m_strAreaID;
					objRow["unitname_chr"] = l_objVO.m_strNurserUnitName;
					objRow["storagerackid_chr"] = l_objVO.m_strStoragerackid;

					//药剂科标识不同医院的药品编码
					if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.武杉)
					{
						objRow["medcode"] = l_objVO.m_strAssistcode;
					}
					//放置移动医疗版，部分执行方法打印时药品最前面用
					if (blnAddHYPriority)
					{
						// i is the position in the list after the optional sort, so rows of one
						// priority keep list order: a priority-1 item at index 5 gets 1005, a
						// priority-2 item at index 3 gets 2003. A merged row keeps the value from
						// its first item.
						objRow["dsysort_int"] = disPriority * 1000 + i;
					}

					// Rows.Add with ItemArray adds a new row holding these values; objRow itself
					// is never attached to the table.
					dataTable.Rows.Add(objRow.ItemArray);
				}
			}
			
			dataTable.EndLoadData();
			// AcceptChanges marks all rows unchanged before the view copies them.
			dataTable.AcceptChanges();
			DataView dv = dataTable.DefaultView;

			//获取具体是哪种排序方式
			string strSorkStyle = "";


            //药品库住院打包发药时按病区、货架号排序
            if (m_objViewer.m_strPutMedBillStyle == "1"  | blnXDCPriority)
			{
				// Bill style "1" or the location-sort hospital setting orders by ward area, then
				// storage rack; otherwise the order is by ward area only.
				strSorkStyle = "areaid_chr,storagerackid_chr asc";
			}
			else
			{
				strSorkStyle ="areaid_chr";
			}
			if (blnAddHYPriority)
			{ 
				// strSorkStyle is never empty at this point, so the HY result is always either
				// dsysort_int,areaid_chr or dsysort_int,areaid_chr,storagerackid_chr asc.
				if(strSorkStyle != "")strSorkStyle = "," + strSorkStyle;
				strSorkStyle = "dsysort_int" + strSorkStyle;
			}

			//发药明细小票按病区排序
			dv.Sort = strSorkStyle;

			// ToTable copies the rows into a new table in the view's sorted order, and that copy
			// is what callers receive.
			dataTable = dv.ToTable();
			// medicineid_chr served only as the merge key and is removed, so callers see the
			// receipt columns from medicinename_vchr onward plus any optional column.
			dataTable.Columns.Remove("medicineid_chr");
			dataTable.AcceptChanges();
			return dataTable;
		}


		//备用金搬来的数据集转换
		private DataTable m_mthConvertToDataTableBYJ(List<clsPutMedicineDetailVo> m_objPutMedDetailList, int p_intType, bool p_blnSort)
		{
			// Follows the same merge and sort steps as the first overload, with three differences.
			// p_intType 0 skips every item when the viewer's order type and execution type combo
			// boxes hold the two shown texts, and any other type keeps all items. The spec is
			// always cut at the first '*'. Under the location-sort setting, a location column
			// drives the sort. A null list gives null.
			if(m_objPutMedDetailList==null)return null;


			//如果存在移动医疗版，将部分用药途径的药品排序最前面
			if(p_blnSort)m_objPutMedDetailList.Sort(m_intCompareRackidForHY);

			bool blnAddHYPriority = false;
			bool blnXDCPriority = false;
			DataTable dataTable = new DataTable();
			dataTable.Columns.Add("medicineid_chr",typeof(string));
			dataTable.Columns.Add("medicinename_vchr",typeof(string));
			dataTable.Columns.Add("medspec_vchr",typeof(string));
			dataTable.Columns.Add("get_dec",typeof(double));
			dataTable.Columns.Add("unit_vchr",typeof(string));
			dataTable.Columns.Add("productorid_chr",typeof(string));
			dataTable.Columns.Add("unitprice_mny",typeof(double));
			dataTable.Columns.Add("total_mny",typeof(double));
			dataTable.Columns.Add("areaid_chr",typeof(string));
			dataTable.Columns.Add("unitname_chr",typeof(string));
			dataTable.Columns.Add("storagerackid_chr",typeof(string));//货架号
			//药剂科标识不同医院的药品编码
			if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.武杉)
			{
				dataTable.Columns.Add("medcode",typeof(string));
			}
			//添加新版本控制
			else if (clsGlobalValueTool.m_blnDeriveVersionChecking(jalmeDor.Base.Global.Data.enmDeriveVersion.HY))
			{
				dataTable.Columns.Add("dsysort_int",typeof(int));
				blnAddHYPriority = true;
			}
			else if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.gallevik)
			{
				// This variant adds a location column for gallevik and sorts on it. The location
				// column exists only for sorting and is removed again before returning.
				dataTable.Columns.Add("location_vchr",typeof(string));//药品库位
				blnXDCPriority = true;//药品库位排序
			}


			DataRow objRow = null;
			DataRow objDataRow = null;
			bool blnIsAlreadyUsed = false;

			int i_intCnt = m_objPutMedDetailList.Count;
			string[] l_strMedSpec;
			clsPutMedicineDetailVo l_objVO;
			
			dataTable.BeginLoadData();
			for(int i = 0;i<i_intCnt;i++)
			{
				l_objVO = (clsPutMedicineDetailVo)m_objPutMedDetailList[i];
				//判断是否是即时配液药物 
				bool blnJSPYDrug = false;
				if (clsGlobalValueTool.m_blnDeriveVersionChecking(jalmeDor.Base.Global.Data.enmDeriveVersion.HY))
				{
					blnJSPYDrug = l_objVO.m_strMedicineTypeId.Trim() == "7";
				} 
				int disPriority = 99;

				if(p_intType==0)
				{
					//根据医嘱类型过滤，临时医嘱中的口服医嘱不在此列
					if (m_objViewer.m_cboOrderType.Text == "临时医嘱" && m_objViewer.m_cboOrderExeType.Text == "口服医嘱") continue;
					disPriority = 1;
				}
				else
				{
					// No usage or ward filter applies on this branch.
					disPriority = 2;
				}
				
				//放置即时配液药物在最前面
				if (blnJSPYDrug)
				{
					disPriority = 0;
				}      

				//对于药品库住院打包发药，出院带药已经单独小票打印
				if (m_objViewer.m_strPutMedBillStyle == "1" && l_objVO.m_strOrderType == "出院带药")
				{
					continue;                
				}

				blnIsAlreadyUsed = false;				
				for(int j=0;j<dataTable.Rows.Count;j++)
				{
					objDataRow = dataTable.Rows[j];
					if(objDataRow["medicineid_chr"].ToString()==l_objVO.m_strMedicineid_chr)
					{
						if(objDataRow["areaid_chr"].ToString()==l_objVO.m_strAreaID)
						{
							blnIsAlreadyUsed = true;
							objDataRow["get_dec"] = Convert.ToDouble(objDataRow["get_dec"]) + l_objVO.m_dblGetAmount;
							objDataRow["total_mny"] = Convert.ToDouble(objDataRow["total_mny"]) + l_objVO.m_dblGetAmount * l_objVO.m_dblPriceMny;
						}
					}
				}
				if(!blnIsAlreadyUsed)
				{
					objRow = dataTable.NewRow();
					objRow["medicineid_chr"] = l_objVO.m_strMedicineid_chr;
					objRow["medicinename_vchr"] = l_objVO.m_strMedicineName;                   
					//取药品规格用"*"分割后的第一部分
					l_strMedSpec = l_objVO.m_strMedSpec.Split('*');
					objRow["medspec_vchr"] = l_strMedSpec[0];
					objRow["get_dec"] = l_objVO.m_dblGetAmount;
					objRow["unit_vchr"] = l_objVO.m_strUnit;
					objRow["productorid_chr"] = l_objVO.m_strProductor;
					objRow["unitprice_mny"] = l_objVO.m_dblPriceMny;
					objRow["total_mny"] = l_objVO.m_dblGetAmount * l_objVO.m_dblPriceMny;
					objRow["areaid_chr"] =  l_objVO.m_strAreaID;
					objRow["unitname_chr"] = l_objVO.m_strNurserUnitName;
					objRow["storagerackid_chr"] = l_objVO.m_strStoragerackid;

					//药剂科标识不同医院的药品编码
					if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.武杉)
					{
						objRow["medcode"] = l_objVO.m_strAssistcode;
					}
					//放置移动医疗版，部分执行方法打印时药品最前面用
					if (blnAddHYPriority)
					{
						objRow["dsysort_int"] = disPriority * 1000 + i;
					}
					if (blnXDCPriority)
					{
						// Written only when the column exists, since blnXDCPriority is set only in
						// the branch that adds location_vchr.
						objRow["location_vchr"] = l_objVO.m_strLocation;
					}

					dataTable.Rows.Add(objRow.ItemArray);
				}
			}
			
			dataTable.EndLoadData();
			dataTable.AcceptChanges();
			DataView dv = dataTable.DefaultView;

			//获取具体是哪种排序方式
			string strSorkStyle = "";


 
            //药品库住院打包发药时按病区、货架号排序
            if (m_objViewer.m_strPutMedBillStyle == "1")
			{
				strSorkStyle = "areaid_chr,storagerackid_chr asc";
			}
			else
			{
				strSorkStyle ="areaid_chr";
			}

			if (blnAddHYPriority)
			{ 
				if(strSorkStyle != "")strSorkStyle = "," + strSorkStyle;
				strSorkStyle = "dsysort_int" + strSorkStyle;
			}
			if (blnXDCPriority)
			{
				// For gallevik this replaces the whole sort string, including the bill-style
				// choice above. HY and gallevik never both apply, so no dsysort_int prefix is
				// lost.
				strSorkStyle = "areaid_chr,location_vchr,storagerackid_chr";
			}
			
			dv.Sort = strSorkStyle;

			dataTable = dv.ToTable();
			dataTable.Columns.Remove("medicineid_chr");
			if (blnXDCPriority)
			{
				// location_vchr is removed only after ToTable, because the copy has to be sorted
				// on it first.
				dataTable.Columns.Remove("location_vchr");
			}
			dataTable.AcceptChanges();
			return dataTable;
		}



		/// <summary>
		/// Same as the first overload but without p_intType and without any usage or ward filter:
		/// every item is kept except discharge items under bill style "1". disPriority stays 99
		/// unless the HY type check marks the item, so in the HY version dsysort_int is 99000 + i
		/// for ordinary items and i for marked ones, putting marked items first.
		/// </summary>
		private DataTable m_mthConvertToDataTable(List<clsPutMedicineDetailVo> m_objPutMedDetailList, bool p_blnSort)
		{
			if(m_objPutMedDetailList==null)return null;


			//如果存在移动医疗版，将部分用药途径的药品排序最前面
			if(p_blnSort)m_objPutMedDetailList.Sort(m_intCompareRackidForHY);

			bool blnAddHYPriority = false;
			bool blnXDCPriority = false;
			DataTable dataTable = new DataTable();
			dataTable.Columns.Add("medicineid_chr",typeof(string));
			dataTable.Columns.Add("medicinename_vchr",typeof(string));
			dataTable.Columns.Add("medspec_vchr",typeof(string));
			dataTable.Columns.Add("get_dec",typeof(double));
			dataTable.Columns.Add("unit_vchr",typeof(string));
			dataTable.Columns.Add("productorid_chr",typeof(string));
			dataTable.Columns.Add("unitprice_mny",typeof(double));
			dataTable.Columns.Add("total_mny",typeof(double));
			dataTable.Columns.Add("areaid_chr",typeof(string));
			dataTable.Columns.Add("unitname_chr",typeof(string));
			dataTable.Columns.Add("storagerackid_chr",typeof(string));//货架号
			//药剂科标识不同医院的药品编码
			if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.武杉)
			{
				dataTable.Columns.Add("medcode",typeof(string));
			}
			//添加新版本控制
			else if (clsGlobalValueTool.m_blnDeriveVersionChecking(jalmeDor.Base.Global.Data.enmDeriveVersion.HY))
			{
				dataTable.Columns.Add("dsysort_int",typeof(int));
				blnAddHYPriority = true;
			}
			else if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.gallevik)
			{
				blnXDCPriority = true;//药品库位排序
			}


			DataRow objRow = null;
			DataRow objDataRow = null;
			bool blnIsAlreadyUsed = false;

			int i_intCnt = m_objPutMedDetailList.Count;
			string[] l_strMedSpec;
			clsPutMedicineDetailVo l_objVO;
			
			dataTable.BeginLoadData();
			//特定医院的药品规格不拆分
			bool bregionFlag = false;
			if (clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR == "0000975")
			{
				bregionFlag = true;
			}
			for(int i = 0;i<i_intCnt;i++)
			{
				l_objVO = (clsPutMedicineDetailVo)m_objPutMedDetailList[i];
				//判断是否是即时配液药物 
				bool blnJSPYDrug = false;
				if (clsGlobalValueTool.m_blnDeriveVersionChecking(jalmeDor.Base.Global.Data.enmDeriveVersion.HY))
				{
					blnJSPYDrug = l_objVO.m_strMedicineTypeId.Trim() == "7";
				} 
				int disPriority = 99;
			
				//放置即时配液药物在最前面
				if (blnJSPYDrug)
				{
					disPriority = 0;
				}      
				//对于药品库住院打包发药，出院带药已经单独小票打印
				if (m_objViewer.m_strPutMedBillStyle == "1" && l_objVO.m_strOrderType == "出院带药")
				{
					continue;                
				}

				blnIsAlreadyUsed = false;				
				for(int j=0;j<dataTable.Rows.Count;j++)
				{
					objDataRow = dataTable.Rows[j];
					if(objDataRow["medicineid_chr"].ToString()==l_objVO.m_strMedicineid_chr)
					{
						if(objDataRow["areaid_chr"].ToString()==l_objVO.m_strAreaID)
						{
							blnIsAlreadyUsed = true;
							objDataRow["get_dec"] = Convert.ToDouble(objDataRow["get_dec"]) + l_objVO.m_dblGetAmount;
							objDataRow["total_mny"] = Convert.ToDouble(objDataRow["total_mny"]) + l_objVO.m_dblGetAmount * l_objVO.m_dblPriceMny;
						}
					}
				}
				if(!blnIsAlreadyUsed)
				{
					objRow = dataTable.NewRow();
					objRow["medicineid_chr"] = l_objVO.m_strMedicineid_chr;
					objRow["medicinename_vchr"] = l_objVO.m_strMedicineName;                   
					if(bregionFlag)
					{
						objRow["medspec_vchr"] = l_objVO.m_strMedSpec;
					}
					else
					{
						//取药品规格用"*"分割后的第一部分
						l_strMedSpec = l_objVO.m_strMedSpec.Split('*');
						objRow["medspec_vchr"] = l_strMedSpec[0];
					}
					objRow["get_dec"] = l_objVO.m_dblGetAmount;
					objRow["unit_vchr"] = l_objVO.m_strUnit;
					objRow["productorid_chr"] = l_objVO.m_strProductor;
					objRow["unitprice_mny"] = l_objVO.m_dblPriceMny;
					objRow["total_mny"] = l_objVO.m_dblGetAmount * l_objVO.m_dblPriceMny;
					objRow["areaid_chr"] =  l_objVO.m_strAreaID;
					objRow["unitname_chr"] = l_objVO.m_strNurserUnitName;
					objRow["storagerackid_chr"] = l_objVO.m_strStoragerackid;

					//药剂科标识不同医院的药品编码
					if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.武杉)
					{
						objRow["medcode"] = l_objVO.m_strAssistcode;
					}
					//放置移动医疗版，部分执行方法打印时药品最前面用
					if (blnAddHYPriority)
					{
						objRow["dsysort_int"] = disPriority * 1000 + i;
					}

					dataTable.Rows.Add(objRow.ItemArray);
				}
			}
			
			dataTable.EndLoadData();
			dataTable.AcceptChanges();
			DataView dv = dataTable.DefaultView;

			//获取具体是哪种排序方式
			string strSorkStyle = "";


            //药品库住院打包发药时按病区、货架号排序
            if (m_objViewer.m_strPutMedBillStyle == "1"  | blnXDCPriority)
			{
				strSorkStyle = "areaid_chr,storagerackid_chr asc";
			}
			else
			{
				strSorkStyle ="areaid_chr";
			}
			if (blnAddHYPriority)
			{ 
				if(strSorkStyle != "")strSorkStyle = "," + strSorkStyle;
				strSorkStyle = "dsysort_int" + strSorkStyle;
			}

			//发药明细小票按病区排序
			dv.Sort = strSorkStyle;

			dataTable = dv.ToTable();
			dataTable.Columns.Remove("medicineid_chr");
			dataTable.AcceptChanges();
			return dataTable;
		}

		/// <summary>
		/// 将药剂列表转化为数据表类型
		/// </summary>
		/// <param name="m_objPutMedDetailList">药剂列表</param>
		/// <returns>数据表类型</returns>
		private DataTable m_mthConvertToDataTable2(List<clsPutMedicineDetailVo> m_objPutMedDetailList)
		{

			// Unlike the other conversions, this one has no null check, no sorting of the input,
			// no filters and no optional columns; it only merges by medicine id and ward area and
			// sorts the copy by area. A null list throws at the Count read.
			DataTable dataTable = new DataTable();
			dataTable.Columns.Add("medicineid_chr",typeof(string));
			dataTable.Columns.Add("medicinename_vchr",typeof(string));
			dataTable.Columns.Add("medspec_vchr",typeof(string));
			dataTable.Columns.Add("get_dec",typeof(double));
			dataTable.Columns.Add("unit_vchr",typeof(string));
			dataTable.Columns.Add("productorid_chr",typeof(string));
			dataTable.Columns.Add("unitprice_mny",typeof(double));
			dataTable.Columns.Add("total_mny",typeof(double));
			dataTable.Columns.Add("areaid_chr",typeof(string));
			dataTable.Columns.Add("unitname_chr",typeof(string));
			dataTable.Columns.Add("storagerackid_chr",typeof(string));//货架号
			// getunit_chr is filled from the same m_strUnit value as unit_vchr.
			dataTable.Columns.Add("getunit_chr",typeof(string));//领药单位

			DataRow objRow = null;
			DataRow objDataRow = null;
			bool blnIsAlreadyUsed = false;

			int i_intCnt = m_objPutMedDetailList.Count;
			string[] l_strMedSpec;
			clsPutMedicineDetailVo l_objVO;
			
			dataTable.BeginLoadData();
			for(int i = 0;i<i_intCnt;i++)
			{
				l_objVO = (clsPutMedicineDetailVo)m_objPutMedDetailList[i];
				blnIsAlreadyUsed = false;				
				for(int j=0;j<dataTable.Rows.Count;j++)
				{
					objDataRow = dataTable.Rows[j];
					if(objDataRow["medicineid_chr"].ToString()==l_objVO.m_strMedicineid_chr)
					{
						if(objDataRow["areaid_chr"].ToString()==l_objVO.m_strAreaID)
						{
							blnIsAlreadyUsed = true;
							objDataRow["get_dec"] = Convert.ToDouble(objDataRow["get_dec"]) + l_objVO.m_dblGetAmount;
							objDataRow["total_mny"] = Convert.ToDouble(objDataRow["total_mny"]) + l_objVO.m_dblGetAmount * l_objVO.m_dblPriceMny;
						}
					}
				}
				if(!blnIsAlreadyUsed)
				{
					objRow = dataTable.NewRow();
					objRow["medicineid_chr"] = l_objVO.m_strMedicineid_chr;
					objRow["medicinename_vchr"] = l_objVO.m_strMedicineName;                   
					
					//取药品规格用"*"分割后的第一部分
					l_strMedSpec = l_objVO.m_strMedSpec.Split('*');
					objRow["medspec_vchr"] = l_strMedSpec[0];
					objRow["get_dec"] = l_objVO.m_dblGetAmount;
					objRow["unit_vchr"] = l_objVO.m_strUnit;
					objRow["productorid_chr"] = l_objVO.m_strProductor;
					objRow["unitprice_mny"] = l_objVO.m_dblPriceMny;
					objRow["total_mny"] = l_objVO.m_dblGetAmount * l_objVO.m_dblPriceMny;
					objRow["areaid_chr"] =  l_objVO.m_strAreaID;
					objRow["unitname_chr"] = l_objVO.m_strNurserUnitName;
					objRow["storagerackid_chr"] = l_objVO.m_strStoragerackid;
					objRow["getunit_chr"] = l_objVO.m_strUnit;
				
					dataTable.Rows.Add(objRow.ItemArray);
				}
			}
			
			dataTable.EndLoadData();
			dataTable.AcceptChanges();
			DataView dv = dataTable.DefaultView;
			//发药明细小票按病区排序
			dv.Sort = "areaid_chr";

			// medicineid_chr stays in this table, unlike in the other conversions.
			dataTable = dv.ToTable();
	
			dataTable.AcceptChanges();
			return dataTable;
		}



		/// <summary>
		/// 判断入参药品明细的病区是否为当前登录者所在病区
		/// </summary>
		/// <param name="p_objVO">药部药品明细</param>
		/// <returns>true代表是</returns>
		private bool SameArea(clsPutMedicineDetailVo p_objVO)
		{
			// Compares with the controller's m_strAreaID field by exact string equality; its
			// single parameter and bool result fit a List FindAll predicate.
			if (p_objVO.m_strAreaID == m_strAreaID)
			{
				return true;
			}
			else
			{
				return false;
			}
		}



		#endregion


		#region 公共方法

		/// <summary>
		/// 打印出院带药或自动退药明细
		/// </summary>
		/// <param name="p_objLeaveHjalririaList">出院带药列表</param>
		/// <param name="p_dtmCreateDate">当前时间</param>
		public void m_mthPrintLeaveHjalririaWithMedicine(List<clsPutMedicineDetailVo> p_objLeaveHjalririaList, DateTime p_dtmCreateDate)
		{
			// Fills one DataWindow row per list item, in list order, then prints with the settings
			// read from m_strLeaveHjalririaPrinterName. Any exception inside, including a null
			// list at the Count check, is shown in a message box and the method returns without
			// printing.
			try
			{
				// An empty list returns before dwobjDs is touched, so whatever it held before
				// stays loaded.
				if (p_objLeaveHjalririaList.Count == 0) return;
				m_objViewer.dwobjDs.LibraryList = jalmeDor.Base.Global.Info.clsGlobalValueTool. s_strGetDataWindowLibrary("ipd.pharmacy");
				//设置数据对象 > 数据窗口对象
				m_objViewer.dwobjDs.DataWindowObject = null;
				// The object is set to null before the name is assigned, and Reset then empties
				// any rows, so each call fills the slip from an empty DataWindow.
				m_objViewer.dwobjDs.DataWindowObject = "leavehjalririawithmedicine";
				//重置数据窗口
				m_objViewer.dwobjDs.Reset();

				//定义变量，用来存放当前列表中的病人对象
				clsPutMedicineDetailVo l_objpatient = null;
                // count numbers the rows of one patient for the dqh column; starting at 0 means
                // the first row always gets 1, even when strID still holds the last patient from a
                // previous call.
                int count = 0;
				List<clsPutMedicineDetailVo> samePatientList = null;

				//对列表中的对象进行赋值，如果列表中有多个病人的药品明细，会在下面的循环中分别赋值
				//定义循环，对每行赋值
				for (int i = 0;i<p_objLeaveHjalririaList.Count;i++)
				{
					//如果传入的列表中有多个病人的药品，那么执行下面的赋值操作时，药品明细就会不相同
					l_objpatient = p_objLeaveHjalririaList[i];
					//插入行
					int newRow = m_objViewer.dwobjDs.InsertRow(0);
					//为每行赋值

                    m_objViewer.dwobjDs.SetItemString(newRow,"itemid",i.ToString());
					// InsertRow(0) appends after the last row and returns the new row number,
					// which every SetItem call in this pass uses.
					m_objViewer.dwobjDs.SetItemString(newRow,"idh",l_objpatient.m_strInpatientNo);
					m_objViewer.dwobjDs.SetItemString(newRow,"xm",l_objpatient.m_strPatientName);
					m_objViewer.dwobjDs.SetItemString(newRow,"xb",l_objpatient.m_strSex);
					// The age text is computed from the birth date and the current time read
					// through clsBIHPublic, with the hospital setting passed along.
					m_objViewer.dwobjDs.SetItemString(newRow,"nl",jalmeDor.Pub.Utility.clsCalculateAge.m_strCalAge(l_objpatient.m_dtmBirthDate.ToString(),clsBIHPublic.m_dtGetCurrentTime(),jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria));
					m_objViewer.dwobjDs.SetItemString(newRow,"kb",l_objpatient.m_strNurserUnitName);
					m_objViewer.dwobjDs.SetItemString(newRow,"py",m_objViewer.LoginInfo.m_strEmpNo);

					m_objViewer.dwobjDs.SetItemString(newRow,"ypmc",l_objpatient.m_strMedicineName);
					m_objViewer.dwobjDs.SetItemString(newRow,"ypgg",l_objpatient.m_strMedSpec);
					//ypsl要处理是否需要拆零
					m_objViewer.dwobjDs.SetItemString(newRow,"ypsl",l_objpatient.m_dblGetAmount.ToString() + l_objpatient.m_strUnit);		
					m_objViewer.dwobjDs.SetItemString(newRow,"ypje",l_objpatient.m_strProductor);
					// Convert.ToDateTime parses m_strCreateTime; text that is not a date throws
					// and ends the whole print through the catch.
					m_objViewer.dwobjDs.SetItemDate(newRow,"cfrq",Convert.ToDateTime(l_objpatient.m_strCreateTime));
					m_objViewer.dwobjDs.SetItemString(newRow,"ypfh",l_objpatient.m_strRecipeNo);
					m_objViewer.dwobjDs.SetItemString(newRow,"fyck",m_objViewer.m_objMedStore.m_strMedStoreName);
					m_objViewer.dwobjDs.SetItemString(newRow,"ypyf",l_objpatient.m_strUsasge);
					m_objViewer.dwobjDs.SetItemString(newRow,"pl",l_objpatient.m_strFreqDesc);
					m_objViewer.dwobjDs.SetItemDateTime(newRow,"dysj",p_dtmCreateDate);
					m_objViewer.dwobjDs.SetItemString(newRow,"ch","床号：" + l_objpatient.m_strBedNo);
					m_objViewer.dwobjDs.SetItemString(newRow,"storagerackid_chr","货架:" + l_objpatient.m_strStoragerackid);
					// xxyf is set only when the comment is non-empty.
					if(l_objpatient.m_strComment.Length>0)
						m_objViewer.dwobjDs.SetItemString(newRow,"xxyf","医生说明:" + l_objpatient.m_strComment);
					//单张小票需求
					if(strID != l_objpatient.m_strInpatientNo)
					{
						// Example for patients A, A, B in list order: dqh is 1, 2, then 1 again.
						// Numbering restarts whenever the patient differs from the previous row,
						// so a patient who reappears later starts again at 1.
						count = 1;
					}
					else
					{
						count++;
					}
					m_objViewer.dwobjDs.SetItemString(newRow,"dqh",count.ToString());
					// strID is updated before FindAll(SamePatient) runs over the whole list, and
					// the number of matches goes into zs.
					strID = l_objpatient.m_strInpatientNo;
					samePatientList = p_objLeaveHjalririaList.FindAll(SamePatient);
					m_objViewer.dwobjDs.SetItemString(newRow,"zs",samePatientList.Count.ToString());



					//用药剂量
					bool blnIsFind = false;
					// m_strYDUnit is a '*'-separated list of dose units. When the item's dose unit
					// matches one, ignoring case, the dose is shown through m_mthGetFraction with
					// m_strIPUnit; otherwise it is shown as the plain amount with m_strDosUnit.
					// Example: with TAB*CAP, a dose unit of tab matches.
					if(m_objViewer.m_strYDUnit.Length>0)
					{
						string[] strs = m_objViewer.m_strYDUnit.Split('*');
						foreach(string str in strs)
						{
							//用药剂量单位不区分大小写匹配
							if(str.ToUpper() == l_objpatient.m_strDosUnit.ToUpper())
							{
								blnIsFind = true;
								//ypsl要处理是否需要拆零
								m_objViewer.dwobjDs.SetItemString(newRow,"ypyl","每次" + m_mthGetFraction(l_objpatient.m_dblDosageAmount, l_objpatient.m_dblBasicDosage) + l_objpatient.m_strIPUnit);
								// break stops at the first match, so ypyl is written once for the
								// row.
								break;
							}
						}
						if(!blnIsFind)
						{
							m_objViewer.dwobjDs.SetItemString(newRow,"ypyl","每次" + l_objpatient.m_dblDosageAmount.ToString() + l_objpatient.m_strDosUnit);
						}
					}
					else
					{
						// An empty unit list always gives the plain amount and unit.
						m_objViewer.dwobjDs.SetItemString(newRow,"ypyl","每次" + l_objpatient.m_dblDosageAmount.ToString() + l_objpatient.m_strDosUnit);
					}
				}

				//在打印之前进行分组
				m_objViewer.dwobjDs.CalculateGroups();

				//虽然不是所有的医院在打印之前都要选择打印机，但是先选择打印机总没有错，如果是一些不需要选择打印机的医院，那么打印机的名称为空,就可以保证是在默认情况下打印（即选择）
				m_objViewer.dwobjDs.PrintProperties.PrinterName = m_objViewer.m_strLeaveHjalririaPrinterName.Split(';')[0];
				// m_strLeaveHjalririaPrinterName must hold "name;select;preview". With fewer than
				// three parts the index throws and the catch shows the message. Preview wins over
				// the select dialog, and strPrintPreview is consulted only when both flags are
				// off.
				m_blnShowSelect = m_objViewer.m_strLeaveHjalririaPrinterName.Split(';')[1] == "1";
				m_blnShowPreview = m_objViewer.m_strLeaveHjalririaPrinterName.Split(';')[2] == "1";
				if(m_blnShowPreview)
				{
					// With preview on, the select flag is passed to the preview form instead of
					// being handled here.
					m_frmPrint = new frmPutMedPrint(m_objViewer.dwobjDs,m_blnShowSelect,m_objViewer.dwobjDs.PrintProperties.PrinterName);
					m_frmPrint.ShowDialog();
				}
				else
				{
					//只要有一个没被设置为打印预览，就以打印处理
					if(m_blnShowSelect)
					{
						m_objViewer.dwobjDs.Print(true);
					}
					else
					{
						// strPrintPreview is a field also read by the summary print below.
						if(strPrintPreview == "1")
						{
							objPrintPreview=new jalmeDor.Pub.PrintPreview.frmPrintDialog(m_objViewer.dwobjDs);
							objPrintPreview.ShowDialog();
						}
						else m_objViewer.dwobjDs.Print();
					}
				}
				
			}
			catch(Exception ex)
			{
				// The exception is shown and not rethrown, so callers get no signal that printing
				// stopped.
				MessageBox.Show(ex.Message);
				return;
			}
		}


        /// <summary>
		/// 打印出院带药或自动退药汇总
		/// </summary>
		/// <param name="m_objlistLeaveHjalriria">出院带药列表</param>
		public void m_mthPrintGather(List<clsPutMedicineDetailVo> m_objlistLeaveHjalriria)
		{
			//切换数据窗口
			m_objViewer.dwobjDs.LibraryList = jalmeDor.Base.Global.Info.clsGlobalValueTool. s_strGetDataWindowLibrary("ipd.pharmacy");
			// Prints a one-row summary from the first list element, with the quantity column
			// replaced by the item count. There is no try/catch, so an empty list throws
			// ArgumentOutOfRangeException at the first index, and a null list throws to the
			// caller.
			m_objViewer.dwobjDs.DataWindowObject = null;
			m_objViewer.dwobjDs.DataWindowObject = "leavehjalririawithmedicine";
			//重置数据窗口
			m_objViewer.dwobjDs.Reset();

			// Row 1 is written directly instead of using InsertRow's return value, so the code
			// relies on the inserted row becoming row 1 of the freshly reset DataWindow.
			int newRow = 1;
			m_objViewer.dwobjDs.InsertRow(newRow);

			//从传入的出院带药列表的第一个对象中取值，设置一些主要参数在数据窗口中的值
			m_objViewer.dwobjDs.SetItemString(newRow,"idh",m_objlistLeaveHjalriria[0].m_strInpatientNo);
			m_objViewer.dwobjDs.SetItemString(newRow,"kb",m_objlistLeaveHjalriria[0].m_strNurserUnitName);
			m_objViewer.dwobjDs.SetItemString(newRow,"xm",m_objlistLeaveHjalriria[0].m_strPatientName);
			m_objViewer.dwobjDs.SetItemString(newRow,"xb",m_objlistLeaveHjalriria[0].m_strSex);
			m_objViewer.dwobjDs.SetItemString(newRow,"nl",jalmeDor.Pub.Utility.clsCalculateAge.m_strCalAge(m_objlistLeaveHjalriria[0].m_dtmBirthDate.ToString(),clsBIHPublic.m_dtGetCurrentTime(), jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria));
			m_objViewer.dwobjDs.SetItemString(newRow,"py",m_objViewer.LoginInfo.m_strEmpNo);
			m_objViewer.dwobjDs.SetItemDate(newRow,"cfrq",Convert.ToDateTime(m_objlistLeaveHjalriria[0].m_strCreateTime));
			// The print time here is the local clock, whereas the detail print uses the time
			// passed in by its caller.
			m_objViewer.dwobjDs.SetItemDateTime(newRow,"dysj",System.DateTime.Now);
			m_objViewer.dwobjDs.SetItemString(newRow,"ch","床号：" + m_objlistLeaveHjalriria[0].m_strBedNo);
			m_objViewer.dwobjDs.SetItemString(newRow,"fyck",m_objViewer.m_objMedStore.m_strMedStoreName);
			//减小字体大小
			m_objViewer.dwobjDs.Modify("ypsl.font.height='" + (-10).ToString() + "'");
			// A list of 4 items gives 共 4 袋药.
			m_objViewer.dwobjDs.SetItemString(newRow,"ypsl","共 " + m_objlistLeaveHjalriria.Count.ToString() + " 袋药");
			//不显示药品名称文本框
			m_objViewer.dwobjDs.Modify("t_7.visible=false");

			//在打印之前进行分组
			m_objViewer.dwobjDs.CalculateGroups();
			//执行打印
			if(strPrintPreview == "1")
			{
				// This summary neither sets the printer name nor reads the select and preview
				// flags; only strPrintPreview chooses between the preview dialog and a direct
				// Print().
				objPrintPreview=new jalmeDor.Pub.PrintPreview.frmPrintDialog(m_objViewer.dwobjDs);
				objPrintPreview.ShowDialog();
			}
			else m_objViewer.dwobjDs.Print();
		}



		#endregion
	}
}
