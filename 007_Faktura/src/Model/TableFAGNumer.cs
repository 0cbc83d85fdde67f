using QuabeVo.Database;
using QuabeVo.Lang;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

namespace Faktura.Model {
    /// <summary>
    /// Row wrapper for the FAGNumer register. Each column has a backing field, a dirty flag and a
    /// change event. The key is the pair Rok and Numer.
    /// </summary>
    public class TableFAGNumer : ISqlTable {
        private static string databaseName = "INFRA";
        private static string origSourceName = "FAGNumer";
        /// <summary>
        /// Static and shared by every instance. A non-empty list redirects all instances to another
        /// source name.
        /// </summary>
        private static List<string> tempSourceName = new List<string>();
        private string whereFilter;
        private string fields;
        private string order;
        private DataRowView dataRowView;
        /// <summary>
        /// These hold the key of the stored row, kept apart from the editable fields. Update and
        /// Delete target this key, so a row whose Rok or Numer was edited is still found by its old
        /// values.
        /// </summary>
        private int? identityRok;
        private int? identityNumer;

        /// <summary>
        /// While any override is present, the last one pushed is used. Otherwise the original
        /// table name is used.
        /// </summary>
        private string SourceName => (tempSourceName.Count > 0 ? tempSourceName[tempSourceName.Count - 1] : origSourceName);

        private string SQLSafeSourceName => DataEngine.MakeSafeName(SourceName);

        private const string format_Rok = "####";
        public virtual string FormatRok => format_Rok;
        public int field_Rok;
        public bool isDirty_Rok;
        public virtual int Rok {
            get => field_Rok;
            set {
                // Assigning the same value does nothing. The record stays clean and no event
                // fires, so reloading unchanged data does not mark it dirty.
                if (field_Rok != value) {
                    field_Rok = value;
                    isDirty_Rok = true;
                    eventUpdate_Rok?.Invoke(this, null);
                }
            }
        }
        public virtual string Rok_String {
            // Four-digit mask, so a year such as 2024 fits exactly.
            get => Language.Str(Rok, format_Rok);
            set => Rok = Language.ValInt(value, format_Rok);
        }
        public event EventHandler eventUpdate_Rok;

        private const string format_Numer = "####";
        public virtual string FormatNumer => format_Numer;
        public int field_Numer;
        public bool isDirty_Numer;
        public virtual int Numer {
            get => field_Numer;
            set {
                if (field_Numer != value) {
                    field_Numer = value;
                    isDirty_Numer = true;
                    eventUpdate_Numer?.Invoke(this, null);
                }
            }
        }
        public virtual string Numer_String {
            get => Language.Str(Numer, format_Numer);
            set => Numer = Language.ValInt(value, format_Numer);
        }
        public event EventHandler eventUpdate_Numer;

        /// <summary>
        /// Starts at Dates.InitialDate rather than DateTime.MinValue, so a new record has a defined
        /// date before one is read.
        /// </summary>
        public DateTime field_DataNumeru = Dates.InitialDate;
        private const string format_DataNumeru = "##/##/####";
        public virtual string FormatDataNumeru => format_DataNumeru;
        public bool isDirty_DataNumeru;
        public virtual DateTime DataNumeru {
            get => field_DataNumeru;
            set {
                if (field_DataNumeru != value) {
                    field_DataNumeru = value;
                    isDirty_DataNumeru = true;
                    eventUpdate_DataNumeru?.Invoke(this, null);
                }
            }
        }
        public virtual string DataNumeru_String {
            get => Language.Str(DataNumeru, format_DataNumeru);
            set => DataNumeru = Language.DVal(value, format_DataNumeru);
        }
        public event EventHandler eventUpdate_DataNumeru;

        /// <summary>
        /// Six-digit mask, so values up to 999999 are shown.
        /// </summary>
        private const string format_Naklad = "######";
        public virtual string FormatNaklad => format_Naklad;
        public int field_Naklad;
        public bool isDirty_Naklad;
        public virtual int Naklad {
            get => field_Naklad;
            set {
                if (field_Naklad != value) {
                    field_Naklad = value;
                    isDirty_Naklad = true;
                    eventUpdate_Naklad?.Invoke(this, null);
                }
            }
        }
        public virtual string Naklad_String {
            get => Language.Str(Naklad, format_Naklad);
            set => Naklad = Language.ValInt(value, format_Naklad);
        }
        public event EventHandler eventUpdate_Naklad;

