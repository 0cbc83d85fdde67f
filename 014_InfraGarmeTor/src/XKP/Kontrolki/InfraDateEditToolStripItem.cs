/*
 * Hosts an InfraDateEdit editor as a ToolStrip or StatusStrip item and re-raises the editor's
 * Leave, Validated and ValueChanged events as the item's own events, so a form can subscribe on
 * the item without reaching into the control. The constructor hands a new editor to the base class
 * and reads it back through Control into refInfraDateEdit. It then sizes the editor, and only
 * after that attaches the forwarding handlers. ReadOnly and RefInfraDateEdit both act on that one
 * editor.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using C1.Common;
using C1.Win.C1Input;
using System.Xml.Serialization;
using Infra.Formy;
using Infra.Typy;
using System.Drawing;
using Infra;
using Infra.GarmeTor.XKP.StrukturyDanychKP;

namespace Infra.GarmeTor.XKP.Kontrolki
{
    [ToolStripItemDesignerAvailability(ToolStripItemDesignerAvailability.ToolStrip | ToolStripItemDesignerAvailability.StatusStrip)]
    public class InfraDateEditToolStripItem : ToolStripControlHost
    {
        public Infra.Formy.InfraDateEdit RefInfraDateEdit { get { return this.refInfraDateEdit; } }
        private Infra.Formy.InfraDateEdit refInfraDateEdit;
        private IContainer components;

        public bool ReadOnly
        {
            get { return this.refInfraDateEdit.ReadOnly; }
            set { this.refInfraDateEdit.ReadOnly = value; }
        }

        public event EventHandler Leave;
        public event EventHandler Validated;
        public event EventHandler ValueChanged;

        public InfraDateEditToolStripItem()
            : base(new Infra.Formy.InfraDateEdit(), "dateedit")
        {
            this.InitializeComponent();
            // The cast gets back the same instance that was given to the base constructor, so
            // refInfraDateEdit and Control refer to one editor.
            this.refInfraDateEdit = this.Control as Infra.Formy.InfraDateEdit;

            this.refInfraDateEdit.Size = new System.Drawing.Size(100, 20);
            this.refInfraDateEdit.VisibleButtons = DropDownControlButtonFlags.None;  //schowany przycisk calculatora

            this.Control.EnabledChanged += new EventHandler(Control_EnabledChanged);
            this.Control.Validated += new EventHandler(Control_Validated);
            this.Control.Leave += new EventHandler(Control_Leave);
            this.refInfraDateEdit.ValueChanged += new EventHandler(InfraDateEdit_ValueChanged);
        }

        private void Control_EnabledChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Forwards the editor as sender, not this item, so subscribers that inspect sender receive
        /// the InfraDateEdit.
        /// </summary>
        private void InfraDateEdit_ValueChanged(object sender, EventArgs e)
        {
            if (this.ValueChanged != null)
                this.ValueChanged(sender, e);
        }

        private void Control_Leave(object sender, EventArgs e)
        {
            if (this.Leave != null)
                this.Leave(sender, e);
        }

        private void Control_Validated(object sender, EventArgs e)
        {
            if (this.Validated != null)
                this.Validated(sender, e);
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the components container created in InitializeComponent before the base
            // class runs its own disposal.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
        }
    }
}
