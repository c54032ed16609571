using System;

namespace FenteRen
{
  /// <summary>
  /// 相対パスと絶対パスの変換を行う
  /// </summary>
  public class PathChanger
  {
    /// <summary>
    /// 相対パスから絶対パスに変換する
    /// </summary>
    /// <param name="basepath">フルパスの起点として使用されるファイル又はディレクトリ</param>
    /// <param name="relpath">単純又はドットで始まる相対パス</param>
    /// <returns>絶対パス</returns>
    public static string Relative2Absolute(string basepath, string relpath)
    {
      // 無指定対策、これがないとabsに変換されたとき、フォルダの場合だと最後の\が落ちてしまう
      if (relpath == null) relpath = "";

      // basepath must be absolute, or new Uri throws. A base without a trailing separator counts
      // as a file: "C:\a\b" with "c.txt" gives "C:\a\c.txt".
      Uri b = new Uri(new Uri(basepath),relpath);
      return b.LocalPath;
    }

    /// <summary>
    /// 絶対パスから相対パスに変換する
    /// </summary>
    /// <param name="basepath">基準になるパス</param>
    /// <param name="topath">basepathから見た相対パスにしたいパス</param>
    /// <returns>相対パス</returns>
    public static string Absolute2Relative(string basepath,string topath)
    {
      Uri b = new Uri(basepath);
      Uri t = new Uri(topath);
      // The result uses '/' separators. For example, base "C:\a\b.txt" and "C:\a\sub\c.txt" give
      // "sub/c.txt".
      return b.MakeRelativeUri(t).ToString();
    }
  }
}
