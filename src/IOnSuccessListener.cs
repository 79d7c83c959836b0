/*
 * Connects Play Core success callbacks across the Java and .NET boundary. The Java method takes a
 * generic ResultT, but its JNI signature uses java.lang.Object, so the managed OnSuccess receives
 * a Java.Lang.Object that the listener must convert to the concrete result type itself.
 * IOnSuccessListenerInvoker wraps Java implementations: Java calls go through the handler delegate
 * and n_OnSuccess, and .NET calls go through a cached method ID to JNIEnv.CallVoidMethod.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Xamarin.Google.Android.Play.Core.Tasks
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='com.google.android.play.core.tasks']/interface[@name='OnSuccessListener']"
    [Register ("com/google/android/play/core/tasks/OnSuccessListener", "", "Xamarin.Google.Android.Play.Core.Tasks.IOnSuccessListenerInvoker")]
    [global::Java.Interop.JavaTypeParameters (new string [] { "ResultT" })]
    public partial interface IOnSuccessListener : global::Android.Runtime.IJavaObject {
        
        // Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.play.core.tasks']/interface[@name='OnSuccessListener']/method[@name='onSuccess' and count(parameter)=1 and parameter[1][@type='ResultT']]"
        [Register ("onSuccess", "(Ljava/lang/Object;)V", "GetOnSuccess_Ljava_lang_Object_Handler:Xamarin.Google.Android.Play.Core.Tasks.IOnSuccessListenerInvoker, Xamarin.Google.Android.Play.Core")]
        void OnSuccess (global::Java.Lang.Object p0);
    }

    /// <summary>
    /// With DoNotGenerateAcw set, no Java side is made for this class, and it serves only as a
    /// wrapper around existing Java listeners.
    /// </summary>
    [global::Android.Runtime.Register ("com/google/android/play/core/tasks/OnSuccessListener", DoNotGenerateAcw=true)]
    internal class IOnSuccessListenerInvoker : global::Java.Lang.Object, IOnSuccessListener {
        
        /// <summary>
        /// Resolved once per type and reused for ThresholdClass and the GetMethodID call.
        /// </summary>
        static IntPtr class_ref = JNIEnv.FindClass ("com/google/android/play/core/tasks/OnSuccessListener");

        /// <summary>
        /// The base constructor uses transfer to decide whether this wrapper takes ownership of
        /// handle.
        /// </summary>
        public IOnSuccessListenerInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer)
        {
        }

        protected override global::System.IntPtr ThresholdClass {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType {
            get { return typeof (IOnSuccessListenerInvoker); }
        }
        
        /// <summary>
        /// Stays null until the connector named in the Register attribute first asks for the
        /// handler.
        /// </summary>
        static Delegate cb_onSuccess_Ljava_lang_Object_;
#pragma warning disable 0169
        /// <summary>
        /// Lazily wraps n_OnSuccess into a delegate and keeps returning that cached instance.
        /// </summary>
        static Delegate GetOnSuccess_Ljava_lang_Object_Handler ()
        {
            if (cb_onSuccess_Ljava_lang_Object_ == null)
                cb_onSuccess_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnSuccess_Ljava_lang_Object_);
            return cb_onSuccess_Ljava_lang_Object_;
        }

        /// <summary>
        /// native_p0 is the untyped result object, since the JNI signature is
        /// (Ljava/lang/Object;)V.
        /// </summary>
        static void n_OnSuccess_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Xamarin.Google.Android.Play.Core.Tasks.IOnSuccessListener __this = global::Java.Lang.Object.GetObject<global::Xamarin.Google.Android.Play.Core.Tasks.IOnSuccessListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // The result is wrapped as a plain Java.Lang.Object, with DoNotTransfer because the
            // handle is borrowed from the call.
            global::Java.Lang.Object p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p0, JniHandleOwnership.DoNotTransfer)!;
            __this.OnSuccess (p0);
        }
#pragma warning restore 0169
        
        /// <summary>
        /// Per-instance method ID that stays IntPtr.Zero until the first OnSuccess call.
        /// </summary>
        IntPtr id_onSuccess_Ljava_lang_Object_;
        
        // Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.play.core.tasks']/interface[@name='OnSuccessListener']/method[@name='onSuccess' and count(parameter)=1 and parameter[1][@type='ResultT']]"
        [Register ("onSuccess", "(Ljava/lang/Object;)V", "GetOnSuccess_Ljava_lang_Object_Handler:Xamarin.Google.Android.Play.Core.Tasks.IOnSuccessListenerInvoker, Xamarin.Google.Android.Play.Core")]
        [global::Java.Interop.JavaTypeParameters (new string [] { "ResultT" })]
        public unsafe void OnSuccess (global::Java.Lang.Object p0)
        {
            if (id_onSuccess_Ljava_lang_Object_ == IntPtr.Zero)
                id_onSuccess_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "onSuccess", "(Ljava/lang/Object;)V");
            // Holds the single result argument on the stack for the call.
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (p0);
            // The Java method returns void, so only side effects on the Java listener result from
            // this call.
            JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onSuccess_Ljava_lang_Object_, __args);
        }
        
    }

}
