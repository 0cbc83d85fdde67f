/*
 * Dialog that asks for a group name. On confirmation it creates and saves a new calculation group
 * for the controller's register, with the next group number that DajNastLpGrupy returns. The saved
 * object is then available in DaneWprowadzoneObiekt.
 */
using System;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.GarmeTor;
using Infra.KP.Slowniki;

namespace Infra.KP.Kadry.KP_FK_Obiekty_Dekretacji
{
    /// <summary>
    /// Nowa grupa obliczeń rozdzielnika kosztów rejestru okna (XKPRozdKoGrupyObliczNazwy): nazwa grupy; numer to
    /// następny wolny w rejestrze.
    /// </summary>
    public class FrmRozdkoGrupaDM : OknoPolKP
    {
        private readonly CntrlKP_FK_Obiekty_Dekretacji cntrl;
        private readonly Uprawnienia upr;
        private readonly TextBox txtNazwaGrupy = new TextBox { Name = "txtNazwaGrupy", MaxLength = 60 };

        public XKPRozdKoGrupyObliczNazwy DaneWprowadzoneObiekt { get; private set; }

        public FrmRozdkoGrupaDM(CntrlKP_FK_Obiekty_Dekretacji cntrl, Uprawnienia upr)
        {
            this.cntrl = cntrl;
            this.upr = upr;
            Text = "Nowa grupa rozdzielnika kosztów";
            Pole("Nazwa grupy", txtNazwaGrupy);
        }

        protected override bool Zatwierdz()
        {
            if (txtNazwaGrupy.Text.Trim() == "")
                return Brak("Nazwa grupy");
            // The group number is taken only when the user confirms, not when the dialog opens.
            // The name is stored without surrounding spaces.
            DaneWprowadzoneObiekt = new XKPRozdKoGrupyObliczNazwy(cntrl.RejestrLP, XKPRozdKoGrupyObliczNazwy.DajNastLpGrupy(cntrl.RejestrLP),
                txtNazwaGrupy.Text.Trim(), upr.Login, DateTime.Now);
            DaneWprowadzoneObiekt.Dopisz();
            return true;
        }
    }
}
