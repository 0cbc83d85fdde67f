/*
 * Holds the description of a callable method (class name, method name, assembly, system, display
 * text, icon and three flags) and round-trips it through XML attributes. Values come either from a
 * constructor or from ReadData on the current element of an XmlReader. WriteData emits the same
 * attribute names, so an element it writes can be read back by ReadData. Only Description and Icon
 * can change after construction.
 */
using System;
using Infra.Xml;
using System.Xml;
using Infra;

namespace Infra {
    public class MethodInfoClass: ITagClass {
        String _className = "";
        String _method = "";
        String _description = "";
        String _assembly = "";
        String _system = "";
        bool _single=false;
        bool _dbSingle=false;
        bool _menuReload = false;
        String _icon = "";

        /// <summary>
        /// Not set by any constructor and not handled by ReadData or WriteData, so its value is
        /// lost in an XML round-trip.
        /// </summary>
        public Licencja licencja;

        /// <summary>
        /// Overloads without a system argument pass "" for it, and those without an icon pass ""
        /// for it. Every overload ends in the full constructor below.
        /// </summary>
        public MethodInfoClass(String className, String method, String description, String assebly, bool singleton, bool dbSingle, bool menuReload)
            : this("", className, method, description, assebly, singleton, dbSingle, menuReload, "") {
        }

        public MethodInfoClass(String className, String method, String description, String assebly, bool singleton, bool dbSingle, bool menuReload, String icon)
            : this("", className, method, description, assebly, singleton, dbSingle, menuReload, icon) {
        }

        public MethodInfoClass(String system, String className, String method, String description, String assebly, bool singleton, bool dbSingle, bool menuReload)
            : this(system, className, method, description, assebly, singleton, dbSingle, menuReload, "")
        {
            
        }

        /// <summary>
        /// Stores the arguments as given, without null checks, so a null string passed here stays
        /// null.
        /// </summary>
        public MethodInfoClass(String system, String className, String method, String description, String assebly, bool singleton, bool dbSingle, bool menuReload, String icon)
        {
            _system = system;
            _className = className;
            _method = method;
            _description = description;
            _assembly = assebly;
            this._single = singleton;
            this._dbSingle = dbSingle;
            this._menuReload = menuReload;
            _icon = icon;
        }

        /// <summary>
        /// Gives empty strings and false flags, the state ReadData is then expected to overwrite.
        /// </summary>
        public MethodInfoClass() {
            _className = "";
            _method = "";
            _description = "";
            _assembly = "";
            _system = "";
            this._single = false;
            this._dbSingle = false;
            this._menuReload = false;
            _icon = "";
        }

        public String ClassName { get { return _className; } }
        public String Method { get { return _method; } }
        public String Description {
            get { return _description; }
            set { _description = value; }
        }
        public String Assembly { get { return _assembly; } }
        public String System { get { return _system; } }
        public bool Singleton { get { return _single; } }
        public bool DbSingleton { get { return _dbSingle; } }
        public bool MenuReload { get { return _menuReload; } }
        public String Icon { get { return _icon; } set { _icon = value; } }

        #region ITagClass Members

        /// <summary>
        /// Reads attributes of the reader's current element. GetAttribute returns null for a
        /// missing attribute, so every missing string attribute except Icon leaves its field null.
        /// </summary>
        public void ReadData(System.Xml.XmlReader reader) {
            this._className = reader.GetAttribute("ClassName");
            this._method = reader.GetAttribute("Method");
            this._description = reader.GetAttribute("Description");
            this._assembly = reader.GetAttribute("Assembly");
            this._system = reader.GetAttribute("System");
            // bool.Parse throws on a missing or non-boolean value such as "yes", leaving the
            // fields assigned above already overwritten. It accepts "True" case-insensitively,
            // matching what WriteData writes.
            this._single = bool.Parse(reader.GetAttribute("Singleton"));
            this._dbSingle = bool.Parse(reader.GetAttribute("DbSingle"));
            this._menuReload = bool.Parse(reader.GetAttribute("MenuReload"));
            this._icon = reader.GetAttribute("Icon");
            // Icon is optional: an element without it gets "", the same default the constructors
            // use.
            if (_icon == null) _icon = "";
        }

        /// <summary>
        /// Adds nine attributes to an element the caller has already started. The names must stay
        /// in step with ReadData.
        /// </summary>
        public void WriteData(System.Xml.XmlWriter writer) {
            writer.WriteStartAttribute("ClassName", "");
            writer.WriteString(this._className);
            writer.WriteEndAttribute();
            writer.WriteStartAttribute("Method", "");
            writer.WriteString(this._method);
            writer.WriteEndAttribute();
            writer.WriteStartAttribute("Description", "");
            writer.WriteString(this._description);
            writer.WriteEndAttribute();
            writer.WriteStartAttribute("Assembly", "");
            writer.WriteString(this._assembly);
            writer.WriteEndAttribute();
            writer.WriteStartAttribute("System", "");
            writer.WriteString(this._system);
            writer.WriteEndAttribute();
            writer.WriteStartAttribute("Singleton", "");
            // bool.ToString produces "True" or "False", which bool.Parse reads back.
            writer.WriteString(this._single.ToString());
            writer.WriteEndAttribute();
            // The attribute is named DbSingle while the property is DbSingleton. Renaming either
            // attribute string alone breaks reading XML written by the other side.
            writer.WriteStartAttribute("DbSingle", "");
            writer.WriteString(this._dbSingle.ToString());
            writer.WriteEndAttribute();
            writer.WriteStartAttribute("MenuReload", "");
            writer.WriteString(this._menuReload.ToString());
            writer.WriteEndAttribute();
            writer.WriteStartAttribute("Icon", "");
            writer.WriteString(this._icon);
            writer.WriteEndAttribute();
        }
        #endregion
    }
}
