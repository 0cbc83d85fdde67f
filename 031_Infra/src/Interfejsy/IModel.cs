namespace Infra.Interfejsy
{
    /// <summary>
    /// Model przekazywany między klientem (WPF, Xamarin, UWP) a serwerem aplikacji.
    /// </summary>
    public interface IModel
    {
    }
}
