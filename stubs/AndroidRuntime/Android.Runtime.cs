// A stand-in for the Android runtime's binding types, which ship only for Android devices.
using System;

namespace Android.Runtime
{
    [AttributeUsage (AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method)]
    public sealed class RegisterAttribute : Attribute {

        public RegisterAttribute (string name)
        {
            Name = name;
        }

        public RegisterAttribute (string name, string signature, string connector) : this (name)
        {
            Signature = signature;
            Connector = connector;
        }

        public string Name { get; }

        public string Signature { get; }

        /// <summary>
        /// On a method, "Handler:Type, Assembly"; on an interface, the name of its invoker type.
        /// </summary>
        public string Connector { get; }

        public bool DoNotGenerateAcw { get; set; }
    }

    public interface IJavaObject {

        IntPtr Handle { get; }
    }

    public enum JniHandleOwnership {
        DoNotTransfer = 0,
    }

    /// <summary>
    /// One argument of a JNI call: here always an object reference.
    /// </summary>
    public struct JValue {

        internal IntPtr l;

        public JValue (IntPtr value)
        {
            l = value;
        }

        public JValue (IJavaObject value) : this (value == null ? IntPtr.Zero : value.Handle)
        {
        }
    }

    public static class JNINativeWrapper {

        public static Delegate CreateDelegate (Delegate dlg)
        {
            return dlg;
        }
    }
}
