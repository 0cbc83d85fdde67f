/*
 * Gives each event and each keystroke a string name: a readable label inside angle brackets, held
 * in a public static field of one static class. The fields are neither const nor readonly, so
 * assigning to one changes the value for every later reader. For the same reason none of them can
 * be a case label in a C# switch, which needs constants. Code that checks a name must therefore
 * use string equality, and == on strings is ordinal and case-sensitive.
 */
using System;

namespace QuabeVo.Lang
{
  /// <summary>
  /// Klasa zawierająca stałe zdarzeń.
  /// </summary>
  public static class EventDefs
  {
    /// <summary>
    /// Event names run from here to the blank line before the key names. Each value is the spaced
    /// label inside angle brackets, and the field name is that label without spaces and brackets,
    /// so EventBeginLine holds "&lt;Begin Line&gt;".
    /// </summary>
    public static string EventBeginLine = "<Begin Line>";
    public static string EventBeginRow = "<Begin Row>";
    public static string EventBeginTable = "<Begin Table>";
    /// <summary>
    /// The double-click event is spelled "&lt;Dbl Click&gt;" in its value, so text compared with
    /// EventDblClick must use that exact short form.
    /// </summary>
    public static string EventButtonPress = "<Button Press>";
    public static string EventCancel = "<Cancel>";
    public static string EventClearTemplate = "<Clear Template>";
    public static string EventClick = "<Click>";
    public static string EventClose = "<Close>";
    /// <summary>
    /// Closing the application and exiting the system are separate names from the plain
    /// "&lt;Close&gt;", "&lt;Exit&gt;" and "&lt;Quit&gt;" events, and no two of these strings are
    /// equal.
    /// </summary>
    public static string EventCloseApplication = "<Close Application>";
    public static string EventColors = "<Colors>";
    public static string EventControlHit = "<Control Hit>";
    public static string EventCreateLine = "<Create Line>";
    public static string EventCreateRecords = "<Create Records>";
    public static string EventDblClick = "<Dbl Click>";
    /// <summary>
    /// Deleting the character under the cursor and the one before it are two separate events:
    /// "&lt;Del Current Char&gt;" and "&lt;Del Previous Char&gt;".
    /// </summary>
    public static string EventDelCurrentChar = "<Del Current Char>";
    public static string EventDeleteLine = "<Delete Line>";
    public static string EventDelPreviousChar = "<Del Previous Char>";
    /// <summary>
    /// Display, screen and view refresh have three distinct values, so a refresh of one kind never
    /// equals a name of another kind.
    /// </summary>
    public static string EventDisplayRefresh = "<Display Refresh>";
    public static string EventDragBegin = "<Drag Begin>";
    public static string EventDrop = "<Drop>";
    public static string EventEndForm = "<End Form>";
    public static string EventEndLine = "<End Line>";
    public static string EventEndRow = "<End Row>";
    public static string EventEndTable = "<End Table>";
    public static string EventEnvironment = "<Environment>";
    public static string EventExit = "<Exit>";
    public static string EventExitSystem = "<Exit System>";
    public static string EventKeyboardMapping = "<Keyboard Mapping>";
    /// <summary>
    /// The value keeps the article that the field name runs together: EventLocateaRecord holds
    /// "&lt;Locate a Record&gt;", with a space on each side of "a".
    /// </summary>
    public static string EventLocateaRecord = "<Locate a Record>";
    public static string EventLocateNext = "<Locate Next>";
    public static string EventLogon = "<Logon>";
    public static string EventLogicalNames = "<Logical Names>";
    /// <summary>
    /// The forward navigation events step by character, field, line, page, row, screen and tab. The
    /// Previous group below covers field, line, page, row and screen only, so Next Char and Next
    /// Tab have no backward counterpart in this class.
    /// </summary>
    public static string EventNextChar = "<Next Char>";
    public static string EventNextField = "<Next Field>";
    public static string EventNextLine = "<Next Line>";
    public static string EventNextPage = "<Next Page>";
    public static string EventNextRow = "<Next Row>";
    public static string EventNextScreen = "<Next Screen>";
    public static string EventNextTab = "<Next Tab>";
    /// <summary>
    /// These entries come after the Next group rather than in letter order. The order has no
    /// effect, because each initializer is an independent literal and each field is read by name.
    /// </summary>
    public static string EventMarkNextChar = "<Mark Next Char>";
    public static string EventModifyRecords = "<Modify Records>";
    public static string EventMouseOver = "<Mouse Over>";
    public static string EventMouseOut = "<Mouse Out>";
    /// <summary>
    /// EventOK holds the upper-case "&lt;OK&gt;". Because matching is case-sensitive, "&lt;Ok&gt;"
    /// would not equal it.
    /// </summary>
    public static string EventOK = "<OK>";
    public static string EventOpenApplication = "<Open Application>";
    public static string EventPageHeader = "<Page Header>";
    public static string EventPreviousField = "<Previous Field>";
    public static string EventPreviousLine = "<Previous Line>";
    public static string EventPreviousPage = "<Previous Page>";
    public static string EventPreviousRow = "<Previous Row>";
    public static string EventPreviousScreen = "<Previous Screen>";
    /// <summary>
    /// Three printing names: print attributes, print data and printers.
    /// </summary>
    public static string EventPrintAttributes = "<Print Attributes>";
    public static string EventPrintData = "<Print Data>";
    public static string EventPrinters = "<Printers>";
    /// <summary>
    /// Query, modify, create and sort of records each have their own name. Record flush is separate
    /// from all of them.
    /// </summary>
    public static string EventQueryRecords = "<Query Records>";
    public static string EventQuit = "<Quit>";
    public static string EventRecordFlush = "<Record Flush>";
    public static string EventScreenRefresh = "<Screen Refresh>";
    public static string EventSelect = "<Select>";
    public static string EventSortRecords = "<Sort Records>";
    public static string EventToValue = "<To Value>";
    /// <summary>
    /// Twenty numbered user action events, from 1 to 20, with the number written without padding.
    /// The closing bracket keeps "&lt;User Action 1&gt;" from being a prefix of "&lt;User Action
    /// 10&gt;", so a StartsWith test on one does not match the other.
    /// </summary>
    public static string EventUserAction1 = "<User Action 1>";
    public static string EventUserAction2 = "<User Action 2>";
    public static string EventUserAction3 = "<User Action 3>";
    public static string EventUserAction4 = "<User Action 4>";
    public static string EventUserAction5 = "<User Action 5>";
    public static string EventUserAction6 = "<User Action 6>";
    public static string EventUserAction7 = "<User Action 7>";
    public static string EventUserAction8 = "<User Action 8>";
    public static string EventUserAction9 = "<User Action 9>";
    public static string EventUserAction10 = "<User Action 10>";
    public static string EventUserAction11 = "<User Action 11>";
    public static string EventUserAction12 = "<User Action 12>";
    public static string EventUserAction13 = "<User Action 13>";
    public static string EventUserAction14 = "<User Action 14>";
    public static string EventUserAction15 = "<User Action 15>";
    public static string EventUserAction16 = "<User Action 16>";
    public static string EventUserAction17 = "<User Action 17>";
    public static string EventUserAction18 = "<User Action 18>";
    public static string EventUserAction19 = "<User Action 19>";
    public static string EventUserAction20 = "<User Action 20>";
    /// <summary>
    /// EventViewbyKey holds "&lt;View by Key&gt;", with a lower-case "by" and spaces that the field
    /// name leaves out.
    /// </summary>
    public static string EventViewbyKey = "<View by Key>";
    public static string EventViewRefresh = "<View Refresh>";
    /// <summary>
    /// Window sizing events: wide, window resize and zoom.
    /// </summary>
    public static string EventWide = "<Wide>";
    public static string EventWindowResize = "<Window Resize>";
    public static string EventZoom = "<Zoom>";

