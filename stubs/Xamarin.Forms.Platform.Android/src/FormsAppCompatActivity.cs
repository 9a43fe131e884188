// Stand-in for Xamarin.Forms.Platform.Android's FormsAppCompatActivity: it holds the Forms
// application, gives it its start, sleep and resume as the activity starts, stops and comes back,
// passes back presses to its pages, and renders every element that has a renderer when it joins
// the application (the tab and toolbar layouts are kept; nothing is drawn here).
using System;
using System.Linq;
using Xamarin.Forms.Platform.Android;

namespace Xamarin.Forms.Platform.Android
{
    public class FormsAppCompatActivity : global::AndroidX.AppCompat.App.AppCompatActivity
    {
        private Xamarin.Forms.Application _application;
        private bool _started;
        private bool _stopped;

        public static int TabLayoutResource { get; set; }

        public static int ToolbarResource { get; set; }

        protected void LoadApplication(Xamarin.Forms.Application application)
        {
            if (!Forms.IsInitialized) throw new InvalidOperationException("Call Forms.Init (Activity, Bundle) before this");
            _application = application ?? throw new ArgumentNullException(nameof(application));
            Xamarin.Forms.Application.SetCurrentApplication(application);
            application.DescendantAdded += OnDescendantAdded;
            application.DescendantRemoved += OnDescendantRemoved;
            if (application.MainPage != null) Render(application.MainPage);
        }

        protected override void OnStart()
        {
            base.OnStart();
            if (_application != null && !_started)
            {
                _started = true;
                _application.SendStart();
            }
        }

        protected override void OnResume()
        {
            base.OnResume();
            if (_stopped)
            {
                _stopped = false;
                _application?.SendResume();
            }
        }

        protected override void OnStop()
        {
            base.OnStop();
            if (_application == null) return;
            _stopped = true;
            _application.SendSleep();
        }

        protected override void OnDestroy()
        {
            if (_application != null)
            {
                _application.DescendantAdded -= OnDescendantAdded;
                _application.DescendantRemoved -= OnDescendantRemoved;
            }
            base.OnDestroy();
        }

        public override void OnBackPressed()
        {
            if (_application?.MainPage?.SendBackButtonPressed() == true) return;
            base.OnBackPressed();
        }

        private void OnDescendantAdded(object sender, ElementEventArgs e)
        {
            if (e.Element is VisualElement element && Platform.GetRenderer(element) == null && Platform.HasRenderer(element))
                Platform.CreateRendererWithContext(element, this);
        }

        private void OnDescendantRemoved(object sender, ElementEventArgs e)
        {
            if (e.Element is VisualElement element) Platform.GetRenderer(element)?.Dispose();
        }

        private void Render(Element element)
        {
            OnDescendantAdded(this, new ElementEventArgs(element));
            foreach (var child in ((IElementController)element).LogicalChildren.ToList()) Render(child);
        }
    }
}
