/*
 * Routes trace, warning and error text through public delegate fields that the constructor binds
 * to instance methods. Each method tags its text with "T ", "W " or "E " and passes it to WriteLog
 * with its own DEBUGOUT mode. WriteLog stamps the line with the local date and time, then appends
 * it to trace.log in the startup folder, sends it to the Trace listeners, or both. Message shows
 * an error box and then logs its text through Error, and DumpException writes an exception chain
 * to the file only.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;
using System.Text;

namespace FenteRen
{
  public delegate void DTrace(string str);
  public delegate void DWarning(string str);
  public delegate void DError(string str);
  public delegate void DMessage(string title, string str, IWin32Window owner);

  /// <summary>
  /// Modes are tested bitwise, so File | Debugger (3) writes to both outputs and None (0) writes
  /// nothing.
  /// </summary>
  public enum DEBUGOUT
  {
    None = 0,
    File = 1,
    Debugger = 2
  }

  /// <summary>
  /// デバッグ情報の取り扱いを簡素化する
  /// </summary>
  public class Debug
  {
    public DEBUGOUT TraceMode = DEBUGOUT.Debugger;
    public DEBUGOUT WarningMode = DEBUGOUT.Debugger;
    public DEBUGOUT ErrorMode = DEBUGOUT.File | DEBUGOUT.Debugger;

    /// <summary>
    /// Extra handlers can be added with +=, and each one runs in turn; if a field is set to null,
    /// calling it throws NullReferenceException.
    /// </summary>
    public DTrace Trace;
    public DWarning Warning;
    public DError Error;
    public DMessage Message;

    public Debug()
    {
      Trace += new DTrace( _Trace );
      Warning += new DWarning( _Warning );
      Error += new DError( _Error );
      Message += new DMessage( _Message );
    }

    static private void WriteLog(string str, DEBUGOUT mode)
    {
      string buffer = DateTime.Now.ToLongDateString() + " " + DateTime.Now.ToLongTimeString() + " " + str;
      if ((mode & DEBUGOUT.File) != 0)
      {
        // ファイル実行用にStartup フォルダを使用する。
        // アセンブリが .DLL である場合、Startup は、.DLL を実行する実行可能ファイルのフォルダです。
        try
        {
          // The log is reopened in append mode on every call, and any failure to write is
          // swallowed.
          StreamWriter sw = new StreamWriter(File.Open(Application.StartupPath + @"\trace.log", FileMode.Append, FileAccess.Write, FileShare.ReadWrite));
          sw.WriteLine(buffer);
          sw.Flush();
          sw.Close();
        }
        catch
        {
        }
      }
      if ((mode & DEBUGOUT.Debugger) != 0)
      {
        System.Diagnostics.Trace.WriteLine(buffer);
      }
    }

    /// <summary>
    /// 例外を記録する
    /// </summary>
    /// <param name="ex"></param>
    static public void DumpException(Exception ex)
    {
      StringBuilder sb = new StringBuilder();
      Exception current = ex;
      int number = 1;
      
      sb.Append("Exception Dump");
      sb.Append("\r\n");
      sb.Append("----------");
      sb.Append("\r\n");

      // The body runs once before the null test, so a null ex throws here; an exception with one
      // inner exception yields section No.1 for the outer and No.2 for the inner.
      do
      {
        sb.Append("#### Exception Dump No." + number);
        sb.Append("\r\n");
        sb.Append("Type   :" + current.GetType().ToString());
        sb.Append("\r\n");
        sb.Append("Message:" + current.Message);
        sb.Append("\r\n");
        sb.Append("Source :" + current.Source);
        sb.Append("\r\n");
        sb.Append("Stack  :\r\n" + current.StackTrace);
        sb.Append("\r\n");

        current = current.InnerException;
        number++;
      }
      while (current != null);

      // 末尾記号
      sb.Append("----------");

      WriteLog(sb.ToString(), DEBUGOUT.File);
    }

    public void _Trace(string str)
    {
      WriteLog("T " + str, TraceMode);
    }

    public void _Warning(string str)
    {
      WriteLog("W " + str, WarningMode);
    }

    public void _Error(string str)
    {
      WriteLog("E " + str, ErrorMode);
    }

    public void _Message(string title, string str, IWin32Window owner)
    {
      try
      {
        if (owner != null)
        {
          MessageBox.Show(owner, str, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        else
        {
          MessageBox.Show(str, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
      }
      catch (Exception e)
      {
        Error(e.Message);
      }
      finally
      {
        // The finally runs after the catch, so when the box fails, the box's own error is logged
        // first and the message text second.
        Error(str);          
      }
    }
  }
}
