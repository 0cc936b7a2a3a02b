// Stand-in for the Java VM under Xamarin.Android: a table of handles to objects. A Java object
// is a JObject (written in C# by a stand-in of a Java library, or the Java half of a managed
// object), or a plain .NET object standing for a Java array or stream. A Java class is found by
// name among the stand-ins' [JavaClass] types and the bindings' [Register] types; a managed
// subclass gets a class of its own whose methods reach its overrides through the connectors
// that its Register attributes name, the way Java reaches the n_ handlers.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using Android.Runtime;

namespace Java.Vm
{
    /// <summary>Marks a C# class as the body of the Java class of that name.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class JavaClassAttribute : Attribute
    {
        public JavaClassAttribute(string name, params string[] interfaces) { Name = name; Interfaces = interfaces; }
        public string Name { get; }
        public string[] Interfaces { get; }
    }

    /// <summary>Marks a C# method as the Java method of that name and JNI signature.</summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class JavaMethodAttribute : Attribute
    {
        public JavaMethodAttribute(string name, string signature) { Name = name; Signature = signature; }
        public string Name { get; }
        public string Signature { get; }
    }

    /// <summary>java.lang.Object: a Java object, and the Java half of a managed one.</summary>
    [JavaClass("java/lang/Object")]
    public class JObject
    {
        /// <summary>A Java object of the class that its C# type is the body of.</summary>
        public JObject()
        {
            Class = JavaVM.FindClass(GetType().GetCustomAttribute<JavaClassAttribute>().Name);
        }

        public JavaClass Class { get; internal set; }
        internal Java.Lang.Object Peer { get; set; }

        [JavaMethod("<init>", "()V")]
        public void Init() { }

        /// <summary>A virtual Java call on this object.</summary>
        public object Invoke(string name, string signature, params object[] args) => JavaVM.Call(this, Class, name, signature, args);
    }

    public class JavaClass
    {
        internal readonly Dictionary<string, Func<object, object[], object>> Methods = new Dictionary<string, Func<object, object[], object>>();
        internal Type Body;

        public string Name { get; internal set; }
        public JavaClass Super { get; internal set; }
        public List<JavaClass> Interfaces { get; } = new List<JavaClass>();

        internal Func<object, object[], object> Find(string key) =>
            Methods.TryGetValue(key, out var method) ? method : Super?.Find(key);

        internal bool IsA(JavaClass other) =>
            this == other || Super?.IsA(other) == true || Interfaces.Any(i => i.IsA(other));
    }

    public static class JavaVM
    {
        static readonly object gate = new object();
        static readonly Dictionary<IntPtr, object> refs = new Dictionary<IntPtr, object>();
        static readonly Dictionary<string, JavaClass> classes = new Dictionary<string, JavaClass>();
        static readonly List<string> methodIds = new List<string> { null };
        static List<Type> classPath;
        static long next = 0x1000;

        public static IntPtr NewRef(object target)
        {
            if (target == null)
                return IntPtr.Zero;
            lock (gate)
            {
                // Handles count up from 0x1000 and are never reused. A deleted or unknown handle
                // makes Target throw ArgumentException, where JNI leaves the use of a stale
                // reference undefined.
                var handle = new IntPtr(next++);
                refs[handle] = target;
                return handle;
            }
        }

        public static object Target(IntPtr handle)
        {
            if (handle == IntPtr.Zero)
                return null;
            lock (gate)
                return refs.TryGetValue(handle, out var target) ? target : throw new ArgumentException($"invalid JNI handle 0x{handle.ToInt64():x}");
        }

        public static void DeleteRef(IntPtr handle)
        {
            lock (gate)
                refs.Remove(handle);
        }

