using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.GarmeTor;

namespace Infra.NEM
{
    // XOkresy.dll also holds a namespace XOkresy, which would hide this type from a using outside the namespace.
    using XOkresy = Infra.GarmeTor.XOkresy;

    /// <summary>
    /// Formatka wydruku metryczki
    /// indeksu asortymentowego
    /// </summary>
    public partial class FrmEMKAIMMetryczka : Form
    {
        //Controler
        private CntrlEMKAIM cntrl;

        //Uprawnienia
        private Uprawnienia upr;

        /// <summary>
        /// Konstruktor formatki
        /// </summary>
        /// <param name="cntrl">Controler formatki</param>
        /// <param name="upr">Uprawnienia</param>
        /// <param name="ent">Encja materiałowa</param>
        /// <param name="okresO">Okres</param>
        public FrmEMKAIMMetryczka(CntrlEMKAIM cntrl, Uprawnienia upr, EMKAIM ent, XOkresy okresO)
        {
            InitializeComponent();

            this.upr = upr;
            this.cntrl = cntrl;
            // Must follow InitializeComponent, which creates ds and binds it as the report's data
            // object.
            cntrl.DajDaneMetryczka(ds, ent.syMat);

            // The designer Text holds {0} and {1} placeholders, which the period's start and end
            // dates fill.
            Text = string.Format(Text, okresO.dataOd.ToShortDateString(), okresO.dataDo.ToShortDateString());
            // The header field's text is a format template in the same way.
            rptRaport.Fields["lblNaglowek"].Text = string.Format(rptRaport.Fields["lblNaglowek"].Text,
                okresO.dataOd.ToShortDateString(), okresO.dataDo.ToShortDateString());
            rptRaport.Fields["lblOper"].Text = upr.DajOpisUzytkownika(ent.oper);
            rptRaport.Fields["lblOperOtw"].Text = upr.DajOpisUzytkownika(ent.operOtw);
            rptRaport.Fields["lblPKWiU"].Text = cntrl.DajSformatowanePKWiU(ent.pKWiU);
            prvPreview.Document = rptRaport.Document;

            ifeExtend.ExtendForm();
        }
    }
}
