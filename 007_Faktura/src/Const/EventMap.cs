/*
 * Binds keyboard keys to application events and then names which events count as the global logout
 * and exit events. Each Keyboard.AddEventKey call pairs one event from EventDefs with one key, and
 * Initialize only registers these pairings. Several keys are passed for more than one event, so
 * changing one pairing leaves that key's other events unchanged.
 */
using QuabeVo.Flow;
using QuabeVo.Lang;

namespace Faktura.Const
{
    /// <summary>Przypisanie klawiszom klawiatury obsługi akcji</summary>
    public class EventMap
    {
        /// <summary>Inicjalizacja przypisania klawiszom klawiatury obsługi akcji</summary>
        public static void Initialize()
        {
            Keyboard.AddEventKey(EventDefs.EventBeginLine, EventDefs.KeyAltHome);
            Keyboard.AddEventKey(EventDefs.EventBeginRow, EventDefs.KeyAltLeft);
            Keyboard.AddEventKey(EventDefs.EventBeginTable, EventDefs.KeyCtrlHome);
            // Enter is passed here and again for EventNextField and EventSelect, so it is bound to
            // three events.
            Keyboard.AddEventKey(EventDefs.EventButtonPress, EventDefs.KeyEnter);
            Keyboard.AddEventKey(EventDefs.EventCancel, EventDefs.KeyF2);
            // F3 is also passed for EventDeleteLine below, so clearing a template and deleting a
            // line share a key.
            Keyboard.AddEventKey(EventDefs.EventClearTemplate, EventDefs.KeyF3);
            Keyboard.AddEventKey(EventDefs.EventClose, EventDefs.KeyCtrlF4);
            Keyboard.AddEventKey(EventDefs.EventCreateLine, EventDefs.KeyF4);
            Keyboard.AddEventKey(EventDefs.EventCreateRecords, EventDefs.KeyCtrlC);
            Keyboard.AddEventKey(EventDefs.EventDelCurrentChar, EventDefs.KeyDel);
            Keyboard.AddEventKey(EventDefs.EventDeleteLine, EventDefs.KeyF3);
            Keyboard.AddEventKey(EventDefs.EventDelPreviousChar, EventDefs.KeyBack);
            // Ctrl+End is passed again for EventEndTable, so the end of a form and the end of a
            // table use the same key.
            Keyboard.AddEventKey(EventDefs.EventEndForm, EventDefs.KeyCtrlEnd);
            Keyboard.AddEventKey(EventDefs.EventEndLine, EventDefs.KeyAltEnd);
            Keyboard.AddEventKey(EventDefs.EventEndRow, EventDefs.KeyAltRght);
            Keyboard.AddEventKey(EventDefs.EventEndTable, EventDefs.KeyCtrlEnd);
            Keyboard.AddEventKey(EventDefs.EventExit, EventDefs.KeyEsc);
            Keyboard.AddEventKey(EventDefs.EventExitSystem, EventDefs.KeyAltF4);
            Keyboard.AddEventKey(EventDefs.EventLocateaRecord, EventDefs.KeyCtrlF);
            Keyboard.AddEventKey(EventDefs.EventLocateNext, EventDefs.KeyCtrlN);
            Keyboard.AddEventKey(EventDefs.EventNextChar, EventDefs.KeyRght);
            Keyboard.AddEventKey(EventDefs.EventNextField, EventDefs.KeyEnter);
            // Down is also passed for EventNextRow, and PgDn below goes to both EventNextPage and
            // EventNextScreen.
            Keyboard.AddEventKey(EventDefs.EventNextLine, EventDefs.KeyDown);
            Keyboard.AddEventKey(EventDefs.EventNextPage, EventDefs.KeyPgDn);
            Keyboard.AddEventKey(EventDefs.EventNextRow, EventDefs.KeyDown);
            Keyboard.AddEventKey(EventDefs.EventNextScreen, EventDefs.KeyPgDn);
            Keyboard.AddEventKey(EventDefs.EventNextTab, EventDefs.KeyTab);
            Keyboard.AddEventKey(EventDefs.EventMarkNextChar, EventDefs.KeyShiftRght);
            Keyboard.AddEventKey(EventDefs.EventModifyRecords, EventDefs.KeyCtrlM);
            Keyboard.AddEventKey(EventDefs.EventOK, EventDefs.KeyF10);
            // Up is passed for three events: previous field, previous line and previous row; PgUp
            // is likewise shared by previous page and previous screen.
            Keyboard.AddEventKey(EventDefs.EventPreviousField, EventDefs.KeyUp);
            Keyboard.AddEventKey(EventDefs.EventPreviousLine, EventDefs.KeyUp);
            Keyboard.AddEventKey(EventDefs.EventPreviousPage, EventDefs.KeyPgUp);
            Keyboard.AddEventKey(EventDefs.EventPreviousRow, EventDefs.KeyUp);
            Keyboard.AddEventKey(EventDefs.EventPreviousScreen, EventDefs.KeyPgUp);
            Keyboard.AddEventKey(EventDefs.EventQueryRecords, EventDefs.KeyCtrlQ);
            Keyboard.AddEventKey(EventDefs.EventSelect, EventDefs.KeyEnter);
            Keyboard.AddEventKey(EventDefs.EventSortRecords, EventDefs.KeyCtrlS);
            Keyboard.AddEventKey(EventDefs.EventToValue, EventDefs.KeyF8);
            Keyboard.AddEventKey(EventDefs.EventViewbyKey, EventDefs.KeyCtrlK);
            Keyboard.AddEventKey(EventDefs.EventWide, EventDefs.KeyF6);
            Keyboard.AddEventKey(EventDefs.EventZoom, EventDefs.KeyF5);

            // The global logout event is the close-application event, which gets no key in the
            // list above.
            GlobalEventHandler.EVENT_LOGOUT = EventDefs.EventCloseApplication;
            // EventExitSystem is bound to Alt+F4 above, so Alt+F4 raises the event named here as
            // the global exit.
            GlobalEventHandler.EVENT_EXIT = EventDefs.EventExitSystem;
        }
    }
}
