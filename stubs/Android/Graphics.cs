// Stand-in of Android.Graphics, Android.Graphics.Drawables and Android.Locations for running the app off-device:
// a bitmap is an ARGB pixel array, and a canvas draws a circle filled from its paint's bitmap shader, so image
// transforms really produce their pixels.
using System;

namespace Android.Graphics
{
    public sealed class Bitmap : Java.Lang.Object
    {
        private readonly Config _config;
        private readonly bool _mutable;
        private int[] _pixels;

        private Bitmap(int width, int height, Config config, bool mutable)
        {
            Width = width;
            Height = height;
            _config = config;
            _mutable = mutable;
            _pixels = new int[width * height];
        }

        public int Width { get; }
        public int Height { get; }
        public bool IsMutable => _mutable;
        public bool IsRecycled => _pixels == null;

        /// <summary>A mutable bitmap, all pixels transparent.</summary>
        public static Bitmap CreateBitmap(int width, int height, Config config) => new Bitmap(width, height, config, true);

        /// <summary>An immutable copy of the region; the source itself when the region is all of an immutable source.</summary>
        public static Bitmap CreateBitmap(Bitmap source, int x, int y, int width, int height)
        {
            if (!source._mutable && x == 0 && y == 0 && width == source.Width && height == source.Height) return source;
            var bitmap = new Bitmap(width, height, source._config, false);
            for (var row = 0; row < height; row++)
            {
                for (var column = 0; column < width; column++)
                    bitmap._pixels[row * width + column] = source.GetPixel(x + column, y + row);
            }
            return bitmap;
        }

        public Config GetConfig() => _config;

        public void Recycle()
        {
            _pixels = null;
        }

        public int GetPixel(int x, int y) => Pixels(x, y)[y * Width + x];

        public void SetPixel(int x, int y, int color)
        {
            if (!_mutable) throw new InvalidOperationException("Cannot set a pixel of an immutable bitmap.");
            Pixels(x, y)[y * Width + x] = color;
        }

        private int[] Pixels(int x, int y)
        {
            if (_pixels == null) throw new InvalidOperationException("Cannot use a recycled bitmap.");
            if (x < 0 || x >= Width || y < 0 || y >= Height) throw new ArgumentOutOfRangeException(nameof(x), $"({x},{y}) is outside the bitmap.");
            return _pixels;
        }

        public enum Config
        {
            Argb8888
        }
    }

    public class Canvas : Java.Lang.Object
    {
        private readonly Bitmap _bitmap;

        public Canvas(Bitmap bitmap)
        {
            if (!bitmap.IsMutable) throw new InvalidOperationException("Immutable bitmap passed to Canvas constructor.");
            _bitmap = bitmap;
        }

        /// <summary>Sets every pixel whose centre lies within the circle to the paint's colour there (no blending).</summary>
        public void DrawCircle(float cx, float cy, float radius, Paint paint)
        {
            for (var y = 0; y < _bitmap.Height; y++)
            {
                for (var x = 0; x < _bitmap.Width; x++)
                {
                    var dx = x + 0.5f - cx;
                    var dy = y + 0.5f - cy;
                    if (dx * dx + dy * dy <= radius * radius) _bitmap.SetPixel(x, y, paint.ColorAt(x, y));
                }
            }
        }
    }

    public class Paint : Java.Lang.Object
    {
        private Shader _shader;

        public bool AntiAlias { get; set; }

        public Shader SetShader(Shader shader)
        {
            _shader = shader;
            return shader;
        }

        /// <summary>The shader's colour at the pixel, or opaque black, Android's default paint colour.</summary>
        internal int ColorAt(int x, int y) => _shader?.ColorAt(x, y) ?? unchecked((int)0xFF000000);
    }

    public abstract class Shader : Java.Lang.Object
    {
        internal abstract int ColorAt(int x, int y);

        public enum TileMode
        {
            Clamp
        }
    }

    /// <summary>Paints with its bitmap's pixels at the same coordinates, edge pixels repeated beyond it (Clamp).</summary>
    public class BitmapShader : Shader
    {
        private readonly Bitmap _bitmap;

        public BitmapShader(Bitmap bitmap, TileMode tileX, TileMode tileY)
        {
            _bitmap = bitmap;
        }

        internal override int ColorAt(int x, int y) =>
            _bitmap.GetPixel(Math.Clamp(x, 0, _bitmap.Width - 1), Math.Clamp(y, 0, _bitmap.Height - 1));
    }
}

namespace Android.Graphics.Drawables
{
    public abstract class Drawable : Java.Lang.Object
    {
    }
}

namespace Android.Locations
{
    public class Location : Java.Lang.Object
    {
        public Location(string provider)
        {
        }

        public double Latitude { get; set; }
        public double Longitude { get; set; }

        /// <summary>When the fix was taken, in milliseconds since 1970 (UTC).</summary>
        public long Time { get; set; }
    }
}
