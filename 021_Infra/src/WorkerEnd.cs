namespace Infra
{
    /// <summary>
    /// Koniec funkcji uruchomionej przez MethodInvoker, przekazywany do wątku okna głównego (FrmInfra.EndWork).
    /// </summary>
    public delegate void WorkerEnd(MethodInfoClass mic, MethodInvoker miv);
}
