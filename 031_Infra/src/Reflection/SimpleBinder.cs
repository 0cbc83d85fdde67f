/*
 * Reflection binder that takes the first candidate in the order given whose parameters accept the
 * arguments as they are. There is no best-fit ranking, and no argument is converted or reordered.
 * BindToMethod and SelectMethod apply the same count-and-assignability test, to argument values
 * and to types respectively.
 */
using System;
using System.Globalization;
using System.Reflection;

namespace Infra.Reflection
{
    /// <summary>
    /// Binder do wywołań przez refleksję (InvokeMember, Activator.CreateInstance): wybiera metodę
    /// o tej samej liczbie parametrów, do których da się przypisać podane argumenty (null pasuje
    /// do typu referencyjnego). Argumentów nie przekształca.
    /// </summary>
    public class SimpleBinder : Binder
    {
        public override MethodBase BindToMethod(BindingFlags bindingAttr, MethodBase[] match, ref object[] args,
            ParameterModifier[] modifiers, CultureInfo culture, string[] names, out object state)
        {
            // No state is needed because ReorderArgumentArray leaves the arguments untouched.
            state = null;
            // Array order decides ties. For Foo(object) and Foo(string) called with "x", whichever
            // is listed first wins.
            foreach (MethodBase m in match)
            {
                if (PasujeDoArgumentow(m.GetParameters(), args))
                    return m;
            }
            throw new MissingMethodException("Brak metody pasującej do podanych argumentów");
        }

        public override FieldInfo BindToField(BindingFlags bindingAttr, FieldInfo[] match, object value, CultureInfo culture)
        {
            foreach (FieldInfo f in match)
            {
                // A null value matches the first field, even one of a value type.
                if (value == null || f.FieldType.IsInstanceOfType(value))
                    return f;
            }
            throw new MissingFieldException("Brak pola pasującego do wartości");
        }

        public override MethodBase SelectMethod(BindingFlags bindingAttr, MethodBase[] match, Type[] types, ParameterModifier[] modifiers)
        {
            foreach (MethodBase m in match)
            {
                ParameterInfo[] p = m.GetParameters();
                if (p.Length != types.Length)
                    continue;
                bool pasuje = true;
                for (int i = 0; i < p.Length && pasuje; i++)
                    pasuje = p[i].ParameterType.IsAssignableFrom(types[i]);
                if (pasuje)
                    return m;
            }
            // Returns null when nothing matches, unlike BindToMethod, which throws.
            return null;
        }

        public override PropertyInfo SelectProperty(BindingFlags bindingAttr, PropertyInfo[] match, Type returnType, Type[] indexes, ParameterModifier[] modifiers)
        {
            foreach (PropertyInfo p in match)
            {
                // A null returnType takes the first property.
                if (returnType == null || p.PropertyType.IsAssignableFrom(returnType))
                    return p;
            }
            return null;
        }

        public override object ChangeType(object value, Type type, CultureInfo culture)
        {
            // Values pass through unchanged, so an argument must already be an instance of the
            // parameter type.
            return value;
        }

        public override void ReorderArgumentArray(ref object[] args, object state)
        {
        }

        private static bool PasujeDoArgumentow(ParameterInfo[] parametry, object[] args)
        {
            // A null args array counts as zero arguments, so only a parameterless method matches.
            int n = args == null ? 0 : args.Length;
            if (parametry.Length != n)
                return false;
            for (int i = 0; i < n; i++)
            {
                Type t = parametry[i].ParameterType;
                // A null argument fails only for a non-nullable value type such as int; int? and
                // reference types accept it. A boxed int fails for a long parameter.
                if (args[i] == null ? (t.IsValueType && Nullable.GetUnderlyingType(t) == null) : !t.IsInstanceOfType(args[i]))
                    return false;
            }
            return true;
        }
    }
}
