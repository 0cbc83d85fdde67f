using System;
using Infra.Standardy;

namespace SyvaTia
{
    /// <summary>
    /// Thin controller: it opens the forms and passes inserts, updates and deletes on to the Wzorce
    /// instance methods.
    /// </summary>
    public class WzorceCntrl
    {
        /// <summary>
        /// Pokazuje formę, która może tylko dodawać/edytować/usuwać/migrować obiekty Wzorce.
        /// </summary>
        /// <param name="oknoRodzica"> okno rodzica dla wyswietlanego okna</param>
        public void PokazSlownik(System.Windows.Forms.IWin32Window oknoRodzica)
        {
            PokazSlownik(true, oknoRodzica);
        }

        /// <summary>
        /// Pokazuje formę, która może tylko dodawać/edytować/usuwać/migrować obiekty Wzorce.
        /// </summary>
        /// <param name="modal">Modal lub niemodal, obecnie implementacja niemodalnej jest niestablina,
        /// moze wymagac sprawdzenia czy istnieje własciciel</param>
        /// <param name="oknoRodzica"> okno rodzica dla wyswietlanego okna</param>
        public void PokazSlownik(bool modal, System.Windows.Forms.IWin32Window oknoRodzica)
        {
            WzorceFrm frm = new WzorceFrm(this);
            if (modal)
            {
                // The modal path blocks until the form closes; the non-modal path returns at once
                // and leaves the form to the caller's message loop.
                frm.ShowDialog(oknoRodzica);
                frm.Dispose();
            }
            else
            {
                frm.Show(oknoRodzica);
            }
        }

        /// <summary>
        /// Pokazuje formę, która może dodawać/przeglądać/wybierać/usuwac/migrować obiekty Wzorce.
        /// Po przeciągnięciu na wybrane pole,
        /// zwraca identyfikator przeciągniętego obiektu, lub wartość null, jeśli przeciągnięto na pole,
        /// które nie akceptuje żadnych obiektów.
        /// </summary>
        /// <param name="oknoRodzica"> okno rodzica dla wyswietlanego okna</param>
        public void PokazZWyborem(System.Windows.Forms.IWin32Window oknoRodzica)
        {
            PokazZWyborem(true, oknoRodzica);
        }
        /// <summary>
        /// Pokazuje formę, która może dodawać/przeglądać/wybierać/usuwac/migrować obiekty Wzorce.
        /// Po przeciągnięciu na wybrane pole,
        /// zwraca identyfikator przeciągniętego obiektu, lub wartość null, jeśli przeciągnięto na pole,
        /// które nie akceptuje żadnych obiektów.
        /// </summary>
        /// <param name="modal">Modal lub niemodal, obecnie implementacja niemodalnej jest niestablina,
        /// moze wymagac sprawdzenia czy istnieje własciciel</param>
        /// <param name="oknoRodzica"> okno rodzica dla wyswietlanego okna</param>
        public void PokazZWyborem(bool modal, System.Windows.Forms.IWin32Window oknoRodzica)
        {
            WzorceWszystkieFrm frm = new WzorceWszystkieFrm(this);
            if (modal)
            {
                // Keeps the modal picker out of the taskbar so it stays tied to its parent window.
                frm.ShowInTaskbar = false;
                frm.ShowDialog(oknoRodzica);
                frm.Dispose();
            }
            else
            {
                frm.Show(oknoRodzica);
            }
        }

        /// <summary>
        /// Wyświewtla formę wyszukiwania wzorca w cennika, zwraca kod wybrany przez użytkownka
        /// </summary>
        /// <returns></returns>
        public string Szukaj(System.Windows.Forms.IWin32Window oknoRodzica)
        {
            WzorceFrm frm = new WzorceFrm(this);
            return frm.Szukaj(oknoRodzica);
        }
        /// <summary>
        /// Powoduje edycję podanego wzorca, jeśli nie można go znależć zakłada jego odpowiednik.
        /// </summary>
        /// <returns></returns>
        public Wzorce EdytujNowyLubIstniejacyWzorzec(string kategoria, string typ, string symbol,
                                                                                string opis, int lp, System.Windows.Forms.IWin32Window formaNadrzedna)
        {
            // Wzorce keeps category and type in static fields, so these must be set before
            // DajObiekt and before the DodajInt below, which inserts under them.
            Wzorce.SetKategoria(kategoria);
            Wzorce.SetTyp(typ);
            Wzorce w = Wzorce.DajObiekt(symbol);
            if (w == null)
            {
                w = new Wzorce(symbol, opis, lp);
                // Clears the shared document buffer so that an earlier load does not get inserted
                // into the new template, which starts with no document.
                w.SetDokument("");
                DodajInt(w);
            }
            else
            {
                //oblsuga przypadku, gdy edycja spowodowala zmianę danych
                if (!(w.opis.Equals(opis) && w.lp == lp))
                {
                    w.lp = lp;
                    w.opis = opis;
                    ModyfikujInt(w);
                }
            }
            OtworzOknoEdycjiWzorca(w, formaNadrzedna);
            return w;
        }

