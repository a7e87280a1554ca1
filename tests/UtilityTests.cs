/*
 * Checks that Compress round-trips text and gzip bytes, that DESHelper gives a fixed output and
 * reads escaped characters back, and that AngleSpliter maps angles to eight directions.
 */
using System;
using System.Text;
using UnityEngine;
using Xunit;

public class UtilityTests
{
    [Fact]
    public void CompressStringRoundTripsNonAsciiText()
    {
        var text = "摇杆 joystick ünïcode";
        // Chinese, accented Latin and ASCII characters all have to survive the round trip.
        Assert.Equal(text, Compress.DecompressString(Compress.CompressString(text)));
    }

    [Fact]
    public void CompressDataWritesGzipThatDecompresses()
    {
        var data = Encoding.ASCII.GetBytes("aaaaaaaaaabbbbbbbbbb");
        var packed = Compress.CompressData(data);
        // 0x1F 0x8B is the gzip magic number that opens every gzip stream.
        Assert.Equal(new byte[] { 0x1F, 0x8B }, packed[..2]);
        Assert.Equal(data, Compress.Decompress(packed));
    }

    [Fact]
    public void DecompressThrowsOnBytesThatAreNotGzip()
    {
        // Four bytes with no gzip header make Decompress throw rather than return data.
        Assert.ThrowsAny<Exception>(() => Compress.Decompress(new byte[] { 1, 2, 3, 4 }));
    }

    [Fact]
    public void DesEncryptUsesTheClassKeyAndIV()
    {
        // The expected Base64 follows from the key and IV held in DESHelper, so changing either
        // one breaks this test.
        Assert.Equal("cOCnAimrbQKTG6LPQcm5GQ==", DESHelper.DesEncrypt("hello world"));
        Assert.Equal("hello world", DESHelper.DesDecrypt("cOCnAimrbQKTG6LPQcm5GQ=="));
    }

    [Fact]
    public void DesDecryptReadsEscapedSlashAndPlusAndRejectsNonBase64()
    {
        var slashed = Containing("/");
        // DesDecrypt turns _%_ back into / and -%- back into + before reading the Base64.
        Assert.Equal(slashed, DESHelper.DesDecrypt(DESHelper.DesEncrypt(slashed).Replace("/", "_%_")));
        var plussed = Containing("+");
        Assert.Equal(plussed, DESHelper.DesDecrypt(DESHelper.DesEncrypt(plussed).Replace("+", "-%-")));
        // Text that is not Base64 gives null instead of an exception.
        Assert.Null(DESHelper.DesDecrypt("not base64!"));
    }

    /// <summary>
    /// Tries "text 0", "text 1" and so on until one's ciphertext holds the wanted character, then
    /// returns that plaintext.
    /// </summary>
    static string Containing(string base64Char)
    {
        for (var i = 0; ; i++)
        {
            if (DESHelper.DesEncrypt("text " + i).Contains(base64Char))
            {
                return "text " + i;
            }
        }
    }

    [Fact]
    public void AngleSpliterSplitsTheCircleIntoEightSectors()
    {
        (float angle, int x, int y)[] cases =
        {
            (22.5f, 1, 0), (22.6f, 1, 1), (67.5f, 1, 1), (67.6f, 0, 1),
            (112.5f, 0, 1), (112.6f, -1, 1), (157.5f, -1, 1), (157.6f, -1, 0),
            (202.5f, -1, 0), (202.6f, -1, -1), (247.5f, -1, -1), (247.6f, 0, -1),
            (292.5f, 0, -1), (292.6f, 1, -1), (337.5f, 1, -1), (337.6f, 1, 0),
            (-45f, 1, 0), (360f, 1, 0), (float.NaN, 1, -1),
        };
        // Each sector is 45 degrees wide around one direction, and a boundary such as 22.5 belongs
        // to the sector below it: 22.5 gives (1, 0) and 22.6 gives (1, 1). The last cases set -45
        // and 360 at (1, 0) and NaN at (1, -1).
        foreach (var (angle, x, y) in cases)
        {
            Vector2Int direction = angle.AngleSpliter();
            Assert.True(direction.x == x && direction.y == y, $"{angle} gave ({direction.x}, {direction.y})");
        }
    }
}
