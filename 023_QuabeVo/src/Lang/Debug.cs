using System;
using System.Diagnostics;
using System.Reflection;

namespace QuabeVo.Lang
{
    /// <summary>
    /// Ślady wykonania wypisywane na konsolę, jak reszta śladów środowiska.
    /// </summary>
    public static class Debug
    {
        /// <summary>
        /// Nazwa metody (Typ.Metoda) o level ramek wyżej niż metoda, która woła tę funkcję:
        /// 0 to sama metoda wołająca, 1 jej wywołujący itd. Poza stosem zwraca pusty tekst.
        /// </summary>
        public static string GetCallingFunction(int level)
        {
            StackTrace trace = new StackTrace(level + 1, false);
            StackFrame frame = trace.GetFrame(0);
            MethodBase method = frame != null ? frame.GetMethod() : null;
            if (method == null)
                return "";
            return (method.DeclaringType != null ? method.DeclaringType.Name + "." : "") + method.Name;
        }

        /// <summary>
        /// Wypisuje ślad na konsolę.
        /// </summary>
        public static void Write(string text)
        {
            Console.WriteLine(text);
        }
    }
}
