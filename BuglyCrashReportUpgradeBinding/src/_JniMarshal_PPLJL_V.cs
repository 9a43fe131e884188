/*
 * Delegate taking jnienv, klass, IntPtr, long and IntPtr, returning void.
 */
using System;
using Java.Interop;
using Android.Runtime;

internal delegate void _JniMarshal_PPLJL_V(IntPtr jnienv, IntPtr klass, IntPtr p0, long p1, IntPtr p2);
