/*
 * Exposes helper functions to a host through one Execute entry point, which picks a method by
 * exact name and hands it the raw parameter array. The directory helpers read a path from the
 * first parameter and turn file-system exceptions into false. GetDrive and GetTempUser take no
 * arguments. TranslacjaPrzenumerowany rewrites text, mapping single character codes to box-drawing
 * characters and blanking multi-character sequences with spaces of equal length.
 */
using System;
using QuabeVo.Lang;
using System.IO;
using System.Reflection;


namespace Infra
{
	public class EntryPoint : UserProcEntry
	{
		public EntryPoint()
		{
		}
		//funkcja dostępna z VDT5 start --------------------------------------------------------------
		public object Execute(string functionName, object[] parameters)
		{
			// Names are compared case-sensitively, and a null functionName throws here before any
			// branch runs.
			if( functionName.Equals( "translacja_przenumerowany" ) )
				return TranslacjaPrzenumerowany( parameters);
			if( functionName.Equals( "DirectoryExist" ) )
				return DirectoryExist( parameters);
			if( functionName.Equals( "GetDrive" ) )
				return GetDrive();
			if( functionName.Equals( "MkDir" ) )
				return MkDir(parameters);
			if( functionName.Equals( "GetTempUser" ) )
				return GetTempUser();
			if( functionName.Equals( "play" ) )
			{
				Console.Beep();
				return null;
			}
			if( functionName.Equals( "KillQM" ) )
				return null;
			if( functionName.Equals( "CzyDzialaQM" ) )
				return null;
			// Names not matched above fall through to here, which only logs and returns null, so
			// the caller cannot tell this result from a successful call that returns null.
			Console.WriteLine("Brakujace wywolanie UDP: " + functionName);
			return null;
		}//eof Execute
		//funkcja dostępna z VDT5 end --------------------------------------------------------------
		public bool DirectoryExist(object[] parameters)
		{
			// This read is outside the try, so a null or empty parameter array throws to the
			// caller. Invalid paths inside the try give false.
			string katalog = parameters[0].ToString();
			try
			{
				if (new DirectoryInfo(katalog).Exists)
					return true;
			}
			catch
			{
			}
			return false;
		}//eof DirectoryExist
		public string GetDrive()
		{
			// Takes the first character of the root of the running assembly's location, for
			// example "C:\" gives "C".
			return Path.GetPathRoot(Assembly.GetExecutingAssembly().Location)[0].ToString();
		}//eof GetDrive
		
