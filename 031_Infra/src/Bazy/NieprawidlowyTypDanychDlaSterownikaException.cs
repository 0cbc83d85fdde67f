/*
 * Exception with a message and optional inner exception; each of its four constructors passes
 * straight to Exception.
 */
using System;
using System.Runtime.Serialization;

namespace Infra.Bazy
{
    public class NieprawidlowyTypDanychDlaSterownikaException : Exception
    {
        public NieprawidlowyTypDanychDlaSterownikaException() { }
        public NieprawidlowyTypDanychDlaSterownikaException(string blad) : base(blad) { }
        /// <summary>
        /// Deserialization constructor, restoring the exception from serialized data.
        /// </summary>
        public NieprawidlowyTypDanychDlaSterownikaException(SerializationInfo serializationInfo, StreamingContext streamingContext) : base(serializationInfo, streamingContext) { }
        public NieprawidlowyTypDanychDlaSterownikaException(string blad, Exception wyjatek) : base(blad, wyjatek) { }
    }
}
