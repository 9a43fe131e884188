/*
 * Binds Java TableOfContents together with its nested classes Section and Section.Item. Item is
 * the abstract base that ClassData, FieldId, MethodId, ProtoId, StringData and TypeList derive
 * from, and it declares the two operations they implement, ByteCountInDex and CompareTo. For each
 * of these, Item carries connector plumbing: a lazily cached delegate wraps a static entry point
 * that resolves the managed peer of the Java this reference and calls its C# override. The sealed
 * subclasses make calls in the other direction through their own JNI invocations. Each of the
 * three classes keeps its own static _members table keyed by its JNI name, with $ separating
 * nested class names.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tencent.Tinker.Android.Dex {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='TableOfContents']"
	[global::Android.Runtime.Register ("com/tencent/tinker/android/dex/TableOfContents", DoNotGenerateAcw=true)]
	public sealed class TableOfContents : global::Java.Lang.Object {

		// Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='TableOfContents.Section']"
		[global::Android.Runtime.Register ("com/tencent/tinker/android/dex/TableOfContents$Section", DoNotGenerateAcw=true)]
		public class Section : global::Java.Lang.Object {

			// Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='TableOfContents.Section.Item']"
			[global::Android.Runtime.Register ("com/tencent/tinker/android/dex/TableOfContents$Section$Item", DoNotGenerateAcw=true)]
			[global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
			public abstract class Item : global::Java.Lang.Object, global::Java.Lang.IComparable {

				// JNI handle for the Item class itself, separate from those of the enclosing
				// Section and TableOfContents.
				internal static IntPtr class_ref {
					get {
						return _members.JniPeerType.PeerReference.Handle;
					}
				}

				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
				public override global::Java.Interop.JniPeerMembers JniPeerMembers {
					get { return _members; }
				}

				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
				protected override IntPtr ThresholdClass {
					get { return _members.JniPeerType.PeerReference.Handle; }
				}

				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
				protected override global::System.Type ThresholdType {
					get { return _members.ManagedPeerType; }
				}

				// Keyed by the binary name TableOfContents$Section$Item. JNI writes nested classes
				// with $, and this string must match the Register attribute exactly.
				static readonly JniPeerMembers _members = new XAPeerMembers ("com/tencent/tinker/android/dex/TableOfContents$Section$Item", typeof (Item));

				// Protected because Item is abstract. The sealed subclasses chain here when they
				// wrap an existing Java reference.
				protected Item (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

				// Cached connector delegate for byteCountInDex. It stays null until the handler is
				// first requested.
				static Delegate? cb_byteCountInDex;
#pragma warning disable 0169
				// Named as the connector in the Register attribute on ByteCountInDex. The binding
				// runtime reaches it through that string, not through C# calls.
				static Delegate GetByteCountInDexHandler ()
				{
					// The first request wraps n_ByteCountInDex with
					// JNINativeWrapper.CreateDelegate, and every later request reuses the cached
					// delegate.
					if (cb_byteCountInDex == null)
						cb_byteCountInDex = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ByteCountInDex);
					return cb_byteCountInDex;
				}

				// Java-to-C# entry point that receives the JNI environment and the Java this
				// reference. Its int result becomes the value returned by Java byteCountInDex.
				static int n_ByteCountInDex (IntPtr jnienv, IntPtr native__this)
				{
					// DoNotTransfer, because the reference belongs to the incoming JNI call and
					// the wrapper obtained here must not take ownership of it.
					var __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.Dex.TableOfContents.Section.Item> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
					// A virtual call, so the override in the actual managed subclass produces the
					// result.
					return __this.ByteCountInDex ();
				}
#pragma warning restore 0169

				// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='TableOfContents.Section.Item']/method[@name='byteCountInDex' and count(parameter)=0]"
				[Register ("byteCountInDex", "()I", "GetByteCountInDexHandler")]
				public abstract int ByteCountInDex ();

				// Cached connector for compareTo. It is filled on first use in the same way as
				// cb_byteCountInDex.
				static Delegate? cb_compareTo_Ljava_lang_Object_;
#pragma warning disable 0169
				// Referenced by name from the Register attribute on CompareTo, which is how the
				// runtime wires Java compareTo to n_CompareTo_Ljava_lang_Object_.
				static Delegate GetCompareTo_Ljava_lang_Object_Handler ()
				{
					if (cb_compareTo_Ljava_lang_Object_ == null)
						cb_compareTo_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_CompareTo_Ljava_lang_Object_);
					return cb_compareTo_Ljava_lang_Object_;
				}

				// Java-to-C# path for compareTo. native_o is the argument's raw reference and is
				// turned into a managed object before dispatch.
				static int n_CompareTo_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_o)
				{
					var __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tinker.Android.Dex.TableOfContents.Section.Item> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
					// The argument is not marked with the null-forgiving operator, which fits the
					// nullable Object parameter that CompareTo accepts.
					var o = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_o, JniHandleOwnership.DoNotTransfer);
					// Dispatches to the concrete subclass's CompareTo override, and its int goes
					// back to Java as the comparison result.
					return __this.CompareTo (o);
				}
#pragma warning restore 0169

				// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tinker.android.dex']/class[@name='TableOfContents.Section.Item']/method[@name='compareTo' and count(parameter)=1 and parameter[1][@type='T']]"
				[Register ("compareTo", "(Ljava/lang/Object;)I", "GetCompareTo_Ljava_lang_Object_Handler")]
				public abstract int CompareTo (global::Java.Lang.Object? o);
			}

			/// <summary>
			/// JNI handle for Section. Each nesting level has its own handle and _members table and
			/// does not share the outer class's.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Keyed by TableOfContents$Section, the JNI form of the nested class name.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/tencent/tinker/android/dex/TableOfContents$Section", typeof (Section));

			/// <summary>
			/// Protected, leaving Section open to subclasses that wrap an existing Java reference.
			/// Item is nested inside Section but derives from Java.Lang.Object, not from Section.
			/// </summary>
			protected Section (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}

		/// <summary>
		/// Handle for the outer TableOfContents class, independent of the handles of the nested
		/// classes.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tencent/tinker/android/dex/TableOfContents", typeof (TableOfContents));

		/// <summary>
		/// Internal constructor on a sealed class with no bound members, so C# only obtains
		/// TableOfContents wrappers around existing Java objects.
		/// </summary>
		internal TableOfContents (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
