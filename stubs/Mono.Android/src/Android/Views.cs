// Stand-in for Mono.Android's Android.Views, Android.Widget and Android.Text: views kept as plain
// objects (nothing is drawn), windows, the window manager, the display and toasts (to the log).
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Util;

namespace Android.Views
{
    [Flags]
    public enum GravityFlags
    {
        NoGravity = 0,
        Left = 3,
        Right = 5,
        CenterHorizontal = 1,
        CenterVertical = 16,
        Center = 17,
        Top = 48,
        Bottom = 80,
        FillHorizontal = 7,
        FillVertical = 112,
        Fill = 119,
        Start = 8388611,
        End = 8388613,
    }

    [Flags]
    public enum SystemUiFlags
    {
        Visible = 0,
        LowProfile = 1,
        HideNavigation = 2,
        Fullscreen = 4,
        LayoutStable = 256,
        LayoutHideNavigation = 512,
        LayoutFullscreen = 1024,
        Immersive = 2048,
        ImmersiveSticky = 4096,
        LightStatusBar = 8192,
    }

    /// <summary>The system UI visibility bits; flags written as SystemUiFlags or a raw value both fit.</summary>
    public readonly struct StatusBarVisibility : IEquatable<StatusBarVisibility>
    {
        /// <summary>
        /// Android's binding declares StatusBarVisibility as an enum; this stub makes it a struct
        /// holding the raw bits, which SystemUiFlags converts to implicitly and which ToString
        /// prints as SystemUiFlags names.
        /// </summary>
        private readonly int _value;
        private StatusBarVisibility(int value) { _value = value; }

        public static readonly StatusBarVisibility Visible = new StatusBarVisibility(0);
        public static readonly StatusBarVisibility Hidden = new StatusBarVisibility(1);

        public static explicit operator StatusBarVisibility(int value) => new StatusBarVisibility(value);
        public static explicit operator int(StatusBarVisibility value) => value._value;
        public static implicit operator StatusBarVisibility(SystemUiFlags flags) => new StatusBarVisibility((int)flags);
        public static bool operator ==(StatusBarVisibility a, StatusBarVisibility b) => a._value == b._value;
        public static bool operator !=(StatusBarVisibility a, StatusBarVisibility b) => a._value != b._value;
        public bool Equals(StatusBarVisibility other) => other._value == _value;
        public override bool Equals(object obj) => obj is StatusBarVisibility other && Equals(other);
        public override int GetHashCode() => _value;
        public override string ToString() => ((SystemUiFlags)_value).ToString();
    }

    public class View : Java.Lang.Object
    {
        private IOnSystemUiVisibilityChangeListener _systemUiListener;

        public View(Context context) { Context = context; }
        public View(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public Context Context { get; }
        public int Id { get; set; } = -1;
        public ViewGroup Parent { get; internal set; }
        public Drawable Background { get; private set; }
        public int PaddingLeft { get; private set; }
        public int PaddingTop { get; private set; }
        public int PaddingRight { get; private set; }
        public int PaddingBottom { get; private set; }

        /// <summary>
        /// Setting this only stores the bits in this stub; nothing is hidden or shown, unlike
        /// Android, where the flags change the system bars.
        /// </summary>
        public StatusBarVisibility SystemUiVisibility { get; set; }

        public void SetBackground(Drawable background) => Background = background;

        public virtual void SetPadding(int left, int top, int right, int bottom)
        {
            PaddingLeft = left;
            PaddingTop = top;
            PaddingRight = right;
            PaddingBottom = bottom;
        }

        /// <summary>
        /// The listener is kept but never called in this stub, not even when SystemUiVisibility is
        /// set, whereas Android calls it when the system bars' visibility changes.
        /// </summary>
        public void SetOnSystemUiVisibilityChangeListener(IOnSystemUiVisibilityChangeListener listener) => _systemUiListener = listener;

        public interface IOnSystemUiVisibilityChangeListener : IJavaObject
        {
            void OnSystemUiVisibilityChange([GeneratedEnum] StatusBarVisibility visibility);
        }

        public interface IOnClickListener : IJavaObject
        {
            void OnClick(View v);
        }
    }

    public class MotionEvent : Java.Lang.Object { }

