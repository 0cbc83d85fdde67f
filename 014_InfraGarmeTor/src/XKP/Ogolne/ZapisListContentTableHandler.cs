namespace Infra.GarmeTor.XKP.Ogolne
{
    /// <summary>
    /// Zapis listy docelowej okna <see cref="ManageListContentForm"/>; false i komunikat, gdy zapis się nie udał.
    /// </summary>
    public delegate bool ZapisListContentTableHandler(IListContentDataSet dataset, ref string komunikat);
}
