/*
 * Shows an SVG source as an Android view, holding up to three drawables built from it: the main
 * one, one drawn while pressed or selected, and one drawn while disabled, each made with its own
 * color mapper. Changing the source, a color mapping or the viewport transform goes through
 * SetupProperties. It cancels the running load, disposes the current drawables and starts a new
 * load on a background task or synchronously. Only the load whose token is still live applies its
 * result on the UI thread. OnMeasure sizes the view from the main drawable's intrinsic size,
 * padding, measure specs and FillMode, and SetMeasures gives all three drawables the same bounds
 * inside the padding according to Gravity and layout direction.
 */
using System;
using System.Drawing;
using System.Text;
using System.ComponentModel;
using System.Threading;
using System.Threading.Tasks;
using Android.Runtime;
using Android.Util;
using Android.Content;
using Android.Content.Res;
using Android.Views;
using Android.Widget;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Text;
using Microsoft.Extensions.Logging;
using XamSvg.Shared;
using XamSvg.Shared.Cross;
using XamSvg.Abstractions;
using XamSvg.Shared.Utils;
using Size = System.Drawing.Size;
using Color = Android.Graphics.Color;
using LayoutDirection = Android.Views.LayoutDirection;

namespace XamSvg
{
    /// <summary>
    /// Register exposes the class to Java under the given name, which is how XML layouts and the
    /// Android runtime refer to it; LoadInitialAttrs reads the styled attributes set in such
    /// layouts.
    /// </summary>
    [Register("xamsvg.SvgImageView"), DesignTimeVisible(true)]
    public class SvgImageView : View, IComponent
    {
        public const string LogTag = "svg";
        /// <summary>
        /// Each instance takes the current value of the static counter and then increments it, so
        /// the first view gets 1 and the next gets 2. The number only tags log lines and the loaded
        /// drawables.
        /// </summary>
        private readonly int _svgId = SvgId++;
        private static int SvgId = 1;
        /// <summary>
        /// Null unless tracing is on. When tracing is off, every logger?.LogTrace(...) call below
        /// skips both the call and the string.Format of its argument.
        /// </summary>
        private Microsoft.Extensions.Logging.ILogger logger => IsTraceEnabled ? Logger : null;
        private bool IsTraceEnabled = false;
        /// <summary>
        /// Null when the configured native logger is the NullLogger instance. In that case, turning
        /// TraceEnabled on still writes no log output, though the OnDraw text overlay still
        /// appears.
        /// </summary>
        private readonly Microsoft.Extensions.Logging.ILogger Logger = Config.NativeLogger == Microsoft.Extensions.Logging.Abstractions.NullLogger.Instance ? null : Config.NativeLogger;

        /// <summary>
        /// SetupProperties replaces this on every reload. Each load captures the token current when
        /// it started, and cancelling that token is what marks an older load as stale.
        /// </summary>
        private CancellationTokenSource _loadCancellation = new CancellationTokenSource();
        public event EventHandler Disposed;
        [global::System.ComponentModel.Browsable(true)]
        public bool IsLoadAsync { get; set; }
        [global::System.ComponentModel.Browsable(true)]
        public int DrawableWidth { get; private set; }
        [global::System.ComponentModel.Browsable(true)]
        public int DrawableHeight { get; private set; }
        [global::System.ComponentModel.Browsable(true)]
        public bool IsHighlightOnPressedEnabled { get; set; }
        [global::System.ComponentModel.Browsable(true)]
        public bool IsSelectionEnabled { get; set; }
        [global::System.ComponentModel.Browsable(true)]
        public bool AdjustViewBounds
        {
            get => _adjustViewBounds;
            set => _adjustViewBounds = value;
        }
        /// <summary>
        /// When true, a new main drawable whose intrinsic size differs from the previous one leads
        /// to RequestLayout after loading, rather than only a redraw.
        /// </summary>
        private bool _adjustViewBounds = true;

        [global::System.ComponentModel.Browsable(true)]
        public GravityFlags Gravity
        {
            get => _gravity;
            set => _gravity = value;
        }

        /// <summary>
        /// Read only in SetMeasures when positioning the drawables. The setter neither re-measures
        /// nor recomputes bounds, so a change shows after the next size change or load.
        /// </summary>
        private GravityFlags _gravity = GravityFlags.Center;

        [global::System.ComponentModel.Browsable(true)]
        public bool AutoMirrored
        {
            get => _autoMirrored;
            set
            {
                // Stored so that drawables loaded later get the same value in LoadSvgImage, then
                // pushed to whichever drawables already exist.
                _autoMirrored = value;
                if (_imageDrawable != null)
                {
                    _imageDrawable.AutoMirrored = value;
                }

                if (ImageSelectedDrawable != null)
                {
                    ImageSelectedDrawable.AutoMirrored = value;
                }

                if (ImageDisabledDrawable != null)
                {
                    ImageDisabledDrawable.AutoMirrored = value;
                }

                PostInvalidate();
            }
        }

        public override LayoutDirection LayoutDirection
        {
            get => base.LayoutDirection;
            set
            {
                // After the base setter, the new direction is pushed to the drawables and a redraw
                // is queued; bounds are not recomputed here.
                base.LayoutDirection = value;
                ResolveLayoutDirection();
                PostInvalidate();
            }
        }

        /// <summary>
        /// On KitKat and later nothing happens until the view's own layout direction is resolved;
        /// OnMeasure and OnAttachedToWindow call this again later. The main drawable gets the
        /// direction through MyLayoutDirection when it is an SvgPictureDrawable, otherwise through
        /// Drawable.SetLayoutDirection, called only on Android M and later. The casts below hold
        /// because the selected and disabled drawables only come from the SvgPictureDrawable items
        /// of a load result.
        /// </summary>
        private void ResolveLayoutDirection()
        {
            if (Android.OS.Build.VERSION.SdkInt >= Android.OS.BuildVersionCodes.Kitkat && !IsLayoutDirectionResolved)
            {
                return;
            }

            if (_imageDrawable is SvgPictureDrawable pictureDrawable)
            {
                pictureDrawable.MyLayoutDirection = LayoutDirection;
            }
            else if (Android.OS.Build.VERSION.SdkInt >= Android.OS.BuildVersionCodes.M)
            {
                _imageDrawable?.SetLayoutDirection(LayoutDirection);
            }

            if (ImageSelectedDrawable != null)
            {
                ((SvgPictureDrawable)ImageSelectedDrawable).MyLayoutDirection = LayoutDirection;
            }

            if (ImageDisabledDrawable != null)
            {
                ((SvgPictureDrawable)ImageDisabledDrawable).MyLayoutDirection = LayoutDirection;
            }
        }

