/*
 * Turns a value in degrees into degree-minute-second text with a hemisphere letter and back,
 * through TypeConverter overrides that a property grid or TypeDescriptor can call. The abstract
 * base holds the two hemisphere letters; LatitudeConverter supplies N and S, LongitudeConverter E
 * and W. ConvertFrom strips one sign or letter, splits the rest into up to three numbers and sums
 * them as degrees; ConvertTo rounds to 0.00001 second before splitting.
 */
using System;
using System.ComponentModel;
using System.Globalization;

namespace Brimeto.Core.CSD
{
    /// <summary>
    /// Converts between an angle in degrees (double) and the text a user reads and types:
    /// degrees, minutes and seconds with a hemisphere letter, e.g. 55°40'30.00000"N. Reading also
    /// takes spaces or colons between the parts, decimal degrees, a leading letter or a minus sign.
    /// </summary>
    public abstract class AngleConverter : TypeConverter
    {
        /// <summary>
        /// Uppercase letters, matched against the upper-cased input; the positive one is also
        /// written for zero.
        /// </summary>
        private readonly char positive;
        private readonly char negative;

        protected AngleConverter(char positive, char negative)
        {
            this.positive = positive;
            this.negative = negative;
        }

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
        }

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            return destinationType == typeof(string) || base.CanConvertTo(context, destinationType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (!(value is string text))
                return base.ConvertFrom(context, culture, value);
            culture = culture ?? CultureInfo.CurrentCulture;

            text = text.Trim().ToUpperInvariant();
            bool south = false;
            int signs = 0;
            // A leading letter or sign counts once, and the negative letter or '-' makes the
            // result negative.
            if (text.Length > 0 && (text[0] == positive || text[0] == negative || text[0] == '-' || text[0] == '+'))
            {
                south = text[0] == negative || text[0] == '-';
                text = text.Substring(1);
                signs++;
            }
            // With both a leading and a trailing marker, signs reaches 2 and the text is rejected,
            // so "-10S" fails.
            if (text.Length > 0 && (text[text.Length - 1] == positive || text[text.Length - 1] == negative))
            {
                south = text[text.Length - 1] == negative;
                text = text.Substring(0, text.Length - 1);
                signs++;
            }
            // '55 40 30', '55:40:30' and 55°40'30" all give parts 55, 40, 30; runs of separators
            // leave no empty parts.
            string[] parts = text.Split(new[] { '°', 'º', '\'', '"', '′', '″', ':', ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (signs > 1 || parts.Length == 0 || parts.Length > 3)
                throw new FormatException(string.Format("'{0}' is not an angle.", value));

            double degrees = 0;
            for (int i = 0; i < parts.Length; i++)
            {
                // AllowDecimalPoint permits no sign or thousands separator inside a part, so such
                // text makes Parse throw FormatException.
                double part = double.Parse(parts[i], NumberStyles.AllowDecimalPoint, culture);
                // Minutes and seconds must stay below 60, but degrees are unbounded.
                if (i > 0 && part >= 60)
                    throw new FormatException(string.Format("'{0}' is not an angle.", value));
                // Part i is divided by 60^i: 55, 40, 30.5 gives 55 + 0.666667 + 0.008472 =
                // 55.675139.
                degrees += part / Math.Pow(60, i);
            }
            return south ? -degrees : degrees;
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType != typeof(string) || !(value is double))
                return base.ConvertTo(context, culture, value, destinationType);
            culture = culture ?? CultureInfo.CurrentCulture;

            double angle = (double)value;
            // Rounding total seconds first lets carries happen once: 0.0166666666° is 59.99999976
            // s, rounds to 60.00000 and prints as 0°01'00.00000".
            double seconds = Math.Round(Math.Abs(angle) * 3600, 5);
            // Casts truncate, which acts as floor because seconds is never negative.
            int degrees = (int)(seconds / 3600);
            seconds -= degrees * 3600;
            int minutes = (int)(seconds / 60);
            seconds -= minutes * 60;
            // For latitude, -12.5 prints 12°30'00.00000"S.
            return string.Format(culture, "{0}°{1:00}'{2:00.00000}\"{3}", degrees, minutes, seconds, angle < 0 ? negative : positive);
        }
    }

    public class LatitudeConverter : AngleConverter
    {
        public LatitudeConverter() : base('N', 'S')
        {
        }
    }

    public class LongitudeConverter : AngleConverter
    {
        public LongitudeConverter() : base('E', 'W')
        {
        }
    }
}
