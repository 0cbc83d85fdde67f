using System;

namespace Infra.Typy
{
    /// <summary>Para: kod (symbol zapisywany w bazie) i jego opis do pokazania użytkownikowi.</summary>
    [Serializable]
    public class KodOpis : IComparable
    {
        private string kod = "";
        private string opis = "";

        public KodOpis()
        {
        }

        public KodOpis(string kod, string opis)
        {
            this.kod = kod;
            this.opis = opis;
        }

        public string Kod
        {
            get { return kod; }
            set { kod = value; }
        }

        public string Opis
        {
            get { return opis; }
            set { opis = value; }
        }

        /// <summary>"kod - opis", albo sam opis, gdy kod jest pusty (np. DisplayMember list wyboru).</summary>
        public string KodIOpis
        {
            get
            {
                if (!string.IsNullOrEmpty(kod))
                    return kod + " - " + opis;
                return opis;
            }
        }

        public override string ToString()
        {
            return KodIOpis;
        }

        public override bool Equals(object obj)
        {
            var inny = obj as KodOpis;
            return inny != null && string.Equals(kod, inny.kod);
        }

        /// <summary>Porządek wg kodu, jak sortują je wołający przed Array.BinarySearch (CntrlListaPlac.SP_OB).</summary>
        public int CompareTo(object obj)
        {
            var inny = obj as KodOpis;
            return inny == null ? 1 : String.Compare(kod, inny.kod);
        }

        public override int GetHashCode()
        {
            return kod == null ? 0 : kod.GetHashCode();
        }
    }
}
