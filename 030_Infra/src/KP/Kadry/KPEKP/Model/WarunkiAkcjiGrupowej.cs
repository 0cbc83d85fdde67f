/*
 * Four settable conditions that notify bindings through INotifyPropertyChanged. Each setter stores
 * the value and then raises PropertyChanged with the property's name. It raises it even when the
 * value is unchanged.
 */
using System.Collections.Generic;
using System.ComponentModel;
using Infra.Typy;
using Infra.GarmeTor.XKP.StrukturyDanychKP;

namespace Infra.KP.Kadry.KPEKP.Model
{
    public class WarunkiAkcjiGrupowej : INotifyPropertyChanged
    {
        private TypUmowyOPraceEnum grupaUmow;
        private RokMiesiac rokMiesiac;
        private int? nrKalendarza;
        /// <summary>
        /// The list is exposed by reference.
        /// </summary>
        private List<Slowniki.KPSlKOrg> wybraneKomorki;

        public TypUmowyOPraceEnum GrupaUmow
        {
            get { return grupaUmow;}
            set
            {
                grupaUmow = value;
                OnPropertyChanged("GrupaUmow");
            }
        }

        public RokMiesiac RokMiesiac
        {
            get { return rokMiesiac; }
            set
            {
                rokMiesiac = value;
                OnPropertyChanged("RokMiesiac");
            }
        }

        public int? NrKalendarza
        {
            get { return nrKalendarza; }
            set
            {
                nrKalendarza = value;
                OnPropertyChanged("NrKalendarza");
            }
        }

        /// <summary>
        /// Notification fires only when the whole list is replaced. Adding or removing items in the
        /// existing list raises no event, so a new list must be assigned for bound views to
        /// refresh.
        /// </summary>
        public List<Slowniki.KPSlKOrg> WybraneKomorki
        {
            get { return wybraneKomorki; }
            set
            {
                wybraneKomorki = value;
                OnPropertyChanged("WybraneKomorki");
            }
        }

        /// <summary>
        /// The handler is copied to a local first, so a subscriber removed between the null check
        /// and the call cannot cause a NullReferenceException.
        /// </summary>
        protected void OnPropertyChanged(string propName)
        {
            PropertyChangedEventHandler temp = PropertyChanged;
            if (temp != null)
                temp(this, new PropertyChangedEventArgs(propName));
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
