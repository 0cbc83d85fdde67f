using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Reflection;
using System.Globalization;

namespace Infra.GarmeTor.XKP.Kontrolki {
	/// <summary>
	/// <para><strong>FigureYMD.</strong></para>
	/// <para>Struktura zawierająca informację o stosowanych w masce parametrach czasowych.<br />
	/// Opisuje składowe masek przedziału czasowego w wymiarze lat/miesięcy/dni: Y, M, D, YM, YD, MD, YMD.</para>
	/// </summary>
	[TypeConverter(typeof(FigureYMD_TypeConverter))]
	public struct FigureYMD {
		private bool years;
		private bool months;
		private bool days;
		
		/// <summary>False - pomijany wymiar lat w masce, true - uwzględniany.</summary>
		[DefaultValue(false)]
		public bool Years { get { return years; } set { years = value; } }
		/// <summary>False - pomijany wymiar miesięcy w masce, true - uwzględniany.</summary>
		[DefaultValue(false)]
		public bool Months { get { return months; } set { months = value; } }
		/// <summary>False - pomijany wymiar dni w masce, true - uwzględniany.</summary>
		[DefaultValue(false)]
		public bool Days { get { return days; } set { days = value; } }
		
		/// <summary>Konstruktor.</summary>
		/// <param name="years">False - pomijany wymiar lat w masce, true - uwzględniany.</param>
		/// <param name="months">False - pomijany wymiar miesięcy w masce, true - uwzględniany.</param>
		/// <param name="days">False - pomijany wymiar dni w masce, true - uwzględniany.</param>
		public FigureYMD(bool years, bool months, bool days) {
			this.years=years; this.months=months; this.days=days;
		}
		
		/// <summary>
		/// <para>Reprezentacja wartości struktury w postaci tekstu.</para>
		/// <para>Używane do wymiany wartości między obiektami.</para>
		/// </summary>
		public override string ToString() {
			// Letters always come out in Y, M, D order, so Parse can match whole strings. All
			// three false gives "".
			return ((years)?"Y":"")+((months)?"M":"")+((days)?"D":"");
		}
		
		/// <summary>
		/// <para>Konwerter tekstu na strukturę.</para>
		/// <para>Poprawne teksty: "", "D", "M", "Y", "MD", "YM", "YD", "YMD".</para>
		/// </summary>
		/// <param name="figure_text">Tekst z wartością opisującą wymiary masek czasowych.</param>
		/// <returns>Struktura FigureYMD odpowiadająca wartości tekstu wejściowego.</returns>
		public static FigureYMD Parse(string figure_text) {
			bool dFig=false; 
			bool mFig=false; 
			bool yFig=false;
			
			// Any text not listed, including null, matches no case and leaves all three
			// flags false.
			switch(figure_text) {
				case "D": dFig=true; break;
				case "M": mFig=true; break;
				case "Y": yFig=true; break;
				case "MD": mFig=true; dFig=true; break;
				case "YM": yFig=true; mFig=true; break;
				case "YD": yFig=true; dFig=true; break;
				case "YMD": yFig=true; mFig=true; dFig=true; break;
			}
			return new FigureYMD(yFig,mFig,dFig);
		}
	}
	
	/// <summary>Konwerter dla struktury FigureYMD.</summary>
	public class FigureYMD_TypeConverter : TypeConverter {

			/// <summary>
			/// Lets the property grid rebuild the struct from its edited sub-properties through
			/// CreateInstance.
			/// </summary>
			public override bool GetCreateInstanceSupported(ITypeDescriptorContext context) {
				return true;
			}
			
			public override object CreateInstance(ITypeDescriptorContext context, System.Collections.IDictionary propertyValues) {
				// Keys must match the property names Years, Months and Days exactly. The casts to
				// bool throw if a value is missing.
				return new FigureYMD((bool)propertyValues["Years"], (bool)propertyValues["Months"], (bool)propertyValues["Days"]);
			}

			public override bool GetPropertiesSupported(ITypeDescriptorContext context) {
				return true;
			}

			/// <summary>
			/// Shows Years, Months and Days as expandable sub-properties in the designer.
			/// </summary>
			public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context,object value,Attribute[] attributes) {
				return TypeDescriptor.GetProperties(value,attributes);
			
			}
			public override bool CanConvertFrom(ITypeDescriptorContext context,Type sourceType) {
				bool retVal=(sourceType==typeof(string));
				if (!retVal) {retVal=base.CanConvertFrom(context,sourceType);}
				return retVal;			
			}
			/// <summary>
			/// Text is split on the first character of the culture's list separator. Only text
			/// without that separator is parsed. Empty or whitespace-only text, or text with
			/// several parts, returns null.
			/// </summary>
			public override object ConvertFrom(ITypeDescriptorContext context,CultureInfo culture, object value) {
				string valueStr=value as string;
				object retVal=null;
				if (valueStr !=null) {
					valueStr=valueStr.Trim();
					if (valueStr.Length >0){
							 // With no culture given, the current culture's separator is used.
							 if (culture==null) {culture=CultureInfo.CurrentCulture;}
							 string[] parts=valueStr.Split(culture.TextInfo.ListSeparator[0]);
							 if (parts.Length < 1) {retVal=FigureYMD.Parse("");}
							 else if (parts.Length==1) {retVal=FigureYMD.Parse(parts[0]);}
					}
				}
				else {retVal=base.ConvertFrom(context,culture,value);}
				return retVal;
			}	
			
			public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType) {
				// InstanceDescriptor lets the designer write the value into generated code as a
				// constructor call.
				bool retVal=(destinationType==typeof(InstanceDescriptor));
				if (!retVal) {retVal=base.CanConvertTo(context,destinationType);}
				return retVal;
			}
			public override object ConvertTo(ITypeDescriptorContext context,CultureInfo culture,object value,Type destinationType) {
				object retVal=null;
				FigureYMD figure;
				figure=(FigureYMD)value;
				
				if (destinationType==typeof(InstanceDescriptor)) {
					// Looks up the (bool, bool, bool) constructor. The argument order below must
					// stay years, months, days to match it.
					ConstructorInfo ci = typeof(FigureYMD).GetConstructor(new Type[] {typeof(bool), typeof(bool), typeof(bool)});
					retVal=new InstanceDescriptor(ci, new object[] {figure.Years, figure.Months, figure.Days});
				}
				else if (destinationType==typeof(string)) {
					// Gives the same "YMD" form that Parse accepts, so the text round-trips.
					retVal=figure.ToString();
				}
				else {
					retVal = base.ConvertTo(context, culture, value, destinationType);
				}
				return retVal;
			}	

	}
	
}
