/*
 * Describes one key press as a character or Win32 virtual-key code plus shift, alt and ctrl flags,
 * next to constants for the keyboard window messages and the virtual-key codes it names. A key can
 * be built from a character, or from a name that ParseKey resolves through a lazily built static
 * table shared by all instances. Tab and ShiftTab return ready-made keys for the tab key.
 */
using System;
using System.Collections.Generic;


namespace QuabeVo.Lang
{
    class WinApiKey
    {
        public static uint WM_KEYDOWN =   0x0100;
        public static uint WM_KEYUP =     0x0101;
        public static uint WM_CHAR =      0x0102;

        public static uint VK_TAB =         0x09;
        public static uint VK_RETURN =      0x0D;
        public static uint VK_ESCAPE =      0x1B;
        public static uint VK_LEFT = 0x25;
        public static uint VK_UP = 0x26;
        public static uint VK_RIGHT = 0x27;
        public static uint VK_DOWN = 0x28;
        public static uint VK_F1 = 0x70;
        public static uint VK_F2 = 0x71;
        public static uint VK_F3 = 0x72;
        public static uint VK_F4 = 0x73;
        public static uint VK_F5 = 0x74;
        public static uint VK_F6 = 0x75;
        public static uint VK_F7 = 0x76;
        public static uint VK_F8 = 0x77;
        public static uint VK_F9 = 0x78;
        public static uint VK_F10 = 0x79;
        public static uint VK_F11 = 0x7A;
        public static uint VK_F12 = 0x7B;

        /// <summary>
        /// Filled on the first ParseKey call and then shared; it holds only the tab, enter, escape,
        /// arrow and F1 to F12 names.
        /// </summary>
        private static Dictionary<string,uint> keyMap = null;
        
        /// <summary>
        /// Holds either a typed character or a virtual-key code stored as a char, for example
        /// VK_TAB as the character with code 0x09.
        /// </summary>
        public char key;
        public bool shift;
        public bool alt;
        public bool ctrl;

        /**
         * Simple code key.
         */
        public WinApiKey(char key)
        {
            this.key = key;
            this.shift = false;
            this.alt = false;
            this.ctrl = false;
        }

        /**
         * Code key + modifiers.
         */
        public WinApiKey(char key, bool shift, bool alt, bool ctrl)
        {
            this.key = key;
            this.shift = shift;
            this.alt = alt;
            this.ctrl = ctrl;
        }

        /**
         * Key name string + modifiers.
         */
        public WinApiKey(string keyStr, bool shift, bool alt, bool ctrl)
        {
            this.shift = shift;
            this.alt = alt;
            this.ctrl = ctrl;
            // An empty keyStr makes ParseKey throw IndexOutOfRangeException on its first-character
            // fallback, and a null one throws NullReferenceException at ToUpper.
            this.key = ParseKey(keyStr);
        }

        private char ParseKey(string keyStr)
        {
            if (keyMap == null)
            {
                keyMap = new Dictionary<string, uint>();
                keyMap.Add("TAB", WinApiKey.VK_TAB);
                keyMap.Add("ENTER", WinApiKey.VK_RETURN);
                keyMap.Add("ESCAPE", WinApiKey.VK_ESCAPE);

                keyMap.Add("LEFT", WinApiKey.VK_LEFT);
                keyMap.Add("UP", WinApiKey.VK_UP);
                keyMap.Add("RIGHT", WinApiKey.VK_RIGHT);
                keyMap.Add("DOWN", WinApiKey.VK_DOWN);


                keyMap.Add("F1", WinApiKey.VK_F1);
                keyMap.Add("F2", WinApiKey.VK_F2);
                keyMap.Add("F3", WinApiKey.VK_F3);
                keyMap.Add("F4", WinApiKey.VK_F4);
                keyMap.Add("F5", WinApiKey.VK_F5);
                keyMap.Add("F6", WinApiKey.VK_F6);
                keyMap.Add("F7", WinApiKey.VK_F7);
                keyMap.Add("F8", WinApiKey.VK_F8);
                keyMap.Add("F9", WinApiKey.VK_F9);
                keyMap.Add("F10", WinApiKey.VK_F10);
                keyMap.Add("F11", WinApiKey.VK_F11);
                keyMap.Add("F12", WinApiKey.VK_F12);
            }
            // Lookup is case-insensitive through ToUpper: "f5" becomes "F5" and yields the char
            // with code 0x74.
            if (keyMap.ContainsKey(keyStr.ToUpper()))
            {
                return (char)keyMap[keyStr.ToUpper()];
            }
            else
            {
                // Names not in the table fall back to their first character, so "Abc" gives 'A'
                // and loses the rest of the string.
                return keyStr[0];
            }
        }

        public bool HasModifiers
        {
            get { return !this.shift && !this.alt && !this.ctrl; }
        }

        public static WinApiKey Tab()
        {
            return new WinApiKey((char)WinApiKey.VK_TAB);
        }

        public static WinApiKey ShiftTab()
        {
            // Same tab code as Tab, with only shift set.
            return new WinApiKey((char)WinApiKey.VK_TAB, true, false, false);
        }
    }
}
