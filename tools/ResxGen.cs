// Writes the .resx of a WinForms form whose designer reads images and icons from its resources
// (resources.GetObject). The first commit has the forms but not their resources; this gives each
// such resource its plainest working form: a small generated glyph, and for an image list as many
// glyphs as the designer names (SetKeyName). Other objects (page settings, which Mono cannot
// serialize) and strings are not written: GetObject and GetString then return null. The file is named <Namespace>.<Class>.resx, the manifest name the form reads.
// Usage: mono ResxGen.exe FORM.cs [OUTDIR]
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Text.RegularExpressions;
using System.Windows.Forms;

static class ResxGen
{
    /// <summary>The designer's text, where image lists name their images.</summary>
    static string tekstFormy;

    static int Main(string[] args)
    {
        string plik = args[0];
        string katalog = args.Length > 1 ? args[1] : Path.GetDirectoryName(Path.GetFullPath(plik));
        string tekst = File.ReadAllText(plik);
        Match ns = Regex.Match(tekst, @"namespace\s+([\w.]+)");
        Match typ = Regex.Match(tekst, @"ComponentResourceManager\(typeof\(([\w.]+)\)\)");
        if (!typ.Success)
        {
            Console.Error.WriteLine(plik + ": no ComponentResourceManager");
            return 1;
        }
        string klasa = typ.Groups[1].Value;
        if (!klasa.Contains(".") && ns.Success)
            klasa = ns.Groups[1].Value + "." + klasa;
        string wynik = Path.Combine(katalog, klasa + ".resx");
        SortedDictionary<string, string> zasoby = new SortedDictionary<string, string>(StringComparer.Ordinal);
        foreach (Match m in Regex.Matches(tekst, @"\(\(([\w.]+)\)\(resources\.GetObject\(""([^""]+)""\)\)\)"))
            zasoby[m.Groups[2].Value] = m.Groups[1].Value;
        tekstFormy = tekst;
        SortedDictionary<string, object> obiekty = new SortedDictionary<string, object>(StringComparer.Ordinal);
        foreach (KeyValuePair<string, string> z in zasoby)
        {
            object o = Utworz(z.Key, z.Value.Substring(z.Value.LastIndexOf('.') + 1));
            if (o != null)
                obiekty[z.Key] = o;
        }
        if (obiekty.Count == 0)
        {
            // Only strings (GetString): an empty .resx, which Mono's ResXResourceWriter cannot write
            // without a resource.
            File.WriteAllText(wynik, "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<root>\n"
                + "  <resheader name=\"resmimetype\"><value>text/microsoft-resx</value></resheader>\n"
                + "  <resheader name=\"version\"><value>2.0</value></resheader>\n"
                + "  <resheader name=\"reader\"><value>System.Resources.ResXResourceReader, System.Windows.Forms, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089</value></resheader>\n"
                + "  <resheader name=\"writer\"><value>System.Resources.ResXResourceWriter, System.Windows.Forms, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089</value></resheader>\n"
                + "</root>\n");
            Console.WriteLine(wynik);
            return 0;
        }
        using (ResXResourceWriter w = new ResXResourceWriter(wynik))
        {
            foreach (KeyValuePair<string, object> z in obiekty)
            {
                object o = z.Value;
                try
                {
                    w.AddResource(z.Key, o);
                }
                catch (Exception e)
                {
                    Console.Error.WriteLine(z.Key + ": " + e.Message);
                }
            }
        }
        Console.WriteLine(wynik);
        return 0;
    }

    static object Utworz(string nazwa, string typ)
    {
        switch (typ)
        {
            case "Image":
            case "Bitmap":
                return Glif(nazwa, 16);
            case "Icon":
                return Ikona(Glif(nazwa, 32));
            case "ImageListStreamer":
                return ListaObrazow(nazwa);
            default:
                return null;
        }
    }

    /// <summary>
    /// An image list with one glyph per index the designer names. Mono writes a list only from the
    /// images and size its streamer holds when it was read from a resource, so they are set here.
    /// </summary>
    static ImageListStreamer ListaObrazow(string nazwa)
    {
        string lista = nazwa.Substring(0, nazwa.LastIndexOf('.'));
        int ile = 1;
        foreach (Match m in Regex.Matches(tekstFormy, Regex.Escape(lista) + @"\.Images\.SetKeyName\((\d+)"))
            ile = Math.Max(ile, int.Parse(m.Groups[1].Value) + 1);
        Image[] obrazy = new Image[ile];
        ImageList l = new ImageList { ImageSize = new Size(16, 16) };
        for (int i = 0; i < ile; i++)
        {
            obrazy[i] = Glif(nazwa + i, 16);
            l.Images.Add(obrazy[i]);
        }
        ImageListStreamer s = l.ImageStream;
        BindingFlags pole = BindingFlags.NonPublic | BindingFlags.Instance;
        typeof(ImageListStreamer).GetField("images", pole).SetValue(s, obrazy);
        typeof(ImageListStreamer).GetField("image_size", pole).SetValue(s, l.ImageSize);
        return s;
    }

    /// <summary>An .ico of one 32-bit image (BMP form: header, bottom-up pixels, AND mask).</summary>
    static Icon Ikona(Bitmap b)
    {
        int n = b.Width;
        MemoryStream ms = new MemoryStream();
        BinaryWriter w = new BinaryWriter(ms);
        int maska = ((n + 31) / 32) * 4 * n;
        int dane = 40 + n * n * 4 + maska;
        w.Write((short)0); w.Write((short)1); w.Write((short)1);
        w.Write((byte)n); w.Write((byte)n); w.Write((byte)0); w.Write((byte)0);
        w.Write((short)1); w.Write((short)32); w.Write(dane); w.Write(22);
        w.Write(40); w.Write(n); w.Write(n * 2); w.Write((short)1); w.Write((short)32);
        w.Write(0); w.Write(n * n * 4 + maska); w.Write(0); w.Write(0); w.Write(0); w.Write(0);
        for (int y = n - 1; y >= 0; y--)
            for (int x = 0; x < n; x++)
                w.Write(b.GetPixel(x, y).ToArgb());
        w.Write(new byte[maska]);
        ms.Position = 0;
        return new Icon(ms);
    }

    /// <summary>A filled rounded square in a colour taken from the resource name.</summary>
    static Bitmap Glif(string nazwa, int rozmiar)
    {
        int h = 17;
        foreach (char c in nazwa)
            h = h * 31 + c;
        Color kolor = Color.FromArgb(255, 60 + (h & 0x7F), 60 + ((h >> 7) & 0x7F), 60 + ((h >> 14) & 0x7F));
        Bitmap b = new Bitmap(rozmiar, rozmiar);
        using (Graphics g = Graphics.FromImage(b))
        using (Brush pedzel = new SolidBrush(kolor))
        {
            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.Clear(Color.Transparent);
            g.FillEllipse(pedzel, 1, 1, rozmiar - 2, rozmiar - 2);
        }
        return b;
    }
}
