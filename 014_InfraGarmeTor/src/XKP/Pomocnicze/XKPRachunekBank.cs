/*
 * Lays an account number out along a mask. Spaces are first stripped from the number. Each 'B' or
 * '9' in the mask then takes the next character of the number, other mask characters are copied
 * in, and backslashes are dropped. For example, "12345678" with mask "99 99 99 99" gives "12 34 56
 * 78".
 */
using System;
using System.Collections.Generic;

namespace Infra.GarmeTor.XKP.Pomocnicze
{
    public class XKPRachunekBank
    {
        public static String RachunekWgMaska(String rachunek, String maska_wzor_konta)
        {
            if ((rachunek == null) || (rachunek.Length < 1)) { return rachunek; }
            String ciag = rachunek;
            String podmieniony = "";
            int licznikciaguznakow = 0;
            if (maska_wzor_konta != null)
            {
                if (maska_wzor_konta.Length > 0)
                {
                    ciag = XKPString.Remove(ciag, XKPRachunekBank.CiagRozdzielCzlonyRach);
                    for (int i=0; i < maska_wzor_konta.Length; i++)
                    {
                        if (maska_wzor_konta[i] != '\\')
                        {
                            if ("B9".IndexOf(maska_wzor_konta[i]) > -1)
                            {
                                if (ciag.Length > licznikciaguznakow)
                                {
                                    podmieniony += ciag[licznikciaguznakow];
                                    licznikciaguznakow++;
                                }
                            }
                            else
                            {
                                podmieniony += maska_wzor_konta[i];
                                // A copied literal other than the separator also moves the counter
                                // past one character of the number, so that character is not
                                // output.
                                if (maska_wzor_konta[i].ToString() != CiagRozdzielCzlonyRach)
                                {
                                    licznikciaguznakow++;
                                }
                            }
                        }
                    }
                }
            }
            // The masked text is used only when it is longer than the stripped number. Otherwise,
            // as with a null or empty mask, the original input is returned unchanged.
            if (podmieniony.Length > ciag.Length)
            {
                ciag = podmieniony;
            }
            else
            {
                ciag = rachunek;
            }
            
            return ciag;
        }

        public static readonly String CiagRozdzielCzlonyRach = " ";
    }
}
