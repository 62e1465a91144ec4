using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using NordaRix;

namespace PrinoVik
{
	/// <summary>
	/// This class represents TreeView control, which operating with any FS directory
	/// Also it allows to protect any directory and any file into it
	/// It protect any file even a new with the same name and in the same place
	/// </summary>
	class RecursiveFSTreeView : PrinoVik.StateTreeView
	{
		/// <summary>
		/// Raise ThrowMessageBox event
		/// </summary>
		protected virtual void OnThrowMessageBox() 
		{
			if (ThrowMessageBox != null)
				ThrowMessageBox(this,null);
		}
		
		/// <summary>
		/// Raised with null EventArgs, so handlers must not rely on e.
		/// </summary>
		public delegate void ThrowMessageBoxEventHandler(object sender, EventArgs e);
		/// <summary>
		/// Occurs when try to uncheck node with protected elements
		/// </summary>
		public event ThrowMessageBoxEventHandler ThrowMessageBox;


		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// The state images come from this list; the check state is stored as a state image index,
		/// not through TreeView.CheckBoxes.
		/// </summary>
		internal System.Windows.Forms.ImageList imageListChk;
		// This is manager for protect elements.
		public ProtectManager protectManager = new ProtectManager();
		// This is manager for live-check elements
		public ProtectManager _liveProtectManager = new ProtectManager();
		// !!! It usef by full directory viewer !!!
		protected internal Hashtable _tagNode = new Hashtable();

		public RecursiveFSTreeView()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			// This must follow InitializeComponent, which creates imageListChk.
			this.StateImageList = this.imageListChk;
   
