/*
 * Contract with a Start call taking a URI and a Stop call.
 */
namespace LoginManagerWebServiceContracts
{
    using System;

    public interface ISelfHostedWebServer
    {
        string Start(Uri uri);

        bool Stop();
    }
}
