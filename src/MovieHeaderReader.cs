using System;
using System.IO;
using System.IO.Compression;

/// <summary>
/// Reads the header of a Flash movie file and provides its
/// frame rate, frame count and frame size.
/// </summary>
public sealed class MovieHeaderReader
{
    #region Movie header
    /// <summary>
    /// Frame rate of the movie
    /// </summary>
    int frameRate;

    /// <summary>
    /// Number of frames of the movie
    /// </summary>
    int frameCount;

    /// <summary>
    /// Version of the file format
    /// </summary>
    int version;

    /// <summary>
    /// True if the signature marks a compressed file
    /// </summary>
    bool isCompressed;

    /// <summary>
    /// Width of the frame in pixels
    /// </summary>
    int frameWidth;

    /// <summary>
    /// Height of the frame in pixels
    /// </summary>
    int frameHeight;

    /// <summary>
    /// True if the header is not valid
    /// </summary>
    bool hasErrors;

    /// <summary>
    /// Content of the file
    /// </summary>
    byte[] m_fileData;

    /// <summary>
    /// Current read position inside the file data
    /// </summary>
    int offset;

    /// <summary>
    /// Constructs a new movie header reader
    /// </summary>
    /// <param name="path">File path</param>
    public MovieHeaderReader(string path)
    {
        offset = 0;
        hasErrors = false;
        // The whole file is read into memory, although only the header bytes are parsed.
        FileStream fs = File.OpenRead(path);
        m_fileData = new byte[fs.Length];
        // A single Read call is assumed to fill the whole buffer; its return value is not checked.
        fs.Read(m_fileData, 0, m_fileData.Length);
        fs.Close();

        ReadHeader();
    }      

    internal int GetFrameRate()
    {
        return frameRate;
    }

    internal int GetFrameCount()
    {
        return frameCount;
    }

    internal int GetFrameWidth()
    {
        return frameWidth;
    }

    internal int GetFrameHeight()
    {
        return frameHeight;
    }

    internal bool HasErrors() { return hasErrors; }

    private void ReadHeader()
    {
        // The reads must stay in file order, because each one advances the shared offset.
        ReadSignature();
        version = ReadByte();
        // Skips the 4-byte file length field.
        SkipFileLength();
        if (isCompressed)
            Inflate();
        ReadBitStream();
        ReadFrameRate();
        ReadFrameCount();
    }

    private void ReadSignature()
    {
        byte signature = ReadByte();

        if (signature == 'C')
        {
            isCompressed = true;
        }

        // Parsing continues after a bad signature, so callers must check HasErrors before trusting
        // the values.
        if (signature != 'F' && signature != 'C')
            hasErrors = true;

        if (ReadByte() != 'W') { hasErrors = true; }
        if (ReadByte() != 'S') { hasErrors = true; }
    }

    private void ReadBitStream()
    {
        int aux = ReadByte();
        // The top 5 bits of the first byte give the bit width of each of the four rectangle
        // fields.
        int fieldBits = aux >> 3;
        // The low 3 bits are shifted to the top of the byte, so 2 bits remain after the current
        // bit before the next byte is needed.
        aux &= 7;
        aux = aux << 5;
        int bitsLeft = 2;

        for (int i = 0; i < 4; i++)
        {
            int x = 0;
            for (int j = 0; j < fieldBits; j++)
            {
                if ((aux & 128) == 128)
                    x = x + (1 << (fieldBits - j - 1));

                aux = aux << 1;
                aux = aux & 255;
                bitsLeft--;

                if (bitsLeft < 0)
                {
                    aux = ReadByte();
                    bitsLeft = 7;
                }
            }

            // Values are in twips, 20 per pixel, so 11000 becomes 550.
            x = x / 20;
            switch (i)
            {
                case 0:
                    frameWidth = x;
                    break;
                case 1:
                    // The fields are read as xmin, xmax, ymin, ymax, so width is xmax minus xmin
                    // and height is ymax minus ymin.
                    frameWidth = x - frameWidth;
                    break;
                case 2:
                    frameHeight = x; break;
                case 3:
                    frameHeight = x - frameHeight; break;
            }

        }
    }

    private void ReadFrameRate()
    {
        int fraction = ReadByte();

        frameRate = ReadByte();

        // The fraction byte counts 256ths of a frame; the rate is rounded to a whole frame, so
        // a fraction of 248 and an integer of 29 (29.97) gives 30.
        frameRate += (fraction + 128) / 256;
    }

    private void ReadFrameCount()
    {
        for (int i = 0; i < 2; i++)
        {
            // The frame count is little-endian: low byte first, then the high byte shifted by 8.
            frameCount = frameCount + (ReadByte() << (8 * i));
        }
    }

    private void SkipFileLength()
    {
        ReadByte();
        ReadByte();

        ReadByte();
        ReadByte();
    }

    /// <summary>
    /// In a compressed file the rest of the data after the first 8 bytes is a zlib stream: its
    /// 2-byte header is skipped and the deflate data after it is read from the start.
    /// </summary>
    private void Inflate()
    {
        MemoryStream inflated = new MemoryStream();
        using (DeflateStream deflate = new DeflateStream(new MemoryStream(m_fileData, offset + 2, m_fileData.Length - offset - 2), CompressionMode.Decompress))
        {
            deflate.CopyTo(inflated);
        }
        m_fileData = inflated.ToArray();
        offset = 0;
    }

    private byte ReadByte()
    {
        // A file shorter than the header throws IndexOutOfRangeException.
        byte returnValue = m_fileData[offset];
        offset++;
        return returnValue;
    }
    #endregion
}
