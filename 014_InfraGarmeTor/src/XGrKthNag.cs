namespace Infra.GarmeTor
{
    /// <summary>
    /// Nagłówek grupy kontrahentów (wiersz XGrKthNag) pod nazwą, którą znają moduły (Faktura); w GarmeTor ten sam
    /// obiekt nosi nazwę CustomerGroupHeader. Pobranie obiektu zwraca XGrKthNag.
    /// </summary>
    public class XGrKthNag : CustomerGroupHeader
    {
        public string nzGrKth { get { return GroupName; } set { GroupName = value; } }

        /// <summary>Grupa syGrKth2 rodzaju syGrKth albo null, gdy jej nie ma.</summary>
        public static XGrKthNag DajObiekt(string syGrKth, string syGrKth2)
        {
            CustomerGroupHeader g = GetByKey(syGrKth, syGrKth2);
            if (g == null) return null;
            XGrKthNag v = new XGrKthNag();
            foreach (System.Reflection.FieldInfo f in typeof(CustomerGroupHeader).GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic))
                f.SetValue(v, f.GetValue(g));
            return v;
        }
    }
}
