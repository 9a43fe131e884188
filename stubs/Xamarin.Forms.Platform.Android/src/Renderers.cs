// Stand-in for Xamarin.Forms.Platform.Android's renderer layer: the renderer registry lookups
// (Platform), the renderer bases, and the WebView and Entry renderers, whose native controls are
// the Mono.Android stand-in's views.
using System;
using System.ComponentModel;
using Xamarin.Forms.Internals;
using AContext = global::Android.Content.Context;
using AView = global::Android.Views.View;
using AWebView = global::Android.Webkit.WebView;

namespace Xamarin.Forms.Platform.Android
{
    public class ElementChangedEventArgs<TElement> : EventArgs where TElement : Element
    {
        public ElementChangedEventArgs(TElement oldElement, TElement newElement)
        {
            OldElement = oldElement;
            NewElement = newElement;
        }

        public TElement NewElement { get; }
        public TElement OldElement { get; }
    }

    public class VisualElementChangedEventArgs : ElementChangedEventArgs<VisualElement>
    {
        public VisualElementChangedEventArgs(VisualElement oldElement, VisualElement newElement) : base(oldElement, newElement) { }
    }

    public interface IVisualElementRenderer : IRegisterable, IDisposable
    {
        VisualElement Element { get; }
        AView View { get; }
        event EventHandler<VisualElementChangedEventArgs> ElementChanged;
        SizeRequest GetDesiredSize(int widthConstraint, int heightConstraint);
        void SetElement(VisualElement element);
    }

    public class Platform
    {
        public static readonly BindableProperty RendererProperty = BindableProperty.CreateAttached("Renderer", typeof(IVisualElementRenderer), typeof(Platform), default(IVisualElementRenderer));

        public static IVisualElementRenderer GetRenderer(VisualElement bindable) => (IVisualElementRenderer)bindable.GetValue(RendererProperty);

        public static void SetRenderer(VisualElement bindable, IVisualElementRenderer value) => bindable.SetValue(RendererProperty, value);

        /// <summary>The renderer exported for the element's type (or its nearest base), else a default one, set to the element.</summary>
        public static IVisualElementRenderer CreateRendererWithContext(VisualElement element, AContext context)
        {
            var renderer = Registrar.Registered.GetHandlerForObject<IVisualElementRenderer>(element, context) ?? new DefaultRenderer(context);
            renderer.SetElement(element);
            return renderer;
        }

        /// <summary>Whether any renderer is exported for the element's type.</summary>
        internal static bool HasRenderer(VisualElement element) => Registrar.Registered.GetHandlerTypeForObject(element) != null;
    }

    public abstract class VisualElementRenderer<TElement> : global::Android.Views.ViewGroup, IVisualElementRenderer where TElement : VisualElement
    {
        private EventHandler<VisualElementChangedEventArgs> _elementChanged;

        protected VisualElementRenderer(AContext context) : base(context) { }

        public TElement Element { get; private set; }

        VisualElement IVisualElementRenderer.Element => Element;

        public AView View => this;

        public event EventHandler<ElementChangedEventArgs<TElement>> ElementChanged;

        event EventHandler<VisualElementChangedEventArgs> IVisualElementRenderer.ElementChanged
        {
            add => _elementChanged += value;
            remove => _elementChanged -= value;
        }

        public void SetElement(TElement element)
        {
            var oldElement = Element;
            if (oldElement != null) oldElement.PropertyChanged -= OnElementPropertyChanged;
            Element = element;
            if (element != null)
            {
                Platform.SetRenderer(element, this);
                element.PropertyChanged += OnElementPropertyChanged;
            }
            OnElementChanged(new ElementChangedEventArgs<TElement>(oldElement, element));
        }

        void IVisualElementRenderer.SetElement(VisualElement element) => SetElement((TElement)element);

        /// <summary>
        /// Always zero here, whereas the renderers of Xamarin.Forms measure the native view against
        /// the given constraints and return its measured size.
        /// </summary>
        public virtual SizeRequest GetDesiredSize(int widthConstraint, int heightConstraint) => new SizeRequest(Size.Zero);

