/*
 * Delegate taking jnienv, klass, a bool and an IntPtr, returning void.
 */
using System;
using Java.Interop;
using Android.Runtime;

internal delegate void _JniMarshal_PPZL_V(IntPtr jnienv, IntPtr klass, bool p0, IntPtr p1);
