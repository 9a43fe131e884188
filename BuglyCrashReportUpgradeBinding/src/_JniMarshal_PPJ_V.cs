/*
 * Delegate taking jnienv, klass and a single long, returning nothing.
 */
using System;
using Java.Interop;
using Android.Runtime;

internal delegate void _JniMarshal_PPJ_V(IntPtr jnienv, IntPtr klass, long p0);