        /// <summary>
        /// Its DesignMode flag makes SetupProperties load synchronously and lets LoadSvgImage fall
        /// back to a drawable scaled to the view.
        /// </summary>
        public ISite Site
        {
            get => _site;
            set
            {
                _site = value;
                value?.DesignMode.ToString();
                logger?.LogTrace(string.Format(ResourceStrings.LogTrace_CheckDesignMode(), value?.DesignMode));
            }
        }

        private ISite _site;

        [global::System.ComponentModel.Browsable(true)]
        public bool TraceEnabled
        {
            // Also drives the logger property and the text overlay in OnDraw. The value is pushed
            // to existing SvgPictureDrawable instances, but no redraw is queued.
            get => IsTraceEnabled;
            set
            {
                IsTraceEnabled = value;
                if (_imageDrawable != null)
                {
                    if (_imageDrawable is SvgPictureDrawable p)
                    {
                        p.TraceEnabled = value;
                    }
                }

                if (ImageSelectedDrawable != null)
                {
                    if (ImageSelectedDrawable is SvgPictureDrawable p)
                    {
                        p.TraceEnabled = value;
                    }
                }

                if (ImageDisabledDrawable != null)
                {
                    if (ImageDisabledDrawable is SvgPictureDrawable p)
                    {
                        p.TraceEnabled = value;
                    }
                }
            }
        }

        [global::System.ComponentModel.Browsable(true)]
        public  SvgFillMode FillMode
        {
            get => _fillMode;
            set
            {
                // Stored for later loads, for measuring and for SetMeasures, and pushed to
                // existing SvgPictureDrawable instances. Only a redraw is queued, so measured size
                // and bounds stay the same until the next size change or load.
                _fillMode = value;
                if (_imageDrawable != null)
                {
                    if (_imageDrawable is SvgPictureDrawable p)
                    {
                        p.FillMode = value;
                    }
                }

                if (ImageSelectedDrawable != null)
                {
                    if (ImageSelectedDrawable is SvgPictureDrawable p)
                    {
                        p.FillMode = value;
                    }
                }

                if (ImageDisabledDrawable != null)
                {
                    if (ImageDisabledDrawable is SvgPictureDrawable p)
                    {
                        p.FillMode = value;
                    }
                }

                PostInvalidate();
            }
        }

        /// <summary>
        /// Reloads only when a different mapper reference is set. The ColorMapping string is left
        /// unchanged, so after this setter it may no longer describe the mapper in use.
        /// </summary>
        public ISvgColorMapper ColorMapper
        {
            get => colorMapper;
            set
            {
                if (colorMapper != value)
                {
                    colorMapper = value; SetupProperties(Context);
                }
            }
        }
        public ISvgColorMapper ColorMapperSelected
        {
            get => colorMapperSelected;
            set
            {
                if (colorMapperSelected != value)
                {
                    colorMapperSelected = value; SetupProperties(Context);
                }
            }
        }
        public ISvgColorMapper ColorMapperDisabled
        {
            get => colorMapperDisabled;
            set
            {
                if (colorMapperDisabled != value)
                {
                    colorMapperDisabled = value; SetupProperties(Context);
                }
            }
        }

        /// <summary>
        /// SetupColorMapper parses the string into the main color mapper and reloads on every set,
        /// even when the string is unchanged. ColorMappingSelected and ColorMappingDisabled do the
        /// same with index 1 and 2.
        /// </summary>
        [global::System.ComponentModel.Browsable(true)]
        public string ColorMapping
        {
            get => _colorMapping;
            set => SetupColorMapper(value, 0, true);
        }

        [global::System.ComponentModel.Browsable(true)]
        public string ColorMappingSelected
        {
            get => _colorMappingSelected;
            set => SetupColorMapper(value, 1, true);
        }

        [global::System.ComponentModel.Browsable(true)]
        public string ColorMappingDisabled
        {
            get => _colorMappingDisabled;
            set => SetupColorMapper(value, 2, true);

        }

        private string _colorMapping;
        private string _colorMappingSelected;
        private string _colorMappingDisabled;

        /// <summary>
        /// Every set reloads, even with the same matrix. The transform is passed to each SvgFactory
        /// call in LoadSvgImage.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        public IMatrix ViewportTransform
        {
            get => _viewportTransform;
            set { _viewportTransform = value; SetupProperties(Context); }
        }

        /// <summary>
        /// Changes are detected by path only, so assigning the current path does nothing. A new
        /// path builds a SvgSource and reloads.
        /// </summary>
        [global::System.ComponentModel.Browsable(true)]
        public string Svg
        {
            get => _source?.Path;
            set
            {
                if (value != _source?.Path)
                {
                    Source = new SvgSource(value);
                    SetupProperties(Context);
                }
            }
        }

        /// <summary>
        /// Compared by Path rather than by reference, so a different SvgSource with the same path
        /// is ignored. Null clears the drawables without loading anything.
        /// </summary>
        public SvgSource Source
        {
            get => _source;
            set
            {
                if (value?.Path != _source?.Path)
                {
                    _source = value;
                    SetupProperties(Context);
                }
            }
        }

        /// <summary>
        /// The selected and disabled drawables are null unless the matching color mapper is set and
        /// its load returned a drawable. When they are null, GetDrawState falls back to the main
        /// drawable.
        /// </summary>
        public Drawable ImageDrawable => _imageDrawable;
        public Drawable ImageSelectedDrawable { get; private set; }
        public Drawable ImageDisabledDrawable { get; private set; }

