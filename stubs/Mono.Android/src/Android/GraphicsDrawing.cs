// Stand-in for Mono.Android's drawing classes: Android.Graphics' Canvas, Picture, Paint, Path,
// Matrix, Rect and RectF, the drawable base, and bitmap creation. Nothing is rasterised: a canvas
// records each drawing operation it receives with the matrix in force (Canvas.Operations), a
// picture keeps the operations recorded into it and replays them when drawn, and a path keeps its
// segments (Path.Operations).
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Hosting;
using Android.Runtime;

namespace Android.Graphics
{
    public partial struct Color
    {
        public static Color Transparent => new Color(0);
    }

    public partial class Bitmap
    {
        public enum Config
        {
            Argb8888,
        }

        public int Density { get; set; } = Android.Util.DisplayMetrics.DensityDeviceStable;

        public static Bitmap CreateBitmap(int width, int height, Config config)
        {
            if (width <= 0 || height <= 0)
            {
                throw new Java.Lang.IllegalArgumentException("width and height must be > 0");
            }
            return new Bitmap(width, height);
        }
    }

    public class ColorFilter : Java.Lang.Object { }

    public class Paint : Java.Lang.Object
    {
        public Paint() { }

        public Paint(Paint paint)
        {
            Color = paint.Color;
            ColorFilter = paint.ColorFilter;
        }

        /// <summary>Opaque black until set.</summary>
        public Color Color { get; set; } = new Color(unchecked((int)0xFF000000));

        /// <summary>The alpha byte of Color.</summary>
        public int Alpha
        {
            get => Color.A;
            set => Color = new Color((Color.ToArgb() & 0x00FFFFFF) | ((value & 0xFF) << 24));
        }

        public ColorFilter ColorFilter { get; private set; }

        public ColorFilter SetColorFilter(ColorFilter filter)
        {
            ColorFilter = filter;
            return filter;
        }
    }

    public class Path : Java.Lang.Object
    {
        public enum FillType
        {
            Winding,
            EvenOdd,
        }

        private readonly List<PathOperation> _operations = new List<PathOperation>();
        private FillType _fillType = FillType.Winding;

        public Path() { }

        public Path(Path src)
        {
            _operations.AddRange(src._operations);
            _fillType = src._fillType;
        }

        /// <summary>The segments in the order they were added.</summary>
        public IReadOnlyList<PathOperation> Operations => _operations;

        public FillType GetFillType() => _fillType;

        public void SetFillType(FillType ft) => _fillType = ft;

        public void MoveTo(float x, float y) => _operations.Add(new PathOperation("moveTo", x, y));

        public void LineTo(float x, float y) => _operations.Add(new PathOperation("lineTo", x, y));

        public void QuadTo(float x1, float y1, float x2, float y2) => _operations.Add(new PathOperation("quadTo", x1, y1, x2, y2));

        public void CubicTo(float x1, float y1, float x2, float y2, float x3, float y3) => _operations.Add(new PathOperation("cubicTo", x1, y1, x2, y2, x3, y3));

        public void Close() => _operations.Add(new PathOperation("close"));
    }

    /// <summary>
    /// A 3x3 matrix held as Android does: scaleX, skewX, transX, skewY, scaleY, transY, persp0,
    /// persp1, persp2. Pre* operations apply the new step before the current ones (M = M x S),
    /// Post* after them (M = S x M).
    /// </summary>
    public class Matrix : Java.Lang.Object
    {
        private float[] _v = Identity();

        public Matrix() { }

        public Matrix(Matrix src)
        {
            if (src != null) _v = (float[])src._v.Clone();
        }

        private static float[] Identity() => new float[] { 1, 0, 0, 0, 1, 0, 0, 0, 1 };

        public bool IsIdentity => _v.SequenceEqual(Identity());

        public void Reset() => _v = Identity();

        public void Set(Matrix src) => _v = src == null ? Identity() : (float[])src._v.Clone();

        public void SetValues(float[] values) => Array.Copy(values, _v, 9);

        public void GetValues(float[] values) => Array.Copy(_v, values, 9);

        public bool PreConcat(Matrix other) { _v = Multiply(_v, other._v); return true; }

        public bool PostConcat(Matrix other) { _v = Multiply(other._v, _v); return true; }

        public bool PreTranslate(float dx, float dy) { _v = Multiply(_v, Translation(dx, dy)); return true; }

        public bool PostTranslate(float dx, float dy) { _v = Multiply(Translation(dx, dy), _v); return true; }

        public bool PreScale(float sx, float sy) { _v = Multiply(_v, Scaling(sx, sy)); return true; }

        public bool PostScale(float sx, float sy) { _v = Multiply(Scaling(sx, sy), _v); return true; }

        public bool PreRotate(float degrees) { _v = Multiply(_v, Rotation(degrees)); return true; }

        public bool PostRotate(float degrees) { _v = Multiply(Rotation(degrees), _v); return true; }

        public bool PreSkew(float kx, float ky) { _v = Multiply(_v, new float[] { 1, kx, 0, ky, 1, 0, 0, 0, 1 }); return true; }

