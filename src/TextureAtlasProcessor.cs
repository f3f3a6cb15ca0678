using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Media.Imaging;

namespace h3assist
{
    /// <summary>
    /// Cuts a texture atlas into equal cells.
    /// </summary>
    static class TextureAtlasProcessor
    {
        /// <summary>
        /// Returns the cells of a single-column atlas, top to bottom, each width by height pixels.
        /// A partial cell left at the bottom is dropped.
        /// </summary>
        public static List<BitmapImage> ExtractVerticalRegions(BitmapImage atlas, int width, int height)
        {
            var regions = new List<BitmapImage>();
            for (int y = 0; y + height <= atlas.PixelHeight; y += height)
            {
                var cell = new CroppedBitmap(atlas, new Int32Rect(0, y, width, height));
                // CroppedBitmap is not a BitmapImage, so each cell is re-encoded and decoded.
                var encoder = new PngBitmapEncoder();
                encoder.Frames.Add(BitmapFrame.Create(cell));
                var stream = new MemoryStream();
                encoder.Save(stream);
                stream.Position = 0;
                var image = new BitmapImage();
                image.BeginInit();
                image.CacheOption = BitmapCacheOption.OnLoad;
                image.StreamSource = stream;
                image.EndInit();
                image.Freeze();
                regions.Add(image);
            }
            return regions;
        }
    }
}