		public bool MkDir(object[] parameters)
		{
			string katalog = parameters[0].ToString();
			try
			{
				// If Create throws, for example on an invalid path or denied access, the catch
				// below makes the result false.
				DirectoryInfo Info = new DirectoryInfo(katalog);
				if (Info.Exists)
					return true;
				Info.Create();
				// DirectoryInfo caches its state, so without Refresh the check below would still
				// report false after a successful Create.
				Info.Refresh();
				if (Info.Exists)
					return true;
			}
			catch
			{
			}
			return false;
		}//MkDir
		public string GetTempUser()
		{
			try
			{
				string wuResult = Path.GetTempPath();
				// Appends a backslash only when missing, so "C:\Temp" becomes "C:\Temp\" and
				// "C:\Temp\" stays unchanged. Any exception yields "".
				if ((wuResult.Length > 0) &&
				    (wuResult.Substring(wuResult.Length-1, 1) != @"\"))
					wuResult += @"\";
				return wuResult;
			}
			catch
			{}
			return "";
		}//eof GetTempUser
		
		public string TranslacjaPrzenumerowany(object[] parameters)
		{
			// A missing or null first parameter gives an empty string rather than an exception.
			if (parameters.Length<1) return "";
			if (parameters[0]==null) return "";

				return
					parameters[0].ToString()

					//translacja na tablicę znaków
								.Replace(Language.ToCharacter(0x80),'│').Replace(Language.ToCharacter(0x81),'┤')
								.Replace(Language.ToCharacter(0x82),'╡').Replace(Language.ToCharacter(0x83),'╢')
								.Replace(Language.ToCharacter(0x84),'╖').Replace(Language.ToCharacter(0x85),'╕')
								.Replace(Language.ToCharacter(0xae),'╣').Replace(Language.ToCharacter(0x87),'║')
								.Replace(Language.ToCharacter(0x88),'╗').Replace(Language.ToCharacter(0x89),'╝')
								.Replace(Language.ToCharacter(0x8a),'╜').Replace(Language.ToCharacter(0x8b),'╛')
								.Replace(Language.ToCharacter(0xb1),'┐').Replace(Language.ToCharacter(0x8e),'└')
								.Replace(Language.ToCharacter(0xb2),'┴').Replace(Language.ToCharacter(0xe0),'┬')
								.Replace(Language.ToCharacter(0xe1),'├').Replace(Language.ToCharacter(0x93),'─')
								.Replace(Language.ToCharacter(0x94),'┼').Replace(Language.ToCharacter(0xe2),'╞')
								.Replace(Language.ToCharacter(0x96),'╟').Replace(Language.ToCharacter(0x97),'╚')
								.Replace(Language.ToCharacter(0xe3),'╔').Replace(Language.ToCharacter(0x99),'╩')
								.Replace(Language.ToCharacter(0x9a),'╦').Replace(Language.ToCharacter(0x9b),'╠')
								.Replace(Language.ToCharacter(0x9d),'═').Replace(Language.ToCharacter(0xe4),'╬')
								.Replace(Language.ToCharacter(0xe5),'╧').Replace(Language.ToCharacter(0xe7),'╨')
								.Replace(Language.ToCharacter(0xe8),'╤').Replace(Language.ToCharacter(0xe9),'╥')
								.Replace(Language.ToCharacter(0xeb),'╙').Replace(Language.ToCharacter(0xec),'╘')
								.Replace(Language.ToCharacter(0xa8),'╒').Replace(Language.ToCharacter(0xa9),'╓')
								.Replace(Language.ToCharacter(0xaa),'╫').Replace(Language.ToCharacter(0xab),'╪')
								.Replace(Language.ToCharacter(0xac),'┘').Replace(Language.ToCharacter(0xad),'┌')
								//usunac_pozostale_hasly 10
								.Replace(new string(new char[]{Language.ToCharacter(0x1b),Language.ToCharacter(0x57),Language.ToCharacter(0x01)}),"   ")
								.Replace(new string(new char[]{Language.ToCharacter(0x1b),Language.ToCharacter(0x57),Language.ToCharacter(0x00)}),"   ")
								.Replace(new string(new char[]{Language.ToCharacter(0x1b),Language.ToCharacter(0x47)}),"  ")
								.Replace(new string(new char[]{Language.ToCharacter(0x1b),Language.ToCharacter(0x48)}),"  ")
								.Replace(new string(new char[]{Language.ToCharacter(0x1b),Language.ToCharacter(0x40)}),"  ")
								.Replace(new string(new char[]{Language.ToCharacter(0x12),Language.ToCharacter(0x1b),Language.ToCharacter(0x50)
									,Language.ToCharacter(0x0f)}),"    ")
								.Replace(new string(new char[]{Language.ToCharacter(0x12),Language.ToCharacter(0x1b),Language.ToCharacter(0x4d)
									,Language.ToCharacter(0x0f)}),"    ")
								.Replace(new string(new char[]{Language.ToCharacter(0x12),Language.ToCharacter(0x1b),Language.ToCharacter(0x50)})
									,"   ")
								.Replace(new string(new char[]{Language.ToCharacter(0x12),Language.ToCharacter(0x1b),Language.ToCharacter(0x4d)})
									,"   ")
					;
				

		}

	}
}
