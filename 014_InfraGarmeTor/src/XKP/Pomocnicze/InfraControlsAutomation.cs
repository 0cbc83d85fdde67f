/*
 * Exposes one fixed string holding the ASCII letters, digits, underscore, comma, period and slash.
 */
using System;

namespace Infra.GarmeTor.XKP.Pomocnicze
{
    public static class InfraControlsAutomation
    {
        public static String SymbolValidText {
            get
            {
                return "abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789_,./";
            }
        }
    }
}
