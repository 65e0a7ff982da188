/*
 * Holds the settings of one rich text box as plain fields, pairing each value with a method that
 * stores it and one that returns it. Despite the prefixes, each Get method takes a string and
 * stores it, and the matching Set method returns the stored value. Only the integer parsing checks
 * its input. A value read before it is stored comes back as null for strings and 0 for integers.
 */
using System;

namespace jalmeDor.Emr.Nurse.Special.Gui
{
    public class clsChildFrameRichTextBox
    {
        /// <summary>
        /// Location, size and maximum length arrive as text and are kept as integers, while the
        /// other settings stay strings.
        /// </summary>
        private string p_strAccessibleDescription;
        private int p_intLocationX;
        private int p_intLocationY;
        private int p_intMaxLength;
        private string p_strName;
        private int p_intSizeW;
        private int p_intSizeH;
        private string p_strText;
        private string mtext;
        private string mxml;
        private string mright;
        private string special;
        /// <summary>
        /// Stored through Getindex, so it is 0 until that call parses a value.
        /// </summary>
        private int index;
        private string IsSign;
        private string type;
        private string item;
        private string m_clstype;
        private string m_strFen;
        private string Itemtype;
        private string CBName;

        /// <summary>
        /// Store and read are separate calls, so a caller must call GetItem before SetItem to get a
        /// non-null result.
        /// </summary>
        public void GetItem(string item)
        {
            this.item = item;
        }
        public string SetItem()
        {
            return item;
        }


        /// <summary>
        /// Takes a string, so it is an overload beside the parameterless object.GetType(), which
        /// still returns the runtime System.Type.
        /// </summary>
        public void GetType(string Type)
        {
            type = Type;
        }
        public string SetType()
        {
            return type;
        }
        public void GetItemType(string ItemType)
        {
            Itemtype = ItemType;
        }
        public string SetItemType()
        {
            return Itemtype;
        }

        public void GetCBName(string CBName)
        {
            this.CBName = CBName;
        }
        public string SetCBName()
        {
            return CBName;
        }


        public void GetIsSign(string IsSign)
        {
            this.IsSign = IsSign;
        }
        public string SetIsSign()
        {
            return IsSign;
        }

        /// <summary>
        /// Int32.Parse throws on null, non-numeric text or a value outside the int range, so the
        /// previous index stays in place. For example, "3" stores 3 and " 7 " stores 7 because
        /// surrounding whitespace is allowed.
        /// </summary>
        public void Getindex(string index)
        {
            this.index = Int32.Parse(index);
        }
        public int Setindex()
        {
            return index;
        }

        public void Getclstype(string m_clstype)
        {
            this.m_clstype = m_clstype;
        }
        public string Setclstype()
        {
            return m_clstype;
        }

        public void Getfen(string m_strFen)
        {
            this.m_strFen = m_strFen;
        }
        public string Setfen()
        {
            return m_strFen;
        }


        public void Getspecial(string special)
        {
            this.special = special;
        }
        public string Setspecial()
        {
            return special;
        }

        public void Getmright(string mright)
        {
            this.mright = mright;
        }
        public string Setmright()
        {
            return mright;
        }

        public void Getmtext(string mtext)
        {
            this.mtext = mtext;
        }
        public string Setmtext()
        {
            return mtext;
        }

        public void Getmxml(string mxml)
        {
            this.mxml = mxml;
        }
        public string Setmxml()
        {
            return mxml;
        }

        public void Getp_strAccessibleDescription(string p_strAccessibleDescription)
        {
            this.p_strAccessibleDescription = p_strAccessibleDescription;
        }
        public string Setp_strAccessibleDescription()
        {
            return p_strAccessibleDescription;
        }


        /// <summary>
        /// Parses the same way as Getindex, so "12" stores 12 and "12.5" throws a FormatException.
        /// </summary>
        public void Getp_intLocationX(string p_intLocationX)
        {
            this.p_intLocationX = Int32.Parse(p_intLocationX);
        }
        public int Setp_intLocationX()
        {
            return p_intLocationX;
        }
        

        public void Getp_intLocationY(string p_intLocationY)
        {
            this.p_intLocationY = Int32.Parse(p_intLocationY);
        }
        public int Setp_intLocationY()
        {
            return p_intLocationY;
        }


        /// <summary>
        /// Only the parsed number is kept; no maximum-length rule is applied here.
        /// </summary>
        public void Getp_intMaxLength(string p_intMaxLength)
        {
            this.p_intMaxLength = Int32.Parse(p_intMaxLength);
        }
        public int Setp_intMaxLength()
        {
            return p_intMaxLength;
        }
        

        public void Getp_strName(string p_strName)
        {
            this.p_strName = p_strName;
        }
        public string Setp_strName()
        {
            return p_strName;
        }


        /// <summary>
        /// Width and height are parsed separately, so a failure on one leaves the other unchanged.
        /// </summary>
        public void Getp_intSizeW(string p_intSizeW)
        {
            this.p_intSizeW = Int32.Parse(p_intSizeW);
        }
        public int Setp_intSizeW()
        {
            return p_intSizeW;
        }
        

        public void Getp_intSizeH(string p_intSizeH)
        {
            this.p_intSizeH = Int32.Parse(p_intSizeH);
        }
        public int Setp_intSizeH()
        {
            return p_intSizeH;
        }
        

        public void Getp_strText(string p_strText)
        {
            this.p_strText = p_strText;
        }
        /// <summary>
        /// Returns the text exactly as stored, with no trimming or conversion.
        /// </summary>
        public string Setp_strText()
        {
            return p_strText;
        }

        /// <summary>
        /// Unlike the other string fields, this one starts as "" rather than null. It is a public
        /// field, so callers read and write it directly without a store and read method pair.
        /// </summary>
        public string m_strNodeName = "";
    }
}
