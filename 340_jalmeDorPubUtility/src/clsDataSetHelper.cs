/*
 * Runs SQL-like operations over ADO.NET DataTables: grouping with aggregates, distinct selection,
 * ordering, turning the values of one column into columns, and group subtotals. Grouping takes two
 * calls in order: CreateGroupByTable builds the destination schema from clsFieldInfo descriptors,
 * then InsertGroupByInto fills it. It does this by scanning source rows sorted on the group keys
 * and folding each run of equal keys with the private helpers blnColumnEqual, Add, Max and Min.
 * When objDataSet is set, it receives some of the created tables, and Dispose clears and disposes
 * it. The rounding fields are read only by Add, so they affect only the sum aggregate.
 */
using System;
using System.Data;
using System.Text;
using System.Collections.Generic;

namespace jalmeDor.Pub.Utility
{
	/// <summary>
    /// 尽量少用本类,不要把DataSet数据集放在类里面来用
	/// 使用自定义的clsFieldInfo类来实现对一个DATASET中的TABLE的Distinct v' GroupBy v' select in v' where v' OrderBy等操作
    /// 由于A中的Select方法返回了DataRow数组,调用成功不止v,需要循环嵌套调用自己写的DATASET中的COUNT方法个数
	/// </summary>
	public class clsDataSetHelper : IDisposable
	{ 
		/// <summary>
		/// When this is non-null, CreateGroupByTable and SelectDistinct add their result tables to
		/// it, and Dispose clears and disposes it. A DataSet handed to the constructor is therefore
		/// torn down together with this helper.
		/// </summary>
		public System.Data.DataSet	objDataSet = null;  		//数据集，创建子TABLE
		//根据传入参数是否需要四舍五入计算
		public bool blnRoundBeforeCalculate = false;			//经常碰到计算两次四舍五入的情况，设置该item就可以执行计算前四舍五入
		/// <summary>
		/// Only Add reads this. The default of -1, or any negative value, turns rounding off
		/// entirely. A value of 0 or more rounds to that many digits, either each operand before
		/// adding (when blnRoundBeforeCalculate is true) or the finished sum.
		/// </summary>
		public Int32 intDecimalDigit = -1;			//配合blnRoundBeforeCalculate属性，如果blnRoundBeforeCalculate = true，则依据该item决定四舍五入的数据，原来就四舍五入过的数据不需要再做四舍五入了

		/// <summary>
		/// Lets repeated Dispose calls, or a later finalizer run, pass over the DataSet cleanup
		/// after the first call.
		/// </summary>
		private bool IsDisposed = false;				//确保只Dispose一次
		/// <summary>
		/// 指定需要操作DataSet TABLE相对象
		/// </summary>
		/// <param name="objDataSet_Input">可在外部生成DataSet,Table等对象</param>
		public clsDataSetHelper(ref DataSet objDataSet_Input)
		{
            // Keeps the caller's DataSet object itself, so tables added here show up in the
            // caller's DataSet, and disposing this helper clears and disposes that same DataSet.
            objDataSet = objDataSet_Input;
		}

		/// <summary>
		/// 默认形状构造函数
		/// </summary>
		public clsDataSetHelper()
		{
            // With no DataSet, created tables reach only the caller through return values or ref
            // arguments, and Dispose has nothing to release.
            objDataSet = null;
		}  //默认形状
        /// <summary>
        /// 构造函数 技能初始化类,而且可以提供四舍五入参数，用于方法中不能创建DataSet对象时使用
        /// </summary>
        /// <param name="blnRoundBeforeCalculate_in">//根据传入参数是否需要四舍五入计算</param>
        /// <param name="intDecimalDigit_in">//配合blnRoundBeforeCalculate属性，如果blnRoundBeforeCalculate = true，则依据该item决定四舍五入的数据，原来就四舍五入过的数据不需要再做四舍五入了</param>
        public clsDataSetHelper(bool blnRoundBeforeCalculate_in, Int32 intDecimalDigit_in)
        {
            // This constructor leaves objDataSet null, so only the rounding behaviour of Add is
            // configured here.
            this.blnRoundBeforeCalculate = blnRoundBeforeCalculate_in;
            this.intDecimalDigit = intDecimalDigit_in;
        }

        #region Dispose相关

		/// <summary>
		/// Releases the DataSet first, then suppresses finalization because nothing is left for the
		/// finalizer to do.
		/// </summary>
		public void Dispose()
		{ 
			//开始dispose显式资源
			Dispose(true); 
            System.GC.SuppressFinalize(this); //告诉垃圾回收机制不要调用这个对象的finalize成员方法
		}

		/// <summary>
		/// Disposing is true only when called from Dispose(). From the finalizer it is false, so
		/// the managed DataSet is not touched at a point where it may already have been finalized
		/// itself.
		/// </summary>
		protected void Dispose(bool Disposing)	
		{ 
			if (!this.IsDisposed)			
			{				
				if (Disposing)				
				{					
                    if (objDataSet != null)
                    {
                        // Empties the rows of every table before the tables are detached and the
                        // DataSet is disposed; the reference is then dropped so the DataSet is not
                        // used again.
                        objDataSet.Clear();
                        objDataSet.Tables.Clear();
                        objDataSet.Dispose();
                        objDataSet = null;
                    }
				}			
			}
			
			// Set even when Disposing is false, so the finalizer path also marks the object as
			// done.
			IsDisposed = true;		
		}

		/// <summary>
		/// Passes false, so running from the garbage collector only sets the flag and leaves the
		/// DataSet alone.
		/// </summary>
		~clsDataSetHelper()
		{
			Dispose(false); 
		}

        #endregion

        #region 创建分组排序等方法
        /// <summary>
        /// 创建一个分组的table,原来DataSet包含了创建的TABLE则返回该对象否则先创建该对象
        /// </summary>
        /// <param name="m_dtSource">填入时不能再上层进行排序否则排序将无效＇//先填充最底层和高层
        /// 填充时一定要按照从底层到高层的顺序填充</param>
        /// <param name="colSelectFields">要选择的字段</param>
        /// <param name="m_dtDestination">创建其他过滤性信息表</param>
        /// <param name="strTableName">返回新的表格</param> 
        public void CreateGroupByTable(String strTableName, DataTable m_dtSource, clsFieldInfo[] colSelectFields, ref DataTable m_dtDestination)
        {
            // The destination needs at least one column; a null or empty descriptor array stops
            // here before any table is built.
            if (colSelectFields == null || colSelectFields.Length == 0)
                throw (new ArgumentException("需要指定至少一个返回的字段！"));

            //AVG方法不能用这个哦
            //Max, Min, StDev, StDevP, Sum, Var, VarP方法
            //''根据returnField和来源表中的信息创建新的表结构创建新表
            m_dtDestination = new DataTable(strTableName);

            clsFieldInfo objTempFieldInfo = null;
            int intCount = colSelectFields.Length;
            DataColumn objColumn = null;
            for (int i = 0; i < intCount; i++)
            {
                //根据clsFieldInfo[] colSelectFields[i] 映射到m_dtSource.Columns[objTempFieldInfo.strFieldName]
                objTempFieldInfo = colSelectFields[i];
                // Looks up the source column by strFieldName, while the destination column is
                // named by strFieldAlias. A name missing from the source leaves objColumn null,
                // and the next line then throws NullReferenceException.
                objColumn = m_dtSource.Columns[objTempFieldInfo.strFieldName];

                // Plain fields copy the source column's Expression, so computed source columns are
                // recomputed in the destination. Aggregated fields get a plain column of the
                // source type, which InsertGroupByInto writes directly; a count on a text column
                // therefore stores the count converted to text.
                if (objTempFieldInfo.strAggregate == null)//原来添加列是如此简单
                    m_dtDestination.Columns.Add(objTempFieldInfo.strFieldAlias, objColumn.DataType, objColumn.Expression);
                else//原来添加列是非常费劲的
                    m_dtDestination.Columns.Add(objTempFieldInfo.strFieldAlias, objColumn.DataType);
            }

            if (objColumn != null)
            {
                objColumn.Dispose();
                objColumn = null;
            }

            // The destination is registered in the helper's DataSet only when one was supplied;
            // otherwise it reaches the caller only through the ref argument.
            if (objDataSet != null)
                objDataSet.Tables.Add(m_dtDestination);
        }

