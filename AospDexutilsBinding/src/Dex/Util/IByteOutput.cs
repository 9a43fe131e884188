/*
 * Exposes a Java interface that accepts one byte per call, mapped to .NET through the Android
 * runtime Register attributes.
 */
using System;
using Android.Runtime;
using System.Runtime.CompilerServices;

namespace Com.Tencent.Tinker.Android.Dex.Util
{
	/// <summary>
	/// The writeByte JNI signature "(I)V" takes a Java int and returns nothing, so callers pass an
	/// int, not a byte.
	/// </summary>
	[global::Android.Runtime.Register ("com/tencent/tinker/android/dex/util/ByteOutput", "", "Com.Tencent.Tinker.Android.Dex.Util.IByteOutputInvoker")]
	public interface IByteOutput : IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable
	{

		/// <java-name>
		/// writeByte
		/// </java-name>
		[global::Android.Runtime.Register ("writeByte", "(I)V", "GetWriteByte_IHandler:Com.Tencent.Tinker.Android.Dex.Util.IByteOutputInvoker, AospDexutilsBinding")] void WriteByte (int p0);
	}
}
