using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using FenteRen;
using Microsoft.Win32;
using VistaWall;
using Xunit;

namespace VistaWall.Tests
{
    /// <summary>
    /// The program's jobs, through FrmConfig as Program builds it. config.xml, wall.bmp and
    /// trace.log lie beside Application.ExecutablePath, the test host; each test removes them.
    /// </summary>
    public class FrmConfigTests : IDisposable
    {
        readonly string exeDir = Path.GetDirectoryName(Application.ExecutablePath);
        readonly string pics = Path.Combine(Path.GetTempPath(), "vistawall-" + Guid.NewGuid().ToString("N"));

        public FrmConfigTests()
        {
            Directory.CreateDirectory(pics);
            Dispose();
        }

        public void Dispose()
        {
            foreach (string name in new[] { "config.xml", "wall.bmp", "trace.log" })
                File.Delete(Path.Combine(exeDir, name));
        }

        string MakePicture(string name, Color color)
        {
            string path = Path.Combine(pics, name);
            using (var bm = new Bitmap(4, 3))
            {
                using (var g = Graphics.FromImage(bm)) g.Clear(color);
                bm.Save(path, ImageFormat.Png);
            }
            return path;
        }

        void WriteConfig(Config config)
        {
            ConfigManager.SaveConfig(Path.Combine(exeDir, "config.xml"), ConfigFormat.XML, config);
        }

        Color WallColor()
        {
            using (var bm = new Bitmap(Path.Combine(exeDir, "wall.bmp")))
                return bm.GetPixel(0, 0);
        }

        static object Registry(string name)
        {
            using (var key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Control Panel\Desktop"))
                return key.GetValue(name);
        }

        [Fact]
        public void StartWithIntervalZeroChangesTheWallpaperToTheFirstFile()
        {
            MakePicture("b.png", Color.Blue);
            MakePicture("a.png", Color.Red);
            WriteConfig(new Config { Files = Path.Combine(pics, "*.png"), ChangeMethod = ChangeMethods.FILE_NAME });

            using (new FrmConfig())
            {
                Assert.Equal(Color.Red.ToArgb(), WallColor().ToArgb());
                Assert.Equal(exeDir + @"\wall.bmp", Registry("WallPaper"));
            }
        }
    }
}
