/*
 * Converts PresentationYMD values for the component model. It builds instances from the
 * Description and Figure property values and exposes the struct's own properties for expansion.
 * Text is parsed through PresentationYMD.Parse, and a value is written back either as its ToString
 * text or as an InstanceDescriptor naming the two-argument constructor, which code serialization
 * uses to recreate the value.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Reflection;
using System.Globalization;
using Infra.GarmeTor.XKP.StrukturyDanychKP;

namespace Infra.GarmeTor.XKP.Kontrolki {
	public class PresentationYMD_TypeConverter : TypeConverter {
			public override bool GetCreateInstanceSupported(ITypeDescriptorContext context) {
				return true;
			}
			
			public override object CreateInstance(ITypeDescriptorContext context, System.Collections.IDictionary propertyValues) {
				// The dictionary keys must match the struct's property names, Description and
				// Figure, and both entries are unboxed directly.
				return new PresentationYMD((YMD_DescriptionEnum)propertyValues["Description"], (FigureYMD)propertyValues["Figure"]);
			}

			public override bool GetPropertiesSupported(ITypeDescriptorContext context) {
				return true;
			}

			public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context,object value,Attribute[] attributes) {
				return TypeDescriptor.GetProperties(value,attributes);
			
			}
			public override bool CanConvertFrom(ITypeDescriptorContext context,Type sourceType) {
				bool retVal=(sourceType==typeof(string));
				if (!retVal) {retVal=base.CanConvertFrom(context,sourceType);}
				return retVal;			
			}
			public override object ConvertFrom(ITypeDescriptorContext context,CultureInfo culture, object value) {
				string valueStr=value as string;
				object retVal=null;
				if (valueStr !=null) {
					valueStr=valueStr.Trim();
					if (valueStr.Length >0){
							 if (culture==null) {culture=CultureInfo.CurrentCulture;}
							 // Only text that contains no list separator gives a single part and
							 // is parsed. For example, with ";" as separator, "long YMD" becomes
							 // longYMD with all three flags set, while text with a separator, or
							 // blank text, returns null.
							 string[] parts=valueStr.Split(culture.TextInfo.ListSeparator[0]);
							 if (parts.Length==1) {retVal=PresentationYMD.Parse(parts[0]);}
					}
				}
				else {retVal=base.ConvertFrom(context,culture,value);}
				return retVal;
			}	
			
			public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType) {
				bool retVal=(destinationType==typeof(InstanceDescriptor));
				if (!retVal) {retVal=base.CanConvertTo(context,destinationType);}
				return retVal;
			}
			public override object ConvertTo(ITypeDescriptorContext context,CultureInfo culture,object value,Type destinationType) {
				object retVal=null;
				PresentationYMD ymd;
				ymd=(PresentationYMD)value;
				
				if (destinationType==typeof(InstanceDescriptor)) {
					// The lookup matches the constructor by its parameter types, so the signature
					// must stay (YMD_DescriptionEnum, FigureYMD), or GetConstructor returns null.
					ConstructorInfo ci = typeof(PresentationYMD).GetConstructor(new Type[] {typeof(YMD_DescriptionEnum), typeof(FigureYMD)});
					retVal=new InstanceDescriptor(ci, new object[] {ymd.Description, ymd.Figure});
				}
				else if (destinationType==typeof(string)) {
					retVal=ymd.ToString();
				}
				else {
					retVal = base.ConvertTo(context, culture, value, destinationType);
				}
				return retVal;
			}	

	}
}
