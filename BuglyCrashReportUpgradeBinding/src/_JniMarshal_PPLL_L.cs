/*
 * Delegate taking jnienv, klass and two IntPtrs, returning an IntPtr.
 */
using System;
using Java.Interop;
using Android.Runtime;

internal delegate IntPtr _JniMarshal_PPLL_L(IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1);
