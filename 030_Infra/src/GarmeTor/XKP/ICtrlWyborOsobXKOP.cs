namespace Infra.GarmeTor.XKP
{
    /// <summary>
    /// Kontroler głównego okna wyboru osób XKOP (CtrlXKOPEWOS).
    /// </summary>
    public interface ICtrlWyborOsobXKOP
    {
    }
}
