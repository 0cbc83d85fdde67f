using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Drawing.Imaging;
using System.Reflection;

using QuabeVo.UI;

namespace QuabeVo.Lang
{
  /// <summary>
  /// Klasa implementująca powiązania z kodem zewnętrznym (dynamiczne biblioteki, zewnętrzne komendy).
  /// </summary>
  public class External
  {
    /// <summary>
    /// Słownik przechowujący załadowane zasoby (np. bitmapy).
    /// </summary>
    private static IDictionary<string, System.Drawing.Image> resources = new Dictionary<string, System.Drawing.Image>();
    /// <summary>
    /// Słownik przechowujący załadowane funkcje.
    /// </summary>
    private static IDictionary<string, UserProcEntry> procedures = new Dictionary<string, UserProcEntry>();
    /// <summary>
    /// Słownik przechowujący załadowane biblioteki.
    /// </summary>
    private static IDictionary<string, IntPtr> dllLibraries = new Dictionary<string, IntPtr>();

    /// <summary>
    /// Ładuje bibliotekę zewnętrzną.
    /// </summary>
    /// <param name="lpFileName">Nazwa biblioteki.</param>
    /// <returns>Zwraca identyfikator biblioteki.</returns>
    [DllImport("kernel32.dll", SetLastError = true)]
    static extern IntPtr LoadLibrary(string lpFileName);

    /// <summary>
    /// Zwalnia załadowaną bibliotekę zewnętrzną.
    /// </summary>
    /// <param name="hModule">Identyfikator załadowanej biblioteki.</param>
    /// <returns>Zwraca prawdę, jeśli operacja powiodła się.</returns>
    [DllImport("kernel32.dll", SetLastError = true)]
    static extern bool FreeLibrary(IntPtr hModule);

    /// <summary>
    /// Pobiera adres zaimportowanej funkcji.
    /// </summary>
    /// <param name="hModule">Identyfikator załadowanej biblioteki.</param>
    /// <param name="procName">Nazwa procedury.</param>
    /// <returns>Zwraca adres procedury.</returns>
    [DllImport("kernel32.dll", CharSet = CharSet.Ansi, ExactSpelling = true, SetLastError = true)]
    static extern IntPtr GetProcAddress(IntPtr hModule, string procName);

    /// <summary>
    /// Odczytuje zasób bitmapowy z biblioteki zewnętrznej.
    /// </summary>
    /// <param name="hInstance">Identyfikator załadowanej biblioteki.</param>
    /// <param name="lpBitmapName">Nazwa zasobu bitmapowego.</param>
    /// <returns>Adres załadowanego zasobu.</returns>
    [DllImport("user32.dll")]
    private static extern IntPtr LoadBitmap(System.IntPtr hInstance, string lpBitmapName);

    [DllImport("gdi32.dll")]
    private static extern bool DeleteObject(IntPtr hObject);

    /// <summary>
    /// Zwraca nazwę dynamicznej biblioteki.
    /// </summary>
    /// <param name="resourceName">Ścieżka zasobu zewnętrznego.</param>
    /// <returns>Nazwa dynamicznej biblioteki.</returns>
    static string GetLibName(string resourceName)
    {
      // biblioteka.zasob
      int index = resourceName.LastIndexOf('.');
      // The library name is everything before the last dot, with one leading '@' removed, for
      // example "@tools.logo" gives "tools". A name with no dot makes Substring throw.
      string libraryName = resourceName.Substring(0, index);
      if (libraryName.StartsWith("@") == true)
        libraryName = libraryName.Substring(1);
      return libraryName;
    }

    /// <summary>
    /// Zwraca nazwę zasobu.
    /// </summary>
    /// <param name="resourceName">Ścieżka zasobu.</param>
    /// <returns>Nazwa zasobu.</returns>
    static string GetCallName(string resourceName)
    {
      // biblioteka.zasob
      int index = resourceName.LastIndexOf('.');
      // The call name is everything after the last dot, for example "tools.logo" gives "logo".
      // With no dot the whole string is returned.
      string callName = resourceName.Substring(index + 1);
      return callName;
    }

    private static Assembly LoadManagedAssembly(string assemblyName)
    {
      // ".dll" is appended when missing, so "tools" and "tools.dll" load the same file. Any load
      // failure gives null, which callers take to mean the native library path.
      if (assemblyName.EndsWith(".dll") == false)
        assemblyName += ".dll";
      Assembly asm = null;
      try
      {
        asm = Assembly.LoadFrom(assemblyName);
      }
      catch (Exception)
      {
        return null;
      }
      return asm;
    }

