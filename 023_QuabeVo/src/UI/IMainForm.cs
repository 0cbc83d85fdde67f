using System;
using System.Drawing;

namespace QuabeVo.UI
{
    /// <summary>
    /// Interfaccia delle funzioni di una mainform di un'applicazione CALSALOR
    /// </summary>
    public interface IMainForm
    {
        /// <summary>
        /// Messaggio da scrivere
        /// </summary>
        String Message { get; set; }

        /// <summary>
        /// Location iniziale
        /// </summary>
        Point InitLocation { get; }
    }
}
