/*
 * Typed cell values for a table row. StandardDataObj maps each field name to a FieldData. Each
 * subclass wraps one kind of value (an int, double, string, string array or Revit Level) and
 * supplies ordering, equality, a hash and display text for it. Every CompareTo and Equals casts
 * its argument to its own subclass, so comparing cells of different kinds throws
 * InvalidCastException.
 */
using Autodesk.Revit.DB;
using GeomUtility;
using System;
using System.Collections.Generic;

namespace FineDecoration
{
    public partial class StandardDataObj
    {
        /// <summary>
        /// Keyed by field name; the dictionary passed to the constructor is stored as is, not
        /// copied.
        /// </summary>
        private Dictionary<string, FieldData> m_MapNameToCellDatas;

        #region Properties
        public Dictionary<string, FieldData> MapNameToCellDatas { get => m_MapNameToCellDatas; set => m_MapNameToCellDatas = value; }
        #endregion

        #region Constructors
        public StandardDataObj(Dictionary<string, FieldData> mapNameToCellDatas)
        {
            m_MapNameToCellDatas = mapNameToCellDatas;
        }
        #endregion
    }

    /// <summary>
    /// GetHashCode here is an overload that takes the cell to hash; it does not override
    /// object.GetHashCode.
    /// </summary>
    public abstract class FieldData : IComparable<FieldData>, IEquatable<FieldData>
    {
        public abstract int CompareTo(FieldData other);

        public abstract bool Equals(FieldData other);

        public abstract int GetHashCode(FieldData obj);
    }

    public class CellInt : FieldData
    {
        private int m_Data;

        public CellInt(int m_Data)
        {
            this.m_Data = m_Data;
        }

        /// <summary>
        /// Chosen over the FieldData override when the argument's static type is CellInt.
        /// </summary>
        public int CompareTo(CellInt other)
        {
            int a = this.m_Data;
            int b = other.m_Data;
            return a.CompareTo(b);
        }

        public override int CompareTo(FieldData other)
        {
            CellInt t = (CellInt)other;
            int a = this.m_Data;
            int b = t.m_Data;
            return a.CompareTo(b);
        }

        public override bool Equals(FieldData y)
        {
            int a = this.m_Data;
            int b = ((CellInt)y).m_Data;
            return a.Equals(b);
        }

        /// <summary>
        /// Hashes the argument, not this instance. For a non-CellInt, as yields null and the field
        /// read throws NullReferenceException.
        /// </summary>
        public override int GetHashCode(FieldData obj)
        {
            CellInt c = obj as CellInt;
            int a = c.m_Data;
            return (a).GetHashCode();
        }

        public override string ToString()
        {
            return this.m_Data.ToString();
        }
    }

    public class CellDouble : FieldData
    {
        private double m_Data;

        #region Properties
        public double Data { get => m_Data; set => m_Data = value; }
        #endregion

        #region Constructors
        public CellDouble(double m_Data)
        {
            this.m_Data = m_Data;
        }
        #endregion

        #region Methords
        public override int CompareTo(FieldData other)
        {
            CellDouble t = (CellDouble)other;
            double a = this.m_Data;
            double b = t.m_Data;
            return a.CompareTo(b);
        }


        public override bool Equals(FieldData y)
        {
            double a = this.m_Data;
            double b = ((CellDouble)y).m_Data;
            return a.Equals(b);
        }

        public override int GetHashCode(FieldData obj)
        {
            CellDouble c = (CellDouble)obj;
            double a = c.m_Data;
            return (a).GetHashCode();
        }

        public override string ToString()
        {
            return this.m_Data.ToString();
        }

        /// <summary>
        /// Whole values print through plain ToString. Other values are pushed 0.00005 away from
        /// zero and then formatted with DistanceStringFormater(i). Example: 2.5 becomes 2.50005,
        /// -1.25 becomes -1.25005, and 3.0 prints as 3.
        /// </summary>
        public string ToString(int i)
        {
            string sResult = this.m_Data.ToString();
            if (Math.Round(this.m_Data) == this.m_Data)
                return sResult;
            if (this.m_Data >= 0)
                return (this.m_Data + 0.00005).ToString(new DistanceStringFormater(i));
            else
                return (this.m_Data - 0.00005).ToString(new DistanceStringFormater(i));
        }
        #endregion
    }

