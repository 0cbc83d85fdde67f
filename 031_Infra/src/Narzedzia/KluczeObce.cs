namespace Infra.Narzedzia
{
    /// <summary>
    /// Kolumna klucza obcego: tabela i pole.
    /// </summary>
    public class KluczeObce
    {
        public string tabela;
        public string pole;

        public KluczeObce(string tabela, string pole)
        {
            this.tabela = tabela;
            this.pole = pole;
        }
    }
}
