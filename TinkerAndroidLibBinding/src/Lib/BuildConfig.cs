/*
 * Exposes the Java BuildConfig values as C# constants and wraps the Java class as a managed peer.
 * Reading the constants is a compile-time value and never touches JNI. Only class_ref, the peer
 * overrides and the public constructor go through the shared _members table, which binds the Java
 * class name to this type.
 */
using System;
using Android.Runtime;

namespace Com.Tencent.Tinker.Lib
{
	/// <summary>
	/// <para>public final class BuildConfig</para>
	/// </summary>
	/// <java-name>
	/// com/tencent/tinker/lib/BuildConfig
	/// </java-name>
	[global::Android.Runtime.Register ("com/tencent/tinker/lib/BuildConfig", DoNotGenerateAcw=true)]
	public sealed class BuildConfig : global::Java.Lang.Object {


		/// <summary>
		/// One table per type, shared by class_ref, JniPeerMembers, ThresholdClass and
		/// ThresholdType, so all four describe the same Java class and managed type.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/tencent/tinker/lib/BuildConfig", typeof (BuildConfig));

		/// <java-name>
		/// APPLICATION_ID
		/// </java-name>
		[global::Android.Runtime.Register ("APPLICATION_ID")]
		public const string ApplicationId = "com.tencent.tinker.lib";

		/// <java-name>
		/// BUILD_TYPE
		/// </java-name>
		[global::Android.Runtime.Register ("BUILD_TYPE")]
		public const string BuildType = "release";

		/// <java-name>
		/// DEBUG
		/// </java-name>
		[global::Android.Runtime.Register ("DEBUG")]
		public const bool Debug = false;

		/// <java-name>
		/// FLAVOR
		/// </java-name>
		[global::Android.Runtime.Register ("FLAVOR")]
		public const string Flavor = "";

		/// <java-name>
		/// VERSION_CODE
		/// </java-name>
		[global::Android.Runtime.Register ("VERSION_CODE")]
		public const int VersionCode = -1;

		/// <java-name>
		/// VERSION_NAME
		/// </java-name>
		[global::Android.Runtime.Register ("VERSION_NAME")]
		public const string VersionName = "";

		/// <summary>
		/// Raw JNI handle of the Java class that _members holds, for callers inside this assembly.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// The runtime reads JniPeerMembers to find the method tables used for instance and static
		/// calls on this peer.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Calling members annotated with " +
			"'RequiresUnreferencedCodeAttribute' may break functionality when trimming application code",
			Justification = "https://github.com/xamarin/xamarin-android/issues/6962")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the base peer which Java class and which managed
		/// type this binding stands for.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Calling members annotated with " +
			"'RequiresUnreferencedCodeAttribute' may break functionality when trimming application code",
			Justification = "https://github.com/xamarin/xamarin-android/issues/6962")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Calling members annotated with " +
			"'RequiresUnreferencedCodeAttribute' may break functionality when trimming application code",
			Justification = "https://github.com/xamarin/xamarin-android/issues/6962")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer decides whether this peer takes ownership of the
		/// handle.
		/// </summary>
		internal BuildConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe BuildConfig ()
			: base (
				global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// If a Java object is already bound to this peer, creating a second one is skipped.
			if (((global::Java.Interop.IJavaPeerable) this).PeerReference.Handle != global::System.IntPtr.Zero)
				return;

			// Creates the Java object through its no-argument constructor, signature ()V, passing
			// GetType() so that a managed subclass is taken into account. SetHandle must run
			// between the start and finish calls, so the peer has its handle before construction
			// completes.
			global::Java.Interop.JniObjectReference reference = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// TransferLocalRef hands the local reference to the peer, which keeps its own
			// reference and releases the local one.
			SetHandle (reference.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}
	}
}
