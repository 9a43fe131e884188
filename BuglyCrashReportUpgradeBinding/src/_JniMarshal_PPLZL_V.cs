/*
 * Delegate taking jnienv, klass, IntPtr, bool and IntPtr, returning void.
 */
using System;
using Java.Interop;
using Android.Runtime;

internal delegate void _JniMarshal_PPLZL_V(IntPtr jnienv, IntPtr klass, IntPtr p0, bool p1, IntPtr p2);
