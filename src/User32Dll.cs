/*
 * Declares user32 imports and uses ToUnicode to turn a key plus chosen modifiers into the text it
 * would type.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace Launcher {
	public class User32Dll {
		[DllImport("user32.dll")]
		public static extern short GetKeyState(int virtualKey);
		[DllImport("user32.dll")]
		public static extern int LoadStringA(IntPtr hInstance, uint uID, StringBuilder lpBuffer, int nBufferMax);
		[DllImport("user32.dll")]
		public static extern int ToUnicode(uint virtualKeyCode, uint scanCode, byte[] keyboardState,
		[Out, MarshalAs(UnmanagedType.LPWStr)] StringBuilder receivingBuffer, int bufferSize, uint flags);

		public static string ToUnicodeFromKeys(Keys keys, bool shift, bool altGr) {
			const int bufferSize = 256;
			StringBuilder sb = new StringBuilder(bufferSize);
			// A fresh 256-entry state means no key is down; 0xff marks a modifier as pressed, and
			// AltGr is given as Ctrl and Alt held together.
			byte[] keyboardState = new byte[256];
			if (shift) { keyboardState[(int)Keys.ShiftKey] = 0xff; }
			if (altGr) { keyboardState[(int)Keys.ControlKey] = 0xff; keyboardState[(int)Keys.Menu] = 0xff; }
			ToUnicode((uint)keys, 0, keyboardState, sb, bufferSize, 0);
			return sb.ToString();
		}
	}
}
