using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using Xunit;

public class TemplateTests
{
    [Fact]
    public void FileNameAndSizeKeysAreFilledFromTheFile()
    {
        string path = Ui.Files("song.txt")[0];
        // Two template keys joined by "_" expand to the file name with extension and its size, 8
        // bytes here.
        Assert.Equal("song.txt_8", AppHelpers.ExpandTemplate(StringTable.wr(-1453178499) + "_" + StringTable.wr(-1453178597), path));
    }

    [Fact]
    public void AnInsertedCameraMakeKeyIsFilledFromAJpegAndPictureKeysAreDroppedForOtherFiles()
    {
        string[] paths = Ui.Files("photo.jpg", "note.txt");
        WriteJpegWithMake(paths[0], "TestCam");
        InsertSettings insert = new InsertSettings();
        insert.SetText(StringTable.wr(-1453175779));
        insert.SetWhereToInsert(InsertSettings.WhereToInsert.End);

        // The expanded make goes in before the extension.
        Assert.Equal("photoTestCam.jpg", RuleTests.Preview(new[] { paths[0] }, RuleTests.Rules(insert)).Items[0].SubItems[2].Text);
        // A picture key on a file that is not a picture expands to nothing, leaving only "x".
        string pictureKey = StringTable.wr(-1453175484) + AppHelpers.ExifTagKeys[0] + StringTable.wr(-1453175473);
        Assert.Equal("x", AppHelpers.ExpandTemplate(pictureKey + "x", paths[1]));
    }

    /// <summary>
    /// A JPEG with an EXIF segment whose first directory holds one tag: the camera make (0x010F).
    /// </summary>
    private static void WriteJpegWithMake(string path, string make)
    {
        MemoryStream image = new MemoryStream();
        using (Bitmap bitmap = new Bitmap(8, 8))
            bitmap.Save(image, ImageFormat.Jpeg);
        byte[] text = Encoding.ASCII.GetBytes(make + "\0");
        List<byte> exif = new List<byte>(Encoding.ASCII.GetBytes("Exif\0\0"));
        // Little-endian TIFF header, first directory at offset 8, one ASCII entry. Its text sits
        // at 8 + 2 + 12 + 4 = 26, right after the directory's next-offset of zero.
        exif.AddRange(new byte[] { (byte)'I', (byte)'I', 42, 0, 8, 0, 0, 0, 1, 0, 0x0F, 0x01, 2, 0, (byte)text.Length, 0, 0, 0, 26, 0, 0, 0, 0, 0, 0, 0 });
        exif.AddRange(text);
        // APP1 length is big-endian and counts its own two bytes; SOI is written here, so Skip(2)
        // drops the encoder's own SOI.
        byte[] segment = { 0xFF, 0xD8, 0xFF, 0xE1, (byte)((exif.Count + 2) >> 8), (byte)(exif.Count + 2) };
        File.WriteAllBytes(path, segment.Concat(exif).Concat(image.ToArray().Skip(2)).ToArray());
    }

    [Fact]
    public void MovieHeaderReaderReadsSizeRateAndCountPlainOrCompressedAndFlagsABadSignature()
    {
        string path = Path.GetTempFileName();
        // FWS, version 6, length, a 15-bit rectangle 0..11000 x 0..8000 twips (550 x 400 pixels),
        // frame rate 29.97 (29 and 248/256) and 300 frames.
        byte[] header = { (byte)'F', (byte)'W', (byte)'S', 6, 0, 0, 0, 0, 0x78, 0x00, 0x05, 0x5F, 0x00, 0x00, 0x0F, 0xA0, 0x00, 248, 29, 0x2C, 0x01 };
        File.WriteAllBytes(path, header);
        MovieHeaderReader reader = new MovieHeaderReader(path);

        // The length field left at zero still reads without errors. 29 + 248/256 is read back
        // rounded to 30, and 0x2C, 0x01 little-endian is 300.
        Assert.False(reader.HasErrors());
        Assert.Equal(new[] { 550, 400, 30, 300 }, new[] { reader.GetFrameWidth(), reader.GetFrameHeight(), reader.GetFrameRate(), reader.GetFrameCount() });
        // CWS: the same header with all after the first 8 bytes in a zlib stream.
        MemoryStream packed = new MemoryStream();
        // DeflateStream writes raw deflate, so the two-byte zlib header goes in by hand; leaveOpen
        // keeps packed readable after disposal.
        packed.Write(new byte[] { 0x78, 0x9C }, 0, 2);
        using (DeflateStream deflate = new DeflateStream(packed, CompressionMode.Compress, true))
            deflate.Write(header, 8, header.Length - 8);
        // Only the first byte changes; "WS", the version and the length stay uncompressed.
        File.WriteAllBytes(path, new byte[] { (byte)'C' }.Concat(header.Skip(1).Take(7)).Concat(packed.ToArray()).ToArray());
        reader = new MovieHeaderReader(path);
        Assert.False(reader.HasErrors());
        Assert.Equal(new[] { 550, 400, 30, 300 }, new[] { reader.GetFrameWidth(), reader.GetFrameHeight(), reader.GetFrameRate(), reader.GetFrameCount() });
        header[0] = (byte)'Z';
        File.WriteAllBytes(path, header);
        Assert.True(new MovieHeaderReader(path).HasErrors());
    }
}
