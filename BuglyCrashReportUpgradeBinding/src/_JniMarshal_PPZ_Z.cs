/*
 * Delegate taking jnienv, klass and a single bool, returning a bool.
 */
using System;
using Java.Interop;
using Android.Runtime;

internal delegate bool _JniMarshal_PPZ_Z(IntPtr jnienv, IntPtr klass, bool p0);
