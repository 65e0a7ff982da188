/*
 * Serializable QC measurement: a result value and date tied to a QC batch and concentration level.
 * CompareVO fits Comparison<clsLisQCDataVO>, so List.Sort can order records by batch, then
 * concentration, then date, then sequence.
 */
namespace com.obsania.jalmeDor.ValueObject 
{
	using System;	
	
	/// <summary>
	/// [中文简述]: LIS质控数据VO
	/// </summary>


	[Serializable]
	public class clsLisQCDataVO : clsJALMEDOR_BaseVO
	{
	
		public int m_intSeq ;
		public int m_intQCBatchSeq;
		public int m_intConcentrationSeq;
		public double m_dlbResult;		
		public DateTime m_datQCDate;		

		public override string ToString()
		{
			// Shows only the numeric result, formatted with the current culture.
			return m_dlbResult.ToString() ;
		}

		/// <summary>
		/// 对象比较，比较面板,浓度,室内质控日期日期
		/// </summary>
		/// <param name="x"></param>
		/// <param name="y"></param>
		/// <returns></returns>
		public static int CompareVO(clsLisQCDataVO x ,clsLisQCDataVO y)
		{
			int intResult;
			// Nulls sort first: two nulls compare equal, and a null x is less than any object.
			if ( x == null )
			{
				if ( y == null )
					return 0;
				else
				{
					return -1 ;
				}
			}
			else
			{
				if ( y == null )
					return 1 ;
				else
				{
					// Batch sequence decides first; x at 3 and y at 5 gives -2, so x sorts before
					// y whatever their dates.
					intResult = x.m_intQCBatchSeq - y.m_intQCBatchSeq;
					if ( intResult != 0 )
					{
						return intResult ;
					}
					else
					{
						intResult = x.m_intConcentrationSeq - y.m_intConcentrationSeq;
						if ( intResult != 0 )
						{
							return intResult ; 
						}
						else
						{
							// Same batch and concentration: the earlier QC date comes first.
							if ( x.m_datQCDate > y.m_datQCDate )
							{
								return 1 ;
							}
							else if ( x.m_datQCDate < y.m_datQCDate )
							{
								return -1;
							}
							else
							{								
								// Equal dates fall back to the record sequence, so only matching
								// sequences compare equal.
								intResult = x.m_intSeq - y.m_intSeq;
								return intResult ;
							}
						}
					}
				}
               
			}
            
		}
	}
}
