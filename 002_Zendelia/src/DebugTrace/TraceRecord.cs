/*
 * Decodes binary trace records into timestamped text lines. The constructor reads the record id
 * and the hardware timestamp from the record's header bytes. It then chooses a format from the
 * TraceData table and adds the timestamp's advance to a shared running clock. Because LastHwTime
 * and LastAbsTime are static, records must be created in stream order, and ResetTimes should be
 * called before a new stream. ToString prints the times, then expands the format with the
 * parameter bytes that start at offset 4.
 */
using System.Text;

namespace Zendelia.DebugTrace{
	public class TraceRecord{
		public static bool precTime = true;
		public static double OffsetTime_ms = 0.0;
		public static long LastAbsTime = 0;
		public static long LastHwTime = 0;
		public static bool ShowTime = true;
		public static bool ShowDTime = true;
		private double absTime_ms = 0.0;
		private double dTime_ms = 0.0;
		private byte[] buff;
		private TraceData traceData;
		public TraceRecord(byte[] buff, TraceData[] traceData){
			// When bit 0 of the first entry's option flags is set, the id's top bit is a marker
			// and is masked off; ToString then shows it as "<!>".
			byte m = (traceData[0].OptionFlags & 0x01) > 0 ? (byte)0x7F : (byte)0xFF;
			this.buff = buff;
			try{
				this.traceData = traceData[buff[0] & m];
			} catch {	// Nem találtuk meg a TRACE-t.
				this.traceData = new TraceData(null, 0, (buff[0] & m));
				this.traceData.Format = string.Format("!!! Ismeretlen TRACE({0}) !!!", buff[0]);
			}
			long ht = buff[1];
			ht <<= 8;
			ht += buff[2];
			if(precTime){
				ht <<= 8;
				// The low two bits of byte 3 hold the parameter-size code that ToString reads, so
				// they are cleared from the time.
				ht += (buff[3] & 0xFC);
				ht *= 8;
			} else ht *= 2000;
			long dt = ht - LastHwTime;
			LastHwTime = ht;
			if(dt < 0)
				dt += precTime ? 0x8000000L : 0x10000L * 2000;
			LastAbsTime += dt;
			absTime_ms = LastAbsTime;
			absTime_ms /= 1000.0;
			dTime_ms = 0.0;
		}
		public double AbsTime_ms{
			get { return absTime_ms; }
		}
		public double RelTime_ms{
			get { return dTime_ms; }
		}
		public TraceData TraceData{
			get { return traceData; }
		}
		public void CalcRelTime(double prevTime){
			dTime_ms = absTime_ms - prevTime;
		}
		public static TraceRecord Create(byte[] buff, TraceData[] traces){
			return new TraceRecord(buff, traces);
		}
		public static void ResetTimes(){
			LastAbsTime = LastHwTime = 0;
		}
		private StringBuilder printTrace(StringBuilder sb){
			string fmt = traceData.Format;
			StringBuilder buff = new StringBuilder();
			// Parameters are little-endian. For "%sx" with buff[4]=0x34 and buff[5]=0x12, param
			// becomes 6, the loop reads buff[5] then buff[4], and the result prints as 1234.
			int param = 4;	// Az elso parameter helye...
			for(int i = 0; i < fmt.Length; i++){
				if(fmt[i] == '%'){
					if(++i == fmt.Length){ sb.Append("???"); break; }
					int fs = 1;	// Parameter meret. (alap 1 bajt)
					switch(fmt[i]){
						case '%': sb.Append('%'); continue;
						case 'b': fs = 1; break;
						case 's': fs = 2; break;
						case 'l': fs = 4; break;
						// An unknown size letter is stepped back over, so it is read as the
						// conversion and the size stays at 1 byte.
						default: i--; break;
					}
					if(++i < fmt.Length){
						param += fs;	// Hovatovabb a parameternel...
						buff.Length = 0;
						buff.Append("{0:X");
						buff.Append(fs * 2);
						buff.Append('}');
						if(param <= this.buff.Length){
							int j = param;
							uint val = 0;
							while(fs-- > 0){
								val <<= 8;
								val += this.buff[--j];
							}
							switch(fmt[i]){
								case 'd': sb.Append(val); continue;
								case 'x': sb.AppendFormat(buff.ToString(), val); continue;
								default: sb.Append("???"); continue;
							}
						} else sb.Append("param ?");
					} else { sb.Append("???"); break; }
				} else sb.Append(fmt[i]);
			}
			return sb;
		}
		/// <summary>
		/// Formats the time as minutes:seconds and then milliseconds. For example, 65432.1 gives
		/// "1:05 432.10", and under one second only "432.10" is printed.
		/// </summary>
		private string timeMSms(double timeMs){
			StringBuilder sb = new StringBuilder();
			if(timeMs < 0){ sb.Append('-'); timeMs *= -1.0; }
			int m = (int)(timeMs / 60000.0);
			timeMs -= m * 60000;
			int s = (int)(timeMs / 1000.0);
			timeMs -= s * 1000;
			if(m > 0 || s > 0){
				sb.Append(m);
				sb.Append(':');
				sb.Append(s.ToString("00 "));
			}
			sb.Append(timeMs.ToString("000.00"));
			return sb.ToString();
		}
		public override string ToString(){
			StringBuilder sb = new StringBuilder();
			if(ShowTime){
				sb.AppendFormat("{0,15} ", timeMSms(absTime_ms - OffsetTime_ms));
			}
			if(ShowDTime){
				sb.AppendFormat("({0,15}) ", timeMSms(dTime_ms));
			}
			if((traceData.OptionFlags & 1) > 0 && (buff[0] & 0x80) > 0) sb.Append("<!>");
			if(traceData != null)
				sb = printTrace(sb);
			else {
				sb.AppendFormat("TRACE({0:d3}) ", buff[0]);
				int num = (int)(buff[3] & 0x03);
				switch(num){
					case 1: sb.AppendFormat("0x{0:X2}", buff[4]); break;	// 1 byte.
					case 2: sb.AppendFormat("0x{0:X2},0x{1:X2}", buff[4], buff[5]); break;	// 2 byte.
					case 3:
						sb.AppendFormat("0x{0:X2},0x{1:X2},", buff[4], buff[5]);
						sb.AppendFormat("0x{0:X2},0x{1:X2}", buff[6], buff[7]);		// 4 byte.
						break;
				}
			}
			return sb.ToString();
		}
	}
}
