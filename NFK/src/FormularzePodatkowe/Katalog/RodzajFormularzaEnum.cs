namespace Infra.NFK.FormularzePodatkowe.Katalog
{
    /// <summary>Rodzaj zbudowanego formularza (tytuł wykonawczy e-TW1 przekazywany jest jako KodKreskowy).</summary>
    public enum RodzajFormularzaEnum
    {
        KodKreskowy
    }
}
