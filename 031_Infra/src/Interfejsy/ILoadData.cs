/*
 * Contract for an awaitable LoadData given an object to select afterwards.
 */
using Infra.Events;
using System.Threading.Tasks;

namespace Infra.Interfejsy
{
    public interface ILoadData
    {
        Task LoadData(object ZaznaczPozycje);
    }
}
