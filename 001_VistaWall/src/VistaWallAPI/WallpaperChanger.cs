/*
 * Sets and clears the Windows desktop wallpaper by writing values under the current user's Control
 * Panel\Desktop registry key and then calling SystemParametersInfo so the change is saved and
 * broadcast. It also recolors the DWM glass through GlassLib, optionally keeping the current alpha
 * and opaque-blend setting. GetBitmapAvgColor computes a bitmap's mean color by summing its 24-bit
 * pixels, and its result can be passed to SetAeroColor.
 */
using System.Runtime.InteropServices;
using Microsoft.Win32;
using System.Drawing;

namespace VistaWallAPI
{
    public class WallpaperChanger
    {
        private const int SPI_SETDESKWALLPAPER = 20;
        private const int SPIF_UPDATEINIFILE = 1;
        private const int SPIF_SENDWININICHANGE = 2;

        /// <summary>
        /// With the default ANSI charset the runtime binds to the A variant of this function, which
        /// matches the LPStr marshalling of the path.
        /// </summary>
        [DllImport("user32", EntryPoint = "SystemParametersInfo")]
        private static extern int SystemParametersInfo(
            int uAction,
            int uParam,
            [MarshalAs(UnmanagedType.LPStr)] string lpvParam,
            int fuWinIni
            );

        public static void SetWallpaper(string bitmapFile, WallpaperLocation style)
        {
            RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Control Panel\Desktop", true);

            // If the key cannot be opened, the registry writes are skipped but
            // SystemParametersInfo still runs with the path.
            if (key != null)
            {
                switch (style)
                {
                    // Fill writes tile 1 with style 0, and Stretch writes tile 0 with style 2;
                    // Center and any other value fall to the default, tile 0 with style 0.
                    case WallpaperLocation.Fill:
                        key.SetValue("TileWallpaper", "1");
                        key.SetValue("Wallpaperstyle", "0");
                        break;

                    case WallpaperLocation.Stretch:
                        key.SetValue("TileWallpaper", "0");
                        key.SetValue("Wallpaperstyle", "2");
                        break;

                    default:
                        key.SetValue("TileWallpaper", "0");
                        key.SetValue("Wallpaperstyle", "0");
                        break;
                }

                key.SetValue("WallPaper", bitmapFile);
                key.Close();
            }

            // The flags combine to 3, which both persists the setting and notifies other windows
            // of the change.
            SystemParametersInfo(SPI_SETDESKWALLPAPER,
                                 0,
                                 bitmapFile,
                                 SPIF_UPDATEINIFILE | SPIF_SENDWININICHANGE);
        }

        public static void RemoveWallpaper()
        {
            RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Control Panel\Desktop", true);

            if (key != null)
            {
                key.SetValue("WallPaper", "");
                key.Close();
            }

            SystemParametersInfo(SPI_SETDESKWALLPAPER,
                                 0,
                                 "",
                                 SPIF_UPDATEINIFILE | SPIF_SENDWININICHANGE);
        }
    
        public static void SetAeroColor(Color avgcol, bool changeAlpha, bool opaque, bool changeOpaque)
        {
            // The current opaque-blend setting is kept unless changeOpaque asks for the supplied
            // one.
            bool useOpaqueBlending = GlassLib.DwmColorization.Current.OpaqueBlend;

            if (changeOpaque)
            {
                useOpaqueBlending = opaque;
            }

            if (!changeAlpha)
            {
                // Shifting the current ARGB value right by 24 bits keeps only its alpha byte, so
                // 0x6B112233 gives 0x6B; that alpha replaces avgcol's own while its RGB is kept.
                avgcol = Color.FromArgb((int)(GlassLib.DwmColorization.Current.Color >> 24), avgcol);
            }

            GlassLib.Dwm.Colorization = new GlassLib.DwmColorization(avgcol, useOpaqueBlending);
        }

        /// <summary>
        /// Declared unsafe, so the project must allow unsafe code.
        /// </summary>
        public static unsafe Color GetBitmapAvgColor(Bitmap bmp)
        {
            // Long accumulators: one channel's sum can reach 255 times the pixel count, which
            // exceeds int above about 8.4 million pixels.
            long R = 0;
            long G = 0;
            long B = 0;

            int width = bmp.Width;
            int height = bmp.Height;

            // Locking as Format24bppRgb gives 3 bytes per pixel in B, G, R order whatever the
            // source format, and the offsets below rely on that.
            System.Drawing.Imaging.BitmapData bitmapData = bmp.LockBits(new Rectangle(0, 0, width, height), System.Drawing.Imaging.ImageLockMode.ReadOnly, System.Drawing.Imaging.PixelFormat.Format24bppRgb);

            byte* bitmapDataPtr = (byte*)bitmapData.Scan0.ToPointer();
            #region traverse image pixels
            for (int j = 0; j < height; ++j)
            {
                for (int i = 0; i < width; ++i)
                {
                    // Calculate pixel adresses
                    byte* pixel = bitmapDataPtr + i * 3;
                    byte b = *pixel;
                    byte g = *(pixel + 1);
                    byte r = *(pixel + 2);

                    R += r;
                    G += g;
                    B += b;
                }
                //jump bytes between rows
                bitmapDataPtr += bitmapData.Stride;
            }
            #endregion

            bmp.UnlockBits(bitmapData);

            // Integer division truncates; red values 10, 10 and 11 sum to 31, and 31 / 3 gives 10.
            R /= (width * height);
            G /= (width * height);
            B /= (width * height);
            return Color.FromArgb((int)R, (int)G, (int)B);
        }
    }

    public enum WallpaperLocation
    {
        Center = 0,
        Fill = 1,
        Stretch = 2,
    }
}
