/*
 * Builds a transparent proxy that implements the service contract T. Instead of going through
 * WCF's client channel, the proxy sends each contract call as a hand-built SOAP 1.1 POST and
 * returns the reply as an already completed Task. Utworz wraps an endpoint URI in such a proxy,
 * and every call on it lands in Invoke. Invoke answers channel-lifecycle calls with default values
 * and sends contract calls through Wyslij. Wyslij writes the request's body members, in their
 * Order, inside the wrapper element, posts the envelope, and reads the reply's wrapper back into a
 * new response object field by field.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.ServiceModel;
using System.Text;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace PrzesylkiKurierskie.Integracje
{
    /// <summary>
    /// Kanał klientów usług DPD pod Mono. Klient WCF Mono wysyła żądanie operacji zwracającej Task, ale
    /// zamiast zadania oddaje null, więc wygenerowane klienty DPD (same operacje *Async) nie działają.
    /// Ten kanał robi to samo wywołanie SOAP 1.1, które opisują kontrakty komunikatów (MessageContract,
    /// MessageBodyMember, typy XmlSerializer), i oddaje odpowiedź jako ukończone zadanie.
    /// </summary>
    public class KanalSoapMono<T> : RealProxy, IRemotingTypeInfo where T : class
    {
        /// <summary>
        /// SOAP 1.1 envelope namespace, used both to write Envelope and Body and to find Body and
        /// Fault in the reply.
        /// </summary>
        const string SoapNs = "http://schemas.xmlsoap.org/soap/envelope/";
        /// <summary>
        /// Endpoint address; every call creates a new HTTP request to it, so the proxy keeps no
        /// connection state.
        /// </summary>
        readonly Uri adres;

        /// <summary>
        /// Passing typeof(T) to RealProxy makes the transparent proxy appear to implement T.
        /// </summary>
        KanalSoapMono(Uri adres) : base(typeof(T))
        {
            this.adres = adres;
        }

        public static bool Potrzebny
        {
            // The Mono.Runtime type exists only under the Mono runtime, so on any other runtime
            // callers fall back to the normal WCF channel.
            get { return Type.GetType("Mono.Runtime") != null; }
        }

        public static T Utworz(Uri adres)
        {
            // Every method call made on the returned transparent proxy is forwarded to Invoke.
            return (T)new KanalSoapMono<T>(adres).GetTransparentProxy();
        }

        public string TypeName { get; set; }

        /// <summary>
        /// ClientBase trzyma kanał jako IClientChannel.
        /// </summary>
        public bool CanCastTo(Type t, object o)
        {
            // Any type assignable from T or from IClientChannel, including their base interfaces,
            // passes the cast check; the object argument is not consulted.
            return t.IsAssignableFrom(typeof(T)) || t.IsAssignableFrom(typeof(IClientChannel));
        }

        public override IMessage Invoke(IMessage msg)
        {
            var call = (IMethodCallMessage)msg;
            // Calls declared outside T come from the channel interfaces and are answered locally;
            // they never reach the network.
            if (call.MethodBase.DeclaringType != typeof(T))
            {
                // Metody kanału (otwarcie, zamknięcie, stan): połączenie HTTP otwiera każde wywołanie.
                Type r = ((MethodInfo)call.MethodBase).ReturnType;
                // Channel-state getters report Opened, other value-type results get their default
                // (for example false for a bool), and void or reference results get null.
                object wynik = r == typeof(CommunicationState) ? (object)CommunicationState.Opened : r.IsValueType && r != typeof(void) ? Activator.CreateInstance(r) : null;
                return new ReturnMessage(wynik, null, 0, call.LogicalCallContext, call);
            }
            // Contract methods return Task<TResponse>, and the generic argument is the response
            // message contract type that Wyslij must fill.
            Type typOdpowiedzi = ((MethodInfo)call.MethodBase).ReturnType.GetGenericArguments()[0];
            try
            {
                // Only the first argument is sent, because the request message contract object
                // carries the whole body.
                object odpowiedz = Wyslij(call.Args[0], typOdpowiedzi);
                // TResponse is known only at run time, so Task.FromResult is bound by reflection;
                // the returned task is already complete.
                object zadanie = typeof(Task).GetMethod("FromResult").MakeGenericMethod(typOdpowiedzi).Invoke(null, new[] { odpowiedz });
                return new ReturnMessage(zadanie, null, 0, call.LogicalCallContext, call);
            }
            catch (Exception ex)
            {
                // A ReturnMessage carrying an exception makes the proxied call itself throw, so
                // failures surface at the call site rather than as a faulted task.
                return new ReturnMessage(ex, call);
            }
        }

        static FieldInfo[] Czesci(Type t)
        {
            // Only public fields marked MessageBodyMember are included, sorted by Order; this
            // sequence fixes the element order in the request and the fields looked up in the
            // reply.
            return t.GetFields().Where(f => f.IsDefined(typeof(MessageBodyMemberAttribute), false))
                .OrderBy(f => ((MessageBodyMemberAttribute)f.GetCustomAttributes(typeof(MessageBodyMemberAttribute), false)[0]).Order).ToArray();
        }

        static string Nazwa(FieldInfo f)
        {
            return f.Name.TrimStart('@');
        }

        object Wyslij(object zadanie, Type typOdpowiedzi)
        {
            // The request type must carry MessageContract, whose WrapperName and WrapperNamespace
            // name the operation element inside Body.
            var mc = (MessageContractAttribute)zadanie.GetType().GetCustomAttributes(typeof(MessageContractAttribute), false)[0];
            var bezNs = new XmlSerializerNamespaces();
            // Mapping the empty prefix to the empty namespace stops XmlSerializer from adding its
            // xsi and xsd declarations to every part.
            bezNs.Add("", "");
            var sb = new StringBuilder();
            using (var w = XmlWriter.Create(sb, new XmlWriterSettings { OmitXmlDeclaration = true }))
            {
                w.WriteStartElement("s", "Envelope", SoapNs);
                w.WriteStartElement("s", "Body", SoapNs);
                w.WriteStartElement("ns", mc.WrapperName, mc.WrapperNamespace);
                foreach (FieldInfo f in Czesci(zadanie.GetType()))
                {
                    object v = f.GetValue(zadanie);
                    // A null part produces no element at all, neither an empty one nor a
                    // nil-marked one.
                    if (v == null) continue;
                    Type typ = f.FieldType.IsArray ? f.FieldType.GetElementType() : f.FieldType;
                    // Each part is rooted at an element named after its field and placed in no
                    // namespace, so parts become unqualified children of the wrapper.
                    var ser = new XmlSerializer(typ, new XmlRootAttribute(Nazwa(f)) { Namespace = "" });
                    // Arrays are flattened: a three-item array produces three sibling elements
                    // with the field's name and no enclosing list element.
                    foreach (object element in f.FieldType.IsArray ? ((Array)v).Cast<object>() : new[] { v })
                        ser.Serialize(w, element, bezNs);
                }
                // Closes the wrapper, Body and Envelope, in the reverse of the order they were
                // opened.
                w.WriteEndElement();
                w.WriteEndElement();
                w.WriteEndElement();
            }

            var req = (HttpWebRequest)WebRequest.Create(adres);
            req.Method = "POST";
            req.ContentType = "text/xml; charset=utf-8";
            req.Headers["SOAPAction"] = "\"\"";
            byte[] b = Encoding.UTF8.GetBytes(sb.ToString());
            using (Stream s = req.GetRequestStream())
                s.Write(b, 0, b.Length);
            string tekst;
            // An HTTP error status that comes with a response body is read the same way as a
            // success, so a SOAP Fault sent with a 500 status can still be parsed below; errors
            // without a response propagate.
            try
            {
                using (var resp = req.GetResponse())
                using (var r = new StreamReader(resp.GetResponseStream(), Encoding.UTF8))
                    tekst = r.ReadToEnd();
            }
            catch (WebException ex) when (ex.Response != null)
            {
                using (var r = new StreamReader(ex.Response.GetResponseStream(), Encoding.UTF8))
                    tekst = r.ReadToEnd();
            }

            XElement body = XDocument.Parse(tekst).Root.Element(XName.Get("Body", SoapNs));
            XElement blad = body.Element(XName.Get("Fault", SoapNs));
            if (blad != null)
                throw new FaultException((string)blad.Element("faultstring"));
            // The first element inside Body is taken as the response wrapper; its name is not
            // checked.
            XElement opakowanie = body.Elements().First();
            object odpowiedz = Activator.CreateInstance(typOdpowiedzi);
            foreach (FieldInfo f in Czesci(typOdpowiedzi))
            {
                // Reply parts are matched by name in no namespace; absent parts keep the defaults
                // from CreateInstance.
                XElement el = opakowanie.Element(Nazwa(f));
                if (el == null) continue;
                // Unlike the request, arrays are not flattened here: the whole field type is
                // deserialized from the first matching element.
                var ser = new XmlSerializer(f.FieldType, new XmlRootAttribute(Nazwa(f)) { Namespace = "" });
                using (var r = XmlReader.Create(new StringReader(el.ToString())))
                    f.SetValue(odpowiedz, ser.Deserialize(r));
            }
            return odpowiedz;
        }
    }
}
