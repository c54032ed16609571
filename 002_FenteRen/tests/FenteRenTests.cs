/*
 * Tests the FenteRen helpers. Config files round-trip in XML and SOAP and bad ones fail with set
 * exception types, and Debug sends each level to the trace listeners, to trace.log beside the
 * startup path, or both. It also checks that exception dumps include the inner chain and that
 * paths and shortcut names convert.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using FenteRen;
using Xunit;

namespace FenteRen.Tests
{
  /// <summary>
  /// Serializable with public fields, so both XML and SOAP can save it. Name gets Japanese text to
  /// check that non-ASCII survives the round trip.
  /// </summary>
  [Serializable]
  public class Sample
  {
    public string Name;
    public int Count;
  }

  public class ConfigManagerTests : IDisposable
  {
    /// <summary>
    /// GetTempFileName creates an empty file, and xUnit builds a new instance per test, so each
    /// test gets its own file.
    /// </summary>
    readonly string file = Path.GetTempFileName();

    public void Dispose()
    {
      File.Delete(file);
    }

    [Theory]
    [InlineData(ConfigFormat.XML)]
    [InlineData(ConfigFormat.SOAP)]
    public void SavedObjectLoadsWithTheFormatReadFromTheFirstLine(ConfigFormat fmt)
    {
      ConfigManager.SaveConfig(file, fmt, new Sample { Name = "名前", Count = 7 });

      Sample loaded = (Sample)ConfigManager.LoadConfig(file, typeof(Sample));

      Assert.Equal("名前", loaded.Name);
      Assert.Equal(7, loaded.Count);
    }

    [Fact]
    public void UnknownMissingAndUnreadableFilesAreRefused()
    {
      File.WriteAllText(file, "garbage");
      // Assert.Throws needs the exact type, so the format error must be a plain Exception, not a
      // subclass.
      Assert.Contains("設定ファイルの形式が不明です", Assert.Throws<Exception>(() => ConfigManager.LoadConfig(file, typeof(Sample))).Message);

      ConfigManager.SaveConfig(file, ConfigFormat.SOAP, new Sample());
      // Reading a SOAP file as XML must fail with a message naming the file and with the parser's
      // error kept as the inner exception.
      Exception e = Assert.Throws<Exception>(() => ConfigManager.LoadConfig(file, ConfigFormat.XML, typeof(Sample)));
      Assert.Contains(file, e.Message);
      Assert.NotNull(e.InnerException);

      File.Delete(file);
      // A missing file must surface as FileNotFoundException, not the plain Exception above.
      Assert.Throws<FileNotFoundException>(() => ConfigManager.LoadConfig(file, typeof(Sample)));
    }
  }

  public class DebugTests : IDisposable
  {
    readonly string log = Path.Combine(Application.StartupPath, "trace.log");
    readonly StringWriter debugger = new StringWriter();
    readonly TextWriterTraceListener listener;

    public DebugTests()
    {
      // Deleting the log first stops lines from earlier runs from satisfying the Contains checks.
      File.Delete(log);
      listener = new TextWriterTraceListener(debugger);
      Trace.Listeners.Add(listener);
    }

    public void Dispose()
    {
      // Trace.Listeners is process-wide, so the listener must be removed or it would collect
      // output from later tests.
      Trace.Listeners.Remove(listener);
      File.Delete(log);
    }

    string Log()
    {
      // An empty string when nothing was written lets the DoesNotContain checks pass.
      return File.Exists(log) ? File.ReadAllText(log) : "";
    }

    [Fact]
    public void EachLineGoesWhereItsModeSays()
    {
      FenteRen.Debug debug = new FenteRen.Debug();
      // Expectations: trace lines go only to listeners, warnings with mode None go nowhere, and
      // errors go to both, each line prefixed by its level letter.
      debug.WarningMode = DEBUGOUT.None;

      debug.Trace("trace-line");
      debug.Warning("warning-line");
      debug.Error("error-line");

      Assert.Contains("T trace-line", debugger.ToString());
      Assert.DoesNotContain("trace-line", Log());
      Assert.DoesNotContain("warning-line", debugger.ToString() + Log());
      Assert.Contains("E error-line", Log());
      Assert.Contains("E error-line", debugger.ToString());
    }

    [Fact]
    public void DumpExceptionWritesTheWholeChain()
    {
      FenteRen.Debug.DumpException(new Exception("outer", new InvalidOperationException("inner")));

      string text = Log();
      Assert.Contains("Message:outer", text);
      // The inner exception must get its own numbered section after the outer one.
      Assert.Contains("#### Exception Dump No.2", text);
      Assert.Contains("Type   :System.InvalidOperationException", text);
      Assert.Contains("Message:inner", text);
    }
  }

  public class PathAndKeyTests
  {
    [Fact]
    public void PathChangerConvertsBothWays()
    {
      Assert.Equal("/home/user/pics/a.png", PathChanger.Relative2Absolute("/home/user/docs/", "../pics/a.png"));
      Assert.Equal("../pics/a.png", PathChanger.Absolute2Relative("/home/user/docs/", "/home/user/pics/a.png"));
    }

    [Fact]
    public void ShortCutKeyFindsKnownNamesOnly()
    {
      ShortCutKey keys = new ShortCutKey();
      Assert.Equal(Shortcut.CtrlS, keys.GetShortCut("Ctrl+S"));
      // The lookup spells Shift before Ctrl, while the enum member is CtrlShiftF12.
      Assert.Equal(Shortcut.CtrlShiftF12, keys.GetShortCut("Shift+Ctrl+F12"));
      // An unknown name yields Shortcut.None rather than an exception.
      Assert.Equal(Shortcut.None, keys.GetShortCut("Ctrl+Nothing"));
    }
  }
}
