/*
 * Builds an encrypted, URL-escaped token from a string and a key, together with the MD5, Base64
 * and URL helpers it needs. Encode derives a working key from chained MD5 digests and prefixes the
 * source with a digest-based check value. It then runs an RC4-style key schedule and keystream
 * over the source's characters, prepends a four-character key suffix, Base64-encodes the result
 * and percent-escapes it. No random input is involved, so the same source and key always give the
 * same token.
 */
using System;
using System.Collections;
using System.Text;

public class AuthorCode
{
    public AuthorCode()
    {
    }

    public static String Encode(String source, String key)
    {
        long r;
        int ctr = 4;
        // Each MD5 call yields 32 lowercase hex characters, so the two halves taken below are 16
        // characters each.
        key = MD5(key);
        String keya = MD5(key.Substring(0,16));
        String keyb = MD5(key.Substring(16));
        String keyc = MD5("1398084485257");
        keyc = keyc.Substring(keyc.Length-ctr);
        Helper.Log("keyc = " + keyc);
        // cryptkey is 32 + 32 = 64 characters long, and the key schedule below cycles through it,
        // so index 70 uses cryptkey[6].
        String cryptkey = keya + MD5(keya + keyc);
        int key_length = cryptkey.Length;
        // The source gains ten '0' characters and 16 hex characters in front of its text, so a
        // 5-character input becomes 31 characters before encryption.
        source = "0000000000" + MD5(source + keyb).Substring(0, 16) + source;
        int source_length = source.Length;
        Helper.Log("source_length = " + source_length);
        StringBuilder result = new StringBuilder();
        ArrayList box = new ArrayList();
        for (int i = 0; i <= 255; i++)
        {
            box.Insert(i, i);
        }
        ArrayList rndkey = new ArrayList();
        for (int i = 0; i <= 255; i++)
        {
            char ic = cryptkey[i % key_length];
            rndkey.Insert(i, (int)ic);
        }
        int j = 0;
        // RC4 key scheduling: each entry of the 0–255 permutation is swapped once with an index
        // driven by the key characters.
        for (int i = 0; i <= 255; i++)
        {
            j = (j + (int)box[i] + (int)rndkey[i]) % 256;
            int temp = (int)box[i];
            box[i] = box[j];
            box[j] = temp;
        }

        int a = 0;
        j = 0;
        for (int i = 0; i < source_length; i++)
        {
            a = (a + 1) % 256;
            j = (j + (int)box[a]) % 256;
            int temp = (int)box[a];
            box[a] = box[j];
            box[j] = temp;
            // Each character's UTF-16 value is XORed with one keystream byte from 0–255, so any
            // bits above the low byte pass through unchanged.
            int s = source[i];
            int k = (int)box[a] + (int)box[j];
            int mod = (int)box[k % 256];
            r = (int)(s ^ mod);
            result.Append((char)r);
        }
        // The four-character keyc sits unencrypted ahead of the Base64 text.
        string enuri = keyc + Base64Encode(result.ToString()).Replace("-", string.Empty);
        return URLEncoder(enuri);
    }

    public static string MD5(string s)
    {
        
        var provider = new System.Security.Cryptography.MD5CryptoServiceProvider();
        byte[] bytes = System.Text.Encoding.Default.GetBytes(s);
        byte[] hashBytes = provider.ComputeHash(bytes);
        provider.Clear();
        
        StringBuilder builder = new System.Text.StringBuilder();
        for (int i = 0; i < hashBytes.Length; i++)
        {
            // "x2" writes each byte as two lowercase hex digits, giving 32 characters for the
            // 16-byte digest.
            builder.Append(hashBytes[i].ToString("x2"));
        }
        return builder.ToString();
    }

    public static string Base64Encode(string s)
    {
        
        return Base64.encode(s);
    }
 
    public static string URLEncoder(string s)
    {
        // Percent-encodes the '+', '/' and '=' from the Base64 text so the token can sit in a
        // query string. UrlDecode reverses this.
        return Uri.EscapeDataString(s);
    }

    public static string UrlDecode(string s)
    {
        return Uri.UnescapeDataString(s);
    }

    /// <summary>
    /// Returns milliseconds since 1970-01-01 as a decimal string, measured against the current time
    /// converted to UTC.
    /// </summary>
    public static string GetDateTime()
    {
        long ticks = 0;
        DateTime dt1970 = new DateTime(1970, 1, 1);
        TimeSpan a = DateTime.Now.ToUniversalTime() - dt1970;
        ticks = (long)a.TotalMilliseconds;
        return ticks.ToString();
    }
}
