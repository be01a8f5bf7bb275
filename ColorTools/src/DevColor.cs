/*
 * Holds one color in two forms at once: HLS on a 0–240 scale and RGB on a 0–255 scale. Whichever
 * triple was not supplied is computed when the object is built. FromHLS and FromRGB are the only
 * way to reach the private constructor, and they pick the conversion direction through ColorType.
 * The HLS-to-RGB direction uses integer arithmetic and the HueToRGB helper, while the RGB-to-HLS
 * direction uses System.Drawing.Color's float hue, saturation and brightness. Instances never
 * change, and Color and HTML build display values from the stored RGB.
 */
using System;
using System.Drawing;
namespace ColorTools
{
    public class DevColor
    {
        public const int HLSMAX = 240;
        public const int RGBMAX = 255;

        private readonly int _hue;
        private readonly int _sat;
        private readonly int _lum;

        private readonly int _red;
        private readonly int _green;
        private readonly int _blue;

        private DevColor(ColorType colorType, int hueOrRed, int satOrGreen, int lumOrBlue)
        {
            if (colorType == ColorType.HSL)
            {
                _hue = hueOrRed;
                _sat = satOrGreen;
                _lum = lumOrBlue;

                // Zero saturation is a gray whose hue is ignored: each channel is lum rescaled to
                // 0–255, e.g. lum 120 gives 120*255/240 = 127.
                if (_sat == 0)
                {
                    _blue = _green = _red = _lum * RGBMAX / HLSMAX;
                }
                else
                {
                    int magic1, magic2;

                    // magic2 and magic1 are the upper and lower channel levels on the 0–240 scale;
                    // adding HLSMAX/2 before dividing by HLSMAX rounds to nearest instead of
                    // truncating.
                    if (_lum <= (HLSMAX / 2))
                    {
                        magic2 = (_lum * (HLSMAX + _sat) + (HLSMAX / 2)) / HLSMAX;
                    }
                    else
                    {
                        magic2 = _lum + _sat - ((_lum * _sat) + (HLSMAX / 2)) / HLSMAX;
                    }

                    magic1 = 2 * _lum - magic2;

                    // Red and blue sample the hue a third of the circle ahead of and behind green.
                    // For hue 0, sat 240, lum 120: magic2 = (120*480+120)/240 = 240 and magic1 =
                    // 0. Red reads hue 80 and gets 240, green reads hue 0 and gets 0, and blue
                    // reads -80, wrapped to 160, and gets 0. That gives RGB 255, 0, 0.
                    _red   = (HueToRGB(magic1, magic2, _hue + (HLSMAX / 3)) * RGBMAX + (HLSMAX / 2)) / HLSMAX;
                    _green = (HueToRGB(magic1, magic2, _hue) * RGBMAX + (HLSMAX / 2)) / HLSMAX;
                    _blue  = (HueToRGB(magic1, magic2, _hue - (HLSMAX / 3)) * RGBMAX + (HLSMAX / 2)) / HLSMAX;
                }
            }
            else if (colorType == ColorType.RGB)
            {
                _red = hueOrRed;
                _green = satOrGreen;
                _blue = lumOrBlue;
                // Color.FromArgb throws for a component outside 0–255. GetHue returns degrees
                // 0–360, while GetSaturation and GetBrightness return 0–1, so all three are
                // rescaled to 240.
                Color c = System.Drawing.Color.FromArgb(_red, _green, _blue);

                // convert from 360 to 240, the hue value is rounded down to an int
                _hue = (int)Math.Floor(c.GetHue() * HLSMAX / 360.0);
                // Flooring truncates, e.g. a saturation of 0.999 becomes 239, not 240.
                _sat = (int)Math.Floor(c.GetSaturation() * HLSMAX);
                _lum = (int)Math.Floor(c.GetBrightness() * HLSMAX);                
            }
        }

        public int Hue { get { return _hue; } }
        public int Sat { get { return _sat; } }
        public int Lum { get { return _lum; } }

        public int Red { get { return _red; } }
        public int Green { get { return _green; } }
        public int Blue { get { return _blue; } }

        public string HTML
        {
            get
            {
                return string.Format("#{0:X2}{1:X2}{2:X2}", Red, Green, Blue);
            }
        }

        public Color Color 
        {
            get
            {
                // Clamping is needed because FromHLS does no range check on its inputs, and
                // Color.FromArgb would throw on an out-of-range channel.
                int r = Red, g = Green, b = Blue;
                if (r < 0) r = 0;
                if (r > RGBMAX) r = RGBMAX;
                if (g < 0) g = 0;
                if (g > RGBMAX) g = RGBMAX;
                if (b < 0) b = 0;
                if (b > RGBMAX) b = RGBMAX;
                return Color.FromArgb(r, g, b);
            }
        }

        public static DevColor FromHLS(int hue, int sat, int lum)
        {
            return new DevColor( ColorType.HSL, hue, sat, lum );
        }

        public static DevColor FromRGB(int red, int green, int blue)
        {
            return new DevColor(ColorType.RGB, red, green, blue);
        }

        //HLS (hue; luminance; and saturation)
        //RGB(red; green, and blue)        

        private static int HueToRGB(int n1, int n2, int hue)
        {
            if (hue < 0)
            {
                hue += HLSMAX;
            }

            if (hue > HLSMAX)
            {
                hue -= HLSMAX;
            }

            // This is a piecewise ramp. In the first sixth (hue 0–39) it rises from n1 to n2, up
            // to the half (40–119) it stays at n2, up to two thirds (120–159) it falls back to n1,
            // and it is n1 for the rest. The +20 is half the divisor 40, so the ramps round to
            // nearest.
            if (hue < (HLSMAX / 6))
            {
                return (n1 + (((n2 - n1) * hue + 20) / (HLSMAX / 6)));
            }
            else if (hue < (HLSMAX / 2))
            {
                return n2;
            }
            else if (hue < ((HLSMAX * 2) / 3))
            {
                return (n1 + (((n2 - n1) * (((HLSMAX * 2) / 3) - hue) + 20) / (HLSMAX / 6)));
            }
            else
                return (n1);
        }


        public enum ColorType
        {
            HSL,
            RGB
        }
    }
}
