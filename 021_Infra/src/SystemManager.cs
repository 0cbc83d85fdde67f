/*
 * Caches loaded assemblies by the exact path string, so each file goes through Assembly.LoadFile
 * once and later callers get the same Assembly. A missing file or a failed load yields null and is
 * not cached, so the next call tries again.
 */
using System.Collections.Generic;
using System.Reflection;
using System.IO;

namespace Infra
{
    public class SystemManager
    {
        private static Dictionary<string, Assembly> moduly;

        static SystemManager()
        {
            moduly = new Dictionary<string, Assembly>();
        }

        public static Assembly DajModul(string fileName)
        {
            Assembly result = null;

            moduly.TryGetValue(fileName, out result);
            if (result == null)
            {
                if (File.Exists(fileName))
                {
                    try
                    {
                        result = Assembly.LoadFile(fileName);
                        moduly.Add(fileName, result);
                    }
                    catch { }
                }
            }
            
            return result;
        }

    }
}
