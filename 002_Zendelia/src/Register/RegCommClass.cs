using System;

namespace Zendelia.Register
{
    /// <summary>
    /// Regiszter paranccsal való vezérlése
    /// </summary>
    public class RegCommClass
    {
        /// <summary>
        /// megnevezése
        /// </summary>
        public readonly string Name;
        /// <summary>
        /// parancsok tömbje
        /// </summary>
        public readonly string[] Comms;
        /// <summary>
        /// A regisztereket tartalmazó objektum csoport azonosítója
        /// </summary>
        public readonly int AretalGroup;

        private bool enable;	// vezérlés engedélyezése
        private RegBaseClass regBase; // a kapcsolt regiszter lista
        //---------------------
        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="regBase">A kapcsolt regiszter lista referencia</param>
        /// <param name="name">Megnevezése</param>
        /// <param name="comms">parancsok tömbje</param>
        /// <param name="aratalGroup">A regisztereket tartalmazó objektum csoport azonosítója</param>
        public RegCommClass(RegBaseClass regBase, string name, string comms, int aratalGroup)
        {
            this.Name = name;
            this.regBase = regBase;
            this.AretalGroup = aratalGroup;
            // A null or empty command string leaves Comms null.
            if (comms != null && comms.Length > 0)
            {
                // A list that starts with a comma (index 0) is not split and is kept as one
                // command.
                if (comms.IndexOf(',') > 0)
                {
                    this.Comms = comms.Split(',');
                }
                else
                {
                    this.Comms = new string[1];
                    this.Comms[0] = comms;
                }
            }
        }

        /// <summary>
        /// vezérlés engedélyezése
        /// </summary>
        public bool Enable
        {
            get { return enable; }
            set { enable = value; }
        }

        public override string ToString()
        {
            // Groups with an id above zero are shown with a leading '*'.
            return string.Format("{0}{1}",
                (AretalGroup > 0) ? "*" : "",
                regBase.Loc(this.Name)
                );
        }

        //--------------------- static

        /// <summary>
        /// hardware regiszter beolvasása
        /// </summary>
        /// <param name="addr">hw regiszter címe</param>
        /// <returns>hw regiszter bájtja</returns>
        public static byte ReadByteHw(Zendelia.Os18Control zendelia, int addr)
        {
            return (byte)(zendelia.REG.DirectReadHwReg(addr, 1) & 0xFF);
        }

        /// <summary>
        /// hardware regiszter írása
        /// </summary>
        /// <param name="addr">hw regiszter címe</param>
        /// <param name="val">hw regiszterbe írandó bájt</param>
        public static void WriteByteHw(Zendelia.Os18Control zendelia, int addr, byte val)
        {
            zendelia.REG.DirectWriteHwReg(addr, 1, val);
        }

        /// <summary>
        /// Ez a fv végzi a parancsok hajtását
        /// </summary>
        /// <param name="comm">Parancs szövege</param>
        /// <returns></returns>
        public static bool RunCommand(Zendelia.Os18Control zendelia, string comm)
        {
            byte add;
            byte val;
            try
            {
                if (comm[0] == 'R')
                { //------------- Regiszterek
                    add = (byte)(Convert.ToInt32(comm.Substring(1, 2), 16) & 0xFF);
                    val = (byte)(Convert.ToByte(comm.Substring(4, 2), 16) & 0xFF);
                    //------------ = irás
                    switch (comm[3])
                    {
                        case '=':
                            WriteByteHw(zendelia, add, val);
                            break;
                        // Read-modify-write: the current register value is read first, then the
                        // combined value is written back as one byte.
                        case '|':
                            val |= ReadByteHw(zendelia, add);
                            WriteByteHw(zendelia, add, val);
                            break;
                        case '&':
                            val &= ReadByteHw(zendelia, add);
                            WriteByteHw(zendelia, add, val);
                            break;
                        case '^':
                            val ^= ReadByteHw(zendelia, add);
                            WriteByteHw(zendelia, add, val);
                            break;
                        default:
                            return false;
                    }
                } //------------- Regiszterek vége
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

    } // RegCommClass
} // Zendelia.Register