        /// <summary>
        /// 填充满足groupby的数据源
        /// 该方法负责对一个datatable对象进行行的过滤（GroupBy）和新的列的运算和加入
        /// 根据列创建新的table
        /// 根据新的表变量取对应datastet内容作为数据初始化创建新的datatable对象和columns
        /// 根据行进行循环读取新的datatable对象和columns类对象并做过滤
        /// 对象之间通过DataTable.Rows.Add方法或DataRowCollection.Add方法完成其关联方法
        /// 对象之间除了内存可能不能相互引用(其他情况还不知道),其他的对象都可以互相引用(可以使用下面方法类完成)
        /// DataColumn.DataTable
        /// DataRow.Table
        /// DataRowCollection.Table
        /// DataTable.ChildRelations DataTable 对象的子关系的集合。有两个不同的重载版本。
        /// DataTable.Columns [ ] DataColumnCollection,它包含 DataTable 对象的所有列。有两个不同的重载版本。
        /// DataTable.Constraints ConstraintCollection,它包含 DataTable 对象的所有约束的集合。
        /// DataTable.DataSet DataSet 对象，表示包含 DataTable 对象的 DataSet 对象。
        /// DataTable.ParentRelations DataRelationCollection 对象，该对象包含父关系。
        /// DataTable.PrimaryKey DataColumn 对象（表示 DataTable 对象的主键）的数组。
        /// DataTable.Rows [ ] DataRowCollection,它包含 DataTable 对象的所有行。有两个不同的重载版本。
        /// </summary>
        /// <param name="m_dtDestination">填入的数据需要过滤时同时再创建列进行特殊计算</param>
        /// <param name="m_dtSource">填入时不能再上层进行排序否则排序将无效＇//先填充最底层和高层
        /// 填充时一定要按照从底层到高层的顺序填充</param>
        /// <param name="colSelectFields">要应用GroupBy方法的字段</param>
        /// <param name="colGroupByFields">计算聚合函数，不能直接创建一个可以对行由groupby的对象，只能用这种函数来实现,要指定选择什么方法做</param>
        /// <param name="strRowFilter">选择行的过滤器用于m_dtSource.Select方法</param>
        public void InsertGroupByInto(ref System.Data.DataTable m_dtDestination, System.Data.DataTable m_dtSource, clsFieldInfo[] colSelectFields, string strRowFilter, clsFieldInfo[] colGroupByFields)
        {
            // At least one output field is required before any sorting or selecting is done.
            if (colSelectFields == null || colSelectFields.Length == 0)
                throw (new ArgumentException("需要指定至少一个返回的字段！"));

            string strSort = null;
            StringBuilder objBuilder = new StringBuilder(300);
            
            // Joins the group field names with commas, e.g. Dept and Year give "Dept,Year". Select
            // then returns rows with equal keys next to each other, and the loop below depends on
            // that, because it only compares each row with the one before it.
            int intCount = colGroupByFields.Length;
            //获取所有分组的字段名构建排序器
            for (int i = 0; i < intCount - 1; i++)
            {
                objBuilder.Append(colGroupByFields[i].strFieldName + ",");
            }
            objBuilder.Append(colGroupByFields[intCount-1].strFieldName);
            strSort = objBuilder.ToString().Trim();
            objBuilder = null;

            //根据过滤条件分组排序选择行
            DataRow[] drSelect = m_dtSource.Select(strRowFilter, strSort);

            // drTemp is the previous source row, drTempSource the current one, and
            // drTempDestination the group row being built, which is not yet in the table until its
            // group ends.
            DataRow drTemp = null;
            DataRow drTempSource = null;
            DataRow drTempDestination = null;

            // Counts the rows in the current group. It is reset to 0 when a group starts and
            // incremented before the aggregates run, so it is 1 while the first row of a group is
            // being processed.
            int intTempAggregateCount=0;
            clsFieldInfo objTempGroupByFieldInfo = null;
            clsFieldInfo objTempSelectFieldInfo = null;

            bool blnFlag;
            int intCount1 = drSelect.Length;
            for (int i = 0; i < intCount1; i++)
            {
                drTempSource = drSelect[i];
                // False means a new group row must be started; it stays false for the very first
                // source row because drTemp is still null.
                blnFlag = false;//第一次标志

                //如果满足筛选条件的temp行不为空而且和源藚bTableSource的GroupBy的部分相等就把数据填进去（行对象为新行）否则尚未创建新行对象
                if (drTemp != null)
                {
                    // Assumes the same group until one of the key columns differs.
                    blnFlag = true;//非第一次标志

                    //与上面的DataView的GroupBy一起实现Select方法的GroupBy功能
                    for (int j = 0; j < colGroupByFields.Length; j++)
                    {
                        objTempGroupByFieldInfo = colGroupByFields[j];
                        // Each key is read by name from both source rows through blnColumnEqual,
                        // so two DBNull keys count as the same group.
                        if (blnColumnEqual(drTemp[objTempGroupByFieldInfo.strFieldName], drTempSource[objTempGroupByFieldInfo.strFieldName]) == false)
                        {
                            blnFlag = false;
                            break;
                        }
                    }

                    // A key change means the previous group is complete, so its finished row is
                    // added before a new row is started for the current key.
                    if (blnFlag == false)//GroupBy操作结果数据放行
                        m_dtDestination.Rows.Add(drTempDestination);
                }

                if (blnFlag == false)//必须检查
                {
                    // NewRow fills columns with their defaults, DBNull unless a DefaultValue is
                    // set, and Add and Max treat DBNull as having no value yet.
                    drTempDestination = m_dtDestination.NewRow();
                    intTempAggregateCount = 0;
                }

                intTempAggregateCount++;
                intCount = colSelectFields.Length;
                string strMethod = null;

                for (int j = 0; j < intCount; j++)
                {
                    objTempSelectFieldInfo = colSelectFields[j];
                    // Aggregate names are matched case-insensitively and a null aggregate becomes
                    // the plain-copy case. A name that matches no case writes nothing, so that
                    // column keeps its default.
                    strMethod = (objTempSelectFieldInfo.strAggregate ?? "").ToLower();

                    switch (strMethod)
                    {
                        case "":
                            // The plain and "last" cases overwrite on every row, so the group row
                            // ends up with the value of the group's last row in sort order.
                            drTempDestination[objTempSelectFieldInfo.strFieldAlias] = drTempSource[objTempSelectFieldInfo.strFieldName];//普通的
                            break;
                        case "last":
                            drTempDestination[objTempSelectFieldInfo.strFieldAlias] = drTempSource[objTempSelectFieldInfo.strFieldName];
                            break;
                        case "first":
                            // Written only for the group's first row, so later rows leave it
                            // untouched.
                            if (intTempAggregateCount == 1)
                                drTempDestination[objTempSelectFieldInfo.strFieldAlias] = drTempSource[objTempSelectFieldInfo.strFieldName];
                            break;
                        case "count":
                            // Writes the running count; for a group of 3 rows it stores 1, then 2,
                            // then 3, ending at the group size.
                            drTempDestination[objTempSelectFieldInfo.strFieldAlias] = intTempAggregateCount;
                            break;
                        case "sum":
                            // The column starts as DBNull, so Add returns the first value as it
                            // is; later rows accumulate as decimal under the rounding settings.
                            drTempDestination[objTempSelectFieldInfo.strFieldAlias] = Add(drTempDestination[objTempSelectFieldInfo.strFieldAlias],drTempSource[objTempSelectFieldInfo.strFieldName]);
                            break;
                        case "max":
                            // Max ignores DBNull on either side, so the first row's value seeds
                            // the column without special handling.
                            drTempDestination[objTempSelectFieldInfo.strFieldAlias] = Max(drTempDestination[objTempSelectFieldInfo.strFieldAlias], drTempSource[objTempSelectFieldInfo.strFieldName]);
                            break;
                        case "min":
                            // The first row seeds the value directly because Min returns DBNull
                            // when either side is DBNull. A DBNull in any later row of the group
                            // therefore turns the result into DBNull.
                            if (intTempAggregateCount == 1)
                                drTempDestination[objTempSelectFieldInfo.strFieldAlias] = drTempSource[objTempSelectFieldInfo.strFieldName];
                            else
                                drTempDestination[objTempSelectFieldInfo.strFieldAlias] = Min(drTempDestination[objTempSelectFieldInfo.strFieldAlias], drTempSource[objTempSelectFieldInfo.strFieldName]);
                            break;
                    }
                }

                //引用延续
                drTemp = drTempSource;

                // The last selected row closes the final group, which no key change would
                // otherwise flush. When Select returns no rows the loop never runs and nothing is
                // added.
                if (i == intCount1- 1)//等于时表示刚好本次循环结束
                    m_dtDestination.Rows.Add(drTempDestination);//同时应该加载最后一行
            }

            drTemp = null;
            drTempSource = null;
            drTempDestination = null;
            objTempSelectFieldInfo = null;
            drSelect = null;

            if (drTempDestination != null)
                m_dtDestination.Rows.Add(drTempDestination);
        }//传入参数经常性改变
        /// <summary>
        /// 判断两个对象是否相等
        /// </summary>
        /// <param name="objA"></param>
        /// <param name="objB"></param>
        /// <returns></returns>
        private bool blnColumnEqual(object objA, object objB)
        {
            // Two DBNulls are equal, and DBNull against a value is unequal. Otherwise
            // object.Equals is used, which for boxed values also requires the same type, so a
            // boxed int 1 and a boxed long 1 are unequal.
            if (objA is DBNull && objB is DBNull)
                return true;
            else if (objA is DBNull || objB is DBNull)
                return false;
            else
                return objA.Equals(objB);
        }

