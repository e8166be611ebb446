using System;
using System.Text;

namespace MelneTor {
	/// <summary>
	/// This class handle the communication between computer and the hw
	/// </summary>
	public class SysComm {
		private Zendelia.Os18Control zendelia; // reference to Os18Control

		private uint   serialNumb;
		private int	   optMin;
		private int	   freqMin;
		private int	   freqMax;
		private int	   errCode;
		private int	   regVer;
		private int	   accont_A;
		private int	   accont_B;
		private SysProfil sysProf = new SysProfil("hw");

		private bool isSysProfGet;  // true if the system profile has been read from HW
		private bool isSysLimGet;   // true if the system limits has been read from HW
		private bool isSysAccGet;   // true if the system account has been read from HW
		private bool isSysGetErr;   // true if there was an error in reading the HW info
		private bool isSysPut;      // true if the system information has been sent to HW
		private bool isProgAcc;		// true if the account is progammed in HW
		private bool isSysPutErr;   // true if there was an error in writing the HW info

		public SysComm( Zendelia.Os18Control zendelia ) {
			this.zendelia  = zendelia;
		}

		public bool IsSysPut {
			get { return isSysPut && isProgAcc && !isSysPutErr; }
		}

		/// <summary>True if ALL system info is read from HW</summary>
		public bool IsSysGet {
			get { return isSysProfGet && isSysLimGet && isSysAccGet && !isSysGetErr; }
		}

		/// <summary>The system profile read from HW</summary>
		public SysProfil SysProf {
			get { return sysProf; }
		}

		/// <summary>The serial number read from the HW</summary>
		public uint SerialNumber { get { return serialNumb; } }
		/// <summary>The minimal number of auxillary options</summary>
		public int OptionLimits { get { return optMin; } }
		/// <summary>The minumum frequency in kHz</summary>
		public int FreqMin { get { return freqMin; } }
		/// <summary>The maximum frequency in kHz</summary>
		public int FreqMax { get { return freqMax; } }
		/// <summary>The HW error code</summary>
		public int ErrorCode { get { return errCode; } }
		/// <summary>The version of the HW internal register map</summary>
		public int HwRegVer { get { return regVer; } }
		/// <summary>The accont for profile A read from the HW</summary>
		public int AccontA { get { return accont_A; } }
		/// <summary>The accont for profile B read from the HW</summary>
		public int AccontB { get { return accont_B; } }

		/// <summary>
		/// Send the command to read system profile, limits and active account. The values 
		/// are stored internaly till this class invokes the callback function specified.
		/// </summary>
		/// <param name="callEnd">The function that should be called when all values are read</param>
		public void CommGetSysProfil(CallBackEnd callEnd) {
			// All four flags are cleared before queuing, so results from an earlier read never
			// count toward IsSysGet.
			isSysProfGet = false;
			isSysLimGet  = false;
			isSysAccGet  = false;
			isSysGetErr  = false;

			// The temp value 1 or 2 tells the shared callback whether the reply belongs to profile
			// A or B.
			zendelia.COMM.SendAsync( "@RA", new Zendelia.CallBackReturn( callBackGetSysProfil ), 1 );
			zendelia.COMM.SendAsync( "@RB", new Zendelia.CallBackReturn( callBackGetSysProfil ), 2 );
			zendelia.COMM.SendAsync( "@M",  new Zendelia.CallBackReturn( callBackGetSysLimit  ), null );
			zendelia.COMM.SendAsync( "@G",  new Zendelia.CallBackReturn( callBackGetAcc ),       null );
			// The empty command is queued last so its callback reports only after the four reads;
			// this relies on replies coming back in the order sent.
			zendelia.COMM.SendAsync( "",    new Zendelia.CallBackReturn( callBackGetEnd ),       callEnd );
		}

		private void callBackGetSysProfil(Zendelia.Result res) {
			// 9 bytes of system ID followed by the user key, low byte first, at index 9.
			byte[] buff = new byte[11];

			if (res.Stat == Zendelia.ResultStat.Ok) {
				int prof = (int)res.temp;
				if (prof == 1) {
					if (messXorToBytes(res.mess, buff, true)) {
						Zendelia.hide.SystemID sid = new Zendelia.hide.SystemID(buff);
						sysProf.SystemID1 = sid;
						sysProf.UserKey1 = BytesToUint16(buff, 9);
					}
					else isSysGetErr = true;
				}
				else {
					if (messXorToBytes(res.mess, buff, true)) {
						Zendelia.hide.SystemID sid = new Zendelia.hide.SystemID(buff);
						sysProf.SystemID2 = sid;
						sysProf.UserKey2 = BytesToUint16(buff, 9);
					}
					else isSysGetErr = true;
				}

				isSysProfGet = true;
			}
			else {
				isSysGetErr = true;
			}
		}