        protected virtual void OnElementChanged(ElementChangedEventArgs<TElement> e)
        {
            _elementChanged?.Invoke(this, new VisualElementChangedEventArgs(e.OldElement, e.NewElement));
            ElementChanged?.Invoke(this, e);
        }

        protected virtual void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e) { }

        /// <summary>
        /// Lays out nothing, whereas the view renderers of Xamarin.Forms place their native control
        /// within the bounds they are given.
        /// </summary>
        protected override void OnLayout(bool changed, int l, int t, int r, int b) { }

        protected override void Dispose(bool disposing)
        {
            if (disposing && Element != null)
            {
                Element.PropertyChanged -= OnElementPropertyChanged;
                if (Platform.GetRenderer(Element) == this) Platform.SetRenderer(Element, null);
            }
            base.Dispose(disposing);
        }
    }

    internal sealed class DefaultRenderer : VisualElementRenderer<VisualElement>
    {
        public DefaultRenderer(AContext context) : base(context) { }
    }

    public abstract class ViewRenderer<TView, TNativeView> : VisualElementRenderer<TView> where TView : View where TNativeView : AView
    {
        protected ViewRenderer(AContext context) : base(context) { }

        public TNativeView Control { get; private set; }

        protected virtual TNativeView CreateNativeControl() => default;

        protected void SetNativeControl(TNativeView control)
        {
            if (Control != null) RemoveView(Control);
            Control = control;
            if (control != null) AddView(control);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) Control?.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>Loads the element's source into the native WebView, again whenever the source changes.</summary>
    public class WebViewRenderer : ViewRenderer<WebView, AWebView>
    {
        public WebViewRenderer(AContext context) : base(context) { }

        protected override AWebView CreateNativeControl() => new AWebView(Context);

        protected override void OnElementChanged(ElementChangedEventArgs<WebView> e)
        {
            base.OnElementChanged(e);
            if (e.NewElement == null) return;
            if (Control == null) SetNativeControl(CreateNativeControl());
            Load();
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);
            if (e.PropertyName == WebView.SourceProperty.PropertyName) Load();
        }

        /// <summary>
        /// Only loads the source and raises no Navigating or Navigated events, which the
        /// WebViewRenderer of Xamarin.Forms sends as pages load.
        /// </summary>
        private void Load()
        {
            switch (Element.Source)
            {
                case UrlWebViewSource url when !string.IsNullOrEmpty(url.Url):
                    Control.LoadUrl(url.Url);
                    break;
                case HtmlWebViewSource html:
                    Control.LoadDataWithBaseURL(html.BaseUrl, html.Html, "text/html", "UTF-8", null);
                    break;
            }
        }
    }

    public class FormsEditText : global::Android.Widget.EditText
    {
        public FormsEditText(AContext context) : base(context) { }
    }

    /// <summary>Keeps the native text and the element's Text the same, both ways; the placeholder is the hint.</summary>
    public class EntryRenderer : ViewRenderer<Entry, FormsEditText>
    {
        public EntryRenderer(AContext context) : base(context) { }

        protected override FormsEditText CreateNativeControl() => new FormsEditText(Context);

        protected override void OnElementChanged(ElementChangedEventArgs<Entry> e)
        {
            base.OnElementChanged(e);
            if (e.NewElement == null) return;
            if (Control == null)
            {
                SetNativeControl(CreateNativeControl());
                Control.TextChanged += (sender, args) =>
                {
                    if (Element != null && Element.Text != args.Text) ((IElementController)Element).SetValueFromRenderer(Entry.TextProperty, args.Text);
                };
            }
            Control.Text = e.NewElement.Text;
            Control.Hint = e.NewElement.Placeholder;
        }

        /// <summary>
        /// Only Text and Placeholder are followed here, whereas the EntryRenderer of Xamarin.Forms
        /// also applies changes such as text color, font and keyboard.
        /// </summary>
        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);
            if (e.PropertyName == Entry.TextProperty.PropertyName) Control.Text = Element.Text;
            else if (e.PropertyName == Entry.PlaceholderProperty.PropertyName) Control.Hint = Element.Placeholder;
        }
    }
}
