using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace QuabeVo.Lang
{
	[System.Xml.Serialization.XmlTypeAttribute("InitFile")]
	public class InitData
	{

        [System.Xml.Serialization.XmlTypeAttribute("InitRecord")]
        public class InitRecord
        {

            [System.Xml.Serialization.XmlAttributeAttribute("Key")]
            public string Key;

            [System.Xml.Serialization.XmlAttributeAttribute("Value")]
            public string Value;

            public InitRecord() { }

            // Non-deserialize constructor
            public InitRecord(string key, string value)
            {
                Key = key;
                Value = value;
            }
        }
        public InitData.InitRecord[] Data;

        // Simple constructor
        public InitData()
        {
            // An empty array rather than null lets FindByKey and SetNewValue iterate before any
            // record exists.
            Data = new InitRecord[0];
        }

        /// <summary>
        /// Returns the initialization data record by the record key
        /// </summary>
        /// <param name="key">Key to find by</param>
        /// <returns>Initialization data record, found by key or null if not found</returns>
        public InitData.InitRecord FindByKey(string key)
        {
            for (int i = 0; i < Data.Length; i++)
            {
                // Keys match ordinally and ignoring case, and the first match wins. A record with
                // a null Key throws here.
                if (Data[i].Key.Equals(key, StringComparison.OrdinalIgnoreCase))
                {
                    return Data[i];
                }
            }
            return null;
        }

        /// <summary>
        /// Sets a new pair of key/value to the configuration file
        /// </summary>
        /// <param name="key">Record to set</param>
        /// <param name="value">New value for the record</param>
        public void SetNewValue(string key, string value)
        {
            InitData.InitRecord rec = FindByKey(key);
            if (rec != null)
            {
                rec.Value = value;
            }
            else
            {
                // The array grows by one record per new key, and insertion order is kept so the
                // file order stays stable.
                InitData.InitRecord[] init = new InitData.InitRecord[Data.Length + 1];
                for (int i = 0; i < Data.Length; i++)
                {
                    init[i] = Data[i];
                }
                init[Data.Length] = new InitData.InitRecord(key, value);
                Data = init;
            }
        }

        /// <summary>
        /// Read and parse XML initialization file
        /// </summary>
        /// <param name="file">File name</param>
        /// <returns>Initialization data object</returns>
        public static InitData ReadInitData(string file)
        {
            if (!File.Exists(file))
            {
                // A missing file acts as an empty set of settings, so reads return "" and a later
                // write creates the file.
                return new InitData();
            }
            StreamReader reader = new StreamReader(file);
            XmlSerializer xmlSerializer = new XmlSerializer(typeof(InitData));
            XmlReaderSettings settings = new XmlReaderSettings();
            // DTDs are refused and no resolver is set, so the file cannot pull in external
            // entities while it is parsed.
            settings.DtdProcessing = DtdProcessing.Prohibit;
            settings.XmlResolver = null;
            // Malformed XML makes Deserialize throw, and the readers are closed in either case.
            InitData data;
            try
            {
                using (XmlReader xmlReader = XmlReader.Create(reader, settings))
                {
                    data = (InitData)xmlSerializer.Deserialize(xmlReader);
                }
            }
            finally
            {
                reader.Close();
            }
            return data;
        }

        /// <summary>
        /// Writes the initialization data object to the initialization file, serializing the entities to the file
        /// </summary>
        /// <param name="data">Serializing object</param>
        /// <param name="file">File name</param>
        public static bool WriteInitData(InitData data, string file)
        {
            StreamWriter writer = null;
            try
            {
                writer = new StreamWriter(file);
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(InitData));
                // Any failure during open or serialize is reported only through the false return
                // value, and the file may be left partly written.
                xmlSerializer.Serialize(writer, data);
                writer.Flush();
                writer.Close();
                return true;
            }
            catch (Exception)
            {
                if (writer != null)
                {
                    writer.Close();
                }
                return false;
            }
        }

        /// <summary>
        /// Returns a configuration initialization value for the specified key name. By default read the default init.xml file;
        /// </summary>
        /// <param name="name">Key name to get</param>
        /// <returns>Initialization file value or empty string ''</returns>
        public static string ConfigGet(string name)
        {
            // The relative name resolves against the current working directory, and the file is
            // reread on every call.
            InitData data = ReadInitData("init.xml");
            InitData.InitRecord rec = data.FindByKey(name);
            if (rec != null)
            {
                return rec.Value;
            }
            return "";
        }

        /// <summary>
        /// Sets the specified configuration initialization values to the init.xml default file. The string entry can be empty to
        /// only read the initialization file
        /// </summary>
        /// <param name="entries">Initialization entry values to update, query or create</param>
        /// <param name="forceWrite">True to write the information even if the specified value is empty</param>
        public static void ConfigPut(string entries, bool forceWrite)
        {
            InitData data = ReadInitData("init.xml");
            // Parsing runs while an '=' appears after the first character, so text that starts
            // with '=' or has no '=' adds nothing, yet the file is still rewritten.
            for (int pos = entries.IndexOf("="); pos > 0; pos = entries.IndexOf("="))
            {
                string key = entries.Substring(0, pos);
                string val = null;
                entries = entries.Substring(pos + 1);
                entries = entries.TrimStart(new char[] { ' ' });
                // A value that starts with '*' takes the rest of the entries, commas included. For
                // example, "a=1, b=*x,y" stores a="1" and b="x,y".
                if (entries.StartsWith("*"))
                {
                    val = entries.Substring(1);
                    entries = "";
                }
                else
                {
                    int pos2 = entries.IndexOf(",");
                    if (pos2 < 0)
                    {
                        val = entries;
                        entries = "";
                    }
                    else
                    {
                        val = entries.Substring(0, pos2);
                        entries = entries.Substring(pos2 + 1);
                    }
                }
                key = key.Trim();
                val = val.Trim();
                data.SetNewValue(key, val);
            }
            // forceWrite is never read; the file is always written, and a failed write is ignored.
            WriteInitData(data, "init.xml");
        }

        /// <summary>
        /// Gets the terminal number for the current application/machine. It is read from key 
        /// 'terminal' of the init.xml file.
        /// </summary>
        /// <returns>Terminal number</returns>
        public static int GetTerminal()
        {
            string t1 = ConfigGet("terminal"); if (t1 == null) t1 = "";
            int retValue = 0;
            // A missing or non-numeric value gives terminal 0, and only a console note is written.
            if (!int.TryParse(t1, out retValue)) Console.WriteLine("Terminal number is not configured.");
            return retValue;
        }

        /// <summary>
        /// Gets the owner of the applixation version.
        /// </summary>
        /// <returns>Owner code</returns>
        public static string ApplicationOwner()
        {
            return "";
        }


    }


}
