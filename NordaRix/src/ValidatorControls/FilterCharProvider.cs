/*
 * Static helpers that keep a text control's content within a BaseCondition. HandledKeyPress vetoes
 * a single keystroke by setting e.Handled. FindInsert compares the previous and current text to
 * recover the edited span, and InsertText then replays that span one character at a time against
 * the condition.
 */
using System;
using System.Windows.Forms;

namespace NordaRix.ValidatorControls {
	internal class FilterCharProvider {
		private FilterCharProvider() {
		}

		internal static void HandledKeyPress(string oldText, int selectionStart, int selectionLength, KeyPressEventArgs e, BaseCondition condition) {
            if (condition == null)
            {
                return;
            }
			bool isValidChar = condition.IsValidChar(e.KeyChar);
			// Control characters such as backspace pass through unchecked.
			if (Char.IsControl(e.KeyChar)) {
				return;
			}
			else {
				if (!isValidChar) {
					e.Handled = true;
					return;
				}
				// Predicts the text after the key replaces the selection: "abc", start 1, length
				// 1, 'x' gives "axc".
				string newText = oldText.Substring(0, selectionStart) + e.KeyChar + oldText.Substring(selectionStart + selectionLength);
				bool isValidString = condition.IsValidString(newText);
				if (!isValidString) {
					e.Handled = true;
				}
			}
		} // HandledKeyPress

		internal static void FindInsert(string oldText, string newText, out int selectionStart, out int selectionLength, out string insertText) {
			int left = 0;
			for (; left < oldText.Length; left++) {
				if (left == newText.Length || oldText[left] != newText[left]) {
					break;
				}
			}
			// Scans the common suffix without crossing the prefix. For old "abc" and new "axyc":
			// left is 1, right stops at 1, so the result is start 1, length 1, insert "xy".
			int right = oldText.Length - 1;
			for (; right >= left; right--) {
				if (newText.Length - oldText.Length + right < left || oldText[right] != newText[newText.Length - oldText.Length + right]) {
					break;
				}
			}
			selectionStart = left;
			selectionLength = right - left + 1;
			insertText = newText.Substring(selectionStart, newText.Length - oldText.Length + selectionLength);
		} // FindInsert

		internal static string InsertText(string oldText, string insertText, int selectionStart, int selectionLength, BaseCondition condition, out bool skipChars) {
			skipChars = false;
            if (condition == null)
            {
                return oldText.Substring(0, selectionStart) + insertText + oldText.Substring(selectionStart + selectionLength);
            }
            if(!condition.IsValidAll(oldText))
			{
				// The previous text must already satisfy the condition.
				throw new System.ArgumentException("oldText not match condition");
			}
			string stick = oldText.Substring(selectionStart + selectionLength);
			System.Text.StringBuilder sb = new System.Text.StringBuilder(oldText.Length + insertText.Length);
			sb.Append(oldText.Substring(0, selectionStart));
			foreach (char ch in insertText) {
				// Each character is tested against the whole resulting string, tail included. A
				// rejected character is dropped, later ones are still tried, and skipChars records
				// that something was dropped.
				if (!condition.IsValidChar(ch) || !condition.IsValidString(sb.ToString() + ch + stick)) {
					skipChars = true;
				} 
				else {
					sb.Append(ch);
				}
			}
			sb.Append(stick);
			return sb.ToString();
		} // InsertText
	}
}