        public static IntPtr MethodId(string name, string signature)
        {
            lock (gate)
            {
                // Ids are per name and signature rather than per class, so all classes share one
                // id for the same method key. Slot 0 holds null, so no method gets IntPtr.Zero,
                // the value that JNI's GetMethodID returns on failure.
                int id = methodIds.IndexOf(name + signature);
                if (id < 0)
                {
                    id = methodIds.Count;
                    methodIds.Add(name + signature);
                }
                return new IntPtr(id);
            }
        }

        public static string MethodKey(IntPtr id) => methodIds[id.ToInt32()];

        /// <summary>
        /// Anything that is not a JObject, such as an array or a stream, reports java/lang/Object
        /// as its class, whereas in a JVM an array has its own array class.
        /// </summary>
        public static JavaClass ClassOf(object target) => (target as JObject)?.Class ?? FindClass("java/lang/Object");

        public static object Call(object target, JavaClass start, string name, string signature, object[] args)
        {
            // A missing method is thrown as a plain Java.Lang.Throwable with the error name in its
            // message, not as a java.lang.NoSuchMethodError; FindClass does the same for
            // NoClassDefFoundError.
            var method = start.Find(name + signature)
                ?? throw new Java.Lang.Throwable($"java.lang.NoSuchMethodError: {start.Name}.{name}{signature}");
            return method(target, args);
        }

        public static JavaClass FindClass(string name)
        {
            lock (gate)
            {
                if (classes.TryGetValue(name, out var known))
                    return known;
                var types = classPath ??= Assemblies().SelectMany(a => a.GetTypes()).ToList();
                var body = types.FirstOrDefault(t => t.GetCustomAttribute<JavaClassAttribute>()?.Name == name);
                if (body != null)
                    return Define(name, body, body.GetCustomAttribute<JavaClassAttribute>().Interfaces);
                var binding = types.Where(t => t.GetCustomAttribute<RegisterAttribute>(false)?.Name == name).OrderBy(t => !t.IsInterface).FirstOrDefault()
                    ?? throw new Java.Lang.Throwable($"java.lang.NoClassDefFoundError: {name}");
                var interfaces = binding.GetInterfaces().Select(i => i.GetCustomAttribute<RegisterAttribute>()?.Name).Where(n => n != null);
                var bound = Define(name, null, interfaces.ToArray());
                if (!binding.IsInterface)
                    bound.Super = FindClass("java/lang/Object");
                return bound;
            }
        }

        static JavaClass Define(string name, Type body, string[] interfaces)
        {
            var javaClass = new JavaClass { Name = name, Body = body };
            classes[name] = javaClass;
            if (body != null && body != typeof(JObject))
                javaClass.Super = FindClass(body.BaseType.GetCustomAttribute<JavaClassAttribute>().Name);
            foreach (var interfaceName in interfaces)
                javaClass.Interfaces.Add(FindClass(interfaceName));
            foreach (var method in body?.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly) ?? new MethodInfo[0])
                if (method.GetCustomAttribute<JavaMethodAttribute>() is JavaMethodAttribute java)
                    javaClass.Methods[java.Name + java.Signature] = (self, args) => Unwrapped(() => method.Invoke(self, args));
            return javaClass;
        }

        /// <summary>The class path: the assemblies beside the program that are built on this runtime.</summary>
        static IEnumerable<Assembly> Assemblies()
        {
            var runtime = typeof(JObject).Assembly;
            foreach (var file in System.IO.Directory.GetFiles(AppContext.BaseDirectory, "*.dll"))
            {
                Assembly assembly;
                try { assembly = Assembly.LoadFrom(file); }
                catch (Exception) { continue; }
                if (assembly == runtime || assembly.GetReferencedAssemblies().Any(r => r.Name == runtime.GetName().Name))
                    yield return assembly;
            }
        }

