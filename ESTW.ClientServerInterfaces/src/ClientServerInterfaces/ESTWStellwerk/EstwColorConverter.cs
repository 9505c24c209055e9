/*
 * Converts EstwColor to and from string and Color for the property grid. Strings are trimmed and
 * first looked up among the named colours of AllEstwColorDefinitions. Only when that lookup fails
 * are they parsed by the standard Color converter with the invariant culture. In the other
 * direction, a string comes from AllEstwColorDefinitions.GetName and a Color comes from the
 * implicit conversion. Any other source or target type falls through to the base TypeConverter.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;

namespace ESTW.ClientServerInterfaces.ESTWStellwerk
{
    #region public EstwColorConverter
    /// <summary>
    /// Type converter of EstwColor for the property grid. A colour of AllEstwColorDefinitions is
    /// shown by its name there; any other colour as the Color type converter writes it.
    /// </summary>
    public class EstwColorConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            if (sourceType == typeof(string) || sourceType == typeof(Color))
            {
                return true;
            }
            return base.CanConvertFrom(context, sourceType);
        }

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            if (destinationType == typeof(string) || destinationType == typeof(Color))
            {
                return true;
            }
            return base.CanConvertTo(context, destinationType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value is Color)
            {
                return new EstwColor((Color)value);
            }
            string strValue = value as string;
            if (strValue != null)
            {
                // Trimming first means blanks typed around a value in the grid affect neither the
                // name lookup nor the parse.
                strValue = strValue.Trim();
                if (AllEstwColorDefinitions.IsEstwAllColorDefinitionsColor(strValue))
                {
                    return new EstwColor(AllEstwColorDefinitions.GetColorFromName(strValue));
                }
                // A string that is no definition name, such as "20, 185, 255", is read by the
                // Color converter and then wrapped.
                return new EstwColor((Color)TypeDescriptor.GetConverter(typeof(Color)).ConvertFromInvariantString(strValue));
            }
            return base.ConvertFrom(context, culture, value);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (value is EstwColor)
            {
                if (destinationType == typeof(string))
                {
                    return AllEstwColorDefinitions.GetName((EstwColor)value);
                }
                if (destinationType == typeof(Color))
                {
                    // Unboxes the EstwColor; the implicit operator then yields its wrapped Color.
                    return (Color)(EstwColor)value;
                }
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
    #endregion
}
