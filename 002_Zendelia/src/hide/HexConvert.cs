/*
 * Converts between hex text, byte arrays and little-endian unsigned integers, and applies a
 * rolling XOR to byte ranges. The static methods share no state; the hex and XOR methods treat a
 * len of 0, or one past the end, as "to the end".
 */
using System;
using System.Text;

/*
	Основное пространство имен для библиотеки программирования
*/
namespace Zendelia.hide
{
	/*
		Допотолочная конвертация
	*/

	public static class HexConvert {

		/*
			Конвертация hex-строки в массив клопов
		*/

		public static byte[] String2Bytes(string hexs, int start, int len){
			int av=hexs.Length-start;
			if((len==0) || (len>av)){
				len=av;
			}
			
			byte[] tmpres=new byte[len/2];
			byte[] result=new byte[0];

			int i;
			int pos=0;
			
			// A parse failure stops the loop; the bytes already parsed are kept, or an empty array
			// is returned if none were.
			try {
				for(i=0;i<len;i+=2){
					tmpres[pos++]=Convert.ToByte(hexs.Substring(start+i,2),16);
				}
			} catch {
				if(pos==0){
					return result;
				} 
			}
			
			result=new byte[pos];
			for(i=0;i<result.Length;i++){
				result[i]=tmpres[i];
			}
			return result;
		}

		/*
			Конвертация массива клопов в hex-строку
		*/

		public static string Bytes2String(byte[] bytes, int start, int len){
			int av=bytes.Length-start;
			if((len==0) || (len>av)){
				len=av;
			}

			int i;
			StringBuilder sb=new StringBuilder();
			for(i=0;i<len;i++){
				sb.Append(bytes[i+start].ToString("X2"));
			}
			
			return sb.ToString();
		}

		/*
			Конвертация массива клопов в uint
		*/

		public static uint Bytes2Uint(byte[] bytes, int start, int len){
			uint result=0;
			// Reads little-endian from the highest index down, so bytes {0x34,0x12} give 0x1234.
			start+=len-1;
			while(len-->0){
				result<<=8;
				result+=bytes[(start--)];
			}
			return result;
		}
				
		/*
			Запись uint в массив клопов
		*/

		public static void Uint2Bytes(byte[] bytes, uint val, int start, int len){
			// Writes the low byte first; bits beyond len bytes are dropped.
			while(len-->0){
				bytes[start++]=(byte)(val & 0xff);
				val >>= 8;
			}
		}
				
		/*
			Декодирование массива клопов
		*/
		
		public static byte DecodeXor(byte[] buff, byte xor, int start, int len){
			int av=buff.Length-start;
			if((len==0) || (len>av)){
				len=av;
			}
			
			// The key grows by 199 per byte, wrapping modulo 256, and the next key is returned so
			// a later call can continue the sequence.
			while(len-->0){
				buff[start]^=(byte)xor;
				start++;
				xor+=199;
			}
			return xor;
		}

		
	}
}
