using System;
using System.ComponentModel;
using System.Drawing;

namespace ESTW.ClientServerInterfaces.ESTWStellwerk
{
    #region public EstwColor
    /// <summary>
    /// Serializable panel colour. It wraps a Color and converts to and from it; two EstwColors are
    /// equal when their ARGB values are equal. The named colours are those of AllEstwColorDefinitions.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(EstwColorConverter))]
    public struct EstwColor
    {
        public static readonly EstwColor ArrangeRailway = AllEstwColorDefinitions.ArrangeRailway;
        public static readonly EstwColor CompleteRailway = AllEstwColorDefinitions.CompleteRailway;
        public static readonly EstwColor WhiteColor = AllEstwColorDefinitions.WhiteColor;
        public static readonly EstwColor BlackColor = AllEstwColorDefinitions.BlackColor;
        public static readonly EstwColor RedColor = AllEstwColorDefinitions.RedColor;
        public static readonly EstwColor OrangeColor = AllEstwColorDefinitions.OrangeColor;
        public static readonly EstwColor GrayColor = AllEstwColorDefinitions.GrayColor;
        public static readonly EstwColor YellowColor = AllEstwColorDefinitions.YellowColor;
        public static readonly EstwColor TransparentColor = AllEstwColorDefinitions.TransparentColor;
        public static readonly EstwColor SelectColor = AllEstwColorDefinitions.SelectColor;
        public static readonly EstwColor ArgbTransparent = AllEstwColorDefinitions.ArgbTransparent;

        private readonly Color m_Color;

        public EstwColor(Color color)
        {
            m_Color = color;
        }

        /// <summary>
        /// The colour as a signed 32-bit ARGB value (Color.ToArgb), as the editor stores it.
        /// </summary>
        public int ArgBvalue
        {
            get { return m_Color.ToArgb(); }
        }

        public static implicit operator Color(EstwColor color)
        {
            return color.m_Color;
        }

        public static implicit operator EstwColor(Color color)
        {
            return new EstwColor(color);
        }

        public static bool operator ==(EstwColor left, EstwColor right)
        {
            return left.ArgBvalue == right.ArgBvalue;
        }

        public static bool operator !=(EstwColor left, EstwColor right)
        {
            return !(left == right);
        }

        public bool Equals(Color color)
        {
            return ArgBvalue == color.ToArgb();
        }

        public override bool Equals(object obj)
        {
            if (obj is EstwColor)
            {
                return this == (EstwColor)obj;
            }
            if (obj is Color)
            {
                return Equals((Color)obj);
            }
            return false;
        }

        public override int GetHashCode()
        {
            return ArgBvalue;
        }

        /// <summary>
        /// The colour as the Color type converter writes it ("Red", "20, 185, 255"), so
        /// EstwColorConverter can read it back.
        /// </summary>
        public override string ToString()
        {
            return TypeDescriptor.GetConverter(typeof(Color)).ConvertToInvariantString(m_Color);
        }
    }
    #endregion
}
