/*
 * Turns strings into gzip-compressed Base64 text and back. CompressString encodes the string as
 * UTF-8 bytes, gzips them through CompressData and Base64-encodes the result. DecompressString
 * undoes those steps in reverse order through Decompress. The byte-level methods share no state
 * and can be called on their own.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Text;
using UnityEngine;

public class Compress
{
    static public string CompressString(string str)
    {
        byte[] bytesOri=Encoding.UTF8.GetBytes(str);
        byte[] bytesComp = CompressData(bytesOri);
        return Convert.ToBase64String(bytesComp);
    }

    static public string DecompressString(string str)
    {
        // Input that is not valid Base64 throws a FormatException here; data that is not gzip
        // makes Decompress throw a plain Exception carrying the original message.
        byte[] bytes = Convert.FromBase64String(str);
        byte[] oribytes = Decompress(bytes);
        return Encoding.UTF8.GetString(oribytes);
    }

    /// <summary>
    /// 压缩
    /// </summary>
    static public byte[] CompressData(byte[] data)
    {
        try
        {
            using (MemoryStream ms = new MemoryStream())
            {
                // Passing true leaves ms open after the gzip stream closes, so it can still be
                // read. Closing compress before reading writes the final gzip block and trailer.
                GZipStream compress = new GZipStream(ms, CompressionMode.Compress, true);
                compress.Write(data, 0, data.Length);
                compress.Close();
                byte[] outBuffer = new byte[ms.Length];
                ms.Position = 0;
                ms.Read(outBuffer, 0, outBuffer.Length);
                ms.Close();
                return outBuffer;
            }
        }
        catch (System.Exception ex)
        {
            throw new System.Exception(ex.Message);
        }
    }


    /// <summary>
    /// 解压缩
    /// </summary>
    static public byte[] Decompress(byte[] data)
    {
        try
        {
            MemoryStream ms = new MemoryStream(data);
            GZipStream compress = new GZipStream(ms, CompressionMode.Decompress, true);
            MemoryStream outBuffer = new MemoryStream();
            byte[] block = new byte[4096];

            // Reads 4096-byte blocks until Read returns 0, so output of any size is gathered; a
            // 10,000-byte payload may arrive as 4096, 4096 and 1808 bytes, or in smaller pieces.
            while (true)
            {
                int bytesRead = compress.Read(block, 0, block.Length);
                if (bytesRead <= 0)
                {
                    break;
                }
                else
                {
                    outBuffer.Write(block, 0, bytesRead);
                }
            }
            compress.Close();
            ms.Close();
            outBuffer.Position = 0;
            block = outBuffer.ToArray();
            outBuffer.Close();
            return block;
        }
        catch (System.Exception ex)
        {
            throw new System.Exception(ex.Message);
        }
    }
}