        /// <summary>
        /// Runs once, before the first instance is created or any static member is used, so the SVG
        /// library is initialized before any load.
        /// </summary>
        static SvgImageView()
        {
            Setup.InitSvgLib();
        }

        /// <summary>
        /// The Android runtime uses this constructor to wrap an existing Java object. It skips
        /// Init, so the highlight and selection flags stay false and no software layer is set here.
        /// </summary>
        [global::Android.Runtime.PreserveAttribute(Conditional = true)]
        protected SvgImageView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        [global::Android.Runtime.PreserveAttribute(Conditional = true)]
        public SvgImageView(Context context) : base(context) { Init(); }
        /// <summary>
        /// Inflation constructors run Init first and then read the XML attributes, which may start
        /// a load.
        /// </summary>
        [global::Android.Runtime.PreserveAttribute(Conditional = true)]
        public SvgImageView(Context context, IAttributeSet attrs) : base(context, attrs) { Init(); LoadInitialAttrs(context, attrs); }
        [global::Android.Runtime.PreserveAttribute(Conditional = true)]
        public SvgImageView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { Init(); LoadInitialAttrs(context, attrs, defStyle); }
        [global::Android.Runtime.PreserveAttribute(Conditional = true)]
        public SvgImageView(Context context, IAttributeSet attrs, int defStyle, int defStyleRes) : base(context, attrs, defStyle, defStyleRes) { Init(); LoadInitialAttrs(context, attrs, defStyle, defStyleRes); }

        /// <summary>
        /// The color mappers are set with setup false, so only the Svg assignment at the end loads,
        /// and that load sees all three. IsLoadAsync is still false at that point, so this load
        /// runs synchronously inside the constructor.
        /// </summary>
        public SvgImageView(Context context, string svgString, string colorMappingString = null, string colorMappingSelectedString = null, string colorMappingDisabledString = null) : base(context)
        {
            Init();
            SetupColorMapper(colorMappingString);
            SetupColorMapper(colorMappingSelectedString, 1);
            SetupColorMapper(colorMappingDisabledString, 2);
            Svg = svgString;
        }

        /// <summary>
        /// paramType 0, 1 and 2 select the main, selected and disabled mapping; any other value
        /// changes nothing but still reloads when setup is true. If the factory throws, the error
        /// is logged; the string field already holds the new value while the mapper keeps its
        /// previous one. Constructors pass setup false and load once afterwards, while the
        /// ColorMapping properties pass true.
        /// </summary>
        private void SetupColorMapper(string value, int  paramType = 0,  bool setup = false)
        {
            try
            {
                if (paramType == 0)
                {
                    _colorMapping = value;
                    colorMapper = SvgColorMapperFactory.FromString(value);
                }
                else if (paramType == 1)
                {
                    _colorMappingSelected = value;
                    colorMapperSelected = SvgColorMapperFactory.FromString(value);
                }
                else if (paramType == 2)
                {
                    _colorMappingDisabled = value;
                    colorMapperDisabled = SvgColorMapperFactory.FromString(value);
                }
            }
            catch
            {
                global::Android.Util.Log.Error(ResourceStrings.LogTag(), string.Format(ResourceStrings.LogError_SetupColorMapping(), _svgId, value));
            }
            if (setup)
            {
                SetupProperties(Context);
            }
        }

        /// <summary>
        /// Sets the SVG raw resource id as source.
        /// </summary>
        /// <param name="svgRawResourceId"></param>
        public bool SetSvg(int svgRawResourceId, string colorMappingString = null, string colorMappingSelectedString = null, string colorMappingDisabledString = null)
        {
            // The mappings are stored without reloading; a reload follows below on either branch.
            SetupColorMapper(colorMappingString);
            SetupColorMapper(colorMappingSelectedString, 1);
            SetupColorMapper(colorMappingDisabledString, 2);
            var source = new SvgSource($"res://{svgRawResourceId}");
            if (source.Path == _source?.Path)
            {
                SetupProperties(Context);
            }
            else
            {
                Source = source;
            }
            // Always returns true. Load failures only show up later as a missing drawable and a
            // logged error.
            return true;
        }

        /// <summary>
        /// Sets defaults for the code and XML constructors. SetLayerType puts the view on a
        /// software layer, and OnAttachedToWindow repeats that on older hardware-accelerated
        /// devices.
        /// </summary>
        private void Init()
        {
            IsHighlightOnPressedEnabled = true;
            IsSelectionEnabled = true;
            SetLayerType(LayerType.Software, null);
        }

        /// <summary>
        /// Without an attribute set, values come from the style resource alone. Color mappings and
        /// properties are read first and Source last. The one load this starts therefore already
        /// sees the final mappers, FillMode, AutoMirrored and IsLoadAsync, which defaults to true
        /// here.
        /// </summary>
        private void LoadInitialAttrs(Context context, IAttributeSet attrs, int defStyle = 0, int defStyleRes = 0)
        {
            using (var ta = attrs != null ? context.ObtainStyledAttributes(attrs, Resource.Styleable.SvgImageView, defStyle, defStyleRes) : context.ObtainStyledAttributes(defStyleRes, Resource.Styleable.SvgImageView))
            {
                var svgId = ta.GetResourceId(Resource.Styleable.SvgImageView_svg, 0);
                var svgString = ta.GetString(Resource.Styleable.SvgImageView_svg);
                SetupColorMapper(ta.GetString(Resource.Styleable.SvgImageView_colorMapping));
                SetupColorMapper(ta.GetString(Resource.Styleable.SvgImageView_colorMappingSelected), 1);
                SetupColorMapper(ta.GetString(Resource.Styleable.SvgImageView_colorMappingDisabled), 2);
                TraceEnabled = ta.GetBoolean(Resource.Styleable.SvgImageView_traceEnabled, false);
                IsLoadAsync = ta.GetBoolean(Resource.Styleable.SvgImageView_loadAsync, true);
                // The integer attribute is cast straight to the SvgFillMode enum, with 0 as the
                // default.
                FillMode = (SvgFillMode)ta.GetInteger(Resource.Styleable.SvgImageView_fillMode, 0);
                AdjustViewBounds = ta.GetBoolean(Resource.Styleable.SvgImageView_android_adjustViewBounds, true);
                Gravity = (GravityFlags)ta.GetInt(Resource.Styleable.SvgImageView_android_gravity, (int)GravityFlags.Center);
                AutoMirrored = ta.GetBoolean(Resource.Styleable.SvgImageView_android_autoMirrored, false);
                // All values are read before recycling; the Source assignment below does not touch
                // the typed array.
                ta.Recycle();

                if (!string.IsNullOrWhiteSpace(svgString))
                {
                    Source = new SvgSource(svgString);
                }
                else if (svgId != 0)
                {
                    Source = new SvgSource($"res://{svgId}");
                }
            }
        }

