/*
 * Parses a display string such as "Alarm v2.5.10" into a name and major, minor and sys numbers,
 * and reads the version header of a firmware hdl file. The constructor scans the string backwards
 * and sets verOk only when the whole pattern is found. CmpHdlVersion needs verOk and compares
 * major and minor with the file's first line. GetHDLVersion is static and only builds a label from
 * the file's first two lines.
 */
using System.IO;

namespace Zendelia
{

  public class VersionInfo {
    /// <summary>
    /// MoreThanHandler and LessThanHandler are aliases with the same values as HW_OLD and HW_NEW,
    /// so they compare equal to them.
    /// </summary>
    public enum VerCmpStat { NONE, HW_OLD, HW_EQU, HW_NEW, MoreThanHandler = HW_OLD, LessThanHandler = HW_NEW };

    bool verOk;
    string fullName = "";
    string name = "";
    int major = -1;
    int minor = -1;
    int sys = -1;

    /// <summary>
    /// For "Alarm v2.5.10" the scan gives sys 10 and minor 5. The 'v' ends major at 2, and the name
    /// is everything before the nearest space further left, "Alarm".
    /// </summary>
    public VersionInfo(string fullname) {
      fullName = fullname;
      int ep = fullname.Length;
      int p = ep;
      // Scans from the end; the trailing digits become sys, then the digits before each '.' become
      // minor and major.
      // A part without digits (a trailing '.', two dots in a row) makes int.Parse throw, and the
      // fields are reset below.
      try {
        while ((--p) >= 0) {
          if( !char.IsDigit(fullname, p) ) {
            if( fullname[p] == '.' ) {
              sys = int.Parse(fullname.Substring(p+1,ep - p-1));
          
              ep = p;
              while ((--p) >= 0) {
                if (!char.IsDigit(fullname, p))
                  if (fullname[p] == '.') {
                    minor = int.Parse(fullname.Substring(p+1,ep - p -1));

                    ep = p;
                    while ((--p) >= 0) {
                      if (!char.IsDigit(fullname, p)) {
                        major = int.Parse(fullname.Substring(p + 1, ep - p -1));

                        ep = p;
                        // The scan starts left of the character that ended major, so "Alarm
                        // 2.5.10" fails: its only space sits directly before 2. p > 0 also means a
                        // space at index 0 is never taken.
                        while ((--p) > 0) {
                          if (fullname[p] == ' ') {
                            name = fullname.Substring(0, p);
                            verOk = true;
                            break;
                          }
                        }
                        break;
                      }
                    }
                    break;
                  }
              }
              break;
            }
          }
        }
      } catch {
      }
      // A partial parse clears every field, so no mix of set and unset values remains.
      if (!verOk) {
        name = "";
        major = -1;
        minor = -1;
        sys = -1;
      }
    }

    public int Major {
      get {
        return major;
      }
    }
    public int Minor {
      get {
        return minor;
      }
    }
    public int Sys {
      get {
        return sys;
      }
    }
    public string Name {
      get {
        return name;
      }
    }

    /// <summary>
    /// Returns NONE when the string did not parse, the file cannot be read, or its header does not
    /// match; HW_OLD means the file's version is higher than this one.
    /// </summary>
    public VerCmpStat CmpHdlVersion(string hdlfile) {
      VerCmpStat res = VerCmpStat.NONE;

      if (!verOk) {
        return res;
      }
      // Major and minor as one number, e.g. 1.12 → 1012 and 11.2 → 11002.
      string strnb;
      int hwVer = major * 1000 + minor;

      try {
        using (StreamReader sr = new StreamReader(hdlfile)) {
          strnb = sr.ReadLine();
          // The first line must be ";Ver\t" followed by major.minor.sys; major and minor are
          // joined the same way as hwVer.
          if (strnb.IndexOf(";Ver\t") == 0) {
            string vstr;
            int p;
            int s;
            int hl;
            // The first '.' must come after index 5 so the major part is not empty, and a second
            // '.' must end the minor digits; the file's sys part is ignored. For example, a device
            // at 1.12 against ";Ver\t1.13.0" gives 1012 < 1013, so the result is HW_OLD.
            if ((s = strnb.IndexOf('.')) > 5) {
              vstr = strnb.Substring(5, s-5);
              p = s + 1;
              if ((s = strnb.IndexOf('.', p)) > p) {
                hl = int.Parse(vstr) * 1000 + int.Parse(strnb.Substring(p, s - p));
                if (hl == hwVer) {
                  res = VerCmpStat.HW_EQU;
                }
                else if (hwVer < hl) {
                  res = VerCmpStat.HW_OLD;
                }
                else {
                  res = VerCmpStat.HW_NEW;
                }
              }
            }
          }
        }
      }
      catch {
        // This also covers an empty file, where ReadLine returns null and IndexOf throws.
        res = VerCmpStat.NONE;
      }
      return res;
    }

    /// <summary>
    /// Builds "name vversion" from ";Ver\t" on line one and an optional ";Name\t" on line two, such
    /// as "Panel v1.13.0". A file without the Ver header gives " v", and an empty or unreadable
    /// file gives an empty string.
    /// </summary>
    public static string GetHDLVersion(string filename) {
      try {
        string name = "";
        string verstr = "";
        string line;
        using (StreamReader sr = new StreamReader(filename)) {
          line = sr.ReadLine();
          if (line.IndexOf(";Ver\t")==0) {
            verstr = line.Substring(5);
            line = sr.ReadLine();
            if (line != null && line.IndexOf(";Name\t") == 0) {
              name = line.Substring(6);
            }
          }
        }
        return name+ " v"+verstr;
      }
      catch {
        return "";

      }
    }
  }
}
