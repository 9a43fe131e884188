/*
 * Delegate taking only the jnienv and klass pointers, returning a bool.
 */
using System;
using Java.Interop;
using Android.Runtime;

internal delegate bool _JniMarshal_PP_Z(IntPtr jnienv, IntPtr klass);
