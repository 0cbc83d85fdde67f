namespace Infra.GarmeTor
{
    /// <summary>
    /// Słownik języków (XJezyki) pod nazwą, którą mu dają okna tłumaczeń raportów o zatrudnionych: ten sam
    /// DataSet co LanguagesDataSet, który wypełnia CntrlXJezyki.GetData.
    /// </summary>
    public partial class DSXJezyki : LanguagesDataSet
    {
    }
}
