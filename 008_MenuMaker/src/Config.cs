/*
 * Holds settings that XmlSerializer can write. The font, the two colours and the maximized flag
 * are stored as plain data objects under named XML elements. The ignored Font and Color properties
 * convert to and from those objects.
 */
using System;
using Infralib;
using System.Drawing;
using System.Xml.Serialization;
using System.Xml;
using System.Globalization;

namespace MenuMaker
{
	public class Config
	{
		private FontData		fontData;
		private ColorData		backColor;
		private ColorData		textColor;
		private bool		maximized;
		
		/// <summary>
		/// XmlSerializer needs this parameterless constructor. The converting setters write into
		/// these objects, and any element missing from the XML leaves its fresh object in place.
		/// </summary>
		public Config ()
		{
			this.fontData	= new FontData();
			this.backColor  = new ColorData();
			this.textColor   = new ColorData();
		}

		[XmlElement("Font")]
		public FontData		FontData
		{
			get { return this.fontData; }
			set { this.fontData = value; }
		}
		
		[XmlElement("BackColor")]
		public ColorData		BackColorData
		{
			get { return this.backColor; }
			set { this.backColor = value; }
		}

		[XmlElement("TextColor")]
		public ColorData		TextColorData
		{
			get { return this.textColor; }
			set { this.textColor = value; }
		}

		[XmlElement("Maximized")]
		public bool		Maximized
		{
			get { return this.maximized; }
			set { this.maximized = value; }
		}

		[XmlIgnore]
		public Font			Font
		{
			// Builds a new Font on each read. The int style is cast back to FontStyle flags, so
			// bold, italic, underline and strikeout come from it rather than from their separate
			// fields.
			get { return new Font (this.fontData.name, this.fontData.size, (FontStyle) this.fontData.style); }
			set
			{
				this.fontData.bold		= value.Bold;
				this.fontData.italic		= value.Italic;
				this.fontData.name		= value.Name;
				this.fontData.size		= value.Size;
				this.fontData.strikeout	= value.Strikeout;
				this.fontData.style		= Convert.ToInt32 (value.Style);
				this.fontData.underline	= value.Underline;
			}
		}
		
		[XmlIgnore]
		public Color		BackColor
		{
			// The saved name is turned back into a colour, either by colour name or as a hex ARGB
			// value; any other unknown name gives a colour with all components zero.
			get { return ColorFromStoredName (this.backColor.name); }
			set { this.backColor.name = value.Name; }
		}
		
		[XmlIgnore]
		public Color		TextColor
		{
			get { return ColorFromStoredName (this.textColor.name); }
			set { this.textColor.name = value.Name; }
		}

		private static Color ColorFromStoredName (string name)
		{
			Color color = Color.FromName (name);
			int argb;
			// Color.Name of a colour with no name is its ARGB in hex, e.g. "ff102030". That text
			// fails the name lookup and parses as a negative int. FromArgb then restores A=255,
			// R=16, G=32, B=48.
			if (!color.IsKnownColor && int.TryParse (name, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out argb))
				return Color.FromArgb (argb);
			return color;
		}
	}
}
