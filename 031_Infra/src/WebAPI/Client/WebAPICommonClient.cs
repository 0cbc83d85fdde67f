/*
 * Turns a call to the calling model method into a remote request. GetResultPOST finds the caller's
 * frame on the stack and records its type, assembly, static flag and parameters as a
 * WebMethodDefinition. It then posts that definition to the server's CommonServer endpoint and
 * deserializes the reply into T. The one-argument overload serves static methods that have no
 * calling object.
 */
using System.Net.Http;
using System.Reflection;
using Infra.FrameworkExtensions.HttpClientExtensions;
using Infra.WebAPI.Model;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Infra.Enums;

namespace Infra.WebAPI.Client
{
    public class WebAPICommonClient:KlasyBazowe.ObservableObject
    {
        /// <summary>
        /// Wywołanie metody statycznej z samymi parametrami (param:).
        /// </summary>
        public static Task<T> GetResultPOST<T>(object[] param, [CallerMemberName] string metoda = "")
        {
            return GetResultPOST<T>(null, param, metoda);
        }

        public static async Task<T> GetResultPOST<T>( object callingObject = null, object[] parameters = null, [CallerMemberName] string metoda = "")
        {
            // Requires Aplikacja.App.Upr to be set, because the login is read from it.
            string Login = Infra.KlasyBazowe.Aplikacja.App.Login;
            System.Diagnostics.StackTrace t = new System.Diagnostics.StackTrace();
            MethodBase mb = null;
            int i = 1;
            // Walks upward from frame 1 to the first method whose name equals metoda. The
            // CallerMemberName default fills metoda with the calling method's name, so frames in
            // between, such as the overload, are skipped. The walk gives up at the top of the
            // stack or past frame 100.
            do
            {
                if (i >= t.FrameCount) throw new EntryPointNotFoundException("Nie odnaleziono metody");
                mb = t.GetFrame(i).GetMethod();
                if (i > 100) throw new EntryPointNotFoundException("Nie odnaleziono metody");
                i++;
            }
            while (mb.Name != metoda);
            string MethodName = mb.Name;
            string Type = mb.DeclaringType.FullName;
            string Assembly = mb.DeclaringType.Assembly.ManifestModule.Name;
            bool IsStatic = mb.IsStatic;
            Type returnType = typeof(T);
            System.Reflection.ParameterInfo[] prms = mb.GetParameters();
            Dictionary<int, WebMethodParameterDefinition> prmDef = new Dictionary<int, WebMethodParameterDefinition>();
            for (int j = 0; j < prms.Length; j++)
            {
                // parameters must hold one value for each parameter of that method, in the same
                // order. The types recorded here are the declared ones, while CallingObject below
                // records its runtime type.
                prmDef.Add(j, new WebMethodParameterDefinition(parameters[j], prms[j].ParameterType, prms[j].Name));
            }
            var d = new WebMethodDefinition
            {
                Login = Login,
                Assembly = Assembly,
                IsStatic = IsStatic,
                MethodName = MethodName,
                ReturnType = returnType.ToString(),
                Type = Type,
                CallingObject = new WebMethodParameterDefinition(callingObject, callingObject?.GetType(), "CallingObject"),
                Parameters = prmDef
            };
            HttpClient client = Common.GetERPHttpClient();
            try
            {
                // A non-success reply becomes an HttpRequestException carrying the status code,
                // the reason phrase and the body.
                HttpResponseMessage response = await client.PostAsJsonAsync("/api/CommonServer", d).ConfigureAwait(false);
                if (response.IsSuccessStatusCode)
                {
                    return (T)JsonConvert.DeserializeObject(await response.Content.ReadAsStringAsync().ConfigureAwait(false), returnType);
                }
                else
                {
                    string blad = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                    throw new HttpRequestException($"{(int)response.StatusCode} {response.ReasonPhrase}: {blad}");
                }
            }
            finally
            {
                // Each call creates and disposes its own client.
                client.CancelPendingRequests();
                client.Dispose();
            }
            return default(T);
        }

    }
}
