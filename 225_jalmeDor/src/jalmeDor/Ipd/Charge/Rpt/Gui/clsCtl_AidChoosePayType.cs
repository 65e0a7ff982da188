/*
 * Controller behind the pay type choosing form. It pairs the form it is given with a
 * clsDcl_AidChoosePayType domain object, which supplies the pay type table.
 */
using System;
using System.Data;
using System.Windows.Forms;

using jalmeDor;

namespace jalmeDor.Ipd.Charge.Rpt.Gui
{
    /// <summary>
    /// 付款方式選擇Controller
    /// </summary>
    internal class clsCtl_AidChoosePayType : jalmeDor.Base.Gui.clsController_Base
    {
        private frmAidChoosePayType m_objViewer;                                //View
        private clsDcl_AidChoosePayType m_objDomain;                            //Domain

		#region "Attribute"
		/// <summary>
		/// Starts as the global hjalriria name set in the constructor.
		/// </summary>
		public string HjalririaName
		{
			get
			{
				return hospname;
			}
			set
			{
				hospname = value;
			}
		}
		private string hospname = "";
		#endregion
		
		#region "Constructors"
        public clsCtl_AidChoosePayType()
		{
            m_objDomain = new clsDcl_AidChoosePayType();

			// Defaults to the global hjalriria name when constructed. The HjalririaName setter can
			// replace it afterwards.
			this.hospname = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;
		}
		#endregion 

		#region "Control Event"
		public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
		{				
            // Throws InvalidCastException if the form passed in is not a frmAidChoosePayType.
            m_objViewer = (frmAidChoosePayType) frmMDI_Child_Base_in;
		}
		#endregion

        #region 其他

        /// <summary>
        /// Passes the domain's result code and table straight through to the caller, without any
        /// processing.
        /// </summary>
        public long m_lngGetPayTypeInfo(out DataTable dt)
        {
            long lngRes = m_objDomain.m_lngGetPayTypeInfo(out dt);

            return lngRes;
        }

        #endregion

    }

}
