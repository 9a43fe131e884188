/*
 * Draws a recorded Picture, or its pressed variant, scaled into the view's bounds. SetBounds and
 * OnBoundsChange store the view rectangle, and they, ForcedSize and FillMode all call
 * SetupDrawable. SetupDrawable recomputes the offsets, the scaled size, the destination rectangle
 * and RenderTransform. Draw uses only these cached values. It mirrors the canvas for right-to-left
 * layouts and renders either through an offscreen bitmap or straight onto the canvas.
 * OnStateChange switches between the two pictures and requests a redraw.
 */
using System;
using System.Drawing;
using System.Linq;
using App.Svg;
using Android.App;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Microsoft.Extensions.Logging;
using StringResources;
using XamSvg.Shared;
using XamSvg.Shared.Cross;
using XamSvg.Shared.Utils;
using Color = Android.Graphics.Color;
using Size = System.Drawing.Size;

namespace XamSvg
{
    public class SvgPictureDrawable : Drawable
    {
        /// <summary>
        /// Shared by all instances so each drawable gets its own number in trace lines.
        /// </summary>
        private static int s_nextUniqueId = 1;

        private readonly ILogger _nativeLogger = Config.NativeLogger;

        /// <summary>
        /// Null while tracing is off, so each ?. call skips formatting its message.
        /// </summary>
        private ILogger NativeLogger => TraceEnabled ? _nativeLogger : null;

        private readonly int _uniqueId = s_nextUniqueId++;
        private readonly Paint _paint = new Paint();
        private readonly RectF _bounds = new RectF();
        private readonly Matrix _matrix = new Matrix();

        private readonly Picture _picture;
        private readonly Picture _picturePressed;
        /// <summary>
        /// Size of the SVG in its own units, used for scaling and for the intrinsic size.
        /// </summary>
        private readonly RectF _svgBounds;

        /// <summary>
        /// Null until bounds arrive, and Draw returns early while it is null.
        /// </summary>
        private Rect _viewBounds;

        private int _offsetX, _offsetY;
        private float _scaledWidth, _scaledHeight;

        private bool _autoMirrored;
        private Size? _forcedSize;
        private SvgFillMode _fillMode;
        private bool _isPressed;
        private bool _traceEnabled;
        private int _svgId;

        public SvgPictureDrawable(Picture pic, RectF svgBounds, Picture picPressed = null)
        {
            _picture = pic;
            _picturePressed = picPressed;
            _svgBounds = svgBounds;
        }

        public SvgPictureDrawable(Picture pic, RectangleF svgBounds, Picture picPressed = null)
            : this(pic, new RectF(svgBounds.Left, svgBounds.Top, svgBounds.Right, svgBounds.Bottom), picPressed)
        { }

