/*
 * Delegate taking jnienv, klass, three IntPtrs and a bool, returning long.
 */
using System;
using Java.Interop;
using Android.Runtime;

internal delegate long _JniMarshal_PPLLLZ_J(IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, IntPtr p2, bool p3);
