/*
 * Delegate taking jnienv, klass, a float and an int, returning void.
 */
using System;
using Java.Interop;
using Android.Runtime;

internal delegate void _JniMarshal_PPFI_V(IntPtr jnienv, IntPtr klass, float p0, int p1);