			//
			// Automatic update the Tree infos.
			this.protectManager.ChangeState += new ProtectManager.ChangeStateEventHandler(protectManager_ChangeState);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(RecursiveFSTreeView));
			this.imageListChk = new System.Windows.Forms.ImageList(this.components);
			// 
			// imageListChk
			// 
			this.imageListChk.ImageSize = new System.Drawing.Size(16, 16);
			this.imageListChk.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListChk.ImageStream")));
			this.imageListChk.TransparentColor = System.Drawing.Color.Magenta;
		}
		#endregion

		/// <summary>
		/// Override this method for catch when user click on checkbox
		/// </summary>
		/// <param name="node"></param>
		protected override void OnClickStateIcon(System.Windows.Forms.TreeNode node)
		{
		    base.OnClickStateIcon(node);
			ChangeNodeState(node);
	 	}
		/// <summary>
		/// Override this method for catch when user press Space key
		/// </summary>
		/// <param name="e"></param>
		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown (e);
                      
			// Space toggles the selected node the same way a click on its check box does.
			if(e.KeyCode==Keys.Space && null!=this.SelectedNode)
			{
				ChangeNodeState(this.SelectedNode);
			}
		}

		/// <summary>
		/// After delete any element into manager, we need to update any current node in treeView
		/// We get last parent node.
		/// </summary>
		/// <param name="path">Path or file/directory</param>
		/// <returns></returns>
		protected TreeNode GetLastExistParentNode(string path)
		{
			// Finds the longest _tagNode key that starts the path. Example: with keys "C:\" and
			// "C:\Data\", the path "C:\Data\a.txt" gives the "C:\Data\" node. Returns null when no
			// key matches.
			string _p=null;
			foreach(string tag in _tagNode.Keys)
			{
				if(0==path.IndexOf(tag))
				{
					if(null==_p)
						_p=tag;
					else if(_p.Length<tag.Length)
						_p=tag;
				}
			}
			if(null==_p)
				return null;

			return (TreeNode)_tagNode[_p];
		}

		/// <summary>
		/// Change parents of node
		/// This if set new state of parent node from node
		/// </summary>
		/// <param name="node">Changed state node</param>
		protected void ChangeParent(TreeNode node)
		{
			// Walks up while nodes carry a Tag. It stops at the first ancestor whose state already
			// matches, because ancestors above it can't change either.
			while(null!=node && null!=node.Tag)
			{
				CheckState cur_state=GetChecked(node);
				CheckState new_state=protectManager.StateNode(node);
				if(new_state==cur_state)//state the same. no more changes are required
					break;
				else
					this.InternalSetChecked(node,new_state);
				node=node.Parent;
			}
		}
		/// <summary>
		/// Change children of node
		/// This if set new state of children node from node
		/// </summary>
		/// <param name="node"></param>
		protected void ChangeChildren(TreeNode node)
		{
			while(null!=node)
			{
				// A single child tagged "+" is the placeholder for children that aren't loaded
				// yet, so there is nothing below to sync.
				if(1==node.Nodes.Count)
				{
					if(((string)node.Nodes[0].Tag)=="+")
					{
						return;
					}
				}
				CheckState cur_state,new_state;
				foreach(TreeNode ch in node.Nodes)
				{
					cur_state=GetChecked(ch);
					new_state=protectManager.StateNode(ch);
					// Recurses only into children whose state changed; the while loop always runs
					// once because of the break.
					if(cur_state!=new_state)
					{
						InternalSetChecked(ch,new_state);
						ChangeChildren(ch);
					}
				}
				break;
			}
		}

		/// <summary>
		/// Change state of node:
        ///    State of node before change sets as new state of it's
        ///    all childs in TreeView and all chlds into ProtectManager
        ///    State of node after change sets as new state of it's all 
		///    parents in TreeView and all parents into ProtectManager
		///    
		///    WARNING!!! ProtectManager don't work with TreeView.
		///    So yourself should use it.
		/// </summary>
		/// <param name="node"></param>
		protected void ChangeNodeState(TreeNode node)
		{
			// Tag must be a string path. The 8-character "spetial:" prefix is stripped so the
			// manager gets the plain path.
			string path=(string)node.Tag;

			bool spetial=(0==path.IndexOf("spetial:"));
			if(spetial)
			{
				path=path.Substring(8,path.Length-8);
			}
			
			// Check state node after mouse click.
			CheckState state=this.GetChecked(node);
			
			// Unchecked or indeterminate nodes get protected; checked nodes get unprotected. This
			// method doesn't change the tree itself; the manager's ChangeState event redraws it.
			if(state!=CheckState.Checked)
			{
				// For GUI checking need.
				protectManager.AddProtectDir(path);
			}
			else
			{
				// While the live manager still protects files inside the path, the node stays
				// checked and only ThrowMessageBox is raised.
				if (_liveProtectManager.IsAnyProtectedFilesInside(path))
				{
					OnThrowMessageBox();				
				}
				else
				{
					// For GUI unchecking need.
					protectManager.RemoveProtectDir(path);
				}
			}
		}
		/// <summary>
		/// Move into TreeView
		/// </summary>
		/// <param name="node"></param>
		/// <param name="state"></param>
		protected void InternalSetChecked(TreeNode node, CheckState state)
		{
			// BeforeCheck and AfterCheck are raised with TreeViewAction.Unknown so listeners can
			// tell programmatic changes from user ones.
			TreeViewCancelEventArgs e=new TreeViewCancelEventArgs(node, false, TreeViewAction.Unknown);
			this.OnBeforeCheck(e);
			SetChecked(node,state);
		    this.OnAfterCheck(new TreeViewEventArgs(node, TreeViewAction.Unknown));
		}

		/// <summary>
		/// Returns value indicating whether the Check box is checked.
		/// </summary>
		/// <param name="node">Node is checking</param>
		/// <returns>CheckState value</returns>
		public CheckState GetChecked(TreeNode node)
		{
			uint state=GetState(node);
			// State image index to CheckState: 1 gives Unchecked, 2 gives Checked, 3 gives
			// Indeterminate.
			return (CheckState)(state-1);
		}

		/// <summary>
		/// CheckBoxes always true
		/// </summary>
		[Browsable(false)]
		public new bool CheckBoxes 
		{
			// This hides the base property and has no setter, so native check boxes are never
			// switched on through it.
			get
			{
				return true;
			}
		}

		/// <summary>
		/// Indicating whether the Check box is checked or not checked.
		/// </summary>
		/// <param name="node">Node to change</param>
		/// <param name="state">New check state</param>
		protected void SetChecked(TreeNode node, CheckState state)
		{
			// Inverse of GetChecked: Unchecked (0) becomes image index 1, Checked (1) becomes 2.
			SetState(node,(uint)state+1);
		}
		/// <summary>
		/// State update after all changes.
		/// </summary>
		/// <param name="path"></param>
		protected void SetState(string path)
		{
			// A loaded node is synced both upward and downward. A path that isn't loaded only
			// updates upward from the nearest loaded ancestor.
			TreeNode node=(TreeNode)_tagNode[path];
			if(null!=node)
			{
				ChangeParent(node);
				ChangeChildren(node);
			}
			else
			{
				node=this.GetLastExistParentNode(path);
				if(null!=node)
					ChangeParent(node);
			}
		}
		/// <summary>
		/// Handling event from ProtectManager
		/// This handling is 'move'changes from protect manager into the tree view.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		virtual protected void protectManager_ChangeState(object sender, ProtectManager.ProtectEventArgs e)
		{
			string path=e.Path;
			SetState(path);
		}
		
	}
}
