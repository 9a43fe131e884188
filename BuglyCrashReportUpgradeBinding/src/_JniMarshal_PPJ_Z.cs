/*
 * Delegate taking jnienv, klass and a single long, returning a bool.
 */
using System;
using Java.Interop;
using Android.Runtime;

internal delegate bool _JniMarshal_PPJ_Z(IntPtr jnienv, IntPtr klass, long p0);
