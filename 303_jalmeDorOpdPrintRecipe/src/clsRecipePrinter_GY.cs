/*
 * Prints or previews an outpatient recipe by handing the recipe VO, the recipe type VO, the global
 * hospital name and two caller-set identifiers to a clsDrawingRecipe_GY object, then calling its
 * m_mthPrintDrawingRecipe. m_mthPrint and m_mthPreview differ only in the direct-print flag they
 * pass. Nothing is drawn when either VO is null or all three detail lists are empty.
 */
using System.Windows.Forms;
using jalmeDor.Base.Global.Info;
using jalmeDor.Opd.ValueObject;

namespace jalmeDor.Opd.Print.Recipe
{
    /// <summary>
    /// 处方打印
    /// </summary>
    class clsRecipePrinter_GY
    {
        /// <summary>
        /// 医院标识
        /// </summary>
        public string m_StrHjalririaIden
        {
            // Write-only: the value is kept only to be copied to the drawing object, and it stays
            // empty if never set.
            set 
            { 
                this.m_strHjalririaIden = value;
            }
        }
        private string m_strHjalririaIden = string.Empty;
        /// <summary>
        /// 机构标识
        /// </summary>
        public string m_StrInstituteIden
        {
            set 
            { 
                // Write-only like the hospital identifier, and forwarded the same way when
                // printing.
                this.m_strInstituteIden = value; 
            }
        }
        private string m_strInstituteIden = string.Empty;

        private jalmeDor.Opd.ValueObject.clsOutpatientPrintRecipe_VO _objRecipeVO = null;
        private jalmeDor.Opd.ValueObject.clsRecipeType_VO _objRecipeTypeVO = null;

        /// <summary>
        /// 西药处方笺、成药处方笺打印类的构造函数
        /// </summary>
        /// <param name="p_objRecipeVO"></param>
        /// <param name="p_objRecipTypeVO"></param>
        public clsRecipePrinter_GY(jalmeDor.Opd.ValueObject.clsOutpatientPrintRecipe_VO p_objRecipeVO, jalmeDor.Opd.ValueObject.clsRecipeType_VO p_objRecipTypeVO)
        {
            this._objRecipeVO = p_objRecipeVO;
            this._objRecipeTypeVO = p_objRecipTypeVO;
        }

        /// <summary>
        /// 打印西药处方笺
        /// </summary>
        public void m_mthPrint()
        {
            // Passes false, so the drawing object is set to print directly.
            this.m_mthPrintRecipe_GY(false);
        }

        /// <summary>
        /// 预览打印西药处方笺 
        /// </summary>
        public void m_mthPreview()
        {
            // Passes true, which clears direct printing on the drawing object.
            this.m_mthPrintRecipe_GY(true);
        }

        /// <summary>
        /// 真正做具体打印动作的地方
        /// </summary>
        /// <param name="p_blnIsPreview"></param>
        private void m_mthPrintRecipe_GY(bool p_blnIsPreview)
        {
            // Returns without drawing if either VO is null, since both are passed on to the
            // drawing object.
            if (this._objRecipeVO == null || this._objRecipeTypeVO == null)
            {
                return;
            }
            bool _isBMPArrEmpty = false;    //基本药物的数组是否为空
            bool _isSWPArrEmpty = false;    //西药的数组是否为空
            bool _isZCPArrEmpty = false;    //成药的数组是否为空
            //判断基本药物数组是否为空
            _isBMPArrEmpty = ((this._objRecipeVO.objPRDArr == null) || (!(this._objRecipeVO.objPRDArr.Count > 0)));
            //判断西药数组是否为空
            _isSWPArrEmpty = ((this._objRecipeVO.objPRDArr2 == null) || (!(this._objRecipeVO.objPRDArr2.Count > 0)));
            //判断成药数组是否为空
            _isZCPArrEmpty = ((this._objRecipeVO.objPRDArr3 == null) || (!(this._objRecipeVO.objPRDArr3.Count > 0)));

            //如果3个药数组都为空
            if (_isBMPArrEmpty && _isSWPArrEmpty && _isZCPArrEmpty)
            {
                // Reached only when objPRDArr, objPRDArr2 and objPRDArr3 are all null or empty; a
                // single non-empty list is enough to draw.
                return;
            }
                

            string _strHjalririaName = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;

            clsDrawingRecipe_GY _objDraingRecipe_GY = new clsDrawingRecipe_GY();
            _objDraingRecipe_GY.m_StrHjalririaName = _strHjalririaName;
            _objDraingRecipe_GY.m_ObjRecTypeVO = this._objRecipeTypeVO;
            _objDraingRecipe_GY.m_ObjRecDetailVO = this._objRecipeVO;
            _objDraingRecipe_GY.m_StrOutPatRecipeId = this._objRecipeVO.m_strRecipeID;
            _objDraingRecipe_GY.m_StrHjalririaIden = this.m_strHjalririaIden;
            _objDraingRecipe_GY.m_StrInstituteIden = this.m_strInstituteIden;
            //开始画处方，允许自动补位
            _objDraingRecipe_GY.m_BlnIsPadding = true;
            // Preview clears direct print, while padding is enabled in both modes.
            _objDraingRecipe_GY.m_BlnIsDirectPrint = !p_blnIsPreview;
            _objDraingRecipe_GY.m_mthPrintDrawingRecipe();
            // The drawing object is disposed right after drawing, and each call creates a new one.
            _objDraingRecipe_GY.Dispose();
            _objDraingRecipe_GY = null;
        }
    }
}
