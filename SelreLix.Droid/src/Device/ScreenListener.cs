/*
 * Turns screen broadcasts into ScreenLocked and ScreenUnlock events. Each ScreenListener owns one
 * ScreenBroadcastReceiver that points back to it. Register subscribes that receiver on the given
 * context for screen off, screen on and user present, and Unregister removes it, so the two calls
 * belong in pairs on that context. The receiver reports screen off as locked and user present as
 * unlock.
 */
using System;
using Android.Content;
using Android.OS;
using Xamarin.Essentials;

namespace SelreLix.Droid.Device
{
    public class ScreenListener
    {
        private readonly Context mContext;

        private ScreenBroadcastReceiver receiver;

        public event EventHandler ScreenUnlock;
        public event EventHandler ScreenLocked;

        public void OnScreenUnlock()
        {
            // Both events fire on the thread that delivers the broadcast, and raising one with no
            // subscribers does nothing.
            ScreenUnlock?.Invoke(this, new EventArgs());
        }

        public void OnScreenLocked()
        {
            ScreenLocked?.Invoke(this, new EventArgs());
        }

        public ScreenListener(Context context)
        {
            mContext = context;
            receiver = new ScreenBroadcastReceiver(this);
        }

        // register screen status broadcast
        public void Register()
        {
            if (receiver != null)
            {
                IntentFilter filter = new IntentFilter();
                filter.AddAction(Intent.ActionScreenOff);
                filter.AddAction(Intent.ActionScreenOn);
                filter.AddAction(Intent.ActionUserPresent);
                mContext.RegisterReceiver(receiver, filter);
            }
        }

        // unregister screen status broadcast
        public void Unregister()
        {
            if (receiver != null)
            {
                mContext.UnregisterReceiver(receiver);
            }
        }
    }

    internal class ScreenBroadcastReceiver : BroadcastReceiver
    {
        public ScreenListener mScreenListener;

        public ScreenBroadcastReceiver(ScreenListener listener)
        {
            mScreenListener = listener;
        }

        public override void OnReceive(Context context, Intent intent)
        {
            if (intent != null)
            {
                // A null action matches no case and is ignored.
                switch (intent.Action)
                {
                    case Intent.ActionUserPresent:
                        mScreenListener.OnScreenUnlock();
                        break;
                    case Intent.ActionScreenOff:
                        mScreenListener.OnScreenLocked();
                        break;
                    case Intent.ActionScreenOn:
                        // From API 20 on, screen on is ignored and unlock comes only from user
                        // present.
                        if (Build.VERSION.SdkInt > BuildVersionCodes.Kitkat)
                        {
                            break;
                        }
                        Android.App.KeyguardManager mKeyguardManager = (Android.App.KeyguardManager)context.GetSystemService(Context.KeyguardService);
                        // On API 19 and below, screen on counts as unlock when no keyguard service
                        // is found or the keyguard is not restricting input.
                        if (mKeyguardManager != null ? !mKeyguardManager.InKeyguardRestrictedInputMode() : true)
                            mScreenListener.OnScreenUnlock();
                        break;
                }
            }
        }
    }
}
