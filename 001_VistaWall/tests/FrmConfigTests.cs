/*
 * Drives FrmConfig end to end. Each test writes PNG pictures made of solid colour columns into its
 * own temp folder, optionally saves a Config beside the executable, and shows the form. It then
 * works the controls by name and checks the results through the wall.bmp pixel, the HKCU Control
 * Panel\Desktop values, the saved config, trace.log and Dwm.Colorization. Tests share state only
 * through those files and the registry, so each relies on the constructor and Dispose clearing the
 * three files.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using FenteRen;
using GlassLib;
using VistaWall;
using Xunit;

namespace VistaWall.Tests
{
    /// <summary>
    /// The program's jobs, through FrmConfig as Program builds it, shown on the stand-in desktop.
    /// config.xml, wall.bmp and trace.log lie beside Application.ExecutablePath, the test host;
    /// each test removes them.
    /// </summary>
    public class FrmConfigTests : IDisposable
    {
        readonly string exeDir = Path.GetDirectoryName(Application.ExecutablePath);
        /// <summary>
        /// A GUID-named folder per test instance means wildcard patterns match only the pictures
        /// this test made.
        /// </summary>
        readonly string pics = Path.Combine(Path.GetTempPath(), "vistawall-" + Guid.NewGuid().ToString("N"));
        string ConfigPath { get { return Path.Combine(exeDir, "config.xml"); } }

        public FrmConfigTests()
        {
            Directory.CreateDirectory(pics);
            // Dispose also serves as setup: clearing the files before the test means a run that
            // stopped before cleanup cannot leak a config or wallpaper into this one. File.Delete
            // does nothing for an absent file.
            Dispose();
        }

        public void Dispose()
        {
            foreach (string name in new[] { "config.xml", "wall.bmp", "trace.log" })
                File.Delete(Path.Combine(exeDir, name));
        }

        /// <summary>
        /// One pixel column per colour, two rows high, so pixel (0,0) is the first colour. The name
        /// may contain a subfolder, which must already exist.
        /// </summary>
        string MakePicture(string name, params Color[] columns)
        {
            string path = Path.Combine(pics, name);
            using (var bm = new Bitmap(columns.Length, 2))
            {
                for (int x = 0; x < columns.Length; x++)
                    for (int y = 0; y < 2; y++) bm.SetPixel(x, y, columns[x]);
                bm.Save(path, ImageFormat.Png);
            }
            return path;
        }

        /// <summary>a.png red, b.png green, c.png blue; by date c, b, a.</summary>
        void MakeThreePictures()
        {
            File.SetLastWriteTime(MakePicture("a.png", Color.Red), new DateTime(2020, 3, 1));
            File.SetLastWriteTime(MakePicture("b.png", Color.Lime), new DateTime(2020, 2, 1));
            File.SetLastWriteTime(MakePicture("c.png", Color.Blue), new DateTime(2020, 1, 1));
        }

        FrmConfig Start(Config config)
        {
            // With null nothing is written, so the form meets whatever file the test left there:
            // none after the constructor, or the garbage one written by a test.
            if (config != null) ConfigManager.SaveConfig(ConfigPath, ConfigFormat.XML, config);
            var form = new FrmConfig();
            // Tests assert straight after Start, so they expect the startup work (reading the
            // config, a first change) to be done by the time Show returns.
            form.Show();
            return form;
        }

        static T Find<T>(Form form, string name) where T : Control
        {
            // Searches all nested containers. Single throws unless exactly one control has the
            // name, so a renamed or duplicated control fails here.
            return (T)form.Controls.Find(name, true).Single();
        }

        static void Click(Form form, string name)
        {
            Find<Button>(form, name).PerformClick();
        }

        /// <summary>
        /// method and location are combo-box indexes, not enum values. Location index 2 is Stretch,
        /// as the defaults test shows.
        /// </summary>
        static void Apply(Form form, string files, int method, int location)
        {
            Find<TextBox>(form, "txtMain").Text = files;
            Find<ComboBox>(form, "cboChangeMethod").SelectedIndex = method;
            Find<ComboBox>(form, "cboChangeLocation").SelectedIndex = location;
            Click(form, "btnOK");
        }

        Config SavedConfig()
        {
            return (Config)ConfigManager.LoadConfig(ConfigPath, typeof(Config));
        }

        int WallColor()
        {
            // The using releases wall.bmp, which a file-based Bitmap keeps open, before the next
            // change rewrites it.
            using (var bm = new Bitmap(Path.Combine(exeDir, "wall.bmp")))
                return bm.GetPixel(0, 0).ToArgb();
        }

        static object Desktop(string name)
        {
            using (var key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Control Panel\Desktop"))
                return key.GetValue(name);
        }

        [Fact]
        public void StartWithIntervalZeroChangesTheWallpaperToTheFirstFile()
        {
            MakeThreePictures();
            using (Start(new Config { Files = Path.Combine(pics, "*.png"), ChangeMethod = ChangeMethods.FILE_NAME }))
            {
                // With ChangeSeconds left at zero the change happens at start, using the first
                // file by name: red a.png.
                Assert.Equal(Color.Red.ToArgb(), WallColor());
                // The registry must name the bitmap written beside the executable, not the PNG.
                Assert.Equal(exeDir + @"\wall.bmp", Desktop("WallPaper"));
                Assert.False(File.Exists(Path.Combine(exeDir, "trace.log")), "nothing failed");
            }
        }

        [Fact]
        public void StartWithIntervalAboveZeroChangesOnTheTimer()
        {
            MakeThreePictures();
            using (Start(new Config { Files = Path.Combine(pics, "*.png"), ChangeMethod = ChangeMethods.FILE_NAME, ChangeSeconds = 1 }))
            {
                // With a one-second interval nothing is written at start. The loop then pumps
                // messages for up to 60 × 100 ms, so a form timer on this thread can fire.
                Assert.False(File.Exists(Path.Combine(exeDir, "wall.bmp")));
                for (int i = 0; i < 60 && !File.Exists(Path.Combine(exeDir, "wall.bmp")); i++)
                {
                    Application.DoEvents();
                    Thread.Sleep(100);
                }
                Assert.Equal(Color.Red.ToArgb(), WallColor());
            }
        }

        [Fact]
        public void StartWithoutOrWithMalformedConfigUsesTheDefaults()
        {
            // With no config file the location box defaults to index 2, and the config saved by
            // that run holds Stretch.
            using (var form = Start(null))
                Assert.Equal(2, Find<ComboBox>(form, "cboChangeLocation").SelectedIndex);
            Assert.Equal(VistaWallAPI.WallpaperLocation.Stretch, SavedConfig().ChangeLocation);

            // An unreadable config must fall back to an interval of "0" and log the unknown-format
            // message rather than stop the form.
            File.WriteAllText(ConfigPath, "garbage");
            using (var form = Start(null))
            {
                Assert.Equal("0", Find<TextBox>(form, "txtChangeSeconds").Text);
                Assert.Contains("設定ファイルの形式が不明です", File.ReadAllText(Path.Combine(exeDir, "trace.log")));
            }
        }

        [Fact]
        public void TypedPatternsCountEachPictureOnceAndSkipBadFolders()
        {
            MakeThreePictures();
            File.WriteAllText(Path.Combine(pics, "note.txt"), "");
            Directory.CreateDirectory(Path.Combine(pics, "sub"));
            MakePicture(Path.Combine("sub", "d.png"), Color.White);
            using (var form = Start(null))
            {
                // pics\* matches a, b, c and note.txt but not sub\d.png. a.png is listed again,
                // and an empty entry and a missing folder are added. A count of 3 means the text
                // file is dropped, the repeat is merged, subfolders are not searched and both bad
                // entries are ignored. The label follows the text alone, with no button.
                Find<TextBox>(form, "txtMain").Text = string.Join(",", Path.Combine(pics, "*"),
                    Path.Combine(pics, "a.png"), "", Path.Combine(pics, "missing", "*.png"));
                Assert.StartsWith("選択されたファイル：3個", Find<Label>(form, "lblCount").Text);
            }
        }

        [Fact]
        public void ApplyingSortsByTheChosenOrderAndWrapsToTheFirstFile()
        {
            MakeThreePictures();
            int r = Color.Red.ToArgb(), g = Color.Lime.ToArgb(), b = Color.Blue.ToArgb();
            // Names run a, b, c and dates c, b, a, so every order is red-green-blue or its
            // reverse. The fourth colour repeats the first because a step past three files wraps
            // around.
            var orders = new[] { new[] { r, g, b, r }, new[] { b, g, r, b }, new[] { b, g, r, b }, new[] { r, g, b, r } };
            using (var form = Start(null))
            {
                for (int method = 1; method <= 4; method++)
                {
                    // Reset before each Apply so the method starts from its first file instead of
                    // the previous position.
                    Click(form, "btnReset");
                    Apply(form, Path.Combine(pics, "*.png"), method, 2);
                    // Apply itself already shows the first file, so three btnDoNow clicks cover
                    // the second, third and wrapped first.
                    var seen = new[] { WallColor(), 0, 0, 0 };
                    for (int i = 1; i < 4; i++)
                    {
                        Click(form, "btnDoNow");
                        seen[i] = WallColor();
                    }
                    Assert.Equal(orders[method - 1], seen);
                    Assert.Equal((ChangeMethods)method, SavedConfig().ChangeMethod);
                }
            }
        }

        [Fact]
        public void ThePositionIsWrittenAsTheRegistrysTileAndStyle()
        {
            MakeThreePictures();
            // Each pair is TileWallpaper and WallpaperStyle for location 0, 1, 2, which Windows
            // reads as centred, tiled and stretched.
            var expected = new[] { new[] { "0", "0" }, new[] { "1", "0" }, new[] { "0", "2" } };
            using (var form = Start(null))
            {
                for (int location = 0; location < 3; location++)
                {
                    Apply(form, Path.Combine(pics, "a.png"), 1, location);
                    Assert.Equal(expected[location], new[] { Desktop("TileWallpaper"), Desktop("Wallpaperstyle") });
                }
            }
        }

        [Fact]
        public void TheAeroOptionTintsWithTheAverageColourKeepingTheAlpha()
        {
            MakePicture("two.png", Color.FromArgb(200, 0, 0), Color.FromArgb(0, 100, 50));
            // Alpha 0x40 and OpaqueBlend true are preset so the test can see both survive the
            // tint.
            Dwm.Colorization = new DwmColorization(Color.FromArgb(0x40, 1, 2, 3), true);
            using (var form = Start(null))
            {
                Find<CheckBox>(form, "chkExtendAeroColor").Checked = true;
                Apply(form, Path.Combine(pics, "two.png"), 1, 2);
                // Average of (200,0,0) and (0,100,50) is (100,50,25), which is 0x64, 0x32, 0x19;
                // the preset alpha 0x40 stays on top.
                Assert.Equal(0x40643219u, Dwm.Colorization.Color);
                Assert.True(Dwm.Colorization.OpaqueBlend);

                Click(form, "btnResetAero");
                Assert.Equal(DwmColorization.Default.Color, Dwm.Colorization.Color);
            }
        }

        [Fact]
        public void AFileGoneMissingIsSkippedAndResetStartsAgain()
        {
            MakeThreePictures();
            using (var form = Start(null))
            {
                Apply(form, Path.Combine(pics, "*.png"), 1, 2);
                // After Apply the wall is red a.png. Deleting b.png makes the next step's file
                // vanish.
                File.Delete(Path.Combine(pics, "b.png"));
                Click(form, "btnDoNow");
                // The step that meets the deleted b.png is expected to leave red in place, and the
                // following one to reach c.png's blue.
                Assert.Equal(Color.Red.ToArgb(), WallColor());
                Click(form, "btnDoNow");
                Assert.Equal(Color.Blue.ToArgb(), WallColor());

                // Reset is expected to restart at the first file even after the skip.
                Click(form, "btnReset");
                Click(form, "btnDoNow");
                Assert.Equal(Color.Red.ToArgb(), WallColor());

                Click(form, "btnRemove");
                // Removing the wallpaper leaves an empty WallPaper value rather than deleting it.
                Assert.Equal("", Desktop("WallPaper"));
            }
        }

        [Fact]
        public void HiddenFormShowsTheAppliedSettingsAgainAndExitSavesTheConfig()
        {
            MakeThreePictures();
            string files = Path.Combine(pics, "*.png");
            using (var form = Start(null))
            {
                Apply(form, files, 1, 2);
                Click(form, "btnHide");
                Assert.False(form.Visible);

                // An edit made while hidden must be discarded: reopening restores the last applied
                // pattern.
                Find<TextBox>(form, "txtMain").Text = Path.Combine(pics, "a.png");
                // The tray menu item is a private field, so it is reached by reflection; renaming
                // it makes GetField return null.
                var menu = (ToolStripMenuItem)typeof(FrmConfig).GetField("Menu_Main_Config", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                menu.PerformClick();
                Assert.True(form.Visible);
                Assert.Equal(files, Find<TextBox>(form, "txtMain").Text);

                // The config is deleted first, so the checks below can only pass if exit writes it
                // anew.
                File.Delete(ConfigPath);
                Click(form, "btnDoNow");
                Click(form, "btnExit");
                var saved = SavedConfig();
                Assert.Equal(files, saved.Files);
                // Two pictures have been shown, a from Apply and b from btnDoNow, which leaves
                // changeIndex at 2.
                Assert.Equal(2, saved.changeIndex);
            }
        }
    }
}
