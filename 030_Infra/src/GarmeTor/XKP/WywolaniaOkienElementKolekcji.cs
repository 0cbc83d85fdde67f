/*
 * Holds one menu entry's id, caption and an edit-window callback, and acts as the Click handler
 * that finds a form from the clicked sender and passes it, or null, to that callback.
 */
namespace Infra.GarmeTor.XKP
{
    using System;
    using System.Reflection;
    using System.Windows.Forms;

    #region WywolaniaOkienElementKolekcji
    public class WywolaniaOkienElementKolekcji : IWywolaniaOkienElementKolekcji
    {
        public string IDElementKolekcji
        {
            get {
                return idElementKolekcji;
            }
        }

        public string OPISMENUElementKolekcji
        {
            get
            {
                return opismenuElementKolekcji;
            }
        }
        
        public OtwarcieOknaDoEdycjiDelegate OtwarcieOknaDoEdycji
        {
            get
            {
                return otwarcieoknadoedycji;
            }
            set
            {
                otwarcieoknadoedycji = value;
            }
        }

        private string idElementKolekcji;
        private string opismenuElementKolekcji = "";
        private OtwarcieOknaDoEdycjiDelegate otwarcieoknadoedycji;

        public WywolaniaOkienElementKolekcji(string id, string opismenu)
        {
            idElementKolekcji = id;
            opismenuElementKolekcji = opismenu;
        }

        /// <summary>
        /// Does nothing until OtwarcieOknaDoEdycji is set; otherwise it resolves a parent form and
        /// invokes the callback exactly once.
        /// </summary>
        public void ObslugaZdarzenia_Click(object sender, EventArgs e)
        {
            if (OtwarcieOknaDoEdycji == null)
                return;
            Form parent = null;
            // This is an exact type match, so a subclass of ToolStripMenuItem falls to the else
            // branch.
            if (sender.GetType() == typeof(ToolStripMenuItem))
            {
                // Climbs from the item to its parent menu item, that item's strip and the strip's
                // parent control to reach a form, then takes that form's owner instead when it has
                // one.
                parent = (sender as ToolStripMenuItem).OwnerItem.Owner.Parent.FindForm();
                if (parent.Owner != null)
                    parent = parent.Owner;
            }
            else
            {
                MethodInfo mi;
                // Only a Control sender whose FindForm method returns Form yields a form here; any
                // other sender leaves parent null.
                mi = sender.GetType().GetMethod("FindForm");
                if (mi != null && mi.ReturnType == typeof(Form) && sender is System.Windows.Forms.Control)
                    parent = (sender as System.Windows.Forms.Control).FindForm();
            }
            if (parent == null)
                OtwarcieOknaDoEdycji(null);
            else
                OtwarcieOknaDoEdycji(parent);
        }

    
    }
    #endregion WywolaniaOkienElementKolekcji
}
