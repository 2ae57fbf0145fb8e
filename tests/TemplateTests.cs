using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

public class TemplateTests
{
    [Fact]
    public void MovieHeaderReaderReadsSizeRateAndCount()
    {
        string path = Path.GetTempFileName();
        // FWS, version 6, length, then a 15-bit rectangle 0..11000 x 0..8000 twips (550 x 400),
        // frame rate 24.0 and 300 frames.
        File.WriteAllBytes(path, new byte[] { (byte)'F', (byte)'W', (byte)'S', 6, 0, 0, 0, 0, 0x78, 0x00, 0x05, 0x5F, 0x00, 0x00, 0x0F, 0xA0, 0x00, 0x00, 24, 0x2C, 0x01 });
        MovieHeaderReader reader = new MovieHeaderReader(path);
        Assert.False(reader.HasErrors());
        Assert.Equal(550, reader.GetFrameWidth());
        Assert.Equal(400, reader.GetFrameHeight());
        Assert.Equal(24, reader.GetFrameRate());
        Assert.Equal(300, reader.GetFrameCount());
        Console.WriteLine(Application.StartupPath);
    }
}
