/*
 * Delegate taking jnienv, klass, an int and an IntPtr, returning bool.
 */
using System;
using Java.Interop;
using Android.Runtime;

internal delegate bool _JniMarshal_PPIL_Z(IntPtr jnienv, IntPtr klass, int p0, IntPtr p1);
