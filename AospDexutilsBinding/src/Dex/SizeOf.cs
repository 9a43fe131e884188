/*
 * Binds a Java class's fixed item sizes as C# integer constants and exposes its single static
 * method through JNI, with CS1591 suppressed because the members carry no XML docs. The constants
 * are compiled into callers, so reading them never crosses into Java. RoundToTimesOfFour packs its
 * argument into a stack buffer and calls the Java static method through the shared static
 * _members, which also supplies the class handle and peer type to the overridden properties.
 * _members must be initialized before any of those members can work.
 */
#pragma warning disable 1591

namespace Com.Tencent.Tinker.Android.Dex {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='SizeOf']"
	[global::Android.Runtime.Register ("com/tencent/tinker/android/dex/SizeOf", DoNotGenerateAcw=true)]
	public sealed class SizeOf : global::Java.Lang.Object {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='SizeOf']/field[@name='CHECKSUM']"
		[global::Android.Runtime.Register ("CHECKSUM")]
		public const int Checksum = (int) 4;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='SizeOf']/field[@name='CLASS_DEF_ITEM']"
		[global::Android.Runtime.Register ("CLASS_DEF_ITEM")]
		public const int ClassDefItem = (int) 32;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='SizeOf']/field[@name='HEADER_ITEM']"
		[global::Android.Runtime.Register ("HEADER_ITEM")]
		public const int HeaderItem = (int) 112;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='SizeOf']/field[@name='MAP_ITEM']"
		[global::Android.Runtime.Register ("MAP_ITEM")]
		public const int MapItem = (int) 12;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='SizeOf']/field[@name='MEMBER_ID_ITEM']"
		[global::Android.Runtime.Register ("MEMBER_ID_ITEM")]
		public const int MemberIdItem = (int) 8;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='SizeOf']/field[@name='PROTO_ID_ITEM']"
		[global::Android.Runtime.Register ("PROTO_ID_ITEM")]
		public const int ProtoIdItem = (int) 12;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='SizeOf']/field[@name='SIGNATURE']"
		[global::Android.Runtime.Register ("SIGNATURE")]
		public const int Signature = (int) 20;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='SizeOf']/field[@name='STRING_ID_ITEM']"
		[global::Android.Runtime.Register ("STRING_ID_ITEM")]
		public const int StringIdItem = (int) 4;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='SizeOf']/field[@name='TRY_ITEM']"
		[global::Android.Runtime.Register ("TRY_ITEM")]
		public const int TryItem = (int) 8;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='SizeOf']/field[@name='TYPE_ID_ITEM']"
		[global::Android.Runtime.Register ("TYPE_ID_ITEM")]
		public const int TypeIdItem = (int) 4;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='SizeOf']/field[@name='TYPE_ITEM']"
		[global::Android.Runtime.Register ("TYPE_ITEM")]
		public const int TypeItem = (int) 2;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='SizeOf']/field[@name='UBYTE']"
		[global::Android.Runtime.Register ("UBYTE")]
		public const int Ubyte = (int) 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='SizeOf']/field[@name='UINT']"
		[global::Android.Runtime.Register ("UINT")]
		public const int Uint = (int) 4;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='SizeOf']/field[@name='USHORT']"
		[global::Android.Runtime.Register ("USHORT")]
		public const int Ushort = (int) 2;

		/// <summary>
		/// Returns the JNI class handle taken from _members; being static and new, it hides any
		/// base class_ref, so binding code asking SizeOf for its class gets this Java class.
		/// </summary>
		internal static new nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the base object the same static _members for every instance, so all instances and
		/// the static method share one set of cached member lookups.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType both come from _members; the base binding uses this
		/// Java class handle and managed type as the point at which this binding's own members
		/// apply.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override nint ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Created once during static initialization; the Java class name and typeof(SizeOf) must
		/// name matching types, or every handle read and method call above fails at runtime.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/tencent/tinker/android/dex/SizeOf", typeof (SizeOf));

		/// <summary>
		/// Only wraps an existing Java reference; transfer tells the base whether to take ownership
		/// of the handle or leave it with the caller, and there is no public constructor.
		/// </summary>
		internal SizeOf (nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='SizeOf']/method[@name='roundToTimesOfFour' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("roundToTimesOfFour", "(I)I", "")]
		public static unsafe int RoundToTimesOfFour (int value)
		{
			const string __id = "roundToTimesOfFour.(I)I";
			// One slot is enough for the single int argument; stackalloc keeps the buffer off the
			// managed heap, needs the unsafe context, and the buffer is released when the method
			// returns.
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue (value);
			// Invokes the Java static method by the id above, reusing _members so the lookup is
			// shared with the rest of the class, and returns the int it produces unchanged.
			var __rm = _members.StaticMethods.InvokeInt32Method (__id, __args);
			return __rm;
		}

	}
}