        /// <summary>
        /// Called after any change that affects the drawables. The order is: cancel the previous
        /// load, dispose the selected and disabled drawables, detach and dispose the main one, then
        /// load. The context argument is only used for the design-mode fallback in LoadSvgImage.
        /// </summary>
        private void SetupProperties(Context context)
        {
            logger?.LogTrace(string.Format(ResourceStrings.LogTrace_SetProperties(), _svgId, _source));
            
            // Any load still running holds the old token, so ApplyResult discards its result
            // instead of overwriting the drawables loaded next.
            _loadCancellation.Cancel();
            // The new token source is stored in the field for the next call, and its token is
            // captured in a local. The closures below therefore keep checking this load's token
            // even after a later call replaces the field.
            var tokenSource = _loadCancellation = new CancellationTokenSource();
            var token = tokenSource.Token;
        
            var im = ImageSelectedDrawable;
            if (im != null)
            {
                ImageSelectedDrawable = null;
                im.Dispose();
            }

            im = ImageDisabledDrawable;
            if (im != null)
            {
                ImageDisabledDrawable = null;
                im.Dispose();
            }

            // UpdateBackground(null) detaches the main drawable and returns false. So flag has a
            // value exactly when a drawable was removed, and stays null when there was none.
            im = _imageDrawable;
            var flag = default(bool?);
            if (im != null) {
                flag = UpdateBackground(null);
                im.Dispose();
            }
            
            // Without a source nothing is loaded. The view is redrawn only when a drawable was
            // just removed, so it then shows empty.
            if (_source == null)
            {
                if (flag.HasValue)
                {
                    Invalidate();
                }
                return;
            }

            if (IsLoadAsync)
            {
                // load on a background but if the design mode is enabled then load 
                // synchronously to allow UI updates and not get them queued.

                if (Site?.DesignMode != true)
                {
                    // Background load: the result is posted back to the UI thread, where
                    // UpdateBackground and the drawable swaps run; HandleResult posts the layout
                    // and invalidate calls back to the view.
                    Task.Run(LoadImage);
                    return;
                }
            }

            // Synchronous path, used when IsLoadAsync is false or in design mode. The calling
            // thread blocks until the load finishes, and ApplyResult then runs directly when that
            // thread is the main looper's.
            LoadImage().GetAwaiter().GetResult();
 
            // After the await, execution may continue on another thread. ApplyResult touches view
            // state, so it runs inline only on the main looper thread and is posted to the view
            // otherwise.
            async ValueTask LoadImage()
            {
                var result = await LoadSvgImage(context, token);
                if (Android.OS.Looper.MainLooper.Equals(Android.OS.Looper.MyLooper()))
                {
                    ApplyResult(result);
                }
                else
                {
                    Post(() => ApplyResult(result));
                }
            }

            // Item1 is the main drawable, Item2 the selected one and Item3 the disabled one. A
            // null result means the load failed or was cancelled.
            void ApplyResult(Tuple<Drawable, SvgPictureDrawable, SvgPictureDrawable> result)
            {
                // A cancelled load leaves the drawables of the newer load untouched.
                if (token.IsCancellationRequested)
                {
                    return;
                }
                var previousDoDrawable = ImageDrawable;
                var previousHighlightedDrawable = ImageSelectedDrawable;
                // Stays null when nothing was swapped, so HandleResult then queues neither a
                // layout nor a redraw.
                bool? requestLayout = null;

                if (result != null)
                {
                    if (_imageDrawable != result.Item1)
                    {
                        var previousWidth = DrawableWidth;
                        var previousHeight = DrawableHeight;
                        // Installs the new main drawable and updates DrawableWidth and
                        // DrawableHeight. Its return value is recomputed on the next line from the
                        // sizes saved before the swap.
                        UpdateBackground(result.Item1);

                        // SetupProperties has already cleared the sizes to -1, so comparing a
                        // previous -1x-1 with a new 48x48 drawable gives true. A reload therefore
                        // usually requests layout when AdjustViewBounds is on.
                        requestLayout = AdjustViewBounds && result.Item1 != null && (previousWidth != DrawableWidth || previousHeight != DrawableHeight);
                        ImageSelectedDrawable = result.Item2;
                        ImageDisabledDrawable = result.Item3;
                    }
                }

                // Old drawables are disposed only when the result did not reuse them. A null
                // result (failure) disposes them too, since result?.ItemN is then
                // null.
                try
                {
                    // Dispose failures are swallowed so that HandleResult below still runs.
                    if (previousHighlightedDrawable != null && result?.Item2 != previousHighlightedDrawable)
                    {
                        previousHighlightedDrawable.Dispose();
                    }

                    if (previousDoDrawable != null && result?.Item1 != previousDoDrawable)
                    {
                        previousDoDrawable.Dispose();
                    }
                }
                catch
                {

                }

                // Receives the token so queued layout work can still be skipped if a newer load
                // starts before it runs.
                HandleResult(requestLayout, token);
            }
        }

