namespace Infra.GarmeTor
{
    public static class XSOElementRozszerzenia
    {
        /// <summary>
        /// Symbol słownika segmentu (XSODef.SySlowSegm) elementu: XSS stanowiska, XSK komórki, XSZ zakłady.
        /// </summary>
        public static string DajSymbol(this XSOElement element)
        {
            switch (element)
            {
                case XSOElement.Stanowisko:
                    return "XSS";
                case XSOElement.Komorka:
                    return "XSK";
                default:
                    return "XSZ";
            }
        }
    }
}