        private const string format_AktualnyStan = "######";
        public virtual string FormatAktualnyStan => format_AktualnyStan;
        public int field_AktualnyStan;
        public bool isDirty_AktualnyStan;
        public virtual int AktualnyStan {
            get => field_AktualnyStan;
            set {
                if (field_AktualnyStan != value) {
                    field_AktualnyStan = value;
                    isDirty_AktualnyStan = true;
                    eventUpdate_AktualnyStan?.Invoke(this, null);
                }
            }
        }
        public virtual string AktualnyStan_String {
            get => Language.Str(AktualnyStan, format_AktualnyStan);
            set => AktualnyStan = Language.ValInt(value, format_AktualnyStan);
        }
        public event EventHandler eventUpdate_AktualnyStan;

        /// <summary>
        /// Czysci identyfikator danych.
        /// </summary>
        public virtual void ResetIdentity() {
            // After this, HasIdentity reports no key, so the next Write inserts a new row instead
            // of updating one.
            dataRowView = null;
            identityRok = null;
            identityNumer = null;
        }
        /// <summary>
        /// Wczytuje identyfikator danych z kolumn zrodlowych.
        /// </summary>
        /// <param name="dataRowView">Wiersz danych.</param>
        public virtual void ReadIdentity(DataRowView dataRowView) {
            // The view is kept so that Update can copy changed values back into the bound row.
            this.dataRowView = dataRowView;
            identityRok = Storage.DbIntegerToInt(dataRowView["Rok"]);
            identityNumer = Storage.DbIntegerToInt(dataRowView["Numer"]);
        }
        /// <summary>
        /// Uaktualnia identyfikator danych na podstawie pol wartości kolumn.
        /// </summary>
        private void UpdateIdentity() {
            // Called after Insert and Update, so later Update and Delete calls address the row as
            // just written.
            identityRok = field_Rok;
            identityNumer = field_Numer;
        }
        /// <summary>
        /// Wczytuje i dekoduje pole 'Rok' z odpowiedniej kolumny.
        /// </summary>
        /// <param name="dataRowView">Wiersz z danymi.</param>
        public virtual void ReadRok(DataRowView dataRowView) {
            // Goes through the property setter, so reading marks the field dirty when it differs
            // from the current value. Call ResetDirty after a full load.
            Rok = Storage.DbIntegerToInt(dataRowView["Rok"]);
        }
        /// <summary>
        /// Wczytuje i dekoduje pole 'Numer' z odpowiedniej kolumny.
        /// </summary>
        /// <param name="dataRowView">Wiersz z danymi.</param>
        public virtual void ReadNumer(DataRowView dataRowView) {
            Numer = Storage.DbIntegerToInt(dataRowView["Numer"]);
        }
        /// <summary>
        /// Wczytuje i dekoduje pole 'DataNumeru' z odpowiedniej kolumny.
        /// </summary>
        /// <param name="dataRowView">Wiersz z danymi.</param>
        public virtual void ReadDataNumeru(DataRowView dataRowView) {
            DataNumeru = Storage.DbDateToDate(dataRowView["DataNumeru"]);
        }
        /// <summary>
        /// Wczytuje i dekoduje pole 'Naklad' z odpowiedniej kolumny.
        /// </summary>
        /// <param name="dataRowView">Wiersz z danymi.</param>
        public virtual void ReadNaklad(DataRowView dataRowView) {
            Naklad = Storage.DbIntegerToInt(dataRowView["Naklad"]);
        }
        /// <summary>
        /// Wczytuje i dekoduje pole 'AktualnyStan' z odpowiedniej kolumny.
        /// </summary>
        /// <param name="dataRowView">Wiersz z danymi.</param>
        public virtual void ReadAktualnyStan(DataRowView dataRowView) {
            AktualnyStan = Storage.DbIntegerToInt(dataRowView["AktualnyStan"]);
        }
        /// <summary>
        /// Przygotuj wartość do zapisu bazy danych.
        /// </summary>
        /// <param name="val">Wartość wyjsćiowa.</param>
        /// <returns>Przetworzona watrości.</returns>
        public virtual object PrepareRok(decimal val) {
            // The decimal-to-int cast drops the fraction toward zero, so 2024.9 becomes 2024. A
            // value outside the int range throws OverflowException.
            return (int)val;
        }
        /// <summary>
        /// Przygotuj wartość do zapisu bazy danych.
        /// </summary>
        /// <param name="val">Wartość wyjsćiowa.</param>
        /// <returns>Przetworzona watrości.</returns>
        public virtual object PrepareRok(object val) {
            // Null passes through as null and is not converted.
            if (val == null)
                return null;
            return PrepareRok(Storage.NumberToDecimal(val));
        }
        /// <summary>
        /// Przygotuj wartość do zapisu bazy danych.
        /// </summary>
        /// <param name="val">Wartość wyjsćiowa.</param>
        /// <returns>Przetworzona watrości.</returns>
        public virtual object PrepareNumer(decimal val) {
            return (int)val;
        }
        /// <summary>
        /// Przygotuj wartość do zapisu bazy danych.
        /// </summary>
        /// <param name="val">Wartość wyjsćiowa.</param>
        /// <returns>Przetworzona watrości.</returns>
        public virtual object PrepareNumer(object val) {
            if (val == null)
                return null;
            return PrepareNumer(Storage.NumberToDecimal(val));
        }
        /// <summary>
        /// Przygotuj wartość do zapisu bazy danych.
        /// </summary>
        /// <param name="val">Wartość wyjsćiowa.</param>
        /// <returns>Przetworzona watrości.</returns>
        public virtual object PrepareDataNumeru(DateTime val) {
            return Storage.DateToDbDate(val);
        }
        /// <summary>
        /// Przygotuj wartość do zapisu bazy danych.
        /// </summary>
        /// <param name="val">Wartość wyjsćiowa.</param>
        /// <returns>Przetworzona watrości.</returns>
        public virtual object PrepareDataNumeru(object val) {
            if (val == null)
                return null;
            // Unboxes directly, so anything other than a boxed DateTime throws
            // InvalidCastException.
            return PrepareDataNumeru((DateTime)val);
        }
        /// <summary>
        /// Przygotuj wartość do zapisu bazy danych.
        /// </summary>
        /// <param name="val">Wartość wyjsćiowa.</param>
        /// <returns>Przetworzona watrości.</returns>
        public virtual object PrepareNaklad(decimal val) {
            return (int)val;
        }
        /// <summary>
        /// Przygotuj wartość do zapisu bazy danych.
        /// </summary>
        /// <param name="val">Wartość wyjsćiowa.</param>
        /// <returns>Przetworzona watrości.</returns>
        public virtual object PrepareNaklad(object val) {
            if (val == null)
                return null;
            return PrepareNaklad(Storage.NumberToDecimal(val));
        }
        /// <summary>
        /// Przygotuj wartość do zapisu bazy danych.
        /// </summary>
        /// <param name="val">Wartość wyjsćiowa.</param>
        /// <returns>Przetworzona watrości.</returns>
        public virtual object PrepareAktualnyStan(decimal val) {
            return (int)val;
        }
        /// <summary>
        /// Przygotuj wartość do zapisu bazy danych.
        /// </summary>
        /// <param name="val">Wartość wyjsćiowa.</param>
        /// <returns>Przetworzona watrości.</returns>
        public virtual object PrepareAktualnyStan(object val) {
            if (val == null)
                return null;
            return PrepareAktualnyStan(Storage.NumberToDecimal(val));
        }
        /// <summary>
        /// Rejestruje pole 'Rok' w kontenerze referencji do pola.
        /// </summary>
        /// <param name="reflect">Kontener referencji.</param>
        public virtual void RegisterRok(FieldStack reflect) {
            // The third delegate writes the backing field directly. It skips the dirty flag and
            // the change event, unlike the second one, which goes through the property.
            reflect.Register(
                "Rok",
                "FAGNumer",
                typeof(int),
                () => Rok,
                val => Rok = (int)val,
                val => field_Rok = (int)val,
                () => isDirty_Rok
            );
        }
        /// <summary>
        /// Rejestruje pole 'Numer' w kontenerze referencji do pola.
        /// </summary>
        /// <param name="reflect">Kontener referencji.</param>
        public virtual void RegisterNumer(FieldStack reflect) {
            reflect.Register(
                "Numer",
                "FAGNumer",
                typeof(int),
                () => Numer,
                val => Numer = (int)val,
                val => field_Numer = (int)val,
                () => isDirty_Numer
            );
        }
        /// <summary>
        /// Rejestruje pole 'DataNumeru' w kontenerze referencji do pola.
        /// </summary>
        /// <param name="reflect">Kontener referencji.</param>
        public virtual void RegisterDataNumeru(FieldStack reflect) {
            reflect.Register(
                "DataNumeru",
                "FAGNumer",
                typeof(DateTime),
                () => DataNumeru,
                val => DataNumeru = (DateTime)val,
                val => field_DataNumeru = (DateTime)val,
                () => isDirty_DataNumeru
            );
        }
        /// <summary>
        /// Rejestruje pole 'Naklad' w kontenerze referencji do pola.
        /// </summary>
        /// <param name="reflect">Kontener referencji.</param>
        public virtual void RegisterNaklad(FieldStack reflect) {
            reflect.Register(
                "Naklad",
                "FAGNumer",
                typeof(int),
                () => Naklad,
                val => Naklad = (int)val,
                val => field_Naklad = (int)val,
                () => isDirty_Naklad
            );
        }
        /// <summary>
        /// Rejestruje pole 'AktualnyStan' w kontenerze referencji do pola.
        /// </summary>
        /// <param name="reflect">Kontener referencji.</param>
        public virtual void RegisterAktualnyStan(FieldStack reflect) {
            reflect.Register(
                "AktualnyStan",
                "FAGNumer",
                typeof(int),
                () => AktualnyStan,
                val => AktualnyStan = (int)val,
                val => field_AktualnyStan = (int)val,
                () => isDirty_AktualnyStan
            );
        }

