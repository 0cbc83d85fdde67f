namespace CRM
{
    [Infra.Formy.InfraExecutable("Infra", "CRM")]
    [Infra.Formy.DbVersion(2, 66)]
    partial class CntrlCRMWykazSlownikow
    {

    }
}
