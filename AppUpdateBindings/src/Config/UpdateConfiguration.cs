/*
 * Wraps a Java configuration object so C# code can create it and set its options through JNI. The
 * public constructor makes a new Java instance, while the internal one wraps a reference that
 * already exists. Every setter packs its one boolean or int argument, calls the Java method of the
 * same name and signature without virtual dispatch, and wraps the object Java returns, so calls
 * can be chained. All JNI lookups go through the one shared static _members table, which the
 * threshold properties also expose to the base class.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dalvarix.Appupdate.Config
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dalvarix.appupdate.config']/class[@name='UpdateConfiguration']"
	[global::Android.Runtime.Register ("com/dalvarix/appupdate/config/UpdateConfiguration", DoNotGenerateAcw=true)]
	public sealed class UpdateConfiguration : global::Java.Lang.Object {

		/// <summary>
		/// Binds the Java class by its JNI name to this managed type; methods below are found
		/// through it by their "name.signature" strings, so a string that no longer matches the
		/// Java class fails when the call is made rather than at build.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dalvarix/appupdate/config/UpdateConfiguration", typeof (UpdateConfiguration));

		/// <summary>
		/// Raw handle of the Java class, for other binding code in this assembly that needs the
		/// class itself rather than an instance.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the Java.Lang.Object base which Java class and
		/// managed type this binding stands for.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when a Java reference already exists; the transfer value decides whether this
		/// wrapper takes over that reference or leaves it with the caller.
		/// </summary>
		internal UpdateConfiguration (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dalvarix.appupdate.config']/class[@name='UpdateConfiguration']/constructor[@name='UpdateConfiguration' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe UpdateConfiguration () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means the wrapper was made around an existing Java
			// object, so no second one is built.
			if (Handle != IntPtr.Zero)
				return;

			// Start, SetHandle and Finish must run in this order: the Java object is created for
			// the runtime type, its local reference is handed to this wrapper, then the "()V"
			// construction is completed against that handle.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dalvarix.appupdate.config']/class[@name='UpdateConfiguration']/method[@name='setJumpInstallPage' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setJumpInstallPage", "(Z)Lcom/dalvarix/appupdate/config/UpdateConfiguration;", "")]
		public unsafe UpdateConfiguration SetJumpInstallPage (bool jumpInstallPage)
		{
			// The id joins the Java method name and its JNI signature: (Z) is one boolean and the
			// result is the configuration type, so a change to either part must match the Java
			// side.
			const string __id = "setJumpInstallPage.(Z)Lcom/dalvarix/appupdate/config/UpdateConfiguration;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (jumpInstallPage);
			// Nonvirtual dispatch calls the Java class's own setter directly; the class is sealed,
			// so no managed override is bypassed.
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
			// The returned local reference is given over to the wrapper, which then owns it; a
			// null Java result comes back as null.
			return global::Java.Lang.Object.GetObject<UpdateConfiguration> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dalvarix.appupdate.config']/class[@name='UpdateConfiguration']/method[@name='setForcedUpgrade' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setForcedUpgrade", "(Z)Lcom/dalvarix/appupdate/config/UpdateConfiguration;", "")]
		public unsafe UpdateConfiguration SetForcedUpgrade (bool forcedUpgrade)
		{
			const string __id = "setForcedUpgrade.(Z)Lcom/dalvarix/appupdate/config/UpdateConfiguration;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (forcedUpgrade);
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<UpdateConfiguration> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dalvarix.appupdate.config']/class[@name='UpdateConfiguration']/method[@name='setShowBgdToast' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setShowBgdToast", "(Z)Lcom/dalvarix/appupdate/config/UpdateConfiguration;", "")]
		public unsafe UpdateConfiguration SetShowBgdToast (bool showBgdToast)
		{
			const string __id = "setShowBgdToast.(Z)Lcom/dalvarix/appupdate/config/UpdateConfiguration;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (showBgdToast);
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<UpdateConfiguration> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dalvarix.appupdate.config']/class[@name='UpdateConfiguration']/method[@name='setDialogImage' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setDialogImage", "(I)Lcom/dalvarix/appupdate/config/UpdateConfiguration;", "")]
		public unsafe UpdateConfiguration SetDialogImage (int dialogImage)
		{
			// (I) passes the value unchanged as a 32-bit Java int; no range is checked here, so
			// any int reaches the Java setter.
			const string __id = "setDialogImage.(I)Lcom/dalvarix/appupdate/config/UpdateConfiguration;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (dialogImage);
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<UpdateConfiguration> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dalvarix.appupdate.config']/class[@name='UpdateConfiguration']/method[@name='setDialogButtonColor' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setDialogButtonColor", "(I)Lcom/dalvarix/appupdate/config/UpdateConfiguration;", "")]
		public unsafe UpdateConfiguration SetDialogButtonColor (int dialogButtonColor)
		{
			const string __id = "setDialogButtonColor.(I)Lcom/dalvarix/appupdate/config/UpdateConfiguration;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (dialogButtonColor);
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<UpdateConfiguration> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dalvarix.appupdate.config']/class[@name='UpdateConfiguration']/method[@name='setShowNotification' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setShowNotification", "(Z)Lcom/dalvarix/appupdate/config/UpdateConfiguration;", "")]
		public unsafe UpdateConfiguration SetShowNotification (bool showNotification)
		{
			const string __id = "setShowNotification.(Z)Lcom/dalvarix/appupdate/config/UpdateConfiguration;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (showNotification);
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<UpdateConfiguration> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}
}
