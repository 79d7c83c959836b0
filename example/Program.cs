// The library's start: plays the Java side through the runtime stand-in in stubs/, calls
// listeners both ways, and prints what the other side received.
using System;
using Android.Runtime;
using Xamarin.Google.Android.Play.Core.Tasks;

// Prefix for the JNI class names passed to FindClass and AllocObject, with slashes as in a JNI
// signature.
const string Package = "com/google/android/play/core/tasks/";

// Java calls a listener written in C#.
var listener = new Listener ();
// The listener was made with new, so its handle has no call list, and CallVoidMethod dispatches
// through the matching [Register] attribute. The listener holds handle 1 and AllocObject returns
// 2, so the line printed reads "handle 2".
Send (listener, "OnCompleteListener", "onComplete", "(Lcom/google/android/play/core/tasks/Task;)V", JNIEnv.AllocObject (Package + "Task"));
Send (listener, "OnSuccessListener", "onSuccess", "(Ljava/lang/Object;)V", JNIEnv.AllocObject ("java/lang/String"));
Send (listener, "OnFailureListener", "onFailure", "(Ljava/lang/Exception;)V", JNIEnv.AllocObject ("java/lang/Exception"));

// C# calls a listener written in Java.
var task = Java.Lang.Object.GetObject<Task> (JNIEnv.AllocObject (Package + "Task"), JniHandleOwnership.DoNotTransfer);
// AllocObject makes the handle, so calls on it are recorded, and GetObject builds the class that
// the interface's connector names.
var onComplete = Wrap<IOnCompleteListener> ("OnCompleteListener");
onComplete.OnComplete (task);
Show (onComplete, "task", task);
// Made in C#: it is registered as a peer but has no call list.
var result = new Java.Lang.Object ();
var onSuccess = Wrap<IOnSuccessListener> ("OnSuccessListener");
onSuccess.OnSuccess (result);
Show (onSuccess, "result", result);
var exception = Java.Lang.Object.GetObject<Java.Lang.Exception> (JNIEnv.AllocObject ("java/lang/Exception"), JniHandleOwnership.DoNotTransfer);
var onFailure = Wrap<IOnFailureListener> ("OnFailureListener");
onFailure.OnFailure (exception);
Show (onFailure, "exception", exception);

static void Send (IJavaObject listener, string type, string name, string signature, IntPtr arg)
{
    Console.WriteLine ($"Java calls {name} with handle {arg}");
    JNIEnv.CallVoidMethod (listener.Handle, JNIEnv.GetMethodID (JNIEnv.FindClass (Package + type), name, signature), new JValue (arg));
}

static T Wrap<T> (string type) where T : class, IJavaObject
{
    return Java.Lang.Object.GetObject<T> (JNIEnv.AllocObject (Package + type), JniHandleOwnership.DoNotTransfer);
}

static void Show (IJavaObject listener, string what, IJavaObject arg)
{
    Console.WriteLine ($"C# calls {listener.GetType ().Name} with {what} {arg.Handle}");
    // CallsReceived throws for a handle that AllocObject did not make, so Show suits only
    // listeners made on the Java side.
    foreach (var call in JNIEnv.CallsReceived (listener.Handle))
        Console.WriteLine ($"  Java listener received {call.Name}{call.Signature} with handle {string.Join (", ", call.Args)}");
}

class Listener : Java.Lang.Object, IOnCompleteListener, IOnSuccessListener, IOnFailureListener {

    public void OnComplete (Task p0)
    {
        Console.WriteLine ($"  C# OnComplete received {p0.GetType ().Name} {p0.Handle}");
    }

    public void OnSuccess (Java.Lang.Object p0)
    {
        // The null-conditional operators let a null result print, which is what a zero handle
        // becomes.
        Console.WriteLine ($"  C# OnSuccess received {p0?.GetType ().Name} {p0?.Handle}");
    }

    public void OnFailure (Java.Lang.Exception p0)
    {
        Console.WriteLine ($"  C# OnFailure received {p0.GetType ().Name} {p0.Handle}");
    }
}
