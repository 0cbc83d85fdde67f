namespace Infra.Czynsze
{
    /// <summary>Wybór do drugiej listy lokatorów (FrmCZLokatorzyWydruk02).</summary>
    public class FrmCZLokatorzyWydruk02Wybor : FrmCZWyborWydruku
    {
        public DSCZLokatorzyWydruk02 DaneWprowadzoneDS { get; } = new DSCZLokatorzyWydruk02();
    }
}
