/*
 * Delegate taking jnienv, klass and four IntPtrs, returning an IntPtr.
 */
using System;
using Java.Interop;
using Android.Runtime;

internal delegate IntPtr _JniMarshal_PPLLLL_L(IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, IntPtr p2, IntPtr p3);
