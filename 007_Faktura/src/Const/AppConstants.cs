/*
 * Keeps three numbered style tables for the user interface (fonts, foreground colors and
 * background colors) in static lists, and hands out entries by a 1-based number. InitData fills
 * all three by calling the three Generate methods. Until a table has been generated its field is
 * null and the matching lookup throws. Font, ForeColor and BackColor each subtract one from the
 * number and return that list entry when it lies inside the list, otherwise the first entry, so
 * once a table exists an out-of-range number never fails. An entry's number is simply its position
 * among the Add calls, so that order is what callers depend on; the directive on this line turns
 * off compiler warnings for the whole file.
 */
#pragma warning disable

using System;
using System.Collections.Generic;


namespace Faktura.Const
 {
    /// <summary>
    /// Every member is static, so the tables are shared process-wide state rather than per-instance
    /// data; creating an instance of the class adds nothing, and nothing in the class locks around
    /// the lists.
    /// </summary>
    public class AppConstants
    {
    	/// <summary>
    	/// Font table built by GenerateFonts; position i holds the font for id i+1. It is null
    	/// until GenerateFonts has run, after which it holds 105 entries, so the fallback to
    	/// element 0 in Font always has an element to return.
    	/// </summary>
    	private static IList<System.Drawing.Font> font;
    	/// <summary>
    	/// Foreground color table built by GenerateForeColors: 132 entries, numbered 1 to 132 by
    	/// the trailing comment on each Add. Null until that method runs.
    	/// </summary>
    	private static IList<System.Drawing.Color> foreColor;
    	/// <summary>
    	/// Background color table built by GenerateBackColors: 131 entries, numbered 1 to 131. Null
    	/// until that method runs. Because it is one entry shorter than the foreground table, the
    	/// same number can be valid for one table and fall back in the other.
    	/// </summary>
    	private static IList<System.Drawing.Color> backColor;
    	
    	/// <summary>
    	/// Fills all three tables. It must run before the first call to Font, ForeColor or
    	/// BackColor, because those read Count on the fields and a null field throws
    	/// NullReferenceException. Calling it again rebuilds each list with fresh objects, and
    	/// values already handed out keep pointing at the earlier ones.
    	/// </summary>
    	public static void InitData()
    	{	
            // The three builders write separate fields and none reads another table, so the code
            // does not require this order; any one table can also be built alone by calling its
            // Generate method directly.
            GenerateFonts();			
			GenerateForeColors();			
			GenerateBackColors();			
    	}
    

		/// <summary>
		/// Returns the shared Font object for a 1-based id. Every caller asking for the same id
		/// gets the same instance, not a new one, so the lifetime of that object is shared by every
		/// user of that id.
		/// </summary>
		public static System.Drawing.Font Font( int fontId )
    	{
			// Ids start at 1 while list indexes start at 0. Example: Font(5) gives id 4, which is
			// the fifth Add in GenerateFonts, the 14-point Microsoft Sans Serif.
			int id = fontId - 1;

    		// Both bounds are checked, so zero, negative numbers and numbers past the end all take
    		// the fallback branch instead of reaching the list indexer with a bad index. With 105
    		// fonts, ids 1 to 105 are accepted; Font(0) gives id -1 and Font(106) gives id 105,
    		// and both fall back.
    		if(id >= 0 && id < AppConstants.font.Count)
    		{
    			// Returns the stored instance itself; no Font is created per call.
    			return AppConstants.font[id];
    		}
    		else
    		{
    			// Falls back to font number 1, the 8-point regular Microsoft Sans Serif with
    			// character set 0. Editing the first Add therefore also changes the result for
    			// every out-of-range id.
    			return AppConstants.font[0];
    		}
		}

		/// <summary>
		/// Builds the font table from scratch, one Font per Add. Each Add's position is its id,
		/// counting from 1, so inserting, removing or reordering a line renumbers every font below
		/// it; adding at the end keeps existing ids stable. Many lines are identical, yet each
		/// creates a separate Font object, so two ids with the same settings still return different
		/// instances.
		/// </summary>
		public static void GenerateFonts()
    	{  
			// A new list replaces the old one rather than clearing it. A Font returned by an
			// earlier build is not disposed here and simply stops being in the table.
			font=new List<System.Drawing.Font>();
			
			// The arguments are family name, em size, style, the unit the size is measured in
			// (points for every entry here) and the GDI character set byte. Entries can differ
			// only in that last byte: ids 11 and 12 are both 8-point regular Arial, one with
			// character set 0 and one with 238.
			font.Add(new System.Drawing.Font("Microsoft Sans Serif",8f,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(0))));
			font.Add(new System.Drawing.Font("Microsoft Sans Serif",8f,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(0))));
			font.Add(new System.Drawing.Font("Microsoft Sans Serif",8f,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(0))));
			font.Add(new System.Drawing.Font("Microsoft Sans Serif",8f,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(0))));
			// Id 5 is 14-point. Apart from it and id 7, the first ten ids are all 8-point regular
			// Microsoft Sans Serif with character set 0.
			font.Add(new System.Drawing.Font("Microsoft Sans Serif",14f,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(0))));
			font.Add(new System.Drawing.Font("Microsoft Sans Serif",8f,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(0))));
			// Id 7 is 12-point Courier New, a fixed-width face in a run of proportional ones.
			font.Add(new System.Drawing.Font("Courier New",12f,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(0))));
			font.Add(new System.Drawing.Font("Microsoft Sans Serif",8f,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(0))));
			font.Add(new System.Drawing.Font("Microsoft Sans Serif",8f,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(0))));
			font.Add(new System.Drawing.Font("Microsoft Sans Serif",8f,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(0))));
			font.Add(new System.Drawing.Font("Arial",8f,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(0))));
			font.Add(new System.Drawing.Font("Arial",8f,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(238))));
			font.Add(new System.Drawing.Font("Arial",8f,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(0))));
			font.Add(new System.Drawing.Font("Arial",8f,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(0))));
			font.Add(new System.Drawing.Font("Arial",8f,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(0))));
			font.Add(new System.Drawing.Font("Arial",8f,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(0))));
			font.Add(new System.Drawing.Font("Arial",8f,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(0))));
			font.Add(new System.Drawing.Font("Arial",8f,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(238))));
			font.Add(new System.Drawing.Font("Microsoft Sans Serif",8f,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(0))));
			font.Add(new System.Drawing.Font("Microsoft Sans Serif",8f,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(0))));
			font.Add(new System.Drawing.Font("Microsoft Sans Serif",8f,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(0))));
			font.Add(new System.Drawing.Font("Microsoft Sans Serif",8f,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(0))));
			font.Add(new System.Drawing.Font("Microsoft Sans Serif",8f,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(0))));
			font.Add(new System.Drawing.Font("Microsoft Sans Serif",8f,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(0))));
			// Ids 25 to 30 are Courier New at 8, 9 and 10 points, bold first and then regular, all
			// with character set 238.
			font.Add(new System.Drawing.Font("Courier New",8f,System.Drawing.FontStyle.Bold,System.Drawing.GraphicsUnit.Point,((byte)(238))));
			font.Add(new System.Drawing.Font("Courier New",9f,System.Drawing.FontStyle.Bold,System.Drawing.GraphicsUnit.Point,((byte)(238))));
			font.Add(new System.Drawing.Font("Courier New",10f,System.Drawing.FontStyle.Bold,System.Drawing.GraphicsUnit.Point,((byte)(238))));
			font.Add(new System.Drawing.Font("Courier New",8f,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(238))));
			font.Add(new System.Drawing.Font("Courier New",9f,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(238))));
			font.Add(new System.Drawing.Font("Courier New",10f,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(238))));
			// Ids 31 to 40 are Times New Roman at 8, 10, 12, 14 and 16 points in ascending size,
			// regular then bold.
			font.Add(new System.Drawing.Font("Times New Roman",8f,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(238))));
			font.Add(new System.Drawing.Font("Times New Roman",10f,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(238))));
			font.Add(new System.Drawing.Font("Times New Roman",12f,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(238))));
			font.Add(new System.Drawing.Font("Times New Roman",14f,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(238))));
			font.Add(new System.Drawing.Font("Times New Roman",16f,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(238))));
			font.Add(new System.Drawing.Font("Times New Roman",8f,System.Drawing.FontStyle.Bold,System.Drawing.GraphicsUnit.Point,((byte)(238))));
			font.Add(new System.Drawing.Font("Times New Roman",10f,System.Drawing.FontStyle.Bold,System.Drawing.GraphicsUnit.Point,((byte)(238))));
			font.Add(new System.Drawing.Font("Times New Roman",12f,System.Drawing.FontStyle.Bold,System.Drawing.GraphicsUnit.Point,((byte)(238))));
			font.Add(new System.Drawing.Font("Times New Roman",14f,System.Drawing.FontStyle.Bold,System.Drawing.GraphicsUnit.Point,((byte)(238))));
			font.Add(new System.Drawing.Font("Times New Roman",16f,System.Drawing.FontStyle.Bold,System.Drawing.GraphicsUnit.Point,((byte)(238))));
			// Ids 41 to 50 mix Microsoft Sans Serif and Arial at various sizes. Id 50 is 12-point
			// regular Arial with character set 0, while id 46 has the same face, size and style
			// with character set 238.
			font.Add(new System.Drawing.Font("Microsoft Sans Serif",8f,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(238))));
			font.Add(new System.Drawing.Font("Microsoft Sans Serif",10f,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(238))));
			font.Add(new System.Drawing.Font("Microsoft Sans Serif",12f,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(238))));
			font.Add(new System.Drawing.Font("Arial",8f,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(238))));
			font.Add(new System.Drawing.Font("Microsoft Sans Serif",8f,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(238))));
			font.Add(new System.Drawing.Font("Arial",12f,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(238))));
			font.Add(new System.Drawing.Font("Arial",8f,System.Drawing.FontStyle.Bold,System.Drawing.GraphicsUnit.Point,((byte)(238))));
			font.Add(new System.Drawing.Font("Arial",10f,System.Drawing.FontStyle.Bold,System.Drawing.GraphicsUnit.Point,((byte)(238))));
			font.Add(new System.Drawing.Font("Arial",12f,System.Drawing.FontStyle.Bold,System.Drawing.GraphicsUnit.Point,((byte)(238))));
			font.Add(new System.Drawing.Font("Arial",12f,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(0))));
			// Ids 51 to 56 are regular Times New Roman in descending size, from 18 down to 8.
			// Apart from the 18-point entry, they repeat the settings of ids 31 to 35 under
			// different numbers.
			font.Add(new System.Drawing.Font("Times New Roman",18f,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(238))));
			font.Add(new System.Drawing.Font("Times New Roman",16f,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(238))));
			font.Add(new System.Drawing.Font("Times New Roman",14f,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(238))));
			font.Add(new System.Drawing.Font("Times New Roman",12f,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(238))));
			font.Add(new System.Drawing.Font("Times New Roman",10f,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(238))));
			font.Add(new System.Drawing.Font("Times New Roman",8f,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(238))));
			// Id 57 has the same settings as id 49. Ids 58 to 63 that follow are bold Times New
			// Roman from 18 down to 8 points.
			font.Add(new System.Drawing.Font("Arial",12f,System.Drawing.FontStyle.Bold,System.Drawing.GraphicsUnit.Point,((byte)(238))));
			font.Add(new System.Drawing.Font("Times New Roman",18f,System.Drawing.FontStyle.Bold,System.Drawing.GraphicsUnit.Point,((byte)(238))));
			font.Add(new System.Drawing.Font("Times New Roman",16f,System.Drawing.FontStyle.Bold,System.Drawing.GraphicsUnit.Point,((byte)(238))));
			font.Add(new System.Drawing.Font("Times New Roman",14f,System.Drawing.FontStyle.Bold,System.Drawing.GraphicsUnit.Point,((byte)(238))));
			font.Add(new System.Drawing.Font("Times New Roman",12f,System.Drawing.FontStyle.Bold,System.Drawing.GraphicsUnit.Point,((byte)(238))));
			font.Add(new System.Drawing.Font("Times New Roman",10f,System.Drawing.FontStyle.Bold,System.Drawing.GraphicsUnit.Point,((byte)(238))));
			font.Add(new System.Drawing.Font("Times New Roman",8f,System.Drawing.FontStyle.Bold,System.Drawing.GraphicsUnit.Point,((byte)(238))));
			// Ids 64 to 70 are 12-point italic Arial followed by italic Times New Roman from 18
			// down to 8 points. The next seven Adds, ids 71 to 77, repeat exactly the same
			// settings, so either number yields an equivalent font.
			font.Add(new System.Drawing.Font("Arial",12f,System.Drawing.FontStyle.Italic,System.Drawing.GraphicsUnit.Point,((byte)(238))));
			font.Add(new System.Drawing.Font("Times New Roman",18f,System.Drawing.FontStyle.Italic,System.Drawing.GraphicsUnit.Point,((byte)(238))));
			font.Add(new System.Drawing.Font("Times New Roman",16f,System.Drawing.FontStyle.Italic,System.Drawing.GraphicsUnit.Point,((byte)(238))));
			font.Add(new System.Drawing.Font("Times New Roman",14f,System.Drawing.FontStyle.Italic,System.Drawing.GraphicsUnit.Point,((byte)(238))));
			font.Add(new System.Drawing.Font("Times New Roman",12f,System.Drawing.FontStyle.Italic,System.Drawing.GraphicsUnit.Point,((byte)(238))));
			font.Add(new System.Drawing.Font("Times New Roman",10f,System.Drawing.FontStyle.Italic,System.Drawing.GraphicsUnit.Point,((byte)(238))));
			font.Add(new System.Drawing.Font("Times New Roman",8f,System.Drawing.FontStyle.Italic,System.Drawing.GraphicsUnit.Point,((byte)(238))));
			font.Add(new System.Drawing.Font("Arial",12f,System.Drawing.FontStyle.Italic,System.Drawing.GraphicsUnit.Point,((byte)(238))));
			font.Add(new System.Drawing.Font("Times New Roman",18f,System.Drawing.FontStyle.Italic,System.Drawing.GraphicsUnit.Point,((byte)(238))));
			font.Add(new System.Drawing.Font("Times New Roman",16f,System.Drawing.FontStyle.Italic,System.Drawing.GraphicsUnit.Point,((byte)(238))));
			font.Add(new System.Drawing.Font("Times New Roman",14f,System.Drawing.FontStyle.Italic,System.Drawing.GraphicsUnit.Point,((byte)(238))));
			font.Add(new System.Drawing.Font("Times New Roman",12f,System.Drawing.FontStyle.Italic,System.Drawing.GraphicsUnit.Point,((byte)(238))));
			font.Add(new System.Drawing.Font("Times New Roman",10f,System.Drawing.FontStyle.Italic,System.Drawing.GraphicsUnit.Point,((byte)(238))));
			font.Add(new System.Drawing.Font("Times New Roman",8f,System.Drawing.FontStyle.Italic,System.Drawing.GraphicsUnit.Point,((byte)(238))));
			// Id 78 is 8-point Microsoft Sans Serif with character set 238. Ids 79 to 92 that
			// follow have the same face and size with character set 0. These are the settings of
			// id 1, so they match what an out-of-range id returns.
			font.Add(new System.Drawing.Font("Microsoft Sans Serif",8f,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(238))));
			font.Add(new System.Drawing.Font("Microsoft Sans Serif",8f,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(0))));
			font.Add(new System.Drawing.Font("Microsoft Sans Serif",8f,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(0))));
			font.Add(new System.Drawing.Font("Microsoft Sans Serif",8f,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(0))));
			font.Add(new System.Drawing.Font("Microsoft Sans Serif",8f,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(0))));
			font.Add(new System.Drawing.Font("Microsoft Sans Serif",8f,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(0))));
			font.Add(new System.Drawing.Font("Microsoft Sans Serif",8f,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(0))));
			font.Add(new System.Drawing.Font("Microsoft Sans Serif",8f,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(0))));
			font.Add(new System.Drawing.Font("Microsoft Sans Serif",8f,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(0))));
			font.Add(new System.Drawing.Font("Microsoft Sans Serif",8f,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(0))));
			font.Add(new System.Drawing.Font("Microsoft Sans Serif",8f,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(0))));
			font.Add(new System.Drawing.Font("Microsoft Sans Serif",8f,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(0))));
			font.Add(new System.Drawing.Font("Microsoft Sans Serif",8f,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(0))));
			font.Add(new System.Drawing.Font("Microsoft Sans Serif",8f,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(0))));
			font.Add(new System.Drawing.Font("Microsoft Sans Serif",8f,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(0))));
			font.Add(new System.Drawing.Font("Arial",8f,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(238))));
			font.Add(new System.Drawing.Font("Microsoft Sans Serif",8f,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(238))));
			// Id 95 is the only bold 8-point Microsoft Sans Serif. Id 98 below is the smallest
			// font in the table, at 6 points.
			font.Add(new System.Drawing.Font("Microsoft Sans Serif",8f,System.Drawing.FontStyle.Bold,System.Drawing.GraphicsUnit.Point,((byte)(0))));
			font.Add(new System.Drawing.Font("Microsoft Sans Serif",12f,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(0))));
			font.Add(new System.Drawing.Font("Microsoft Sans Serif",10f,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(0))));
			font.Add(new System.Drawing.Font("Microsoft Sans Serif",6f,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(238))));
			font.Add(new System.Drawing.Font("Microsoft Sans Serif",12f,System.Drawing.FontStyle.Bold,System.Drawing.GraphicsUnit.Point,((byte)(0))));
			// Ids 100 to 104 alternate 10-point and 8-point regular Courier New, matching the
			// settings of ids 30 and 28.
			font.Add(new System.Drawing.Font("Courier New",10f,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(238))));
			font.Add(new System.Drawing.Font("Courier New",8f,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(238))));
			font.Add(new System.Drawing.Font("Courier New",10f,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(238))));
			font.Add(new System.Drawing.Font("Courier New",8f,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(238))));
			font.Add(new System.Drawing.Font("Courier New",10f,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(238))));
			// Id 105 is Webdings with character set 2. It is the last entry and so the upper bound
			// for Font; a font added after this line becomes id 106, and that id then stops
			// falling back.
			font.Add(new System.Drawing.Font("Webdings",10f,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(2))));
    	}

    	
    	/// <summary>
    	/// Returns the foreground color for a 1-based id by the same rule as Font: subtract one,
    	/// return that entry if it is inside the list, otherwise the first entry. Color is a value
    	/// type, so the caller gets its own copy of the entry.
    	/// </summary>
    	public static System.Drawing.Color ForeColor( int colorId )
    	{	
			// Example: ForeColor(7) gives id 6, the seventh Add, which is FromArgb(0,0,255). The
			// numbers in the trailing comments of GenerateForeColors are exactly these colorId
			// values.
			int id = colorId - 1;

			// Accepts 1 to 132. ForeColor(0), negatives and ForeColor(133) or higher take the
			// fallback, so the list indexer never sees an index outside the list.
			if(id >= 0 && id < AppConstants.foreColor.Count)
			{
				return AppConstants.foreColor[id];
			}
			else
			{
				// Falls back to color 1, SystemColors.WindowText, so an unknown id yields the
				// system window text color rather than an exception.
				return AppConstants.foreColor[0];
			}
    	}
    	
    	
    	/// <summary>
    	/// Builds the foreground table in id order; the trailing number on each line is the colorId
    	/// that ForeColor must be given to reach that entry. It mixes SystemColors members, which
    	/// follow the operating system's color scheme, with fixed FromArgb values. Nothing checks
    	/// the trailing numbers against positions, so keep them in step when editing; inserting a
    	/// line shifts every later id by one.
    	/// </summary>
    	public static void GenerateForeColors()
    	{  
			// A fresh list replaces any earlier one, so a rebuild does not append a second copy of
			// the 132 colors after the first.
			foreColor=new List<System.Drawing.Color>();
			// Ids 1 to 6 are system colors: window text, except id 3 (highlight text) and id 5
			// (control text).
			foreColor.Add(System.Drawing.SystemColors.WindowText); // 1
			foreColor.Add(System.Drawing.SystemColors.WindowText); // 2
			foreColor.Add(System.Drawing.SystemColors.HighlightText); // 3
			foreColor.Add(System.Drawing.SystemColors.WindowText); // 4
			foreColor.Add(System.Drawing.SystemColors.ControlText); // 5
			foreColor.Add(System.Drawing.SystemColors.WindowText); // 6
			// The three-argument FromArgb takes red, green and blue and makes the color fully
			// opaque, with alpha 255. Every fixed foreground color here uses that overload.
			foreColor.Add(System.Drawing.Color.FromArgb(0,0,255)); // 7
			foreColor.Add(System.Drawing.Color.FromArgb(128,255,255)); // 8
			foreColor.Add(System.Drawing.Color.FromArgb(255,255,255)); // 9
			foreColor.Add(System.Drawing.Color.FromArgb(255,0,255)); // 10
			foreColor.Add(System.Drawing.Color.FromArgb(255,255,128)); // 11
			foreColor.Add(System.Drawing.Color.FromArgb(255,0,0)); // 12
			foreColor.Add(System.Drawing.Color.FromArgb(128,255,0)); // 13
			foreColor.Add(System.Drawing.Color.FromArgb(0,0,255)); // 14
			foreColor.Add(System.Drawing.Color.FromArgb(0,255,255)); // 15
			foreColor.Add(System.Drawing.Color.FromArgb(0,0,0)); // 16
			foreColor.Add(System.Drawing.Color.FromArgb(255,0,255)); // 17
			foreColor.Add(System.Drawing.Color.FromArgb(192,192,192)); // 18
			foreColor.Add(System.Drawing.Color.FromArgb(255,255,232)); // 19
			foreColor.Add(System.Drawing.Color.FromArgb(128,255,0)); // 20
			foreColor.Add(System.Drawing.Color.FromArgb(0,0,255)); // 21
			foreColor.Add(System.Drawing.Color.FromArgb(0,255,255)); // 22
			foreColor.Add(System.Drawing.Color.FromArgb(255,255,0)); // 23
			foreColor.Add(System.Drawing.Color.FromArgb(255,0,255)); // 24
			foreColor.Add(System.Drawing.Color.FromArgb(192,192,192)); // 25
			foreColor.Add(System.Drawing.Color.FromArgb(255,0,0)); // 26
			foreColor.Add(System.Drawing.Color.FromArgb(128,255,0)); // 27
			foreColor.Add(System.Drawing.Color.FromArgb(0,0,255)); // 28
			foreColor.Add(System.Drawing.Color.FromArgb(0,255,255)); // 29
			foreColor.Add(System.Drawing.Color.FromArgb(0,0,0)); // 30
			foreColor.Add(System.Drawing.Color.FromArgb(255,0,255)); // 31
			foreColor.Add(System.Drawing.Color.FromArgb(192,192,192)); // 32
			foreColor.Add(System.Drawing.Color.FromArgb(64,0,64)); // 33
			foreColor.Add(System.Drawing.Color.FromArgb(128,255,0)); // 34
			foreColor.Add(System.Drawing.Color.FromArgb(0,0,255)); // 35
			foreColor.Add(System.Drawing.Color.FromArgb(0,255,255)); // 36
			foreColor.Add(System.Drawing.Color.FromArgb(0,0,0)); // 37
			foreColor.Add(System.Drawing.Color.FromArgb(255,0,255)); // 38
			foreColor.Add(System.Drawing.Color.FromArgb(192,192,192)); // 39
			foreColor.Add(System.Drawing.Color.FromArgb(255,0,0)); // 40
			foreColor.Add(System.Drawing.Color.FromArgb(128,255,0)); // 41
			foreColor.Add(System.Drawing.Color.FromArgb(0,0,255)); // 42
			foreColor.Add(System.Drawing.Color.FromArgb(0,255,255)); // 43
			foreColor.Add(System.Drawing.Color.FromArgb(0,0,0)); // 44
			foreColor.Add(System.Drawing.Color.FromArgb(255,255,0)); // 45
			foreColor.Add(System.Drawing.Color.FromArgb(192,192,192)); // 46
			foreColor.Add(System.Drawing.Color.FromArgb(255,0,0)); // 47
			foreColor.Add(System.Drawing.Color.FromArgb(0,128,0)); // 48
			foreColor.Add(System.Drawing.Color.FromArgb(0,0,255)); // 49
			foreColor.Add(System.Drawing.Color.FromArgb(255,128,0)); // 50
			foreColor.Add(System.Drawing.Color.FromArgb(0,0,0)); // 51
			foreColor.Add(System.Drawing.Color.FromArgb(255,0,255)); // 52
			foreColor.Add(System.Drawing.Color.FromArgb(192,192,192)); // 53
			// Ids 54 to 77 are all black. Each is still a separate slot, so one can be given
			// another color without affecting the rest.
			foreColor.Add(System.Drawing.Color.FromArgb(0,0,0)); // 54
			foreColor.Add(System.Drawing.Color.FromArgb(0,0,0)); // 55
			foreColor.Add(System.Drawing.Color.FromArgb(0,0,0)); // 56
			foreColor.Add(System.Drawing.Color.FromArgb(0,0,0)); // 57
			foreColor.Add(System.Drawing.Color.FromArgb(0,0,0)); // 58
			foreColor.Add(System.Drawing.Color.FromArgb(0,0,0)); // 59
			foreColor.Add(System.Drawing.Color.FromArgb(0,0,0)); // 60
			foreColor.Add(System.Drawing.Color.FromArgb(0,0,0)); // 61
			foreColor.Add(System.Drawing.Color.FromArgb(0,0,0)); // 62
			foreColor.Add(System.Drawing.Color.FromArgb(0,0,0)); // 63
			foreColor.Add(System.Drawing.Color.FromArgb(0,0,0)); // 64
			foreColor.Add(System.Drawing.Color.FromArgb(0,0,0)); // 65
			foreColor.Add(System.Drawing.Color.FromArgb(0,0,0)); // 66
			foreColor.Add(System.Drawing.Color.FromArgb(0,0,0)); // 67
			foreColor.Add(System.Drawing.Color.FromArgb(0,0,0)); // 68
			foreColor.Add(System.Drawing.Color.FromArgb(0,0,0)); // 69
			foreColor.Add(System.Drawing.Color.FromArgb(0,0,0)); // 70
			foreColor.Add(System.Drawing.Color.FromArgb(0,0,0)); // 71
			foreColor.Add(System.Drawing.Color.FromArgb(0,0,0)); // 72
			foreColor.Add(System.Drawing.Color.FromArgb(0,0,0)); // 73
			foreColor.Add(System.Drawing.Color.FromArgb(0,0,0)); // 74
			foreColor.Add(System.Drawing.Color.FromArgb(0,0,0)); // 75
			foreColor.Add(System.Drawing.Color.FromArgb(0,0,0)); // 76
			foreColor.Add(System.Drawing.Color.FromArgb(0,0,0)); // 77
			// From id 78 the table switches back to mostly system colors, interleaved with fixed
			// RGB values.
			foreColor.Add(System.Drawing.SystemColors.WindowText); // 78
			foreColor.Add(System.Drawing.SystemColors.WindowText); // 79
			foreColor.Add(System.Drawing.SystemColors.WindowText); // 80
			foreColor.Add(System.Drawing.SystemColors.WindowFrame); // 81
			foreColor.Add(System.Drawing.SystemColors.WindowText); // 82
			foreColor.Add(System.Drawing.SystemColors.WindowText); // 83
			foreColor.Add(System.Drawing.SystemColors.MenuText); // 84
			foreColor.Add(System.Drawing.SystemColors.MenuText); // 85
			foreColor.Add(System.Drawing.SystemColors.MenuText); // 86
			foreColor.Add(System.Drawing.SystemColors.WindowText); // 87
			foreColor.Add(System.Drawing.Color.FromArgb(0,0,0)); // 88
			foreColor.Add(System.Drawing.SystemColors.WindowText); // 89
			foreColor.Add(System.Drawing.SystemColors.WindowText); // 90
			foreColor.Add(System.Drawing.Color.FromArgb(0,0,0)); // 91
			foreColor.Add(System.Drawing.SystemColors.WindowText); // 92
			foreColor.Add(System.Drawing.Color.FromArgb(0,0,128)); // 93
			foreColor.Add(System.Drawing.Color.FromArgb(128,128,128)); // 94
			foreColor.Add(System.Drawing.SystemColors.WindowText); // 95
			foreColor.Add(System.Drawing.Color.FromArgb(0,0,0)); // 96
			foreColor.Add(System.Drawing.Color.FromArgb(153,253,119)); // 97
			foreColor.Add(System.Drawing.SystemColors.ControlText); // 98
			foreColor.Add(System.Drawing.SystemColors.ButtonHighlight); // 99
			foreColor.Add(System.Drawing.SystemColors.ButtonShadow); // 100
			foreColor.Add(System.Drawing.Color.FromArgb(0,0,0)); // 101
			foreColor.Add(System.Drawing.Color.FromArgb(117,38,0)); // 102
			foreColor.Add(System.Drawing.Color.FromArgb(0,128,0)); // 103
			foreColor.Add(System.Drawing.Color.FromArgb(0,0,255)); // 104
			foreColor.Add(System.Drawing.Color.FromArgb(255,0,0)); // 105
			foreColor.Add(System.Drawing.Color.FromArgb(0,0,0)); // 106
			foreColor.Add(System.Drawing.Color.FromArgb(0,0,0)); // 107
			foreColor.Add(System.Drawing.Color.FromArgb(0,0,0)); // 108
			foreColor.Add(System.Drawing.Color.FromArgb(0,0,0)); // 109
			foreColor.Add(System.Drawing.Color.FromArgb(0,0,0)); // 110
			foreColor.Add(System.Drawing.Color.FromArgb(0,0,0)); // 111
			foreColor.Add(System.Drawing.Color.FromArgb(0,0,0)); // 112
			foreColor.Add(System.Drawing.SystemColors.WindowText); // 113
			foreColor.Add(System.Drawing.Color.FromArgb(255,255,255)); // 114
			foreColor.Add(System.Drawing.Color.FromArgb(255,0,0)); // 115
			foreColor.Add(System.Drawing.SystemColors.WindowText); // 116
			foreColor.Add(System.Drawing.SystemColors.WindowText); // 117
			foreColor.Add(System.Drawing.SystemColors.WindowText); // 118
			foreColor.Add(System.Drawing.SystemColors.WindowText); // 119
			foreColor.Add(System.Drawing.SystemColors.WindowText); // 120
			foreColor.Add(System.Drawing.SystemColors.WindowText); // 121
			foreColor.Add(System.Drawing.Color.FromArgb(0,0,0)); // 122
			foreColor.Add(System.Drawing.Color.FromArgb(0,0,0)); // 123
			foreColor.Add(System.Drawing.Color.FromArgb(0,0,128)); // 124
			foreColor.Add(System.Drawing.Color.FromArgb(0,0,0)); // 125
			foreColor.Add(System.Drawing.Color.FromArgb(255,255,128)); // 126
			foreColor.Add(System.Drawing.Color.FromArgb(0,255,255)); // 127
			foreColor.Add(System.Drawing.Color.FromArgb(0,128,0)); // 128
			foreColor.Add(System.Drawing.Color.FromArgb(0,128,255)); // 129
			foreColor.Add(System.Drawing.Color.FromArgb(0,0,0)); // 130
			foreColor.Add(System.Drawing.Color.FromArgb(128,0,255)); // 131
			// Id 132 is the last foreground entry and has no background counterpart:
			// BackColor(132) falls back to background color 1, while ForeColor(132) returns this
			// black.
			foreColor.Add(System.Drawing.Color.FromArgb(0,0,0)); // 132
		}
		
		/// <summary>
		/// Returns the background color for a 1-based id by the same subtract-one, bounds-check,
		/// fall-back-to-first rule as ForeColor. Using one number for both lookups pairs whatever
		/// sits at that position in each table; nothing in the code ties the two lists together.
		/// </summary>
		public static System.Drawing.Color BackColor( int colorId )
    	{
			// Example: BackColor(19) gives id 18, the nineteenth Add, which is FromArgb(64,0,64).
			int id = colorId - 1;
			
			// Accepts 1 to 131. BackColor(131) returns the last entry, FromArgb(128,0,255), while
			// BackColor(132) and higher, zero and negatives take the fallback.
			if(id >= 0 && id < AppConstants.backColor.Count)
			{
				return AppConstants.backColor[id];
			}
			else
			{
				// Falls back to background color 1, SystemColors.ButtonFace.
				return AppConstants.backColor[0];
			}
		}

		/// <summary>
		/// Builds the background table in id order, with each entry's id in its trailing comment.
		/// Long runs share one value: ids 19 to 25 are all FromArgb(64,0,64) and ids 54 to 75 are
		/// all FromArgb(192,192,192), yet each id remains its own slot. Inserting or removing a
		/// line renumbers every later id, so callers passing any number past the change get a
		/// different color.
		/// </summary>
		public static void GenerateBackColors()
    	{  
			// A fresh list replaces any earlier one, so repeated InitData calls do not grow the
			// table past 131 entries.
			backColor=new List<System.Drawing.Color>();
			// Ids 1 to 5 and 7 are ButtonFace and id 6 is white. ButtonFace is also what every
			// out-of-range id returns.
			backColor.Add(System.Drawing.SystemColors.ButtonFace); // 1
			backColor.Add(System.Drawing.SystemColors.ButtonFace); // 2
			backColor.Add(System.Drawing.SystemColors.ButtonFace); // 3
			backColor.Add(System.Drawing.SystemColors.ButtonFace); // 4
			backColor.Add(System.Drawing.SystemColors.ButtonFace); // 5
			backColor.Add(System.Drawing.Color.FromArgb(255,255,255)); // 6
			backColor.Add(System.Drawing.SystemColors.ButtonFace); // 7
			backColor.Add(System.Drawing.Color.FromArgb(192,192,192)); // 8
			backColor.Add(System.Drawing.Color.FromArgb(192,192,192)); // 9
			backColor.Add(System.Drawing.Color.FromArgb(192,192,192)); // 10
			backColor.Add(System.Drawing.Color.FromArgb(192,192,192)); // 11
			backColor.Add(System.Drawing.Color.FromArgb(255,255,255)); // 12
			backColor.Add(System.Drawing.Color.FromArgb(255,255,255)); // 13
			backColor.Add(System.Drawing.Color.FromArgb(255,255,255)); // 14
			backColor.Add(System.Drawing.Color.FromArgb(128,128,128)); // 15
			backColor.Add(System.Drawing.Color.FromArgb(255,255,255)); // 16
			backColor.Add(System.Drawing.Color.FromArgb(255,255,255)); // 17
			backColor.Add(System.Drawing.Color.FromArgb(255,255,255)); // 18
			backColor.Add(System.Drawing.Color.FromArgb(64,0,64)); // 19
			backColor.Add(System.Drawing.Color.FromArgb(64,0,64)); // 20
			backColor.Add(System.Drawing.Color.FromArgb(64,0,64)); // 21
			backColor.Add(System.Drawing.Color.FromArgb(64,0,64)); // 22
			backColor.Add(System.Drawing.Color.FromArgb(64,0,64)); // 23
			backColor.Add(System.Drawing.Color.FromArgb(64,0,64)); // 24
			backColor.Add(System.Drawing.Color.FromArgb(64,0,64)); // 25
			backColor.Add(System.Drawing.Color.FromArgb(0,0,255)); // 26
			backColor.Add(System.Drawing.Color.FromArgb(0,0,255)); // 27
			backColor.Add(System.Drawing.Color.FromArgb(0,0,255)); // 28
			backColor.Add(System.Drawing.Color.FromArgb(0,0,255)); // 29
			backColor.Add(System.Drawing.Color.FromArgb(0,0,255)); // 30
			backColor.Add(System.Drawing.Color.FromArgb(0,0,255)); // 31
			backColor.Add(System.Drawing.Color.FromArgb(0,0,255)); // 32
			backColor.Add(System.Drawing.Color.FromArgb(255,0,0)); // 33
			backColor.Add(System.Drawing.Color.FromArgb(255,0,0)); // 34
			backColor.Add(System.Drawing.Color.FromArgb(255,0,0)); // 35
			backColor.Add(System.Drawing.Color.FromArgb(255,0,0)); // 36
			backColor.Add(System.Drawing.Color.FromArgb(255,0,0)); // 37
			backColor.Add(System.Drawing.Color.FromArgb(255,0,0)); // 38
			backColor.Add(System.Drawing.Color.FromArgb(255,0,0)); // 39
			backColor.Add(System.Drawing.Color.FromArgb(255,0,255)); // 40
			backColor.Add(System.Drawing.Color.FromArgb(255,0,255)); // 41
			backColor.Add(System.Drawing.Color.FromArgb(255,0,255)); // 42
			backColor.Add(System.Drawing.Color.FromArgb(255,0,255)); // 43
			backColor.Add(System.Drawing.Color.FromArgb(255,0,255)); // 44
			backColor.Add(System.Drawing.Color.FromArgb(255,0,255)); // 45
			backColor.Add(System.Drawing.Color.FromArgb(255,0,255)); // 46
			backColor.Add(System.Drawing.Color.FromArgb(0,255,255)); // 47
			backColor.Add(System.Drawing.Color.FromArgb(0,255,255)); // 48
			backColor.Add(System.Drawing.Color.FromArgb(0,255,255)); // 49
			backColor.Add(System.Drawing.Color.FromArgb(0,255,255)); // 50
			backColor.Add(System.Drawing.Color.FromArgb(0,255,255)); // 51
			backColor.Add(System.Drawing.Color.FromArgb(0,255,255)); // 52
			backColor.Add(System.Drawing.Color.FromArgb(0,255,255)); // 53
			backColor.Add(System.Drawing.Color.FromArgb(192,192,192)); // 54
			backColor.Add(System.Drawing.Color.FromArgb(192,192,192)); // 55
			backColor.Add(System.Drawing.Color.FromArgb(192,192,192)); // 56
			backColor.Add(System.Drawing.Color.FromArgb(192,192,192)); // 57
			backColor.Add(System.Drawing.Color.FromArgb(192,192,192)); // 58
			backColor.Add(System.Drawing.Color.FromArgb(192,192,192)); // 59
			backColor.Add(System.Drawing.Color.FromArgb(192,192,192)); // 60
			backColor.Add(System.Drawing.Color.FromArgb(192,192,192)); // 61
			backColor.Add(System.Drawing.Color.FromArgb(192,192,192)); // 62
			backColor.Add(System.Drawing.Color.FromArgb(192,192,192)); // 63
			backColor.Add(System.Drawing.Color.FromArgb(192,192,192)); // 64
			backColor.Add(System.Drawing.Color.FromArgb(192,192,192)); // 65
			backColor.Add(System.Drawing.Color.FromArgb(192,192,192)); // 66
			backColor.Add(System.Drawing.Color.FromArgb(192,192,192)); // 67
			backColor.Add(System.Drawing.Color.FromArgb(192,192,192)); // 68
			backColor.Add(System.Drawing.Color.FromArgb(192,192,192)); // 69
			backColor.Add(System.Drawing.Color.FromArgb(192,192,192)); // 70
			backColor.Add(System.Drawing.Color.FromArgb(192,192,192)); // 71
			backColor.Add(System.Drawing.Color.FromArgb(192,192,192)); // 72
			backColor.Add(System.Drawing.Color.FromArgb(192,192,192)); // 73
			backColor.Add(System.Drawing.Color.FromArgb(192,192,192)); // 74
			backColor.Add(System.Drawing.Color.FromArgb(192,192,192)); // 75
			backColor.Add(System.Drawing.SystemColors.ButtonFace); // 76
			backColor.Add(System.Drawing.SystemColors.ButtonFace); // 77
			backColor.Add(System.Drawing.SystemColors.ButtonFace); // 78
			backColor.Add(System.Drawing.SystemColors.ButtonFace); // 79
			backColor.Add(System.Drawing.SystemColors.ButtonFace); // 80
			backColor.Add(System.Drawing.SystemColors.ButtonFace); // 81
			backColor.Add(System.Drawing.SystemColors.Window); // 82
			backColor.Add(System.Drawing.SystemColors.ButtonFace); // 83
			backColor.Add(System.Drawing.SystemColors.ButtonFace); // 84
			backColor.Add(System.Drawing.SystemColors.ButtonFace); // 85
			backColor.Add(System.Drawing.SystemColors.ButtonFace); // 86
			backColor.Add(System.Drawing.SystemColors.ButtonFace); // 87
			backColor.Add(System.Drawing.SystemColors.ButtonFace); // 88
			backColor.Add(System.Drawing.SystemColors.ButtonFace); // 89
			backColor.Add(System.Drawing.SystemColors.ButtonFace); // 90
			// Color.Transparent has alpha 0. Ids 91, 122, 123, 125 to 128 and 130 hold it, while
			// every FromArgb entry in this table is opaque.
			backColor.Add(System.Drawing.Color.Transparent); // 91
			backColor.Add(System.Drawing.Color.FromArgb(255,255,255)); // 92
			backColor.Add(System.Drawing.Color.FromArgb(255,0,0)); // 93
			backColor.Add(System.Drawing.Color.FromArgb(192,192,192)); // 94
			backColor.Add(System.Drawing.SystemColors.ButtonFace); // 95
			backColor.Add(System.Drawing.SystemColors.ButtonFace); // 96
			backColor.Add(System.Drawing.SystemColors.ButtonFace); // 97
			backColor.Add(System.Drawing.SystemColors.ButtonFace); // 98
			backColor.Add(System.Drawing.SystemColors.ButtonFace); // 99
			backColor.Add(System.Drawing.SystemColors.ButtonFace); // 100
			backColor.Add(System.Drawing.SystemColors.ButtonFace); // 101
			backColor.Add(System.Drawing.SystemColors.ButtonFace); // 102
			backColor.Add(System.Drawing.SystemColors.ButtonFace); // 103
			backColor.Add(System.Drawing.SystemColors.ButtonFace); // 104
			backColor.Add(System.Drawing.SystemColors.ButtonFace); // 105
			backColor.Add(System.Drawing.SystemColors.ButtonFace); // 106
			backColor.Add(System.Drawing.SystemColors.ButtonFace); // 107
			backColor.Add(System.Drawing.SystemColors.ButtonFace); // 108
			backColor.Add(System.Drawing.SystemColors.ButtonFace); // 109
			backColor.Add(System.Drawing.SystemColors.ButtonFace); // 110
			backColor.Add(System.Drawing.SystemColors.ButtonFace); // 111
			backColor.Add(System.Drawing.SystemColors.ButtonFace); // 112
			backColor.Add(System.Drawing.SystemColors.AppWorkspace); // 113
			backColor.Add(System.Drawing.SystemColors.ButtonFace); // 114
			backColor.Add(System.Drawing.SystemColors.ButtonFace); // 115
			backColor.Add(System.Drawing.SystemColors.ButtonFace); // 116
			backColor.Add(System.Drawing.SystemColors.ButtonFace); // 117
			backColor.Add(System.Drawing.SystemColors.ButtonFace); // 118
			backColor.Add(System.Drawing.SystemColors.ButtonFace); // 119
			backColor.Add(System.Drawing.SystemColors.ButtonFace); // 120
			backColor.Add(System.Drawing.Color.FromArgb(0,255,255)); // 121
			backColor.Add(System.Drawing.Color.Transparent); // 122
			backColor.Add(System.Drawing.Color.Transparent); // 123
			backColor.Add(System.Drawing.Color.FromArgb(255,255,128)); // 124
			backColor.Add(System.Drawing.Color.Transparent); // 125
			backColor.Add(System.Drawing.Color.Transparent); // 126
			backColor.Add(System.Drawing.Color.Transparent); // 127
			backColor.Add(System.Drawing.Color.Transparent); // 128
			backColor.Add(System.Drawing.Color.FromArgb(0,128,0)); // 129
			backColor.Add(System.Drawing.Color.Transparent); // 130
			// Id 131, the last background entry, has the same value as foreground id 131,
			// FromArgb(128,0,255). An Add placed after it becomes id 132, and BackColor(132) then
			// stops falling back.
			backColor.Add(System.Drawing.Color.FromArgb(128,0,255)); // 131
		}
    }
}