       /// <summary>
       /// 求两个对象的最小值
       /// </summary>
       /// <param name="objA"></param>
       /// <param name="objB"></param>
       /// <returns></returns>
        private object Min(object objA, object objB)
        {
            // DBNull on either side gives DBNull. Otherwise objA is chosen only when
            // IComparable.CompareTo returns exactly -1; on a tie objB is returned, which holds the
            // same value.
            if (objA is DBNull || objB is DBNull)
                return DBNull.Value;
            else if (((IComparable)objA).CompareTo(objB)==-1)
                return objA;//交换值
            else
                return objB;
        }

        /// <summary>
        /// 求两个对象的最大值
        /// </summary>
        /// <param name="objA"></param>
        /// <param name="objB"></param>
        /// <returns></returns>
        private object Max(object objA, object objB)
        {
            // A DBNull operand is ignored in favour of the other one. Otherwise objA wins only
            // when CompareTo returns exactly 1, and ties return objB.
            if (objA is DBNull)
                return objB;
            else if (objB is DBNull)
                return objA;
            else if (((IComparable)objA).CompareTo(objB)==1)
                return objA;//交换值
            else
                return objB;
        }

        /// <summary>
        /// 求两个对象的和
        /// </summary>
        /// <param name="objA"></param>
        /// <param name="objB"></param>
        /// <returns></returns>
        private object Add(object objA, object objB)
        {
            // When one side is DBNull the other is returned without conversion or rounding, so the
            // first value of a group keeps its original type and digits even when rounding is
            // configured.
            if (objA is DBNull)
                return objB;
            else if (objB is DBNull)
                return objA;

            decimal decTemp;
            // Rounding each operand can give a different sum from rounding the total. With two
            // digits and ordinary rounding, 1.004 and 1.004 give 1.00 + 1.00 = 2.00 when rounded
            // first, but 2.008 rounded to 2.01 otherwise.
            if (intDecimalDigit > -1)
            {
                if (blnRoundBeforeCalculate == true)
                {
                    decimal decA = clsCommon.Round(clsConvertObjectToNumber.m_dclConvertToDecimal(objA), intDecimalDigit);
                    decimal decB = clsCommon.Round(clsConvertObjectToNumber.m_dclConvertToDecimal(objB), intDecimalDigit);
                    return decA + decB;
                }
                else
                {
                    decTemp = clsConvertObjectToNumber.m_dclConvertToDecimal(objA) + clsConvertObjectToNumber.m_dclConvertToDecimal(objB);
                    return clsCommon.Round(decTemp, intDecimalDigit);
                }
            }
            else
            {
                // A negative digit count skips rounding, so the decimal sum keeps every digit of
                // both operands.
                return clsConvertObjectToNumber.m_dclConvertToDecimal(objA) + clsConvertObjectToNumber.m_dclConvertToDecimal(objB);
            }
        }

        /// <summary>
        /// 根据页面显示返回的Selectfields.strField返回对应的clsFieldInfo对象
        /// </summary>
        /// <param name="colFieldList"></param>
        /// <param name="strFieldName"></param>
        /// <returns></returns>
        private clsFieldInfo objLocateFieldInfoByName(clsFieldInfo[] colFieldList, string strFieldName)
        {
            // Scans in order and returns the first descriptor whose strFieldName matches exactly,
            // with case counting, or null when none matches.
            clsFieldInfo objTempFieldInfo = null;
            for (int i = 0; i < colFieldList.Length; i++)
            {
                objTempFieldInfo = colFieldList[i];
                if (objTempFieldInfo.strFieldName == strFieldName)
                    return objTempFieldInfo;
            }
            return null;
        }

