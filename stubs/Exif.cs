// Stand-in for the LevDan.Exif library: hands on to the NuGet package MetadataExtractor. Only the
// members the program calls. The constructor throws when the file holds no image metadata.
using System.Collections.Generic;
using MetadataExtractor;
using MetadataExtractor.Formats.Exif;

namespace LevDan.Exif
{
    public sealed class ExifTag
    {
        public ExifTag(string value)
        {
            Value = value;
        }

        public string Value { get; private set; }
    }

    public sealed class ExifTagCollection
    {
        private readonly Dictionary<int, string> values = new Dictionary<int, string>();

        public ExifTagCollection(string path)
        {
            foreach (Directory directory in ImageMetadataReader.ReadMetadata(path))
            {
                if (directory is ExifDirectoryBase && !(directory is GpsDirectory))
                {
                    foreach (Tag tag in directory.Tags)
                    {
                        if (!values.ContainsKey(tag.Type))
                            values[tag.Type] = directory.GetString(tag.Type) ?? string.Empty;
                    }
                }
            }
        }

        public ExifTag this[int id]
        {
            get
            {
                string value;
                return new ExifTag(values.TryGetValue(id, out value) ? value : string.Empty);
            }
        }
    }
}
