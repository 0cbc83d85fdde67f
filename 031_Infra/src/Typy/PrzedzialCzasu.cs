using System;
using System.Collections.Generic;
using System.Linq;

namespace Infra.Typy
{
    /// <summary>
    /// Przedział czasu [DataOd, DataDo] domknięty z obu stron. Brak daty (null) oznacza przedział
    /// nieograniczony z tej strony. Służy zarówno do okresów liczonych w dniach (umowy, absencje,
    /// staż - liczba dni to WyliczDlugosc().Days + 1), jak i do odcinków godzinowych (pory nocne).
    /// </summary>
    [Serializable]
    public class PrzedzialCzasu
    {
        private DateTime? dataOd;
        private DateTime? dataDo;

        public PrzedzialCzasu()
        {
        }

        public PrzedzialCzasu(DateTime? dataOd, DateTime? dataDo)
        {
            this.dataOd = dataOd;
            this.dataDo = dataDo;
        }

        /// <summary>Przedział od podanej chwili o podanej długości.</summary>
        public PrzedzialCzasu(DateTime dataOd, TimeSpan dlugosc)
            : this(dataOd, dataOd.Add(dlugosc))
        {
        }

        public DateTime? DataOd
        {
            get { return dataOd; }
            set { dataOd = value; }
        }

        public DateTime? DataDo
        {
            get { return dataDo; }
            set { dataDo = value; }
        }

        /// <summary>Przedział jako tekst "od - do", obie daty w podanym formacie (pusta strona, gdy nieograniczony).</summary>
        public string ToString(string format)
        {
            return (dataOd?.ToString(format) ?? "") + " - " + (dataDo?.ToString(format) ?? "");
        }

        /// <summary>Początek przedziału (DateTime.MinValue, gdy nieograniczony).</summary>
        private DateTime Od
        {
            get { return dataOd ?? DateTime.MinValue; }
        }

        /// <summary>Koniec przedziału (DateTime.MaxValue, gdy nieograniczony).</summary>
        private DateTime Do
        {
            get { return dataDo ?? DateTime.MaxValue; }
        }

        /// <summary>true, jeżeli chwila leży w przedziale (łącznie z końcami).</summary>
        public bool Zawiera(DateTime data)
        {
            return Od <= data && data <= Do;
        }

        /// <summary>true, jeżeli dzień podanej daty leży w przedziale liczonym w dniach (końce włącznie).</summary>
        public bool ZawierDzien(DateTime dzien)
        {
            return Od.Date <= dzien.Date && dzien.Date <= Do.Date;
        }

        /// <summary>true, jeżeli cały podany przedział leży w tym przedziale.</summary>
        public bool Zawiera(PrzedzialCzasu inny)
        {
            if (inny == null)
                return false;
            return Od <= inny.Od && inny.Do <= Do;
        }

        /// <summary>true, jeżeli przedziały mają choć jedną wspólną chwilę (także sam koniec).</summary>
        public bool PrzecinaSieZ(PrzedzialCzasu inny)
        {
            if (inny == null)
                return false;
            return Od <= inny.Do && inny.Od <= Do;
        }

        /// <summary>Część wspólna przedziałów lub null, gdy przedziały są rozłączne.</summary>
        public PrzedzialCzasu CzescWspolna(PrzedzialCzasu inny)
        {
            if (!PrzecinaSieZ(inny))
                return null;
            return new PrzedzialCzasu(Pozniejsza(dataOd, inny.dataOd, true), Pozniejsza(dataDo, inny.dataDo, false));
        }

        /// <summary>
        /// Dla początków: późniejsza z dat (null = minus nieskończoność);
        /// dla końców: wcześniejsza z dat (null = plus nieskończoność).
        /// </summary>
        private static DateTime? Pozniejsza(DateTime? a, DateTime? b, bool poczatek)
        {
            if (!a.HasValue) return b;
            if (!b.HasValue) return a;
            if (poczatek)
                return a.Value >= b.Value ? a : b;
            return a.Value <= b.Value ? a : b;
        }

        /// <summary>Długość przedziału (DataDo - DataOd); końce nieograniczone liczone jako skrajne daty.</summary>
        public TimeSpan WyliczDlugosc()
        {
            return Do - Od;
        }

        /// <summary>Części tego przedziału nie należące do żadnego z podanych (końce odejmowanych zostają).</summary>
        public PrzedzialCzasu[] Roznica(params PrzedzialCzasu[] odejmowane)
        {
            return Roznica(new[] { this }, odejmowane);
        }

