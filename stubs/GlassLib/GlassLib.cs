// Stand-in for GlassLib, the wrapper of the Windows desktop window manager's colour
// (colorization). Only the members that VistaWall calls: the colour is kept in memory and each
// change is written as one line to standard output.
using System;
using System.Drawing;

namespace GlassLib
{
    public static class Dwm
    {
        private static DwmColorization colorization = DwmColorization.Default;

        public static DwmColorization Colorization
        {
            get { return colorization; }
            set
            {
                colorization = value;
                Console.WriteLine("GlassLib: Dwm.Colorization = #{0:X8} OpaqueBlend={1}", value.Color, value.OpaqueBlend);
            }
        }
    }

    public class DwmColorization
    {
        /// <summary>Packed ARGB: alpha in the top byte.</summary>
        public uint Color;
        public bool OpaqueBlend;

        public DwmColorization(Color color, bool opaqueBlend)
        {
            Color = (uint)color.ToArgb();
            OpaqueBlend = opaqueBlend;
        }

        /// <summary>What the desktop holds now.</summary>
        public static DwmColorization Current
        {
            get { return Dwm.Colorization; }
        }

        /// <summary>The desktop's colour as it comes.</summary>
        public static DwmColorization Default
        {
            get { return new DwmColorization(System.Drawing.Color.FromArgb(0x6B, 0x74, 0xB8, 0xFC), false); }
        }
    }
}
