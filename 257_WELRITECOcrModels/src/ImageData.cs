/*
 * Carries one image, as text, in its lowercase image property.
 */
namespace WELRITEC.OcrModels
{
    public class ImageData
    {
        public string image { get; set; }
    }
}
