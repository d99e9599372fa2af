/*
 * Converts Unity AudioClips to and from compact byte arrays. The compressed path runs clip samples
 * to 16-bit PCM, through the shared m_Codec, then gzip; decompression runs the same steps in
 * reverse. A second, uncompressed path stores raw 16-bit samples as byte pairs. Both rebuild clips
 * with AudioClip.Create from the caller's channel count and frequency, which the byte data itself
 * does not carry.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Text;
using System;
using Ionic.Zlib;
using System.IO;
using Codec;

namespace Codec
{
	class AudioClipConvert
	{
		/// <summary>
		/// One codec instance is shared by every compress and decompress call, so both sides must
		/// use the same codec.
		/// </summary>
		public static ICodec m_Codec = new ADPCMCodec();

		/// <summary>        
		/// AudioClip转流byte        
		/// </summary>
		public static byte[] CompressAudioClip( AudioClip clip )
		{
			var a = AudioClipToInt16(clip);
			for(int i =0;i<a.Length;++i)
			{
				// Nonzero samples between -5 and 5 become 1 before encoding, e.g. -3 and 4 both
				// turn into 1, while 0 and 6 stay as they are.
				if(a[i]<=5&&a[i]>=-5 && a[i]!=0)
					a[i]=1;
			}
			var b = m_Codec.Encode(a);
			return zip(b);
		}
		/// <summary>        
		/// 流byte转换为AudioClip        
		/// </summary>
		public static AudioClip DeCompressAudioClip( byte[] data, int channels, bool is3D, int frequency )
		{
			var tar = unzip(data);
			var att = m_Codec.Decode(tar);
			return Int16ToAudioClip(att, channels, frequency, is3D);
		}
		
		public static byte[] zip(byte[] data)
		{
			System.IO.MemoryStream mso = new System.IO.MemoryStream(data);        
			System.IO.MemoryStream outStream = new System.IO.MemoryStream();
			// Disposing the gzip stream flushes the last compressed bytes into outStream before
			// ToArray reads it; MemoryStream.ToArray still works after the stream has been closed.
			using (Ionic.Zlib.GZipStream gzip = new Ionic.Zlib.GZipStream(outStream, Ionic.Zlib.CompressionMode.Compress))
			{
				mso.WriteTo(gzip);
			}
			
			return outStream.ToArray();
		}
		
		public static byte[] unzip( byte[] data )
		{
			System.IO.MemoryStream ms = new System.IO.MemoryStream(data);
            System.IO.MemoryStream outStream = new System.IO.MemoryStream();
            using (GZipStream gzip = new GZipStream(ms, CompressionMode.Decompress))
            {
                // The 441000-byte buffer only sets the chunk size; the loop below reads chunks
                // until Read returns 0, so longer output is still fully copied.
                byte[] bufferRead = new byte[44100 * 10];
                
                while(true)
                {
                    int readCount = gzip.Read(bufferRead, 0, bufferRead.Length);
                    if(readCount > 0)
                        outStream.Write(bufferRead, 0, readCount);
                    else
                        break;
                }
            }

			return outStream.ToArray();
		}		
		
        // Convert an AudioClip into a short[] using PCM format.
        public static short[] AudioClipToInt16(AudioClip clip)
        {
            // Returns null for a null clip, which CompressAudioClip then passes straight to the
            // codec.
            if (clip == null)
            {
				Helper.Log("AudioClipToInt16 is null");
                return null;
            }

            // Create the data container for all samples (Using floats)
			float[] data = new float[clip.samples * clip.channels];

            // Fill the float[] with data from the AudioClip
            clip.GetData(data, 0);

            // Create the 16-bit PCM container, one value per float sample
			short[] outData = new short[data.Length];
			
			int rescaleFactor = 32767; //to convert float to Int16
			
			for (int i = 0; i<data.Length; i++) {
				// Samples outside [-1, 1] are clamped first, so scaling cannot overflow a short:
				// 1.7 becomes 1 and maps to 32767.
				if( Mathf.Abs( data[i] ) > 1)
				{
					if( data[i] > 0 )
						data[i] = 1f;
					else
						data[i] = -1f;
				}
				
				// The cast truncates toward zero, e.g. 0.5 * 32767 = 16383.5 becomes 16383.
				outData[i] = (short)(data[i] * rescaleFactor);
			}
			
			return outData;
        }
		
		public static AudioClip Int16ToAudioClip( short[] data, int channels, int frequency, bool is3d)
		{
			int rescaleFactor = 32767; //to convert float to Int16
			
			float[] floatData = new float[data.Length];
			for (int i = 0; i<data.Length; i++)
			{
				floatData[i] = (float)data[i] / (float)rescaleFactor;
			}
			
			// The length is in sample frames per channel, e.g. 2000 interleaved shorts in stereo
			// give 1000 frames; the last argument makes a non-streaming clip.
			AudioClip tempClip = AudioClip.Create("clip", data.Length/channels, channels, frequency, is3d, false);
			tempClip.SetData(floatData, 0);
			
			return tempClip;
		}
		
		public static byte[] AudioClipToByte( AudioClip clip )
		{
			if (clip == null)
            {
				Helper.Log("GetClipData audio.clip is null");
                return null;
            }
			float[] f = new float[clip.samples * clip.channels];
			clip.GetData(f, 0);
			
			short[] shortdata = new short[f.Length];
			byte[] outData = new byte[f.Length*2];
			
			int rescaleFactor = 32767; //to convert float to Int16
			
			for (int i = 0; i<f.Length; i++)
			{
				shortdata[i] = (short)(f[i] * rescaleFactor);
				byte[] byteArr = new byte[2];
				// BitConverter writes each short in the platform's byte order; ByteToAudioClip
				// reads the pairs back with BitConverter in the same way.
				byteArr = BitConverter.GetBytes(shortdata[i]);
				byteArr.CopyTo(outData, i * 2);
			}
			
			return outData;
		}
		
		public static AudioClip ByteToAudioClip(byte[] byteData, int channels, int frequency, bool is3d)
		{
			// Integer division drops a trailing odd byte, so a 5-byte array gives two samples.
			short[] shortData = new short[byteData.Length / 2];
			for (int i = 0; i<byteData.Length / 2; i++)
			{
				byte[] byteArr = new byte[2];
				byteArr[0] = byteData[i * 2];
				byteArr[1] = byteData[i * 2 + 1];
				shortData[i] = BitConverter.ToInt16(byteArr, 0);
				
			}
			
			float[] floatData = new float[shortData.Length];
			
			int rescaleFactor = 32767; //to convert float to int16
			
			for (int i = 0; i<shortData.Length; i++)
			{
				floatData[i] = (float)shortData[i] / (float)rescaleFactor;
			}
			
			AudioClip tempClip = AudioClip.Create("playRecordClip", shortData.Length/channels, channels, frequency, is3d, false);
			tempClip.SetData(floatData, 0);
			return tempClip;
		}
	}
}
