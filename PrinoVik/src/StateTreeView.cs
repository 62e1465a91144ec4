using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;
using System.Reflection;

namespace PrinoVik
{
	/// <summary>
	/// Represents a Windows tree view control with a state image and the ability to respond to the state image being clicked
	/// </summary>
	public class StateTreeView : TreeView
	{
#region Native code
		#region Windows structure definitions.

		/// <summary>
		/// Field order and types follow the native TVITEM because it is passed by ref to
		/// SendMessage; reordering or retyping a field shifts every later member. Text stays an
		/// IntPtr, so CharSet only affects which message variant matches.
		/// </summary>
		[StructLayout( LayoutKind.Sequential, Pack=8, CharSet=CharSet.Auto )]
		internal struct TVITEM
		{
			public MaskFlag mask;
			public IntPtr hItem;
			public StateFlag State;
			public StateFlag StateMask;
			public IntPtr pszText;
			public int cchTextMax;
			public Int32 iImage;
			public Int32 iSelectedImage;
			public Int32 cChildren;
			public IntPtr lParam;
		}

		[StructLayout(LayoutKind.Sequential)]
		internal struct TV_HITTESTINFO
		{
			/// <summary>
			/// The native layout is the point (two ints), then the hit flags, then the item handle.
			/// </summary>
			public Point pt;

			public TVHit flags;

			public IntPtr hItem;
		}
		#endregion

		#region Windows enumerations

		/// <summary>
		/// Tree view messages
		/// </summary>
		internal enum Messages:uint
		{
			TV_FIRST = 0x1100,						// from CommCtrl.h
			TVM_SETIMAGELIST = (TV_FIRST + 9),
			TVM_SETITEMW = (TV_FIRST + 63),
			TVM_HITTEST = (TV_FIRST + 17),
			TVM_GETNEXTITEM = (TV_FIRST + 10)
		}

		[Flags]
		internal enum MaskFlag : uint
		{
			TVIF_HANDLE = 0x0010,
			TVIF_STATE = 0x0008
		}

		[Flags]
		internal enum StateFlag : uint
		{
			TVIS_BOLD = 0x0010,
			TVIS_STATEIMAGEMASK = 0xF000,
		}

		[Flags]
		internal enum TVHit:int
		{
			NoWhere = 0x0001,
			OnItemIcon = 0x0002,
			OnItemLabel = 0x0004,
			OnItemIndent = 0x0008,
			OnItemButton = 0x0010,
			OnItemRight = 0x0020,
			OnItemStateIcon = 0x0040,
			OnItem = (OnItemIcon | OnItemLabel | OnItemStateIcon),
			Above = 0x0100,
			Below = 0x0200,
			ToRight = 0x0400,
			ToLeft = 0x0800
		}
		#endregion

		#region Win32 API Entry points
		/// <summary>
		/// The ANSI and Unicode forms of TVM_GETITEM and TVM_SETITEM; the static constructor picks
		/// one pair.
		/// </summary>
		private const int TVM_GETITEMA = (int)(Messages.TV_FIRST) + 12;
		private const int TVM_GETITEMW = (int)(Messages.TV_FIRST) + 62;
		private const int TVM_SETITEMA = (int)(Messages.TV_FIRST) + 13;
		private const int TVM_SETITEMW = (int)(Messages.TV_FIRST) + 63;
		private static readonly int TVM_GETITEM;
		private static readonly int TVM_SETITEM;

		private const uint TVSIL_NORMAL = 0;
		private const uint TVSIL_STATE = 2;

		[DllImport("User32.dll")]
		static extern int SendMessage(IntPtr hWnd, Messages uMsg, uint wParam, IntPtr lParam);

		[DllImport("user32.dll", CharSet = CharSet.Auto)]
		static extern int SendMessage(IntPtr hWnd, Messages msg, uint wParam, ref TV_HITTESTINFO lParam);

		[DllImport("User32", CharSet = CharSet.Auto)]
		static extern IntPtr SendMessage(
			IntPtr hWnd,      // handle to destination window
			Messages msg,  // message
			uint wParam,  // first message parameter
			ref TVITEM lParam // second message parameter
			);
		#endregion

		/// <summary>
		/// Picks the message variant once per process: a system char size of 1 means ANSI, anything
		/// else uses the W messages.
		/// </summary>
		static StateTreeView()
		{
			if( Marshal.SystemDefaultCharSize == 1 )
			{
				TVM_GETITEM = TVM_GETITEMA;
				TVM_SETITEM = TVM_SETITEMA;
			}
			else
			{
				TVM_GETITEM = TVM_GETITEMW;
				TVM_SETITEM = TVM_SETITEMW;
			}
		}
#endregion
		private ImageList stateImageList = null;
		private ImageList imageList = null;

		/// <summary>
		/// An image list that displays the states.  The [0] item is the unchecked state and the
		/// [1] item is the checked state.
		/// </summary>
		public ImageList StateImageList
		{
			get
			{
				return stateImageList;
			}
			set
			{
				if( stateImageList != value )
				{
					stateImageList = value;					
					// Reading Handle creates the native control if it doesn't exist yet, so the
					// list reaches the control even before it is shown. Null sends IntPtr.Zero,
					// which detaches the list.
					SendMessage( Handle, Messages.TVM_SETIMAGELIST, TVSIL_STATE, stateImageList == null ? IntPtr.Zero : stateImageList.Handle );
				}
			}
		}

