/*
 * Delegate taking jnienv, klass and a single IntPtr, returning nothing.
 */
using System;
using Java.Interop;
using Android.Runtime;

internal delegate void _JniMarshal_PPL_V(IntPtr jnienv, IntPtr klass, IntPtr p0);
