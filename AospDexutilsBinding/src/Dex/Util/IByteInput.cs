/*
 * Exposes a Java interface that yields one byte per call to .NET code through the Android binding
 * layer.
 */
using System;
using Android.Runtime;


namespace Com.Tencent.Tinker.Android.Dex.Util
{
	/// <summary>
	/// The readByte JNI signature "()B" returns a signed Java byte, so the C# method returns sbyte
	/// rather than byte.
	/// </summary>
	[global::Android.Runtime.Register ("com/tencent/tinker/android/dex/util/ByteInput", "", "Com.Tencent.Tinker.Android.Dex.Util.IByteInputInvoker")]
	public interface IByteInput : IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable
	{

		/// <java-name>
		/// readByte
		/// </java-name>
		[global::Android.Runtime.Register ("readByte", "()B", "GetReadByteHandler:Com.Tencent.Tinker.Android.Dex.Util.IByteInputInvoker, AospDexutilsBinding")] sbyte ReadByte ();
	}
}
