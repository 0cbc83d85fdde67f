/*
 * Exposes a string-keyed dictionary as a dynamic object. Reading a member through dynamic returns
 * the stored value, assigning one adds or overwrites an entry, and the Dictionary property gives
 * direct access to the same entries.
 */
using System.Collections.Generic;
using System.Dynamic;

namespace Infra.Collections
{
    public class DynamicDictionary : DynamicObject
    {
        private IDictionary<string, object> dictionary;

        public IDictionary<string, object> Dictionary
        {
            get { return dictionary; }
        }

        public DynamicDictionary()
        {
            dictionary = new Dictionary<string, object>();
        }

        public override bool TryGetMember(GetMemberBinder binder, out object result)
        {
            string name = binder.Name;
            if (dictionary.ContainsKey(name))
            {
                result = dictionary[name];
                return true;
            }
            // Returning false for an unknown name makes the dynamic runtime raise a binder error
            // rather than yield null.
            result = null;
            return false;
        }

        public override IEnumerable<string> GetDynamicMemberNames()
        {
            return dictionary.Keys;
        }

        public override bool TrySetMember(SetMemberBinder binder, object value)
        {
            string name = binder.Name;
            if (dictionary.ContainsKey(name))
            {
                dictionary[name] = value;
            }
            else
            {
                dictionary.Add(name, value);
            }
            return true;
        }
    }
}