        /// <summary>Writes the inverse into inverse and returns true, or returns false when there is none.</summary>
        public bool Invert(Matrix inverse)
        {
            var m = _v;
            var det = m[0] * (m[4] * m[8] - m[5] * m[7]) - m[1] * (m[3] * m[8] - m[5] * m[6]) + m[2] * (m[3] * m[7] - m[4] * m[6]);
            if (det == 0 || float.IsNaN(det)) return false;
            var r = new float[]
            {
                (m[4] * m[8] - m[5] * m[7]) / det, (m[2] * m[7] - m[1] * m[8]) / det, (m[1] * m[5] - m[2] * m[4]) / det,
                (m[5] * m[6] - m[3] * m[8]) / det, (m[0] * m[8] - m[2] * m[6]) / det, (m[2] * m[3] - m[0] * m[5]) / det,
                (m[3] * m[7] - m[4] * m[6]) / det, (m[1] * m[6] - m[0] * m[7]) / det, (m[0] * m[4] - m[1] * m[3]) / det,
            };
            if (inverse != null) inverse._v = r;
            return true;
        }

        /// <summary>Maps each x,y pair in place.</summary>
        public void MapPoints(float[] pts)
        {
            for (var i = 0; i + 1 < pts.Length; i += 2)
            {
                var x = pts[i];
                var y = pts[i + 1];
                var w = _v[6] * x + _v[7] * y + _v[8];
                pts[i] = (_v[0] * x + _v[1] * y + _v[2]) / w;
                pts[i + 1] = (_v[3] * x + _v[4] * y + _v[5]) / w;
            }
        }

        private static float[] Translation(float dx, float dy) => new float[] { 1, 0, dx, 0, 1, dy, 0, 0, 1 };

        private static float[] Scaling(float sx, float sy) => new float[] { sx, 0, 0, 0, sy, 0, 0, 0, 1 };

        private static float[] Rotation(float degrees)
        {
            var rad = degrees * Math.PI / 180d;
            var cos = (float)Math.Cos(rad);
            var sin = (float)Math.Sin(rad);
            return new float[] { cos, -sin, 0, sin, cos, 0, 0, 0, 1 };
        }

        private static float[] Multiply(float[] a, float[] b)
        {
            var r = new float[9];
            for (var row = 0; row < 3; row++)
                for (var col = 0; col < 3; col++)
                    r[row * 3 + col] = a[row * 3] * b[col] + a[row * 3 + 1] * b[3 + col] + a[row * 3 + 2] * b[6 + col];
            return r;
        }
    }

    public class Rect : Java.Lang.Object
    {
        public Rect() { }

        public Rect(int left, int top, int right, int bottom) => Set(left, top, right, bottom);

        public int Left { get; set; }
        public int Top { get; set; }
        public int Right { get; set; }
        public int Bottom { get; set; }

        public bool IsEmpty => Left >= Right || Top >= Bottom;

        public int Width() => Right - Left;

        public int Height() => Bottom - Top;

        public void Set(int left, int top, int right, int bottom)
        {
            Left = left;
            Top = top;
            Right = right;
            Bottom = bottom;
        }
    }

    public class RectF : Java.Lang.Object
    {
        public RectF() { }

        public RectF(float left, float top, float right, float bottom) => Set(left, top, right, bottom);

        public float Left { get; set; }
        public float Top { get; set; }
        public float Right { get; set; }
        public float Bottom { get; set; }

        public float Width() => Right - Left;

        public float Height() => Bottom - Top;

        public void Set(float left, float top, float right, float bottom)
        {
            Left = left;
            Top = top;
            Right = right;
            Bottom = bottom;
        }
    }

    /// <summary>Keeps the operations drawn on its recording canvas and replays them when drawn.</summary>
    public class Picture : Java.Lang.Object
    {
        private Canvas _recording;
        private List<DrawOperation> _operations = new List<DrawOperation>();

        public int Width { get; private set; }
        public int Height { get; private set; }

        public Canvas BeginRecording(int width, int height)
        {
            Width = width;
            Height = height;
            return _recording = new Canvas(width, height);
        }

        public void EndRecording()
        {
            if (_recording == null) return;
            _operations = _recording.Operations.ToList();
            _recording = null;
        }

        internal IReadOnlyList<DrawOperation> Operations => _operations;
    }

    /// <summary>
    /// A software canvas: every drawing call is recorded in Operations with a copy of the matrix in
    /// force, and a copy of the path and paint it drew with.
    /// </summary>
    public class Canvas : Java.Lang.Object
    {
        private readonly List<DrawOperation> _operations = new List<DrawOperation>();
        private readonly Stack<Matrix> _saved = new Stack<Matrix>();
        private Matrix _matrix = new Matrix();

        public Canvas(Bitmap bitmap)
        {
            if (bitmap == null) throw new ArgumentNullException(nameof(bitmap));
            Width = bitmap.Width;
            Height = bitmap.Height;
            Density = bitmap.Density;
        }

