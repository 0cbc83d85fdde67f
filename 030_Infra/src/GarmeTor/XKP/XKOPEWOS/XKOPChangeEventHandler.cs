namespace Infra.GarmeTor.XKP.XKOPEWOS
{
    /// <summary>
    /// Handler of CtrlXKOPEWOS.XKOPChange: gets the changed person record.
    /// </summary>
    public delegate void XKOPChangeEventHandler(XKOPChangeEventArgs e);
}
