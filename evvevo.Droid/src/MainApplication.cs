/*
 * Application-level setup: initializes Xamarin.Essentials and subscribes to two event bus events.
 * A string payload of "CloseApp" finishes whichever activity is current, and AgreePrivacyEvent
 * starts Bugly.
 */
using System;

using Android.App;
using Android.Runtime;
using SelreLix.Core.Events;
using SolsaTor.Module.Users.Events;
using Xamarin.Essentials;

namespace evvevo.Droid
{

    [Application(Theme = "@style/MainTheme")]
    public class MainApplication : Application
    {
        /// <summary>
        /// Bugly is initialized only on the first AgreePrivacyEvent; later events leave it as it
        /// is.
        /// </summary>
        private bool thirdPartyInitialized;
        public MainApplication(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
        public override void OnCreate()
        {
            base.OnCreate();
            Platform.Init(this);
            EventBus.Instance.Subscribe<PayloadEvent<string>>(e =>
            {
                if (e.Payload == "CloseApp")
                {
                    Platform.CurrentActivity?.Finish();
                }
            });
            EventBus.Instance.Subscribe<AgreePrivacyEvent>(e =>
            {
                if (!thirdPartyInitialized)
                {
                    thirdPartyInitialized = true;
                    var appId = "YOUR_BUGLY_APP_ID";
                    Com.Tencent.Bugly.Bugly.Init(this.ApplicationContext, appId, false);
                }
            });
        }
    }
}
