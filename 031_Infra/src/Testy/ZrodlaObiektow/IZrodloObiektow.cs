using System;

namespace Infra.Testy.ZrodlaObiektow
{
    /// <summary>Źródło obiektów usług dla IoC (np. zestaw fabryk modułu albo zamienniki w testach).</summary>
    public interface IZrodloObiektow
    {
        /// <summary>true, jeżeli źródło potrafi dostarczyć obiekt podanego typu.</summary>
        bool CzyObslugujeTyp(Type typ);

        /// <summary>Obiekt podanego typu.</summary>
        object DajObiekt(Type typ);
    }
}
