/*
 * Stores the old price, new price and current gross, and derives an adjustment amount from them.
 */
using System;


namespace com.obsania.jalmeDor.ValueObject
{
	[Serializable]
	public class clsRptAdjustpricefullloss_VO:clsJALMEDOR_BaseVO
	{
		private double  _oldprice;
		private double _newprice;
		private double _currentgross;

		public double oldprice
		{
			get{return _oldprice;}
			set{_oldprice = value;}
		}
		public double newprice
		{
			get{return _newprice;}
			set{_newprice = value;}
		}
		public double currentgross
		{
			get{return _currentgross;}
			set{_currentgross = value;}
		}
		/// <summary>
		/// Computed on every read as (new minus old) times gross: a change from 3.0 to 3.5 over 10
		/// units gives 5.0, and a price cut gives a negative result.
		/// </summary>
		public double lastprice
		{
			get{return (_newprice-_oldprice)*_currentgross;}
		}
	}
}