        /// <summary>
        /// 判断两行是否相等，这里是指判断select distinct里面的列，如果列与列之间都是相同的、那么就认为这两个行是相同的，进而可以过滤掉
        /// </summary>
        /// <param name="drRowA"></param>
        /// <param name="drRowB"></param>
        /// <param name="colColumns"></param>
        /// <returns></returns>
        private bool blnRowEqual(System.Data.DataRow drRowA, System.Data.DataRow drRowB, System.Data.DataColumnCollection colColumns)
        {
            // Only the columns in colColumns are compared, each looked up by name in both rows.
            // This lets SelectDistinct compare source rows against its result table's columns. An
            // empty collection makes any two rows equal.
            bool blnEqual = true;
            for (int i = 0; i < colColumns.Count; i++)
            {
                blnEqual = blnColumnEqual(drRowA[colColumns[i].ColumnName], drRowB[colColumns[i].ColumnName]);//发现错误及时跳出循环
                if (!blnEqual)
                {
                    return blnEqual;
                }
            }
            return blnEqual;
        }
        #endregion

        #region SelectDistinct
        /// <summary>
        /// SelectDistinct( string,DataTable,string,colFieldNames_str[]
        /// </summary>
        /// <param name="strTableName">创建一个新的表用来返回结果</param>
        /// <param name="dtSourceTable">被选择的表</param>
        /// <param name="colFieldNames_str">与Select方法提供的字段数组clsFieldInfo不一样的是strField变量和这里的colFieldNames_str是一样的构建过滤机制进而完成类似的SelectDistincet一样的效果</param>
        /// <returns>返回新的一个数据集DataTable</returns>
        public DataTable SelectDistinct(String strTableName, DataTable dtSourceTable, String strFilterExpression, String[] colFieldNames_str)
        {
            // The result holds only the requested columns, each typed like the source column of
            // the same name.
            DataTable dtTemp = new DataTable(strTableName);
            int Ls_i;
            int Ls_iMax = colFieldNames_str.Length;

            //添加数据对象
            object[] objValue = new object[Ls_iMax];
            // Collects the field names as a comma list for sorting, e.g. "A,B," trimmed to "A,B".
            // With an empty field array, the Remove call below gets an index of -1 and throws
            // ArgumentOutOfRangeException.
            String strFullField = "";

            string strTempFName = null;
            for (Ls_i = 0; Ls_i < Ls_iMax; Ls_i++)
            {
                strTempFName = colFieldNames_str[Ls_i];
                dtTemp.Columns.Add(strTempFName, dtSourceTable.Columns[strTempFName].DataType);
                strFullField = strFullField + strTempFName + ",";
            }
            strFullField = strFullField.Remove(strFullField.Length - 1, 1);

            DataRow drPrevious = null;
            DataRow drTempSource = null;

            //select返回数组
            strFilterExpression = (strFilterExpression ?? "").Trim();
            // Sorting on every selected field places identical combinations next to each other, so
            // comparing each row only with the last kept row is enough to drop duplicates.
            DataRow[] drSelect = dtSourceTable.Select(strFilterExpression, strFullField);

            int Ls_l = 0, Ls_k;
            int Ls_lMax = drSelect.Length;
            for (Ls_l = 0; Ls_l < Ls_lMax; Ls_l++)
            {
                drTempSource = drSelect[Ls_l];
                //如果列与列之间存在不一样的地方则记录
                if (drPrevious == null || !blnRowEqual(drPrevious, drTempSource, dtTemp.Columns))
                {
                    // The reference moves only when a row is kept, and a kept row always differs
                    // from the one kept before it.
                    drPrevious = drTempSource;
                    for (Ls_k = 0; Ls_k < Ls_iMax; Ls_k++)
                    {
                        strTempFName = colFieldNames_str[Ls_k];
                        objValue[Ls_k] = drTempSource[strTempFName];//从数据源映射一行数据查询批量数据根据列
                    }
                    // Rows.Add builds a new row from the array's values, which is why the same
                    // objValue array can be refilled for the next kept row.
                    dtTemp.Rows.Add(objValue);//将当前行添加到表中
                }
            }

            // The result is stored in the helper's DataSet only when no table of that name exists
            // there; either way it is returned.
            if (this.objDataSet != null && !this.objDataSet.Tables.Contains(strTableName))
            {
                this.objDataSet.Tables.Add(dtTemp);
            }

            objValue = null;
            strFullField = null;
            strTempFName = null;
            drPrevious = null;
            drTempSource = null;
            drSelect = null;

            return dtTemp;
        }

        #endregion

        /// <summary>
        /// OrderBy
        /// </summary>
        /// <param name="strTableName"></param>
        /// <param name="dtSourceTable"></param>
        /// <param name="strFilterExpression"></param>
        /// <param name="colOrderByFields"></param>
        /// <returns></returns>
        public DataTable OrderBy(String strTableName, DataTable dtSourceTable, String strFilterExpression, clsFieldInfo[] colOrderByFields)
        {
            //排序不能用DataRow[]数据类型作为结果要用一个新的DataTable对象
            //复制表结构后再导入排序后的行
            
            int intCount = colOrderByFields.Length;
            // Builds "Name ASC" or "Name DESC" per field from intOrderBy 0 or 1, e.g. Name(0) and
            // Age(1) give "Name ASC,Age DESC". Any other value reuses the previous field's
            // direction, or yields no direction for the first field, which Select treats as
            // ascending.
            string strTempFName=null;
            string strSort = null;
            string strAscDesc=null;
            clsFieldInfo objTempFieldInfo = null;
            for (int i= 0; i<intCount-1;i++)
            {
                objTempFieldInfo = colOrderByFields[i];
                strTempFName = objTempFieldInfo.strFieldName;

                if (objTempFieldInfo.intOrderBy == 0)
                    strAscDesc = "ASC";
                else if (objTempFieldInfo.intOrderBy == 1)
                    strAscDesc = "DESC";
                strSort = strSort + strTempFName +" "+ strAscDesc + ",";   
            }
            objTempFieldInfo = colOrderByFields[intCount-1];
            strTempFName = objTempFieldInfo.strFieldName;
            if (objTempFieldInfo.intOrderBy == 0)
                strAscDesc = "ASC";
            else if (objTempFieldInfo.intOrderBy == 1)
                strAscDesc = "DESC";
            strSort = strSort + strTempFName + " " + strAscDesc;
            
            //排序条件和过滤条件
            strFilterExpression = strFilterExpression ??"";
            // An empty filter makes Select return every row, sorted by strSort.
            DataRow[] drSelect = dtSourceTable.Select(strFilterExpression, strSort);
            strSort = null;strTempFName=null;strSort=null;strAscDesc=null;
            objTempFieldInfo = null;

            //复制表结构使用clone方法并且清除数据行然后增加行
            DataTable dtTemp = dtSourceTable.Clone();
            dtTemp.TableName = strTableName;
            dtTemp.Rows.Clear();
            int intCount1 = drSelect.Length;
            for (int i = 0; i < intCount1; i++)
            {
                // ImportRow copies each row's values and row state into the clone, and importing
                // in selected order keeps the sort.
                dtTemp.ImportRow(drSelect[i]);//导入行
            }

            drSelect = null;
            return dtTemp;
        }

