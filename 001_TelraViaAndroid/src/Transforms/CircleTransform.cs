/*
 * A Picasso transformation that crops a bitmap to its centered square and draws that square as an
 * anti-aliased circle on a new bitmap of the same size.
 */
using System;
using Android.Graphics;
using Square.Picasso;

namespace TelraVia.Android.Transforms
{
    public class CircleTransform : Java.Lang.Object, ITransformation
    {
        public Bitmap Transform(Bitmap source)
        {
            var size = Math.Min(source.Width, source.Height);

            // Offsets center the crop: a 300x200 source gives size 200, x = 50, y = 0.
            var x = (source.Width - size) / 2;
            var y = (source.Height - size) / 2;

            var squaredBitmap = Bitmap.CreateBitmap(source, x, y, size, size);
            // CreateBitmap can hand back the source itself when the crop covers all of it, so the
            // source is recycled only when a new bitmap came back.
            if (squaredBitmap != source)
            {
                source.Recycle();
            }

            var bitmap = Bitmap.CreateBitmap(size, size, source.GetConfig());

            var canvas = new Canvas(bitmap);
            var paint = new Paint();
            var shader = new BitmapShader(squaredBitmap,
                                              Shader.TileMode.Clamp, Shader.TileMode.Clamp);
            paint.SetShader(shader);
            paint.AntiAlias = true;

            // The radius is half the side, so the circle touches all four edges of the output.
            var r = size / 2f;
            canvas.DrawCircle(r, r, r, paint);

            squaredBitmap.Recycle();
            return bitmap;
        }

        public string Key => "circle";
    }
}
