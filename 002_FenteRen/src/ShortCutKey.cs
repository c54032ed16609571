/*
 * Maps fixed key-combination strings to WinForms Shortcut values through a dictionary that the
 * constructor fills once. GetShortCut looks up a string and returns Shortcut.None when it is
 * absent. Lookups use the dictionary's default ordinal comparer, so case and the exact modifier
 * order matter: "Shift+Ctrl+A" is found, while "Ctrl+Shift+A" and "ctrl+a" are not.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Drawing.Design;

namespace FenteRen
{
  public class ShortCutKey
  {
    /// <summary>
    /// After initkeys has run it holds 150 distinct entries.
    /// </summary>
    private Dictionary<string, Shortcut> keys;

    public ShortCutKey()
    {
      this.initkeys();
    }

    public Shortcut GetShortCut(string key)
    {
      // ContainsKey throws ArgumentNullException for a null key, so callers must not pass null.
      if (keys.ContainsKey(key)) return keys[key];
      return Shortcut.None;
    }

    public int Count
    {
      // The table never changes after construction, so this always returns 150.
      get { return keys.Count; }
    }

    /// <summary>
    /// SelectKeyPopupの中にkeysが含まれてないので、個々に登録
    /// </summary>
    void initkeys()
    {
      // Entries are written through the indexer, so a repeated key would overwrite the earlier
      // value rather than throw.
      keys = new Dictionary<string, Shortcut>();
      // Alt group of 23 entries: digits 0 to 9, BackSpace and F1 to F12; function keys are listed
      // in text order (F1, F10, F11, F12, then F2 to F9).
      keys["Alt+0"] = Shortcut.Alt0;
      keys["Alt+1"] = Shortcut.Alt1;
      keys["Alt+2"] = Shortcut.Alt2;
      keys["Alt+3"] = Shortcut.Alt3;
      keys["Alt+4"] = Shortcut.Alt4;
      keys["Alt+5"] = Shortcut.Alt5;
      keys["Alt+6"] = Shortcut.Alt6;
      keys["Alt+7"] = Shortcut.Alt7;
      keys["Alt+8"] = Shortcut.Alt8;
      keys["Alt+9"] = Shortcut.Alt9;
      keys["Alt+BackSpace"] = Shortcut.AltBksp;
      keys["Alt+F1"] = Shortcut.AltF1;
      keys["Alt+F10"] = Shortcut.AltF10;
      keys["Alt+F11"] = Shortcut.AltF11;
      keys["Alt+F12"] = Shortcut.AltF12;
      keys["Alt+F2"] = Shortcut.AltF2;
      keys["Alt+F3"] = Shortcut.AltF3;
      keys["Alt+F4"] = Shortcut.AltF4;
      keys["Alt+F5"] = Shortcut.AltF5;
      keys["Alt+F6"] = Shortcut.AltF6;
      keys["Alt+F7"] = Shortcut.AltF7;
      keys["Alt+F8"] = Shortcut.AltF8;
      keys["Alt+F9"] = Shortcut.AltF9;
      // Ctrl group of 50 entries: digits, all 26 letters, Delete, Insert and F1 to F12; letters A
      // to S come here and T to Z after the Shift+Ctrl group.
      keys["Ctrl+0"] = Shortcut.Ctrl0;
      keys["Ctrl+1"] = Shortcut.Ctrl1;
      keys["Ctrl+2"] = Shortcut.Ctrl2;
      keys["Ctrl+3"] = Shortcut.Ctrl3;
      keys["Ctrl+4"] = Shortcut.Ctrl4;
      keys["Ctrl+5"] = Shortcut.Ctrl5;
      keys["Ctrl+6"] = Shortcut.Ctrl6;
      keys["Ctrl+7"] = Shortcut.Ctrl7;
      keys["Ctrl+8"] = Shortcut.Ctrl8;
      keys["Ctrl+9"] = Shortcut.Ctrl9;
      keys["Ctrl+A"] = Shortcut.CtrlA;
      keys["Ctrl+B"] = Shortcut.CtrlB;
      keys["Ctrl+C"] = Shortcut.CtrlC;
      keys["Ctrl+D"] = Shortcut.CtrlD;
      // The key text spells out Delete and Insert, while the Shortcut members abbreviate them as
      // Del and Ins.
      keys["Ctrl+Delete"] = Shortcut.CtrlDel;
      keys["Ctrl+E"] = Shortcut.CtrlE;
      keys["Ctrl+F"] = Shortcut.CtrlF;
      keys["Ctrl+F1"] = Shortcut.CtrlF1;
      keys["Ctrl+F10"] = Shortcut.CtrlF10;
      keys["Ctrl+F11"] = Shortcut.CtrlF11;
      keys["Ctrl+F12"] = Shortcut.CtrlF12;
      keys["Ctrl+F2"] = Shortcut.CtrlF2;
      keys["Ctrl+F3"] = Shortcut.CtrlF3;
      keys["Ctrl+F4"] = Shortcut.CtrlF4;
      keys["Ctrl+F5"] = Shortcut.CtrlF5;
      keys["Ctrl+F6"] = Shortcut.CtrlF6;
      keys["Ctrl+F7"] = Shortcut.CtrlF7;
      keys["Ctrl+F8"] = Shortcut.CtrlF8;
      keys["Ctrl+F9"] = Shortcut.CtrlF9;
      keys["Ctrl+G"] = Shortcut.CtrlG;
      keys["Ctrl+H"] = Shortcut.CtrlH;
      keys["Ctrl+I"] = Shortcut.CtrlI;
      keys["Ctrl+Insert"] = Shortcut.CtrlIns;
      keys["Ctrl+J"] = Shortcut.CtrlJ;
      keys["Ctrl+K"] = Shortcut.CtrlK;
      keys["Ctrl+L"] = Shortcut.CtrlL;
      keys["Ctrl+M"] = Shortcut.CtrlM;
      keys["Ctrl+N"] = Shortcut.CtrlN;
      keys["Ctrl+O"] = Shortcut.CtrlO;
      keys["Ctrl+P"] = Shortcut.CtrlP;
      keys["Ctrl+Q"] = Shortcut.CtrlQ;
      keys["Ctrl+R"] = Shortcut.CtrlR;
      keys["Ctrl+S"] = Shortcut.CtrlS;
      // Shift+Ctrl group of 48 entries: digits, letters A to Z and F1 to F12; the text puts Shift
      // before Ctrl, while the enum members put Ctrl before Shift.
      keys["Shift+Ctrl+0"] = Shortcut.CtrlShift0;
      keys["Shift+Ctrl+1"] = Shortcut.CtrlShift1;
      keys["Shift+Ctrl+2"] = Shortcut.CtrlShift2;
      keys["Shift+Ctrl+3"] = Shortcut.CtrlShift3;
      keys["Shift+Ctrl+4"] = Shortcut.CtrlShift4;
      keys["Shift+Ctrl+5"] = Shortcut.CtrlShift5;
      keys["Shift+Ctrl+6"] = Shortcut.CtrlShift6;
      keys["Shift+Ctrl+7"] = Shortcut.CtrlShift7;
      keys["Shift+Ctrl+8"] = Shortcut.CtrlShift8;
      keys["Shift+Ctrl+9"] = Shortcut.CtrlShift9;
      keys["Shift+Ctrl+A"] = Shortcut.CtrlShiftA;
      keys["Shift+Ctrl+B"] = Shortcut.CtrlShiftB;
      keys["Shift+Ctrl+C"] = Shortcut.CtrlShiftC;
      keys["Shift+Ctrl+D"] = Shortcut.CtrlShiftD;
      keys["Shift+Ctrl+E"] = Shortcut.CtrlShiftE;
      keys["Shift+Ctrl+F"] = Shortcut.CtrlShiftF;
      keys["Shift+Ctrl+F1"] = Shortcut.CtrlShiftF1;
      keys["Shift+Ctrl+F10"] = Shortcut.CtrlShiftF10;
      keys["Shift+Ctrl+F11"] = Shortcut.CtrlShiftF11;
      keys["Shift+Ctrl+F12"] = Shortcut.CtrlShiftF12;
      keys["Shift+Ctrl+F2"] = Shortcut.CtrlShiftF2;
      keys["Shift+Ctrl+F3"] = Shortcut.CtrlShiftF3;
      keys["Shift+Ctrl+F4"] = Shortcut.CtrlShiftF4;
      keys["Shift+Ctrl+F5"] = Shortcut.CtrlShiftF5;
      keys["Shift+Ctrl+F6"] = Shortcut.CtrlShiftF6;
      keys["Shift+Ctrl+F7"] = Shortcut.CtrlShiftF7;
      keys["Shift+Ctrl+F8"] = Shortcut.CtrlShiftF8;
      keys["Shift+Ctrl+F9"] = Shortcut.CtrlShiftF9;
      keys["Shift+Ctrl+G"] = Shortcut.CtrlShiftG;
      keys["Shift+Ctrl+H"] = Shortcut.CtrlShiftH;
      keys["Shift+Ctrl+I"] = Shortcut.CtrlShiftI;
      keys["Shift+Ctrl+J"] = Shortcut.CtrlShiftJ;
      keys["Shift+Ctrl+K"] = Shortcut.CtrlShiftK;
      keys["Shift+Ctrl+L"] = Shortcut.CtrlShiftL;
      keys["Shift+Ctrl+M"] = Shortcut.CtrlShiftM;
      keys["Shift+Ctrl+N"] = Shortcut.CtrlShiftN;
      keys["Shift+Ctrl+O"] = Shortcut.CtrlShiftO;
      keys["Shift+Ctrl+P"] = Shortcut.CtrlShiftP;
      keys["Shift+Ctrl+Q"] = Shortcut.CtrlShiftQ;
      keys["Shift+Ctrl+R"] = Shortcut.CtrlShiftR;
      keys["Shift+Ctrl+S"] = Shortcut.CtrlShiftS;
      keys["Shift+Ctrl+T"] = Shortcut.CtrlShiftT;
      keys["Shift+Ctrl+U"] = Shortcut.CtrlShiftU;
      keys["Shift+Ctrl+V"] = Shortcut.CtrlShiftV;
      keys["Shift+Ctrl+W"] = Shortcut.CtrlShiftW;
      keys["Shift+Ctrl+X"] = Shortcut.CtrlShiftX;
      keys["Shift+Ctrl+Y"] = Shortcut.CtrlShiftY;
      keys["Shift+Ctrl+Z"] = Shortcut.CtrlShiftZ;
      // These letters complete A to Z for the plain Ctrl group.
      keys["Ctrl+T"] = Shortcut.CtrlT;
      keys["Ctrl+U"] = Shortcut.CtrlU;
      keys["Ctrl+V"] = Shortcut.CtrlV;
      keys["Ctrl+W"] = Shortcut.CtrlW;
      keys["Ctrl+X"] = Shortcut.CtrlX;
      keys["Ctrl+Y"] = Shortcut.CtrlY;
      keys["Ctrl+Z"] = Shortcut.CtrlZ;
      // Group of 14 entries with no modifier: Delete, Insert and F1 to F12; letters and digits
      // have no unmodified entry.
      keys["Delete"] = Shortcut.Del;
      keys["F1"] = Shortcut.F1;
      keys["F10"] = Shortcut.F10;
      keys["F11"] = Shortcut.F11;
      keys["F12"] = Shortcut.F12;
      keys["F2"] = Shortcut.F2;
      keys["F3"] = Shortcut.F3;
      keys["F4"] = Shortcut.F4;
      keys["F5"] = Shortcut.F5;
      keys["F6"] = Shortcut.F6;
      keys["F7"] = Shortcut.F7;
      keys["F8"] = Shortcut.F8;
      keys["F9"] = Shortcut.F9;
      keys["Insert"] = Shortcut.Ins;
      // Shift-only group of 14 entries: Delete, Insert and F1 to F12, with no Shift+letter or
      // Shift+digit entry.
      keys["Shift+Delete"] = Shortcut.ShiftDel;
      keys["Shift+F1"] = Shortcut.ShiftF1;
      keys["Shift+F10"] = Shortcut.ShiftF10;
      keys["Shift+F11"] = Shortcut.ShiftF11;
      keys["Shift+F12"] = Shortcut.ShiftF12;
      keys["Shift+F2"] = Shortcut.ShiftF2;
      keys["Shift+F3"] = Shortcut.ShiftF3;
      keys["Shift+F4"] = Shortcut.ShiftF4;
      keys["Shift+F5"] = Shortcut.ShiftF5;
      keys["Shift+F6"] = Shortcut.ShiftF6;
      keys["Shift+F7"] = Shortcut.ShiftF7;
      keys["Shift+F8"] = Shortcut.ShiftF8;
      keys["Shift+F9"] = Shortcut.ShiftF9;
      keys["Shift+Insert"] = Shortcut.ShiftIns;
      // Mapping "None" explicitly lets ContainsKey find a stored "None" string; the result equals
      // the fallback value in GetShortCut.
      keys["None"] = Shortcut.None;
    }
  }
}