    /// <summary>
    /// Odczytuje bitmapę z biblioteki zewnętrznej.
    /// </summary>
    /// <param name="resourceName">Ścieżka zasobu bitmapowego.</param>
    /// <returns>Załadowana bitmapa.</returns>
    public static System.Drawing.Image LoadBitmap(string resourceName)
    {
      // Images are cached by the full resource string, so each one is read once per process.
      if (resources.ContainsKey(resourceName) == false)
      {
        string name = GetLibName(resourceName);
        string callName = GetCallName(resourceName);

        Assembly asm = LoadManagedAssembly(name);
        if (asm != null)
        {
          // The manifest resource name is matched without regard to case and with ".bmp" removed,
          // for example "Tools.Logo.bmp" matches "tools.logo".
          string searchName = name + "." + callName;
          searchName = searchName.ToLower();
          foreach (string assemblyResource in asm.GetManifestResourceNames())
          {
            string nameLWR = assemblyResource.ToLower();
            nameLWR = nameLWR.Replace(".bmp", "");
            if (searchName.Equals(nameLWR))
            {
              System.Drawing.Image managedImage = System.Drawing.Image.FromStream(asm.GetManifestResourceStream(assemblyResource));
              resources.Add(resourceName, managedImage);
              return managedImage;
            }
          }
          resources.Add(resourceName, new UIImages().DefaultImage);
        }
        else
        {
          // Native path: the image is read from the library as a Win32 bitmap resource.
          IntPtr lib = LoadLibrary(GetLibName(resourceName));
          IntPtr img = LoadBitmap(lib, GetCallName(resourceName));

          System.Drawing.Image image = null;
          try
          {
            image = System.Drawing.Image.FromHbitmap(img);
          }
          catch (Exception e)
          {
            Console.WriteLine("ERROR: Image read failure: " + e.Message);
            // A bitmap that cannot be read is replaced by the default image, and that image is
            // cached, so the read is not retried.
            image = new UIImages().DefaultImage;
          }
          if (img != IntPtr.Zero)
            DeleteObject(img);
          if (lib != IntPtr.Zero)
            FreeLibrary(lib);
          resources.Add(resourceName, image);
        }
      }
      return resources[resourceName];
    }

    /// <summary>
    /// Tak zwany leniwy wzorzec - dostarcza odpowiedni obiekt z biblioteki, jeżeli ten nie został wcześniej załadowany.
    /// </summary>
    /// <param name="functionName">Pełna nazwa funkcji z ścieżką biblioteki.</param>
    /// <returns>Zwraca obiekt klasy nieznanej obiektowi nadrzędnemu (wykonującemu polecenie), ale oferującej interfejs UserProcEntry lub null.</returns>
    private static UserProcEntry ProvideProc(string functionName)
    {
      if (procedures.ContainsKey(functionName) == false)
      {
        UserProcEntry proc = null;
        string name = GetLibName(functionName);
        string callName = GetCallName(functionName);

        Assembly asm = LoadManagedAssembly(name);
        if (asm != null)
        {
          Type[] typeList = asm.GetTypes();
          Type entryType = null;
          foreach (Type type in typeList)
          {
            // The first type in the assembly that implements UserProcEntry is used; one instance
            // then serves every function name in that library.
            if (typeof(UserProcEntry).IsAssignableFrom(type) == true)
            {
              entryType = type;
              break;
            }
          }
          if (entryType != null)
          {
            proc = (UserProcEntry)Activator.CreateInstance(entryType);
          }
        }
        // A null result is cached as well, so a library without an entry type is not searched
        // again.
        procedures.Add(functionName, proc);
      }
      return procedures[functionName];
    }

    /// <summary>
    /// Wykonuje funkcję użytkownika.
    /// </summary>
    /// <param name="functionName">Nazwa funkcji.</param>
    /// <param name="parameters">Parametry wejściowe funkcji.</param>
    /// <returns>Wynik zwrócony przez funkcję użytkownika.</returns>
    public static object ExecuteUserProc(string functionName, object[] parameters)
    {
      // Single quotes are removed before lookup, so "'lib.fn'" and "lib.fn" share one cache entry.
      functionName = functionName.Replace("'", "");
      UserProcEntry proc = ProvideProc(functionName);
      if (proc != null)
      {
        string callName = GetCallName(functionName);
        // The entry object receives only the part after the last dot and dispatches by that name.
        return proc.Execute(callName, parameters);
      }
      return null;
    }

