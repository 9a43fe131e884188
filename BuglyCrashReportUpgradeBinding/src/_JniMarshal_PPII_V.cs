/*
 * Delegate taking jnienv, klass and two ints, returning nothing at all.
 */
using System;
using Java.Interop;
using Android.Runtime;

internal delegate void _JniMarshal_PPII_V(IntPtr jnienv, IntPtr klass, int p0, int p1);
