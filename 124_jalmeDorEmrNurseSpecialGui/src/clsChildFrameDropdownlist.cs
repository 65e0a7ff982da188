/*
 * Holds a child frame dropdown list's name, accumulate flag and integer location and size, plus a
 * nested item type with an item name, single-veto flag and fen string. Each Get method parses its
 * string and stores it, and the matching Set method returns the stored value. A Set read before
 * its Get returns the default: 0, false or null.
 */
namespace jalmeDor.Emr.Nurse.Special.Gui
{
    public class clsChildFrameDropdownlist
    {

        #region 属性
        private int p_LocationX;
        private int p_LocationY;
        private int p_SizeW;
        private int p_SizeH;
        private bool p_Accumulate;
        private string p_strName;

        public void GetName(string p_strName)
        {
            this.p_strName = p_strName;
        }
        public string SetName()
        {
            return this.p_strName;
        }

        /// <summary>
        /// bool.Parse accepts "True" or "False" in any letter case. Other text throws
        /// FormatException, null throws ArgumentNullException, and the field keeps its old value.
        /// </summary>
        public void GetAccumulate(string p_Accumulate)
        {
            this.p_Accumulate = bool.Parse(p_Accumulate);
        }

        public bool SetAccumulate()
        {
            return this.p_Accumulate;
        }
        /// <summary>
        /// int.Parse throws on text such as "12.5" or "3000000000", and the old value stays.
        /// </summary>
        public void GetLocationX(string LocationX)
        {
            p_LocationX = int.Parse(LocationX);
        }

        public int SetLocationX()
        {
            return p_LocationX;
        }
        public void GetLocationY(string LocationY)
        {
            p_LocationY = int.Parse(LocationY);
        }

        public int SetLocationY()
        {
            return p_LocationY;
        }
        public void GetSizeW(string SizeW)
        {
            p_SizeW = int.Parse(SizeW);
        }

        public int SetSizeW()
        {
            return p_SizeW;
        }
        public void GetSizeH(string SizeH)
        {
            p_SizeH = int.Parse(SizeH);
        }

        public int SetSizeH()
        {
            return p_SizeH;
        }
        #endregion

        /// <summary>
        /// Nothing here links items to a dropdown list instance.
        /// </summary>
        public class clsChildFrameItem
        {
            #region 属性
            private bool p_SingleVeto;
            private string p_strFen;
            private string p_strItemName;

            public void GetItemName(string p_strItemName)
            {
                this.p_strItemName = p_strItemName;
            }
            public string SetItemName()
            {
                return this.p_strItemName;
            }
            /// <summary>
            /// Follows the same bool.Parse rules as GetAccumulate.
            /// </summary>
            public void GetSingleVeto(string p_SingleVeto)
            {
                this.p_SingleVeto = bool.Parse(p_SingleVeto);
            }

            public bool SetSingleVeto()
            {
                return this.p_SingleVeto;
            }

            public void GetFen(string p_strFen)
            {
                this.p_strFen = p_strFen;
            }

            public string SetFen()
            {
                return this.p_strFen;
            }
            #endregion
        }
    }
}
