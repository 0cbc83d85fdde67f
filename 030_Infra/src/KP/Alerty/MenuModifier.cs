/*
 * Updates the menu XML files beside the running assembly once per workstation and per menu version
 * mnver. Alert builds a workstation key from the machine name and reads the KPMNUPD setting under
 * it. When the setting is missing or below mnver, it scans the XML files, passes each top-level
 * Node under TreeNodes to ProcessNode1, and saves the files that changed. After a change it
 * ensures the PPK module and its periods exist and asks the user to restart, then stores mnver for
 * the workstation. Any exception outside the per-file handling is swallowed by the final catch.
 * MenuUpdate1 is a separate recursive edit that adds a sibling menu entry.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Xml.Linq;
using System.IO;
using System.Reflection;
using Infra.GarmeTor;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Standardy;
using Infra.Automaty;
using Infra.Formy;
using System.Security.Cryptography;
using Infra.FrameworkExtensions.StringExtensions;

namespace Infra.KP.Alerty
{
    [InfraAlert]
    [Infra.Formy.InitDb]
    [Infra.Formy.InitUpr]
    public class MenuModifier
    {
        private static DostepBd baza;
        private static Uprawnienia upr;
        private static readonly int mnver = 1;

        public static void SetBaza(DostepBd baza1)
        {
            baza = baza1;
        }

        public static void SetUprawnienia(Uprawnienia upr1)
        {
            upr = upr1;
        }

        public static void Alert()
        {
            try
            {
                bool hasChanged = false;
                bool wymaganePrzeladowanie = false;
                bool isModified;
                string machineName = Environment.MachineName;
                if (machineName.Length > 10)
                {
                    byte[] bytes = Encoding.ASCII.GetBytes(machineName);
                    // Names longer than ten characters are replaced by Left(10) of the Base64 text
                    // of their MD5 hash.
                    machineName = Convert.ToBase64String((new MD5CryptoServiceProvider()).ComputeHash(bytes)).Left(10);
                }
                UtilParams paramUserJuzWykonany = UtilParams.DajObiekt(machineName, "KPMNUPD");
                // A non-numeric stored value makes Convert.ToInt32 throw, and the empty catch at
                // the end then ends Alert without scanning or saving.
                if (paramUserJuzWykonany == null || Convert.ToInt32(paramUserJuzWykonany.wartosc) < mnver)
                {
                    DirectoryInfo dirInfo = new DirectoryInfo(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location));
                    foreach (FileInfo files in dirInfo.GetFiles("*.xml"))
                    {
                        // Skips library documentation XML and SQL2.XML by name. Only the
                        // Newtonsoft and Microsoft prefixes are compared case-sensitively; all
                        // other names are uppercased first.
                        if (!files.Name.StartsWith("Newtonsoft")
                            && !files.Name.StartsWith("Microsoft")
                            && files.Name.ToUpper() != "SQL2.XML"
                            && !files.Name.ToUpper().StartsWith("C1")
                            && !files.Name.ToUpper().StartsWith("ICSHARP")
                            && !files.Name.ToUpper().StartsWith("ITEXTSHARP")
                            && !files.Name.ToUpper().StartsWith("DOCUMENTFORMAT.OPENXML.XML")
                            && files.Name.ToUpper() != "SYSTEM.IO.XML"
                            && files.Name.ToUpper() != "SYSTEM.RUNTIME.XML"
                            && files.Name.ToUpper() != "SYSTEM.THREADING.TASKS.XML"
                            && !files.Name.ToUpper().StartsWith("SYSTEM.NET")
                            )
                        {
                            try
                            {
                                isModified = false;
                                // A file that fails to load, or that holds a Node without a needed
                                // attribute, is dropped by the catch below and left unsaved, and
                                // the next file is tried.
                                XDocument xDoc = XDocument.Load(files.FullName);
                                foreach (XElement xNode in xDoc.Elements("TreeNodes").Elements("Node").Select((c) => c))
                                {
                                    // Nodes are edited only when no setting existed. With a stored
                                    // value below mnver, the files are read but nothing is edited
                                    // or saved; only the setting is raised.
                                    if (paramUserJuzWykonany == null)
                                    {
                                        if (ProcessNode1(xNode))
                                        {
                                            isModified = true;
                                            hasChanged = true;
                                            wymaganePrzeladowanie = true;
                                        }
                                    }

                                }
                                if (isModified)
                                {
                                    xDoc.Save(files.FullName);
                                }
                            }
                            catch (Exception ex)
                            {
                                ex.ToString();
                            }

                        }
                    }
                    // Registers the PPK module if it is missing and copies to PPK every FENLANIX period
                    // row that PPK does not have yet, so a later workstation adds only the missing ones.
                    if (hasChanged)
                    {
                        if (!XModuly.CzyIstnieje("PPK"))
                        {
                            new XModuly("PPK", 31, 31, "INFRA - Pracownicze Plany Kapitałowe", 1, 0, '\0', DateTime.Now).Dopisz();
                        }
                        upr.DajDostepBd().PolBezW(@"INSERT INTO XOkresyModuly (SymbolModulu, OkresO, Rok, Mies, Status, OperOtw, DataOtw, DataOstOper, OperZamkn, DataZamkn, OperArch, DataArch, Oper, DataCzas)
SELECT 'PPK', OkresO, Rok, Mies, Status, OperOtw, DataOtw, DataOstOper, OperZamkn, DataZamkn, OperArch, DataArch, Oper, DataCzas FROM XOkresyModuly WHERE SymbolModulu='FENLANIX'
AND NOT EXISTS (SELECT 1 FROM XOkresyModuly PPK WHERE PPK.SymbolModulu='PPK' AND PPK.OkresO=XOkresyModuly.OkresO)");
                    }
                    if (wymaganePrzeladowanie)
                    {
                        OknaDialogowe.AsteriskSzablon("Zaktualizowano menu systemu INFRA ERP. Proszę zamknąć i uruchomić ponownie system INFRA ERP");
                    }
                    {
                        // Runs whenever the version branch is entered, so the version is stored
                        // even when no file changed. The scan is then not repeated on this
                        // workstation until mnver grows.
                        if (paramUserJuzWykonany == null)
                        {
                            paramUserJuzWykonany = new UtilParams(machineName, "KPMNUPD", mnver.ToString(), "INFRA", DateTime.Now);
                            paramUserJuzWykonany.Dopisz();
                        }
                        else
                        {
                            paramUserJuzWykonany.wartosc = mnver.ToString();
                            paramUserJuzWykonany.dataCzas = DateTime.Now;
                            paramUserJuzWykonany.Modyfikuj();
                        }
                    }
                }
            }
            catch { }

        }
        /// <summary>
        /// Recursively adds a PokazPrzegladDyspozycji sibling next to each DysponowaniePrzelewow
        /// node of CntrlPrzelewy, unless the parent already has one. Returns whether anything was
        /// added at or below this node.
        /// </summary>
        public static bool MenuUpdate1(XElement node)
        {


            bool isModified = false;

            foreach (XElement childNode in node.Elements("Node").Select((c) => c))
            {
                bool isModifiedChild = MenuUpdate1(childNode);
                // Children are visited first and their results are ORed in, so a change deep in
                // the tree is reported upward.
                isModified |= isModifiedChild;
            }
            if (node.Attribute("Method").Value == "DysponowaniePrzelewow" && node.Attribute("ClassName").Value == "Infra.NFK.Przelewy.CntrlPrzelewy")
            {
                if (!node.Parent.Elements("Node").Any(
                    n => n.Attribute("Method").Value == "PokazPrzegladDyspozycji" && n.Attribute("ClassName").Value == "Infra.NFK.Przelewy.CntrlPrzelewy"
                    )
                )
                {
                    // The clone copies every attribute of the node and then overrides four of
                    // them. It has no child nodes and is appended as the parent's last child. A
                    // node without a Text or Description attribute makes this throw.
                    XElement clone = new XElement("Node", node.Attributes());
                    clone.Attribute("Text").Value = "Przegląd płatności przekazanych do dyspozycji";
                    clone.Attribute("Method").Value = "PokazPrzegladDyspozycji";
                    clone.Attribute("ClassName").Value = "Infra.NFK.Przelewy.CntrlPrzelewy";
                    clone.Attribute("Description").Value = "";
                    node.Parent.Add(clone);
                    isModified = true;
                }
            }
            return isModified;
        }

        /// <summary>
        /// Recursively switches the System attribute from FENLANIX to PPK on the PPK participants and
        /// dictionary entries from kpnet.dll, and reports whether anything changed.
        /// </summary>
        static bool ProcessNode1(XElement node)
        {
            bool isModified = false;

            foreach (XElement childNode in node.Elements("Node").Select((c) => c))
            {
                bool isModifiedChild = ProcessNode1(childNode);
                isModified |= isModifiedChild;
            }
            // The checks short-circuit, so System and Assembly are read only for CntrlPPK nodes. A
            // node missing ClassName throws, however, and aborts the whole file in Alert.
            if (node.Attribute("ClassName").Value == "Infra.KP.PPK.CntrlPPK"
                && node.Attribute("System").Value == "FENLANIX"
                && node.Attribute("Assembly").Value.ToLower() == "kpnet.dll")
            {
                // Only these two methods are moved; other CntrlPPK entries keep FENLANIX.
                if (
                    node.Attribute("Method").Value == "PokazUczestnicyPPK"
                    || node.Attribute("Method").Value == "PokazSlownik"
                )
                {
                    node.Attribute("System").Value = "PPK";
                    isModified = true;
                }
            }

            return isModified;
        }
    }
}
