/*
 * Delegate taking jnienv, klass and a single long, returning an IntPtr.
 */
using System;
using Java.Interop;
using Android.Runtime;

internal delegate IntPtr _JniMarshal_PPJ_L(IntPtr jnienv, IntPtr klass, long p0);
