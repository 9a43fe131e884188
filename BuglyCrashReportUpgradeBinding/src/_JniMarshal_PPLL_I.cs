/*
 * Delegate taking jnienv, klass and two IntPtrs, returning an int.
 */
using System;
using Java.Interop;
using Android.Runtime;

internal delegate int _JniMarshal_PPLL_I(IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1);