        #region 行列转换以及分组统计
        /// <summary> 根据列进行分组的统计列方法
        /// 对DataTable里面的某一列的多行数据实施行转列操作
        /// CTCAE级别评估概览
        ///  System.Data.DataRow drTemp = null;
        ///   string[] strColArr=null ;
        ///    System.Collections.Generic.List<string>  lstColAdd = new System.Collections.Generic.List<string>();
        ///    System.Data.DataTable dtTemp=null;
        ///    strColArr = new string[] { "病人ID", "姓名", "性别", "年龄" };
        ///    dtTemp = m_dtRowConversionColumn(p_dtDataSource, "CTCAE等级", "病人ID", out lstColAdd);
        ///    //增加列的对应关系(所有添加的列名按照字母顺序排序后添加的)
        ///    foreach (System.Data.DataRow dr in p_dtDataSource.Rows)
        ///    {
        ///        drTemp = dtTemp.NewRow();
        ///        foreach (string strName in strColArr)
        ///        {
        ///            drTemp[strName] = dr[strName];
        ///        }

        ///        drTemp[dr["CTCAE等级"].ToString()] = Convert.ToDecimal(drTemp[dr["CTCAE等级"].ToString()]) + Convert.ToDecimal(dr["病人ID"]);
        ///        drTemp["合计"] = Convert.ToDecimal(drTemp["合计"]) + Convert.ToDecimal(dr["病人ID"]);

        ///        dtTemp.Rows.Add(drTemp);
        ///    }
        /// </summary>
        /// <param name="p_dtDataSource"></param>
        /// <param name="p_strColName"></param>
        /// <param name="p_strColAmount"></param>
        /// <param name="p_lstAddColName"></param>
        /// <returns></returns>
        [Obsolete("此方法已经过时，建议用另外一个可以排序的方法!")]
        public System.Data.DataTable m_dtRowConversionColumn(System.Data.DataTable p_dtDataSource,
        string p_strColName,
        string p_strColAmount,
        out System.Collections.Generic.List<string> p_lstAddColName)
        {
            // The distinct values of p_strColName become new decimal columns, and every remaining
            // column except the amount column becomes a key column of the result.
            System.Data.DataTable p_dtpTemp = p_dtDataSource.DefaultView.ToTable(true, p_strColName);
            System.Data.DataTable p_dtpTemp2 = new System.Data.DataTable();
            System.Data.DataColumn dc = null;
            p_lstAddColName = new System.Collections.Generic.List<string>();
            //p_dtpTemp2取数据源除了合并键和被统计列外的所有键作为新的datacolumn
            string[] strArrcolumnsName = new string[p_dtDataSource.Columns.Count - 2];
            // The key array has two fewer slots than the source has columns, so both p_strColName
            // and p_strColAmount must exist and differ. Names are compared case-insensitively; if
            // either is missing, filling the array throws IndexOutOfRangeException.
            int intTemp = 0;
            foreach (System.Data.DataColumn dcName in p_dtDataSource.Columns)
            {
                if (dcName.ColumnName.ToLower() != p_strColName.ToLower() &&
                    dcName.ColumnName.ToLower() != p_strColAmount.ToLower())
                {
                    strArrcolumnsName[intTemp] = dcName.ColumnName;
                    intTemp++;
                    dc = new System.Data.DataColumn();
                    dc.ColumnName = dcName.ColumnName;
                    dc.DataType = dcName.DataType;
                    dc.Caption = "";
                    p_dtpTemp2.Columns.Add(dc);
                }
            }


            //循环所有合并列来确定新增的列 比如CTCAE1 ctcae2 ctcae3 ...将所有的行转成列
            //构造新的datatable的时候将所有的该列记录全部转成列加入
            System.Text.StringBuilder s = new System.Text.StringBuilder();
            //原来不确定的列序进行了排序这样更加符合用户的视觉体验
            p_dtpTemp.DefaultView.Sort = p_strColName + " asc";
            // Sorting the distinct values ascending fixes the order of the new columns, and
            // p_lstAddColName receives the names in that same order.
            p_dtpTemp = p_dtpTemp.DefaultView.ToTable();
            foreach (System.Data.DataRow drTempRow in p_dtpTemp.Rows)
            {
                dc = new System.Data.DataColumn();
                dc.DataType = typeof(decimal);
                // Each distinct value becomes a column name and caption; DefaultValue 0 makes
                // cells with no matching source rows read 0.
                dc.ColumnName = drTempRow[p_strColName].ToString();
                dc.Caption = drTempRow[p_strColName].ToString();
                dc.DefaultValue = 0;
                p_dtpTemp2.Columns.Add(dc);

                // Builds "+[A]+[B]"; Substring(1) below drops the leading plus to give the
                // expression "[A]+[B]", so the total column is computed by the DataTable. With no
                // distinct values the builder is empty and Substring(1) throws
                // ArgumentOutOfRangeException.
                s.Append("+[").Append(drTempRow[p_strColName].ToString()).Append("]");
                p_lstAddColName.Add(drTempRow[p_strColName].ToString());
            }

            //增加合计
            dc = new System.Data.DataColumn();
            dc.DataType = typeof(decimal);
            dc.ColumnName = "合计";
            dc.Caption = "合计";
            dc.DefaultValue = 0;
            dc.Expression = s.ToString().Substring(1);
            p_dtpTemp2.Columns.Add(dc);
            //取所有行
            System.Data.DataTable dtpSumAssist = p_dtDataSource.DefaultView.ToTable(true, strArrcolumnsName);
            //strFilterStr 对dtpSumAssist对象过滤的字符串dtpSumAssist对象可看做是DataSoure数据源
            string strTempColWhere = string.Empty;
            decimal decTemp = 0;
            // One result row is produced per distinct combination of key columns, taken from
            // dtpSumAssist.
            foreach (System.Data.DataRow drTemp in dtpSumAssist.Rows)
            {
                System.Text.StringBuilder strFilterStr = new System.Text.StringBuilder();
                System.Data.DataRow dr = p_dtpTemp2.NewRow();
                //将选择后的datatable的数据项初始化新table的数据值  相当于以前的listitem.add(string,string)那样
                foreach (string str in strArrcolumnsName)
                {
                    // Values are compared as trimmed strings with single quotes doubled, e.g.
                    // O'Neil becomes 'O''Neil'. Empty or null values add no condition and leave
                    // that cell at its default; if every value is empty, the filter is empty and
                    // Select matches all rows.
                    strTempColWhere = drTemp[str].ToString().Trim();

                    if (string.IsNullOrEmpty(strTempColWhere))
                    {
                        continue;
                    }

                    dr[str] = strTempColWhere;

                    if (strFilterStr.Length > 0)
                    {
                        strFilterStr.Append(" and ");
                    }

                    strFilterStr.Append(str).Append(" = '").Append(strTempColWhere.Replace("'", "''")).Append("'");
                }

                System.Data.DataRow[] drArr = p_dtDataSource.Select(strFilterStr.ToString());

                if (drArr.Length != 0)
                {
                    foreach (System.Data.DataRow drValue in drArr)
                    {
                        // The key is the lower-cased, trimmed value of the column whose values
                        // became columns. The row indexer still finds the added column because
                        // DataColumnCollection falls back to a case-insensitive name match when
                        // only one column matches.
                        string strKey = drValue[p_strColName].ToString().ToLower().Trim();
                        decTemp = 0; decimal.TryParse(dr[strKey].ToString(), out decTemp);

                        // Each amount is rounded to 2 decimals before it is added, e.g. 1.5
                        // already in the cell plus 2.346 gives 1.5 + 2.35 = 3.85. A cell that
                        // fails to parse starts from 0.
                        dr[strKey] = decTemp + Math.Round(clsCommon.ConvertObjToDecimal(drValue[p_strColAmount]), 2);
                    }
                }

                // The row is added even when Select found nothing, so every key combination
                // appears, with zeros in the added columns.
                p_dtpTemp2.Rows.Add(dr);
            }

            return p_dtpTemp2;
        }
        /// <summary>
        /// 对DataTable里面的某一列的多行数据实施行转列操作
        /// CTCAE级别评估概览
        ///  System.Data.DataRow drTemp = null;
        ///   string[] strColArr=null ;
        ///    System.Collections.Generic.List<string>  lstColAdd = new System.Collections.Generic.List<string>();
        ///    System.Data.DataTable dtTemp=null;
        ///    strColArr = new string[] { "病人ID", "姓名", "性别", "年龄" };
        ///    dtTemp = m_dtRowConversionColumn(p_dtDataSource, "CTCAE等级", "病人ID", out lstColAdd);
        ///    //增加列的对应关系(所有添加的列名按照字母顺序排序后添加的)
        ///    foreach (System.Data.DataRow dr in p_dtDataSource.Rows)
        ///    {
        ///        drTemp = dtTemp.NewRow();
        ///        foreach (string strName in strColArr)
        ///        {
        ///            drTemp[strName] = dr[strName];
        ///        }

