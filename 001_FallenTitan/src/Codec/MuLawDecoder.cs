using UnityEngine;
using Ionic.Zlib;

namespace Codec
{
	/// <summary>
	/// MU - LAW
	/// </summary>
	public class MuLawDecoder
	{
		/// <summary>
		/// Lookup table indexed by byte value, filled once by the static constructor.
		/// </summary>
		private static readonly short[] muLawToPcmMap = new short[byte.MaxValue + 1];

		static MuLawDecoder()
		{
			for (byte b = 0; b < byte.MaxValue; ++b)
				muLawToPcmMap[b] = Decode(b);
		}

		public static short[] MuLawDecode(byte[] data)
		{
			var iLen = data.Length;
			var shortOut = new short[iLen];

			for (int i = 0; i < iLen; i++)
			{
				shortOut[i] = muLawToPcmMap[data[i]];
			}
			return shortOut;
		}

		private static short Decode(byte mulaw)
		{

			// complement to get normal u-law value
			mulaw = (byte)~mulaw;

			// Extract and bias mantissa
			var neg = mulaw & 0x80;
			var exponent = (mulaw & 0x70) >> 4;
			var mantissa = (mulaw & 0x0f);

			mantissa |= 0x10;
			mantissa <<= 1;
			mantissa += 1;
			/* Shift to appropriate level. */
			short s = (short)(mantissa << (exponent + 2));
			/* remove the bias. */
			s -= 132;
			// For example, 0xFF complements to 0, the mantissa becomes 33, and (33 << 2) - 132
			// gives 0.
			return neg == 0 ? s : (short)-s;
		}

	}
}