        internal Canvas(int width, int height)
        {
            Width = width;
            Height = height;
        }

        public int Width { get; }
        public int Height { get; }
        public int Density { get; set; }

        /// <summary>Drawing here is done in software.</summary>
        public virtual bool IsHardwareAccelerated => false;

        public IReadOnlyList<DrawOperation> Operations => _operations;

        /// <summary>A copy of the current matrix; setting it replaces the current matrix.</summary>
        public Matrix Matrix
        {
            get => new Matrix(_matrix);
            set => _matrix = new Matrix(value);
        }

        public int SaveCount => _saved.Count + 1;

        /// <summary>Returns the count to pass to RestoreToCount to undo this save.</summary>
        public int Save()
        {
            var count = SaveCount;
            _saved.Push(new Matrix(_matrix));
            return count;
        }

        public void Restore()
        {
            if (_saved.Count == 0) throw new Java.Lang.IllegalStateException("Underflow in restore");
            _matrix = _saved.Pop();
        }

        public void RestoreToCount(int saveCount)
        {
            if (saveCount < 1) throw new Java.Lang.IllegalArgumentException("Underflow in restoreToCount");
            while (SaveCount > saveCount) Restore();
        }

        public void Translate(float dx, float dy) => _matrix.PreTranslate(dx, dy);

        public void Scale(float sx, float sy) => _matrix.PreScale(sx, sy);

        /// <summary>Pre-concatenates the current matrix with the given one.</summary>
        public void Concat(Matrix matrix) => _matrix.PreConcat(matrix);

        public void DrawColor(Color color) => Record("drawColor", color);

        public void DrawPath(Path path, Paint paint) => Record("drawPath", new Path(path), new Paint(paint));

        public void DrawBitmap(Bitmap bitmap, float left, float top, Paint paint) => Record("drawBitmap", bitmap, left, top, paint == null ? null : new Paint(paint));

        /// <summary>Replays the picture's operations under the current matrix.</summary>
        public void DrawPicture(Picture picture)
        {
            foreach (var op in picture.Operations)
            {
                var m = new Matrix(_matrix);
                m.PreConcat(op.Matrix);
                _operations.Add(new DrawOperation(op.Name, op.Arguments, m));
            }
        }

        /// <summary>Draws the picture stretched into dst.</summary>
        public void DrawPicture(Picture picture, RectF dst) => DrawPicture(picture, dst.Left, dst.Top, dst.Width(), dst.Height());

        public void DrawPicture(Picture picture, Rect dst) => DrawPicture(picture, dst.Left, dst.Top, dst.Width(), dst.Height());

        private void DrawPicture(Picture picture, float left, float top, float width, float height)
        {
            var count = Save();
            Translate(left, top);
            if (picture.Width > 0 && picture.Height > 0)
            {
                Scale(width / picture.Width, height / picture.Height);
            }
            DrawPicture(picture);
            RestoreToCount(count);
        }

        private void Record(string name, params object[] args) => _operations.Add(new DrawOperation(name, args, new Matrix(_matrix)));
    }
}

namespace Android.Graphics.Drawables
{
    using Android.Graphics;

    public abstract partial class Drawable
    {
        private readonly Rect _bounds = new Rect();

        protected Drawable() { }

        protected Drawable(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        /// <summary>The drawable's own rectangle, as Android hands it out.</summary>
        public Rect Bounds => _bounds;

        /// <summary>Stores the new bounds and calls OnBoundsChange when they differ.</summary>
        public virtual void SetBounds(int left, int top, int right, int bottom)
        {
            if (_bounds.Left == left && _bounds.Top == top && _bounds.Right == right && _bounds.Bottom == bottom) return;
            _bounds.Set(left, top, right, bottom);
            OnBoundsChange(_bounds);
        }

        protected virtual void OnBoundsChange(Rect bounds) { }

        public abstract void Draw(Canvas canvas);

        public abstract int Opacity { get; }

        public abstract void SetAlpha(int alpha);

        public abstract void SetColorFilter(ColorFilter colorFilter);

        public virtual bool IsStateful => false;

        public virtual bool AutoMirrored { get => false; set { } }

        public virtual int IntrinsicWidth => -1;

        public virtual int IntrinsicHeight => -1;

        /// <summary>No padding unless a subclass gives one.</summary>
        public virtual bool GetPadding(Rect padding)
        {
            padding.Set(0, 0, 0, 0);
            return false;
        }

        protected virtual bool OnStateChange(int[] state) => false;

        /// <summary>Asks the view holding this drawable to redraw it; no view on this host holds one as its callback.</summary>
        public void InvalidateSelf() { }
    }
}

namespace Android.Util
{
    public enum LayoutDirections
    {
        Ltr = 0,
        Rtl = 1,
    }
}

namespace Android.Runtime
{
    public static class ResourceIdManager
    {
        /// <summary>
        /// On a device this renumbers a library's resource ids to the app's. Here the ids a
        /// library's designer holds are the ones in use, so there is nothing to renumber.
        /// </summary>
        public static void UpdateIdValues() { }
    }
}
