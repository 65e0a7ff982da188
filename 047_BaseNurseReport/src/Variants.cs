// 与 175_talvaNex/src/Variants.cs 相同: 同一报表引擎在 talvaNex (175) 中的版本, 此处名称空间为 Base.Nurse.Report.
using System;
using System.Collections.Generic;

namespace Base.Nurse.Report
{
    public class Variant
    {
        string fName;
        string fType;

        string fDefaultValue = "";

        /// <summary>
        /// Leaves Name and Type null and DefaultValue empty.
        /// </summary>
        internal Variant()
        {
        }

        public Variant(string name, VariantType varianttype, string defaultvalue)
        {
            fName = name;
            fDefaultValue = defaultvalue;

            // A VariantType value not listed here leaves Type null.
            switch (varianttype)
            {
                case VariantType.String:
                    fType = "string";
                    break;

                case VariantType.Int:
                    fType = "int";
                    break;

                case VariantType.Decimal:
                    fType = "Decimal";
                    break;

                case VariantType.Double:
                    fType = "Double";
                    break;
            }

        }
        #region Properties
        public string Name
        {
            get
            {
                return fName;
            }
            set
            {
                fName = value;
            }
        }

        public string Type
        {
            get { return fType; }
            set { fType = value; }
        }

        public string DefaultValue
        {
            get { return fDefaultValue; }
            set { fDefaultValue = value; }
        }
        #endregion

    }

    public class Variants : System.Collections.ICollection
    {
        System.Collections.ArrayList al = new System.Collections.ArrayList();

        public Variants()
        {
        }

        /// <summary>
        /// When a parameter with the same name already exists, only its type and default are copied
        /// onto it and the passed object is not stored, so later edits to that object do not reach
        /// the collection.
        /// </summary>
        public void Add(Variant v)
        {
            bool find = false;
            for (int i = 0; i < al.Count; i++)
            {
                Variant ft = (Variant) al[i];
                // Names compare case-sensitively, and a null name matches another null name.
                if (ft.Name == v.Name)
                {
                    ft.Type = v.Type;
                    ft.DefaultValue = v.DefaultValue;
                    find = true;
                }
            }

            if (!find)
            {
                al.Add(v);
            }
        }

        /// <summary>
        /// Matches by reference, since Variant does not override Equals; a parameter not in the
        /// collection is ignored.
        /// </summary>
        public void Remove(Variant v)
        {
            al.Remove(v);
        }

        public void RemoveAt(int index)
        {
            // An index outside 0 to Count - 1 throws ArgumentOutOfRangeException.
            al.RemoveAt(index);
        }

        public void Clear()
        {
            al.Clear();
        }

        #region Properties
        public bool IsSynchronized
        {
            get
            {
                return (al.IsSynchronized);
            }
        }

        public int Count
        {
            get
            {
                return (al.Count);
            }
        }

        public void CopyTo(System.Array array, int index)
        {
            al.CopyTo(array, index);
        }

        public Object SyncRoot
        {
            get
            {
                return al.SyncRoot;
            }
        }
        #endregion

        public System.Collections.IEnumerator GetEnumerator()
        {
            return al.GetEnumerator();
        }
    }

}
