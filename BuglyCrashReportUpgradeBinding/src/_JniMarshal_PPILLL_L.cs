/*
 * Delegate taking jnienv, klass, an int and three IntPtrs, returning IntPtr.
 */
using System;
using Java.Interop;
using Android.Runtime;

internal delegate IntPtr _JniMarshal_PPILLL_L(IntPtr jnienv, IntPtr klass, int p0, IntPtr p1, IntPtr p2, IntPtr p3);
