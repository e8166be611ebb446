/*
 * Holds the settings for one device as plain get/set properties with editor attributes: the old
 * command set and its header characters, event, debug and firmware handling, serial speed and
 * parity, and firmware file names. Apart from PrecTraceTimer, each property only reads or writes
 * its own private field, so instances do not affect each other. PrecTraceTimer instead forwards to
 * the static TraceRecord.precTime and is therefore shared by all instances.
 */
using Zendelia.DebugTrace;

namespace Zendelia
{
  /// <summary>
  /// Settings for one connected device, exposed as ZENDELIA-category properties to a property editor.
  /// </summary>
  public class OShardware {
    /// <summary>
    /// The field initializers set the starting values. The DefaultValue attributes only tell the
    /// editor which value counts as unchanged, so the two must be kept equal by hand when either
    /// changes.
    /// </summary>
    private bool enable = true;
    private string dispName;
    private char oldRecHeaderChar = ':';
    private char oldSendHeaderChar = '#';
    private bool enableOldCommand;
    private bool enableEvenetHandler;
    private bool enableDebugHandler;
    private bool enableFirmwareHandler = true;
    /// <summary>
    /// Starts empty rather than null, and VerName carries no DefaultValue attribute.
    /// </summary>
    private string verName = "";

    private int portSpeed = 9600;
    private bool portParity = true;

    /// <summary>
    /// Both file names start empty and carry no DefaultValue attribute, and the setters store any
    /// string without checking that the file exists.
    /// </summary>
    private string fwVerFileName = "";
    private string fwFileName = "";
    
    #region Properties
    [System.ComponentModel.Category("ZENDELIA")]
    [System.ComponentModel.DefaultValue(true)]
    [System.ComponentModel.Description("Hardveropció engedélyezése. Tíltva nem használja a rendszer (fejlesztéshez)")]
    public bool Enable {
      get {
        return enable;
      }
      set {
        enable = value;
      }
    }

    /// <summary>
    /// Null until it is set.
    /// </summary>
    [System.ComponentModel.Description("Listában megjelenített név vagy típus")]
    [System.ComponentModel.DefaultValue(null)]
    public string DispName {
      // Having no Category attribute, this property is listed outside the ZENDELIA group in the
      // editor.
      get {
        return dispName;
      }
      set {
        dispName = value;
      }
    }
    /// <summary>
    /// Used as the display text in lists, so it returns null when DispName was never set.
    /// </summary>
    public override string ToString() {
      return dispName;
    }

    [System.ComponentModel.DefaultValue(false)]
    [System.ComponentModel.Category("ZENDELIA")]
    [System.ComponentModel.Description("Régi parancskészlet (RENTELIO, DRC2, DRR)")]
    public bool EnableOldCommand {
      get {
        return enableOldCommand;
      }
      set {
        enableOldCommand = value;
      }
    }

    [System.ComponentModel.Category("ZENDELIA")]
    [System.ComponentModel.DefaultValue(':')]
    [System.ComponentModel.Description("Rec header karakter csak régi parancskészlet esetén(RENTELIO, DRC2, DRR)")]
    public char OldRecHeaderChar {
      // Any char is stored as is, with no check against OldSendHeaderChar or against
      // EnableOldCommand being on.
      get {
        return oldRecHeaderChar;
      }
      set {
        oldRecHeaderChar = value;
      }
    }

    [System.ComponentModel.Category("ZENDELIA")]
    [System.ComponentModel.DefaultValue('#')]
    [System.ComponentModel.Description("Send header karakter csak régi parancskészlet esetén(RENTELIO, DRC2, DRR)")]
    public char OldSendHeaderChar {
      get {
        return oldSendHeaderChar;
      }
      set {
        oldSendHeaderChar = value;
      }
    }

    [System.ComponentModel.Category("ZENDELIA")]
    [System.ComponentModel.DefaultValue(false)]
    [System.ComponentModel.Description("Eszköz események feldolgozása.")]
    public bool EnableEventHandler {
      get {
        return enableEvenetHandler;
      }
      set {
        enableEvenetHandler = value;
      }
    }

    [System.ComponentModel.Category("ZENDELIA")]
    [System.ComponentModel.DefaultValue(false)]
    [System.ComponentModel.Description("Eszköz debug események feldolgozása.")]
    public bool EnableDebugHandler {
      get {
        return enableDebugHandler;
      }
      set {
        enableDebugHandler = value;
      }
    }

    [System.ComponentModel.Category("ZENDELIA")]
    [System.ComponentModel.DefaultValue(true)]
    [System.ComponentModel.Description("Trace timer felbontása 32us / 2.000ms")]
    public bool PrecTraceTimer {
      // The DefaultValue above is not backed by a field of this class; the value shown is whatever
      // TraceRecord.precTime currently holds.
      get {
        return TraceRecord.precTime;
      }
      set {
        // Takes effect at once for all devices, and no per-instance copy is kept to restore.
        TraceRecord.precTime = value;
      }
    }

    [System.ComponentModel.Category("ZENDELIA")]
    [System.ComponentModel.Description("Eszköz firmware letöltés engedélyzése")]
    [System.ComponentModel.DefaultValue(true)]
    public bool EnableFirmwareHandler {
      get {
        return enableFirmwareHandler;
      }
      set {
        enableFirmwareHandler = value;
      }
    }

    [System.ComponentModel.Category("ZENDELIA")]
    [System.ComponentModel.Description("Eszköz verziónév (hardverkeresésnél használt).")]
    public string VerName {
      get {
        return verName;
      }
      set {
        verName = value;
      }
    }

    [System.ComponentModel.Category("ZENDELIA")]
    [System.ComponentModel.Description("Adatsebesség.")]
    [System.ComponentModel.DefaultValue(9600)]
    public int PortSpeed {
      // Any int is stored, including zero or negative values; the setter does no rate check.
      get {
        return portSpeed;
      }
      set {
        portSpeed = value;
      }
    }

    [System.ComponentModel.Category("ZENDELIA")]
    [System.ComponentModel.Description("Paritás (FW frisítés alatt nincs)")]
    [System.ComponentModel.DefaultValue(true)]
    public bool PortParity {
      get {
        // A single on/off flag, not a parity mode.
        return portParity;
      }
      set {
        portParity = value;
      }
    }

    [System.ComponentModel.Category("ZENDELIA")]
    [System.ComponentModel.Description("FW verzióleíró txt vagy rtf fájlnév.")]
    public string FwVerFileName {
      get {
        return fwVerFileName;
      }
      set {
        fwVerFileName = value;
      }
    }

    [System.ComponentModel.Category("ZENDELIA")]
    [System.ComponentModel.Description("FW hdl fájlnév.")]
    public string FwFileName {
      get {
        return fwFileName;
      }
      set {
        fwFileName = value;
      }
    }

    #endregion
  }
}
