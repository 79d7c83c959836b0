/*
 * Checks both directions of the listener binding against JNIEnv. In one, Java calls listeners
 * implemented in C# through CallVoidMethod. In the other, C# calls wrappers of listeners made with
 * AllocObject, and the test reads back the calls those listeners recorded. JNIEnv keeps static
 * state, so handle numbers keep growing from one test to the next. Each test makes fresh
 * listeners, so every call list it reads starts empty.
 */
using System;
using System.Linq;
using Android.Runtime;
using Xamarin.Google.Android.Play.Core.Tasks;
using Xunit;

// One class, so that the tests share the runtime stand-in one at a time.
public class ListenerTests {

    const string Package = "com/google/android/play/core/tasks/";

    class Listener : Java.Lang.Object, IOnCompleteListener, IOnSuccessListener, IOnFailureListener {

        /// <summary>
        /// Holds the last argument delivered to any of the three methods, so each check has to
        /// follow the call it concerns.
        /// </summary>
        public IJavaObject Received;

        public void OnComplete (Task p0) => Received = p0;

        public void OnSuccess (Java.Lang.Object p0) => Received = p0;

        public void OnFailure (Java.Lang.Exception p0) => Received = p0;
    }

    /// <summary>
    /// Mirrors a Java call: it looks up the class and method IDs and passes arg as the only
    /// argument, and the call is dispatched through the [Register] attribute that matches name and
    /// signature.
    /// </summary>
    static void Send (Listener listener, string type, string name, string signature, IntPtr arg)
    {
        JNIEnv.CallVoidMethod (listener.Handle, JNIEnv.GetMethodID (JNIEnv.FindClass (Package + type), name, signature), new JValue (arg));
    }

    static T Wrap<T> (string type) where T : class, IJavaObject
    {
        var listener = MadeInJava<T> (Package + type);
        // GetObject picks the wrapper class by the interface's [Register] connector; for example
        // "OnCompleteListener" must give
        // Xamarin.Google.Android.Play.Core.Tasks.IOnCompleteListenerInvoker.
        Assert.Equal ("Xamarin.Google.Android.Play.Core.Tasks.I" + type + "Invoker", listener.GetType ().FullName);
        return listener;
    }

    static T MadeInJava<T> (string jniClassName) where T : class, IJavaObject
    {
        // The handle gets its own call list, so calls on it are recorded and not dispatched.
        return Java.Lang.Object.GetObject<T> (JNIEnv.AllocObject (jniClassName), JniHandleOwnership.DoNotTransfer);
    }

    static void AssertReceived (IJavaObject listener, string name, string signature, params IJavaObject [] sent)
    {
        // Compares the sent handles with the recorded calls, in order. Single fails if a call
        // recorded anything other than one argument.
        Assert.Equal (sent.Select (o => (name, signature, o.Handle)), JNIEnv.CallsReceived (listener.Handle).Select (c => (c.Name, c.Signature, c.Args.Single ())));
    }

    [Fact]
    public void JavaCallsOnComplete ()
    {
        var listener = new Listener ();
        // Two distinct tasks show that each call delivers its own argument and does not reuse the
        // first wrapper.
        foreach (var task in new [] { JNIEnv.AllocObject (Package + "Task"), JNIEnv.AllocObject (Package + "Task") }) {
            Send (listener, "OnCompleteListener", "onComplete", "(Lcom/google/android/play/core/tasks/Task;)V", task);
            Assert.Equal (task, Assert.IsType<Task> (listener.Received).Handle);
        }
    }

    [Fact]
    public void JavaCallsOnSuccess ()
    {
        var listener = new Listener ();
        var result = new Java.Lang.Object ();
        Send (listener, "OnSuccessListener", "onSuccess", "(Ljava/lang/Object;)V", result.Handle);
        // The result made in C# is already a peer, so the listener must get that very object and
        // not a new wrapper.
        Assert.Same (result, listener.Received);
        // A zero handle stands for Java null, and GetObject turns it into null.
        Send (listener, "OnSuccessListener", "onSuccess", "(Ljava/lang/Object;)V", IntPtr.Zero);
        Assert.Null (listener.Received);
    }

    [Fact]
    public void JavaCallsOnFailure ()
    {
        var listener = new Listener ();
        foreach (var exception in new [] { JNIEnv.AllocObject ("java/lang/Exception"), JNIEnv.AllocObject ("java/lang/Exception") }) {
            Send (listener, "OnFailureListener", "onFailure", "(Ljava/lang/Exception;)V", exception);
            Assert.Equal (exception, Assert.IsType<Java.Lang.Exception> (listener.Received).Handle);
        }
    }

    [Fact]
    public void OnCompleteReachesJavaListener ()
    {
        var listener = Wrap<IOnCompleteListener> ("OnCompleteListener");
        var tasks = new [] { MadeInJava<Task> (Package + "Task"), MadeInJava<Task> (Package + "Task") };
        foreach (var task in tasks)
            listener.OnComplete (task);
        AssertReceived (listener, "onComplete", "(Lcom/google/android/play/core/tasks/Task;)V", tasks);
    }

    [Fact]
    public void OnSuccessReachesJavaListener ()
    {
        var listener = Wrap<IOnSuccessListener> ("OnSuccessListener");
        // Mixes an object made on the Java side with one made in C#; the handles of both must
        // reach the Java listener.
        var results = new [] { MadeInJava<Java.Lang.Object> ("java/lang/String"), new Java.Lang.Object () };
        foreach (var result in results)
            listener.OnSuccess (result);
        AssertReceived (listener, "onSuccess", "(Ljava/lang/Object;)V", results);
    }

    [Fact]
    public void OnFailureReachesJavaListener ()
    {
        var listener = Wrap<IOnFailureListener> ("OnFailureListener");
        var exceptions = new [] { MadeInJava<Java.Lang.Exception> ("java/lang/Exception"), MadeInJava<Java.Lang.Exception> ("java/lang/Exception") };
        foreach (var exception in exceptions)
            listener.OnFailure (exception);
        AssertReceived (listener, "onFailure", "(Ljava/lang/Exception;)V", exceptions);
    }
}
