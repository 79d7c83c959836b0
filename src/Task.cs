using System;
using Android.Runtime;
using Java.Interop;

namespace Xamarin.Google.Android.Play.Core.Tasks
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.google.android.play.core.tasks']/class[@name='Task']"
    [global::Android.Runtime.Register ("com/google/android/play/core/tasks/Task", DoNotGenerateAcw=true)]
    [global::Java.Interop.JavaTypeParameters (new string [] { "ResultT" })]
    public partial class Task : global::Java.Lang.Object {

        /// <summary>
        /// Called by the runtime when a Java task must be surfaced as Task.
        /// </summary>
        protected Task (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }
    }
}
