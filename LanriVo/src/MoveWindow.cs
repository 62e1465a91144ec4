using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace LanriVo
{
	/// <summary>
	/// Предоставляет возможность перемещения без рамочной формы "за тело".
	/// </summary>
	public class MoveWindow
	{
		const int WM_NCLBUTTONDOWN = 0xA1;
		const int HT_CAPTION = 0x2;

		[DllImportAttribute("user32.dll")]
		private static extern int SendMessage (IntPtr hWnd, int Msg, int wParam, int lParam);
		[DllImportAttribute("user32.dll")]
		private static extern bool ReleaseCapture ();

		private MoveWindow()
		{}

		/// <summary>
		/// Обработать нажатие на окно.
		/// </summary>
		/// <param name="hWnd">Указатель на окно.</param>
		public static void HandlerMouseDown(IntPtr hWnd)
		{
			// Only a left-button press starts a drag.
			if (Control.MouseButtons == MouseButtons.Left)
			{
				// Mouse capture must be released first, or the window would not act on the caption
				// message.
				ReleaseCapture ();
				// Tells the window the left button went down on its caption, so Windows runs its
				// own move loop as for a normal title bar drag.
				SendMessage (hWnd, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
			}
		}

		/// <summary>
		/// Обработать нажатие на окно.
		/// </summary>
		/// <param name="form">Указатель на форму.</param>
		public static void HandlerMouseDown(Form form)
		{
			HandlerMouseDown(form.Handle);
		}

		/// <summary>
		/// Обработать нажатие на окно.
		/// </summary>
		/// <param name="ctrl">Указатель на дочерний элемент управления.</param>
		public static void HandlerMouseDown(ContainerControl ctrl)
		{
			// ParentForm is null when the control is not yet placed on a form, and then this
			// throws.
			HandlerMouseDown(ctrl.ParentForm.Handle);
		}
	}
}
