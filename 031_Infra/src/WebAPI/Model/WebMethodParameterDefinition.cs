/*
 * Carries one value across the web call as a JSON string, plus the type and assembly file name
 * needed to rebuild it. The value constructor fills it on the sending side. On the receiving side,
 * Deserialize asks GetParameterType to resolve the type and then parses ParameterValue into it.
 */
using System;
using System.IO;
using System.Reflection;

namespace Infra.WebAPI.Model
{
    public class WebMethodParameterDefinition
    {
        /// <summary>
        /// Needed by deserializers that create the object before setting its properties.
        /// </summary>
        public WebMethodParameterDefinition()
        {

        }
        public WebMethodParameterDefinition(object parameter, Type type, string name)
        {
            ParameterName = name;
            if (type != null)
            {
                ParameterType = type.ToString();
                ParameterAssembly = type.Assembly.ManifestModule.Name;
            }
            // A null value leaves ParameterValue null, and Deserialize then returns null without
            // loading any type.
            if (parameter != null)
            {
                ParameterValue = Newtonsoft.Json.JsonConvert.SerializeObject(parameter);
            }
        }
        public string ParameterName { get; set; }
        public string ParameterType { get; set; }
        public string ParameterAssembly { get; set; }
        public string ParameterCoreAssembly
        {
            get
            {
                // Every other assembly name passes through unchanged.
                return ParameterAssembly == "System.Data.dll" ? "System.Data.SqlClient.dll" : ParameterAssembly;
            }
        }
        public string ParameterValue { get; set; }
        public object Deserialize()
        {
            if (ParameterValue != null)
            {
                Type type = GetParameterType();
                return Newtonsoft.Json.JsonConvert.DeserializeObject(ParameterValue, type);
            }
            else
            {
                return null;
            }
        }
        public Type GetParameterType()
        {
            Type type = null;
            // First tries the file beside the executing assembly, then the bare name through
            // LoadFrom, then Type.GetType. Each failure is swallowed and the next attempt runs;
            // only when all three yield nothing is DllNotFoundException thrown.
            try
            {
                type = Assembly.LoadFrom(Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), ParameterCoreAssembly)).GetType(ParameterType);
            }
            catch
            {
            }
            if (type == null)
            {
                try
                {
                    type = Assembly.LoadFrom(ParameterCoreAssembly).GetType(ParameterType);
                }
                catch
                {
                }
            }
            if (type == null)
            {
                try
                {
                    type = Type.GetType(ParameterType);
                }
                catch
                {
                }
            }
            if (type == null)
            {
                throw new DllNotFoundException("Nie można załadować Typu z podanego zestawu");
            }
            return type;

        }
    }
}
