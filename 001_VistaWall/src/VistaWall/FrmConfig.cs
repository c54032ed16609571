/*
 * Runs a tray-resident wallpaper changer: a settings window edits a Config, and a timer or button
 * steps through a list of image files, converting each to a BMP beside the executable and setting
 * it as the wallpaper. Typing paths rebuilds tempfilelist from disk, and _getConfig copies it into
 * filelist and sorts it by the chosen order, so nothing typed takes effect until that call.
 * _applyConfig then either starts the timer or, when the interval is zero, changes once
 * immediately; _OnTimer walks filelist using config.changeIndex. Settings, including the position,
 * are written to config.xml on OK and on closing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using FenteRen;
using System.IO;
using System.Drawing.Imaging;
using GlassLib;
using System.Diagnostics;
using VistaWallAPI;
using Debug = FenteRen.Debug;

namespace VistaWall
{
    public partial class FrmConfig : Form
    {
        Debug debug;
        /// <summary>
        /// The applied settings and list position; _getConfig replaces it, so until then the
        /// controls only hold unapplied edits.
        /// </summary>
        Config config;

        //有効なファイル名一覧
        string[] filelist;
        /// <summary>
        /// Latest matches from the text box; filelist is the applied, sorted list that _OnTimer
        /// walks, and the two share one array after _getConfig.
        /// </summary>
        string[] tempfilelist;

        public FrmConfig()
        {
            InitializeComponent();

            this.Text += " " + Application.ProductVersion;

            niMain.Icon = this.Icon;
            niMain.Text = this.Text;
            niMain.Visible = true;

            debug = new Debug();

            // Loading always leaves a config: the file's, or the defaults when the file is missing
            // or cannot be read.
            _loadConfig(Path.GetDirectoryName(Application.ExecutablePath) + @"\config.xml");

            // Order matters: loading never builds a file list, so filling the controls fires the
            // text box's change event (when the text differs) to match files, and reading them
            // back sorts that match into filelist before _applyConfig uses it.
            _setConfig(config);
            config = _getConfig();
            // With an interval of 0 this already changes the wallpaper once at start-up.
            _applyConfig();
        }

        private void FrmConfig_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Saves config, not the controls, so edits never applied with OK are dropped; the
            // saved changeIndex lets the order resume after a restart.
            _saveConfig(Path.GetDirectoryName(Application.ExecutablePath) + @"\config.xml");
        }

        private void btnDESKTOP_Click(object sender, EventArgs e)
        {
            Process.Start("control.exe", "DESKTOP");
        }
        private void btnDoNow_Click(object sender, EventArgs e)
        {
            // One change from the current position; the timer keeps its own schedule.
            _OnTimer();
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            // The next change shows the first file of the current order; a random order is not
            // reshuffled.
            config.changeIndex = 0;
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnHide_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Minimized;
            this.Hide();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Read the controls first, so the file saved and the timer applied both reflect the
            // new settings and sorted list.
            config = _getConfig();
            _saveConfig(Path.GetDirectoryName(Application.ExecutablePath) + @"\config.xml");
            _applyConfig();
        }

        private void Menu_Main_Config_Click(object sender, EventArgs e)
        {
            // Refills the controls from the applied settings, discarding edits never confirmed
            // with OK; this also rebuilds tempfilelist from disk but leaves filelist alone.
            _setConfig(config);
            this.Show();
            WindowState = FormWindowState.Normal;
        }

        private void Menu_Main_Exit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void niMain_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            Menu_Main_Config_Click(this, null);
        }

        private void txtMain_TextChanged(object sender, EventArgs e)
        {
            //カンマで分割して拡張子で選別してファイル名一覧を作る
            // Entries are comma separated and each is a directory plus a file name pattern that
            // may hold * or ?; empty entries from doubled or trailing commas are skipped.
            string[] entries = txtMain.Text.Split(',');
            List<string> files = new List<string>();

            foreach (string entry in entries)
            {
                if (entry == "") continue;

                try
                {
                    // For C:\pics\*.jpg this gives C:\pics and *.jpg; a plain file path matches
                    // just that file.
                    string dir = Path.GetDirectoryName(entry);
                    string pattern = Path.GetFileName(entry);

                    string[] matches = Directory.GetFiles(dir, pattern, SearchOption.TopDirectoryOnly);

                    //各ファイルの拡張子を検査する、対象拡張子ならリストへ
                    foreach (string match in matches)
                    {
                        string ext = Path.GetExtension(match).ToLower();
                        if (ext==".jpg"||ext==".gif"||ext==".bmp"||ext==".png")
                        {
                            if (!files.Contains(match)) files.Add(match);
                        }
                    }
                }
                catch (ArgumentException)
                {
                    //何かパスとして無効な文字列がある。スルー
                }
                catch (IOException)
                {
                    //フォルダが見つからない。スルー
                }
                catch (UnauthorizedAccessException)
                {
                    //アクセスできないフォルダ。スルー
                }
            }

            // changeIndex is the next position, since _OnTimer advances it after each change; the
            // count is of the new match, not of filelist.
            lblCount.Text = "選択されたファイル：" + files.Count + "個／現在" + (config.changeIndex + 1) + "個目";

            // Only a candidate list; filelist changes when _getConfig runs on OK.
            tempfilelist = files.ToArray();
        }

        private void btnFolder_Click(object sender, EventArgs e)
        {
            if (ofdMain.ShowDialog(this) == DialogResult.OK)
            {
                txtMain.Text = _StringArrayToString(ofdMain.FileNames);
            }

        }

        private void btnResetAero_Click(object sender, EventArgs e)
        {
            Dwm.Colorization = DwmColorization.Default;
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            WallpaperChanger.RemoveWallpaper();
        }

        private void tmrMain_Tick(object sender, EventArgs e)
        {
            _OnTimer();
        }

        /// <summary>
        /// configの内容をコントロールに反映する
        /// </summary>
        private void _setConfig(Config cfg)
        {
            //ファイル
            txtMain.Text = cfg.Files;

            //変更制御方法
            switch (cfg.ChangeMethod)
            {
                // Indexes follow the order of the combo box items; an unknown method falls back to
                // random.
                case ChangeMethods.RANDOM:
                default:
                    cboChangeMethod.SelectedIndex = 0;
                    break;
                case ChangeMethods.FILE_NAME:
                    cboChangeMethod.SelectedIndex = 1;
                    break;
                case ChangeMethods.FILE_NAMER:
                    cboChangeMethod.SelectedIndex = 2;
                    break;
                case ChangeMethods.FILE_DATE:
                    cboChangeMethod.SelectedIndex = 3;
                    break;
                case ChangeMethods.FILE_DATER:
                    cboChangeMethod.SelectedIndex = 4;
                    break;
            }

            //壁紙位置
            switch (cfg.ChangeLocation)
            {
                case WallpaperLocation.Center:
                default:
                    cboChangeLocation.SelectedIndex = 0;
                    break;
                case WallpaperLocation.Fill:
                    cboChangeLocation.SelectedIndex = 1;
                    break;
                case WallpaperLocation.Stretch:
                    cboChangeLocation.SelectedIndex = 2;
                    break;
            }

            //壁紙変更間隔
            int seconds = cfg.ChangeSeconds;
            // A negative stored interval is shown as 0, meaning no automatic change.
            if (seconds < 0) seconds = 0;
            txtChangeSeconds.Text = seconds.ToString();

            //Aero色をあわせる
            chkExtendAeroColor.Checked = cfg.AeroFitColor;
        }

        /// <summary>
        /// コントロールに反映された内容をconfigに書き込む
        /// </summary>
        private Config _getConfig()
        {
            Config config = new Config();

            //場所
            config.Files = txtMain.Text;
            // filelist now shares tempfilelist's array, and the sorts below reorder it in place.
            filelist = tempfilelist;
            // The position carries over, so a list shorter than it is wrapped by _OnTimer.
            config.changeIndex = this.config.changeIndex;

            //変更制御方法
            switch (cboChangeMethod.SelectedIndex)
            {
                case 0:
                default:
                    config.ChangeMethod = ChangeMethods.RANDOM;
                    _SortFiles_RAND(ref filelist);
                    // This resets the position on the current config, not on the new object being
                    // built, so the value returned still carries the position read above.
                    this.config.changeIndex = 0;
                    break;
                case 1:
                    config.ChangeMethod = ChangeMethods.FILE_NAME;
                    _SortFiles_NAME(ref filelist, true);
                    break;
                case 2:
                    config.ChangeMethod = ChangeMethods.FILE_NAMER;
                    _SortFiles_NAME(ref filelist, false);
                    break;
                case 3:
                    config.ChangeMethod = ChangeMethods.FILE_DATE;
                    _SortFiles_DATE(ref filelist, true);
                    break;
                case 4:
                    config.ChangeMethod = ChangeMethods.FILE_DATER;
                    _SortFiles_DATE(ref filelist, false);
                    break;
            }

            //壁紙の位置
            switch (cboChangeLocation.SelectedIndex)
            {
                case 0:
                default: config.ChangeLocation = WallpaperLocation.Center; break;
                case 1: config.ChangeLocation = WallpaperLocation.Fill; break;
                case 2: config.ChangeLocation = WallpaperLocation.Stretch; break;
            }

            //壁紙変更間隔
            int seconds = 0;
            // Text that is not an integer leaves 0, turning automatic change off; a negative
            // number is kept, but _applyConfig treats it as off too.
            int.TryParse(txtChangeSeconds.Text, out seconds);
            config.ChangeSeconds = seconds;

            //Aeroの色をあわせる
            config.AeroFitColor = chkExtendAeroColor.Checked;

            return config;
        }

        /// <summary>
        /// Sorts files in place by last write time, oldest first when up is true; files whose time
        /// cannot be read sort last, or first when reversed.
        /// </summary>
        private void _SortFiles_DATE(ref string[] files, bool up)
        {
            if (files == null || files.Length <= 1) return;
            
            DateTime[] dates = new DateTime[files.Length];
            for (int i = 0; i < dates.Length; i++)
            {
                try
                {
                    dates[i] = File.GetLastWriteTime(files[i]);
                }
                catch (Exception)
                {
                    dates[i] = DateTime.MaxValue;
                }
            }

            // Sorts files with their dates as keys, e.g. times {3, 1, 2} reorder a, b, c to b, c,
            // a.
            Array.Sort(dates, files);

            if (!up) Array.Reverse(files);

        }

        private void _SortFiles_NAME(ref string[] files, bool up)
        {
            if (files == null || files.Length <= 1) return;

            // Uses the default string comparison, so order follows the full paths, not just the
            // file names.
            Array.Sort(files);

            if (!up) Array.Reverse(files);
            


        }

        /// <summary>
        /// Shuffles in place by sorting the files against one random key each; with zero or one
        /// file there is nothing to shuffle.
        /// </summary>
        private void _SortFiles_RAND(ref string[] files)
        {
            if (files == null || files.Length <= 1) return;
            
            int[] keys = new int[files.Length];
            Random random = new Random();
            for (int i = 0; i < keys.Length; i++)
            {
                keys[i] = random.Next();
            }

            Array.Sort(keys, files);

        }

        /// <summary>
        /// Joins with commas and trims commas and both ASCII and full-width spaces from the ends,
        /// e.g. {a.jpg, b.jpg} gives a.jpg,b.jpg.
        /// </summary>
        private string _StringArrayToString(string[] files)
        {
            if (files == null || files.Length == 0) return "";

            StringBuilder sb = new StringBuilder();
            foreach (string file in files)
            {
                sb.Append(file);
                sb.Append(',');
            }

            return sb.ToString().Trim(new char[] { ' ', '　', ',' });
        }

        /// <summary>
        /// 現在のConfigをファイルに保存する
        /// </summary>
        private void _saveConfig(string path)
        {
            try
            {
                ConfigManager.SaveConfig(path, ConfigFormat.XML, config);
            }
            catch (Exception ex)
            {
                debug.Error(ex.Message);
                Debug.DumpException(ex);
            }
        }

        /// <summary>
        /// configファイルがあれば読込む
        /// </summary>
        private void _loadConfig(string path)
        {
            if (File.Exists(path))
            {
                try
                {
                    // On any read or parse failure the error is logged and the defaults are used.
                    config = (Config)ConfigManager.LoadConfig(path, typeof(Config));
                }
                catch (Exception ex)
                {
                    debug.Error(ex.Message);
                    Debug.DumpException(ex);
                    config = new Config();
                }
            }
            else
            {
                config = new Config();
                // Writing the defaults at once means the file exists on the next start.
                _saveConfig(path);
            }

            // filelist is still empty at start-up here, so this can start the timer but not change
            // the wallpaper.
            _applyConfig();
        }

        /// <summary>
        /// ステータス設定に従ってタイマーを制御する
        /// </summary>
        private void _applyConfig()
        {
            // An interval of 0 or less means one change now and no timer.
            if (config.ChangeSeconds <= 0)
            {
                //タイマーをとめる
                tmrMain.Enabled = false;
                //但し現在のファイルリストが空でない場合のみファイル操作を行う
                if (filelist == null || filelist.Length == 0) return;
                _OnTimer();
            }
            else
            {
                //タイマーにする
                // Intervals longer than the timer's int milliseconds allow are held at its longest.
                tmrMain.Interval = (int)Math.Min(config.ChangeSeconds * 1000L, int.MaxValue);
                tmrMain.Enabled = true;
            }
        }

        /// <summary>
        /// 壁紙の変更処理を実行する
        /// </summary>
        private void _OnTimer()
        {
            // Nothing to do before _getConfig has built a list, or when no file matched.
            if (filelist == null || filelist.Length == 0) return;
            // Wraps around: with 3 files, position 3 goes back to 0, and a list that shrank
            // restarts the same way.
            if (config.changeIndex >= filelist.Length) config.changeIndex = 0;
            _changePaper(filelist[config.changeIndex]);

            lblCount.Text = "選択されたファイル：" + filelist.Length + "個／現在" + (config.changeIndex + 1) + "個目";

            // The position advances even when _changePaper fails, so a missing file is passed over
            // next time.
            config.changeIndex++;
        }

        /// <summary>
        /// 引数で与えられたファイルを使ってWALLペーパーを作る
        /// </summary>
        private bool _changePaper(string file)
        {
            if (!File.Exists(file))
            {
                return false;
            }

            Stream sin = null;
            Stream sout = null;
            string newwall = Path.GetDirectoryName(Application.ExecutablePath) + @"\wall.bmp";
            Bitmap bm = null;
            Bitmap cbm = null;

            try
            {
                sin = File.Open(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                sout = File.Open(newwall, FileMode.Create, FileAccess.Write, FileShare.ReadWrite);

                cbm = new Bitmap(sin, false);
                // Drawing into a new 24-bit RGB bitmap turns any source format, such as GIF or
                // PNG, into a plain BMP before saving.
                bm = new Bitmap(cbm.Width, cbm.Height, PixelFormat.Format24bppRgb);

                using (var g = Graphics.FromImage(bm))
                {
                    Rectangle rect = new Rectangle(0, 0, cbm.Width, cbm.Height);
                    g.DrawImage(cbm, rect, rect, GraphicsUnit.Pixel);
                    // cbm reads from sin, so it is released before the stream closes.
                    cbm.Dispose();
                    cbm = null;

                    bm.Save(sout, ImageFormat.Bmp);

                }

                // Both streams are closed before setting the wallpaper so the BMP is fully
                // written; the finally block closes them again, and closing an already closed
                // stream does nothing.
                if (sin != null) sin.Close();
                if (sout != null) sout.Close();

                if (config.AeroFitColor && bm != null)
                {
                    // The average colour is taken from the 24-bit copy, which is still undisposed
                    // here and released in finally.
                    WallpaperChanger.SetAeroColor(WallpaperChanger.GetBitmapAvgColor(bm), false, false, false);
                }

                WallpaperChanger.SetWallpaper(newwall, config.ChangeLocation);

            }
            catch (Exception ex)
            {
                debug.Error(ex.Message);
                Debug.DumpException(ex);
                return false;
            }
            finally
            {
                // Also reached when reading or drawing fails, so neither file stays open.
                if (sin != null) sin.Close();
                if (sout != null) sout.Close();
                if (cbm != null) cbm.Dispose();
                if (bm != null) bm.Dispose();
            }

            // Reached only on success; 500 is the balloon's timeout in milliseconds.
            niMain.ShowBalloonTip(500, "Vista壁紙チェンジャー", "壁紙を変更しました\r\n" + file, ToolTipIcon.Info);
            return true;
        }
    }
}
