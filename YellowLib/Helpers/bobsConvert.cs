// Conversions: lenient number parsing, the data-type catalogue by name, and images to and from PNG bytes.
using System;
using System.Collections;
using System.IO;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace YellowLib
{
    public static class bobsConvert
    {
        public static int intParse(string text) => int.TryParse(text?.Trim(), out int value) ? value : 0;

        public static long longParse(string text) => long.TryParse(text?.Trim(), out long value) ? value : 0;

        public static Hashtable getDataTypeList()
        {
            var table = new Hashtable();
            foreach (var list in new[] { DataTypeList.GetMSSQLDataTypes(), DataTypeList.GetMySQLDataTypes(), DataTypeList.Oracle9i10g11gDataTypes() })
                foreach (DataType type in list)
                    if (!table.ContainsKey(type.Name)) table.Add(type.Name, new SpeedDataType(type));
            return table;
        }

        public static SpeedDataType getDataType(string name) => (name != null ? getDataTypeList()[name] as SpeedDataType : null) ?? new SpeedDataType();

        public static BitmapImage ConvertByteArrayToBitmapImage(byte[] data) => LoadImage(data, null);

        public static byte[] ConvertBitmapSourceToByteArray(ImageSource source)
        {
            var encoder = new PngBitmapEncoder();
            encoder.Frames.Add(BitmapFrame.Create((BitmapSource)source));
            using (var stream = new MemoryStream())
            {
                encoder.Save(stream);
                return stream.ToArray();
            }
        }

        public static BitmapImage SnapShotPNG(UIElement source, Uri baseUri, double scale)
        {
            Size size = source.RenderSize;
            var bitmap = new RenderTargetBitmap(Math.Max(1, (int)(size.Width * scale)), Math.Max(1, (int)(size.Height * scale)), 96, 96, PixelFormats.Pbgra32);
            var visual = new DrawingVisual();
            using (DrawingContext dc = visual.RenderOpen())
                dc.DrawRectangle(new VisualBrush(source), null, new Rect(0, 0, size.Width * scale, size.Height * scale));
            bitmap.Render(visual);
            return LoadImage(ConvertBitmapSourceToByteArray(bitmap), baseUri);
        }

        private static BitmapImage LoadImage(byte[] data, Uri baseUri)
        {
            var image = new BitmapImage();
            using (var stream = new MemoryStream(data))
            {
                image.BeginInit();
                image.BaseUri = baseUri;
                image.CacheOption = BitmapCacheOption.OnLoad;
                image.StreamSource = stream;
                image.EndInit();
            }
            image.Freeze();
            return image;
        }
    }
}