        /// <summary>
        /// Reads _source, the mappers, FillMode, ViewportTransform and AutoMirrored at the time it
        /// runs, which on the async path is a background thread. The main drawable comes first; the
        /// selected and disabled ones load only when their mapper is set. The token is checked
        /// after every await. Any cancellation, null main drawable or exception yields a null
        /// tuple.
        /// </summary>
        private async ValueTask<Tuple<Drawable, SvgPictureDrawable, SvgPictureDrawable>> LoadSvgImage(Context context, CancellationToken token)
        {
            try
            {
                logger?.LogTrace(string.Format(ResourceStrings.LogTrace_LoadSvg(), _svgId, _source));
                Drawable result = await SvgFactory.GetDrawable(_source, colorMapper, FillMode, ViewportTransform, token);
                // Design-mode fallback: when the regular load gives nothing, a drawable scaled to
                // the view's current Width and Height is created with the same mapper and
                // settings.
                if (result == null && Site?.DesignMode == true && _source != null && !token.IsCancellationRequested)
                {
                    result = await SvgFactory.CreateScaledDrawable(context, _source, Width, Height, colorMapper, FillMode, ViewportTransform, token);
                }

                // A null main drawable ends the load even when selected or disabled mappers are
                // set, so the view is then left with no drawable at all.
                if (result == null || token.IsCancellationRequested)
                {
                    return default;
                }

                // Only SvgPictureDrawable results get the trace flag and the instance id; other
                // drawable types are used as they are.
                if (result is SvgPictureDrawable q)
                {
                    q.TraceEnabled = TraceEnabled;
                    q.SvgId = _svgId;
                }

                SvgPictureDrawable svgHighlighted = null;
                if (colorMapperSelected != null)
                {
                    svgHighlighted = await SvgFactory.GetDrawable(_source, colorMapperSelected, FillMode, ViewportTransform, token);
                    if (token.IsCancellationRequested)
                    {
                        return default;
                    }
                    // A null selected drawable stays null in the result, and GetDrawState then
                    // never reports Pressed.
                    if (svgHighlighted != null)
                    {
                        svgHighlighted.TraceEnabled = TraceEnabled;
                        svgHighlighted.SvgId = _svgId;
                    }
                }

                SvgPictureDrawable svgDisabled = null;
                if (colorMapperDisabled != null)
                {
                    svgDisabled = await SvgFactory.GetDrawable(_source, colorMapperDisabled, FillMode, ViewportTransform, token);
                    if (token.IsCancellationRequested)
                    {
                        return default;
                    }
                    if (svgDisabled != null)
                    {
                        svgDisabled.TraceEnabled = TraceEnabled;
                        svgDisabled.SvgId = _svgId;
                    }
                }

                // Mirroring is applied here, before the drawables reach the view, rather than in
                // ApplyResult.
                result.AutoMirrored = AutoMirrored;
                if (svgHighlighted != null)
                {
                    svgHighlighted.AutoMirrored = AutoMirrored;
                }
                if (svgDisabled != null)
                {
                    svgDisabled.AutoMirrored = AutoMirrored;
                }
                return Tuple.Create(result, svgHighlighted, svgDisabled);
            }
            catch (Exception ex)
            {
                // Logs the message and stack trace with the instance id and source.
                // SetupProperties already removed the previous drawables, so the null return
                // leaves the view without one.
                global::Android.Util.Log.Error(ResourceStrings.LogTag(), string.Format(ResourceStrings.LogError_LoadSvg(), _svgId, _source, ex.Message, ex.StackTrace));
                return default;
            }
        }

        /// <summary>
        /// Returns null when the drawable is already installed, meaning nothing changed. Otherwise
        /// it swaps the drawable in. It returns true only when AdjustViewBounds is on, the new
        /// drawable is not null and its intrinsic size differs from the previous one. Removing the
        /// drawable always gives false.
        /// </summary>
        private bool? UpdateBackground(Drawable drawable)
        {
            if (_imageDrawable != drawable)
            {
                var previousWidth = DrawableWidth;
                var previousHeight = DrawableHeight;

                SetBackgroundDrawable(drawable);

                return AdjustViewBounds && drawable != null && (previousWidth != DrawableWidth || previousHeight != DrawableHeight);
            }
            return null;
        }

        /// <summary>
        /// A null value does nothing; true posts RequestLayout plus Invalidate; false only queues a
        /// redraw. The posted action checks the token again, because a newer load may begin between
        /// posting and running.
        /// </summary>
        private void HandleResult(bool? requestLayout, CancellationToken token)
        {
            logger?.LogTrace(string.Format(ResourceStrings.LogTrace_LoadSvgFinished(), requestLayout, token.IsCancellationRequested));
            
            if (requestLayout.HasValue && !token.IsCancellationRequested)
            {
                logger?.LogTrace(string.Format(ResourceStrings.LogTrace_RequestLayout(), requestLayout, token.IsCancellationRequested));

                if (!token.IsCancellationRequested)
                {
                    if (requestLayout.Value)
                    {
                        Post(() =>
                        {
                            if (!token.IsCancellationRequested)
                            {
                                RequestLayout();
                                Invalidate();
                            }
                        });
                    }
                    else
                    {
                        PostInvalidate();
                    }
                }
            }
        }

        /// <summary>
        /// Reports the three drawables as belonging to this view, so the framework accepts
        /// invalidation and scheduling requests coming from them.
        /// </summary>
        protected override bool VerifyDrawable(Drawable who)
        {
            return _imageDrawable == who ||                                   
                   ImageSelectedDrawable == who ||
                   ImageDisabledDrawable == who || base.VerifyDrawable(who);
        }

        /// <summary>
        /// A redraw request from any of the three drawables invalidates the whole view through
        /// PostInvalidate, which may be called from any thread. Other drawables go to the base
        /// implementation.
        /// </summary>
        public override void InvalidateDrawable(Drawable drawable)
        {
            if (_imageDrawable == drawable ||                                    
                ImageSelectedDrawable == drawable ||
                ImageDisabledDrawable == drawable)
            {
                PostInvalidate();
            }
            else
            {
                base.InvalidateDrawable(drawable);
            }
        }

