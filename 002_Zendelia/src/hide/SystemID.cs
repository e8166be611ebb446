using System;
using System.Text;
using System.Xml.Serialization;

namespace Zendelia.hide {
	/// <summary>
	/// Работа с SystemID
	/// </summary>
	[Serializable]
	public class SystemID {

		/*
		 * SystemID представляет собой блок 9 байт, состоящий из Sys, Freq, Options, ClientID, CheckSumm
		 *	Sys - 				Byte: (Байт 0)
		 *	Freq -				UInt16: LoHi (Байты 1, 2)
		 *	Options - 			UInt16: LoHi (Байты 3, 4)
		 *	ClientID -			UInt16: LoHi (Байты 5, 6)
		 *	CheckSumm - 		UInt16: LoHi (Байты 7, 8)
	 	 */
		private readonly string convTbl = "!123456789QWERTZUIOPASDFGHJKLYXCVBNMqwertzuiopasdfghjklyxcvbnm+*";

		private byte[] byteBlk=new byte[9];
		private string sysKey="";

		/// <summary>
		/// Создает пустую структуру
		/// </summary>
		public SystemID() {
			// With all bytes 0xff the stored checksum 0xFFFF does not match the sum 0x06F9, so
			// IsOk stays false until a checksum is written.
			for(int ind=0;ind<byteBlk.Length;ind++){
				byteBlk[ind]=0xff;
			}
		}

		/// <summary>
		/// Создает структуру из массива байт
		/// </summary>
		/// <param name="byteBlk"></param>
		public SystemID(byte[] byteBlk) {
			int ind;
			for(ind=0;ind<this.byteBlk.Length;ind++){
				this.byteBlk[ind]=byteBlk[ind];
			}
			sysKey=GenerateSysKey();
		}

		/// <summary>
		/// Создает структуру из строки ключа
		/// </summary>
		/// <param name="sysKey"></param>
		public SystemID(string sysKey) {
			this.sysKey=sysKey;
			DecodeSysKey(this.sysKey);
		}

		/// <summary>
		/// Конвертация в и из FileBlokk
		/// </summary>
		private UInt16 BytesToUint16(int lowindex){
			return (UInt16)(byteBlk[lowindex] + (byteBlk[lowindex+1]<<8));
		}
		private void Uint16ToBytes(UInt16 val, int lowindex){
			byteBlk[lowindex]=(byte)(val & 0xff);
			byteBlk[lowindex+1]=(byte)(val>>8);
		}

		/// <summary>
		/// Конвертация в и из FileBlokk
		/// </summary>
		private byte BytesToUint8(int lowindex){
			return byteBlk[lowindex];
		}
		private void Uint8ToBytes(byte val, int lowindex){
			byteBlk[lowindex]=val;
		}

		/// <summary>
		/// Контрольная сумма
		/// </summary>
		/// <param name="create"></param>
		private bool summ(bool create){
			
			int block_end=byteBlk.Length;

			ushort summ=0;
			// 16-bit sum of bytes 0 to 6, stored low byte at 7 and high byte at 8.
			for(int ind=0;ind<block_end-2;ind++){
				summ+=byteBlk[ind];
			}

			if(create){
				byteBlk[block_end-2]=(byte)(summ&0xff);
				byteBlk[block_end-1]=(byte)(summ>>8);
			} else {
				if(byteBlk[block_end-2]==(byte)(summ&0xff)) if(byteBlk[block_end-1]==(byte)(summ>>8)){
					return true;
				}
			}
			return false;
		}

		private byte convVal(char ch){
			int i;
			for(i=0;i<0x40;i++){
				if (convTbl[i]==ch){
					return (byte)i;
				}
			}
			// 0xff marks a character not in the table; DecodeSysKey skips any value of 0x40 or
			// more.
			return 0xff;
		}
		private char convChar(byte val){
			return convTbl[val];
		}

		/// <summary>
		/// Возвращает Статус состояния
		/// </summary>
		public bool IsOk{
			get{ return summ(false);}
		}

		/// <summary>
		/// Возвращает массив байт (системный файл)
		/// </summary>
		public byte[] ByteBlokk{
			get { return byteBlk; }
		}

		/// <summary>
		/// Возвращает, устанавливает текст
		/// </summary>
		public string SystemKey{
			get { return sysKey;}
			set { sysKey=value;}
		}

		/// <summary>
		/// Возвращает, устанавливает байт системы
		/// </summary>
		public byte Sys{
			get{return BytesToUint8(0x00);}
			set{Uint8ToBytes(value, 0x00);}
		}

		/// <summary>
		/// Возвращает, устанавливает частоту
		/// </summary>
		public UInt16 Freq{
			get{return BytesToUint16(0x01);}
			set{Uint16ToBytes(value,0x01);}
		}

