namespace Infra.Standardy
{
    /// <summary>Okno otwierane z menu systemu: kontroler sprawdza, czy jest widoczne, i je uaktywnia.</summary>
    public interface IBazowyWywolaniaInfraMenu
    {
        bool Visible { get; set; }

        void Activate();
    }
}