        /// <summary>
        /// Only the main drawable is given this view as its callback and the current drawable
        /// state. The old one is unhooked and its scheduled actions are removed first.
        /// </summary>
        private void SetBackgroundDrawable(Drawable drawable)
        {
            if (_imageDrawable != null)
            {
                _imageDrawable.SetCallback(null);
                UnscheduleDrawable(_imageDrawable);
            }

            if (drawable != null)
            {
                drawable.SetCallback(this);
                if (drawable.IsStateful)
                {
                    drawable.SetState(GetDrawableState());
                }
                // The intrinsic size is recorded before SetMeasures, which scales from it. A
                // drawable without an intrinsic size reports -1, which OnMeasure and OnDraw treat
                // as nothing to show.
                DrawableWidth = drawable.IntrinsicWidth;
                DrawableHeight = drawable.IntrinsicHeight;
                
                _imageDrawable = drawable;
                // Bounds follow the current view size at once. Before the first layout, Width and
                // Height are 0 and SetMeasures returns early, leaving the work to OnSizeChanged.
                SetMeasures(Width, Height);
            }
            else
            {
                _imageDrawable = null;
                // -1 marks no drawable, distinct from 0 before any load; both fail the
                // positive-size checks.
                DrawableWidth = DrawableHeight = -1;
            }

        }

        /// <summary>
        /// Computes the view size from the drawable's intrinsic size and aspect ratio, the padding,
        /// each dimension's measure mode and FillMode. It then pushes the resolved layout direction
        /// to the drawables.
        /// </summary>
        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            var widthMode = MeasureSpec.GetMode(widthMeasureSpec);
            var widthSize = MeasureSpec.GetSize(widthMeasureSpec);
            var heightMode = MeasureSpec.GetMode(heightMeasureSpec);
            var heightSize = MeasureSpec.GetSize(heightMeasureSpec);

            logger?.LogTrace(string.Format(ResourceStrings.LogTrace_StartMeasure(), _svgId, widthMode, widthSize, heightMode, heightSize, FillMode, DrawableWidth, DrawableHeight));

            // The size stays 0x0 when there is no drawable, when its intrinsic size is not
            // positive, or when a dimension is bounded to size 0.
            var size = new Size();
            //if no size specified skip all.
            if (_imageDrawable != null && DrawableWidth > float.Epsilon && DrawableHeight > float.Epsilon)
            {
                if (widthSize > 0 || widthMode == MeasureSpecMode.Unspecified)
                {
                    if (heightSize > 0 || heightMode == MeasureSpecMode.Unspecified)
                    {
                        //we know what to set for both.
                        if (widthMode == MeasureSpecMode.Exactly && heightMode == MeasureSpecMode.Exactly)
                        {
                            // Both dimensions are fixed by the parent, so the requested sizes are
                            // used as they are, whatever the aspect ratio.
                            SetSize(widthSize, heightSize, ref size);
                        }
                        else
                        {
                            var horizontalPadding = PaddingStart + PaddingEnd;
                            var verticalPadding = PaddingTop + PaddingBottom;

                            // DrawableHeight is positive here, so there is no division by zero; a
                            // 100x50 drawable gives 2.
                            var aspectRatio = (float)DrawableWidth / DrawableHeight;

                            // Both dimensions unspecified: each side is the larger of the hint and
                            // the intrinsic size plus padding.
                            if (widthMode == MeasureSpecMode.Unspecified && heightMode == MeasureSpecMode.Unspecified)
                            {
                                var size2 = new Size(
                                        Math.Max(widthSize, DrawableWidth),
                                        Math.Max(heightSize, DrawableHeight));

                                SetSize(
                                    Math.Max(widthSize, DrawableWidth + horizontalPadding),
                                    Math.Max(heightSize, DrawableHeight + verticalPadding),
                                    ref size);

                                // The width just computed is always positive, so the else branch
                                // applies and height follows width and the aspect ratio. For
                                // example, a 100x50 drawable with a width hint of 300 and no
                                // padding gives 300x150, whereas Stretch keeps 300x50.
                                if (FillMode != SvgFillMode.Stretch)
                                {
                                    if (size.Width == 0)
                                        size.Width = (int)Math.Ceiling(size2.Height * aspectRatio) + horizontalPadding;
                                    else
                                        size.Height = (int)Math.Ceiling(size2.Width / aspectRatio) + verticalPadding;
                                }
                            }
                            else if (heightMode == MeasureSpecMode.Unspecified)
                            {
                                // Height free, width bounded. Contain derives the height from the
                                // space inside the padding: width 220 with 10 px padding on each
                                // side and aspect 2 gives ceil(200 / 2) = 100, plus vertical
                                // padding. Other modes use the larger of the hint and the
                                // intrinsic height plus padding.
                                if (FillMode == SvgFillMode.Contain)
                                {
                                    SetSize(
                                        widthSize,
                                        (int)Math.Ceiling(Math.Max(0, widthSize - horizontalPadding) / aspectRatio) + verticalPadding,
                                        ref size);
                                }
                                else
                                {
                                    SetSize(
                                        widthSize,
                                        Math.Max(heightSize, DrawableHeight + verticalPadding),
                                        ref size);
                                }
                            }
                            else if (widthMode == MeasureSpecMode.Unspecified)
                            {
                                // Same as the previous case with the roles of width and height
                                // swapped.
                                if (FillMode == SvgFillMode.Contain)
                                {
                                    SetSize(
                                        (int)Math.Ceiling(Math.Max(0, heightSize - verticalPadding) * aspectRatio) + horizontalPadding,
                                        heightSize,
                                        ref size);
                                }
                                else
                                {
                                    SetSize(
                                        Math.Max(widthSize, DrawableWidth + horizontalPadding),
                                        heightSize,
                                        ref size);
                                }
                            }
                            else if (FillMode == SvgFillMode.Stretch)
                            {
                                // Both dimensions bounded but not both exact: Stretch takes the
                                // full size offered.
                                SetSize(widthSize, heightSize, ref size);
                            }
                            else if (widthMode == MeasureSpecMode.Exactly)
                            {
                                // Width exact, height at most: the height follows the aspect ratio
                                // but is capped at the bound. Width 200, aspect 2, no padding and
                                // a 500 bound give 100.
                                var height = (int)Math.Ceiling(Math.Max(0, widthSize - horizontalPadding) / aspectRatio) + verticalPadding;
                                SetSize(widthSize, Math.Min(height, heightSize), ref size);
                            }
                            else if (heightMode == MeasureSpecMode.Exactly)
                            {
                                // Height exact, width at most: the width follows the aspect ratio
                                // and is capped at the bound.
                                var width = (int)Math.Ceiling(Math.Max(0, heightSize - verticalPadding) * aspectRatio) + horizontalPadding;
                                SetSize(Math.Min(width, widthSize), heightSize, ref size);
                            }
                            else
                            {
                                // Both at most: the intrinsic size is scaled into the space inside
                                // the padding according to FillMode, and ScaleDownOnly is clamped
                                // to that space. The result is rounded up, padded and capped at
                                // each bound.
                                var width = (double)DrawableWidth;
                                var height = (double)DrawableHeight;
                                var availableWidth = Math.Max(0, widthSize - horizontalPadding);
                                var availableHeight = Math.Max(0, heightSize - verticalPadding);
                                DimensionExtensions.Scale(ref width, ref height, availableWidth, availableHeight, FillMode);

                                if (FillMode == SvgFillMode.ScaleDownOnly)
                                {
                                    if (width > availableWidth)
                                        width = availableWidth;
                                    if (height > availableHeight)
                                        height = availableHeight;
                                }

                                SetSize(Math.Min(widthSize, horizontalPadding + (int)Math.Ceiling(width)), Math.Min(heightSize, verticalPadding + (int)Math.Ceiling(height)), ref size);
                            }
                        }
                    }
                }
            }

