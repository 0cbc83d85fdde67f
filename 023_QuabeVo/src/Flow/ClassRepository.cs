/*
 * Keeps registered types in three parallel lists (type, internal name, public name) and creates
 * their instances by reflection. Callers either ask for an interface through Provide, which
 * resolves it to the first registered assignable type and caches that choice, or look a type up
 * with FindIndexByName and pass the one-based result to RunByIndex. Both paths expect the type to
 * expose a public static Provide(parent) factory. RunByIndex then calls a public Run method on the
 * created object and, if present, a parameterless Terminate. Types must be registered before these
 * lookups, since no lookup adds types.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using QuabeVo.Lang;

namespace QuabeVo.Flow
{
    /**
     * Context object for compiled executables. Holds classes and provides functions
     * to match interfaces to provide them.
     */
    public class ClassRepository
    {
        /// <summary>
        /// Index i in classes, internalNames and publicNames describes one registration; Register
        /// appends to all three so the positions stay aligned.
        /// </summary>
        private List<Type> classes;
        private List<string> internalNames;
        private List<string> publicNames;
        /// <summary>
        /// Maps a requested interface to the first registered type found assignable to it; entries
        /// are never removed, so later registrations do not change an answer already cached.
        /// </summary>
        private Dictionary<Type, Type> classCache;

        private static ClassRepository singleton = null;
        /// <summary>
        /// Created on first access and reused afterwards; the public constructor can still create
        /// separate repositories.
        /// </summary>
        public static ClassRepository Repository
        {
            get {
                if (singleton == null)
                {
                    singleton = new ClassRepository();
                }
                return singleton;
            }
        }


        public ClassRepository()
        {

            classes = new List<Type>();
            internalNames = new List<string>();
            publicNames = new List<string>();
            classCache = new Dictionary<Type, Type>();
        }

        /**
         * Register an existing generated class file.
         */
        public void Register(Type type)
        {
            // Duplicates are not checked: registering a type twice adds a second entry, and name
            // lookups return the first one.
            classes.Add(type);
            internalNames.Add(type.FullName);
            publicNames.Add(type.FullName);
        }

        /**
         * Provide interface.
         */
        public T Provide<T>(object parent)
        {
            Type type = typeof(T);
            if (!classCache.ContainsKey(type))
            {
                foreach (Type clazz in classes)
                {
                    // Registration order decides: with types A then B both implementing the
                    // interface, A is cached. If none matches, no entry is written and the indexer
                    // below throws KeyNotFoundException.
                    if (type.IsAssignableFrom(clazz))
                    {
                        classCache[type] = clazz;
                        break;
                    }
                }
            }
            // Returns whatever the matched type's own static Provide returns for parent;
            // reflection wraps exceptions thrown inside Provide in TargetInvocationException.
            return (T) classCache[type].GetMethod("Provide", BindingFlags.Public | BindingFlags.Static).Invoke(null, new object[] { parent });
        }

        /**
         * Returns index of the task.
         */
        public int FindClassIndex(Type type)
        {
            // Returns the zero-based position, or -1 when absent, unlike FindIndexByName and
            // RunByIndex, which use one-based numbers with zero meaning none.
            for (int i = 0; i < classes.Count; i++)
            {
                if (classes[i] == type)
                {
                    return i;
                }
            }
            return -1;
        }

        /**
         * Maps the parameters from the array to the method signature.
         * Missing values are filled with null.
         */
        private object[] MapParameters(object[] paramValues, ParameterInfo[] expectedParams)
        {
            List<object> squeeze = new List<object>();
            // With two values and three expected parameters the result is value0, value1, null;
            // values beyond the parameter count are dropped.
            for (int i = 0; i < expectedParams.Length; i++)
            {
                if (i < paramValues.Length)
                {
                    squeeze.Add(paramValues[i]);
                }
	            else
                {
                    squeeze.Add(null);
                }
            }
            return squeeze.ToArray();
        }

        /**
         * Run task by its index.
         */
        public object RunByIndex(Object parent, int index, params Object[] paramValues)
        {
            object result = null;
            // Callers pass the one-based number from FindIndexByName, so 1 selects classes[0], and
            // 0 (not found) falls below the range and yields null.
            index--;
            if (index < 0 || index >= classes.Count)
            {
                return result;
            }
            Type type = classes[index];
	        if (type == null)
            {
                return result;
	        }

            try
            {
                MethodInfo provMethod = type.GetMethod("Provide", BindingFlags.Public | BindingFlags.Static);
                if (provMethod == null)
                {
                    return result;
                }

                object clazz = provMethod.Invoke(null, new object[] { parent });
                if (clazz == null)
                {
                    return result;
                }

                MethodInfo[] methods = type.GetMethods();
                MethodInfo methodInfo = null;
                // Takes the first public method named Run in the order GetMethods returns them,
                // whatever its parameter list.
                foreach (MethodInfo lmetod in methods) {
                    if (lmetod.Name.Equals("Run"))
                    {
                        methodInfo = lmetod;
                        break;
                    }
                }
                if (methodInfo != null)
                {
                    object[] values = MapParameters(paramValues, methodInfo.GetParameters());
                    result = (methodInfo.Invoke(clazz, values));
                }
                else
                {
                    // No run method, halt.
                    return result;
                }

                // Terminate is only looked up without parameters and runs after Run; the Run
                // result is returned whether or not Terminate exists.
                MethodInfo terminateMethod = type.GetMethod("Terminate", new Type[0]);
                if (terminateMethod != null)
                {
                    terminateMethod.Invoke(clazz, new object[0]);
                }
                else
                {
                    // No termination method, halt... should be OK.
                    return result;
                }
            }
            catch (global::System.Exception e)
            {
                // Any reflection or invocation failure is shown to the user instead of rethrown;
                // result then stays null unless Run had already returned before Terminate failed.
                UserMessages.DisplayApplicationError(e);
            }
            return result;
        }

        /**
         * Find a method by its name here. Return zero, if not found.
         */
        public int FindIndexByName(string name, bool publicName)
        {
            for (int i = 0; i < classes.Count; i++)
            {
                string found = internalNames[i];
                // Both name lists currently store FullName, so the two modes compare the same
                // text; string.Equals here compares ordinally and case-sensitively.
                if (publicName && publicNames[i] != null) {
                    found = publicNames[i];
                }
                if (string.Equals(found, name))
                {
                    // One-based so that zero can mean not found and the value can go straight to
                    // RunByIndex.
                    return (i + 1);
                }
            }
            return 0;
        }
    }
}
