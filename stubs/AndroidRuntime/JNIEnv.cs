// A stand-in for the Android runtime's JNIEnv: it plays the Java VM in-process, for objects
// implemented in C# and for objects made on the Java side.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Android.Runtime
{
    /// <summary>
    /// A call that an object made on the Java side received: it stands for the Java code that would run.
    /// </summary>
    public record JavaCall (string Name, string Signature, IntPtr [] Args);

    public static class JNIEnv {

        static int last_handle;
        static readonly Dictionary<string, IntPtr> classes = new Dictionary<string, IntPtr> ();
        static readonly List<(IntPtr Class, string Name, string Signature)> methods = new List<(IntPtr, string, string)> ();
        // The calls received by each object made on the Java side, by handle.
        static readonly Dictionary<IntPtr, List<JavaCall>> calls = new Dictionary<IntPtr, List<JavaCall>> ();

        internal static readonly Dictionary<IntPtr, global::Java.Lang.Object> Peers = new Dictionary<IntPtr, global::Java.Lang.Object> ();

        internal static IntPtr NewHandle ()
        {
            return (IntPtr) (++last_handle);
        }

        public static IntPtr FindClass (string classname)
        {
            if (!classes.TryGetValue (classname, out var kls))
                classes [classname] = kls = NewHandle ();
            return kls;
        }

        public static IntPtr GetMethodID (IntPtr kls, string name, string signature)
        {
            if (!methods.Contains ((kls, name, signature)))
                methods.Add ((kls, name, signature));
            return (IntPtr) (methods.IndexOf ((kls, name, signature)) + 1);
        }

        /// <summary>
        /// Makes an object on the Java side, implemented in Java.
        /// </summary>
        public static IntPtr AllocObject (string jniClassName)
        {
            var handle = NewHandle ();
            calls [handle] = new List<JavaCall> ();
            return handle;
        }

        public static IReadOnlyList<JavaCall> CallsReceived (IntPtr jobject)
        {
            return calls [jobject];
        }

        public static unsafe void CallVoidMethod (IntPtr jobject, IntPtr jmethod, params JValue [] parms)
        {
            fixed (JValue* args = parms)
                CallVoidMethod (jobject, jmethod, args);
        }

        /// <summary>
        /// On an object made on the Java side, keeps the call; on one implemented in C#, calls the
        /// handler that the method's [Register] connector names, as the runtime registers it.
        /// </summary>
        public static unsafe void CallVoidMethod (IntPtr jobject, IntPtr jmethod, JValue* parms)
        {
            var (_, name, signature) = methods [(int) jmethod - 1];
            var args = new IntPtr [CountParameters (signature)];
            for (int i = 0; i < args.Length; i++)
                args [i] = parms [i].l;
            if (calls.TryGetValue (jobject, out var received)) {
                received.Add (new JavaCall (name, signature, args));
                return;
            }
            var type = Peers [jobject].GetType ();
            var register = type.GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .Concat (type.GetInterfaces ().SelectMany (i => i.GetMethods ()))
                .Select (m => m.GetCustomAttribute<RegisterAttribute> ())
                .FirstOrDefault (r => r != null && r.Name == name && r.Signature == signature)
                ?? throw new MissingMethodException (type.FullName, name + signature);
            var connector = register.Connector.Split (':', 2);
            var handler = Type.GetType (connector [1], true).GetMethod (connector [0], BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
            var callback = (Delegate) handler.Invoke (null, null);
            callback.DynamicInvoke (new object [] { IntPtr.Zero, jobject }.Concat (args.Cast<object> ()).ToArray ());
        }

        static int CountParameters (string signature)
        {
            int count = 0;
            for (int i = 1; signature [i] != ')'; i++, count++) {
                while (signature [i] == '[')
                    i++;
                if (signature [i] == 'L')
                    i = signature.IndexOf (';', i);
            }
            return count;
        }
    }
}
