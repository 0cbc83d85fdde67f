/*
 * Handler type for the Services.DajMiejscowosciCompleted event.
 */
namespace Infra.GarmeTor.pl.infra.services
{
    public delegate void DajMiejscowosciCompletedEventHandler(object sender, DajMiejscowosciCompletedEventArgs e);
}
