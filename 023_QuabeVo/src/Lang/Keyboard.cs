/*
 * Keeps the program's keyboard input as text tokens in static queues; a token is either a single
 * character or a bracketed name such as "<Enter>" or "<Ctrl+A>". Keys from the operating system
 * arrive through KeyPress and wait in PressedKeys, one at a time, until PeekKeyBuffer moves them
 * into KeysToProcess. KeyPut writes into KeysToProcess directly. PoolKeyBuffer takes tokens out,
 * and both readers record LastKey, which GetLastEvent maps to a named event through the maps
 * filled by AddEventKey. Outgoing keys go through WinForms SendKeys while the main form is shown,
 * or wait in KeysToDirectPass for PassKeysByEvents while it is minimized.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using QuabeVo;
using QuabeVo.UI;
using QuabeVo.Flow;

namespace QuabeVo.Lang
{
	public class Keyboard
	{
		/// <summary>
		/// Windows WM_CHAR message code, used with SendMessage for plain characters in
		/// PassKeysByEvents.
		/// </summary>
		private static uint WM_CHAR = 0x0102;

		/// <summary>
		/// Shared converter that turns a Keys value into its invariant text, such as "A" or "F1".
		/// </summary>
		private static KeysConverter keyConvert = new KeysConverter();
        /// <summary>
        /// Tokens ready for PeekKeyBuffer and PoolKeyBuffer, fed by KeyPut and by keys moved over
        /// from PressedKeys.
        /// </summary>
        private static Queue<string> KeysToProcess = new Queue<string>();
        /// <summary>
        /// Key tokens from the operating system; KeyPress lets this queue hold at most one.
        /// </summary>
        private static Queue<string> PressedKeys = new Queue<string>();
        /// <summary>
        /// wm_char sending.
        /// </summary>
        private static Queue<WinApiKey> KeysToDirectPass = new Queue<WinApiKey>();
        /// <summary>
        /// Most recent token returned by PeekKeyBuffer or PoolKeyBuffer; it is null until one is
        /// read and again after ClearKeyboard.
        /// </summary>
        private static string LastKey = null;
		
        /// <summary>
        /// Maps an event name to its key token; an event can have only one key, because Add throws
        /// on a repeated name.
        /// </summary>
        private static Dictionary<string, string> eventToKey = new Dictionary<string, string>();
        /// <summary>
        /// Maps a key token back to an event name; when several events share a key, the first one
        /// registered wins.
        /// </summary>
        private static Dictionary<string, string> keyToEvent = new Dictionary<string, string>();
		
		[DllImport("user32.dll")]
		private static extern bool SetKeyboardState(byte[] lpKeyState);

		[DllImport("user32.dll")]
		private static extern bool GetKeyboardState(byte[] lpKeyState);

        [DllImport("user32.dll")]
        private static extern IntPtr SendMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);
		
		/// <summary>
		/// Set after an F16 is seen, so that the key following it is also reported as ignorable.
		/// </summary>
		private static bool ignoreNextKey = false;

        /// <summary>
        /// Registers a key for a named event; for example, AddEventKey("Save", "&lt;F2&gt;") makes
        /// IsEventKey("&lt;F2&gt;", "Save") true and lets GetLastEvent turn a last key of
        /// "&lt;F2&gt;" into "Save".
        /// </summary>
        public static void AddEventKey(string eventName, string key)
        {
            eventToKey.Add(eventName, key);
            if (!keyToEvent.ContainsKey(key))
                keyToEvent.Add(key, eventName);
        }
		
        public static bool IsEventKey(string key, string eventName)
        {
            // A key equal to the event name also matches, as does the registered key below, so an
            // unregistered event matches only its own name.
            if (String.Equals(key, eventName))
                return true;

            if (eventToKey.ContainsKey(eventName) && String.Equals(key, eventToKey[eventName]))
                return true;

            return false;
        }

		//workaround to TAB: QTabPage, WinForms does not allow to set focus through a TabKey inside a event KeyDown.
		public static bool IgnoreNextKey(Keys keyData)
		{
			// F16 and the one key after it both return true; SendTabUsingKeys sends F16 just
			// before Tab, so the caller can skip the pair.
			if (ignoreNextKey){
				ignoreNextKey = false;
				return true;
			}
			//F16 is the key removed by the input filters in Runtime.cs
			if (keyData == Keys.F16){
				ignoreNextKey = true;
				return true;
			}
			return false;
		}
		
		private static bool DebugPrintKeyBuffer = true;
		/// <summary>
		/// Single entry point for writes to KeysToProcess from KeyPut; it logs each token with its
		/// caller when DebugPrintKeyBuffer is set.
		/// </summary>
		private static void EnqueueKey(string keyStr){
			if (DebugPrintKeyBuffer)
				Console.WriteLine("KeyPut: " + keyStr + " from " + Debug.GetCallingFunction(2));
			KeysToProcess.Enqueue(keyStr);
		}

        public static bool KeyPut(Keys key)
        {
            String keyString = null;
            String modifier = ""; 
            // Every modifier is kept in the text in the order Ctrl, Alt, Shift, so Ctrl+Shift+A
            // becomes "<Ctrl+Shift+A>".
            if ((key & Keys.Control) > 0)
            {
                modifier += "Ctrl+";
                // XOR clears the modifier bit, so only the base key code reaches the converter and
                // the switch below.
                key ^= Keys.Control;
            }
            if ((key & Keys.Alt) > 0)
            {
                modifier += "Alt+";
                key ^= Keys.Alt;
            }
            if ((key & Keys.Shift) > 0)
            {
                modifier += "Shift+";
                key = key ^ Keys.Shift;
            }
            // Keys not named in the switch keep the converter's text; for example, Keys.F5 gives
            // "F5".
            String text = keyConvert.ConvertToInvariantString(key);
            switch (key)
            {
                case Keys.Escape:
                    text = "Esc";
                    break;
                case Keys.PageUp:
                    text = "PgUp";
                    break;
                case Keys.PageDown:
                    text = "PgDn";
                    break;
                case Keys.Return:
                    text = "Enter";
                    break;
                case Keys.Right:
                    text = "Rght";
                    break;
                // ShiftKey and ControlKey not stored, only as modifiers
                case Keys.ShiftKey:
                    // A bare Shift or Ctrl press adds nothing to the buffer but still reports
                    // success.
                    return true;
                case Keys.ControlKey:
                    return true;
            }

            keyString = modifier + text;
            // Only single-character tokens stay bare: Keys.A gives "A", while Keys.Return gives
            // "<Enter>" and Keys.Control|Keys.A gives "<Ctrl+A>".
            if (keyString.Length > 1)
                keyString = "<" + keyString + ">";

            if (keyString != null) 
                EnqueueKey(keyString);

            return true;
        }

        /// <summary>
        /// Splits a string into tokens. Each bracketed part becomes its own entry, and the plain
        /// text around it is queued as whole runs, so "ab&lt;Enter&gt;c" gives "ab",
        /// "&lt;Enter&gt;" and "c".
        /// </summary>
        public static bool KeyPut(String key)
        {
            int start = key.IndexOf("<");
            int end = key.IndexOf(">");

            while (start >= 0 && end >= 0)
            {
                if (start > 0)
                    EnqueueKey(key.Substring(0, start));
                EnqueueKey(key.Substring(start, end - start + 1));
                // The loop continues on the rest of the string after the closing bracket; an empty
                // remainder queues nothing.
                key = key.Substring(end + 1);

                start = key.IndexOf("<");
                end = key.IndexOf(">");
            }

            if (key.Length > 0)
                EnqueueKey(key);

            return true;
        }

		public static void KeyClear(){
			// Drops only the pending OS key; unlike ClearKeyboard, it leaves KeysToProcess and
			// LastKey as they are.
			PressedKeys.Clear();
		}
		
        /// <summary>
        /// Get keys from operating system
        /// </summary>
        public static void KeyPress(String key)
        {
			//We are overriding all key in input filter. After processing all keys in the queue.
			if (PressedKeys.Count > 0)
				return;
            PressedKeys.Enqueue(key);
        }

        /// <summary>
        /// Get keys from operating system
        /// </summary>
        public static void KeyPress(Keys key)
        {
            String keyString = null;
            String modifier = "";
            // Same modifier text as KeyPut(Keys): every modifier is kept.
            if ((key & Keys.Control) > 0)
            {
                modifier += "Ctrl+";
                key ^= Keys.Control;
            }
            if ((key & Keys.Alt) > 0)
            {
                modifier += "Alt+";
                key ^= Keys.Alt;
            }
            if ((key & Keys.Shift) > 0)
            {
                modifier += "Shift+";
                key ^= Keys.Shift;
            }
            String text = keyConvert.ConvertToInvariantString(key);
            switch (key)
            {
                case Keys.Escape:
                    text = "Esc";
                    break;
                case Keys.PageUp:
                    text = "PgUp";
                    break;
                case Keys.PageDown:
                    text = "PgDn";
                    break;
                case Keys.Return:
                    text = "Enter";
                    break;
                case Keys.Right:
                    text = "Rght";
                    break;
                // ShiftKey and ControlKey not stored, only as modifiers
                case Keys.ShiftKey:
                    // As in KeyPut, a bare Shift or Ctrl press is dropped.
                    return;
                case Keys.ControlKey:
                    return;
            }

            keyString = modifier + text;
            if (keyString.Length > 1)
                keyString = "<" + keyString + ">";
			
			//We are overriding all key in input filter. After processing all keys in the queue.
            if (keyString != null && PressedKeys.Count == 0) 
					PressedKeys.Enqueue(keyString);
			
            return;
        }
		
        /// <summary>
        /// Removes and returns the next token from KeysToProcess, or "" when it is empty. It never
        /// pulls from PressedKeys, so an OS key becomes readable here only after a call to
        /// PeekKeyBuffer.
        /// </summary>
        public static String PoolKeyBuffer()
        {
            if (KeysToProcess.Count > 0)
            {
                LastKey = KeysToProcess.Dequeue();
				if (DebugPrintKeyBuffer)
					Console.WriteLine("PoolKeyBuffer: " + LastKey + " at " + Debug.GetCallingFunction(1));
                return LastKey;
            }
            return "";
        }

        /// <summary>
        /// Moves at most one pending OS key into KeysToProcess on each call, then returns the head
        /// token without removing it and records it as LastKey. When nothing is queued it returns
        /// "" and leaves LastKey as it was.
        /// </summary>
        public static String PeekKeyBuffer()
        {
			//Getting the key from the os buffer to inner buffer to allow handle key without delegates.
			if (PressedKeys.Count > 0)
                KeysToProcess.Enqueue(PressedKeys.Dequeue());
			
			if (KeysToProcess.Count > 0){
				LastKey = KeysToProcess.Peek();
                return LastKey;
			}
			return "";
        }
        
        public static bool PoolEscKey()
        {
            // Consumes the head token only when it is "<Esc>"; any other key stays queued for its
            // own reader.
            String keyToPool = PeekKeyBuffer();
            if (keyToPool.Equals("<Esc>"))
            {
                PoolKeyBuffer();
                return true;
            }
            return false;
        }

        public static String KeyGet(int number)
        {
            // 0 selects the last key token and 1 its event name; any other number gives "".
            if (number == 0)
                return GetLastKey();
            if (number == 1)
                return GetLastEvent();
            return "";
        }

        public static String GetLastKey()
        {
            if (LastKey == null) return "";
            return LastKey;
        }

        public static bool HasKeys()
        {
            // Counts only KeysToProcess, so an OS key still waiting in PressedKeys gives false
            // until PeekKeyBuffer moves it.
            return KeysToProcess.Count > 0;
        }

        public static String GetLastEvent()
        {
            if (LastKey == null) return "";
            // The key's registered event comes first; if LastKey is itself a registered event
            // name, that name is returned; otherwise the result is "".
            if (keyToEvent.ContainsKey(LastKey)){
                return keyToEvent[LastKey];
			}
            if (eventToKey.ContainsKey(LastKey))
                return LastKey;
            return "";
        }
        
        private static bool DebugPrintKeysSend = true;
		private static bool EnableSendKeys = true;
		/// <summary>
		/// When true, outgoing keys restore a minimized main form and go through SendKeys, instead
		/// of waiting in KeysToDirectPass.
		/// </summary>
		public static bool RestoreMinimizedFormOnKeyPress = false;
        
        public static void ClearKeyboard() {
            // Empties the processed queue and LastKey, but not PressedKeys or KeysToDirectPass.
            KeysToProcess.Clear();
            LastKey = null;
        }

        private static void ConditionalRestoreForm()
        {
            Form frmActive = FormStack.Stack.MainForm;
            // Only a minimized main form is restored; focus then goes to the last entry in its
            // OwnedForms, if there is one.
            if (frmActive.WindowState == FormWindowState.Minimized){
                UserMessages.RestoreOnExecutionCompleteMessage();
				frmActive.WindowState = FormWindowState.Normal;
				if (frmActive.OwnedForms.Length > 0){
                    frmActive.OwnedForms[frmActive.OwnedForms.Length-1].Activate();
                }
            }
        }

        private static void SendShiftTabUsingKeys()
        {
			// An all-zero array marks every key as up, so a modifier still held does not combine
			// with the keys sent next; the F16 marks the Tab for IgnoreNextKey.
			SetKeyboardState(new byte[256]);
			System.Windows.Forms.SendKeys.Send("{F16}+{TAB}");
        }
        
        private static void SendTabUsingKeys()
        {
			SetKeyboardState(new byte[256]);
            System.Windows.Forms.SendKeys.Send("{F16}{TAB}");
        }
		
		public static void SendTabUsingEvents(Control activeForm, bool shift){
			// Calls the form's non-public ProcessTabKey through reflection. Its argument means
			// forward, hence !shift, so Shift moves focus backwards.
			activeForm.GetType().GetMethod("ProcessTabKey", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(activeForm, new object[]{!shift});
		}
		
		/// <summary>
		/// Delivers at most one queued key per call. It returns true when the queue is empty or a
		/// key was sent, and false when there is no form or control (the key then stays queued) or
		/// when the dequeued entry is null.
		/// </summary>
		public static bool PassKeysByEvents(Control activeForm, Control activeControl){
            if (KeysToDirectPass.Count == 0)
				return true;
			
			if (activeForm == null || activeControl == null)
				return false;
			
			WinApiKey key = KeysToDirectPass.Dequeue();
			if (key == null)
				return false;
			
			// Tab moves focus between controls, Enter goes through the control's own key handling
			// with a built WM_CHAR message, and any other key is sent as a character with
			// SendMessage.
			if (key.key == WinApiKey.VK_TAB){
				SendTabUsingEvents(activeForm, key.shift);
			}else if (key.key == WinApiKey.VK_RETURN){
                Message message = new Message();
                message.HWnd = activeControl.Handle;
                message.Msg = (int)WinApiKey.WM_CHAR;
                message.WParam = new IntPtr(WinApiKey.VK_RETURN);
                message.LParam = new IntPtr(0);
                
                // ProcessKeyEventArgs is non-public, so it is reached by reflection, with the
                // message as its only argument.
                activeControl.GetType().GetMethod("ProcessKeyEventArgs", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(activeControl, new object[]{message});
			}else{
				// The window handle is passed at full pointer width.
				SendMessage(activeControl.Handle, WM_CHAR, new IntPtr(key.key), IntPtr.Zero);
			}
			return true;
		}

        public static void SendShiftTabKey(){
            if (!EnableSendKeys) {
                System.Console.WriteLine("Key send canceled.");
                return;
            }

			if (DebugPrintKeysSend)
				System.Console.WriteLine("Sending keys: SHIFT+TAB from " + Debug.GetCallingFunction(1));

			// While the main form is not minimized, or restoring is allowed, the key goes out
			// through SendKeys right away; otherwise it waits in KeysToDirectPass for
			// PassKeysByEvents.
			if (FormStack.Stack.MainForm.WindowState != FormWindowState.Minimized || RestoreMinimizedFormOnKeyPress){
                ConditionalRestoreForm();
                SendShiftTabUsingKeys();
            }else{
				KeysToDirectPass.Enqueue(WinApiKey.ShiftTab());
			}
        }
        
        public static void SendTabKey()
        {
            if (!EnableSendKeys) {
                System.Console.WriteLine("Key send canceled.");
                return;
            }

			if (DebugPrintKeysSend)
				System.Console.WriteLine("Sending keys: TAB from " + Debug.GetCallingFunction(1) + " to " + (Form.ActiveForm != null ? Form.ActiveForm.ActiveControl : null));
				
			// Same choice as in SendShiftTabKey: send now through SendKeys, or queue a Tab for
			// PassKeysByEvents.
			if (FormStack.Stack.MainForm.WindowState != FormWindowState.Minimized || RestoreMinimizedFormOnKeyPress){
                ConditionalRestoreForm();
                SendTabUsingKeys();
            }else{
				KeysToDirectPass.Enqueue(WinApiKey.Tab());
			}
        }
                
        public static void SendKeys(string keys){
            if (!EnableSendKeys) {
                System.Console.WriteLine("Key send canceled.");
                return;
            }

            if (String.IsNullOrEmpty(keys))
                return;
            String cmd = keys;
            
            bool shift = false;
            bool alt = false;
            bool ctrl = false;
            
            bool modified = false;
            
            // A bracketed token is unwrapped to its base name; for example, "<Ctrl+Shift+Rght>"
            // becomes "RGHT" with ctrl and shift set. An empty "<>" sends nothing, and a name
            // starting with "USER ACTION" after upper-casing is not sent.
            if (keys.StartsWith("<") && keys.EndsWith(">")) {
                modified = true;
                keys = keys.Substring(1, keys.Length - 2);
                
                if (String.IsNullOrEmpty(keys))
                    return;
                    
                shift = keys.Contains("Shift+");
                alt = keys.Contains("Alt+");
                ctrl = keys.Contains("Ctrl+");
                
                keys = keys.Replace("Shift+", "");
                keys = keys.Replace("Alt+", "");
                keys = keys.Replace("Ctrl+", "");
                // Upper-casing lets the RGHT and ESC renames below match whatever case the token
                // used.
                keys = keys.ToUpper();
                            
                if (keys.StartsWith("USER ACTION"))
                    return;
            }
            
            if (DebugPrintKeysSend)
				System.Console.WriteLine("Sending keys: " + keys + " from " + Debug.GetCallingFunction(1));

			if (FormStack.Stack.MainForm.WindowState != FormWindowState.Minimized || RestoreMinimizedFormOnKeyPress){
                // Unmodified text is wrapped whole: one character like "a" becomes "{a}", which
                // SendKeys accepts, while longer text such as "ab" becomes "{ab}", which SendKeys
                // rejects as a key name, so it goes to the per-character retry below.
                keys = "{" + keys + "}";
                
                // Each SendKeys modifier sign is put in front of the braces, so
                // "<Ctrl+Shift+Rght>" ends as "^+{RIGHT}" and "<Esc>" as "{ESCAPE}".
                if (modified){
                    if (shift)
                        keys = "+" + keys;
                    if (alt)
                        keys = "%" + keys;
                    if (ctrl)
                        keys = "^" + keys;			
                    keys = keys.Replace("RGHT", "RIGHT");
                    keys = keys.Replace("ESC", "ESCAPE");
                }
                
                ConditionalRestoreForm();
				// Clears the thread's key state first, as in SendTabUsingKeys.
				SetKeyboardState(new byte[256]);
				try {
                    System.Windows.Forms.SendKeys.Send(keys);
                } catch (ArgumentException) {
                    System.Console.WriteLine("Invalid keystroke: " + keys);

                    // For unmodified input, each character of the original input is sent
                    // separately, braces included, and invalid ones are skipped.
                    for (int i = 0; !modified && i < cmd.Length; i++){
						string charkey = "{" + cmd[i] + "}";
                        try {
							System.Windows.Forms.SendKeys.Send(charkey);
                        } catch (ArgumentException) {
                            System.Console.WriteLine("Invalid charstroke: " + charkey);
					}
                    }
                }
            }else{
                // While minimized, a bracketed token is queued as one WinApiKey carrying its
                // modifiers, while plain text is queued as one entry per character.
                if (modified){
                    keys = keys.Replace("RGHT", "RIGHT");
                    keys = keys.Replace("ESC", "ESCAPE");
                    KeysToDirectPass.Enqueue(new WinApiKey(keys, shift, alt, ctrl));
                }else{
                    for (int i = 0; i < keys.Length; i++){
                        KeysToDirectPass.Enqueue(new WinApiKey(keys[i]));
                    }
                }
            }
        }

        /// <summary>
        /// Tells whether a control handles Enter or Up itself. A TextBox is judged by its parent,
        /// so one inside a MultilineEditor follows that editor's AcceptsReturn; every other key or
        /// control gives false.
        /// </summary>
        public static bool AcceptsKey(string key, Control ctrl){
            if ("<Enter>".Equals(key)){
                if (ctrl is WideButton)
					return true;

                if (ctrl is TextBox)
                    ctrl = ctrl.Parent;
                if (ctrl is MultilineEditor)
					return ((MultilineEditor)ctrl).AcceptsReturn;
            }

            // Up is accepted by radio buttons and combo boxes, and by a MultilineEditor under the
            // same AcceptsReturn rule as Enter.
            if ("<Up>".Equals(key)){
				if (ctrl is RadioButton)
					return true;
				if (ctrl is ComboBox)
					return true;

                if (ctrl is TextBox)
                    ctrl = ctrl.Parent;
                if (ctrl is MultilineEditor)
					return ((MultilineEditor)ctrl).AcceptsReturn;
            }

            return false;
        }
    }
}