        /// <summary>Części tego przedziału bez dni odejmowanych przedziałów, razem z ich dniami brzegowymi.</summary>
        public PrzedzialCzasu[] RoznicaBezBrzeguDni(params PrzedzialCzasu[] odejmowane)
        {
            return RoznicaBezBrzeguDni(new[] { this }, odejmowane);
        }

        public PrzedzialCzasu[] RoznicaBezBrzeguDni(IEnumerable<PrzedzialCzasu> odejmowane)
        {
            return RoznicaBezBrzeguDni(new[] { this }, odejmowane == null ? null : odejmowane.ToArray());
        }

        #region Operacje na zbiorach przedziałów

        /// <summary>Łączy przedziały zachodzące na siebie lub stykające się; wynik posortowany wg DataOd.</summary>
        public static PrzedzialCzasu[] Scal(PrzedzialCzasu[] przedzialy)
        {
            var wynik = new List<PrzedzialCzasu>();
            if (przedzialy == null)
                return wynik.ToArray();
            foreach (var p in przedzialy.Where(p => p != null && p.Od <= p.Do).OrderBy(p => p.Od))
            {
                var ostatni = wynik.Count > 0 ? wynik[wynik.Count - 1] : null;
                if (ostatni != null && p.Od <= ostatni.Do)
                {
                    if (p.Do > ostatni.Do)
                        ostatni.dataDo = p.dataDo;
                }
                else
                    wynik.Add(new PrzedzialCzasu(p.dataOd, p.dataDo));
            }
            return wynik.ToArray();
        }

        /// <summary>
        /// Różnica zbiorów przedziałów co do chwili: pozostałe części kończą się w chwili początku
        /// odejmowanego przedziału i zaczynają w chwili jego końca.
        /// </summary>
        public static PrzedzialCzasu[] Roznica(PrzedzialCzasu[] przedzialy, PrzedzialCzasu[] odejmowane)
        {
            return Odejmij(przedzialy, odejmowane, TimeSpan.Zero);
        }

        /// <summary>
        /// Różnica zbiorów przedziałów liczona w pełnych dniach, bez dni brzegowych odejmowanych
        /// przedziałów: pozostałe części kończą się dzień przed odejmowanym przedziałem i zaczynają
        /// dzień po nim, np. 1-10 bez 5-12 daje 1-4, a 5-12 bez 1-10 daje 11-12.
        /// </summary>
        public static PrzedzialCzasu[] RoznicaBezBrzeguDni(PrzedzialCzasu[] przedzialy, PrzedzialCzasu[] odejmowane)
        {
            return Odejmij(przedzialy, odejmowane, TimeSpan.FromDays(1));
        }

        private static PrzedzialCzasu[] Odejmij(PrzedzialCzasu[] przedzialy, PrzedzialCzasu[] odejmowane, TimeSpan brzeg)
        {
            var wynik = new List<PrzedzialCzasu>();
            if (przedzialy == null)
                return wynik.ToArray();
            var odejm = Scal(odejmowane);
            foreach (var p in przedzialy)
            {
                if (p == null)
                    continue;
                var kawalki = new List<PrzedzialCzasu> { new PrzedzialCzasu(p.dataOd, p.dataDo) };
                foreach (var o in odejm)
                {
                    var nowe = new List<PrzedzialCzasu>();
                    foreach (var k in kawalki)
                    {
                        if (!k.PrzecinaSieZ(o))
                        {
                            nowe.Add(k);
                            continue;
                        }
                        // część przed odejmowanym przedziałem
                        if (o.dataOd.HasValue && k.Od < o.Od)
                        {
                            var koniec = o.Od - DateTime.MinValue < brzeg ? DateTime.MinValue : o.Od - brzeg;
                            if (koniec >= k.Od && o.Od - DateTime.MinValue >= brzeg)
                                nowe.Add(new PrzedzialCzasu(k.dataOd, koniec));
                        }
                        // część po odejmowanym przedziale
                        if (o.dataDo.HasValue && k.Do > o.Do)
                        {
                            var poczatek = DateTime.MaxValue - o.Do < brzeg ? DateTime.MaxValue : o.Do + brzeg;
                            if (poczatek <= k.Do && DateTime.MaxValue - o.Do >= brzeg)
                                nowe.Add(new PrzedzialCzasu(poczatek, k.dataDo));
                        }
                    }
                    kawalki = nowe;
                }
                wynik.AddRange(kawalki);
            }
            return wynik.ToArray();
        }

        #endregion

        public override string ToString()
        {
            return (dataOd.HasValue ? dataOd.Value.ToString("yyyy-MM-dd HH:mm") : "...") + " - "
                + (dataDo.HasValue ? dataDo.Value.ToString("yyyy-MM-dd HH:mm") : "...");
        }
    }
}