        ///        drTemp[dr["CTCAE等级"].ToString()] = Convert.ToDecimal(drTemp[dr["CTCAE等级"].ToString()]) + Convert.ToDecimal(dr["病人ID"]);
        ///        drTemp["合计"] = Convert.ToDecimal(drTemp["合计"]) + Convert.ToDecimal(dr["病人ID"]);

        ///        dtTemp.Rows.Add(drTemp);
        ///    }
        /// </summary>
        /// <param name="p_dtDataSource">数据源</param>
        /// <param name="p_strColName">列名</param>
        /// <param name="p_strColAmount">统计列</param>
        /// <param name="p_lstAddColName">添加的行名</param>
        /// <param name="p_strColOrderBy">实现列的排序</param>
        /// <returns></returns>
        public System.Data.DataTable m_dtRowConversionColumn(System.Data.DataTable p_dtDataSource,
        string p_strColName,
        string p_strColAmount,
        out System.Collections.Generic.List<string> p_lstAddColName,
            string p_strColOrderBy)
        {
            #region 为了实现列的排序

            System.Data.DataTable p_dtpTemp = null;

            // Without an order column, the new columns follow the sorted values themselves. With
            // one, distinct value pairs are sorted by p_strColOrderBy and that column is then
            // dropped. A value paired with two order values appears twice, and adding its column a
            // second time throws DuplicateNameException.
            if (string.IsNullOrEmpty(p_strColOrderBy))
            {
                p_dtpTemp = p_dtDataSource.DefaultView.ToTable(true, p_strColName);
                p_dtpTemp.DefaultView.Sort = p_strColName + " asc";//原来不确定的列序进行了排序这样更加符合用户的视觉体验
                p_dtpTemp = p_dtpTemp.DefaultView.ToTable();
            }
            else
            {
                p_dtpTemp = p_dtDataSource.DefaultView.ToTable(true, new string[] { p_strColName, p_strColOrderBy });
                p_dtpTemp.DefaultView.Sort = p_strColOrderBy + " asc";//按照排序列对列序进行排序
                p_dtpTemp = p_dtpTemp.DefaultView.ToTable();
                //排序后移除排序列
                if (p_dtpTemp.Columns.Contains(p_strColOrderBy))
                {
                    p_dtpTemp.Columns.Remove(p_strColOrderBy);
                }
            }

            // The result table starts empty and gets key columns, then one column per value, then
            // the total column.
            System.Data.DataTable p_dtpTemp2 = new System.Data.DataTable();
            System.Data.DataColumn dc = null;
            p_lstAddColName = new System.Collections.Generic.List<string>();
            //p_dtpTemp2取数据源除了合并键和被统计列外的所有键作为新的datacolumn
            string[] strArrcolumnsName = new string[p_dtDataSource.Columns.Count - 2];
            int intTemp = 0;
            // Same key-column selection as the obsolete overload: every source column except the
            // value column and the amount column, compared case-insensitively.
            foreach (System.Data.DataColumn dcName in p_dtDataSource.Columns)
            {
                if (dcName.ColumnName.ToLower() != p_strColName.ToLower() &&
                    dcName.ColumnName.ToLower() != p_strColAmount.ToLower())
                {
                    strArrcolumnsName[intTemp] = dcName.ColumnName;
                    intTemp++;
                    dc = new System.Data.DataColumn();
                    dc.ColumnName = dcName.ColumnName;
                    dc.DataType = dcName.DataType;
                    dc.Caption = "";
                    p_dtpTemp2.Columns.Add(dc);
                }
            }


            //循环所有合并列来确定新增的列 比如CTCAE1 ctcae2 ctcae3 ...将所有的行转成列
            //构造新的datatable的时候将所有的该列记录全部转成列加入
            System.Text.StringBuilder s = new System.Text.StringBuilder();

            #endregion

            foreach (System.Data.DataRow drTempRow in p_dtpTemp.Rows)
            {
                // A value equal to the text 空行 gets no column and no entry in p_lstAddColName; the
                // amount loop below skips such rows as well.
                if (drTempRow[p_strColName].ToString() != "空行")
                {//因为空行是我们自己实现的逻辑所以这里需要判断空行最近的体现出来的特性差异
                    dc = new System.Data.DataColumn();
                    dc.DataType = typeof(decimal);
                    dc.ColumnName = drTempRow[p_strColName].ToString();
                    dc.Caption = drTempRow[p_strColName].ToString();
                    dc.DefaultValue = 0;
                    p_dtpTemp2.Columns.Add(dc);

                    s.Append("+[").Append(drTempRow[p_strColName].ToString()).Append("]");
                    p_lstAddColName.Add(drTempRow[p_strColName].ToString());
                }
            }

            //增加合计
            dc = new System.Data.DataColumn();
            dc.DataType = typeof(decimal);
            dc.ColumnName = "合计";
            dc.Caption = "合计";
            dc.DefaultValue = 0;

            // With no added columns the total keeps no expression and simply holds its
            // DefaultValue of 0, where the obsolete overload would throw.
            if (s.Length > 0)
            {
                dc.Expression = s.ToString().Substring(1);
            }

            p_dtpTemp2.Columns.Add(dc);
            //取所有行
            System.Data.DataTable dtpSumAssist = p_dtDataSource.DefaultView.ToTable(true, strArrcolumnsName);
            //strFilterStr 对dtpSumAssist对象过滤的字符串dtpSumAssist对象可看做是DataSoure数据源
            string strTempColWhere = string.Empty;
            decimal decTemp = 0;
            foreach (System.Data.DataRow drTemp in dtpSumAssist.Rows)
            {
                System.Text.StringBuilder strFilterStr = new System.Text.StringBuilder();
                System.Data.DataRow dr = p_dtpTemp2.NewRow();
                //将选择后的datatable的数据项初始化新table的数据值  相当于以前的listitem.add(string,string)那样
                foreach (string str in strArrcolumnsName)
                {
                    // A key column named 空行 adds no filter condition and is left at its default in
                    // the result row.
                    if (str != "空行")
                    {//因为空行是我们自己实现的逻辑所以这里需要判断空行最近的体现出来的特性差异
                        strTempColWhere = drTemp[str].ToString().Trim();

                        if (string.IsNullOrEmpty(strTempColWhere))
                        {
                            continue;
                        }

                        dr[str] = strTempColWhere;

                        if (strFilterStr.Length > 0)
                        {
                            strFilterStr.Append(" and ");
                        }

                        strFilterStr.Append(str).Append(" = '").Append(strTempColWhere.Replace("'", "''")).Append("'");
                    }
                }

                // Matches source rows on the non-empty key values of this combination, each with
                // quotes doubled as in the obsolete overload.
                System.Data.DataRow[] drArr = p_dtDataSource.Select(strFilterStr.ToString());

                if (drArr.Length != 0)
                {
                    foreach (System.Data.DataRow drValue in drArr)
                    {
                        // Rows whose value is 空行 contribute no amount, since no column was created
                        // for that value.
                        if (drValue[p_strColName].ToString() != "空行")
                        {//因为空行是我们自己实现的逻辑所以这里需要判断空行最近的体现出来的特性差异
                            string strKey = drValue[p_strColName].ToString().ToLower().Trim();
                            decTemp = 0; decimal.TryParse(dr[strKey].ToString(), out decTemp);

                            dr[strKey] = decTemp + Math.Round(clsCommon.ConvertObjToDecimal(drValue[p_strColAmount]), 2);
                        }
                    }
                }

                // Every key combination yields a row, even when no amounts were found for it.
                p_dtpTemp2.Rows.Add(dr);
            }

            return p_dtpTemp2;
        }
        /// <summary>
        /// 分组统计，大类的小计或者使用分组合计。备注：数据源的数值列需要从存储过程中获取
        /// </summary>
        /// <param name="p_dtpSource">数据源DataTable</param>
        /// <param name="p_strGroupName">分组的字段</param>
        /// <param name="p_strParamArr">统计列名集合</param>
        /// <param name="strGroupTotalName">评估的关键字</param>
        /// <param name="p_strOrderBy">排序条件</param>
        /// <returns>组合或者需要统计的DataTable</returns>
        public System.Data.DataTable m_dtbTableGroupStatistics(System.Data.DataTable p_dtpSource,
            string p_strGroupName, System.Collections.Generic.List<string> p_strParamArr,
            string strGroupTotalName, string p_strOrderBy)
        {
            //在查询结果集中增加分组列
            p_dtpSource.Columns.Add("GroupName", typeof(string)).SetOrdinal(0);
            // A GroupName text column is inserted at position 0 of the caller's table itself
            // before cloning, so the result shares that layout. Calling this twice on the same
            // table makes Columns.Add throw DuplicateNameException.
            System.Data.DataTable dtbResult = p_dtpSource.Clone();
            // Distinct group values are sorted ascending, so the groups appear in that order in
            // the result.
            System.Data.DataTable dtbGroupName = p_dtpSource.DefaultView.ToTable(true, p_strGroupName);
            dtbGroupName.DefaultView.Sort = p_strGroupName + " asc";
            dtbGroupName = dtbGroupName.DefaultView.ToTable();
            System.Data.DataRow drTemp = null;
            // The grand-total row labelled 总合计 accumulates every group's sums and is added after
            // all groups.
            System.Data.DataRow drAll = dtbResult.NewRow();


            drAll["GroupName"] = "总合计";

            decimal decTemp = 0;
            decimal decAll = 0;
            //循环查询结果集 p_dtpSource
            int intCount = dtbGroupName.Rows.Count;
            string strGourpTemp = string.Empty;
            string strFliter = string.Empty;
            for (int i = 0; i < intCount; i++)
            {
                //查询出不重复的类型值
                strGourpTemp = dtbGroupName.Rows[i][0].ToString();
                //过滤条件
                strFliter = p_strGroupName + " ='" + strGourpTemp.Replace("'", "''") + "'";
                //创建临时对象排序后添加到总的结果集
                System.Data.DataTable tempTable = p_dtpSource.Copy();
                tempTable.DefaultView.RowFilter = strFliter;

                if (!string.IsNullOrEmpty(p_strOrderBy))
                {
                    tempTable.DefaultView.Sort = p_strOrderBy + " asc";
                }
                
                tempTable = tempTable.DefaultView.ToTable();

                // Groups whose filter matches nothing add no rows and no subtotal.
                if (tempTable == null || tempTable.Rows.Count == 0) { continue; }

                //为这样结果集的第一条数据记录添加类型项
                tempTable.Rows[0]["GroupName"] = strGourpTemp;
                try
                {
                    //根据相应的条件过滤出统计列 

                    drTemp = tempTable.NewRow();
                    // The subtotal row is labelled with strGroupTotalName and follows the group's
                    // detail rows once added.
                    drTemp["GroupName"] = strGroupTotalName;
                    foreach (string strName in p_strParamArr)
                    {
                        // Sums the column over source rows in this group; the brackets allow
                        // column names with spaces. A DBNull result fails TryParse and becomes 0.
                        object tempDataSetTable = p_dtpSource.Compute("Sum([" + strName + "])", p_strGroupName + "='" + strGourpTemp.Replace("'", "''") + "'");
                        decTemp = 0; decimal.TryParse(tempDataSetTable.ToString(), out decTemp);
                        drTemp[strName] = decTemp;
                        //再计算总的统计值（针对所有列）
                        decAll = 0; decimal.TryParse(drAll[strName].ToString(), out decAll);
                        drAll[strName] = decTemp + decAll;
                    }

                    tempTable.Rows.Add(drTemp);
                }
                catch (Exception err)
                {
                    // Errors while building the subtotal are logged and swallowed; the group's
                    // detail rows are still merged, without a subtotal if the row was never added.
                    clsLogText objLogger = new clsLogText();
                    objLogger.LogError("m_dtbTableGroupStatistics" + err.Message);
                    objLogger=null;
                }

                if (tempTable != null && tempTable.Rows.Count > 0)
                {
                    //使用Merge方法来合并表
                    dtbResult.Merge(tempTable);
                }
            }

            //添加总合计行
            dtbResult.Rows.Add(drAll);

            return dtbResult;
        }

