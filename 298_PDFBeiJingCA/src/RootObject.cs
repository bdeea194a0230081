/*
 * Plain data holders with no logic: RootObject pairs a version string with a Watermark, whose
 * settings are strings apart from two flags.
 */
namespace PDF.BeiJingCA
{
    public class Watermark
    {
        public bool IsShowWaterMark { get; set; }
        public bool IsShowTime { get; set; }
        public string MarkRotate { get; set; }
        public string FontSize { get; set; }
        public string ShowData { get; set; }
        public string ShowTime { get; set; }
    }

    public class RootObject
    {
        public string version { get; set; }
        public Watermark watermark { get; set; }
    }

}
