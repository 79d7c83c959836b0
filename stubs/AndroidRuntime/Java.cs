// A stand-in for the Android runtime's Java.Lang and Java.Interop types, which ship only for Android devices.
using System;
using System.Reflection;
using Android.Runtime;

namespace Java.Lang
{
    public class Object : IJavaObject {

        /// <summary>
        /// Makes an object implemented in C#: Java calls on its handle reach its registered methods.
        /// </summary>
        public Object () : this (JNIEnv.NewHandle (), JniHandleOwnership.DoNotTransfer)
        {
        }

        /// <summary>
        /// Wraps the Java object behind handle and becomes its peer.
        /// </summary>
        public Object (IntPtr handle, JniHandleOwnership transfer)
        {
            Handle = handle;
            JNIEnv.Peers [handle] = this;
        }

        public IntPtr Handle { get; }

        protected virtual IntPtr ThresholdClass {
            get { return IntPtr.Zero; }
        }

        protected virtual Type ThresholdType {
            get { return typeof (Object); }
        }

        public static T GetObject<T> (IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
        {
            return GetObject<T> (handle, transfer);
        }

        /// <summary>
        /// The handle's peer, else a new wrapper: for an interface, the invoker that its [Register] names.
        /// </summary>
        public static T GetObject<T> (IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
        {
            if (handle == IntPtr.Zero)
                return null;
            if (JNIEnv.Peers.TryGetValue (handle, out var peer))
                return (T) (IJavaObject) peer;
            var type = typeof (T).IsInterface ? typeof (T).Assembly.GetType (typeof (T).GetCustomAttribute<RegisterAttribute> ().Connector, true) : typeof (T);
            return (T) Activator.CreateInstance (type, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object [] { handle, transfer }, null);
        }
    }

    public class Exception : Object {

        public Exception (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
        {
        }
    }
}

namespace Java.Interop
{
    [AttributeUsage (AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method)]
    public sealed class JavaTypeParametersAttribute : Attribute {

        public JavaTypeParametersAttribute (string [] typeParameters)
        {
        }
    }
}