            logger?.LogTrace(string.Format(ResourceStrings.LogTrace_FinalMeasure(), _svgId, size.Width, size.Height));
            // SetMeasuredDimension must be called before OnMeasure returns. It receives 0x0
            // whenever none of the branches above ran.
            SetMeasuredDimension(size.Width, size.Height);
            // Pushes the view's direction to the drawables now that measuring has run.
            ResolveLayoutDirection();

            // Writes both dimensions through the ref, so each branch above sets the shared result
            // in one call.
            static void SetSize(int w, int h, ref Size size)
            {
                size.Width = w;
                size.Height = h;
            }

        }

        protected override void OnSizeChanged(int w, int h, int oldw, int oldh)
        {
            base.OnSizeChanged(w, h, oldw, oldh);
            logger?.LogTrace(string.Format(ResourceStrings.LogTrace_ChangeBounds(), _svgId, w, h));
            // Bounds are recomputed for the new size. This is where drawables loaded before the
            // first layout get their bounds.
            SetMeasures(w, h);
        }

        /// <summary>
        /// Places all three drawables in the content area inside the padding and gives them
        /// identical bounds, so switching state in OnDraw never changes size or position. Does
        /// nothing without a drawable or before the view has a size.
        /// </summary>
        private void SetMeasures(int w, int h)
        {
            if (_imageDrawable == null || w == 0 || h == 0)
            {
                return;
            }

            var availableWidth = w - PaddingStart - PaddingEnd;
            var availableHeight = h - PaddingTop - PaddingBottom;
            // Padding on the left edge: PaddingStart in left-to-right layouts and PaddingEnd
            // otherwise, since start is then on the right.
            var horizontalPadding = LayoutDirection == LayoutDirection.Ltr ? PaddingStart : PaddingEnd;
            int left;
            int top;
            int right;
            int bottom;
            // Stretch fills the whole content area; other modes keep a scaled size and position it
            // by gravity.
            if(FillMode != SvgFillMode.Stretch)
            {
                var width = (double)DrawableWidth;
                var height = (double)DrawableHeight;
                DimensionExtensions.Scale(ref width, ref height, availableWidth, availableHeight, FillMode);

                if (FillMode == SvgFillMode.ScaleDownOnly)
                {
                    if (width > availableWidth)
                        width = availableWidth;
                    if (height > availableHeight)
                        height = availableHeight;
                }

                int dx;
                int dy;
                // Start and End gravity are turned into Left or Right for the current direction
                // before the switches, so only absolute values need handling.
                var absoluteGravity = Android.Views.Gravity.GetAbsoluteGravity(Gravity, LayoutDirection);
                var horizontalGravity = absoluteGravity & GravityFlags.HorizontalGravityMask;
                switch (horizontalGravity)
                {
                    // With available width 200 and a scaled width of 100, centering gives dx 50,
                    // Right gives 100, and Left or no horizontal gravity gives 0.
                    case GravityFlags.CenterHorizontal:
                        dx = (int)Math.Round((availableWidth - width) / 2d);
                        break;
                    case GravityFlags.Right:
                        dx = (int)Math.Round(availableWidth - width);
                        break;
                    default:
                        dx = 0;
                        break;
                }

                switch (absoluteGravity & GravityFlags.VerticalGravityMask)
                {
                    case GravityFlags.CenterVertical:
                        // Same rule for vertical gravity; Top or no vertical gravity leaves dy at
                        // 0.
                        dy = (int)Math.Round((availableHeight - height) / 2d);
                        break;
                    case GravityFlags.Bottom:
                        dy = (int)Math.Round(availableHeight - height);
                        break;
                    default:
                        dy = 0;
                        break;
                }

                // Left and top are whole offsets, while right and bottom are rounded from the
                // fractional scaled size.
                left = horizontalPadding + dx;
                top = PaddingTop + dy;
                right = (int)Math.Round(horizontalPadding + dx + width);
                bottom = (int)Math.Round(PaddingTop + dy + height);
            }
            else
            {
                left = horizontalPadding;
                top = PaddingTop;
                right = horizontalPadding + availableWidth;
                bottom = PaddingTop + availableHeight;
            }

            _imageDrawable.SetBounds(left, top, right, bottom);
            ImageSelectedDrawable?.SetBounds(left, top, right, bottom);
            ImageDisabledDrawable?.SetBounds(left, top, right, bottom);

            // New bounds may have changed the drawable's render transform, so it is published
            // again.
            OnRenderChanged();

            logger?.LogTrace(string.Format(ResourceStrings.LogTrace_AppliedBounds(), _svgId, availableWidth, availableHeight));
        }