    public class CellString : FieldData
    {
        private string m_Data;

        public CellString(string m_Data)
        {
            this.m_Data = m_Data;
        }
        public override int CompareTo(FieldData other)
        {
            CellString t = (CellString)other;
            string a = this.m_Data;
            string b = t.m_Data;
            // string.CompareTo uses the current culture, while Equals below compares ordinally.
            return a.CompareTo(b);
        }

        public override bool Equals(FieldData y)
        {
            string a = this.m_Data;
            string b = ((CellString)y).m_Data;
            return a.Equals(b);
        }

        public override int GetHashCode(FieldData obj)
        {
            CellString c = (CellString)obj;
            string a = c.m_Data;
            return (a).GetHashCode();
        }

        public override string ToString()
        {
            return this.m_Data.ToString();
        }
    }

    public class CellPolygon : FieldData
    {
        private string[] m_Data;

        public CellPolygon(string[] m_Data)
        {
            this.m_Data = m_Data;
        }

        /// <summary>
        /// Orders polygons only by how many strings they hold; three entries sort before five,
        /// whatever the text.
        /// </summary>
        public override int CompareTo(FieldData other)
        {
            CellPolygon t = (CellPolygon)other;
            int a = this.m_Data.Length;
            int b = t.m_Data.Length;
            return a.CompareTo(b);
        }

        public override bool Equals(FieldData y)
        {
            string[] a = this.m_Data;
            string[] b = ((CellPolygon)y).m_Data;
            // Arrays do not override Equals, so this is true only when both cells hold the same
            // array instance.
            return a.Equals(b);
        }

        public override int GetHashCode(FieldData obj)
        {
            CellPolygon c = (CellPolygon)obj;
            string[] a = c.m_Data;
            // Returns the array's reference-based hash, in line with Equals above.
            return (a).GetHashCode();
        }

        public override string ToString()
        {
            // Entries a and b give "{(a)(b)}", and an empty array gives "{}".
            string sv = "{";
            foreach (var i in this.m_Data)
            {
                sv = sv + "(" + i + ")";
            }
            return sv + "}";
        }
    }

    public class FieldLevel : FieldData
    {
        private Level m_Data;

        #region Properties
        public Level Level { get => m_Data; }
        #endregion

        #region Constructors
        public FieldLevel(Level m_Data)
        {
            this.m_Data = m_Data;
        }
        #endregion

        #region Methords
        /// <summary>
        /// Orders levels by the GetRelaviteHeight value of each.
        /// </summary>
        public override int CompareTo(FieldData other)
        {
            FieldLevel t = (FieldLevel)other;
            double a = this.m_Data.GetRelaviteHeight();
            double b = t.m_Data.GetRelaviteHeight();
            return a.CompareTo(b);
        }

        /// <summary>
        /// The result is an exact double comparison of this level's Elevation with the other
        /// level's Elevation, carried through the Z of ptOrigin1. The active view's level only
        /// feeds ptOrigin.
        /// </summary>
        public override bool Equals(FieldData y)
        {
            double a = this.m_Data.Elevation;
            Document docLevel = this.m_Data.Document;

            Level levelY = ((FieldLevel)y).m_Data;
            Level levelCur = docLevel.ActiveView.GenLevel;
            XYZ ptOrigin = new XYZ(0, 0, levelCur.Elevation);
            XYZ ptOrigin1 = new XYZ(ptOrigin.X, ptOrigin.Y, levelY.Elevation);
            double b = ptOrigin1.Z;
            return a.Equals(b);
        }

        public override int GetHashCode(FieldData obj)
        {
            FieldLevel c = (FieldLevel)obj;
            // Hashes the argument's Elevation, the same value Equals compares.
            double a = c.m_Data.Elevation;
            return (a).GetHashCode();
        }

        public override string ToString()
        {
            return this.m_Data.Name;
        }
        #endregion

    }

}
