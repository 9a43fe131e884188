/*
 * Delegate taking jnienv, klass, an int and an IntPtr, returning void.
 */
using System;
using Java.Interop;
using Android.Runtime;

internal delegate void _JniMarshal_PPIL_V(IntPtr jnienv, IntPtr klass, int p0, IntPtr p1);
