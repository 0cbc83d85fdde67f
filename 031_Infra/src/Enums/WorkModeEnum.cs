/*
 * Three work modes: Local, RemoteClient and RemoteServer.
 */
namespace Infra.Enums
{
    public enum WorkModeEnum
    {
        Local,
        RemoteClient,
        RemoteServer
    }
}
