/*
 * Delegate taking only the jnienv and klass pointers, returning nothing.
 */
using System;
using Java.Interop;
using Android.Runtime;

internal delegate void _JniMarshal_PP_V(IntPtr jnienv, IntPtr klass);