		private void callBackGetSysLimit(Zendelia.Result res) {
			byte[] buff = new byte[16];

			if (res.Stat == Zendelia.ResultStat.Ok) {

				// If decoding fails, isSysLimGet stays false without setting the error flag, so
				// IsSysGet still reports false.
				if (messXorToBytes(res.mess, buff, true)) {
					// Reply layout: 0-3 serial, 4-5 options, 6-7 min frequency, 8-9 max frequency,
					// 10 error code, 15 register version; bytes 11-14 are not read.
					serialNumb  = BytesToUint32(buff,   0);
					optMin      = BytesToUint16(buff,   4);
					freqMin     = BytesToUint16(buff,   6);
					freqMax     = BytesToUint16(buff,   8);
					errCode     = BytesToUint8(buff,   10);
					regVer      = BytesToUint8(buff,   15);

					isSysLimGet = true;
				}
			}
			else {
				isSysGetErr = true;
			}
		}

		private void callBackGetAcc(Zendelia.Result res) {
			if (res.Stat == Zendelia.ResultStat.Ok) {
				try {
					// The reply holds two 4-digit hex fields, e.g. "000A0010" gives A = 10 and B =
					// 16. A short or non-hex reply throws and is caught as an error.
					accont_A = Convert.ToInt32(res.mess.Substring( 0,4 ), 16);
					accont_B = Convert.ToInt32(res.mess.Substring( 4,4 ), 16);
					isSysAccGet = true;
				}
				catch {
					isSysGetErr = true;
				}
			}
			else {
				isSysGetErr = true;
			}
		}

		private void callBackGetEnd(Zendelia.Result res) {
			CallBackEnd cbend = res.temp as CallBackEnd;

			if (cbend != null) {
				// The read callback gets the profile object itself, not a copy.
				cbend( IsSysGet, sysProf );
			}
		}

		/// <summary>
		/// Write system profile, accounts and program the accounts into HW.
		/// </summary>
		/// <param name="sysProf">The system profile, encluding systemkey and userkey for A and B profiles</param>
		/// <param name="accA">The accont for the A profile</param>
		/// <param name="accB">The accont for the B profile</param>
		/// <param name="callEnd">The callback function that will be called when all comm. is ready</param>
		public void CommPutSysProfil(SysProfil sysProf, int accA, int accB, CallBackEnd callEnd) {
			// E.g. accA 10 and accB 300 give "@P000A012C"; a value above 0xFFFF would produce more
			// than four digits and shift the fields.
			StringBuilder buf = new StringBuilder( "@P" );

			isSysPut     = false;
			isProgAcc	 = false;
			isSysPutErr  = false;

			// Both profile writes are queued before the account programming, and the end callback
			// is queued last.
			putHelp(sysProf, 1);
			putHelp(sysProf, 2);

			buf.Append( accA.ToString( "X4" ) );
			buf.Append( accB.ToString( "X4" ) );

			zendelia.COMM.SendAsync( buf.ToString(), new Zendelia.CallBackReturn( callBackProgAccEnd ), null );
			zendelia.COMM.SendAsync( "",    new Zendelia.CallBackReturn( callBackPutEnd ),       callEnd );
		}

		private void putHelp(SysProfil sysProf, int ab) {
			StringBuilder buf = new StringBuilder();
			byte[] blokk = new byte[11];
			var sid = ab == 1 ? sysProf.SystemID1 : sysProf.SystemID2;
			var userKey = ab == 1 ? sysProf.UserKey1 : sysProf.UserKey2;

			// Only the first 9 bytes of the ID block are sent; bytes 9-10 carry the user key.
			for (int n=0; n<9; n++)  blokk[n] = sid.ByteBlokk[n];
			// Low byte first, matching the BytesToUint16(buff, 9) used when reading.
			blokk[ 9] = (byte)(userKey & 0xFF);  // low byte
			blokk[10] = (byte)(userKey >> 8);    // high byte
			buf.Append( "@W" );
			buf.Append( ab == 1 ? 'A' : 'B' );
			buf.Append( bytesToMessXor( blokk, true ) );

			zendelia.COMM.SendAsync( buf.ToString(), new Zendelia.CallBackReturn( callBackPutSysProfil ), ab );
		}

		private void callBackPutSysProfil(Zendelia.Result res) {
			if (res.Stat == Zendelia.ResultStat.Ok) {
				int profile = (int)res.temp;
				// Only B's success sets isSysPut; a failure on A is still caught through
				// isSysPutErr, which IsSysPut also checks.
				if (profile == 2) {
					isSysPut = true;
				}
			}
			else {
				isSysPutErr = true;
			}
		}

		private void callBackProgAccEnd(Zendelia.Result res) {
			if (res.Stat == Zendelia.ResultStat.Ok) {
				isProgAcc = true;
			}
			else {
				isSysPutErr = true;
			}
		}

