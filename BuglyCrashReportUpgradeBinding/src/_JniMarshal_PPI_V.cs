/*
 * Delegate taking jnienv, klass and a single int, returning nothing.
 */
using System;
using Java.Interop;
using Android.Runtime;

internal delegate void _JniMarshal_PPI_V(IntPtr jnienv, IntPtr klass, int p0);
