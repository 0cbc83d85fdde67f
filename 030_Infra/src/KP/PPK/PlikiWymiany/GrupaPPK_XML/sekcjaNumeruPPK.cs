using Infra.KP.PPK.PlikiWymiany.Wspolne;
using Infra.Xml;
using System;
using System.Xml.Schema;

namespace Infra.KP.PPK.PlikiWymiany.GrupaPPK_XML
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class sekcjaNumeruPPK {
        
        private string iD_PPKField;
        
        private string pZIF_RACH_PPKFiled;
        
        /// <remarks/>
        public string ID_PPK {
            get {
                return this.iD_PPKField;
            }
            set {
                this.iD_PPKField = value;
            }
        }
        
        /// <remarks/>
        public string PZIF_RACH_PPK {
            get {
                return this.pZIF_RACH_PPKFiled;
            }
            set {
                this.pZIF_RACH_PPKFiled = value;
            }
        }
    }
}