        protected override void OnAttachedToWindow()
        {
            base.OnAttachedToWindow();

            // Below Android M, a hardware-accelerated view is moved back to a software layer each
            // time it is attached.
            if (IsHardwareAccelerated && Android.OS.Build.VERSION.SdkInt < Android.OS.BuildVersionCodes.M)
            {
                SetLayerType(LayerType.Software, null);
            }

            ResolveLayoutDirection();
        }

        /// <summary>
        /// GetDrawState returns only Plain, Pressed or Disabled. Normal is just the default of
        /// _drawState before the first draw, so a Pressed or Selected change before then always
        /// differs from it and queues a redraw.
        /// </summary>
        private enum VisualState
        {
            Normal,
            Plain,
            Disabled,
            Pressed
        }

        /// <summary>
        /// Disabled wins over pressed or selected. Pressed applies only when a selected drawable
        /// exists and the view is either pressed with highlighting enabled or selected with
        /// selection enabled. Activated is not considered.
        /// </summary>
        private VisualState GetDrawState()
        {
            if (ImageDisabledDrawable != null && Enabled == false)
            {
                return VisualState.Disabled;
            }
            
            if(ImageSelectedDrawable != null && ((Pressed && IsHighlightOnPressedEnabled) || (Selected && IsSelectionEnabled)))
            {
                return VisualState.Pressed;
            }

            return VisualState.Plain;
        }

        public event EventHandler<RenderMatrixChangedEventArgs> RenderMatrixChanged;
        private IMatrix _renderMatrix;

        /// <summary>
        /// Raised only for an SvgPictureDrawable with a render transform. It fires on every
        /// SetMeasures call, without comparing against the previous matrix.
        /// </summary>
        private void OnRenderChanged()
        {
            if (_imageDrawable is SvgPictureDrawable s && s.RenderTransform != null)
            {
                _renderMatrix = s.RenderTransform;
                RenderMatrixChanged?.Invoke(this, new RenderMatrixChangedEventArgs(_renderMatrix));
            }
        }

        protected override void OnDraw(Canvas canvas)
        {
            logger?.LogTrace(string.Format(ResourceStrings.LogTrace_BeginDraw(), _svgId));
            // Stored so the Pressed and Selected setters can skip a redraw when the visible state
            // would stay the same.
            _drawState = GetDrawState();
            // The selected and disabled drawables share the main one's bounds from SetMeasures, so
            // whichever is chosen draws in the same place.
            var drawable = _drawState == VisualState.Disabled ? ImageDisabledDrawable : _drawState == VisualState.Pressed ? ImageSelectedDrawable : _imageDrawable;
            logger?.LogTrace(string.Format(ResourceStrings.LogTrace_DrawSvg(), _svgId, _drawState, drawable?.Bounds.Width(), drawable?.Bounds.Height(), Width, Height, DrawableWidth, DrawableHeight, _drawState, drawable == _imageDrawable, _source));

            canvas.DrawColor(Color.Transparent);

            // Nothing is drawn until the main drawable has a positive intrinsic size, even when a
            // selected or disabled drawable exists.
            if (DrawableWidth > 0 && DrawableHeight > 0)
            {
                if (drawable != null)
                {
                    drawable.Draw(canvas);
                }
            }

            // Trace overlay: draws one line of wheat-colored 24 px text, 10 px right of and 20 px
            // below the top-left of the clip area. Save and Restore keep the translation from
            // affecting later drawing.
            if (IsTraceEnabled)
            {
                var message = string.Format(ResourceStrings.LogTrace_DrawEnd(), _svgId);
                var mTextPaint = new TextPaint()
                {
                    Color = Color.Wheat,
                    TextSize = 24,
                    StrokeWidth = 4f,
                };

                var mTextLayout = new StaticLayout(message, mTextPaint, canvas.Width, Layout.Alignment.AlignNormal, 1, 0, false);

                canvas.Save();
                var clipBounds = new Rect();
                canvas.GetClipBounds(clipBounds);
                canvas.Translate(clipBounds.Left + 10, clipBounds.Top + 20);
                mTextLayout.Draw(canvas);
                canvas.Restore();
            }
        }

        /// <summary>
        /// -1 tells parent layouts that the view has no text baseline to align to.
        /// </summary>
        public override int Baseline => -1;
        private Drawable _imageDrawable;
        private SvgSource _source;
        private ISvgColorMapper colorMapper, colorMapperSelected, colorMapperDisabled;
        private VisualState _drawState;
        private IMatrix _viewportTransform;
        private bool _autoMirrored = false;
        private SvgFillMode _fillMode; 

        /// <summary>
        /// After the first draw, a redraw is queued only when the change alters what GetDrawState
        /// picks. Without a selected drawable, pressing stays Plain and causes no redraw.
        /// </summary>
        public override bool Pressed
        {
            get => base.Pressed;
            set
            {
                if (base.Pressed != value)
                {
                    logger?.LogTrace(string.Format(ResourceStrings.LogTrace_PressState(), _svgId, value));
                    base.Pressed = value;
                    if (GetDrawState() != _drawState)
                    {
                        PostInvalidate();
                    }
                }
            }
        }

        /// <summary>
        /// Always queues a redraw, though the drawable chosen in OnDraw does not depend on
        /// activation.
        /// </summary>
        public override bool Activated
        {
            get => base.Activated;
            set { base.Activated = value; PostInvalidate(); }
        }

        /// <summary>
        /// Same rule as Pressed, applied to selection with IsSelectionEnabled.
        /// </summary>
        public override bool Selected
        {
            get => base.Selected;
            set
            {
                if (base.Selected != value)
                {
                    logger?.LogTrace(string.Format(ResourceStrings.LogTrace_SelectedState(), _svgId, value));
                    base.Selected = value;
                    if (GetDrawState() != _drawState)
                    {
                        PostInvalidate();
                    }
                }
            }
        }
        /// <summary>
        /// Cancelling the current token makes a load still in flight skip ApplyResult. The Disposed
        /// event is raised only when disposing is true, before base.Dispose runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _loadCancellation.Cancel();
                Disposed?.Invoke(this, EventArgs.Empty);
            }
            base.Dispose(disposing);
        }
    }
}
