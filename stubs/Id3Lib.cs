// Stand-in for the Id3Lib library: hands on to the NuGet package TagLibSharp. Only the members the
// program calls: the ID3v2 frames of an MP3 file, each with its id and text.
using System.Collections.Generic;

namespace Id3Lib
{
    public sealed class FrameBase
    {
        private readonly string text;

        public FrameBase(string tag, string text)
        {
            Tag = tag;
            this.text = text;
        }

        public string Tag { get; private set; }

        public override string ToString()
        {
            return text;
        }
    }

    public sealed class FrameModel
    {
        public FrameModel()
        {
            Frames = new List<FrameBase>();
        }

        public List<FrameBase> Frames { get; private set; }
    }

    public sealed class MP3File
    {
        public FrameModel Read(string path)
        {
            FrameModel model = new FrameModel();
            using (TagLib.File file = TagLib.File.Create(path))
            {
                TagLib.Id3v2.Tag tag = (TagLib.Id3v2.Tag)file.GetTag(TagLib.TagTypes.Id3v2);
                if (tag != null)
                {
                    foreach (TagLib.Id3v2.Frame frame in tag)
                    {
                        model.Frames.Add(new FrameBase(frame.FrameId.ToString(), frame.ToString()));
                    }
                }
            }
            return model;
        }
    }
}
