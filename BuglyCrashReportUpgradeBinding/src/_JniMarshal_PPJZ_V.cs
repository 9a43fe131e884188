/*
 * Delegate taking jnienv, klass, a long and a bool, returning void.
 */
using System;
using Java.Interop;
using Android.Runtime;

internal delegate void _JniMarshal_PPJZ_V(IntPtr jnienv, IntPtr klass, long p0, bool p1);
