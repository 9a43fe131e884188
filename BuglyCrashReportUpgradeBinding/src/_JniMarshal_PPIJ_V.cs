/*
 * Delegate taking jnienv, klass, an int and a long, returning void.
 */
using System;
using Java.Interop;
using Android.Runtime;

internal delegate void _JniMarshal_PPIJ_V(IntPtr jnienv, IntPtr klass, int p0, long p1);
