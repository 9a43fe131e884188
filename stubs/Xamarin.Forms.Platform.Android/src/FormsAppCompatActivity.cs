// Stand-in for Xamarin.Forms.Platform.Android's FormsAppCompatActivity: it holds the Forms
// application, gives it its start, sleep and resume as the activity starts, stops and comes back,
// passes back presses to its pages, and renders every element that has a renderer when it joins
// the application (the tab and toolbar layouts are kept; nothing is drawn here), and shows its
// pages' alerts and action sheets (PageDialog). Each time another page comes on screen it prints
// "[page] <class name>" on the standard output, as a look at the screen would tell.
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
        private Page _shown;

        public static int TabLayoutResource { get; set; }

        public static int ToolbarResource { get; set; }

        protected void LoadApplication(Xamarin.Forms.Application application)
        {
            if (!Forms.IsInitialized) throw new InvalidOperationException("Call Forms.Init (Activity, Bundle) before this");
            _application = application ?? throw new ArgumentNullException(nameof(application));
            Xamarin.Forms.Application.SetCurrentApplication(application);
            application.DescendantAdded += OnDescendantAdded;
            application.DescendantRemoved += OnDescendantRemoved;
            application.ModalPushed += OnModalChanged;
            application.ModalPopped += OnModalChanged;
            MessagingCenter.Subscribe<Page, Xamarin.Forms.Internals.AlertArguments>(this, Page.AlertSignalName, (page, alert) => PageDialog.Show(alert));
            MessagingCenter.Subscribe<Page, Xamarin.Forms.Internals.ActionSheetArguments>(this, Page.ActionSheetSignalName, (page, sheet) => PageDialog.Show(sheet));
            if (application.MainPage != null) Render(application.MainPage);
            ReportShownLater();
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
                _application.ModalPushed -= OnModalChanged;
                _application.ModalPopped -= OnModalChanged;
                MessagingCenter.Unsubscribe<Page, Xamarin.Forms.Internals.AlertArguments>(this, Page.AlertSignalName);
                MessagingCenter.Unsubscribe<Page, Xamarin.Forms.Internals.ActionSheetArguments>(this, Page.ActionSheetSignalName);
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
            // A page on screen has its platform: its alerts reach the activity from now on.
            if (e.Element is Page page)
            {
                page.IsPlatformEnabled = true;
                ReportShownLater();
            }
        }

        private void OnDescendantRemoved(object sender, ElementEventArgs e)
        {
            if (e.Element is VisualElement element) Platform.GetRenderer(element)?.Dispose();
            if (e.Element is Page) ReportShownLater();
        }

        private void OnModalChanged(object sender, EventArgs e) => ReportShownLater();

        /// <summary>Looks once the navigation under way has placed its pages.</summary>
        private void ReportShownLater() => new global::Android.OS.Handler(global::Android.OS.Looper.MainLooper).Post(ReportShown);

        private void ReportShown()
        {
            var main = _application?.MainPage;
            if (main == null) return;
            // The main page is not a descendant the application announces.
            main.IsPlatformEnabled = true;
            var modals = main.Navigation.ModalStack;
            var top = modals.Count > 0 ? modals[modals.Count - 1] : main;
            var page = (top as NavigationPage)?.CurrentPage ?? top;
            if (page == null || ReferenceEquals(page, _shown)) return;
            _shown = page;
            Console.WriteLine("[page] " + page.GetType().Name);
        }

        private void Render(Element element)
        {
            OnDescendantAdded(this, new ElementEventArgs(element));
            foreach (var child in ((IElementController)element).LogicalChildren.ToList()) Render(child);
        }
    }
}