		private void callBackPutEnd(Zendelia.Result res) {
			CallBackEnd cbend = res.temp as CallBackEnd;

			if (cbend != null) {
				// A write has no result object, so temp is null.
				cbend( IsSysPut, null );
			}
		}

		/// <summary>
		/// Delegate of a function with response when Get/Write is completed
		/// </summary>
		/// <param name="isOk">True if no communication error</param>
		/// <param name="temp">What ever the caller wants</param>
		public delegate void CallBackEnd(bool isOk, object temp);

		/// <summary>
		/// The system is sending binary data in XoR-encoded strings.
		/// </summary>
		/// <param name="mess">String contining the data</param>
		/// <param name="buff">Where they are put</param>
		/// <param name="xorEnable">true if encoding is XoR</param>
		/// <returns>true if successfull</returns>
		public static bool messXorToBytes(string mess, byte[] buff, bool xorEnable) {
			string str = mess;
			int x = 0; // string pos
			byte xor = 0;

			try {
				if (xorEnable) {
					// The first two hex digits are the starting XOR key.
					xor = Convert.ToByte( str.Substring( 0, 2 ), 16 );
					x = 2;		// Skip over XOR
				}

				// Decoding stops when the buffer is full or the string ends; bytes not reached
				// keep their previous value. An odd-length string makes Substring throw, and the
				// method returns false.
				for (int buffndx=0; x<str.Length && buffndx<buff.Length; x += 2) {
					if (xorEnable) {
						xor += 199;	// Since the 8th bit of each character is not transmitted,
									// which means that only values from 0 to 127 can ever be sent.
									// To overcome that, the XOR value is increased with 199 after each byte.
					}

					// E.g. with key 0x10 the first byte is XORed with 0xD7 (16 + 199) and the
					// second with 0x9E (215 + 199 - 256).
					buff[buffndx++] = (byte)(Convert.ToByte( str.Substring( x, 2 ), 16 ) ^ xor);
				}

				return true;
			}
			catch { return false; }
		}

		/// <summary>
		/// The system is sending binary data in XoR-encoded strings.
		/// </summary>
		/// <param name="buff">The data to encode</param>
		/// <param name="xorEnable">True if the string should have XOR-encoding</param>
		/// <returns>The encoded string</returns>
		public static string bytesToMessXor(byte[] buff, bool xorEnable) {
			StringBuilder str = new StringBuilder();
			byte xor = 0;
			byte ch;
			// The key is sent as the first two digits, so any starting value decodes correctly.
			Random rand = new Random( DateTime.Now.Millisecond );
			
			if (xorEnable) {
				// Next(255) yields 0-254.
				xor = (byte)rand.Next( 255 );
				str.Append( xor.ToString( "X2" ) );		// Put XOR string first
			}

			// Output is 2 + 2 * length hex digits, e.g. 24 for an 11-byte block.
			for (int x=0; x<buff.Length; x++) {
				if (xorEnable) {
					xor += 199; // Since the 8th bit of each character is not transmitted,
								// which means that only values from 0 to 127 can ever be sent.
								// To overcome that, the XOR value is increased with 199 after each byte.
				}
				ch = (byte)(buff[x] ^ xor);

				str.Append( ch.ToString( "X2" ) );
			}

			return str.ToString();
		}

		/// <summary>
		/// Convert the data in the buffer to unsigned integer 
		/// that are stored low-byte first
		/// </summary>
		/// <param name="buff">Buffer containing values</param>
		/// <param name="lowindex">position of the low byte</param>
		/// <returns>The uint32 value</returns>
		public static uint BytesToUint32(byte[] buff, int lowindex) {
			// E.g. bytes 01 02 00 00 give 0x0201 = 513. Four bytes from lowindex must exist, or an
			// IndexOutOfRangeException is thrown.
			return buff[lowindex] + ((uint)buff[lowindex+1] << 8) + ((uint)buff[lowindex+2] << 16) + ((uint)buff[lowindex+3] << 24);
		}

		/// <summary>
		/// Convert the data in the buffer to unsigned integer 
		/// that are stored low-byte first
		/// </summary>
		/// <param name="buff">Buffer containing values</param>
		/// <param name="lowindex">position of the low byte</param>
		/// <returns>The uint16 value</returns>
		public static ushort BytesToUint16(byte[] buff, int lowindex) {
			// E.g. bytes 34 12 give 0x1234.
			return (ushort)(buff[lowindex] + (buff[lowindex+1] << 8));
		}

		/// <summary>
		/// Convert the data in the buffer to unsigned integer 
		/// that are stored low-byte first
		/// </summary>
		/// <param name="buff">Buffer containing values</param>
		/// <param name="lowindex">position of the low byte</param>
		/// <returns>The byte value</returns>
		public static byte BytesToUint8(byte[] buff, int lowindex) {
			return buff[lowindex];
		}
	}
}