		/// <summary>
		/// An image list that provides the images of the nodes.
		/// </summary>
		public ImageList ImageList
		{
			get
			{
				return imageList;
			}
			set
			{
				if( imageList != value )
				{
					imageList = value;					
					SendMessage( Handle, Messages.TVM_SETIMAGELIST, TVSIL_NORMAL, imageList == null ? IntPtr.Zero : imageList.Handle );
				}
			}
		}
		/// <summary>
		/// Sets the state of the associated check box to the specified state
		/// </summary>
		/// <param name="node">The node that has the check box we are setting the state for</param>
		/// <param name="state">The state we are setting it to</param>
		public void SetState( TreeNode node, uint state )
		{
			if( node == null ) return;
			IntPtr handle = node.Handle;
			TVITEM item = new TVITEM();
			item.mask = MaskFlag.TVIF_HANDLE | MaskFlag.TVIF_STATE;

			// The initial state value will either be 1 (unchecked) or 2 (checked).  We need to shift it to the left 12 bits
			// so it will be in the right place

			item.State = (StateFlag)(state << 12);
			// Only the state image bits are written; selection, bold and other state bits of the
			// item are left as they are.
			item.StateMask = StateFlag.TVIS_STATEIMAGEMASK;
			item.hItem = handle;
			item.pszText = IntPtr.Zero;
			item.cchTextMax = 0;
			item.iImage = 0;
			item.iSelectedImage = 0;
			item.cChildren = 0;
			item.lParam = IntPtr.Zero;

			// TVIF_HANDLE makes the control find the item by hItem, so the node must already have
			// a native handle.
			SendMessage( Handle, (Messages)TVM_SETITEM, 0, ref item );
		}

		/// <summary>
		/// Retrieves the state image for the specified node
		/// </summary>
		/// <param name="node">The node whose state image is to be retrieved</param>
		/// <returns>The state attribute of the state image, which indices the state of the image.</returns>
		public uint GetState( TreeNode node )
		{
			if( node == null ) return 0;
			IntPtr handle = node.Handle;
			TVITEM item = new TVITEM();
			item.mask = MaskFlag.TVIF_HANDLE | MaskFlag.TVIF_STATE;
			item.State = 0;
			item.StateMask = StateFlag.TVIS_STATEIMAGEMASK;
			item.hItem = handle;
			item.pszText = IntPtr.Zero;
			item.cchTextMax = 0;
			item.iImage = 0;
			item.iSelectedImage = 0;
			item.cChildren = 0;
			item.lParam = IntPtr.Zero;

			SendMessage( Handle, (Messages)TVM_GETITEM, 0, ref item );

			// This undoes the shift in SetState: 0x2000 >> 12 = 2. A null node returns 0 without
			// any message being sent.
			return ((uint)item.State)>>12;
		}


		/// <summary>
		/// Bubble up the on click event when someone clicks the tree view control and raise the clicked state event if they clicked on
		/// the button of a state image
		/// </summary>
		/// <param name="e">EventArgs</param>
		protected override void OnClick(EventArgs e)
		{
			base.OnClick (e);

			// Figure out where the hit took place

			TV_HITTESTINFO hitTest = new     TV_HITTESTINFO();
			// MousePosition is read now in screen coordinates and converted, because TVM_HITTEST
			// expects client coordinates.
			hitTest.pt = PointToClient(Control.MousePosition);
			SendMessage( Handle, Messages.TVM_HITTEST, 0, ref hitTest);

			// if the state image was hit, then raise an event

			if ( (hitTest.flags & TVHit.OnItemStateIcon ) == TVHit.OnItemStateIcon)
			{
				// now try to find the TreeNode given the handle
				TreeNode treeNode = this.NodeFromHandle(hitTest.hItem);

				if (treeNode != null)
				{
					OnClickStateIcon(treeNode);
				}
			}
		}

		// Uses reflection to call the non-public NodeFromHandle of the TreeView.
		internal TreeNode NodeFromHandle(IntPtr handle)
		{
			Type typeTreeView = typeof(TreeView);
			// This calls a private member of the framework TreeView and repeats the reflection
			// lookup on every call.
			MethodInfo method = typeTreeView.GetMethod("NodeFromHandle", BindingFlags.NonPublic | BindingFlags.Instance);
			return (TreeNode) method.Invoke(this, new object[]{handle});
		}

		/// <summary>
		/// Occurs when the user clicks on the state image (the check box)
		/// </summary>
		public event ClickStateIconDelegate ClickStateIcon;


		/// <summary>
		/// Raises the <see cref="ClickStateIcon"/> event.
		/// </summary>
		/// <param name="node">The node whose state icon was clicked</param>
		protected virtual void OnClickStateIcon(TreeNode node)
		{
			if( this.ClickStateIcon != null )
			{
				ClickStateIconEventArgs e = new ClickStateIconEventArgs(node);
				ClickStateIcon(this,e);
			}
		}

		/// <summary>
		/// EventArgs class used by <see cref="ClickStateIcon"/>
		/// </summary>
		public class ClickStateIconEventArgs: System.EventArgs
		{
			private TreeNode node = null;

			/// <summary>
			/// Constructs an instance of this arguments class
			/// </summary>
			/// <param name="node">The node whose state image has been clicked</param>
			public ClickStateIconEventArgs( TreeNode node )
			{
				this.node = node;
			}

			/// <summary>
			/// Gets the node whose state image has been clicked
			/// </summary>
			public TreeNode Node
			{
				get
				{
					return node;
				}
			}
		}

		/// <summary>
		/// Delegate used by <see cref="ClickStateIcon"/> event
		/// </summary>
		public delegate void ClickStateIconDelegate(object sender, ClickStateIconEventArgs e);
	}
}
