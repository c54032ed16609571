/*
 * Saves an object to a file and reads it back, either as XML through XmlSerializer or as SOAP
 * through SoapFormatter. The loader that takes only a type reads the first line and picks the
 * format from its prefix. It then closes the file and calls the overload that takes a format,
 * which opens the file again. Failures inside each try are rethrown as a plain Exception that
 * names the file and carries the original as InnerException. A missing file on load is reported as
 * FileNotFoundException instead, because that check runs before the try.
 */
using System;
using System.IO;
using System.Text;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Soap;

namespace FenteRen {
  // シリアライズ形式
  public enum ConfigFormat
  {
    /// <summary>形式不明</summary>
    UNKNOWN,
    /// <summary>XML形式</summary>
    XML,
    /// <summary>SOAP形式</summary>
    SOAP
  }

  /// <summary>
  /// 設定ファイルの読み書きを行う
  /// シリアライズ方法を指定すれば比較的簡単に保存することができる
  /// </summary>
  public class ConfigManager
  {
    /// <summary>
    /// 指定したファイル、形式にてオブジェクトをシリアライズ保存する
    /// </summary>
    /// <param name="filename">保存先ファイル名</param>
    /// <param name="fmt">形式</param>
    /// <param name="o">オブジェクト</param>
    static public void SaveConfig(String filename, ConfigFormat fmt, object o)
    {
      FileInfo fi = new FileInfo(filename);

      Stream fis = null;
      try
      {
        // 保存先を開く
        fis = fi.Open(FileMode.Create, FileAccess.Write, FileShare.ReadWrite);
        // FileMode.Create has already truncated any existing file; with UNKNOWN no case matches,
        // so the file is left empty.
        switch(fmt)
        {
          case ConfigFormat.XML :
            // The serializer is built from the runtime type of o, so a null o throws here and is
            // reported as a write failure.
            XmlSerializer xs = new XmlSerializer(o.GetType());
            xs.Serialize(fis, o);
            break;
          case ConfigFormat.SOAP :
            SoapFormatter sf = new SoapFormatter(null, new StreamingContext(StreamingContextStates.File));
            sf.Serialize(fis, o);
            break;
        }
      }
      catch(Exception e)
      {
        throw new Exception("設定ファイル書き込みに失敗しました："+filename,e);
      }
      finally
      {
        if (fis != null) fis.Close();
      }
    }

    /// <summary>
    /// 指定したファイル、形式を推測してオブジェクトをデシリアライズし返す
    /// </summary>
    /// <param name="filename">設定ファイル名</param>
    /// <returns>object 指定の形式から逆生成したオブジェクト(要キャスト)</returns>
    static public object LoadConfig(String filename, Type type)
    {
      FileInfo fi = new FileInfo(filename);
      if (!fi.Exists) throw new FileNotFoundException("ファイルが存在しません", filename);
      StreamReader fis = null;
      ConfigFormat fmt = ConfigFormat.UNKNOWN;
      try
      {
        fis = new StreamReader(fi.Open(FileMode.Open, FileAccess.Read, FileShare.ReadWrite), Encoding.UTF8);
        // On an empty file ReadLine returns null, so StartsWith throws and this is reported as an
        // open failure; a UTF-8 byte order mark is consumed by the reader before the prefix test.
        string header = fis.ReadLine();
        
        if (header.StartsWith("<?xml")) fmt = ConfigFormat.XML;
        else if (header.StartsWith("<SOAP")) fmt = ConfigFormat.SOAP;
      }
      catch(Exception e)
      {
        throw new Exception("設定ファイルオープンに失敗しました："+filename,e);
      }
      finally
      {
        if (fis != null) fis.Close();
      }
      if (fmt == ConfigFormat.UNKNOWN) throw new Exception("設定ファイルの形式が不明です：" + filename);
      return LoadConfig(filename, fmt, type);
    }

    /// <summary>
    /// 指定したファイル、形式でオブジェクトをデシリアライズし返す
    /// </summary>
    /// <param name="filename">設定ファイル名</param>
    /// <param name="fmt">形式</param>
    /// <returns>object 指定の形式から逆生成したオブジェクト(要キャスト)</returns>
    static public object LoadConfig(String filename, ConfigFormat fmt, Type type)
    {
      FileInfo fi = new FileInfo(filename);
      if (!fi.Exists) throw new FileNotFoundException("ファイルが存在しません", filename);
      Stream fis = null;
      object o = null;
      try
      {
        fis = fi.Open(FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
        // With UNKNOWN no case runs and null is returned.
        switch(fmt)
        {
          case ConfigFormat.XML :
            XmlSerializer xs = new XmlSerializer(type);
            o = xs.Deserialize(fis);
            break;
          // SoapFormatter rebuilds the type recorded in the stream, so the type argument is used
          // only for XML.
          case ConfigFormat.SOAP :
            SoapFormatter sf = new SoapFormatter(null, new StreamingContext(StreamingContextStates.File));
            o = sf.Deserialize(fis);
            break;
        }
      }
      catch(Exception e)
      {
        throw new Exception("設定ファイル読み込みに失敗しました："+filename,e);
      }
      finally
      {
        if (fis != null) fis.Close();
      }
      return o;
    }
  }
}
