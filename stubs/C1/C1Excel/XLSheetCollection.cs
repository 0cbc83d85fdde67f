// Stand-in for the ComponentOne C1Excel: the sheets of a workbook, by position or name.
using System;
using System.Collections;
using System.Collections.Generic;

namespace C1.C1Excel
{
    public class XLSheetCollection : IEnumerable<XLSheet>
    {
        private readonly C1XLBook book;
        internal readonly List<XLSheet> List = new List<XLSheet>();

        internal XLSheetCollection(C1XLBook book)
        {
            this.book = book;
        }

        public XLSheet this[int index] => List[index];

        public XLSheet this[string name] => List.Find(s => string.Equals(s.Name, name, StringComparison.OrdinalIgnoreCase));

        public int Count => List.Count;

        public XLSheet Add(string name)
        {
            var s = new XLSheet(book, name);
            List.Add(s);
            return s;
        }

        public XLSheet Add() => Add("Sheet" + (List.Count + 1));

        public bool Contains(string name) => this[name] != null;

        public void Remove(string name)
        {
            XLSheet s = this[name];
            if (s != null) List.Remove(s);
        }

        public void RemoveAt(int index) => List.RemoveAt(index);

        public void Clear() => List.Clear();

        public IEnumerator<XLSheet> GetEnumerator() => List.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
