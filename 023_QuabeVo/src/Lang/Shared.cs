/*
 * Keeps a process-wide map of named text values: Set adds or overwrites a name, and Get returns ""
 * for any name never set.
 */
using System;
using System.Collections.Generic;

namespace QuabeVo.Lang {
    public static class Shared {
        private static Dictionary<string, string> values = new Dictionary<string, string>();

        public static void Set(String name, String value) {
            values[name] = value;
        }

        public static String Get(String name) {
            if (values.ContainsKey(name))
                return values[name];
            return "";
        }
    }
}
