/*
 * Connects a Xamarin.Forms SvgImage element to an Android SvgImageView, so that the view itself
 * acts as the element's renderer. Forms assigns the element through SetElement. OnElementChanged
 * then detaches from the old element, copies the new element's properties onto the view,
 * subscribes to its property changes and starts loading its source. Later property changes are
 * pushed onto the view one by one, and a source change restarts the load, cancelling the earlier
 * one through the shared CancellationTokenSource. Render-matrix changes on the view flow back to
 * the element as RenderTransform, and the click subscription follows the element's input
 * transparency, enabled state and clickability.
 */
using System;
using System.ComponentModel;
using System.Threading;
using System.Threading.Tasks;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;
using XamSvg.Abstractions;
using XamSvg.Shared;
using XamSvg.Shared.Cross;
using XamSvg.XamForms;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using SizeF=System.Drawing.SizeF;

namespace XamSvg.XamForms.Droid
{
    public sealed class SvgImageRenderer : SvgImageView, IVisualElementRenderer, IRegisterable
    {
        /// <summary>
        /// Gives callers an explicit way to run the SVG library set-up before any renderer is
        /// created; the static constructor below calls the same set-up.
        /// </summary>
        public static void InitializeForms()
        {
            Setup.InitSvgLib();
        }

        static SvgImageRenderer()
        {
            Setup.InitSvgLib();
        }

        /// <summary>
        /// True while OnClick is subscribed to the view's Click event; RegisterCommand and
        /// UnregisterCommand check it so the handler is never added or removed twice.
        /// </summary>
        private bool _isCommandRegistered;
        private readonly ILogger _logger; 
        private SvgImage _element;
        private VisualElementTracker _tracker;
        /// <summary>
        /// Holds the view's own LabelFor value as first seen by SetLabelFor, so that a later null
        /// id can restore it.
        /// </summary>
        private int? _defaultLabelFor;
        /// <summary>
        /// Token source of the newest content load; StartUpdateContent and element changes cancel
        /// it, so a superseded load does not apply its size or source.
        /// </summary>
        private CancellationTokenSource _contentCts;

        public SvgImageRenderer(Context context) : base(context)
        {
            // Falls back to NullLogger when the dependency service has no logger registered, so
            // the trace calls below need no null check.
            _logger = (ILogger)DependencyService.Get<ILogger<SvgImage>>() ?? NullLogger.Instance;
            _logger.LogTrace("ctor");
        }