		/// <summary>
		/// Возвращает, устанавливает opcii
		/// </summary>
		public UInt16 Options{
			get { return BytesToUint16(0x03);}
			set { Uint16ToBytes(value,0x03);}
		}

		/// <summary>
		/// Возвращает, устанавливает ClientID
		/// </summary>
		public UInt16 ClientID{
			get { return BytesToUint16(0x05);}
			set { Uint16ToBytes(value,0x05);}
		}

		/// <summary>
		/// Получение SystemKey
		/// </summary>
		/// <returns></returns>
		public string GenerateSysKey(){
			int length=byteBlk.Length;
			byte[] @sbyte=new byte[length];
			int i,j;
			uint acc;
			StringBuilder sb=new StringBuilder();

			// расчитываем и записываем checksumm
			summ(true);

			for(i=0;i<length;i++){
				@sbyte[i]=byteBlk[i];
			}

			// Runs 82 rounds for a 9-byte block; DecodeSysKey undoes them in reverse order and
			// must keep the same count and offset 7.
			for(i=0;i<=(length*length);i++){
				@sbyte[i%length]+=(byte)i;
				@sbyte[i%length]^=@sbyte[(i+7)%length];
			}

			// Each 3 bytes give 24 bits, written as 4 six-bit characters, low bits first, so 9
			// bytes give 12 characters in three space-separated groups.
			for(i=0;i<length;i+=3){
				acc=@sbyte[i];
				acc+=(uint)@sbyte[i+1]<<8;
				acc+=(uint)@sbyte[i+2]<<16;
				for(j=0;j<4;j++){
					sb.Append(convChar((byte)(acc&0x3f)));
					acc>>=6;
				}
				sb.Append(' ');
			}
			// Drops the trailing space.
			return sb.ToString(0,sb.Length-1);
		}

		/// <summary>
		/// Восстановление блока из syskey
		/// </summary>
		/// <param name="syskey"></param>
		public bool DecodeSysKey(string syskey){
			int length=byteBlk.Length;
			byte[] @sbyte=new byte[length];
			int i,j;
			uint acc,sbTmp;
			StringBuilder sb=new StringBuilder(syskey);

			acc=0;
			for(i=0;i<length;i+=3){
				for(j=0;j<4;j++){
					// Skips spaces and other characters not in the table.
					while(sb.Length>0){
						sbTmp=convVal(sb[0]);
						sb.Remove(0,1);
						if (sbTmp<0x40){
							// Each character enters at bit 24 and is shifted down 6 per step;
							// after four steps the first one sits in bits 0 to 5, and the bits of
							// the previous group are shifted out.
							acc+=sbTmp<<24;
							break;
						}
						if (sb.Length==0){
							return false;
						}
					}
					acc>>=6;
				}
				@sbyte[i+0]=(byte)(acc & 0xff);
				@sbyte[i+1]=(byte)(acc>>8 & 0xff);
				@sbyte[i+2]=(byte)(acc>>16 & 0xff);
			}
			
			for(i=length*length;i>=0;i--){
				@sbyte[i%length]^=@sbyte[(i+7)%length];
				@sbyte[i%length]-=(byte)i;
			}
			
			for(i=0;i<length;i++){
				byteBlk[i]=@sbyte[i];
			}

			// The caller learns from the checksum whether the key was valid; the string
			// constructor ignores it, so check IsOk.
			return summ(false);
		}

		/// <summary>
		/// Сравнение
		/// </summary>
		/// <param name="cmpSysId"></param>
		/// <returns></returns>
		public bool Compare(SystemID cmpSysId){
			if (cmpSysId==null) { return false;}
			// Two blocks only match when both pass their checksum.
			if (!(IsOk && cmpSysId.IsOk)) { return false;}
			if (!(ClientID==cmpSysId.ClientID)) { return false;}
			if (!(Sys==cmpSysId.Sys)) { return false;}
			if (!(Options==cmpSysId.Options)) { return false;}
			if (!(Freq==cmpSysId.Freq)) { return false;}
			return true;
		}
		
		/// <summary>
		/// Перегрузка ToString
		/// </summary>
		/// <returns></returns>
		public override string ToString(){
			StringBuilder sb=new StringBuilder();
			double fq;
	
			sb.Append("Checksumm:   ");
			if(!summ(false)){
				sb.Append("Error!\r\n");
				return sb.ToString();
			}
			sb.Append("OK\r\n");
			
			sb.AppendFormat("Client ID:   {0}\r\n",ClientID);
			sb.AppendFormat("System Ver:  {0}\r\n",Sys);
			// For example, Freq 1600 shows as 410.00000MHz.
			fq=400.0+(Freq*0.00625);
			sb.AppendFormat("Frequency:   {0:F5}MHz\r\n",fq);
			sb.AppendFormat("Options:     {0:X4}\r\n",Options);
				
			
			return sb.ToString();
		}
	}
}