    /// <summary>
    /// Key names start here. A single letter has no modifier, so KeyA holds "&lt;A&gt;". Combined
    /// keys join the modifier and the key with "+" and no spaces, so KeyAltF1 holds
    /// "&lt;Alt+F1&gt;".
    /// </summary>
    public static string KeyA = "<A>";
    /// <summary>
    /// The Alt combinations cover Down, End, F1 to F12, Home, Left, Rght and Up. The right arrow is
    /// written "Rght" in both the field name and the value, so "&lt;Alt+Right&gt;" would not equal
    /// KeyAltRght.
    /// </summary>
    public static string KeyAltDown = "<Alt+Down>";
    public static string KeyAltEnd = "<Alt+End>";
    public static string KeyAltF1 = "<Alt+F1>";
    public static string KeyAltF2 = "<Alt+F2>";
    public static string KeyAltF3 = "<Alt+F3>";
    public static string KeyAltF4 = "<Alt+F4>";
    public static string KeyAltF5 = "<Alt+F5>";
    public static string KeyAltF6 = "<Alt+F6>";
    public static string KeyAltF7 = "<Alt+F7>";
    public static string KeyAltF8 = "<Alt+F8>";
    public static string KeyAltF9 = "<Alt+F9>";
    public static string KeyAltF10 = "<Alt+F10>";
    public static string KeyAltF11 = "<Alt+F11>";
    public static string KeyAltF12 = "<Alt+F12>";
    public static string KeyAltHome = "<Alt+Home>";
    public static string KeyAltLeft = "<Alt+Left>";
    public static string KeyAltRght = "<Alt+Rght>";
    public static string KeyAltUp = "<Alt+Up>";
    public static string KeyB = "<B>";
    /// <summary>
    /// KeyBack holds "&lt;Back&gt;", which is separate from KeyDel.
    /// </summary>
    public static string KeyBack = "<Back>";
    public static string KeyC = "<C>";
    /// <summary>
    /// The Ctrl combinations cover the digits 0 to 9, every letter A to Z, F1 to F12, and End,
    /// Home, Left, PgDn and PgUp. There is no Ctrl right-arrow name.
    /// </summary>
    public static string KeyCtrl0 = "<Ctrl+0>";
    public static string KeyCtrl1 = "<Ctrl+1>";
    public static string KeyCtrl2 = "<Ctrl+2>";
    public static string KeyCtrl3 = "<Ctrl+3>";
    public static string KeyCtrl4 = "<Ctrl+4>";
    public static string KeyCtrl5 = "<Ctrl+5>";
    public static string KeyCtrl6 = "<Ctrl+6>";
    public static string KeyCtrl7 = "<Ctrl+7>";
    public static string KeyCtrl8 = "<Ctrl+8>";
    public static string KeyCtrl9 = "<Ctrl+9>";
    public static string KeyCtrlA = "<Ctrl+A>";
    public static string KeyCtrlB = "<Ctrl+B>";
    public static string KeyCtrlC = "<Ctrl+C>";
    public static string KeyCtrlD = "<Ctrl+D>";
    public static string KeyCtrlE = "<Ctrl+E>";
    /// <summary>
    /// The Ctrl navigation keys sit in letter order by field name, so KeyCtrlEnd comes between
    /// KeyCtrlE and KeyCtrlF.
    /// </summary>
    public static string KeyCtrlEnd = "<Ctrl+End>";
    public static string KeyCtrlF = "<Ctrl+F>";
    public static string KeyCtrlF1 = "<Ctrl+F1>";
    public static string KeyCtrlF2 = "<Ctrl+F2>";
    public static string KeyCtrlF3 = "<Ctrl+F3>";
    public static string KeyCtrlF4 = "<Ctrl+F4>";
    public static string KeyCtrlF5 = "<Ctrl+F5>";
    public static string KeyCtrlF6 = "<Ctrl+F6>";
    public static string KeyCtrlF7 = "<Ctrl+F7>";
    public static string KeyCtrlF8 = "<Ctrl+F8>";
    public static string KeyCtrlF9 = "<Ctrl+F9>";
    public static string KeyCtrlF10 = "<Ctrl+F10>";
    public static string KeyCtrlF11 = "<Ctrl+F11>";
    public static string KeyCtrlF12 = "<Ctrl+F12>";
    public static string KeyCtrlG = "<Ctrl+G>";
    public static string KeyCtrlH = "<Ctrl+H>";
    public static string KeyCtrlHome = "<Ctrl+Home>";
    public static string KeyCtrlI = "<Ctrl+I>";
    public static string KeyCtrlJ = "<Ctrl+J>";
    public static string KeyCtrlK = "<Ctrl+K>";
    public static string KeyCtrlL = "<Ctrl+L>";
    public static string KeyCtrlLeft = "<Ctrl+Left>";
    public static string KeyCtrlM = "<Ctrl+M>";
    public static string KeyCtrlN = "<Ctrl+N>";
    public static string KeyCtrlO = "<Ctrl+O>";
    public static string KeyCtrlP = "<Ctrl+P>";
    /// <summary>
    /// Page keys use the abbreviations "PgDn" and "PgUp" here and in the plain KeyPgDn and KeyPgUp
    /// values.
    /// </summary>
    public static string KeyCtrlPgDn = "<Ctrl+PgDn>";
    public static string KeyCtrlPgUp = "<Ctrl+PgUp>";
    public static string KeyCtrlQ = "<Ctrl+Q>";
    public static string KeyCtrlR = "<Ctrl+R>";
    public static string KeyCtrlS = "<Ctrl+S>";
    public static string KeyCtrlT = "<Ctrl+T>";
    public static string KeyCtrlU = "<Ctrl+U>";
    public static string KeyCtrlV = "<Ctrl+V>";
    public static string KeyCtrlW = "<Ctrl+W>";
    public static string KeyCtrlX = "<Ctrl+X>";
    public static string KeyCtrlY = "<Ctrl+Y>";
    public static string KeyCtrlZ = "<Ctrl+Z>";
    public static string KeyD = "<D>";
    /// <summary>
    /// The plain editing and arrow keys are Del, Down, Up, Left and "Rght", each with no modifier.
    /// </summary>
    public static string KeyDel = "<Del>";
    public static string KeyDown = "<Down>";
    public static string KeyE = "<E>";
    /// <summary>
    /// KeyEsc holds "&lt;Esc&gt;" and comes before KeyEnd. Its position in the list has no effect
    /// on any value.
    /// </summary>
    public static string KeyEsc = "<Esc>";
    public static string KeyEnd = "<End>";
    public static string KeyEnter = "<Enter>";
    public static string KeyF = "<F>";
    /// <summary>
    /// The plain function keys F1 to F12 carry no modifier. "&lt;F1&gt;" is a different string from
    /// "&lt;Alt+F1&gt;", "&lt;Ctrl+F1&gt;" and "&lt;Shift+F1&gt;".
    /// </summary>
    public static string KeyF1 = "<F1>";
    public static string KeyF2 = "<F2>";
    public static string KeyF3 = "<F3>";
    public static string KeyF4 = "<F4>";
    public static string KeyF5 = "<F5>";
    public static string KeyF6 = "<F6>";
    public static string KeyF7 = "<F7>";
    public static string KeyF8 = "<F8>";
    public static string KeyF9 = "<F9>";
    public static string KeyF10 = "<F10>";
    public static string KeyF11 = "<F11>";
    public static string KeyF12 = "<F12>";
    public static string KeyG = "<G>";
    public static string KeyH = "<H>";
    public static string KeyHome = "<Home>";
    public static string KeyI = "<I>";
    public static string KeyJ = "<J>";
    public static string KeyK = "<K>";
    public static string KeyL = "<L>";
    public static string KeyLeft = "<Left>";
    public static string KeyM = "<M>";
    public static string KeyN = "<N>";
    public static string KeyO = "<O>";
    public static string KeyP = "<P>";
    public static string KeyPgDn = "<PgDn>";
    public static string KeyPgUp = "<PgUp>";
    public static string KeyQ = "<Q>";
    public static string KeyR = "<R>";
    /// <summary>
    /// KeyRght holds "&lt;Rght&gt;", the same spelling used in the Alt and Shift right-arrow names.
    /// </summary>
    public static string KeyRght = "<Rght>";
    public static string KeyS = "<S>";
    /// <summary>
    /// The Shift combinations cover only F1 to F12, Home, Rght and Tab. There are no Shift letters
    /// and no other Shift arrows.
    /// </summary>
    public static string KeyShiftF1 = "<Shift+F1>";
    public static string KeyShiftF2 = "<Shift+F2>";
    public static string KeyShiftF3 = "<Shift+F3>";
    public static string KeyShiftF4 = "<Shift+F4>";
    public static string KeyShiftF5 = "<Shift+F5>";
    public static string KeyShiftF6 = "<Shift+F6>";
    public static string KeyShiftF7 = "<Shift+F7>";
    public static string KeyShiftF8 = "<Shift+F8>";
    public static string KeyShiftF9 = "<Shift+F9>";
    public static string KeyShiftF10 = "<Shift+F10>";
    public static string KeyShiftF11 = "<Shift+F11>";
    public static string KeyShiftF12 = "<Shift+F12>";
    public static string KeyShiftHome = "<Shift+Home>";
    public static string KeyShiftRght = "<Shift+Rght>";
    public static string KeyShiftTab = "<Shift+Tab>";
    public static string KeyT = "<T>";
    /// <summary>
    /// KeyTab holds "&lt;Tab&gt;". Shift+Tab is the separate KeyShiftTab above, so the two strings
    /// never compare equal.
    /// </summary>
    public static string KeyTab = "<Tab>";
    public static string KeyU = "<U>";
    public static string KeyUp = "<Up>";
    public static string KeyV = "<V>";
    public static string KeyW = "<W>";
    public static string KeyX = "<X>";
    public static string KeyY = "<Y>";
    public static string KeyZ = "<Z>";
  }
}
