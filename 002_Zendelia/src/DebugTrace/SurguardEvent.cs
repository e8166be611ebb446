/*
 * Parses one SurGuard-style event line, either a bracketed repeater frame or a plain fixed-width
 * receiver line, into public fields, and renders it back as readable text. The constructor picks
 * the format from the brackets and the length, reads fixed positions through getNumb, and sets
 * evType. Any parse failure sets the static error flag. After that, later getNumb calls return -1,
 * and at the end evType is forced to NONE, so IsOk is false. ToString formats the fields by
 * evType, looking up texts in the static Tbl42 and TblRentelio tables when they are filled, and
 * getRavLevel turns repTerero into a dBm figure.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Zendelia.DebugTrace
{
    /// <summary>
    /// Surguard report protocol interpret
    /// </summary>
    public class SurguardEvent {

        /// <summary>
        /// NONE marks an unparsed or rejected line. RAW is set only for repeater frames whose
        /// message kind is 'H', the only case where netMsDatas is allocated, and ToString reads
        /// netMsDatas only for RAW.
        /// </summary>
        public enum EvType { NONE, HEARTBEAT, E42, CONTACTID, RAW };
        /// <summary>
        /// NONE remains for lines that are not contact ID. ToString maps RES to 3, PRE to 6 and
        /// anything else to 1.
        /// </summary>
        public enum EvQualifier { NONE, NEW, RES, PRE };

        /// <summary>
        /// Set once, at the end of the constructor, from the final evType.
        /// </summary>
        private bool eventOk;

        public EvType evType;
        public int recId;
        public int lineNumb;
        public int accont;
        public EvQualifier evQualifier = EvQualifier.NONE;
        public int eventCode;
        public int group;
        public int zone;
        /// <summary>
        /// The rep* fields are filled only for bracketed repeater frames; repTerero is a single hex
        /// digit, so it is 0 to 15 after a good parse.
        /// </summary>
        public byte repEvCnt;
        public int repRecId;
        public int repLen;
        public int repTerero;
        public bool repProtocol;
        public byte netMsType;
        public byte[] netMsDatas;

        /// <summary>
        /// True only when a 34-character line carried a time that built a valid DateTime; otherwise
        /// date is the construction time.
        /// </summary>
        private bool clockSignal;
        private DateTime date;
        /// <summary>
        /// Static, so it is shared by every instance. The constructor clears it, and getNumb both
        /// reads and sets it, so one failed field read stops all further reads for that line.
        /// </summary>
        private static bool error;
        /// <summary>
        /// Ascending thresholds scanned by getRavLevel; the index of the first threshold above the
        /// scaled level picks the 5 dB step.
        /// </summary>
        private float[] rssiTbl = new float[] { 0.62f, 0.70f, 0.80f, 0.90f, 1.00f, 1.13f, 1.24f, 1.36f, 1.49f, 1.62f, 1.71f, 1.82f, 1.93f, 2.04f, 2.15f, 2.28f, 2.40f, 2.45f };


        /// <summary>
        /// Both tables are static and may be null; ToString checks for null and for a missing key
        /// before using them and otherwise prints the bare code.
        /// </summary>
        public static Dictionary<int, string> TblRentelio;   // SurGuard event tábla RENTELIO kód szerinti rendezve.
        public static Dictionary<int, string> Tbl42; // SurGuard event tábla 42 kód szerinti rendezve.

        /// <summary>
        /// Esemény szöveg interpretálás.
        /// </summary>
        /// <param name="evStr">Neteren kapott vagy Log dekódolásnál egy event sor</param>
        public SurguardEvent(string evStr) {
            // Must be cleared first, because the static flag may still hold a failure left from
            // the previous line.
            error = false;
            if (evStr.Length >= 2 && evStr[0] == '[' && evStr[evStr.Length - 1] == ']') {
                // repeater protokol
                repProtocol = true;
                // "[]" is a repeater heartbeat. Bracketed lines of 3 to 23 characters match no
                // branch, keep evType NONE and so are not IsOk.
                if (evStr.Length == 2) {
                    // heartbeat
                    evType = EvType.HEARTBEAT;
                } else
                    if (evStr.Length >= 24) {
                        // Fixed positions: decimal record id at 4-5 and account at 6-9, then hex
                        // counter, receiver id, length and level at 15 to 20, and the message kind
                        // at 22.
                        recId = getNumb(evStr, 4, 2, 10);
                        accont = getNumb(evStr, 6, 4, 10);
                        repEvCnt = (byte)getNumb(evStr, 15, 2, 16);
                        repRecId = getNumb(evStr, 17, 2, 16);
                        repLen = getNumb(evStr, 19, 1, 16);
                        repTerero = getNumb(evStr, 20, 1, 16);
                        if (evStr[22] == '1') {
                            // event
                            eventCode = getNumb(evStr, 23, 2, 16);
                            evType = EvType.E42;
                        } else if (evStr[22] == '5') {
                            // contact ID
                            char ch = evStr[23];
                            // An unknown qualifier letter sets error, which also makes the
                            // following getNumb calls return -1 without parsing.
                            switch (ch) {
                                case 'E':
                                    evQualifier = EvQualifier.NEW;
                                    break;
                                case 'R':
                                    evQualifier = EvQualifier.RES;
                                    break;
                                case 'P':
                                    evQualifier = EvQualifier.PRE;
                                    break;
                                default:
                                    error = true;
                                    break;
                            }

                            // These reads reach position 31, so a contact ID frame shorter than 32
                            // characters makes Substring throw inside getNumb, and the line ends
                            // as NONE.
                            eventCode = getNumb(evStr, 24, 3, 10);
                            group = getNumb(evStr, 27, 2, 10);
                            zone = getNumb(evStr, 29, 3, 10);
                            evType = EvType.CONTACTID;
                        } else if (evStr[22] == 'H') {
                            // egyéb hálózati üzenet
                            netMsType = (byte)getNumb(evStr, 23, 2, 16);
                            int pos = 25;
                            // Counts the hex byte pairs between position 25 and the closing ']';
                            // for example, a 31-character line gives (31-25-1)/2 = 2 bytes, and a
                            // leftover odd character is dropped; a 24-character line has none.
                            netMsDatas = new byte[Math.Max(0, (evStr.Length - pos - 1) / 2)];
                            for (int i = 0; i < netMsDatas.Length; i++) {
                                netMsDatas[i] = (byte)getNumb(evStr, pos, 2, 16);
                                pos += 2;
                            }
                            evType = EvType.RAW;
                        } else {
                            error = true;
                        }
                    }
            } else {
                // normál szöveg ellenörzés
                // clockSignal
                if (evStr.Length == 34) {
                    // The catch turns the exception that DateTime raises for an impossible month,
                    // day or time into a failed line. That includes the -1 that getNumb returns
                    // after a failed read.
                    try {
                        if (evStr[25] == ':') {
                            // dátum nem jó, de nem lényeges
                            date = new DateTime(DateTime.Now.Year, getNumb(evStr, 32, 2, 10), getNumb(evStr, 29, 2, 10), getNumb(evStr, 20, 2, 10), getNumb(evStr, 23, 2, 10), getNumb(evStr, 26, 2, 10));
                            clockSignal = true;
                        } else if (evStr[25] == '-') {
                            // The '-' form carries day at 26, month at 29 and a two-digit year at
                            // 32 (24 becomes 2024), and has no seconds.
                            date = new DateTime(getNumb(evStr, 32, 2, 10) + 2000, getNumb(evStr, 29, 2, 10), getNumb(evStr, 26, 2, 10), getNumb(evStr, 20, 2, 10), getNumb(evStr, 23, 2, 10), 0);
                            clockSignal = true;
                        } else {
                            error = true;
                        }
                    } catch {
                        error = true;
                    }
                }

                // A timestamped 34-character line is parsed with the same leading layout as a
                // 20-character one. A 34-character line whose time failed is not parsed further
                // and stays NONE.
                if (evStr.Length == 20 || clockSignal) {
                    recId = getNumb(evStr, 1, 2, 10);
                    lineNumb = getNumb(evStr, 3, 1, 16);
                    // '1' lines carry a 6-digit decimal account and a 3-digit hex code. '5' lines
                    // are accepted as contact ID only when characters 4-6 read 18; otherwise
                    // evType stays NONE.
                    if (evStr[0] == '1') {
                        if (evStr[15] == '@') {
                            // heartbeat
                            evType = EvType.HEARTBEAT;
                        } else {
                            accont = getNumb(evStr, 8, 6, 10);
                            eventCode = getNumb(evStr, 17, 3, 16);
                            evType = EvType.E42;
                        }
                    } else if (evStr[0] == '5') {
                        if (getNumb(evStr, 4, 3, 10) == 18) {
                            // contact id
                            accont = getNumb(evStr, 7, 4, 10);
                            char ch = evStr[11];

                            switch (ch) {
                                case 'E':
                                    evQualifier = EvQualifier.NEW;
                                    break;
                                case 'R':
                                    evQualifier = EvQualifier.RES;
                                    break;
                                case 'P':
                                    evQualifier = EvQualifier.PRE;
                                    break;
                                default:
                                    error = true;
                                    break;
                            }

                            eventCode = getNumb(evStr, 12, 3, 10);
                            group = getNumb(evStr, 15, 2, 10);
                            zone = getNumb(evStr, 17, 3, 10);
                            evType = EvType.CONTACTID;
                        }
                    }
                }
            }

            // Any failure, even one after evType was set, rejects the whole line.
            if (error) {
                evType = EvType.NONE;
            }
            eventOk = (evType != EvType.NONE);
            if( !clockSignal ) {
                date = DateTime.Now;
            }
        }

        public bool IsOk {
            get {
                return eventOk;
            }
        }

        /// <summary>
        /// Returns -1 without parsing once error is set. Any failure, such as a substring out of
        /// range or bad digits, sets error and returns -1. Trim lets space-padded fields parse, so
        /// " 7" in base 10 gives 7.
        /// </summary>
        private static int getNumb(string str, int start, int len, int formBase) {
            int vl = -1;
            try {
                if (!error) {
                    vl = Convert.ToInt32(str.Substring(start, len).Trim(), formBase);
                }
            } catch {
                error = true;
            }

            return vl;
        }

        public override string ToString() {
            return ToString(false);
        }

        public string ToString(bool logformat) {
            int qv;
            StringBuilder eventText = new StringBuilder();

            if (evType == EvType.HEARTBEAT) {
                eventText.Append("--- HEARTBEAT ---");
            } else {
                // Timestamp
                if (logformat) {
                    // A '*' before the time marks a time taken from the line itself; logformat
                    // only swaps the separators for tabs.
                    eventText.AppendFormat("[{0}{1}]\t{2}\t", clockSignal ? '*' : ' ', date.ToString(), accont.ToString("D4"));
                } else {
                    eventText.AppendFormat("[{0}{1}]  {2} ", clockSignal ? '*' : ' ', date.ToString(), accont.ToString("D4"));
                }

                // ESemény
                if (evType == EvType.E42) {
                    // 420D2 tábla fordítása
                    if (Tbl42 != null && Tbl42.ContainsKey(eventCode)) {
                        if (logformat) {
                            eventText.AppendFormat("[{0}]\t{1}", eventCode.ToString("X2"), Tbl42[eventCode]);
                        } else
                            eventText.AppendFormat("[{0}] {1}", eventCode.ToString("X2"), Tbl42[eventCode]);
                    } else {
                        eventText.Append(eventCode.ToString("X2"));
                    }
                } else if (evType == EvType.CONTACTID) {
                    // RENTELIO táblából statikusan meghatározva
                    qv = 1;
                    if (evQualifier == EvQualifier.RES) {
                        qv = 3;
                    }
                    if (evQualifier == EvQualifier.PRE) {
                        qv = 6;
                    }

                    if (logformat) {
                        eventText.AppendFormat("[{0} {1}]\t", qv, eventCode.ToString("D3"));
                    } else
                        eventText.AppendFormat("[{0} {1}] ", qv, eventCode.ToString("D3"));

                    if (TblRentelio != null && TblRentelio.ContainsKey(eventCode)) {
                        eventText.AppendFormat("{0}-{1}", evQualifier.ToString(), TblRentelio[eventCode]);
                    }
                    if (zone > 0) {
                        eventText.AppendFormat(" Zone:{0}", zone);
                    }
                    if (group > 0) {
                        eventText.AppendFormat(" Group:{0}", group);
                    }
                } else if (evType == EvType.RAW) {
                    // 80 is decimal, that is type 0x50 as read from the hex pair.
                    if (netMsType == 80) {
                        // RSSI INFO (azonosító RSSi adatok)
                        eventText.Append("[RSSI INFO:");
                        int pos = 0;
                        // Each entry is 3 bytes (a 16-bit little-endian id, then an RSSI byte);
                        // a shorter rest is left out.
                        while (netMsDatas.Length >= pos + 3) {
                            // For example, bytes 34 12 28 (hex) give id 0x1234 = 4660 and RSSI
                            // (0x28 & 0x3f) / 4 = 10.0.
                            int sdi = netMsDatas[pos++];
                            sdi |= netMsDatas[pos++] << 8;
                            float rssivalue = (netMsDatas[pos++] & 0x3f) / 4.0f;

                            eventText.AppendFormat(" {0}:{1:F1}", sdi, rssivalue);
                        }
                        eventText.Append("]");
                    } else {
                        // Other types print the type and then every data byte in hex, such as
                        // [0A-01FF], or just [0A] with no data.
                        eventText.AppendFormat("[{0:X2}", netMsType);
                        if (netMsDatas.Length > 0) {
                            eventText.Append('-');
                            for (int i = 0; i < netMsDatas.Length; i++) {
                                eventText.Append(netMsDatas[i].ToString("X2"));
                            }
                        }
                        eventText.Append(']');
                    }
                }

                // Rep protokol
                if (repProtocol) {
                    eventText.Append(logformat ? '\t' : ' ');
                    eventText.AppendFormat(" (c:{0},Id:{1},len:{2}", repEvCnt.ToString("X2"), repRecId, repLen);
                    eventText.AppendFormat(",Lev:{0} {1})", repTerero, getRavLevel());
                } else {
                    // Plain receiver lines show the line number read from position 3 instead.
                    eventText.AppendFormat(" ({0})", lineNumb);
                }
            }
            return eventText.ToString();
        }
        /// <summary>
        /// Returns an empty string for level 0. Otherwise it scales repTerero to
        /// (repTerero*8+20)*0.01953125 and returns -135 + 5*i dBm for the first table index i whose
        /// threshold exceeds that value. For example, 5 gives 60*0.01953125 = 1.17; the first
        /// threshold above it is 1.24 at i = 6, so the result is -105dBm. When no threshold is
        /// exceeded, as for 15 (2.73), i ends at 17 and the result is -50dBm.
        /// </summary>
        private string getRavLevel() {
            if (repTerero == 0) {
                return "";
            }
            float rssi;
            int ravN;

            ravN = (-135);
            rssi = repTerero * 8;

            rssi += 20;
            rssi = rssi * 0.01953125f;

            // tábla szerinti dB meghatározás

            for (int i = 0; i < rssiTbl.Length; i++) {
                ravN = (-135) + (i * 5);
                if (rssi < rssiTbl[i])
                    break;
            }
            return "RSSI:" + ravN.ToString() + "dBm";
        }
    }
}
