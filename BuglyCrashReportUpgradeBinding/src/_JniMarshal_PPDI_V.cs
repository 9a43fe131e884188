/*
 * Delegate taking jnienv, klass, a double and an int, returning void.
 */
using System;
using Java.Interop;
using Android.Runtime;

internal delegate void _JniMarshal_PPDI_V(IntPtr jnienv, IntPtr klass, double p0, int p1);
