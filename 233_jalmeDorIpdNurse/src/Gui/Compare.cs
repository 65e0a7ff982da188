/*
 * Compares clsDsStorageVO records by m_intSeriesID alone, so records that share a series ID count
 * as duplicates.
 */
using System.Collections.Generic;
using jalmeDor.Ipd.ValueObject;

namespace jalmeDor.Ipd.Nurse.Gui
{
    class Compare : IEqualityComparer<clsDsStorageVO>
    {
        public bool Equals(clsDsStorageVO x, clsDsStorageVO y)
        {
            return x.m_intSeriesID == y.m_intSeriesID;
        }
        public int GetHashCode(clsDsStorageVO obj)
        {
            // Hashing the same field that Equals checks keeps equal records' hash codes equal.
            return obj.m_intSeriesID.GetHashCode();
        }
    }
}
