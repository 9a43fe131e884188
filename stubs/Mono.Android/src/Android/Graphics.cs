// Stand-in for Mono.Android's Android.Graphics: colours, pixel formats and bitmaps. Decoding reads
// an image's size from its PNG, JPEG, GIF or BMP header; no pixels are kept.
using System;
using System.Globalization;
using System.IO;
using Android.Content.Res;

namespace Android.Graphics
{
    public enum Format
    {
        Opaque = -1,
        Transparent = -2,
        Translucent = -3,
    }

    public partial struct Color
    {
        private readonly int _argb;

        public Color(int argb) { _argb = argb; }
        public Color(byte r, byte g, byte b, byte a = 255) { _argb = (a << 24) | (r << 16) | (g << 8) | b; }

        public byte A => (byte)(_argb >> 24);
        public byte R => (byte)(_argb >> 16);
        public byte G => (byte)(_argb >> 8);
        public byte B => (byte)_argb;

        public int ToArgb() => _argb;

        /// <summary>Reads "#RRGGBB" or "#AARRGGBB".</summary>
        public static Color ParseColor(string colorString)
        {
            // Only the two hex forms are read here. Android's parseColor also accepts colour names
            // such as "red", and it throws IllegalArgumentException where this stub throws a plain
            // Java.Lang.Exception.
            if (colorString != null && colorString.StartsWith("#") && (colorString.Length == 7 || colorString.Length == 9)
                && uint.TryParse(colorString.Substring(1), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out var value))
            {
                if (colorString.Length == 7) value |= 0xFF000000;
                return new Color(unchecked((int)value));
            }
            throw new Java.Lang.Exception("Unknown color");
        }

        public static explicit operator int(Color color) => color._argb;
    }

    public partial class Bitmap : Java.Lang.Object
    {
        internal Bitmap(int width, int height)
        {
            Width = width;
            Height = height;
        }

        public int Width { get; }
        public int Height { get; }
        public bool IsRecycled { get; private set; }

        /// <summary>
        /// This stub only sets the flag, and no pixel memory is held or freed.
        /// </summary>
        public void Recycle() => IsRecycled = true;
    }

    public static class BitmapFactory
    {
        public class Options : Java.Lang.Object
        {
            public bool InJustDecodeBounds { get; set; }
            public int OutWidth { get; set; }
            public int OutHeight { get; set; }
        }

        public static Bitmap DecodeStream(Stream stream) => DecodeStream(stream, null);

        public static Bitmap DecodeStream(Stream stream, Options opts)
        {
            if (opts != null) opts.OutWidth = opts.OutHeight = -1;
            if (stream == null) return null;
            var size = ReadSize(stream);
            if (size == null) return null;
            if (opts != null)
            {
                opts.OutWidth = size.Value.width;
                opts.OutHeight = size.Value.height;
                if (opts.InJustDecodeBounds) return null;
            }
            return new Bitmap(size.Value.width, size.Value.height);
        }

        public static Bitmap DecodeResource(Resources res, int id) => DecodeResource(res, id, null);

        /// <summary>
        /// No density scaling is done here: the size comes straight from the file, while Android
        /// scales a resource bitmap from its folder density to the screen's.
        /// </summary>
        public static Bitmap DecodeResource(Resources res, int id, Options opts)
        {
            var file = res.FindFile(id);
            if (file == null)
            {
                if (opts != null) opts.OutWidth = opts.OutHeight = -1;
                return null;
            }
            using var stream = File.OpenRead(file);
            return DecodeStream(stream, opts);
        }

        public static Bitmap DecodeFile(string pathName)
        {
            if (!File.Exists(pathName)) return null;
            using var stream = File.OpenRead(pathName);
            return DecodeStream(stream);
        }

        /// <summary>
        /// Only PNG, GIF, BMP and JPEG headers are recognised, so WebP and other formats Android
        /// decodes give null here.
        /// </summary>
        private static (int width, int height)? ReadSize(Stream stream)
        {
            var reader = new BinaryReader(stream);
            var head = reader.ReadBytes(26);
            if (head.Length >= 24 && head[0] == 0x89 && head[1] == (byte)'P' && head[2] == (byte)'N' && head[3] == (byte)'G')
                return (BigEndian(head, 16), BigEndian(head, 20));
            if (head.Length >= 10 && head[0] == (byte)'G' && head[1] == (byte)'I' && head[2] == (byte)'F')
                return (head[6] | head[7] << 8, head[8] | head[9] << 8);
            if (head.Length >= 26 && head[0] == (byte)'B' && head[1] == (byte)'M')
                return (BitConverter.ToInt32(head, 18), Math.Abs(BitConverter.ToInt32(head, 22)));
            if (head.Length >= 4 && head[0] == 0xFF && head[1] == 0xD8)
                return ReadJpegSize(head, reader);
            return null;
        }

        private static int BigEndian(byte[] b, int offset) => b[offset] << 24 | b[offset + 1] << 16 | b[offset + 2] << 8 | b[offset + 3];

        private static (int, int)? ReadJpegSize(byte[] head, BinaryReader reader)
        {
            var data = new MemoryStream();
            data.Write(head, 2, head.Length - 2);
            reader.BaseStream.CopyTo(data);
            var bytes = data.ToArray();
            int i = 0;
            while (i + 9 < bytes.Length)
            {
                if (bytes[i] != 0xFF) return null;
                var marker = bytes[i + 1];
                var length = bytes[i + 2] << 8 | bytes[i + 3];
                if (marker >= 0xC0 && marker <= 0xCF && marker != 0xC4 && marker != 0xC8 && marker != 0xCC)
                    return (bytes[i + 7] << 8 | bytes[i + 8], bytes[i + 5] << 8 | bytes[i + 6]);
                i += 2 + length;
            }
            return null;
        }
    }
}

namespace Android.Graphics.Drawables
{
    public abstract partial class Drawable : Java.Lang.Object { }
}
