/*
 * Delegate taking jnienv, klass and four IntPtrs, returning nothing.
 */
using System;
using Java.Interop;
using Android.Runtime;

internal delegate void _JniMarshal_PPLLLL_V(IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, IntPtr p2, IntPtr p3);