        /// <summary>
        /// Pobierz nazwę tablicy/kwerendy.
        /// </summary>
        /// <returns>Nazwa tablicy</returns>
        public virtual string GetName() {
            return origSourceName;
        }
        /// <summary>
        /// Pobierz nazwę bazy danych tablicy/kwerendy.
        /// </summary>
        /// <returns>Nazwa bazy danych.</returns>
        public virtual string GetDatabase() {
            return databaseName;
        }
        /// <summary>
        /// Pobierz kolumny tablicy.
        /// </summary>
        /// <returns>Lista kolumn.</returns>
        public virtual List<SqlColumn> GetStructure() {
            // Mirrors the column list in CreateTable. All columns are not null, so every field
            // needs a value before an insert.
            return new List<SqlColumn>() {
new SqlColumn("Rok", "int not null", "Rok"),
new SqlColumn("Numer", "int not null", "Numer"),
new SqlColumn("DataNumeru", "datetime not null", "DataNumeru"),
new SqlColumn("Naklad", "int not null", "Naklad"),
new SqlColumn("AktualnyStan", "int not null", "AktualnyStan"),
            };
        }
        /// <summary>
        /// Rekord został zmodyfikowany?
        /// </summary>
        /// <returns>Czy został zmodyfikowany?</returns>
        public virtual bool IsDirty() {
            return 
false || isDirty_Rok || isDirty_Numer || isDirty_DataNumeru || isDirty_Naklad || isDirty_AktualnyStan;
        }
        /// <summary>
        /// Anuluj flagę zmodyfikowania rekordu.
        /// </summary>
        public virtual void ResetDirty() {
            // Update does not clear these flags, so call this after saving to avoid resending the
            // same columns.
            isDirty_Rok = false; isDirty_Numer = false; isDirty_DataNumeru = false; isDirty_Naklad = false; isDirty_AktualnyStan = false;
        }

