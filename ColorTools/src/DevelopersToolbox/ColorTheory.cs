/*
 * Builds small color schemes from a base DevColor by shifting its hue or luminance on the 0–240
 * HLS scale and rebuilding each variant with FromHLS. Each method returns a new list whose first
 * entry is the base color itself, followed by the derived colors in a fixed order. Hue offsets are
 * brought back into range by one addition or subtraction, or by a loop in two places, and
 * luminance changes are clamped to 0–240. Variants marked as a tint set saturation to 0, and
 * because DevColor ignores hue at zero saturation, they come out as a gray at the base luminance.
 */
using System.Collections.Generic;

using ColorTools;

namespace DevelopersToolbox
{
    public class ColorTheory
    {
        /// <summary>
        /// Returns two colors; 120 is half the 240-unit hue circle, so e.g. hue 200 pairs with 320
        /// - 240 = 80.
        /// </summary>
        public static IList<DevColor> Compimentary(DevColor color)
        {
            IList<DevColor> list = new List<DevColor>();
            list.Add(color);

            // add complimentary,  add 120 to , calc it manually
            int hue = color.Hue + 120;
            while (hue > DevColor.HLSMAX) hue -= DevColor.HLSMAX;

            list.Add(DevColor.FromHLS(hue, color.Sat, color.Lum));
            return list;
        }

        /// <summary>
        /// Returns four colors: the base, a darker one, a lighter one and a gray. The ±72 step is
        /// 30% of 240 and is clamped, so a base lum of 50 gives a darker lum of 0.
        /// </summary>
        public static IList<DevColor> Monocromatic(DevColor color)
        {
            IList<DevColor> list = new List<DevColor>();
            list.Add(color);
            // add two others of same hue, one darker and one lighter
            // 30% darker
            int hue = color.Hue;
            int sat = color.Sat;
            int lum = color.Lum - 72;
            if (lum < 0) lum = 0;
            list.Add(DevColor.FromHLS(hue, sat, lum));

            // 30% lighter
            hue = color.Hue;
            sat = color.Sat;
            lum = color.Lum + 72;
            if (lum > DevColor.HLSMAX) lum = DevColor.HLSMAX;
            list.Add(DevColor.FromHLS(hue, sat, lum));

            // a tint
            hue = color.Hue + 68;
            sat = 0;
            lum = color.Lum;
            if (hue > DevColor.HLSMAX) hue -= DevColor.HLSMAX;
            list.Add(DevColor.FromHLS(hue, sat, lum));

            return list;
        }

        /// <summary>
        /// Returns five colors: the base, hues 13 below and above it at the same sat and lum, a
        /// version 48 (20% of 240) lighter, and a gray.
        /// </summary>
        public static IList<DevColor> Analogous(DevColor color)
        {
            IList<DevColor> list = new List<DevColor>();
            list.Add(color);

            // min hues on either side, by changing hue to the same hue as the 
            // two hues to it's left and right in the hues arrangement on the 
            // picker, resulting in same lum, same sat hence analogous 
            int hue = color.Hue - 13;
            int sat = color.Sat;
            int lum = color.Lum;
            if (hue < 0) hue += DevColor.HLSMAX;
            list.Add(DevColor.FromHLS(hue, sat, lum));         

            hue = color.Hue + 13;
            sat = color.Sat;
            lum = color.Lum;
            while (hue > DevColor.HLSMAX) hue -= DevColor.HLSMAX;
            list.Add(DevColor.FromHLS(hue, sat, lum));

            // one lighter
            hue = color.Hue;
            sat = color.Sat;
            // A base luminance above 192 would pass a value over 240, so it is held at 240.
            lum = color.Lum + 48;
            if (lum > DevColor.HLSMAX) lum = DevColor.HLSMAX;
            list.Add(DevColor.FromHLS(hue, sat, lum));

            // a tint
            hue = color.Hue + 68;
            sat = 0;
            lum = color.Lum;
            if (hue > DevColor.HLSMAX) hue -= DevColor.HLSMAX;
            list.Add(DevColor.FromHLS(hue, sat, lum));
            
            return list;
        }

        /// <summary>
        /// Returns three colors spaced 80 apart, a third of the circle each; hue 200 yields 280 →
        /// 40 and 360 → 120.
        /// </summary>
        public static IList<DevColor> Triadic(DevColor color)
        {
            IList<DevColor> list = new List<DevColor>();
            list.Add(color);
            

            int hue = color.Hue + 80;
            int sat = color.Sat;
            int lum = color.Lum;
            if (hue > DevColor.HLSMAX) hue -= DevColor.HLSMAX;
            list.Add(DevColor.FromHLS(hue, sat, lum));

            hue = color.Hue + 160;
            sat = color.Sat;
            lum = color.Lum;
            if (hue > DevColor.HLSMAX) hue -= DevColor.HLSMAX;
            list.Add(DevColor.FromHLS(hue, sat, lum));

            return list;
        }

        /// <summary>
        /// Returns four colors at hue steps of 61, 122 and 183; hue 100 yields 161, 222 and 283 →
        /// 43.
        /// </summary>
        public static IList<DevColor> Tetradic(DevColor color)
        {
            IList<DevColor> list = new List<DevColor>();
            list.Add(color);
            
            int hue = color.Hue + 61;
            int sat = color.Sat;
            int lum = color.Lum;
            if (hue > DevColor.HLSMAX) hue -= DevColor.HLSMAX;
            list.Add(DevColor.FromHLS(hue, sat, lum));

            hue = color.Hue + 122;
            sat = color.Sat;
            lum = color.Lum;
            if (hue > DevColor.HLSMAX) hue -= DevColor.HLSMAX;
            list.Add(DevColor.FromHLS(hue, sat, lum));

            hue = color.Hue + 183;
            sat = color.Sat;
            lum = color.Lum;
            if (hue > DevColor.HLSMAX) hue -= DevColor.HLSMAX;
            list.Add(DevColor.FromHLS(hue, sat, lum));           


            return list;
        }

        /// <summary>
        /// Returns five colors: the base, hue +13, the two hues 100 on either side of the base, and
        /// a gray; hue 30 gives 43, 130 and -70 → 170.
        /// </summary>
        public static IList<DevColor> SplitComplimentary(DevColor color)
        {
            IList<DevColor> list = new List<DevColor>();
            list.Add(color);

            // OUR HUE IS A CIRCULAR SCALE
            // COMPLIMENTARY IS 120 DEVS CLOCKWISE 180 DEVS FROM ORIGNAL

            int hue = color.Hue + 13;
            int sat = color.Sat;
            int lum = color.Lum;
            if (hue > DevColor.HLSMAX) hue -= DevColor.HLSMAX;
            list.Add(DevColor.FromHLS(hue, sat, lum));

            hue = color.Hue + 100;
            sat = color.Sat;
            lum = color.Lum;
            if (hue > DevColor.HLSMAX) hue -= DevColor.HLSMAX;
            list.Add(DevColor.FromHLS(hue, sat, lum));

            hue = color.Hue - 100;
            sat = color.Sat;
            lum = color.Lum;
            if (hue < 0) hue += DevColor.HLSMAX;
            list.Add(DevColor.FromHLS(hue, sat, lum));

            // do a tint
            hue = color.Hue + 68;
            sat = 0;
            lum = color.Lum;
            if (hue > DevColor.HLSMAX) hue -= DevColor.HLSMAX;
            list.Add(DevColor.FromHLS(hue, sat, lum));

            return list;
        }       
    }

}
