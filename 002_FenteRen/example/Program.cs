/*
 * Calls each FenteRen helper once and prints the results: a SOAP save-and-load of a Sample through
 * a temp file, a trace line echoed to the console, a path converted both ways, a shortcut lookup,
 * and finally the About dialog.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using FenteRen;

namespace FenteRenExample
{
  /// <summary>
  /// FenteRenの使用例：各機能を一度ずつ呼ぶ
  /// </summary>
  class Program
  {
    /// <summary>
    /// SOAP needs [Serializable]; public fields let it round-trip.
    /// </summary>
    [Serializable]
    public class Sample
    {
      public string Name;
      public int Count;
    }

    [STAThread]
    static void Main()
    {
      // 設定ファイル：SOAP形式で保存し、先頭行から形式を推測して読込む
      string file = Path.Combine(Path.GetTempPath(), "fenteren-sample.soap");
      ConfigManager.SaveConfig(file, ConfigFormat.SOAP, new Sample { Name = "sample", Count = 3 });
      Sample loaded = (Sample)ConfigManager.LoadConfig(file, typeof(Sample));
      Console.WriteLine("ConfigManager: " + loaded.Name + " " + loaded.Count + " (" + file + ")");

      // デバッグ出力：Debuggerの出力をコンソールにも流す
      Trace.Listeners.Add(new ConsoleTraceListener());
      // Qualified because System.Diagnostics, imported above, also has a Debug class.
      FenteRen.Debug debug = new FenteRen.Debug();
      debug.Trace("Debug: trace line");

      // パス変換
      string abs = PathChanger.Relative2Absolute("/home/user/docs/", "../pics/a.png");
      Console.WriteLine("PathChanger: " + abs + " <-> " + PathChanger.Absolute2Relative("/home/user/docs/", abs));

      // ショートカットキー
      ShortCutKey keys = new ShortCutKey();
      Console.WriteLine("ShortCutKey: Ctrl+S = " + keys.GetShortCut("Ctrl+S") + " (" + keys.Count + " keys)");

      // バージョン情報
      new AboutBox().ShowDialog();
    }
  }
}