        /// <summary>
        /// 合并行列
        /// </summary>
        /// <param name="p_dtpSource">源表</param>
        /// <param name="p_strGroupName">分组的字段</param>
        /// <param name="p_lstColName">统计列名集合</param>
        /// <param name="p_blnIsTotal">是否添加合计行</param>
        /// <returns>结果集</returns>
        public System.Data.DataTable m_dtbMergerGroup(System.Data.DataTable p_dtpSource,
            string p_strGroupName, System.Collections.Generic.List<string> p_lstColName, bool p_blnIsTotal)
        {
            // The result has the source's schema; distinct group values come in the order of the
            // source's DefaultView.
            System.Data.DataTable dtbResult = p_dtpSource.Clone();
            System.Data.DataTable dtbGroupName = p_dtpSource.DefaultView.ToTable(true, new string[] { p_strGroupName });
            System.Data.DataRow drTemp = null;
            int count = dtbGroupName.Rows.Count;
            int mcount = dtbResult.Columns.Count;
            string type = string.Empty;
            decimal decTemp = 0;
            object objTemp = null;
            string strfilter = string.Empty;
            System.Data.DataRow[] drSelect = null;
            System.Data.DataRow dr = null;
            string strColName = string.Empty;
            System.Data.DataRow drAll = dtbResult.NewRow();
            // The total row is labelled 合计 in the group column, collects the running sums, and is
            // added only when p_blnIsTotal is true.
            drAll[p_strGroupName] = "合计"; //去类型最后一行台账合计
            decimal decTempAll = 0;
            for (int j = 0; j < count; j++)
            {
                type = dtbGroupName.Rows[j][0].ToString();
                // A DBNull group value uses IS NULL so null rows form their own group; other
                // values are quoted with single quotes doubled.
                strfilter = dtbGroupName.Rows[j][0] is DBNull ? p_strGroupName + " IS NULL" : p_strGroupName + " = '" + type.Replace("'", "''") + "'";
                drSelect = p_dtpSource.Select(strfilter);
                // The first matching row supplies the values of every column that is not summed.
                dr = drSelect[0];
                drTemp = dtbResult.NewRow();

                for (int i = 0; i < mcount; i++)
                {
                    strColName = dtbResult.Columns[i].ColumnName;

                    // Listed columns get the group sum and other columns copy from the first row.
                    // E.g. rows (A, x, 2) and (A, y, 3), summing the third column, give (A, x, 5).
                    if (p_lstColName.Contains(strColName))
                    {
                        objTemp = p_dtpSource.Compute("Sum([" + strColName + "])", strfilter);
                        decTemp = 0; decimal.TryParse(objTemp.ToString(), out decTemp);
                        drTemp[strColName] = decTemp;
                        // Adds the group sum to the running total; an empty total cell fails to
                        // parse and starts at 0.
                        decTempAll = 0; decimal.TryParse(drAll[strColName].ToString(), out decTempAll);
                        drAll[strColName] = decTemp + decTempAll;
                    }
                    else
                    {
                        drTemp[strColName] = dr[strColName];
                    }
                }

                // One merged row is added per distinct group value.
                dtbResult.Rows.Add(drTemp);
            }

            if (p_blnIsTotal)
            {
                dtbResult.Rows.Add(drAll);
            }

            //释放资源
            if (dtbGroupName != null)
            {
                // The distinct-value table is internal to this call, so it is disposed before
                // returning.
                dtbGroupName.Dispose();
                dtbGroupName = null;
            }

            if (drTemp != null)
            {
                drTemp = null;
            }

            if (objTemp != null)
            {
                objTemp = null;
            }

            if (drSelect != null && drSelect.Length != 0)
            {
                drSelect = null;
            }

            if (dr != null)
            {
                dr = null;
            }

            if (drAll != null)
            {
                drAll = null;
            }

            return dtbResult;
        }

