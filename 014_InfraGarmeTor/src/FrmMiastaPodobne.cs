/*
 * Fills the grid's dataset from the given town's DajPodobneGminaPowiatWojKraj and asks the user to
 * continue or cancel, returning the choice through ShowDialog as a bool.
 */
using System;
using System.Windows.Forms;

namespace Infra.GarmeTor {
public partial class FrmMiastaPodobne : Form {

	XSlMiast ent;
	bool ret;

	public FrmMiastaPodobne(XSlMiast miasto) {
		InitializeComponent();
		ent = miasto;
		ds = ent.DajPodobneGminaPowiatWojKraj(ds) as DSMiastaPodobne;
		infraFormExtender1.ExtendForm();
		this.Text += miasto.nMiasta;
	}

	/// <summary>
	/// Hides Form.ShowDialog so callers get ret, which starts false and becomes true only through
	/// Kontynuuj.
	/// </summary>
	public new bool ShowDialog(IWin32Window oknoRodzica) {
		base.ShowDialog(oknoRodzica);
		return ret;
	}

	private void btnKontynuuj_Click(object sender, EventArgs e) {
		ret = true;
		this.Close();
	}

	private void btnAnuluj_Click(object sender, EventArgs e) {
		ret = false;
		this.Close();
	}
}

}
