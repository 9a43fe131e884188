/*
 * Answers a page's file input by opening a system picker for images and passing the picked URIs
 * back to the WebView. OnShowFileChooser keeps the WebView's callback and starts the picker with
 * this instance's request code. The activity result returns as a ChooseFile message. The
 * subscription made in the constructor turns that message into URIs, answers the stored callback,
 * then clears it.
 */
using Android;
using Android.App;
using Android.Content;
using Android.Net;
using Android.OS;
using Android.Provider;
using Android.Webkit;
using SelreLix.Xamarin.Controls;
using Java.Lang;
using Java.Interop;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using AndroidX.Core.Content;
using WebView = Android.Webkit.WebView;

namespace SelreLix.Droid.Controls
{
    public class JSWebChromeClient : WebChromeClient
    {
        public const int FILE_CHOOSER_RESULT_CODE = 10000;
        public const int FILE_CHOOSER_RESULT_CODE_END = 11000;

        public IValueCallback UploadMessage { get; internal set; }

        private int _privateCode;
        public JSWebChromeClient()
        {
            // Random.Next excludes its upper bound, so the code falls between 10000 and 11000
            // inclusive. It lets each client tell its own result apart from others received
            // through the same message.
            _privateCode = new System.Random().Next(FILE_CHOOSER_RESULT_CODE, FILE_CHOOSER_RESULT_CODE_END + 1);
            MessagingCenter.Subscribe<Android.App.Activity, ActivityResult>(this, "ChooseFile", (sender, result) =>
            {
                if (UploadMessage == null)
                    return;
                // A result carrying another request code still answers the pending callback, with
                // null, so the page's pick ends with nothing chosen.
                if (result.RequestCode != _privateCode)
                    UploadMessage.OnReceiveValue(null);
                else
                {
                    if (Build.VERSION.SdkInt >= BuildVersionCodes.Lollipop)
                    {
                        if (result.Data == null)
                            UploadMessage.OnReceiveValue(null);
                        else
                        {
                            // On this branch the result code is not checked; only a null Data
                            // gives null. Multiple picks arrive as ClipData, but a non-empty
                            // DataString, as a single pick supplies, replaces that list with one
                            // parsed URI.
                            string dataString = result.Data.DataString;
                            ClipData clipData = result.Data.ClipData;
                            Android.Net.Uri[] uris = null;
                            if (clipData != null)
                            {
                                uris = new Android.Net.Uri[clipData.ItemCount];
                                for (int i = 0; i < clipData.ItemCount; i++)
                                {
                                    uris[i] = clipData.GetItemAt(i).Uri;
                                }
                            }
                            if (!string.IsNullOrEmpty(dataString))
                                uris = new Android.Net.Uri[] { Android.Net.Uri.Parse(dataString) };
                            UploadMessage.OnReceiveValue(uris);
                        }
                    }
                    else
                    {
                        // Older versions take one URI and need Result.Ok; a cancelled or empty
                        // result gives null.
                        Android.Net.Uri uri = result.Data == null || result.ResultCode != Android.App.Result.Ok ? null : result.Data.Data;
                        UploadMessage.OnReceiveValue(uri);
                    }
                }
                // After clearing, a later message with no new chooser returns early, so this
                // handler answers each stored callback at most once.
                UploadMessage = null;
            }, null);
        }

        /// <summary>
        /// Returning true tells the WebView that this client will answer filePathCallback itself.
        /// </summary>
        public override bool OnShowFileChooser(WebView webView, IValueCallback filePathCallback, WebChromeClient.FileChooserParams fileChooserParams)
        {
            this.UploadMessage = filePathCallback;
            Intent intent = new Intent(Intent.ActionGetContent);
            intent.AddCategory(Intent.CategoryOpenable);
            intent.SetType("image/*");
            // The activity that receives this result must relay it as a ChooseFile message, or the
            // callback is never answered.
            global::Xamarin.Essentials.Platform.CurrentActivity.StartActivityForResult(Intent.CreateChooser(intent, "选择图片"), _privateCode);

            return true;
        }
    }
}
