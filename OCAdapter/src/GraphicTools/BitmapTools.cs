using System.Drawing;

namespace GraphicTools
{
    public static class BitmapTools
    {
        /// <summary>
        /// The largest size with the image's aspect ratio that fits in the target, e.g. 640x480
        /// in 200x100 gives 133x100.
        /// </summary>
        public static Size GetAspectSize(int width, int height, int targetWidth, int targetHeight)
        {
            if (width <= 0 || height <= 0)
                return new Size(targetWidth, targetHeight);
            if ((long)width * targetHeight > (long)height * targetWidth)
                return new Size(targetWidth, (int)((long)height * targetWidth / width));
            return new Size((int)((long)width * targetHeight / height), targetHeight);
        }
    }
}
