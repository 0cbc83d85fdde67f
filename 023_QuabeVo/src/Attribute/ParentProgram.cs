using System;

namespace QuabeVo.Attribute
{
    /// <summary>
    /// Oznacza pole zadania, w którym trzyma ono swoje zadanie nadrzędne (Runtime.FindParentTask
    /// idzie po tych polach w górę stosu zadań).
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    public class ParentProgram : System.Attribute
    {
        /// <param name="subForm">zadanie jest osadzone w oknie zadania nadrzędnego</param>
        /// <param name="mainTask">zadanie nadrzędne jest zadaniem głównym programu (tu kończy się bieżące zadanie)</param>
        public ParentProgram(bool subForm, bool mainTask)
        {
            SubForm = subForm;
            MainTask = mainTask;
        }

        public bool SubForm { get; private set; }

        public bool MainTask { get; private set; }
    }
}
