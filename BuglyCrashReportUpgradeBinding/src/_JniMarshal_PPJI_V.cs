/*
 * Delegate taking jnienv, klass, a long and an int, returning void.
 */
using System;
using Java.Interop;
using Android.Runtime;

internal delegate void _JniMarshal_PPJI_V(IntPtr jnienv, IntPtr klass, long p0, int p1);