        /// <summary>
        /// Ustaw nazwę oryginalną źrodła danych.
        /// </summary>
        /// <param name="source">Nazwa Bazy danych i kwerendy.</param>
        public static void SetSource(string source) {
            // Each call pushes an override. Pair every call with one ResetSource.
            tempSourceName.Add(source);
        }
        /// <summary>
        /// Ustaw nazwę orginalnej tabeli źródłowej.
        /// </summary>
        public static void ResetSource() {
            // Removes the most recent override. Calling this with no prior SetSource throws
            // ArgumentOutOfRangeException.
            tempSourceName.RemoveAt(tempSourceName.Count - 1);
        }
        /// <summary>
        /// Ustaw dodatkowe informacje na temat pól kolumn.
        /// </summary>
        /// <param name="fields">Informacje na temat pól</param>
        public virtual void SetFields(string fields) {
            this.fields = fields;
        }
        /// <summary>
        /// Ustaw kolejność.
        /// </summary>
        /// <param name="order">Kolejność.</param>
        public virtual void SetOrder(string order) {
            this.order = order;
        }
        /// <summary>
        /// Ustaw filtr zapytania.
        /// </summary>
        /// <param name="whereFilter">Filtr zapytania.</param>
        public virtual void SetWhereFilter(string whereFilter) {
            this.whereFilter = whereFilter;
        }
        /// <summary>
        /// Utwórz silnik kwerendy.
        /// </summary>
        /// <returns>Silnik kwerendy.</returns>
        public virtual DataEngine GetSource() {
            // The table name is passed through MakeSafeName. The fields, filter and order strings
            // are passed unchanged.
            return new DataEngine(databaseName, fields, SQLSafeSourceName, whereFilter, order);
        }
        /// <summary>
        /// Ilość dostępnych kluczy tablicy.
        /// </summary>
        /// <returns>Ilość kluczy tablicy.</returns>
        public virtual int KeyCount() {
            // Only one key exists, so GetKey returns the same columns for any key number.
            return 1;
        }
        /// <summary>
        /// Pobierz kolumny klucza tablicy.
        /// </summary>
        /// <param name="keyNumber">Numer klucza, 1..n.</param>
        /// <returns>Lista kolumn</returns>
        public virtual string GetKey(int keyNumber, bool normalOrder) {
            if (keyNumber == 1) {
                // The descending variant reverses both key parts, so the newest year and the
                // highest number come first.
                if (normalOrder)
                    return "Rok, Numer";
                else
                    return "Rok DESC, Numer DESC";
            }
            else {
                if (normalOrder)
                    return "Rok, Numer";
                else
                    return "Rok DESC, Numer DESC";
            }
        }
        /// <summary>
        /// Utwórz tabele.
        /// </summary>
        public virtual void CreateTable() {
            DataEngine engine = new DataEngine(databaseName);
            // The existence check is passed the raw name as a parameter, while CREATE uses the
            // safe form. The check matches the table name in any schema.
            engine.AddKnown("TableName", SourceName);
            // Does nothing when the table already exists, so it can be called on every start.
            engine.SetSQL("IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME=@TableName) CREATE TABLE " + SQLSafeSourceName + " (Rok int not null, Numer int not null, DataNumeru datetime not null, Naklad int not null, AktualnyStan int not null)");
            engine.Execute();
        }
        /// <summary>
        /// Czy rekord nie posiada identyfikatora?
        /// </summary>
        /// <returns>Rekord nie posiada identyfikatora.</returns>
        public virtual bool HasIdentity() {
            // Returns true when either key part is missing, meaning the record has no identity
            // yet.
            return !identityRok.HasValue || !identityNumer.HasValue;
        }
        /// <summary>
        /// Zapisz wiersz do bazy danych.
        /// </summary>
        public virtual void Write() {
            // With no stored key the row is inserted. Otherwise only the dirty columns are
            // updated.
            if (HasIdentity())
                Insert();
            else
                Update();
        }
        /// <summary>
        /// Dopisz wiersz do bazy danych.
        /// </summary>
        public virtual void Insert() {
            DataEngine engine = new DataEngine(databaseName,
"INSERT INTO " + SQLSafeSourceName + " (Rok, Numer, DataNumeru, Naklad, AktualnyStan) VALUES (@Rok, @Numer, @DataNumeru, @Naklad, @AktualnyStan); SELECT SCOPE_IDENTITY();");
            engine.AddKnown("Rok", Rok);
            engine.AddKnown("Numer", Numer);
            engine.AddKnown("DataNumeru", Storage.DateToDbDate(DataNumeru));
            engine.AddKnown("Naklad", Naklad);
            engine.AddKnown("AktualnyStan", AktualnyStan);
            // The statement runs through InitSource. The key is then taken from the current field
            // values.
            engine.InitSource();
            UpdateIdentity();
        }
        /// <summary>
        /// Zaktualizuj wiersz danych, jeżeli były zmodyfikowane.
        /// </summary>
        public virtual void Update() {
            DataEngine engine = new DataEngine(databaseName);
            // Without a stored key there is no row to target, so nothing is written.
            if (!identityRok.HasValue || !identityNumer.HasValue)
                return;
            StringBuilder columnsSet = new StringBuilder();
            object val;
            if (isDirty_Rok) {
                val = Rok;
                engine.AddKnown("Rok", val);
                // A separator is added only between assignments, so the SET list never starts with
                // a comma.
                if (columnsSet.Length > 0)
                    columnsSet.Append(", ");
                columnsSet.Append("Rok=@Rok");
                // Keeps a bound grid row in step with the database without reloading it.
                if (dataRowView != null)
                    dataRowView["Rok"] = val;
            }
            if (isDirty_Numer) {
                val = Numer;
                engine.AddKnown("Numer", val);
                if (columnsSet.Length > 0)
                    columnsSet.Append(", ");
                columnsSet.Append("Numer=@Numer");
                if (dataRowView != null)
                    dataRowView["Numer"] = val;
            }
            if (isDirty_DataNumeru) {
                // The converted date is used for both the parameter and the bound row, so both
                // hold the same value.
                val = Storage.DateToDbDate(DataNumeru);
                engine.AddKnown("DataNumeru", val);
                if (columnsSet.Length > 0)
                    columnsSet.Append(", ");
                columnsSet.Append("DataNumeru=@DataNumeru");
                if (dataRowView != null)
                    dataRowView["DataNumeru"] = val;
            }
            if (isDirty_Naklad) {
                val = Naklad;
                engine.AddKnown("Naklad", val);
                if (columnsSet.Length > 0)
                    columnsSet.Append(", ");
                columnsSet.Append("Naklad=@Naklad");
                if (dataRowView != null)
                    dataRowView["Naklad"] = val;
            }
            if (isDirty_AktualnyStan) {
                val = AktualnyStan;
                engine.AddKnown("AktualnyStan", val);
                if (columnsSet.Length > 0)
                    columnsSet.Append(", ");
                columnsSet.Append("AktualnyStan=@AktualnyStan");
                if (dataRowView != null)
                    dataRowView["AktualnyStan"] = val;
            }
            // When nothing is dirty, no statement is sent.
            if (columnsSet.Length > 0) {
                engine.AddKnown("KeyRok", identityRok.Value);
                engine.AddKnown("KeyNumer", identityNumer.Value);
                engine.SetSQL("UPDATE " + SQLSafeSourceName + " SET " + columnsSet + " WHERE Rok=@KeyRok AND Numer=@KeyNumer");
                engine.Execute();
                UpdateIdentity();
            }
        }
        /// <summary>
        /// Usuń wiersz danych.
        /// </summary>
        public virtual void Delete() {
            DataEngine engine = new DataEngine(databaseName);
            // Requires a stored key. Without one, Value throws InvalidOperationException before
            // any SQL runs.
            engine.AddKnown("KeyRok", identityRok.Value);
            engine.AddKnown("KeyNumer", identityNumer.Value);
            engine.SetSQL("DELETE FROM " + SQLSafeSourceName + " WHERE Rok=@KeyRok AND Numer=@KeyNumer");
            engine.Execute();
        }
    }
}
