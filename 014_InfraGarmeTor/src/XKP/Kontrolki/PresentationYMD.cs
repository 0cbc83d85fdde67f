using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using Infra.GarmeTor.XKP.StrukturyDanychKP;

namespace Infra.GarmeTor.XKP.Kontrolki {
	/// <summary>
	/// <para><strong>PresentationYMD.</strong></para>
	/// <para>Struktura przechowuje informację wymaganą do generacji i prezentacji składników przedziału 
	/// czasowego w wymiarze lat/miesięcy/dni.</para>
	/// <para>Przechowuje informację o wymiarach prezentowanego przedziału i opisu każdego składnika
	/// oraz definiuje metody interpretacji i konwersji informacji stosowanych w kontrolce
	/// <see cref="XKPMaskTextBox"/>.<br />
	/// Dla argumentu YMD_DescriptionEnum.longYMD składniki przedziału są poprzedzone opisami
	/// "lata", "miesiące" i "dni", dla pozostałych wartości opisów nie ma.</para>
	/// <para>Argumenty typu FigureYMD są używane do reprezentowania wymiarów statycznych masek przedziału
	/// czasowego. Informacja zawarta w tym rodzaju masek określa, które wymiary przedziału (lata, miesiące lub
	/// dni) mają być uwzględniane w edycji i reprezentacji graficznej przedziału.</para>
	/// </summary>
	[TypeConverter(typeof(PresentationYMD_TypeConverter))]
	public struct PresentationYMD {
		private YMD_DescriptionEnum descriptionYMD;
		private FigureYMD figureYMD;
		
		/// <summary>Opis przedziału typu <see cref="YMD_DescriptionEnum"/>.</summary>
		[DefaultValue(YMD_DescriptionEnum.empty)]
		public YMD_DescriptionEnum Description { get { return descriptionYMD; } set { descriptionYMD=value; } }
		/// <summary>Opis wymiarów przedziału czasowego typu <see cref="FigureYMD"/>.</summary>
		[DefaultValue("XKPDefaults.DefaultFigureYMD")]
		public FigureYMD Figure { get { return figureYMD; } set { figureYMD=value; } }

		/// <summary>Konstruktor.</summary>
		/// <param name="description">Opis przedziału typu <see cref="YMD_DescriptionEnum"/>.</param>
		/// <param name="figure">Opis wymiarów przedziału czasowego typu <see cref="FigureYMD"/>.</param>
		public PresentationYMD(YMD_DescriptionEnum description, FigureYMD figure) {
			// Both fields are copied as given. The figure is not checked against the description.
			descriptionYMD=description;
			figureYMD=figure;
		}
		
		/// <summary>
		/// <para>Reprezentacja wartości struktury w postaci tekstu.</para> 
		/// <para>Używane do wymiany wartości między obiektami.</para>
		/// </summary>
		public override string ToString() {
			// Output is "" for empty, otherwise "short" or "long" plus a space and the figure
			// letters, for example "long YMD". With no figure the trailing space is trimmed,
			// giving "short".
			string description="";					
			switch(Description) {
				case YMD_DescriptionEnum.empty: description=""; break;
				case YMD_DescriptionEnum.longYMD: description="long"; break;
				case YMD_DescriptionEnum.shortYMD: description="short"; break;
			}
			// Empty drops the figure, which matches Parse ignoring the figure for "empty".
			if (Description==YMD_DescriptionEnum.empty) return description;
			description+=" ";		
			if (Figure.Years) description+= "Y"; 
			if (Figure.Months) description+= "M"; 
			if (Figure.Days) description+= "D";
			return description.TrimEnd(' ');
		}
		
		/// <summary>
		/// <para>Konwersja formuł wymiarów masek na argumenty struktury.</para>
		/// </summary>
		/// <param name="presentation_text">
		/// <para>Formuła wymiarów masek na przedział, postaci "(empty|short|long)( (Y|M|D)*)", 
		/// najdłuższa poprawna postać to "long YMD".</para>
		/// </param>
		/// <returns>Wartość ogólnego argumentu struktury PresentationYMD odpowiadająca formule masek wejściowej.</returns>
		public static PresentationYMD Parse(string presentation_text) {
			// A fixed two-slot array means text without a space leaves slot 1 null, which
			// FigureYMD.Parse turns into no dimensions. CopyTo throws if the text holds more than
			// one space.
			string[] outParts=new string[2];
			presentation_text.Split(' ').CopyTo(outParts,0);
			// An unknown or missing first word falls back to shortYMD.
			YMD_DescriptionEnum ymd=YMD_DescriptionEnum.shortYMD;
			switch(outParts[0]) {
				case "empty": ymd=YMD_DescriptionEnum.empty; break;
				case "short": ymd=YMD_DescriptionEnum.shortYMD; break;
				case "long": ymd=YMD_DescriptionEnum.longYMD; break;
			}
			string figure=outParts[1];
			// For "empty" any figure text is discarded, so the result never has dimensions.
			if (ymd == YMD_DescriptionEnum.empty) figure = "";
			FigureYMD fig=FigureYMD.Parse(figure);
			return new PresentationYMD(ymd,fig);
		}
		
