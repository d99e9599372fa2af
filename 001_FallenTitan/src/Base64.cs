/*
 * Converts strings to and from Base64 text by hand. encode treats each character as one byte,
 * first rewriting the string as its UTF-8 bytes if any character exceeds 255. It then zero-pads to
 * a multiple of three, splits each three-byte group into four 6-bit alphabet indices with
 * convert3To4, and overwrites the padded tail with '='. decode reverses this with convert4To3,
 * drops one byte per trailing '=' and returns each byte as a char.
 */
using System;
using UnityEngine;

public class Base64
{
    internal const string encodingChar = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789+/ ";
    public Base64()
    {
    }

    public static string encode(String source)
    {
        // A character above 255 cannot fit one byte, so the whole string becomes its UTF-8 bytes,
        // one char per byte; decode hands those byte values back as chars.
        if (Array.Exists(source.ToCharArray(), c => c > 255))
            source = new String(Array.ConvertAll(System.Text.Encoding.UTF8.GetBytes(source), b => (char)b));
        char[] sourceChars = getPaddedBytes(source);
        int triples = (sourceChars.Length + 2) / 3;
        char[] charTriple = new char[4];
        char[] codedChars = new char[4 * triples];

        for (int index = 0; index < triples; index++)
        {
            convert3To4(sourceChars, index * 3, charTriple);
            for (int _byte = 0; _byte < charTriple.Length; _byte++)
                codedChars[_byte + 4 * index] = encodingChar[charTriple[_byte]];
        }
        // Counts the '\0' chars getPaddedBytes appended (0 to 2); e.g. "ab" pads to 3 chars,
        // yields 4 output chars, and the last one becomes '='.
        int paddingSize = sourceChars.Length - source.Length;
        for (int index = codedChars.Length - paddingSize; index < codedChars.Length; index++)
            codedChars[index] = '=';
        return new String(codedChars);
    }

    private static char[] getPaddedBytes(String source)
    {
        char[] sourceChars = source.ToCharArray();
        // Rounds the length up to a multiple of three; the extra slots stay '\0', so they
        // contribute zero bits to the final group.
        int byteSize = 3 * ((sourceChars.Length + 2) / 3);
        char[] dest = new char[byteSize];
        Array.Copy(sourceChars, 0, dest, 0, sourceChars.Length);
        return dest;
    }

    private static void convert3To4(
        char[] source,
        int sourceIndex,
        char[] target)
    {
        // Splits 24 bits into four 6-bit values: "Man" (77, 97, 110) gives 19, 22, 5, 46, which
        // index to "TWFu".
        target[0] = (char)((uint)source[sourceIndex] >> 2);
        target[1] = (char)((((int)source[sourceIndex] & 3) << 4) |
           (((int)source[sourceIndex + 1] >> 4)));
        target[2] = (char)((((int)source[sourceIndex + 1] & 15) << 2) |
            (((int)source[sourceIndex + 2] >> 6)));
        target[3] = (char)(source[sourceIndex + 2] & 63);
    }

    public static String decode(String source)
    {
        if (source.Length % 4 != 0)
            throw new Exception("valid   Base64   codes   have   a   multiple   of   4   characters ");
        int triples = source.Length / 4;
        // Only the last two characters are checked, so at most two bytes are trimmed.
        int paddingSize = source.EndsWith("==") ? 2 : source.EndsWith("=") ? 1 : 0;


        byte[] triple = new byte[3 * triples];
        byte[] quadruple = new byte[4];
        for (int index = 0; index < triples; index++)
        {
            for (int _byte = 0; _byte < quadruple.Length; _byte++)
                quadruple[_byte] = (byte)Math.Max(0, encodingChar.IndexOf(source[4 * index + _byte]));
            convert4To3(quadruple, triple, index * 3);
        }
        byte[] retour = new byte[triple.Length - paddingSize];
        Array.Copy(triple, 0, retour, 0, retour.Length);
        char[] retourChars = new char[retour.Length];
        for (int index = 0; index < retour.Length; index++)
            retourChars[index] = (char)retour[index];
        return new String(retourChars);
    }

    private static void convert4To3(
        byte[] source,
        byte[] target,
        int targetIndex)
    {
        target[targetIndex] = (byte)((source[0] << 2) | (source[1] >> 4));
        target[targetIndex + 1] = (byte)(((source[1] & 15) << 4) |
                           (source[2] >> 2));
        target[targetIndex + 2] = (byte)(((source[2] & 3) << 6) | source[3]);
    }
}