        /// <summary>
        /// Constructor the Android runtime uses to wrap an existing Java peer; Preserve keeps the
        /// linker from removing it.
        /// </summary>
        [Preserve]
        public SvgImageRenderer(IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        protected override void OnAttachedToWindow()
        {
            // Re-checks the click subscription on every attach, in addition to the checks made on
            // element and property changes.
            TouchHandling();
            base.OnAttachedToWindow();
        }

        private void TouchHandling()
        {
            // Clicks are wired only when an element is set, is not input-transparent, is enabled
            // and reports itself clickable.
            var shouldRegister = _element != null && !_element.InputTransparent && _element.IsEnabled && _element.IsClickable();

            // Acts only when the registered state differs from the wanted one; when the two agree,
            // neither branch runs.
            if (_isCommandRegistered && !shouldRegister)
                UnregisterCommand();
            else if (!_isCommandRegistered & shouldRegister)
                RegisterCommand();
        }

        private void RegisterCommand()
        {
            if (!_isCommandRegistered)
            {
                _isCommandRegistered = true;
                base.Click += OnClick;
            }
        }

        private void UnregisterCommand()
        {
            if (_isCommandRegistered)
            {
                base.Click -= OnClick;
                _isCommandRegistered = false;
            }
        }

        private void OnClick(object sender, EventArgs e)
        {
            // Forwards a native click to the Forms element; Element is null once the renderer has
            // been detached from it.
            Element?.Clicked();
        }

        /// <summary>
        /// Raises ElementChanged first, then removes the render-matrix handler unconditionally;
        /// UpdateElementContent is the only place that adds it back, so swapping elements never
        /// leaves it subscribed twice.
        /// </summary>
        private void OnElementChanged(ElementChangedEventArgs<SvgImage> e)
        {
            _logger.LogTrace($"OnElementChanged new has value: {e.NewElement?.ImageIndex} {e.NewElement != null} {e.OldElement != null} ");
            ElementChanged?.Invoke(this, new VisualElementChangedEventArgs(e.OldElement, e.NewElement));

            RenderMatrixChanged -= OnRenderMatrixChanged;

            if (e.OldElement != null)
            {
                // Cancels any in-flight load so the old element's bounds and source are not
                // applied after the switch.
                _contentCts?.Cancel();
                UnregisterCommand();
                ((INotifyPropertyChanged)e.OldElement).PropertyChanged -= OnElementPropertyChanged;

                if (e.NewElement == null)
                {
                    // With no replacement element, the old element's render size is reset to zero.
                    e.OldElement.SetRenderSize(Size.Zero);
                }
            }
            if (e.NewElement != null)
            {
                // Gives the Android view an id if it lacks one, before the tracker starts managing
                // it.
                this.EnsureId();

                // The tracker is created once and reused across element changes; Dispose releases
                // it.
                if (_tracker == null)
                {
                    _tracker = new VisualElementTracker(this);
                }

                UpdateElementContent();
                ((INotifyPropertyChanged)e.NewElement).PropertyChanged += OnElementPropertyChanged;
            }
        }

        private void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Every element property change is re-raised to renderer listeners before being acted
            // on; a visible-size change is only logged.
            ElementPropertyChanged?.Invoke(this, e);
            if (e.PropertyName == SvgImage.VisibleSizeProperty.PropertyName)
            {
                _logger.LogTrace($"OnVisibleSizePropertyChanged new visible size: {_element.VisibleSize.Width} x {_element.VisibleSize.Height} source: {_element.Source}");
            }
            else if(e.PropertyName == SvgImage.SourceProperty.PropertyName)
            {
                _logger.LogTrace($"OnSourcePropertyChanged new visible size: {_element.Width} x {_element.Height} source: {_element.Source}");

                // Starts a new load without awaiting it; StartUpdateContent cancels the previous
                // load first.
                _ = StartUpdateContent(_element.Source);
            }
            else if (e.PropertyName == SvgImage.ColorMappingProperty.PropertyName)
            {
                // A direct cast: a ColorMapping value that is neither null nor an ISvgColorMapper
                // throws InvalidCastException.
                ColorMapper = (ISvgColorMapper) _element.ColorMapping;

            }
            else if (e.PropertyName == SvgImage.ColorMappingSelectedProperty.PropertyName)
            {
                ColorMapperSelected = (ISvgColorMapper)_element.ColorMappingSelected;
            }
            else if (e.PropertyName == VisualElement.InputTransparentProperty.PropertyName 
                     || e.PropertyName == VisualElement.IsEnabledProperty.PropertyName
                     || e.PropertyName == SvgImage.IsClickableProperty.PropertyName)
            {
                // All three properties feed the clickability test in TouchHandling, so a change to
                // any of them re-evaluates the click subscription.
                TouchHandling();

            }
            else if (e.PropertyName == SvgImage.FillModeProperty.PropertyName)
            {
                FillMode = _element.FillMode;

            }
            else if (e.PropertyName == SvgImage.IsSelectedProperty.PropertyName)
            {
                Selected = _element.IsSelected;
            }
            else if (e.PropertyName == SvgImage.IsHighlightEnabledProperty.PropertyName)
            {
                IsHighlightOnPressedEnabled = _element.IsHighlightEnabled;
                // Invalidate requests a redraw so the new highlight setting shows without waiting
                // for another change.
                Invalidate();
            }
            else if (e.PropertyName == SvgImage.IsSelectionEnabledProperty.PropertyName)
            {
                IsSelectionEnabled = _element.IsSelectionEnabled;
                Invalidate();
            }
            else if (e.PropertyName == SvgImage.ViewportTransformProperty.PropertyName)
            {
                ViewportTransform = _element.ViewportTransform;
                Invalidate();
            }
            else if (e.PropertyName == SvgImage.IsLoadAsyncProperty.PropertyName)
            {
                IsLoadAsync = _element.IsLoadAsync;
            }
            else if(e.PropertyName == VisualElement.AutomationIdProperty.PropertyName)
            {
                ContentDescription = _element.AutomationId;
            }
        }

        /// <summary>
        /// Pushes every mirrored element property onto the view at once, as needed for a newly set
        /// element; the per-property branches above keep them in sync afterwards. It requires
        /// _element to be non-null.
        /// </summary>
        private void UpdateElementContent()
        {
            _logger.LogTrace($"UpdateElementContent {_element.Source}");

            ContentDescription = _element.AutomationId;
            ColorMapper = (ISvgColorMapper) _element.ColorMapping;
            ColorMapperSelected = (ISvgColorMapper) _element.ColorMappingSelected;
            Selected = _element.IsSelected;
            FillMode = _element.FillMode;
            ViewportTransform = _element.ViewportTransform;
            IsLoadAsync = _element.IsLoadAsync;
            IsHighlightOnPressedEnabled = _element.IsHighlightEnabled;
            IsSelectionEnabled = _element.IsSelectionEnabled;

            // Added here and removed at the start of OnElementChanged and in Dispose, so it is
            // attached at most once per element.
            RenderMatrixChanged += OnRenderMatrixChanged;

            _ = StartUpdateContent(_element.Source);

            TouchHandling();
        }

