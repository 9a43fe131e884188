// Stand-in for Mono.Android's Java.Lang and Java.Lang.Reflect: the Java object base, boxed values,
// throwables, classes and reflection, over .NET types instead of a Java VM; and the interfaces and
// types that binding signatures name (IRunnable, ICloneable, ICharSequence, StringBuilder, Thread, Enum).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.Runtime;

namespace Java.Lang
{
    /// <summary>Base of every peer type. Handle is kept for the binding constructors; no VM stands behind it.</summary>
    public partial class Object : IJavaObject
    {
        public Object() { }

        public Object(IntPtr handle, JniHandleOwnership transfer)
        {
            SetHandle(handle, transfer);
        }

        public IntPtr Handle { get; private set; }

        public Class Class => Class.FromType(GetType());

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Empty in this stub, so disposing releases nothing. Mono.Android's Java.Lang.Object
        /// deletes its JNI reference on dispose.
        /// </summary>
        protected virtual void Dispose(bool disposing) { }

        public static implicit operator Object(string value) => value == null ? null : new String(value);
        public static implicit operator Object(int value) => new Integer(value);
        public static implicit operator Object(long value) => new Long(value);
        public static implicit operator Object(bool value) => new Boolean(value);
        public static implicit operator Object(double value) => new Double(value);
        public static implicit operator Object(Object[] value) => value == null ? null : new JavaArray<Object>(value);

        public static explicit operator int(Object value) => Convert.ToInt32(Unbox(value));
        public static explicit operator long(Object value) => Convert.ToInt64(Unbox(value));
        public static explicit operator bool(Object value) => Convert.ToBoolean(Unbox(value));
        public static explicit operator double(Object value) => Convert.ToDouble(Unbox(value));
        public static explicit operator string(Object value) => value?.ToString();

        /// <summary>The .NET value a boxed Java value holds, or the object itself.</summary>
        internal static object Unbox(Object value) => value is IBoxed boxed ? boxed.Value : value;

        internal static Object Box(object value) => value switch
        {
            null => null,
            Object o => o,
            string s => new String(s),
            int i => new Integer(i),
            long l => new Long(l),
            bool b => new Boolean(b),
            double d => new Double(d),
            _ => throw new ArgumentException("no Java type for " + value.GetType()),
        };
    }

    internal interface IBoxed { object Value { get; } }

    public interface IRunnable : IJavaObject
    {
        void Run();
    }

    public interface ICloneable : IJavaObject { }