        /// <summary>
        /// The Java class of a managed subclass: below the Java class that its nearest bound base
        /// names, with a method for each registered method that it overrides or implements.
        /// </summary>
        public static JavaClass ClassForManagedType(Type type)
        {
            lock (gate)
            {
                string name = "acw/" + type.FullName;
                if (classes.TryGetValue(name, out var known))
                    return known;
                var bound = type;
                while (bound.GetCustomAttribute<RegisterAttribute>(false) == null)
                    bound = bound.BaseType;
                var javaClass = new JavaClass { Name = name, Super = FindClass(bound.GetCustomAttribute<RegisterAttribute>(false).Name) };
                classes[name] = javaClass;
                for (var t = type; t != bound; t = t.BaseType)
                    foreach (var method in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (method.GetBaseDefinition().GetCustomAttribute<RegisterAttribute>() is RegisterAttribute register && !javaClass.Methods.ContainsKey(register.Name + register.Signature))
                            javaClass.Methods[register.Name + register.Signature] = Connect(register, method.GetBaseDefinition().DeclaringType);
                foreach (var iface in type.GetInterfaces().Except(bound.GetInterfaces()))
                {
                    if (iface.GetCustomAttribute<RegisterAttribute>() is RegisterAttribute javaInterface)
                        javaClass.Interfaces.Add(FindClass(javaInterface.Name));
                    var members = iface.GetMethods().Cast<MemberInfo>().Concat(iface.GetProperties().Select(p => p.GetMethod));
                    foreach (var member in members)
                        if (member?.GetCustomAttribute<RegisterAttribute>() is RegisterAttribute register)
                            javaClass.Methods[register.Name + register.Signature] = Connect(register, iface);
                }
                return javaClass;
            }
        }

        /// <summary>A method that calls the handler that the connector's Get...Handler method gives.</summary>
        static Func<object, object[], object> Connect(RegisterAttribute register, Type declaring)
        {
            var parts = register.Connector.Split(new[] { ':' }, 2);
            var owner = parts.Length > 1 ? Type.GetType(parts[1].Trim(), true) : declaring;
            var getter = owner.GetMethod(parts[0], BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
            return (self, args) =>
            {
                var handler = (Delegate)getter.Invoke(null, null);
                var parameters = handler.Method.GetParameters();
                var handles = new List<IntPtr> { NewRef(self) };
                var values = new object[parameters.Length];
                // The JNIEnv argument is always IntPtr.Zero, where the JVM passes the calling
                // thread's JNIEnv pointer to a native method.
                values[0] = IntPtr.Zero;
                values[1] = handles[0];
                for (int i = 2; i < parameters.Length; i++)
                {
                    if (parameters[i].ParameterType == typeof(IntPtr))
                        handles.Add((IntPtr)(values[i] = NewRef(args[i - 2])));
                    else
                        values[i] = args[i - 2];
                }
                try
                {
                    var result = Unwrapped(() => handler.DynamicInvoke(values));
                    if (result is IntPtr handle)
                    {
                        result = Target(handle);
                        DeleteRef(handle);
                    }
                    return result;
                }
                finally
                {
                    handles.ForEach(DeleteRef);
                }
            };
        }

        public static object Unwrapped(Func<object> call)
        {
            try { return call(); }
            catch (TargetInvocationException e) when (e.InnerException != null)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        /// <summary>The arguments of a call, read by the kinds that the JNI signature gives.</summary>
        public static unsafe object[] Arguments(string signature, JValue* args)
        {
            var values = new List<object>();
            int i = signature.IndexOf('(') + 1;
            while (signature[i] != ')')
            {
                char kind = signature[i];
                while (signature[i] == '[')
                    i++;
                if (signature[i] == 'L')
                    i = signature.IndexOf(';', i);
                i++;
                var arg = args[values.Count];
                // Only I, J and Z are read as primitives. Every other kind, including arrays,
                // objects, F, D, B, C and S, is read as an object handle from l, whereas JNI reads
                // each primitive kind from its own member of the jvalue union.
                values.Add(kind switch
                {
                    'I' => (object)(int)arg.j,
                    'J' => arg.j,
                    'Z' => arg.j != 0,
                    _ => Target(arg.l)
                });
            }
            return values.ToArray();
        }
    }
}
