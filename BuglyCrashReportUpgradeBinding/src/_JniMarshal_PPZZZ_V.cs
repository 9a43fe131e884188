/*
 * Delegate taking jnienv, klass and three bools, returning nothing at all.
 */
using System;
using Java.Interop;
using Android.Runtime;

internal delegate void _JniMarshal_PPZZZ_V(IntPtr jnienv, IntPtr klass, bool p0, bool p1, bool p2);
