/*
 * Prints a Xamarin.Forms WebView with the Android print manager by reaching the native Android
 * WebView behind its renderer. PrintAsync uses the view's existing renderer, or builds one against
 * the current activity when the view has none. It then hands a print document adapter from that
 * native WebView to PrintManager. All of the work runs synchronously, and any failure is written
 * to trace output instead of being rethrown.
 */
using Android.Content;
using Android.OS;
using SelreLix.Xamarin.Services;
using System;
using System.Diagnostics;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Platform = Xamarin.Forms.Platform.Android.Platform;

namespace SelreLix.Droid.Services
{
    /// <summary>
    /// Printing is only supported from KitKat on. On older versions PrintAsync finishes without
    /// doing anything.
    /// </summary>
    public class PrintService : IPrintService
    {
        /// <summary>
        /// Uses the same version check as PrintAsync, so callers can test it before offering a
        /// print option.
        /// </summary>
        public bool CanPrint => Build.VERSION.SdkInt >= BuildVersionCodes.Kitkat;

        public Task PrintAsync(WebView viewToPrint, string jobName)
        {
            if (Build.VERSION.SdkInt >= BuildVersionCodes.Kitkat)
            {
                try
                {
                    var renderer = Platform.GetRenderer(viewToPrint);
                    // A renderer made only to reach the native WebView is disposed afterwards. One
                    // already on screen belongs to its page and is kept.
                    var wasRenderedPreviously = renderer != null;
                    var temporaryRenderer = renderer ?? Platform.CreateRendererWithContext(viewToPrint, global::Xamarin.Essentials.Platform.CurrentActivity);
                    if (temporaryRenderer != null)
                    {
                        // The renderer's View may be the native WebView itself, or a
                        // WebViewRenderer that holds it in Control. Either form is accepted. If
                        // neither gives a WebView, nothing is printed.
                        var webView = (temporaryRenderer.View as Android.Webkit.WebView) ??
                                      (temporaryRenderer.View as WebViewRenderer)?.Control;
                        if (webView != null)
                        {
                            // An empty or whitespace job name falls back to the app name. The same
                            // name is also given to the document adapter.
                            if (string.IsNullOrWhiteSpace(jobName))
                                jobName = AppInfo.Name;
                            var printManager = (Android.Print.PrintManager)temporaryRenderer.View.Context.GetSystemService(Context.PrintService);
                            printManager.Print(jobName, webView.CreatePrintDocumentAdapter(jobName), null);
                        }

                        if (!wasRenderedPreviously)
                            temporaryRenderer.Dispose();
                    }
                }
                catch (Exception e)
                {
                    // Exceptions are logged and not rethrown, so the caller gets a completed task
                    // whether or not printing started.
                    Trace.WriteLine("Print Failure. " + e.Message);
                }
            }


            // The task is already complete, so awaiting it does not wait for the print job.
            return Task.CompletedTask;
        }
    }
}
