/*
 * Delegate taking only the jnienv and klass pointers, returning a long.
 */
using System;
using Java.Interop;
using Android.Runtime;

internal delegate long _JniMarshal_PP_J(IntPtr jnienv, IntPtr klass);
