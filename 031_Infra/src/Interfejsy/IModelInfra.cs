/*
 * Contract for models with settable Oper and DataCzas, GetOperDescription, and two read-only
 * descriptions.
 */
using Infra.FrameworkExtensions.ObjectExtensions;
using Infra.Autoryzacja;
using Infra.Helpers;
using System;
using Infra.Attributes;

namespace Infra.Interfejsy
{
    public interface IModelInfra
    {
        string GetOperDescription();

        DateTime DataCzas { set; get; }

        string Oper { set; get; }

        string ModelOpisProsty { get; }

        string ModelOpisZlozony { get; }
    }
}
