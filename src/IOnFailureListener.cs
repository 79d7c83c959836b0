/*
 * Bridges Play Core failure callbacks between Java and .NET. The interface maps onFailure, whose
 * only argument is a java.lang.Exception, and its Register attribute ties it to
 * IOnFailureListenerInvoker. Java calls reach managed code through a handler delegate built on
 * first request and through n_OnFailure, which wraps the raw handles. Managed calls on an invoker
 * are sent back to the Java object through a method ID looked up once per instance.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Xamarin.Google.Android.Play.Core.Tasks
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='com.google.android.play.core.tasks']/interface[@name='OnFailureListener']"
    [Register ("com/google/android/play/core/tasks/OnFailureListener", "", "Xamarin.Google.Android.Play.Core.Tasks.IOnFailureListenerInvoker")]
    public partial interface IOnFailureListener : global::Android.Runtime.IJavaObject {
        
        // Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.play.core.tasks']/interface[@name='OnFailureListener']/method[@name='onFailure' and count(parameter)=1 and parameter[1][@type='java.lang.Exception']]"
        [Register ("onFailure", "(Ljava/lang/Exception;)V", "GetOnFailure_Ljava_lang_Exception_Handler:Xamarin.Google.Android.Play.Core.Tasks.IOnFailureListenerInvoker, Xamarin.Google.Android.Play.Core")]
        void OnFailure (global::Java.Lang.Exception p0);
    }

    /// <summary>
    /// No Java callable wrapper is made for this class, so it only stands in for Java objects that
    /// already implement OnFailureListener.
    /// </summary>
    [global::Android.Runtime.Register ("com/google/android/play/core/tasks/OnFailureListener", DoNotGenerateAcw=true)]
    internal class IOnFailureListenerInvoker : global::Java.Lang.Object, IOnFailureListener {
        
        /// <summary>
        /// Shared JNI class reference, resolved once at type initialization and used for
        /// ThresholdClass and the onFailure method ID.
        /// </summary>
        static IntPtr class_ref = JNIEnv.FindClass ("com/google/android/play/core/tasks/OnFailureListener");

        /// <summary>
        /// transfer tells the base class whether the JNI reference in handle now belongs to this
        /// wrapper.
        /// </summary>
        public IOnFailureListenerInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer)
        {
        }

        protected override global::System.IntPtr ThresholdClass {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType {
            get { return typeof (IOnFailureListenerInvoker); }
        }
        
        /// <summary>
        /// Null until GetOnFailure_Ljava_lang_Exception_Handler first runs.
        /// </summary>
        static Delegate cb_onFailure_Ljava_lang_Exception_;
#pragma warning disable 0169
        /// <summary>
        /// Reached by name from the interface's Register connector; it creates the wrapped delegate
        /// once and returns that same instance on later calls.
        /// </summary>
        static Delegate GetOnFailure_Ljava_lang_Exception_Handler ()
        {
            if (cb_onFailure_Ljava_lang_Exception_ == null)
                cb_onFailure_Ljava_lang_Exception_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnFailure_Ljava_lang_Exception_);
            return cb_onFailure_Ljava_lang_Exception_;
        }

        /// <summary>
        /// native_p0 is the Java exception handle, and it reaches the managed listener as a
        /// Java.Lang.Exception wrapper.
        /// </summary>
        static void n_OnFailure_Ljava_lang_Exception_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            // Both handles belong to the ongoing JNI call, so DoNotTransfer leaves their ownership
            // with the caller.
            global::Xamarin.Google.Android.Play.Core.Tasks.IOnFailureListener __this = global::Java.Lang.Object.GetObject<global::Xamarin.Google.Android.Play.Core.Tasks.IOnFailureListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Java.Lang.Exception p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Exception> (native_p0, JniHandleOwnership.DoNotTransfer)!;
            __this.OnFailure (p0);
        }
#pragma warning restore 0169
        
        /// <summary>
        /// Zero until the first OnFailure call on this instance stores the JNI method ID.
        /// </summary>
        IntPtr id_onFailure_Ljava_lang_Exception_;
        
        // Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.play.core.tasks']/interface[@name='OnFailureListener']/method[@name='onFailure' and count(parameter)=1 and parameter[1][@type='java.lang.Exception']]"
        [Register ("onFailure", "(Ljava/lang/Exception;)V", "GetOnFailure_Ljava_lang_Exception_Handler:Xamarin.Google.Android.Play.Core.Tasks.IOnFailureListenerInvoker, Xamarin.Google.Android.Play.Core")]
        public unsafe void OnFailure (global::Java.Lang.Exception p0)
        {
            if (id_onFailure_Ljava_lang_Exception_ == IntPtr.Zero)
                id_onFailure_Ljava_lang_Exception_ = JNIEnv.GetMethodID (class_ref, "onFailure", "(Ljava/lang/Exception;)V");
            // One JValue on the stack carries the exception argument.
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (p0);
            JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onFailure_Ljava_lang_Exception_, __args);
        }
        
    }

}
