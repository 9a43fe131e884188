// Stand-in for Rg.Plugins.Popup's animations: IPopupAnimation and ScaleAnimation (scale, fade and
// move of the content, and a fade of the page's background colour), run with Forms' animations.
using System.Threading.Tasks;
using Rg.Plugins.Popup.Enums;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;

namespace Rg.Plugins.Popup.Contracts
{
    public interface IPopupAnimation
    {
        void Preparing(View content, PopupPage page);
        void Disposing(View content, PopupPage page);
        Task Appearing(View content, PopupPage page);
        Task Disappearing(View content, PopupPage page);
    }
}

namespace Rg.Plugins.Popup.Enums
{
    public enum MoveAnimationOptions
    {
        Center,
        Left,
        Right,
        Top,
        Bottom,
    }
}

namespace Rg.Plugins.Popup.Animations
{
    using Rg.Plugins.Popup.Contracts;

    public class ScaleAnimation : IPopupAnimation
    {
        private Color _backgroundColor;

        public uint DurationIn { get; set; } = 200;
        public uint DurationOut { get; set; } = 200;
        public Easing EasingIn { get; set; } = Easing.Linear;
        public Easing EasingOut { get; set; } = Easing.Linear;
        public MoveAnimationOptions PositionIn { get; set; } = MoveAnimationOptions.Center;
        public MoveAnimationOptions PositionOut { get; set; } = MoveAnimationOptions.Center;
        public double ScaleIn { get; set; } = 0.8;
        public double ScaleOut { get; set; } = 0.8;
        public bool HasBackgroundAnimation { get; set; } = true;

        public void Preparing(View content, PopupPage page)
        {
            _backgroundColor = page.BackgroundColor;
            if (HasBackgroundAnimation) page.BackgroundColor = _backgroundColor.MultiplyAlpha(0);
            if (content == null) return;
            content.Scale = ScaleIn;
            content.Opacity = 0;
            (content.TranslationX, content.TranslationY) = Offset(content, page, PositionIn);
        }

        public void Disposing(View content, PopupPage page)
        {
            page.BackgroundColor = _backgroundColor;
            if (content == null) return;
            content.Scale = 1;
            content.Opacity = 1;
            content.TranslationX = content.TranslationY = 0;
        }

        public Task Appearing(View content, PopupPage page)
        {
            var background = HasBackgroundAnimation ? FadeBackground(page, 0, 1, DurationIn, EasingIn) : Task.CompletedTask;
            if (content == null) return background;
            return Task.WhenAll(background,
                content.ScaleTo(1, DurationIn, EasingIn),
                content.FadeTo(1, DurationIn, EasingIn),
                content.TranslateTo(0, 0, DurationIn, EasingIn));
        }

        public Task Disappearing(View content, PopupPage page)
        {
            _backgroundColor = page.BackgroundColor;
            var background = HasBackgroundAnimation ? FadeBackground(page, 1, 0, DurationOut, EasingOut) : Task.CompletedTask;
            if (content == null) return background;
            var (x, y) = Offset(content, page, PositionOut);
            return Task.WhenAll(background,
                content.ScaleTo(ScaleOut, DurationOut, EasingOut),
                content.FadeTo(0, DurationOut, EasingOut),
                content.TranslateTo(x, y, DurationOut, EasingOut));
        }

        /// <summary>Where the content starts or ends: off the page on the side named, or in place.</summary>
        private static (double, double) Offset(View content, Page page, MoveAnimationOptions position) => position switch
        {
            MoveAnimationOptions.Left => (-(content.X + content.Width), 0),
            MoveAnimationOptions.Right => (page.Width - content.X, 0),
            MoveAnimationOptions.Top => (0, -(content.Y + content.Height)),
            MoveAnimationOptions.Bottom => (0, page.Height - content.Y),
            _ => (0, 0),
        };

        private Task FadeBackground(PopupPage page, double from, double to, uint length, Easing easing)
        {
            var done = new TaskCompletionSource<bool>();
            var color = _backgroundColor;
            new Animation(v => page.BackgroundColor = color.MultiplyAlpha(v), from, to, easing)
                .Commit(page, "PopupBackground", 16, length, finished: (v, cancelled) => done.TrySetResult(cancelled));
            return done.Task;
        }
    }
}