    /// <summary>
    /// Wykonuje funkcję użytkownika.
    /// </summary>
    /// <param name="functionName">Nazwa funkcji.</param>
    /// <param name="parameters">Parametry wejściowe funkcji.</param>
    /// <returns>Wynik zwrócony przez funkcję użytkownika.</returns>
    public static object ExecuteUserFunction(string functionName, params object[] parameters)
    {
      return ExecuteUserProc(functionName, parameters);
    }

    private delegate string DLLParam0();
    private delegate string DLLParam1(string p1);
    private delegate string DLLParam2(string p1, string p2);
    private delegate string DLLParam3(string p1, string p2, string p3);
    private delegate string DLLParam4(string p1, string p2, string p3, string p4);
    private delegate string DLLParam5(string p1, string p2, string p3, string p4, string p5);
    private delegate string DLLParam6(string p1, string p2, string p3, string p4, string p5, string p6);

    private static bool DLLFreeLibrary(IntPtr loadLib, string name)
    {
      return true;
    }

    public static object DLLFunctionCall(string name, string param, params object[] parameters)
    {
      bool ret;
      string libName = GetLibName(name);
      string callName = GetCallName(name);

      IntPtr loadedLib;
      if (dllLibraries.ContainsKey(libName))
        loadedLib = dllLibraries[libName];
      else
      {
        loadedLib = LoadLibrary(libName);
        // Native libraries are loaded once per library name and kept for the life of the process.
        dllLibraries[libName] = loadedLib;
      }

      IntPtr hSym = GetProcAddress(loadedLib, callName);
      if (hSym == IntPtr.Zero)
      {
        UserMessages.DisplayExternalError(name, 1);
        Console.WriteLine("ERROR: External library function is missing!");
        ret = DLLFreeLibrary(loadedLib, name);
        return null;
      }
      // The delegate is chosen by argument count, 0 to 6. More than six arguments index past this
      // array and throw. Every argument and the result are marshalled as strings.
      Type[] delegateTypes = new Type[] { typeof(DLLParam0), typeof(DLLParam1), typeof(DLLParam2), typeof(DLLParam3), typeof(DLLParam4), typeof(DLLParam5), typeof(DLLParam6) };
      object[] dllParams = parameters;
      Type delType = delegateTypes[dllParams.Length];
      Delegate dll = Marshal.GetDelegateForFunctionPointer(hSym, delType);
      try
      {
        return dll.DynamicInvoke(dllParams);
      }
      catch (Exception)
      {
        UserMessages.DisplayExternalError(name, 2);
        Console.WriteLine("ERROR: External library function has failed!");
        ret = DLLFreeLibrary(loadedLib, name);
        return null;
      }
      finally
      {
        ret = DLLFreeLibrary(loadedLib, name);
      }
    }

    /// <summary>
    /// Wykonuje komendę zewnętrzną.
    /// </summary>
    /// <param name="command">Komenda do wykonania.</param>
    public static void ExternalProgramCall(string command)
    {
      ExternalProgramCall(command, false);
    }

    /// <summary>
    /// Wykonuje komendę zewnętrzną.
    /// </summary>
    /// <param name="command">Komenda do wykonania.</param>
    /// <param name="wait">Oczekuje na zakończenie procesu, jeśli ustawione na prawdę.</param>
    /// <returns>Kod zakończenia komendy.</returns>
    public static int ExternalProgramCall(string command, bool wait)
    {
      try
      {
        // The command is split at spaces, and the first token is the program. A path that contains
        // spaces is therefore cut at its first space.
        string[] parts = command.Split(' ');
        if (parts.Length == 0)
          return 0;
        string name = parts[0];
        string args = "";
        // The remaining tokens are joined again with single spaces, so doubled spaces survive as
        // empty tokens.
        for (int i = 1; i < parts.Length; i++)
        {
          if (i > 1)
            args += " ";
          args += parts[i];
        }

        using (var child = new System.Diagnostics.Process())
        {
          child.StartInfo.FileName = name;
          child.StartInfo.Arguments = args;
          child.Start();
          // The exit code is returned only when waiting. Otherwise the result is 0, as it is after a
          // start failure.
          if (wait)
          {
            child.WaitForExit();
            return child.ExitCode;
          }
        }
      }
      catch (Exception e)
      {
        UserMessages.DisplayProgramCallError(command);
				Console.WriteLine(e);
      }
      return 0;
    }
  }
}
