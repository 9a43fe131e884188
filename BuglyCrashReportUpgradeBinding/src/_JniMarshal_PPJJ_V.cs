/*
 * Delegate taking jnienv, klass and two longs, returning nothing at all.
 */
using System;
using Java.Interop;
using Android.Runtime;

internal delegate void _JniMarshal_PPJJ_V(IntPtr jnienv, IntPtr klass, long p0, long p1);