        public Wzorce KopiujWzorzec(string kategoria, string typ, string symbol,
                                                                        string newSymbol, string newOpis, int newLP)
        {
            Wzorce.SetKategoria(kategoria);
            Wzorce.SetTyp(typ);
            Wzorce w = Wzorce.DajObiekt(symbol);
            if (w != null)
            {
                w.lp = newLP;
                w.symbol = newSymbol;
                w.opis = newOpis;
                // Writes the source document to a randomly named file so it does not collide with
                // any file named after a symbol; SetDokument then reads it back into the shared
                // buffer.
                string tempDoc = Wzorce.DajDokument(symbol, true);
                w.SetDokument(tempDoc);
                // An empty path means the source had no document; SetDokument("") has then cleared
                // the buffer and the copy is inserted without one.
                if (tempDoc.Length > 0)
                    System.IO.File.Delete(tempDoc);
                DodajInt(w);
                return w;
            }
            return null;
        }


        /// <summary>
        /// Jednoznacznie wskazuje, czy bezpieczne jest takie nadanie prawa do edycji, by nie nastąpiła
        /// utrata spójności zainstalowanej wersji systemu z wzorcami. Z tego względu tak naprawdę systemu
        /// powinien sie pojawic jeden WzorceCntrlProxy - wzorzec Proxy, dledokańczamy i edytujemy wzorce
        /// odpowiedzialne czy widza swiat dostarczajana wspolny interfejs do  usuwany Wzorców w wymienionych
        /// powyżej celach
        /// </summary>
        internal void OtworzOknoEdycjiWzorca(Wzorce ent, System.Windows.Forms.IWin32Window formaNadrzedna)
        {
            //jesli wzorzec jest ustawiony jako blokada edycji, a nie jestem w grupie wlascicieli wzoca
            //spytaj, czy chce podejrzec wzorzec
            if (ent.blokadaEdycji && !Wzorce.BezPrawaDoEdycji)
            {
                if (OknaDialogowe.QuestionSzablon("Ten wzorzec nie podlega edycji - możliwy jest tylko podgląd\r\n"
                    + " aby edytować - skopiuj wzorzec\r\n"
                    + "\r\nWyswietlić podgląd wzorca?", "Wybierz") == System.Windows.Forms.DialogResult.No)
                {
                    return;
                }
            }

            // Turns the global revoke into the lock flag on this instance only, so the editor
            // opens read-only; the stored row is not changed.
            ent.blokadaEdycji = ent.blokadaEdycji || Wzorce.BezPrawaDoEdycji;
            try
            {
                Edytuj(ent, formaNadrzedna);
            }
            catch (Exception e)
            {
                KonsolaBledow.WypiszBladNaTrace("WzorceCntrl - okno edycji", e);
                // Rethrown after logging so the caller still sees the failure.
                throw;
            }
        }

        internal Wzorce Dodaj(System.Windows.Forms.IWin32Window oknoRodzica)
        {
            WzorceFrmDM frm = new WzorceFrmDM(this);
            return frm.Dodaj(oknoRodzica);
        }

        internal Wzorce Kopiuj(Wzorce entOld, System.Windows.Forms.IWin32Window oknoRodzica)
        {
            WzorceFrmDM frm = new WzorceFrmDM(this);
            return frm.Kopiuj(entOld, oknoRodzica);
        }

        internal Wzorce Modyfikuj(Wzorce ent, System.Windows.Forms.IWin32Window oknoRodzica)
        {
            WzorceFrmDM frm = new WzorceFrmDM(this);
            return frm.Modyfikuj(ent, oknoRodzica);
        }

        /// <summary>
        /// Dopisuje wzorzec pod bieżącą kategorią i typem (Wzorce.SetKategoria / SetTyp), które najpierw rejestruje w bazie
        /// dokumentów, gdy ich tam nie ma (kategorii i typu modułu, np. NKPDOK/U kadr, nic innego nie dopisuje).
        /// </summary>
        internal void DodajInt(Wzorce ent)
        {
            ZalozKategorieITyp(Wzorce.Kategoria, Wzorce.Typ);
            ent.Dopisz();
        }

        private static void ZalozKategorieITyp(string kategoria, string typ)
        {
            // Missing parents are created first, category before type, so the new template
            // always lands under an existing category and type; the descriptions default to
            // the codes and lp to 0.
            if (Typy.DajObiekt(kategoria, typ) == null)
            {
                if (Kategorie.DajObiekt(kategoria) == null)
                {
                    Kategorie nowaKat = new Kategorie(kategoria, kategoria, 0);
                    KategorieCntrl katCtrl = new KategorieCntrl();
                    katCtrl.DodajInt(nowaKat);
                }
                Typy nowyTyp = new Typy(kategoria, typ, typ, 0);
                TypyCntrl typCtrl = new TypyCntrl();
                typCtrl.DodajInt(nowyTyp);
            }
        }

        internal void ModyfikujInt(Wzorce ent)
        {
            ent.Modyfikuj();
        }

        internal void Usun(Wzorce ent)
        {
            ent.Usun();
        }

        internal DSWzorce GetData(DSWzorce ds)
        {
            // Clears the table first, since the fill would otherwise merge into existing rows by
            // key.
            ds.Wzorce.Clear();
            Wzorce.DajWszystko(ds);
            return ds;
        }


        /// <summary>
        /// Powoduje automatyczna wygenerowanie dokumentu - otwarcie go w Wordzie i umożliwienie edycji
        /// </summary>
        /// <param name="ent"></param>
        internal void Edytuj(Wzorce ent)
        {
            Edytuj(ent, null);
        }

        internal void Edytuj(Wzorce ent, System.Windows.Forms.IWin32Window formaNadrzedna)
        {
            // A null parent falls through to the parameterless overload, which ends up passing
            // null to ShowDialog anyway.
            if (formaNadrzedna == null)
                ent.Edytuj();
            else
                ent.Edytuj(formaNadrzedna);
        }
    }
}
