/*
 * Bindable user record that TokenService.Login deserializes from the login reply. Each property
 * stores its value through SetProperty of the ObservableObject base. Its Token is what
 * TokenService copies into its own state when the user becomes ZalogowanyUzytkownik.
 */
using Infra.KlasyBazowe;
using System;

namespace Infra.Autoryzacja
{
    public class User : ObservableObject
    {

        private string username;
        public string Username
        {
            get
            {
                return username;
            }
            set
            {
                SetProperty(ref username, value);
            }
        }
        private string password;

        public string Password
        {
            get
            {
                return password;
            }
            set
            {
                SetProperty(ref password, value);
            }
        }

        private string imie;

        public string Imie
        {
            get
            {
                return imie;
            }
            set
            {
                SetProperty(ref imie, value);
            }
        }

        private string nazwisko;

        public string Nazwisko
        {
            get
            {
                return nazwisko;
            }
            set
            {
                SetProperty(ref nazwisko, value);
            }
        }

        private string email;

        public string Email
        {
            get
            {
                return email;
            }
            set
            {
                SetProperty(ref email, value);
            }
        }

        private string telefon;

        public string Telefon
        {
            get
            {
                return telefon;
            }
            set
            {
                SetProperty(ref telefon, value);
            }
        }

        private string oper;

        public string Oper
        {
            get
            {
                return oper;
            }
            set
            {
                SetProperty(ref oper, value);
            }
        }

        private string _Extra;

        public string Extra
        {
            get
            {
                return _Extra;
            }
            set
            {
                SetProperty(ref _Extra, value);
            }
        }

        /// <summary>
        /// Read only when the user is assigned; tokens from later refreshes stay in TokenService
        /// and are not written back here.
        /// </summary>
        private string _Token;

        public string Token
        {
            get
            {
                return _Token;
            }
            set
            {
                SetProperty(ref _Token, value);
            }
        }

        /// <summary>
        /// Starts as the object's creation time, so a reply without this field keeps that local
        /// time.
        /// </summary>
        private DateTime dataCzas = DateTime.Now;

        public DateTime DataCzas
        {
            get
            {
                return dataCzas;
            }
            set
            {
                SetProperty(ref dataCzas, value);
            }
        }
    }
}
