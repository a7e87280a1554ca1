/*
 * Encrypts strings with DES, in the provider's default CBC mode with PKCS7 padding, using the
 * shared static key and IV, and returns Base64. Decryption first turns the tokens _%_ and -%- back
 * into / and +.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using UnityEngine;

public class DESHelper
{
    /// <summary>
    /// Both arrays are public and writable, so a change affects every later call; each must stay 8
    /// bytes long for DES.
    /// </summary>
    public static byte[] _KEY = { 0x10, 0x20, 0x30, 0x40, 0x50, 0x60, 0x70, 0x80 };
    public static byte[] _IV = { 0x8, 0x7, 0x6, 0x5, 0x4, 0x3, 0x2, 0x1 };
   

    public static string DesEncrypt(string normalTxt)
    {
        DESCryptoServiceProvider provider = new DESCryptoServiceProvider();
        MemoryStream stream = new MemoryStream();
        CryptoStream cryptoStream = new CryptoStream(stream, provider.CreateEncryptor(_KEY, _IV), CryptoStreamMode.Write);
        StreamWriter writer = new StreamWriter(cryptoStream);
        writer.Write(normalTxt);
        writer.Flush();
        cryptoStream.FlushFinalBlock();
        writer.Flush();
        // GetBuffer can be longer than the written data, so only stream.Length bytes are encoded.
        return Convert.ToBase64String(stream.GetBuffer(), 0, (int)stream.Length);
    }

    public static string DesDecrypt(string securityTxt)
    {
        byte[] buffer;
        try
        {
            securityTxt = securityTxt.Replace("_%_", "/");
            securityTxt = securityTxt.Replace("-%-", "+");
            buffer = Convert.FromBase64String(securityTxt);
        }
        catch
        {
            // Malformed Base64 yields null, while a wrong key or corrupt ciphertext can still
            // throw from ReadToEnd.
            return null;
        }
        DESCryptoServiceProvider provider = new DESCryptoServiceProvider();
        MemoryStream stream = new MemoryStream(buffer);
        CryptoStream cryptoStream = new CryptoStream(stream, provider.CreateDecryptor(_KEY, _IV), CryptoStreamMode.Read);
        StreamReader reader = new StreamReader(cryptoStream);
        return reader.ReadToEnd();
    }
}