    public sealed class StringBuilder : Object
    {
        private StringBuilder(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public class Thread : Object
    {
        protected Thread(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public interface IUncaughtExceptionHandler : IJavaObject
        {
            void UncaughtException(Thread t, Throwable e);
        }
    }

    public abstract class Enum : Object
    {
        protected Enum(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public interface ICharSequence : IJavaObject { }

    public sealed class String : Object, IBoxed, ICharSequence
    {
        private readonly string _value;
        public String() : this(string.Empty) { }
        public String(string value) { _value = value; }
        object IBoxed.Value => _value;
        public override string ToString() => _value;
        public override bool Equals(object obj) => obj is String s && s._value == _value;
        public override int GetHashCode() => _value.GetHashCode();
    }

    public sealed class Integer : Object, IBoxed
    {
        private readonly int _value;
        public Integer(int value) { _value = value; }
        public static Class Type => Class.FromType(typeof(int));
        object IBoxed.Value => _value;
        public int IntValue() => _value;
        public override string ToString() => _value.ToString();
        public override bool Equals(object obj) => obj is Integer i && i._value == _value;
        public override int GetHashCode() => _value;
    }

    public sealed class Long : Object, IBoxed
    {
        private readonly long _value;
        public Long(long value) { _value = value; }
        object IBoxed.Value => _value;
        public override string ToString() => _value.ToString();
    }

    public sealed class Boolean : Object, IBoxed
    {
        private readonly bool _value;
        public Boolean(bool value) { _value = value; }
        object IBoxed.Value => _value;
        public override string ToString() => _value ? "true" : "false";
    }

    public sealed class Double : Object, IBoxed
    {
        private readonly double _value;
        public Double(double value) { _value = value; }
        object IBoxed.Value => _value;
        public override string ToString() => _value.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }

    public static class JavaSystem
    {
        public static long CurrentTimeMillis() => DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
    }

    /// <summary>A Java class: a .NET type, named by its [Register] name where it has one.</summary>
    public sealed class Class : Object
    {
        private static readonly Dictionary<System.Type, Class> _classes = new Dictionary<System.Type, Class>();

        internal System.Type Type { get; }

        private Class(System.Type type) { Type = type; }

        internal static Class FromType(System.Type type)
        {
            lock (_classes)
            {
                if (!_classes.TryGetValue(type, out var c)) _classes[type] = c = new Class(type);
                return c;
            }
        }

        public string Name => JavaName(Type);

        private static string JavaName(System.Type type)
        {
            if (type == typeof(int)) return "int";
            if (type == typeof(String)) return "java.lang.String";
            var register = type.GetCustomAttribute<RegisterAttribute>(false);
            return register != null ? register.Name.Replace('/', '.') : type.FullName;
        }

        /// <summary>Finds a loaded type registered under the Java name; there is no Java class path here.</summary>
        public static Class ForName(string className)
        {
            // Only types that carry [Register] can be found, and only in assemblies already
            // loaded; Java's Class.forName can load any class on the class path.
            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                System.Type[] types;
                try { types = assembly.GetTypes(); }
                catch (ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
                foreach (var type in types)
                {
                    var register = type.GetCustomAttribute<RegisterAttribute>(false);
                    if (register != null && register.Name.Replace('/', '.') == className) return FromType(type);
                }
            }
            throw new ClassNotFoundException(className);
        }

        public Reflect.Method GetMethod(string name, params Class[] parameterTypes)
        {
            // Methods match on their registered name and parameter count only, so two overloads
            // with the same count give whichever one reflection lists first. Java's getMethod also
            // compares each parameter type.
            var count = parameterTypes?.Length ?? 0;
            foreach (var method in Type.GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static))
            {
                var register = method.GetCustomAttribute<RegisterAttribute>(false);
                if (register != null && register.Name == name && method.GetParameters().Length == count)
                    return new Reflect.Method(method);
            }
            throw new NoSuchMethodException(name);
        }

        public Reflect.Field GetDeclaredField(string name)
        {
            foreach (var member in Type.GetMembers(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance | BindingFlags.DeclaredOnly))
            {
                var register = member.GetCustomAttribute<RegisterAttribute>(false);
                if (register != null && register.Name == name && (member is FieldInfo || member is PropertyInfo))
                    return new Reflect.Field(member);
            }
            throw new NoSuchFieldException(name);
        }

        public override string ToString() => "class " + Name;
    }

    public partial class Throwable : System.Exception, IJavaObject
    {
        public Throwable() { }
        public Throwable(string message) : base(message) { }
        public Throwable(string message, System.Exception cause) : base(message, cause) { }
        public Throwable(IntPtr handle, JniHandleOwnership transfer) { SetHandle(handle, transfer); }

        public IntPtr Handle { get; private set; }

        public Throwable Cause => InnerException as Throwable;

        /// <summary>Wraps a .NET exception so it can go where a Java throwable is expected.</summary>
        public static Throwable FromException(System.Exception e)
        {
            if (e == null) return null;
            return e as Throwable ?? new Throwable(e.GetType().FullName + ": " + e.Message, e);
        }

        /// <summary>
        /// This writes the .NET exception's ToString text to standard error, not a Java stack
        /// trace.
        /// </summary>
        public virtual void PrintStackTrace() => Console.Error.WriteLine(ToString());

        /// <summary>
        /// Empty here, so no JNI reference is released as Mono.Android's Throwable does.
        /// </summary>
        public void Dispose() { }
    }

    public class Exception : Throwable
    {
        public Exception() { }
        public Exception(string message) : base(message) { }
        public Exception(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    public class RuntimeException : Exception
    {
        public RuntimeException() { }
        public RuntimeException(string message) : base(message) { }
        public RuntimeException(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    public class ReflectiveOperationException : Exception
    {
        public ReflectiveOperationException(string message) : base(message) { }
    }

    public class ClassNotFoundException : ReflectiveOperationException
    {
        public ClassNotFoundException(string message) : base(message) { }
    }

    public class NoSuchMethodException : ReflectiveOperationException
    {
        public NoSuchMethodException(string message) : base(message) { }
    }

    public class NoSuchFieldException : ReflectiveOperationException
    {
        public NoSuchFieldException(string message) : base(message) { }
    }
}

namespace Java.Lang.Reflect
{
    public sealed class Method : Java.Lang.Object
    {
        private readonly MethodInfo _method;
        internal Method(MethodInfo method) { _method = method; }

        /// <summary>
        /// Stored but never read: Invoke behaves the same either way, whereas Java's setAccessible
        /// decides whether non-public members may be called.
        /// </summary>
        public bool Accessible { get; set; }

        public Java.Lang.Object Invoke(Java.Lang.Object receiver, params Java.Lang.Object[] args)
        {
            var parameters = _method.GetParameters();
            var values = new object[parameters.Length];
            for (int i = 0; i < values.Length; i++)
            {
                var value = Java.Lang.Object.Unbox(args[i]);
                values[i] = value == null || parameters[i].ParameterType.IsInstanceOfType(value)
                    ? value
                    : Convert.ChangeType(value, parameters[i].ParameterType);
            }
            try
            {
                return Java.Lang.Object.Box(_method.Invoke(_method.IsStatic ? null : receiver, values));
            }
            catch (TargetInvocationException e)
            {
                throw Throwable.FromException(e.InnerException);
            }
        }
    }

    public sealed class Field : Java.Lang.Object
    {
        private readonly MemberInfo _member;
        internal Field(MemberInfo member) { _member = member; }

        public int GetInt(Java.Lang.Object receiver)
        {
            var target = IsStatic ? null : receiver;
            var value = _member is FieldInfo f ? f.GetValue(target) : ((PropertyInfo)_member).GetValue(target);
            return Convert.ToInt32(value);
        }

        private bool IsStatic => _member is FieldInfo f ? f.IsStatic : ((PropertyInfo)_member).GetMethod.IsStatic;
    }
}

namespace Java.Lang
{
    public class IllegalStateException : RuntimeException
    {
        public IllegalStateException(string message) : base(message) { }
    }

    public class IllegalArgumentException : RuntimeException
    {
        public IllegalArgumentException(string message) : base(message) { }
    }
}
