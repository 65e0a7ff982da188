/*
 * Describes one item attached to a bed: twelve private fields, each exposed through a public
 * property whose getter and setter pass the value straight through. No setter checks or converts
 * its input, so a negative price, a null id or an unparsable date string is stored as given. The
 * empty constructor leaves every string null and every number zero, so callers must set the fields
 * they need before saving or displaying an instance.
 */
namespace jalmeDor.Ipd.ValueObject
{
    using jalmeDor.Base.ValueObject;
    using System;

    [Serializable]
    public class clsBseBedAttachVO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// Backing field for BedId; null until the property is set.
        /// </summary>
        private string m_bedId;
        /// <summary>
        /// ChargeFlag, IfStop and Seq are plain ints that default to 0 when a row never sets them.
        /// </summary>
        private int m_chargeFlag;
        private int m_ifStop;
        private int m_seq;
        /// <summary>
        /// Price is a decimal, which holds amounts such as 12.35 without binary rounding, unlike
        /// the float and double prices used by other value objects here.
        /// </summary>
        private decimal m_itemPrice;
        private string m_itemId;
        private string m_itemCode;
        private string m_itemName;
        /// <summary>
        /// Audit fields: creator, modifier and both dates are held as strings, so no date format is
        /// enforced here.
        /// </summary>
        private string m_createBy;
        private string m_createDate;
        private string m_modifyBy;
        private string m_modifyDate;

        /// <summary>
        /// Constructor
        /// </summary>
        public clsBseBedAttachVO()
        {
        }

        /// <summary>
        /// the bed id
        /// </summary>
        public string BedId
        {
            get
            {
                return this.m_bedId;
            }
            set
            {
                // Stores the value as given; a null or empty bed id is accepted.
                this.m_bedId = value;
            }
        }

        /// <summary>
        /// the charge flag
        /// </summary>
        public int ChargeFlag
        {
            get
            {
                return this.m_chargeFlag;
            }
            set
            {
                // Accepts any int; no range of flag values is checked.
                this.m_chargeFlag = value;
            }
        }

        /// <summary>
        /// the creator
        /// </summary>
        public string CreateBy
        {
            get
            {
                return this.m_createBy;
            }
            set
            {
                this.m_createBy = value;
            }
        }

        /// <summary>
        /// the create date
        /// </summary>
        public string CreateDate
        {
            get
            {
                return this.m_createDate;
            }
            set
            {
                // The date text is kept unparsed, so its format is whatever the caller supplies.
                this.m_createDate = value;
            }
        }

        /// <summary>
        /// if stop
        /// </summary>
        public int IfStop
        {
            get
            {
                return this.m_ifStop;
            }
            set
            {
                this.m_ifStop = value;
            }
        }

        /// <summary>
        /// the item code
        /// </summary>
        public string ItemCode
        {
            get
            {
                return this.m_itemCode;
            }
            set
            {
                this.m_itemCode = value;
            }
        }

        /// <summary>
        /// item id
        /// </summary>
        public string ItemId
        {
            get
            {
                return this.m_itemId;
            }
            set
            {
                this.m_itemId = value;
            }
        }

        /// <summary>
        /// the item name
        /// </summary>
        public string ItemName
        {
            get
            {
                return this.m_itemName;
            }
            set
            {
                this.m_itemName = value;
            }
        }

        /// <summary>
        /// the item price
        /// </summary>
        public decimal ItemPrice
        {
            get
            {
                return this.m_itemPrice;
            }
            set
            {
                // Accepts any decimal, including negative or zero prices.
                this.m_itemPrice = value;
            }
        }

        /// <summary>
        /// the modifier
        /// </summary>
        public string ModifyBy
        {
            get
            {
                return this.m_modifyBy;
            }
            set
            {
                this.m_modifyBy = value;
            }
        }

        /// <summary>
        /// the modify date
        /// </summary>
        public string ModifyDate
        {
            get
            {
                return this.m_modifyDate;
            }
            set
            {
                this.m_modifyDate = value;
            }
        }

        /// <summary>
        /// the seq
        /// </summary>
        public int Seq
        {
            get
            {
                return this.m_seq;
            }
            set
            {
                // Seq is stored as given; duplicates across attachments are not detected here.
                this.m_seq = value;
            }
        }
    }
}
