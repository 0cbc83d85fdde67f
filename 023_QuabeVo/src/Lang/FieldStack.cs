/*
 * Keeps a list of form fields, each read, written and dirty-checked through delegates, and lets
 * callers address fields by one 1-based number that runs across a chain of stacks. The chain is
 * found by reflection: the owner's public "parent" field leads to an object whose public "reflect"
 * field holds the parent stack. Numbering starts at the outermost stack, so its fields come first.
 * Reads and writes pass through FieldCast toward the field's declared type. Snapshots of this
 * stack's own fields support undo and redo of record data.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace QuabeVo.Lang
{
	/// <summary>
	/// Klasa z bazą danych o polach
	/// </summary>
	public class FieldStack
	{
		public delegate object GetValue();
		public delegate void SetValue(object val);
		public delegate bool IsDirty();

		/// <summary>
		/// Pojedyncze pole w rekordzie tabeli obrazu formularza
		/// </summary>
		public class FieldData
		{
			public string tableName;
			public string name;
			public Type type;
			public IsDirty isDirty;

			public GetValue getVal;
			public SetValue setVal;
			/// <summary>
			/// setField is used only by UndoRecordData and RedoRecordData, never by FieldSetCurr.
			/// When it is null, undo and redo skip the field.
			/// </summary>
			public SetValue setField;

			/// <summary>
			/// Pojedyncze pole w rekordzie tabeli obrazu formularza
			/// </summary>
			/// <param name="name">Nazwa pola</param>
			/// <param name="type">Typ zmiennej</param>
			public FieldData(string name, string tableName, Type type, GetValue getVal, SetValue setVal, SetValue setField, IsDirty isDirty)
			{
				this.name = name;
        this.tableName = tableName;
				this.type = type;
				this.isDirty = isDirty;
				this.getVal = getVal;
				this.setVal = setVal;
				this.setField = setField;
			}

      /// <summary>
      /// A null tableName marks the field as virtual. Virtual fields are skipped by undo and redo,
      /// and FieldName gives them the prefix "Virtual.".
      /// </summary>
      public bool IsVirtual
      {
        get { return tableName == null; }
      }
		}

    private List<FieldData> fields;
    private object owner;
    private bool rootStack;
    /// <summary>
    /// Both arrays hold values of this stack's own fields only, with each index matching the same
    /// position in fields.
    /// </summary>
    private object[] memoryPrev;
    private object[] memoryCurr;


    /// <summary>
    /// Baza danych o polach
    /// </summary>
    public FieldStack(object owner, bool rootStack)
    {
      this.owner = owner;
      this.rootStack = rootStack;
      fields = new List<FieldData>();
    }

    /// <summary>
    /// This overload leaves setField null, so fields registered through it are never restored by
    /// undo or redo.
    /// </summary>
    public void Register(string name, string tableName, Type type, GetValue getVal, SetValue setVal, IsDirty isDirty)
    {
      fields.Add(new FieldData(name, tableName, type, getVal, setVal, null, isDirty));
    }

		public void Register(string name, string tableName, Type type, GetValue getVal, SetValue setVal, SetValue setField, IsDirty isDirty)
		{
			fields.Add(new FieldData(name, tableName, type, getVal, setVal, setField, isDirty));
		}

    /// <summary>
    /// Any failure, such as an owner with no public "parent" field, is printed and returns null. A
    /// null result ends every chain walk.
    /// </summary>
    protected FieldStack ParentStack()
    {
      try
      {
        object parentObj = owner.GetType().GetField("parent", BindingFlags.Public | BindingFlags.Instance).GetValue(owner);
        if (parentObj == null)
          return null;
        return (FieldStack)parentObj.GetType().GetField("reflect", BindingFlags.Public | BindingFlags.Instance).GetValue(parentObj);
      }
      catch (Exception e)
      {
        Console.WriteLine(e);
        return null;
      }
    }

		/// <summary>
		/// Pushes this stack and each ancestor, then pops from the outermost, subtracting each
		/// stack's count until the index falls inside one. Example: an outer stack with 3 fields
		/// and this stack with 2; field 4 gives index 3, the outer stack is skipped because 3 is
		/// not below 3, leaving 0, so this stack's first field is returned. Field 0 or below, or a
		/// number past the total, gives null.
		/// </summary>
		protected FieldData FindField(int field)
		{
			FieldStack fStack = this;

			Stack<FieldStack> parentStacks = new Stack<FieldStack>();
			for (; fStack != null; fStack = fStack.ParentStack())
				parentStacks.Push(fStack);

			int fieldID = field - 1;
			fStack = null;

			while (parentStacks.Count > 0)
			{
				fStack = parentStacks.Pop();
				if (fStack.fields.Count > fieldID)
				{
					if (fieldID >= 0)
						return fStack.fields[fieldID];
					else
						return null;
				}
				fieldID = fieldID - fStack.fields.Count;
			}
			return null;
		}

		/// <summary>
		/// Odczytaj wartość zmiennej.
		/// </summary>
		/// <typeparam name="T">Typ zwracanej zmiennej.</typeparam>
		/// <returns>Zwraca zawartość zmiennej.</returns>
		public T FieldGetCurr<T>(int field)
		{
			FieldData data = FindField(field);
			if (data == null)
			  throw new KeyNotFoundException("Nie znaleziono pola " + field.ToString());
			try
			{
				// A null value makes FieldCast throw on GetType, and that exception is wrapped
				// below.
				object val = data.getVal();
				// Pairs that FieldCast does not handle pass through unchanged, so the cast to T
				// can throw. For example, an int value read as long stays a boxed int, and
				// unboxing it to long fails.
				return (T)FieldCast(val, typeof(T));
			}
			catch (Exception e)
			{
				throw new Exception("Błąd odczytu wartości zmiennej.\n\n" + e);
			}
		}

		/// <summary>
		/// Returns the current value through the getter; memoryPrev is not consulted.
		/// </summary>
		public T FieldGetPrev<T>(int field)
		{
			return FieldGetCurr<T>(field);
		}

		public bool FieldSetCurr(int field, object val)
		{
			FieldData data = FindField(field);
			if (data == null)
			  return false;
			try
			{
				data.setVal(FieldCast(val, data.type));
			}
			catch (Exception e)
			{
				throw new Exception("Błąd ustawiania wartości zmiennej.\n\n" + e);
			}
			return true;
		}

		public string FieldName(int field)
		{
			FieldData data = FindField(field);
			if (data == null)
				return null;
      if (data.tableName == null)
        return "Virtual." + data.name;
      else
		    return data.tableName + "." + data.name;
		}

		/// <summary>
		/// Walks to the first stack in the chain flagged rootStack, then adds the field counts of
		/// that stack's ancestors but not its own. Example: the root's parent has 4 fields and no
		/// parent of its own, so field 2 gives 6. If no stack is flagged, field is returned
		/// unchanged.
		/// </summary>
		public int FieldNum(int field)
		{
			FieldStack fStack = this;

			for (; fStack != null && !fStack.rootStack; fStack = fStack.ParentStack())
				;

			int ret = 0;
			while (fStack != null)
			{
				fStack = fStack.ParentStack();
				if (fStack != null)
					ret += fStack.fields.Count;
			}

			return ret + field;
		}

		public int FieldNum(int field, int parent)
		{
			return 1;
		}

		public bool FieldMod(int field)
		{
			FieldData data = FindField(field);
			if (data == null)
        throw new KeyNotFoundException("No such field " + field);
			try
			{
				return data.isDirty();
			}
			catch (Exception e)
			{
        throw e;
			}
		}

		/// <summary>
		/// Numeric and nullable numeric types give "N", bool gives "L", DateTime gives "D",
		/// TimeSpan gives "T", and every other type, string included, gives "A". An unknown field
		/// number gives "".
		/// </summary>
		public string FieldType(int field)
		{
			FieldData data = FindField(field);
			if (data == null)
				return "";

			Type type = data.type;
			if (type == typeof(int) || type == typeof(int?) ||
         type == typeof(long) || type == typeof(long?) ||
				 type == typeof(decimal) || type == typeof(decimal?) ||
				 type == typeof(short) || type == typeof(short?) ||
				 type == typeof(double) || type == typeof(double?) ||
         type == typeof(float) || type == typeof(float?) ||
         type == typeof(byte) || type == typeof(byte?))
				return "N";
			if (type == typeof(bool) || type == typeof(bool?))
				return "L";
			if (type == typeof(DateTime) || type == typeof(DateTime?))
				return "D";
			if (type == typeof(TimeSpan) || type == typeof(TimeSpan?))
				return "T";
			return "A";
		}

		public int FieldInp(int field)
		{
			return 0;
		}

		/// <summary>
		/// Converts only int from long or decimal, long from decimal, any value to decimal through
		/// Convert, and any value to string. A decimal to int or long cast truncates toward zero,
		/// so 3.9m becomes 3.
		/// </summary>
		private object FieldCast(object value, Type dest)
		{
			Type srce = value.GetType();
			if (srce == dest)
				return value;
			if (dest == typeof(object))
				return value;
			if (dest == typeof(int))
			{
				if (srce == typeof(long))
					value = (int)(long)value;
				if (srce == typeof(decimal))
					value = (int)(decimal)value;
			}
			if (dest == typeof(long))
			{
				if (srce == typeof(decimal))
					value = (long)(decimal)value;
			}
			if (dest == typeof(decimal))
				value = Convert.ToDecimal(value);
			if (dest == typeof(string))
				value = value.ToString();
			return value;
		}

		/// <summary>
		/// Must run before UndoRecordData, or undo has nothing to restore.
		/// </summary>
		public void MemorizeRecordData()
		{
			this.memoryPrev = new object[fields.Count];
			for (int i = 0; i < fields.Count; i++)
			{
				FieldData data = fields[i];
				memoryPrev[i] = data.getVal();
			}
		}

		public void UndoRecordData()
		{
			// Saves the current values first, so that RedoRecordData can put them back, then
			// writes the snapshot.
			this.memoryCurr = new object[fields.Count];
			for (int i = 0; i < fields.Count; i++)
			{
				FieldData data = fields[i];
				memoryCurr[i] = data.getVal();
				// The length check skips fields registered after MemorizeRecordData ran.
				if (memoryPrev != null && memoryPrev.Length > i && data.setField != null && !data.IsVirtual)
					data.setField(memoryPrev[i]);
			}
		}

		/// <summary>
		/// Does nothing until UndoRecordData has run at least once.
		/// </summary>
		public void RedoRecordData()
		{
			for (int i = 0; i < fields.Count; i++)
			{
				FieldData data = fields[i];
				if (memoryCurr != null && memoryCurr.Length > i && data.setField != null && !data.IsVirtual)
					data.setField(memoryCurr[i]);
			}
		}
	}
}
