/*
 * Packs 16-bit PCM samples into 4-bit codes and unpacks them again. Encode writes the 8-byte
 * header, then runs EncodeSample on every sample and stores each code in one nibble. Decode reads
 * the header, limits the sample count to the bytes actually present, and runs DecodeSample on each
 * nibble. Both directions carry a predictor and a step index from one sample to the next. They
 * update both with the same arithmetic from the same code, so the decoder rebuilds exactly the
 * values the encoder predicted.
 */
namespace Codec
{
	/// <summary>
	/// IMA ADPCM: each 16-bit sample becomes a 4-bit code, two codes to a byte (low nibble
	/// first). The data starts with an 8-byte header: the sample count (int32, little endian),
	/// the first predicted sample (int16) and the first step index (byte), then one spare byte.
	/// </summary>
	public class ADPCMCodec : ICodec
	{
		private const int HEADER_SIZE = 8;

		/// <summary>
		/// Change to the step index for each code. Only the three magnitude bits matter, so entries
		/// 8 to 15 repeat entries 0 to 7 for the sign bit. Codes 0 to 3 lower the index by one;
		/// codes 4 to 7 raise it by 2, 4, 6 or 8.
		/// </summary>
		private static readonly int[] indexTable =
		{
			-1, -1, -1, -1, 2, 4, 6, 8,
			-1, -1, -1, -1, 2, 4, 6, 8
		};

		private static readonly int[] stepTable =
		{
			7, 8, 9, 10, 11, 12, 13, 14, 16, 17,
			19, 21, 23, 25, 28, 31, 34, 37, 41, 45,
			50, 55, 60, 66, 73, 80, 88, 97, 107, 118,
			130, 143, 157, 173, 190, 209, 230, 253, 279, 307,
			337, 371, 408, 449, 494, 544, 598, 658, 724, 796,
			876, 963, 1060, 1166, 1282, 1411, 1552, 1707, 1878, 2066,
			2272, 2499, 2749, 3024, 3327, 3660, 4026, 4428, 4871, 5358,
			5894, 6484, 7132, 7845, 8630, 9493, 10442, 11487, 12635, 13899,
			15289, 16818, 18500, 20350, 22385, 24623, 27086, 29794, 32767
		};

		public byte[] Encode(short[] data)
		{
			int count = data == null ? 0 : data.Length;
			// One byte holds two samples, rounded up. For example, 5 samples take 8 + 3 = 11
			// bytes, and the last high nibble stays 0. Null or empty input gives only the header,
			// with predictor 0.
			byte[] output = new byte[HEADER_SIZE + (count + 1) / 2];
			// Seeding the predictor with the first sample makes that sample's difference 0. Its
			// code is then 0 and it decodes exactly.
			int predictor = count > 0 ? data[0] : 0;
			int index = 0;

			WriteInt32(output, 0, count);
			output[4] = (byte)(predictor & 0xFF);
			output[5] = (byte)((predictor >> 8) & 0xFF);
			output[6] = (byte)index;
			output[7] = 0;

			for (int i = 0; i < count; i++)
			{
				int code = EncodeSample(data[i], ref predictor, ref index);
				int pos = HEADER_SIZE + i / 2;
				// An even sample is assigned to the low nibble, which also clears the high nibble.
				// The next odd sample ORs its code into the high nibble, so this order must hold.
				if ((i & 1) == 0)
				{
					output[pos] = (byte)code;
				}
				else
				{
					output[pos] |= (byte)(code << 4);
				}
			}
			return output;
		}

		public short[] Decode(byte[] data)
		{
			if (data == null || data.Length < HEADER_SIZE)
			{
				return new short[0];
			}
			int count = ReadInt32(data, 0);
			// A count the data cannot hold (a damaged clip) is cut to what is there.
			int available = (data.Length - HEADER_SIZE) * 2;
			if (count < 0 || count > available)
			{
				count = available;
			}
			int predictor = (short)(data[4] | (data[5] << 8));
			int index = Clamp(data[6], 0, stepTable.Length - 1);
			short[] output = new short[count];
			for (int i = 0; i < count; i++)
			{
				int b = data[HEADER_SIZE + i / 2];
				int code = (i & 1) == 0 ? (b & 0x0F) : ((b >> 4) & 0x0F);
				output[i] = DecodeSample(code, ref predictor, ref index);
			}
			return output;
		}

		private static int EncodeSample(int sample, ref int predictor, ref int index)
		{
			int step = stepTable[index];
			int diff = sample - predictor;
			int code = 0;
			if (diff < 0)
			{
				code = 8;
				diff = -diff;
			}
			// vpdiff starts at step/8 and adds the same step parts the decoder will add, so it is
			// the decoder's difference, not the true one. Example at index 0 (step 7) with a
			// difference of 10: bit 4 is set (rest 3, vpdiff 7), then bit 2 at half step 3 (rest
			// 0, vpdiff 10). Bit 1 stays clear, so the code is 6 and the new index is 6.
			int vpdiff = step >> 3;
			if (diff >= step)
			{
				code |= 4;
				diff -= step;
				vpdiff += step;
			}
			step >>= 1;
			if (diff >= step)
			{
				code |= 2;
				diff -= step;
				vpdiff += step;
			}
			step >>= 1;
			if (diff >= step)
			{
				code |= 1;
				vpdiff += step;
			}
			// The encoder follows the decoder's prediction so both stay in step.
			predictor = Clamp((code & 8) != 0 ? predictor - vpdiff : predictor + vpdiff, short.MinValue, short.MaxValue);
			index = Clamp(index + indexTable[code], 0, stepTable.Length - 1);
			return code;
		}

		private static short DecodeSample(int code, ref int predictor, ref int index)
		{
			int step = stepTable[index];
			int vpdiff = step >> 3;
			if ((code & 4) != 0)
			{
				vpdiff += step;
			}
			if ((code & 2) != 0)
			{
				vpdiff += step >> 1;
			}
			if ((code & 1) != 0)
			{
				vpdiff += step >> 2;
			}
			predictor = Clamp((code & 8) != 0 ? predictor - vpdiff : predictor + vpdiff, short.MinValue, short.MaxValue);
			index = Clamp(index + indexTable[code], 0, stepTable.Length - 1);
			return (short)predictor;
		}

		private static int Clamp(int value, int min, int max)
		{
			return value < min ? min : (value > max ? max : value);
		}

		private static void WriteInt32(byte[] buffer, int offset, int value)
		{
			buffer[offset] = (byte)(value & 0xFF);
			buffer[offset + 1] = (byte)((value >> 8) & 0xFF);
			buffer[offset + 2] = (byte)((value >> 16) & 0xFF);
			buffer[offset + 3] = (byte)((value >> 24) & 0xFF);
		}

		private static int ReadInt32(byte[] buffer, int offset)
		{
			// The top byte shifted by 24 lands in the sign bit, so a count with that bit set reads
			// as negative and Decode replaces it.
			return buffer[offset] | (buffer[offset + 1] << 8) | (buffer[offset + 2] << 16) | (buffer[offset + 3] << 24);
		}
	}
}
