/*
 * Delegate taking jnienv, klass, a short and an int, returning void.
 */
using System;
using Java.Interop;
using Android.Runtime;

internal delegate void _JniMarshal_PPSI_V(IntPtr jnienv, IntPtr klass, short p0, int p1);
