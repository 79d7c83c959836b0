/*
 * Lets .NET and Java code pass Play Core task completion callbacks both ways. IOnCompleteListener
 * mirrors the Java interface, and its Register attribute names IOnCompleteListenerInvoker as the
 * type that wraps a Java object implementing it. Calls from Java go through the static handler
 * delegate, which turns the raw JNI handles into managed objects and calls the managed OnComplete.
 * Calls from .NET on an invoker go the other way, through a cached method ID and
 * JNIEnv.CallVoidMethod on the wrapped Java object.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Xamarin.Google.Android.Play.Core.Tasks
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='com.google.android.play.core.tasks']/interface[@name='OnCompleteListener']"
    [Register ("com/google/android/play/core/tasks/OnCompleteListener", "", "Xamarin.Google.Android.Play.Core.Tasks.IOnCompleteListenerInvoker")]
    [global::Java.Interop.JavaTypeParameters (new string [] { "ResultT" })]
    public partial interface IOnCompleteListener : global::Android.Runtime.IJavaObject {
        
        // Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.play.core.tasks']/interface[@name='OnCompleteListener']/method[@name='onComplete' and count(parameter)=1 and parameter[1][@type='Task']]"
        [Register ("onComplete", "(Lcom/google/android/play/core/tasks/Task;)V", "GetOnComplete_Lcom_google_android_play_core_tasks_Task_Handler:Xamarin.Google.Android.Play.Core.Tasks.IOnCompleteListenerInvoker, Xamarin.Google.Android.Play.Core")]
        void OnComplete (global::Xamarin.Google.Android.Play.Core.Tasks.Task p0);
    }

    /// <summary>
    /// DoNotGenerateAcw=true means no Java callable wrapper is made for this class, so it only
    /// wraps Java objects that already implement the interface.
    /// </summary>
    [global::Android.Runtime.Register ("com/google/android/play/core/tasks/OnCompleteListener", DoNotGenerateAcw=true)]
    internal class IOnCompleteListenerInvoker : global::Java.Lang.Object, IOnCompleteListener {
        
        /// <summary>
        /// Looked up once, when the type is first initialized, and shared by all instances both as
        /// ThresholdClass and for the method ID lookup in OnComplete.
        /// </summary>
        static IntPtr class_ref = JNIEnv.FindClass ("com/google/android/play/core/tasks/OnCompleteListener");

        /// <summary>
        /// handle and transfer pass unchanged to Java.Lang.Object, where transfer decides whether
        /// this wrapper takes ownership of the JNI reference.
        /// </summary>
        public IOnCompleteListenerInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer)
        {
        }

        /// <summary>
        /// Tells the Java.Lang.Object base which Java class this wrapper stands for.
        /// </summary>
        protected override global::System.IntPtr ThresholdClass {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType {
            get { return typeof (IOnCompleteListenerInvoker); }
        }
        
        /// <summary>
        /// Holds the Java-to-.NET delegate, null until the handler getter first runs.
        /// </summary>
        static Delegate cb_onComplete_Lcom_google_android_play_core_tasks_Task_;
#pragma warning disable 0169
        /// <summary>
        /// Found by name through the connector string in the interface's Register attribute; it
        /// wraps n_OnComplete on the first call and returns the same delegate afterwards.
        /// </summary>
        static Delegate GetOnComplete_Lcom_google_android_play_core_tasks_Task_Handler ()
        {
            if (cb_onComplete_Lcom_google_android_play_core_tasks_Task_ == null)
                cb_onComplete_Lcom_google_android_play_core_tasks_Task_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnComplete_Lcom_google_android_play_core_tasks_Task_);
            return cb_onComplete_Lcom_google_android_play_core_tasks_Task_;
        }

        /// <summary>
        /// Entry point from Java, where native__this is the listener object and native_p0 is the
        /// task argument.
        /// </summary>
        static void n_OnComplete_Lcom_google_android_play_core_tasks_Task_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            // DoNotTransfer is used because both handles are only borrowed for this JNI call, so
            // the wrappers obtained here take no ownership of them.
            global::Xamarin.Google.Android.Play.Core.Tasks.IOnCompleteListener __this = global::Java.Lang.Object.GetObject<global::Xamarin.Google.Android.Play.Core.Tasks.IOnCompleteListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Xamarin.Google.Android.Play.Core.Tasks.Task p0 = global::Java.Lang.Object.GetObject<global::Xamarin.Google.Android.Play.Core.Tasks.Task> (native_p0, JniHandleOwnership.DoNotTransfer)!;
            __this.OnComplete (p0);
        }
#pragma warning restore 0169
        
        /// <summary>
        /// Per-instance cache, where IntPtr.Zero means the method ID has not yet been looked up.
        /// </summary>
        IntPtr id_onComplete_Lcom_google_android_play_core_tasks_Task_;
        
        // Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.play.core.tasks']/interface[@name='OnCompleteListener']/method[@name='onComplete' and count(parameter)=1 and parameter[1][@type='Task']]"
        [Register ("onComplete", "(Lcom/google/android/play/core/tasks/Task;)V", "GetOnComplete_Lcom_google_android_play_core_tasks_Task_Handler:Xamarin.Google.Android.Play.Core.Tasks.IOnCompleteListenerInvoker, Xamarin.Google.Android.Play.Core")]
        [global::Java.Interop.JavaTypeParameters (new string [] { "ResultT" })]
        public unsafe void OnComplete (global::Xamarin.Google.Android.Play.Core.Tasks.Task p0)
        {
            if (id_onComplete_Lcom_google_android_play_core_tasks_Task_ == IntPtr.Zero)
                id_onComplete_Lcom_google_android_play_core_tasks_Task_ = JNIEnv.GetMethodID (class_ref, "onComplete", "(Lcom/google/android/play/core/tasks/Task;)V");
            // A single stack slot holds the one task argument for the JNI call.
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (p0);
            JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onComplete_Lcom_google_android_play_core_tasks_Task_, __args);
        }
        
    }

}