        /// <summary>
        /// Measures the SVG with zero target size and the Original fill mode to get its natural
        /// bounds. Unless cancelled in the meantime, it then reports that size to the element,
        /// refreshes the element's view box and finally hands the source to the view for drawing.
        /// For example, an SVG whose bounds are 24 x 24 gives the element a render size of 24 x 24.
        /// </summary>
        private async ValueTask UpdateContent(SvgSource svgSource, CancellationToken token = default)
        {
            var svgSize = await SvgFactory.GetBounds(svgSource, 0, 0, SvgFillMode.Original, token);

            // Checking the token after the await keeps a superseded load from overwriting the size
            // and source set by a newer one.
            if (!token.IsCancellationRequested)
            {
                _element.SetRenderSize(new Size(svgSize.Width, svgSize.Height));

                _element.UpdateViewBox();

                Source = svgSource;
            }
        }

        private ValueTask StartUpdateContent(SvgSource svgSource)
        {
            // Cancelling the previous source before replacing it means only the most recent call
            // can finish applying its result.
            _contentCts?.Cancel();
            _contentCts = new CancellationTokenSource();
            return UpdateContent(svgSource, _contentCts.Token);
        }

        /// <summary>
        /// Copies the view's render transform onto the element. Matrix3x2 takes M11, M12, M21, M22,
        /// M31, M32, so skewY goes to M12 and skewX to M21. For example, scale 2 on both axes, no
        /// skew and translate (10, 5) give M11=2, M22=2, M31=10, M32=5.
        /// </summary>
        private void OnRenderMatrixChanged(object sender, [Abstractions.AllowNull] RenderMatrixChangedEventArgs e)
        {
            var (scaleX, skewX, translateX, skewY, scaleY, translateY) = e.RenderTransform.GetValues();
            var matrix = new System.Numerics.Matrix3x2(scaleX, skewY, skewX, scaleY, translateX, translateY);

            _element.RenderTransform = matrix;
        }

        /// <summary>
        /// On explicit disposal, detaches from the render-matrix event, the click event and the
        /// element's PropertyChanged before the base view is disposed, so later element changes
        /// cannot reach a disposed view.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {

                RenderMatrixChanged -= OnRenderMatrixChanged;

                UnregisterCommand();
                if (_element != null)
                {
                    ((INotifyPropertyChanged)_element).PropertyChanged -= OnElementPropertyChanged;
                }
                _tracker?.Dispose();
            }

            base.Dispose(disposing);
        }

        #region IVisualElementRenderer


        /// <summary>
        /// Runs a native measure pass with the constraints as given and reports the measured pixel
        /// size as the request, leaving the minimum size at its default.
        /// </summary>
        SizeRequest IVisualElementRenderer.GetDesiredSize(int widthConstraint, int heightConstraint)
        {
            Measure(widthConstraint, heightConstraint);
            return new SizeRequest(new Size(MeasuredWidth, MeasuredHeight), default);
        }

        void IVisualElementRenderer.SetElement(VisualElement element)
        {
            // Any element that is not an SvgImage, including null, throws ArgumentException;
            // reassigning the current element does nothing (see Element).
            Element = (element as SvgImage) ?? throw new ArgumentException("Expected SvgImage");
        }

        void IVisualElementRenderer.SetLabelFor(int? id)
        {
            // The view's own LabelFor is captured on the first call, so passing null later
            // restores it.
            if (!_defaultLabelFor.HasValue)
                _defaultLabelFor = LabelFor;

            LabelFor = (int)(id ?? _defaultLabelFor);
        }

        void IVisualElementRenderer.UpdateLayout()
        {
            // Layout is delegated to the tracker, which exists only after an element has been set.
            _tracker?.UpdateLayout();
        }

        #endregion

        /// <summary>Event raised when the <see cref="IVisualElementRenderer.Element" /> has changed.</summary>
        public event EventHandler<VisualElementChangedEventArgs> ElementChanged;

        // Event: ElementPropertyChanged
        /// <summary>Event raised when a property on the <see cref="IVisualElementRenderer.Element" /> has changed.</summary>
        public event EventHandler<PropertyChangedEventArgs> ElementPropertyChanged;

        // Property: Element
        /// <summary>Gets the element.</summary>
        /// <returns>The element.</returns>
        VisualElement IVisualElementRenderer.Element => Element;

        // Property: Tracker
        /// <summary>
        /// Gets the <see cref="T:Xamarin.Forms.Platform.Android.VisualElementTracker" />.
        /// </summary>
        /// <returns>Th <see cref="T:Xamarin.Forms.Platform.Android.VisualElementTracker" />.</returns>
        VisualElementTracker IVisualElementRenderer.Tracker => _tracker;

        // Property: View
        public global::Android.Views.View View => this;

        // Property: ViewGroup
        public ViewGroup ViewGroup => null;

        /// <summary>
        /// Setting a different element records the old one and raises OnElementChanged with both;
        /// assigning the current element again is ignored, so handlers are not rebound.
        /// </summary>
        [Preserve(Conditional = true)]
        private SvgImage Element
        {
            get => _element;
            set
            {
                if (_element == value)
                    return;
                var oldElement = _element;
                _element = value;
                this.OnElementChanged(new ElementChangedEventArgs<SvgImage>(oldElement, _element));
            }
        }

        public override bool OnTouchEvent(MotionEvent e)
        {
            return base.OnTouchEvent(e);
        }
    }
}