        /// <summary>
        /// Used by the runtime to wrap an existing Java object. The attribute keeps it from being
        /// linked away whenever the type itself is kept.
        /// </summary>
        [Preserve(Conditional = true)]
        protected SvgPictureDrawable(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        { }

        public bool TraceEnabled { get => _traceEnabled; set => _traceEnabled = value; }

        public int SvgId { get => _svgId; set => _svgId = value; }

        /// <summary>
        ///   The primary picture
        /// </summary>
        public Picture Picture => _picture;

        /// <summary>
        ///   The secondary picture used for states where the control is pressed.
        /// </summary>
        public Picture PicturePressed => _picturePressed;

        /// <summary>
        ///   The IsPressed state allows the DrawableState to indicate that it is currently being pressed.
        /// </summary>
        public bool IsPressed
        {
            get => _isPressed;
            private set => _isPressed = value;
        }

        public override bool AutoMirrored { get => _autoMirrored; set => _autoMirrored = value; }

        /// <summary>
        /// Nothing in this class assigns it, so it must be set from outside for mirroring to
        /// happen.
        /// </summary>
        public LayoutDirections MyLayoutDirection { get; set; }

        public Size? ForcedSize
        {
            get => _forcedSize;
            set
            {
                _forcedSize = value;
                // The layout is recomputed right away. A null value falls back to the view bounds.
                SetupDrawable();
            }
        }

        /// <summary>
        ///   Whether the drawable should fill or fit the container, default fit.
        /// </summary>
        public SvgFillMode FillMode
        {
            get => _fillMode;
            set
            {
                _fillMode = value;
                SetupDrawable();
            }
        }

        public IMatrix SvgRenderTransform { get; internal set; }

        /// <summary>
        /// Derived in SetupDrawable from SvgRenderTransform. It keeps its previous value whenever a
        /// dimension is zero or SvgRenderTransform is null.
        /// </summary>
        public IMatrix RenderTransform { get; private set; }

        private void SetupDrawable()
        {
            // A forced size wins over the view bounds, and 0 is used when neither is set. With
            // bounds (10, 20, 110, 70) and no forced size, this gives width 100, height 50, left
            // 10 and top 20.
            int viewWidth = ForcedSize?.Width ?? _viewBounds?.Width() ?? 0;
            int viewHeight = ForcedSize?.Height ?? _viewBounds?.Height() ?? 0;
            int viewLeft = _viewBounds?.Left ?? 0;
            int viewTop = _viewBounds?.Top ?? 0;

            var svgWidth = Math.Round(_svgBounds?.Width() ?? 0);
            var svgHeight = Math.Round(_svgBounds?.Height() ?? 0);

            if (FillMode != SvgFillMode.Fill)
            {
                // Scale overwrites svgWidth and svgHeight with the scaled size. It returns the
                // factors that go into the matrix below.
                var scaledSize = DimensionExtensions.Scale(ref svgWidth, ref svgHeight, viewWidth, viewHeight, FillMode);

                _scaledWidth = (float)svgWidth;
                _scaledHeight = (float)svgHeight;

                // Centres the scaled SVG. With left 10, view width 100 and scaled width 60,
                // offsetX is 10 + 20 = 30.
                _offsetX = viewLeft + (int)Math.Round((viewWidth - _scaledWidth) / 2f);
                _offsetY = viewTop + (int)Math.Round((viewHeight - _scaledHeight) / 2f);

                if (svgWidth > 0 && svgHeight > 0 && viewWidth > 0 && viewHeight > 0 && SvgRenderTransform is not null)
                {
                    RenderTransform = SvgRenderTransform.Clone();

                    var resizeTransformMatrix = new SvgMatrix();

                    // The returned factors fill the scale slots and the offsets fill the
                    // translation slots. The result is concatenated onto a clone, so
                    // SvgRenderTransform itself is never changed.
                    resizeTransformMatrix.SetValues((float)scaledSize.Item1, 0, _offsetX, 0, (float)scaledSize.Item2, _offsetY);
                    RenderTransform.Concat(resizeTransformMatrix);
                }
            }
            else
            {
                // Fill stretches to the whole view without keeping the aspect ratio. A 50×25 SVG
                // in a 100×100 view gets scaleX 2 and scaleY 4.
                _offsetX = viewLeft;
                _offsetY = viewTop;

                _scaledWidth = viewWidth;
                _scaledHeight = viewHeight;

                if (svgWidth > 0 && svgHeight > 0 && viewWidth > 0 && viewHeight > 0 && SvgRenderTransform is not null)
                {
                    var scaleX = _scaledWidth / svgWidth;
                    var scaleY = _scaledHeight / svgHeight;

                    RenderTransform = SvgRenderTransform.Clone();

                    // Moves the SVG centre to the origin, scales it, then moves it to the view
                    // centre. The halves viewWidth / 2 and viewHeight / 2 use integer division, so
                    // 101 becomes 50.
                    RenderTransform.Translate((float)-svgWidth / 2, (float)-svgHeight / 2);
                    RenderTransform.Scale((float)scaleX, (float)scaleY);
                    RenderTransform.Translate((float)(viewWidth / 2 + _offsetX), (float)(viewHeight / 2 + _offsetY));
                }
            }

            // The right and bottom edges are floored. With offset 30 and scaled width 40.6, the
            // right edge is 70.
            _bounds.Set(_offsetX, _offsetY, (int)Math.Floor(_offsetX + _scaledWidth), (int)Math.Floor(_offsetY + _scaledHeight));
        }

        public override void Draw(Canvas canvas)
        {
            // Nothing is drawn until the bounds are non-empty and a picture exists.
            if (_viewBounds is null || _viewBounds.IsEmpty || Picture is null) return;

            var mirrored = AutoMirrored && MyLayoutDirection == LayoutDirections.Rtl;

#pragma warning disable CA1848 // Use the LoggerMessage delegates
            NativeLogger?.LogTrace(string.Format(ResourceStrings.LocalizedString03(), SvgId, _uniqueId, FillMode, _scaledWidth, _scaledHeight, _offsetX, _offsetY, _svgBounds.Width(), _svgBounds.Height(), mirrored, AutoMirrored, MyLayoutDirection));
#pragma warning restore CA1848 // Use the LoggerMessage delegates

            // Every exit path restores to this count, so the mirror matrix never stays on the
            // caller's canvas.
            var saveCount = canvas.Save();

            if (mirrored)
            {
                // Maps x to left + right - x. For example, with left 0 and right 100, x=10 lands
                // at 90. Concat combines the mirror with the canvas matrix rather than replacing it.
                _matrix.Reset();
                // The matrix maps x to left + right − x. With left 0 and right 100, x = 10 lands
                // at 90.
                _matrix.PostTranslate(_viewBounds.Left + _viewBounds.Right, 0);
                _matrix.PreScale(-1, 1);
                canvas.Concat(_matrix);
            }

            // if we are using hardware acceleration before Android 9, we need to draw this to a bitmap
            if (canvas.IsHardwareAccelerated && Build.VERSION.SdkInt < BuildVersionCodes.P)
            {
#pragma warning disable CA1848 // Use the LoggerMessage delegates
                NativeLogger?.LogTrace(string.Format(ResourceStrings.LocalizedString04(), SvgId, _uniqueId));
#pragma warning restore CA1848 // Use the LoggerMessage delegates

                // CreateBitmap rejects a width or height of zero. A scaled size of 0.8 floors to
                // 0, so drawing stops here, after the canvas is restored.
                if (Math.Floor(_scaledWidth) < 1 || Math.Floor(_scaledHeight) < 1)
                {
                    canvas.RestoreToCount(saveCount);
                    return;
                }
                // The picture is drawn at the origin of a bitmap the size of the floored scaled
                // area. The bitmap is then placed at the offsets. This is the only path that uses
                // _paint, and with it the alpha and the color filter.
                using (var bitmap = Bitmap.CreateBitmap((int)Math.Floor(_scaledWidth), (int)Math.Floor(_scaledHeight), Bitmap.Config.Argb8888))
                {
                    bitmap.Density = canvas.Density;

                    using (var bitmapCanvas = new Canvas(bitmap))
                    {
                        bitmapCanvas.DrawColor(Color.Transparent);

                        var drawRect = new Rect(0, 0, (int)Math.Floor(_scaledWidth), (int)Math.Floor(_scaledHeight));

                        var picToDraw = IsPressed && PicturePressed is not null ? PicturePressed : Picture;

                        bitmapCanvas.DrawPicture(picToDraw, drawRect);
                    }

                    canvas.DrawBitmap(bitmap, _offsetX, _offsetY, _paint);

                    // Frees the pixel memory at once instead of waiting for the wrapper to be
                    // disposed.
                    bitmap.Recycle();
                }
            }
            else // render the SVG directly onto the canvas
            {
                canvas.DrawColor(Color.Transparent);

                // The pressed picture is used only while pressed and only if one was supplied.
                var picToDraw = IsPressed && PicturePressed is not null ? PicturePressed : Picture;

                canvas.DrawPicture(picToDraw, _bounds);
            }
            canvas.RestoreToCount(saveCount);
        }

        public override void SetBounds(int left, int top, int right, int bottom)
        {
#pragma warning disable CA1848 // Use the LoggerMessage delegates
            NativeLogger?.LogTrace(string.Format(ResourceStrings.LocalizedString05(), SvgId, _uniqueId, left, top, right, bottom));
#pragma warning restore CA1848 // Use the LoggerMessage delegates
            // The base call may already run OnBoundsChange. The new Rect stored next then replaces
            // whatever that call stored, and the layout is recomputed.
            base.SetBounds(left, top, right, bottom);

            _viewBounds = new Rect(left, top, right, bottom);
            SetupDrawable();
        }

        protected override void OnBoundsChange(Rect bounds)
        {
#pragma warning disable CA1848 // Use the LoggerMessage delegates
            NativeLogger?.LogTrace(string.Format(ResourceStrings.LocalizedString06(), SvgId, _uniqueId, bounds.Left, bounds.Top, bounds.Right, bounds.Bottom));
#pragma warning restore CA1848 // Use the LoggerMessage delegates
            // Keeps the Rect reference exactly as it was passed in.
            _viewBounds = bounds;
            SetupDrawable();
        }

        /// <summary>
        /// Returning true makes the framework deliver state changes to OnStateChange.
        /// </summary>
        public override bool IsStateful => true;

        public override int Opacity => (int)Format.Translucent;

        public override int IntrinsicWidth
        {
            get
            {
                var padding = new Rect();
                GetPadding(padding);

                // Adding 0.5 before truncating rounds the size, so 24.4 becomes 24 and 24.5
                // becomes 25. Padding is then added on top.
                return (int)(0.5f + (ForcedSize?.Width ?? _svgBounds.Width())) + padding.Width();
            }
        }

        public override int IntrinsicHeight
        {
            get
            {
                var padding = new Rect();
                GetPadding(padding);

                return (int)(0.5f + (ForcedSize?.Height ?? _svgBounds.Height())) + padding.Height();
            }
        }

        public override void SetColorFilter(ColorFilter cf)
        {
            _paint.SetColorFilter(cf);
        }

        public override void SetAlpha(int alpha)
        {
            _paint.Alpha = alpha;
        }

        protected override bool OnStateChange(int[] states)
        {
            // The drawable counts as pressed when any state equals either of these two values.
            var pressed = states.Any(c => c == 16842919 || c == 16842908);

            // Returns true only on a change, after asking for a redraw, so unchanged states cost
            // nothing.
            if (pressed != IsPressed)
            {
                IsPressed = pressed;
                InvalidateSelf();
                return true;
            }

            return false;
        }
    }
}
