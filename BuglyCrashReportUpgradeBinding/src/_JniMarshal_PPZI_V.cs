/*
 * Delegate taking jnienv, klass, a bool and an int, returning void.
 */
using System;
using Java.Interop;
using Android.Runtime;

internal delegate void _JniMarshal_PPZI_V(IntPtr jnienv, IntPtr klass, bool p0, int p1);