		/// <summary>
		/// <para>Wyznaczenie zewnętrznej reprezentacji przedziału na podstawie struktury <see cref="WymiarCzasuLMD"/>.</para>
		/// </summary>
		/// <param name="structLMD">Przedział <see cref="WymiarCzasuLMD"/> do prezentacji.</param>
		/// <param name="maskonly">True - uwzględnienie tylko statycznego elementu maski, false - tekst z wartościami przedziału.</param>
		/// <returns>Tekst zewnętrznego modelu przedziału.</returns>
		public string ValueText(WymiarCzasuLMD structLMD, bool maskonly) {
			return ValueText(structLMD.Lata, structLMD.Miesiace, structLMD.Dni, maskonly);
		}
		
		/// <summary>
		/// <para>Wyznaczenie zewnętrznej reprezentacji przedziału na podstawie liczby lat, miesięcy i dni.</para>
		/// </summary>
		/// <param name="years">Liczba lat.</param>
		/// <param name="months">Liczba miesięcy.</param>
		/// <param name="days">Liczba dni.</param>
		/// <param name="maskonly">True - uwzględnienie tylko statycznego elementu maski, false - tekst z wartościami przedziału.</param>
		/// <returns>Tekst zewnętrznego modelu przedziału.</returns>
		public string ValueText(int years, int months, int days, bool maskonly) {
			// In mask mode each number stays "00". The control uses this with PromptChar '0' to
			// build the edit mask.
			string yearsText="00";
			string monthsText="00";
			string daysText="00";
			string separator="";
			string result="";
			if (!maskonly) {
				yearsText=years.ToString("00");
				monthsText=months.ToString("00");
				daysText=days.ToString("00");
			}
			if (Description==YMD_DescriptionEnum.longYMD) {
				// Backslashes are added only in mask mode, so the letters of "lata" are not read
				// as mask placeholders. The displayed text uses the plain word.
				yearsText=(maskonly ? "l\\at\\a " : "lata ")+yearsText;
				monthsText="miesiące "+monthsText;
				daysText="dni "+daysText;
			}
			// Parts follow the figure's Y, M, D order, joined by "; ". Example for long YMD with
			// 1, 2, 3: "lata 01; miesiące 02; dni 03". In short form this is "01; 02; 03".
			string figure=Figure.ToString();
			for (int i=0; i<figure.Length; i++) {
				switch(figure[i]) {
					case 'D': result+=separator+daysText; separator="; "; break;
					case 'M': result+=separator+monthsText; separator="; "; break;
					case 'Y': result+=separator+yearsText; separator="; "; break;
				}
			}
			return result;
		}
		
		/// <summary>
		/// <para>Odczytanie przedziału <see cref="WymiarCzasuLMD"/> z tekstu zewnętrznego modelu przedziału.</para>
		/// </summary>
		/// <param name="textLMD">Tekst zewnętrznego modelu przedziału.</param>
		/// <returns>Przedział <see cref="WymiarCzasuLMD"/>.</returns>
		public WymiarCzasuLMD Value(string textLMD) {
			// Offsets are the label lengths including the trailing space: "lata " is 5, "miesiące
			// " is 9, "dni " is 4. After each two-digit number the position moves 4, past the "NN;
			// " part.
			int yearsOffset=0;
			int monthsOffset=0;
			int daysOffset=0;
			if (Description==YMD_DescriptionEnum.longYMD) {
				yearsOffset=5;
				monthsOffset=9;
				daysOffset=4;
			}
			int position=0;
			int years=0;
			int months=0;
			int days=0;
			// Layout must mirror ValueText. Example: in "lata 01; miesiące 02; dni 03" the numbers
			// sit at positions 5, 18 and 26. In short form they sit at 0, 4 and 8.
			string figure=Figure.ToString();
			for (int i=0; i<figure.Length; i++) {
				switch(figure[i]) {
					case 'D':
						position+=daysOffset;
						// An unparsable part leaves 0. A text shorter than the layout makes
						// Substring throw.
						int.TryParse(textLMD.Substring(position,2), out days);
						position+=4;
						break;
					case 'M':
						position+=monthsOffset;
						int.TryParse(textLMD.Substring(position,2), out months);
						position+=4;
						break;
					case 'Y':
						position+=yearsOffset;
						int.TryParse(textLMD.Substring(position,2), out years);
						position+=4;
						break;
				}
			}
			return new WymiarCzasuLMD(years, months, days);
		}
	}
}
