namespace PrinoVik.EditingListView
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;

	public class SubItemEventArgs : EventArgs
	{
		private ListViewItem _item;
		private int _subItem;

		public SubItemEventArgs(ListViewItem item, int subItem)
		{
			_item = item;
			_subItem = subItem;
		}

		public ListViewItem Item { get { return _item; } }
		public int SubItem { get { return _subItem; } }
	}

	public class SubItemEndEditingEventArgs : SubItemEventArgs
	{
		public SubItemEndEditingEventArgs(ListViewItem item, int subItem) : base(item, subItem)
		{
		}
	}

	public class CustomDrawEventArgs : SubItemEventArgs
	{
		private Graphics _graphics;
		private Rectangle _rect;
		private bool _cancel;

		public CustomDrawEventArgs(ListViewItem item, int subItem, Graphics graphics, Rectangle rect) : base(item, subItem)
		{
			_graphics = graphics;
			_rect = rect;
		}

		public Graphics Graphics { get { return _graphics; } }
		public Rectangle Rect { get { return _rect; } }
		/// <summary>True asks for the default drawing of the cell.</summary>
		public bool Cancel { get { return _cancel; } set { _cancel = value; } }
	}

	/// <summary>
	/// A ListView whose cells can be edited in place by an editor control placed over them, and
	/// drawn by the CustomDraw handler.
	/// </summary>
	public class ListViewEx : ListView
	{
		private bool _doubleClickActivation;
		private Control _editor;
		private ListViewItem _editItem;
		private int _editSubItem;

		public event SubItemEventHandler SubItemClicked;
		public event SubItemEndEditingEventHandler SubItemEndEditing;
		public event CustomDrawHandler CustomDraw;

		public ListViewEx()
		{
			this.OwnerDraw = true;
		}

		/// <summary>False: one click on a cell starts editing; true: a double click.</summary>
		public bool DoubleClickActivation
		{
			get { return _doubleClickActivation; }
			set { _doubleClickActivation = value; }
		}

		protected override void OnDrawColumnHeader(DrawListViewColumnHeaderEventArgs e)
		{
			e.DrawDefault = true;
			base.OnDrawColumnHeader(e);
		}

		protected override void OnDrawItem(DrawListViewItemEventArgs e)
		{
			e.DrawDefault = this.View != View.Details;
			base.OnDrawItem(e);
		}

		protected override void OnDrawSubItem(DrawListViewSubItemEventArgs e)
		{
			CustomDrawEventArgs args = new CustomDrawEventArgs(e.Item, e.ColumnIndex, e.Graphics, e.Bounds);
			// A handler draws the cell itself unless it sets Cancel. Mono shares one Graphics
			// across a row's cells, so its state is restored after each handler.
			args.Cancel = CustomDraw == null;
			System.Drawing.Drawing2D.GraphicsState state = e.Graphics.Save();
			if (CustomDraw != null)
				CustomDraw(this, args);
			e.Graphics.Restore(state);
			e.DrawDefault = args.Cancel;
			base.OnDrawSubItem(e);
		}

		private void OnCellActivated(MouseEventArgs e)
		{
			ListViewHitTestInfo hit = this.HitTest(e.X, e.Y);
			if (hit.Item == null || hit.SubItem == null)
				return;
			if (SubItemClicked != null)
				SubItemClicked(this, new SubItemEventArgs(hit.Item, hit.Item.SubItems.IndexOf(hit.SubItem)));
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			if (!_doubleClickActivation)
				OnCellActivated(e);
		}

		protected override void OnMouseDoubleClick(MouseEventArgs e)
		{
			base.OnMouseDoubleClick(e);
			if (_doubleClickActivation)
				OnCellActivated(e);
		}

		/// <summary>
		/// Shows the editor over the cell (in its own parent's coordinates) until it loses the focus
		/// or Enter or Escape is pressed; then hides it and raises SubItemEndEditing.
		/// </summary>
		public void StartEditing(Control editor, ListViewItem item, int subItem)
		{
			EndEditing();
			Rectangle cell = item.SubItems[subItem].Bounds;
			Point location = this.PointToScreen(cell.Location);
			if (editor.Parent != null)
				location = editor.Parent.PointToClient(location);
			editor.Bounds = new Rectangle(location, new Size(cell.Width, editor.Height));
			_editor = editor;
			_editItem = item;
			_editSubItem = subItem;
			editor.Leave += new EventHandler(Editor_Leave);
			editor.KeyPress += new KeyPressEventHandler(Editor_KeyPress);
			editor.Visible = true;
			editor.BringToFront();
			editor.Focus();
		}

		private void Editor_Leave(object sender, EventArgs e)
		{
			EndEditing();
		}

		private void Editor_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == (char)Keys.Enter || e.KeyChar == (char)Keys.Escape)
				EndEditing();
		}

		private void EndEditing()
		{
			if (_editor == null)
				return;
			Control editor = _editor;
			_editor = null;
			editor.Leave -= new EventHandler(Editor_Leave);
			editor.KeyPress -= new KeyPressEventHandler(Editor_KeyPress);
			editor.Visible = false;
			if (SubItemEndEditing != null)
				SubItemEndEditing(this, new SubItemEndEditingEventArgs(_editItem, _editSubItem));
		}
	}
}
