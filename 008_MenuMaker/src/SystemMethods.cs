/*
 * Holds the methods gathered from a DLL for one system key. SystemMethods keeps a description and
 * an ArrayList of Method entries appended by AddMethod. Method stores the method name in
 * methodPath, plus the description, assembly file name and declaring class name.
 */
using System.Collections;

namespace MenuMaker {
	public class SystemMethods {
		public ArrayList tab;
		public string description;

		public SystemMethods(string description) {
			tab=new ArrayList(0);
			this.description=description;
		}

		public void AddMethod(string name,string description,string assembly,string className) {
			Method m=new Method(name,description,assembly,className);
			this.tab.Add(m);
		}

	}

	public class Method {
		public string methodPath;
		public string assembly;
		public string className;
		public string description;

		public Method(string name,string description,string assembly,string className) {
			this.methodPath=name;
			this.description=description;
			this.className=className;
			this.assembly=assembly;
		}
	}
}
