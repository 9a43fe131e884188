/*
 * Delegate taking jnienv, klass, an IntPtr and a long, returning bool.
 */
using System;
using Java.Interop;
using Android.Runtime;

internal delegate bool _JniMarshal_PPLJ_Z(IntPtr jnienv, IntPtr klass, IntPtr p0, long p1);
