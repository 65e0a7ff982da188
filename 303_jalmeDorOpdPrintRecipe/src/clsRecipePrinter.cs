/*
 * Chooses one layout class to print, preview or turn into a PDF for an outpatient recipe, then
 * passes the recipe VO and recipe type VO to it. Most entry points first switch on the global
 * hjalriria enum, where six named sites each map to a fixed layout. Every other site falls through
 * to a chain: the OBDATIX derive version check, then system settings 9714, 9715 and 1320, and
 * finally m_blnUseCP, which picks between the CP and 3Y layouts. The entry points differ in which
 * links of that chain they include, so one configuration can pick different layouts depending on
 * which method is called. Each layout object is created, used for a single call and dropped, and
 * no state is kept between calls.
 */
using System;
using System.Data;
using System.Linq;
using Sybase.DataWindow;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Opd.Print.Recipe
{
    /// <summary>
    /// Static dispatcher that hands the recipe and its type to one layout class. Every entry point
    /// queries hjalriria, derive version and settings on each call, so a changed setting applies to
    /// the next call.
    /// </summary>
    public class clsRecipePrinter
    {
        /// <summary>
        /// Computed again on every access. It returns false only when setting 9714 for the current
        /// hjalriria ID is exactly "1". It returns true for any other value, including "2", null or
        /// empty, and also when the read throws. Example: "1" gives false and the 3Y layout, "0"
        /// gives true and CP, and a failed read gives true and CP. The default branches call this
        /// after their own 9714 check, so one call can request 9714 twice.
        /// </summary>
        private static bool m_blnUseCP
        {
            get
            {
                // Starting at true makes CP the result whenever the comparison below does not
                // succeed.
                bool blnResult = true;
                try
                {
                    // A null result compares unequal to "1" under string equality, so it leaves CP
                    // selected instead of throwing.
                    if (
                    "1" == clsGlobalParameterSettingTool.s_strGetSysSettingValue("9714", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR)
                    )
                    {
                        blnResult = false;
                    }
                }
                catch (Exception)
                {
                    // Any exception from the hjalriria or setting lookup is swallowed here, so a
                    // setting that cannot be read selects CP and printing goes on.
                    blnResult = true;
                }
                return blnResult;
            }
        }
        /// <summary>
        /// Prints without a DataWindowControl, calling the chosen layout's parameterless
        /// m_mthPrint. In the default branch the order is: OBDATIX, then 9714 equal to "2" for
        /// GARROTRA, then the 9715 rule for 3Y, then m_blnUseCP. Example: a default site without
        /// OBDATIX, with 9714 = "1" and 9715 = "0". The GARROTRA and 9715 branches both fail,
        /// m_blnUseCP is false, and 3Y prints.
        /// </summary>
        public static void m_mthPrint(clsOutpatientPrintRecipe_VO p_objRecipeVO, clsRecipeType_VO p_objRcipeTypeVO)
        {
            // The hjalriria match is checked first. For these sites the derive version and settings
            // 9714 and 9715 are never consulted.
            switch (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria)
            {
                case enmHjalriria.HUIYANG:
                    {
                        // Each case builds its layout from the same two VOs and makes one call on
                        // it. The layout class does all the rendering.
                        clsRecipePrinter_HY objPrint = new clsRecipePrinter_HY(p_objRecipeVO, p_objRcipeTypeVO);
                        objPrint.m_mthPrint();
                        objPrint = null;
                        break;
                    }
                case enmHjalriria.EVERTRUST_BOLUO:
                    {
                        // This site always uses CP, even when 9714 would select 3Y or GARROTRA.
                        clsRecipePrinter_CP objPrint = new clsRecipePrinter_CP(p_objRecipeVO, p_objRcipeTypeVO);
                        objPrint.m_mthPrint();
                        objPrint = null;
                        break;
                    }
                case enmHjalriria.ZHEJIANG_PINGHU:
                    {
                        clsRecipePrinter_GY objPrint = new clsRecipePrinter_GY(p_objRecipeVO, p_objRcipeTypeVO);
                        objPrint.m_mthPrint();
                        objPrint = null;
                        break;
                    }
                case enmHjalriria.YANGXIANG_ETONG:
                    {
                        clsRecipePrinter_SELBEZO objPrint = new clsRecipePrinter_SELBEZO(p_objRecipeVO, p_objRcipeTypeVO);
                        objPrint.m_mthPrint();
                        objPrint = null;
                        break;
                    }

                case enmHjalriria.YANGXIANGCD:
                    {
                        clsRecipePrinter_YXCD objPrint = new clsRecipePrinter_YXCD(p_objRecipeVO, p_objRcipeTypeVO);
                        objPrint.m_mthPrint();
                        objPrint = null;
                        break;
                    }
                case enmHjalriria.YANGXIANGQY:
                    {
                        clsRecipePrinter_SOLLAVIO objPrint = new clsRecipePrinter_SOLLAVIO(p_objRecipeVO, p_objRcipeTypeVO);
                        objPrint.m_mthPrint();
                        objPrint = null;
                        break;
                    }
                default:
                    {

                        // Derive version OBDATIX wins over every setting below. The setting reads in
                        // this branch are not inside a try block, so a failing read throws to the
                        // caller, unlike the read in m_blnUseCP.
                        if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.OBDATIX))
                        {
                            clsRecipePrinter_OBDATIX objPrint = new clsRecipePrinter_OBDATIX(p_objRecipeVO, p_objRcipeTypeVO);
                            objPrint.m_mthPrint();
                            objPrint = null;
                        }
                        else if (clsGlobalParameterSettingTool.s_strGetSysSettingValue("9714", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "2")
                        {
                            // Setting 9714 equal to "2" selects GARROTRA ahead of the 9715 rule.
                            // m_blnUseCP returns true for "2", so without this branch those sites
                            // would get the CP layout.
                            clsRecipePrinter_GARROTRA objPrint = new clsRecipePrinter_GARROTRA(p_objRecipeVO, p_objRcipeTypeVO);
                            objPrint.m_mthPrint();
                            objPrint = null;
                        }
                        else if (clsGlobalParameterSettingTool.s_strGetSysParameter("9715", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1"
                            && (p_objRcipeTypeVO.TYPENAME_VCHR.Contains("麻醉") || p_objRcipeTypeVO.TYPENAME_VCHR.Contains("精神")))
                        {
                            // A matching type gets 3Y here whatever m_blnUseCP would return, so
                            // these recipes can print as 3Y while other types at the same site
                            // print as CP.
                            clsRecipePrinter_3Y objPrint = new clsRecipePrinter_3Y(p_objRecipeVO, p_objRcipeTypeVO);
                            objPrint.m_mthPrint();
                            objPrint = null;
                        }
                        else
                        {
                            // Reached only when no earlier branch matched. At this point any 9714
                            // value except "1" gives CP, because "2" was already taken above.
                            if (m_blnUseCP)
                            {
                                clsRecipePrinter_CP objPrint = new clsRecipePrinter_CP(p_objRecipeVO, p_objRcipeTypeVO);
                                objPrint.m_mthPrint();
                                objPrint = null;
                            }
                            else
                            {
                                clsRecipePrinter_3Y objPrint = new clsRecipePrinter_3Y(p_objRecipeVO, p_objRcipeTypeVO);
                                objPrint.m_mthPrint();
                                objPrint = null;
                            }
                        }

                        break;
                    }
            }
        }

        /// <summary>
        /// Differs from the two-argument m_mthPrint only in calling m_mthPreview on the chosen
        /// layout. A selection change in one of the two methods must be copied to the other, or
        /// preview and print will show different layouts.
        /// </summary>
        public static void m_mthPreview(clsOutpatientPrintRecipe_VO p_objRecipeVO, clsRecipeType_VO p_objRcipeTypeVO)
        {
            // Same selection order as m_mthPrint: hjalriria first, then OBDATIX, then 9714 "2", then
            // the 9715 rule, then m_blnUseCP.
            switch (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria)
            {
                case enmHjalriria.HUIYANG:
                    {
                        clsRecipePrinter_HY objPrint = new clsRecipePrinter_HY(p_objRecipeVO, p_objRcipeTypeVO);
                        objPrint.m_mthPreview();
                        objPrint = null;
                        break;
                    }
                case enmHjalriria.EVERTRUST_BOLUO:
                    {
                        // As in printing, this site previews with CP whatever 9714 or 9715 hold.
                        clsRecipePrinter_CP objPrint = new clsRecipePrinter_CP(p_objRecipeVO, p_objRcipeTypeVO);
                        objPrint.m_mthPreview();
                        objPrint = null;
                        break;
                    }
                case enmHjalriria.ZHEJIANG_PINGHU:
                    {
                        clsRecipePrinter_GY objPrint = new clsRecipePrinter_GY(p_objRecipeVO, p_objRcipeTypeVO);
                        objPrint.m_mthPreview();
                        objPrint = null;
                        break;
                    }
                case enmHjalriria.YANGXIANG_ETONG:
                    {
                        clsRecipePrinter_SELBEZO objPrint = new clsRecipePrinter_SELBEZO(p_objRecipeVO, p_objRcipeTypeVO);
                        objPrint.m_mthPreview();
                        objPrint = null;
                        break;
                    }
                case enmHjalriria.YANGXIANGCD:
                    {
                        clsRecipePrinter_YXCD objPrint = new clsRecipePrinter_YXCD(p_objRecipeVO, p_objRcipeTypeVO);
                        objPrint.m_mthPreview();
                        objPrint = null;
                        break;
                    }
                case enmHjalriria.YANGXIANGQY:
                    {
                        clsRecipePrinter_SOLLAVIO objPrint = new clsRecipePrinter_SOLLAVIO(p_objRecipeVO, p_objRcipeTypeVO);
                        objPrint.m_mthPreview();
                        objPrint = null;
                        break;
                    }
                default:
                    {

                        if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.OBDATIX))
                        {
                            clsRecipePrinter_OBDATIX objPrint = new clsRecipePrinter_OBDATIX(p_objRecipeVO, p_objRcipeTypeVO);
                            objPrint.m_mthPreview();
                            objPrint = null;
                        }
                        else if (clsGlobalParameterSettingTool.s_strGetSysSettingValue("9714", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "2")
                        {
                            clsRecipePrinter_GARROTRA objPrint = new clsRecipePrinter_GARROTRA(p_objRecipeVO, p_objRcipeTypeVO);
                            objPrint.m_mthPreview();
                            objPrint = null;
                        }
                        else if (clsGlobalParameterSettingTool.s_strGetSysParameter("9715", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1"
                            && (p_objRcipeTypeVO.TYPENAME_VCHR.Contains("麻醉") || p_objRcipeTypeVO.TYPENAME_VCHR.Contains("精神")))
                        {
                            clsRecipePrinter_3Y objPrint = new clsRecipePrinter_3Y(p_objRecipeVO, p_objRcipeTypeVO);
                            objPrint.m_mthPreview();
                            objPrint = null;
                        }
                        else
                        {
                            // Reached only after OBDATIX, 9714 = "2" and the 9715 rule have all
                            // failed.
                            if (m_blnUseCP)
                            {
                                clsRecipePrinter_CP objPrint = new clsRecipePrinter_CP(p_objRecipeVO, p_objRcipeTypeVO);
                                objPrint.m_mthPreview();
                                objPrint = null;
                            }
                            else
                            {
                                clsRecipePrinter_3Y objPrint = new clsRecipePrinter_3Y(p_objRecipeVO, p_objRcipeTypeVO);
                                objPrint.m_mthPreview();
                                objPrint = null;
                            }
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// Returns the string from GARROTRA's m_mthGetPDFBase64 unchanged. There is no hjalriria
        /// switch or OBDATIX check here. Example: a HUIYANG site with 9714 = "2" gets a GARROTRA
        /// PDF from this method, while m_mthPrint prints the HY layout.
        /// </summary>
        public static string m_mthGetPDFBase64(clsOutpatientPrintRecipe_VO p_objRecipeVO, clsRecipeType_VO p_objRcipeTypeVO)
        {
            string strXml = string.Empty;
            // Only a 9714 value of "2" produces a PDF, whatever the hjalriria or derive version.
            // All other values return string.Empty, so callers must treat an empty result as no
            // document.
            if (clsGlobalParameterSettingTool.s_strGetSysSettingValue("9714", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "2")
            {
                clsRecipePrinter_GARROTRA objPrint = new clsRecipePrinter_GARROTRA(p_objRecipeVO, p_objRcipeTypeVO);
                strXml = objPrint.m_mthGetPDFBase64();
                objPrint = null;
            }
            return strXml;
        }

        /// <summary>
        /// Preview that also carries table data. dtbx, i, index and dtb5QT go unchanged to the
        /// six-argument CP constructor. Unlike the two-argument overload, it has no GARROTRA or
        /// 9715 branch. So a 9714 value of "2", or a type name matching the 9715 rule, is decided
        /// by m_blnUseCP alone.
        /// </summary>
        public static void m_mthPreview(clsOutpatientPrintRecipe_VO p_objRecipeVO,
                                         clsRecipeType_VO p_objRcipeTypeVO, DataTable dtbx, int i, string index, DataTable dtb5QT)
        {
            // Only the CP layout receives dtbx, i, index and dtb5QT. The hjalriria-specific and
            // OBDATIX layouts preview exactly as the two-argument overload does and never get
            // IsPackgeFlag.
            switch (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria)
            {
                case enmHjalriria.HUIYANG:
                    {
                        clsRecipePrinter_HY objPrint = new clsRecipePrinter_HY(p_objRecipeVO, p_objRcipeTypeVO);
                        objPrint.m_mthPreview();
                        objPrint = null;
                        break;
                    }
                case enmHjalriria.EVERTRUST_BOLUO:
                    {
                        // This site uses the two-argument CP constructor, so the table data passed
                        // in is dropped here.
                        clsRecipePrinter_CP objPrint = new clsRecipePrinter_CP(p_objRecipeVO, p_objRcipeTypeVO);
                        objPrint.m_mthPreview();
                        objPrint = null;
                        break;
                    }
                case enmHjalriria.ZHEJIANG_PINGHU:
                    {
                        clsRecipePrinter_GY objPrint = new clsRecipePrinter_GY(p_objRecipeVO, p_objRcipeTypeVO);
                        objPrint.m_mthPreview();
                        objPrint = null;
                        break;
                    }
                case enmHjalriria.YANGXIANG_ETONG:
                    {
                        clsRecipePrinter_SELBEZO objPrint = new clsRecipePrinter_SELBEZO(p_objRecipeVO, p_objRcipeTypeVO);
                        objPrint.m_mthPreview();
                        objPrint = null;
                        break;
                    }
                case enmHjalriria.YANGXIANGCD:
                    {
                        clsRecipePrinter_YXCD objPrint = new clsRecipePrinter_YXCD(p_objRecipeVO, p_objRcipeTypeVO);
                        objPrint.m_mthPreview();
                        objPrint = null;
                        break;
                    }
                case enmHjalriria.YANGXIANGQY:
                    {
                        clsRecipePrinter_SOLLAVIO objPrint = new clsRecipePrinter_SOLLAVIO(p_objRecipeVO, p_objRcipeTypeVO);
                        objPrint.m_mthPreview();
                        objPrint = null;
                        break;
                    }
                default:
                    {
                        // OBDATIX still takes priority here, and its layout receives none of the
                        // table data.
                        if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.OBDATIX))
                        {
                            clsRecipePrinter_OBDATIX objPrint = new clsRecipePrinter_OBDATIX(p_objRecipeVO, p_objRcipeTypeVO);
                            objPrint.m_mthPreview();   
                            objPrint = null;
                        }
                        else
                        {
                            if (m_blnUseCP)
                            {
                                // i chooses the CP preview entry point. Exactly 2 passes i to
                                // m_mthPreview(int). Any other value, including 0 or a negative
                                // number, uses the parameterless preview. Example: i = 2 calls
                                // m_mthPreview(2), while i = 1 calls m_mthPreview(). Both paths
                                // build CP the same way.
                                if (i == 2)
                                {
                                    clsRecipePrinter_CP objPrint = new clsRecipePrinter_CP(p_objRecipeVO, p_objRcipeTypeVO, dtbx, i, index, dtb5QT);
                                    // The flag is set after construction and before the preview
                                    // call, so it is in place when the layout previews.
                                    objPrint.IsPackgeFlag = true;
                                    objPrint.m_mthPreview(i);
                                    objPrint = null;
                                }
                                else
                                {

                                    clsRecipePrinter_CP objPrint = new clsRecipePrinter_CP(p_objRecipeVO, p_objRcipeTypeVO, dtbx, i, index, dtb5QT);
                                    objPrint.IsPackgeFlag = true;
                                    objPrint.m_mthPreview();
                                    objPrint = null;
                                }
                            }
                            else
                            {
                                // 3Y also gets IsPackgeFlag but is built from the two VOs only, so
                                // dtbx, i, index and dtb5QT never reach it.
                                clsRecipePrinter_3Y objPrint = new clsRecipePrinter_3Y(p_objRecipeVO, p_objRcipeTypeVO);
                                objPrint.IsPackgeFlag = true;
                                objPrint.m_mthPreview();
                                objPrint = null;
                            }
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// Prints through the caller's DataWindowControl for most layouts. Setting 1320 is read
        /// first on every call, outside any try block, so a failing read throws to the caller
        /// before any layout is chosen. Example: a default site with 1320 = "0", no OBDATIX and
        /// 9714 = "2". m_blnUseCP returns true, so CP prints through p_dwc.
        /// </summary>
        public static void m_mthPrint(DataWindowControl p_dwc, clsOutpatientPrintRecipe_VO p_objRecipeVO, clsRecipeType_VO p_objRcipeTypeVO)
        {

            string strPrintConfirmFormat = clsGlobalParameterSettingTool.s_strGetSysSettingValue("1320", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            // Setting 1320 equal to "1" overrides hjalriria, derive version and 9714. GARROTRA then
            // prints without p_dwc, so the given control is not used.
            if (strPrintConfirmFormat == "1")
            {
                clsRecipePrinter_GARROTRA objPrint = new clsRecipePrinter_GARROTRA(p_objRecipeVO, p_objRcipeTypeVO);
                objPrint.m_mthPrint();
                objPrint = null;
            }
            else
            {
                // Reached for any 1320 value other than "1", including null or empty.
                switch (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria)
                {
                    case enmHjalriria.HUIYANG:
                        {
                            clsRecipePrinter_HY objPrint = new clsRecipePrinter_HY(p_objRecipeVO, p_objRcipeTypeVO);
                            objPrint.m_mthPrint(p_dwc);
                            objPrint = null;
                            break;
                        }
                    case enmHjalriria.EVERTRUST_BOLUO:
                        {
                            clsRecipePrinter_CP objPrint = new clsRecipePrinter_CP(p_objRecipeVO, p_objRcipeTypeVO);
                            // This site prints CP through p_dwc, unlike the GARROTRA path above,
                            // which ignores the control.
                            objPrint.m_mthPrint(p_dwc);
                            objPrint = null;
                            break;
                        }
                    case enmHjalriria.ZHEJIANG_PINGHU:
                        {
                            clsRecipePrinter_GY objPrint = new clsRecipePrinter_GY(p_objRecipeVO, p_objRcipeTypeVO);
                            // This layout prints without p_dwc, so the given control is not used
                            // for this hjalriria.
                            objPrint.m_mthPrint();
                            objPrint = null;
                            break;
                        }
                    case enmHjalriria.YANGXIANG_ETONG:
                        {
                            clsRecipePrinter_SELBEZO objPrint = new clsRecipePrinter_SELBEZO(p_objRecipeVO, p_objRcipeTypeVO);
                            objPrint.m_mthPrint(p_dwc);
                            objPrint = null;
                            break;
                        }

                    case enmHjalriria.YANGXIANGCD:
                        {
                            clsRecipePrinter_YXCD objPrint = new clsRecipePrinter_YXCD(p_objRecipeVO, p_objRcipeTypeVO);
                            objPrint.m_mthPrint(p_dwc);
                            objPrint = null;
                            break;
                        }
                    case enmHjalriria.YANGXIANGQY:
                        {
                            clsRecipePrinter_SOLLAVIO objPrint = new clsRecipePrinter_SOLLAVIO(p_objRecipeVO, p_objRcipeTypeVO);
                            objPrint.m_mthPrint(p_dwc);
                            objPrint = null;
                            break;
                        }
                    default:
                        {

                            // OBDATIX still takes priority in this overload and receives p_dwc.
                            if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.OBDATIX))
                            {
                                clsRecipePrinter_OBDATIX objPrint = new clsRecipePrinter_OBDATIX(p_objRecipeVO, p_objRcipeTypeVO);
                                objPrint.m_mthPrint(p_dwc);
                                objPrint = null;
                            }
                            else
                            {
                                // There is no GARROTRA or 9715 branch here, so a 9714 value of "2"
                                // prints with CP through p_dwc.
                                if (m_blnUseCP)
                                {
                                    // CP is built from the two VOs only. No IsPackgeFlag or table
                                    // data is set on this print path.
                                    clsRecipePrinter_CP objPrint = new clsRecipePrinter_CP(p_objRecipeVO, p_objRcipeTypeVO);
                                    objPrint.m_mthPrint(p_dwc);
                                    objPrint = null;
                                }
                                else
                                {
                                    clsRecipePrinter_3Y objPrint = new clsRecipePrinter_3Y(p_objRecipeVO, p_objRcipeTypeVO);
                                    objPrint.m_mthPrint(p_dwc);
                                    objPrint = null;
                                }
                            }
                            break;
                        }
                }
            }
        }


        /// <summary>
        /// Unlike the static two-argument m_mthPreview, this skips the hjalriria switch, OBDATIX,
        /// 9714 = "2" and the 9715 rule. A named site or an OBDATIX installation therefore still
        /// gets CP or 3Y here.
        /// </summary>
        public void m_mthPreview_ZY(clsOutpatientPrintRecipe_VO p_objRecipeVO, clsRecipeType_VO p_objRcipeTypeVO)
        {
            // Decided by m_blnUseCP alone, with no hjalriria or derive version check. The 3Y layout
            // uses its own _ZY preview while CP uses the regular one. This is an instance method,
            // unlike the other entry points, so callers need an instance.
            if (m_blnUseCP)
            {
                // CP is built from the two VOs only and previewed with its parameterless preview,
                // the same call the static preview makes in its default CP case.
                clsRecipePrinter_CP objPrint = new clsRecipePrinter_CP(p_objRecipeVO, p_objRcipeTypeVO);
                objPrint.m_mthPreview();
                objPrint = null;
            }
            else
            {
                // Only this branch reaches 3Y's m_mthPreview_ZY. When m_blnUseCP is true, this
                // method previews like the CP path of the static preview.
                clsRecipePrinter_3Y objPrint = new clsRecipePrinter_3Y(p_objRecipeVO, p_objRcipeTypeVO);
                objPrint.m_mthPreview_ZY();
                objPrint = null;
            }
        }
    }
}
