/*
 * Converts between text and System.Drawing.Color, trying GeneralRegex's RGB pattern, then its
 * color-name pattern, then an integer ARGB value, then a bare name. A second overload returns a
 * default color instead of a bad result.
 */
using System.Text.RegularExpressions;
using System.Drawing;

namespace SmartGanttConfiguration.util
{
    public  class ColorUtil
    {
        public static Color GetColor(string colorText)
        {
            if (GeneralRegex.RgbMatch(colorText).Success)
            {
                    return ColorTranslator.FromHtml(colorText);            
            }
            else
            {
                Match m = GeneralRegex.ColorName(colorText);
                if (m.Success)
                {
                    return Color.FromName(m.Groups[1].Value);
                }
                else
                {
                    // An integer is read as packed ARGB, so -16777216 (0xFF000000) gives opaque
                    // black.
                    if (int.TryParse(colorText, out int integer))
                        return Color.FromArgb(integer);
                    else
                        return Color.FromName(colorText);
                }
            }
        }

        public static Color GetColor(string colorText, Color defaultColor)
        {
            if (string.IsNullOrWhiteSpace(colorText))
                return defaultColor;

            try
            {
                var color = GetColor(colorText);
                // 파싱 성공했으나 이름있는 색상이 아닌 경우 (잘못된 값으로 인식)
                if (color.IsNamedColor && !color.IsKnownColor)
                    return defaultColor;
                return color;
            }
            catch
            {
                return defaultColor;
            }
        }

        public static string GetColorText(Color color)
        {
            return GeneralRegex.ColorFormatting(color);
        }

        /// <summary>
        /// Alpha is ignored, so a fully transparent red equals opaque red.
        /// </summary>
        public static bool Equals(Color color1, Color color2)
        {
            return color1.R == color2.R &&
                   color1.G == color2.G &&
                   color1.B == color2.B;
        }

    }
}
