/*
 * Describes one remote method call for the CommonServer endpoint; WebAPICommonClient.GetResultPOST
 * fills it.
 */
using System;
using System.Collections.Generic;

namespace Infra.WebAPI.Model
{
    [Serializable]
    public class WebMethodDefinition
    {
        public string Login { get; set; }
        public string MethodName { get; set; }
        public string Type { get; set; }
        public string Assembly { get; set; }
        public string ReturnType { get; set; }
        public bool IsStatic { get; set; }
        public WebMethodParameterDefinition CallingObject { get; set; }
        /// <summary>
        /// Keys are the zero-based positions of the method's parameters.
        /// </summary>
        public Dictionary<int, WebMethodParameterDefinition> Parameters { get; set; }
    }
}