    public class KeyEvent : Java.Lang.Object
    {
        protected KeyEvent(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public sealed class ViewTreeObserver : Java.Lang.Object
    {
        public interface IOnPreDrawListener : IJavaObject
        {
            bool OnPreDraw();
        }
    }

    public abstract class ViewGroup : View
    {
        private readonly List<View> _children = new List<View>();

        protected ViewGroup(Context context) : base(context) { }
        protected ViewGroup(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public int ChildCount => _children.Count;

        /// <summary>
        /// An index out of range throws ArgumentOutOfRangeException here, unlike Android's
        /// getChildAt, which returns null.
        /// </summary>
        public View GetChildAt(int index) => _children[index];

        public virtual void AddView(View child)
        {
            // There is no check that the child already has a parent in this stub, unlike Android,
            // which throws IllegalStateException for such a child.
            _children.Add(child);
            child.Parent = this;
        }

        public virtual void RemoveView(View child)
        {
            if (_children.Remove(child)) child.Parent = null;
        }

        protected abstract void OnLayout(bool changed, int l, int t, int r, int b);

        public virtual bool OnInterceptTouchEvent(MotionEvent ev) => false;

        public class LayoutParams : Java.Lang.Object
        {
            public const int MatchParent = -1;
            public const int WrapContent = -2;

            public LayoutParams() { }
            public LayoutParams(int width, int height)
            {
                Width = width;
                Height = height;
            }

            public int Width { get; set; }
            public int Height { get; set; }
        }
    }

    public enum WindowManagerTypes
    {
        Application = 2,
        SystemAlert = 2003,
        SystemOverlay = 2006,
        SystemError = 2010,
        ApplicationOverlay = 2038,
    }

    [Flags]
    public enum WindowManagerFlags
    {
        NotFocusable = 8,
        NotTouchable = 16,
        NotTouchModal = 32,
        KeepScreenOn = 128,
        LayoutInScreen = 256,
        Fullscreen = 1024,
    }

    public class WindowManagerLayoutParams : ViewGroup.LayoutParams
    {
        public WindowManagerTypes Type { get; set; }
        public WindowManagerFlags Flags { get; set; }
        public GravityFlags Gravity { get; set; }
        public Android.Graphics.Format Format { get; set; }
    }

    public interface IWindowManager : IJavaObject
    {
        Display DefaultDisplay { get; }
        void AddView(View view, ViewGroup.LayoutParams @params);
        void RemoveView(View view);
    }

    /// <summary>The host phone's one display.</summary>
    public class Display : Java.Lang.Object
    {
        internal Display() { }

        /// <summary>The area left to apps, without the navigation bar.</summary>
        public void GetMetrics(DisplayMetrics outMetrics) => Copy(DisplayMetrics.Usable(), outMetrics);

        /// <summary>The whole screen.</summary>
        public void GetRealMetrics(DisplayMetrics outMetrics)
        {
            Copy(DisplayMetrics.Usable(), outMetrics);
            outMetrics.HeightPixels = DisplayMetrics.ScreenHeight;
        }

        private static void Copy(DisplayMetrics from, DisplayMetrics to)
        {
            to.WidthPixels = from.WidthPixels;
            to.HeightPixels = from.HeightPixels;
            to.Density = from.Density;
            to.DensityDpi = from.DensityDpi;
        }
    }

    /// <summary>Keeps the windows added over the app (overlays).</summary>
    internal sealed class WindowManagerImpl : Java.Lang.Object, IWindowManager
    {
        private readonly List<(View view, ViewGroup.LayoutParams layout)> _views = new List<(View, ViewGroup.LayoutParams)>();

        public Display DefaultDisplay { get; } = new Display();

        public void AddView(View view, ViewGroup.LayoutParams @params)
        {
            // Here any window type is accepted and the same view can be added twice, whereas
            // Android refuses a view already added and an overlay type the app lacks the
            // permission for.
            lock (_views) _views.Add((view, @params));
        }

        public void RemoveView(View view)
        {
            // A view that was never added is silently ignored here, unlike Android, which throws
            // IllegalArgumentException for a view not attached to the window manager.
            lock (_views) _views.RemoveAll(v => v.view == view);
        }
    }

    public class Window : Java.Lang.Object
    {
        internal Window(Context context) { DecorView = new DecorViewGroup(context); }

        public View DecorView { get; }

        internal sealed class DecorViewGroup : ViewGroup
        {
            public DecorViewGroup(Context context) : base(context) { }
            protected override void OnLayout(bool changed, int l, int t, int r, int b) { }
        }
    }
}

namespace Android.Text
{
    public class TextChangedEventArgs : EventArgs
    {
        public TextChangedEventArgs(string text) { Text = text; }
        public string Text { get; }
    }
}

namespace Android.Widget
{
    public class FrameLayout : Android.Views.ViewGroup
    {
        public FrameLayout(Context context) : base(context) { }
        protected FrameLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        protected override void OnLayout(bool changed, int l, int t, int r, int b) { }
    }

    public class LinearLayout : Android.Views.ViewGroup
    {
        public LinearLayout(Context context) : base(context) { }
        protected LinearLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        protected override void OnLayout(bool changed, int l, int t, int r, int b) { }
    }

    public class ImageView : Android.Views.View
    {
        public ImageView(Context context) : base(context) { }
        protected ImageView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public enum ToastLength
    {
        Short = 0,
        Long = 1,
    }

    /// <summary>A toast is written to the log.</summary>
    public class Toast : Java.Lang.Object
    {
        private readonly string _text;
        private Toast(string text) { _text = text; }

        public static Toast MakeText(Context context, string text, ToastLength duration) => new Toast(text);

        public void Show() => Log.Info("Toast", _text);
    }

    public class TextView : Android.Views.View
    {
        private string _text = string.Empty;

        public TextView(Context context) : base(context) { }

        public string Text
        {
            get => _text;
            set
            {
                value ??= string.Empty;
                // Setting the same text again raises no TextChanged in this stub, whereas
                // Android's setText notifies its text watchers on every call.
                if (value == _text) return;
                _text = value;
                TextChanged?.Invoke(this, new Android.Text.TextChangedEventArgs(value));
            }
        }

        public string Hint { get; set; }
        public Android.Views.GravityFlags Gravity { get; set; }

        public event EventHandler<Android.Text.TextChangedEventArgs> TextChanged;
    }

    public class EditText : TextView
    {
        public EditText(Context context) : base(context) { }
    }
}