        /// <summary>
        /// Same merge as the single-key overload, except groups are keyed on a combination of
        /// columns given in p_strGroupNameArr.
        /// </summary>
        public System.Data.DataTable m_dtbMergerGroup(DataTable p_dtpSource,
                string[] p_strGroupNameArr, List<string> p_lstColName, bool p_blnIsTotal)
        {
            DataTable dtbResult = p_dtpSource.Clone();
            // Each distinct combination of the key columns becomes one group.
            DataTable dtbGroupName = p_dtpSource.DefaultView.ToTable(true, p_strGroupNameArr);
            DataRow drTemp = null;
            int count = dtbGroupName.Rows.Count;
            int mcount = dtbResult.Columns.Count;
            decimal decTemp = 0;
            object objTemp = null;
            string strfilter = string.Empty;
            DataRow[] drSelect = null;
            DataRow dr = null;
            string strColName = string.Empty;
            DataRow drAll = dtbResult.NewRow();
            // The total row's label goes into the first key column only; the other key columns
            // stay empty.
            drAll[p_strGroupNameArr[0]] = "合计"; //去类型最后一行台账合计
            decimal decTempAll = 0;
            for (int j = 0; j < count; j++)
            {
                strfilter = "";
                for (int k = 0; k < p_strGroupNameArr.Length; k++)
                {
                    // Builds one condition per group column (IS NULL for a null value), e.g. keys A
                    // and B with values x and y give "A = 'x' and B = 'y' and ".
                    strfilter = strfilter +  p_strGroupNameArr[k] + (dtbGroupName.Rows[j][k] is DBNull ? " IS NULL and " : " = '"+ dtbGroupName.Rows[j][k].ToString().Replace("'", "''")+"' and ");
                }

                // Cuts the trailing "and " and then trims the space, e.g. "A = 'x' and B = 'y' and
                // " becomes "A = 'x' and B = 'y'".
                strfilter = strfilter.Remove(strfilter.Length - 4, 4).Trim();
                drSelect = p_dtpSource.Select(strfilter);
                // The first row matching every key supplies the values of the columns that are not
                // summed.
                dr = drSelect[0];
                drTemp = dtbResult.NewRow();

                for (int i = 0; i < mcount; i++)
                {
                    strColName = dtbResult.Columns[i].ColumnName;

                    // Listed columns get Compute sums over the group's filter, and other columns
                    // copy from the first matching row.
                    if (p_lstColName.Contains(strColName))
                    {
                        objTemp = p_dtpSource.Compute("Sum([" + strColName + "])", strfilter);
                        decTemp = 0; decimal.TryParse(objTemp.ToString(), out decTemp);
                        drTemp[strColName] = decTemp;
                        // Adds to the running total; an empty total cell counts as 0 before the
                        // first group.
                        decTempAll = 0; decimal.TryParse(drAll[strColName].ToString(), out decTempAll);
                        drAll[strColName] = decTemp + decTempAll;
                    }
                    else
                    {
                        drTemp[strColName] = dr[strColName];
                    }
                }

                dtbResult.Rows.Add(drTemp);
            }

            // The total row is appended after all groups only when requested.
            if (p_blnIsTotal)
            {
                dtbResult.Rows.Add(drAll);
            }

            //释放资源
            if (dtbGroupName != null)
            {
                dtbGroupName.Dispose();
                dtbGroupName = null;
            }

            if (drTemp != null)
            {
                drTemp = null;
            }

            if (objTemp != null)
            {
                objTemp = null;
            }

            if (drSelect != null && drSelect.Length != 0)
            {
                drSelect = null;
            }

            if (dr != null)
            {
                dr = null;
            }

            if (drAll != null)
            {
                drAll = null;
            }

            return dtbResult;
        }
        #endregion
    }
}
