/*
 * Short contract summary holding type, person number, contract number, dates, termination code and
 * display names. It converts to the UmowaIdentyfikator key through DajIdentyfikator, or implicitly
 * on assignment, where null maps to null. Equality compares all eleven stored properties and the
 * hash combines three of them. Clone makes a property-by-property copy.
 */
using System;

using Infra.GarmeTor.XKP;
using XIKP = Infra.GarmeTor.XKP.StrukturyDanychKP;

namespace Infra.KP.Wspolne.Model
{
    public class KrotkieDaneUmowy : ICloneable
    {
        public char TypUmowy { get; set; }

        public int NrEwid { get; set; }

        public string NrUmowy { get; set; }

        public char PodstDodat { get; set; }

        public string KodUmowy { get; set; }

        public DateTime DataUmowyOd { get; set; }

        public DateTime? DataUmowyDo { get; set; }

        public DateTime? DataZakoncz { get; set; }

        public string KodZakoncz { get; set; }

        public string NazwaUmowy { get; set; }

        public string NazwaZakonczeniaUmowy { get; set; }

        public string KodINazwaUmowy
        {
            get
            {
                // Trim removes the separating space when a part is missing. Code "A1" with a null
                // name gives "A1", and both null give an empty string.
                return (KodUmowy + " " + NazwaUmowy).Trim();
            }
        }

        public string KodINazwaZakonczenia
        {
            get
            {
                // Only the code decides. With KodZakoncz null the result is empty even if a
                // termination name is set. With a code and a null name, just the code is returned.
                if (KodZakoncz != null)
                {
                    return (KodZakoncz + " " + NazwaZakonczeniaUmowy).Trim();
                }
                return string.Empty;
            }
        }

        public XIKP.UmowaIdentyfikator DajIdentyfikator()
        {
            return new XIKP.UmowaIdentyfikator()
            {
                NrEwid = this.NrEwid,
                NrUmowy = this.NrUmowy,
                TypUmowy = KPEnumParser.DajTypUmowy(this.TypUmowy.ToString()),
            };
        }

        /// <summary>
        /// Compares every field; GetHashCode uses a subset of them, so equal instances hash alike.
        /// </summary>
        public override bool Equals(object obj)
        {
            KrotkieDaneUmowy du;
            if ((du = obj as KrotkieDaneUmowy) != null)
            {
                // Nullable dates compare by value, so two nulls are equal. Strings compare by
                // content through ==.
                return du.DataUmowyDo.Equals(DataUmowyDo) &&
                    du.DataUmowyOd.Equals(DataUmowyOd) &&
                    du.DataZakoncz.Equals(DataZakoncz) &&
                    du.KodUmowy == KodUmowy &&
                    du.KodZakoncz == KodZakoncz &&
                    du.NazwaUmowy == NazwaUmowy &&
                    du.NazwaZakonczeniaUmowy == NazwaZakonczeniaUmowy &&
                    du.NrEwid == NrEwid &&
                    du.NrUmowy == NrUmowy &&
                    du.PodstDodat == PodstDodat &&
                    du.TypUmowy == TypUmowy;
            }
            return false;
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // A 17/31 combination inside unchecked, so overflow wraps instead of throwing.
                // Example: NrEwid 5 and null NrUmowy give 17*31+5 = 532, then 532*31+0 = 16492,
                // and then the char's hash is mixed in.
                int hash = 17;
                hash = hash * 31 + NrEwid;
                hash = hash * 31 + (NrUmowy != null ? NrUmowy.GetHashCode() : 0);
                hash = hash * 31 + TypUmowy.GetHashCode();
                return hash;
            }
        }

        /// <summary>
        /// Lets an instance be passed where an UmowaIdentyfikator is expected. Null in gives null
        /// out, with no NullReferenceException.
        /// </summary>
        public static implicit operator XIKP.UmowaIdentyfikator(KrotkieDaneUmowy dane)
        {
            return (dane == null) ? null : dane.DajIdentyfikator();
        }

        public object Clone()
        {
            // All properties are strings, chars, ints or dates, so the copy shares no mutable
            // state with the original.
            return new KrotkieDaneUmowy
            {
                NrEwid = this.NrEwid,
                DataUmowyDo = this.DataUmowyDo,
                DataUmowyOd = this.DataUmowyOd,
                DataZakoncz = this.DataZakoncz,
                KodUmowy = this.KodUmowy,
                KodZakoncz = this.KodZakoncz,
                NazwaUmowy = this.NazwaUmowy,
                NazwaZakonczeniaUmowy = this.NazwaZakonczeniaUmowy,
                NrUmowy = this.NrUmowy,
                PodstDodat = this.PodstDodat,
                TypUmowy = this.TypUmowy,
            };
        }
    }
}
