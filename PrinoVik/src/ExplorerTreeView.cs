using System;
using System.Collections;	// Queue
using System.ComponentModel;
using System.Collections.Specialized;	// StringCollection
using System.IO;
using System.Windows.Forms;

namespace PrinoVik
{
	/// <summary>
	/// This class represents TreeView (Explorer like) connected with IFData interface
	/// </summary>
	class ExplorerTreeView : RecursiveFSTreeView
	{

		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Keyed by the plain special folder path, with no "spetial:" prefix and no trailing
		/// backslash.
		/// </summary>
		private Hashtable _spetialList = new Hashtable();
		
		// GUI, Thread protected.
		private ITreeDataProvider _iData=null;	
		// GUI thread only
		private ITreeImagesProvider _iImages=null;

		public delegate void LoadStartNodesDelegate();

		/// <summary>
		/// Sets interface for data
		/// </summary>  
		public ITreeDataProvider DataProvider
		{
			set
			{
				// Both managers share the same provider instance as the tree.
				_iData=value;
				//
				// We shair the same interface (Thread protected)
                protectManager.DataProvider=_iData;
               _liveProtectManager.DataProvider=_iData;
			}
			get
			{
				return _iData;
			}
		}
		/// <summary>
		/// Sets interface for images
        /// This interface never change it's data (Thread protected)
		/// </summary>
		public ITreeImagesProvider ImagesProvider
		{
			set
			{
				_iImages=value;
			}
          	get
			{
				return _iImages;
			}
		}

		/// <summary>
		/// ImagesProvider must be set before any node is loaded; this also writes the node's
		/// initial check state.
		/// </summary>
		private void SetImageIndex(CheckState startState, TreeNode node, string path)
		{
			node.ImageIndex=_iImages.GetIndexInTreeView(path);
			node.SelectedImageIndex=_iImages.GetSelectedIndexInTreeView(path);
			this.SetChecked(node,startState);
		}

		public ExplorerTreeView()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			this.StateImageList = this.imageListChk;
			
			// Automatic update the Tree infos.
			this.protectManager.ChangeState += new ProtectManager.ChangeStateEventHandler(protectManager_ChangeState);
			// ChangeValue links the two managers: removals in protectManager reach the live
			// manager, and live additions come back into protectManager.
			this.protectManager.ChangeValue += new ProtectManager.ChangeStateEventHandler(protectManager_ChangeValue);

			this._liveProtectManager.ChangeValue += new ProtectManager.ChangeStateEventHandler(_liveProtectManager_ChangeValue);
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
		}
		#endregion

		/// <summary>
		/// Load once when tree start load and after reload.
		/// Load all start nodes (without childs)
		/// For some reason this function might be use many times.
		/// </summary>
		public void LoadStartNodes()
		{
			// When called from another thread, this queues itself on the UI thread and returns
			// before the load happens.
			if(this.InvokeRequired)
			{
				LoadStartNodesDelegate d = new LoadStartNodesDelegate(LoadStartNodes);
				this.BeginInvoke(d);
				return;
			}
			
			
			this.BeginUpdate();
			try
			{
				// clean old start nodes.
				_tagNode.Clear();
				_spetialList.Clear();
				this.Nodes.Clear();

				// Images bind
				this.ImageList=_iImages.TreeViewImages;

			}
			catch(Exception e)
			{
				LanriVo.SysLog.LogError(e,string.Format("Can't clear old infos."));
			}

			//
			// Loading special folders
			try
			{
				// get nodes from data set.
				StringCollection spetialDirs=_iData.GetSpecialNodes();
				//
				// Create spetial dir node.
				if(0<spetialDirs.Count)
				{
					TreeNode spetialDirNode=Nodes.Add(_iData.GetSpecialRootNodeName());
					// The special root's tag is only the prefix.
					spetialDirNode.Tag="spetial:";
					_tagNode[spetialDirNode.Tag]=spetialDirNode;
					spetialDirNode.ImageIndex=0;
					spetialDirNode.SelectedImageIndex=1;
                           			

					//
					// Load Spetial nodes.					
					foreach(string dir in spetialDirs)
					{
						try
						{
							//
							// Name of node
							string text=ExplorerTreeView.GetShortName(dir);
							TreeNode node=new TreeNode(text);
							//
							// Tag for identify.
							node.Tag="spetial:"+dir+System.IO.Path.DirectorySeparatorChar;
							//
							// State for check box
							CheckState state=this.protectManager.StateDir(dir);

							_spetialList[dir]=node;
							_tagNode[node.Tag]=node;
							
							spetialDirNode.Nodes.Add(node);

							SetImageIndex(state,node,dir);
						}
						catch (Exception e)
						{
							LanriVo.SysLog.LogError(e,string.Format("Can't load spetial folder: {0}",dir));
						}
					}
					
				}
				
			}
			catch(Exception e)
			{
				LanriVo.SysLog.LogError(e,string.Format("Can't load spetial folders"));
			}

			//
			// Loading Disks
			foreach(string dirName in this._iData.GetRootNodes())
			{
				try
				{
					TreeNode node;
					// The display text uses SeppRemove, while the tag and the state lookup use
					// SeppAdd on the same name.
					node=Nodes.Add(ProtectManager.SeppRemove(dirName));
					// The root volume on Linux has an empty name; it reads as its path, "/".
					if(node.Text.Length==0)node.Text=ProtectManager.SeppAdd(dirName);

					#region There was have a trouble... we have to check two different path.
                    // but this trouble is not iself
					string path=ProtectManager.SeppAdd(dirName);
					#endregion

                    
					// State for check box
					CheckState state=this.protectManager.StateDir(path);

					// Images for TreeView.
					SetImageIndex(state,node,path);

					// fake element.
					TreeNode sub=node.Nodes.Add("");
					// The placeholder makes the expand button appear; OnBeforeExpand replaces it
					// with the real children.
					sub.Tag="+";
					sub.ImageIndex=(int)state;

					// Tag for identify.
					node.Tag=path;
					_tagNode[node.Tag]=node;
				}
				catch (Exception e)
				{
         			LanriVo.SysLog.LogError(e,string.Format("Can't load dick: {0}",dirName));
				}
			}
			this.EndUpdate();
		}

		/// <summary>
		/// While expanding nodes. VERY IMPORTANT. (Complecated)
		/// </summary>
		/// <param name="e"></param>
		protected override void OnBeforeExpand(TreeViewCancelEventArgs e)
		{
			base.OnBeforeExpand (e);

			TreeNode node=e.Node;

			// Children load only on the first expansion. Once the "+" placeholder is removed, this
			// branch no longer matches for the node.
			if(1==node.Nodes.Count)
			{
				if(((string)node.Nodes[0].Tag)=="+")
				{
					this.BeginUpdate();
					this.Cursor=Cursors.WaitCursor;
					node.Nodes.RemoveAt(0);

					string parent=(string)node.Tag;
					StringCollection childs=_iData.GetChildsForNode(parent);
					string text;
					foreach(string ch in childs)
					{
						text=GetShortName(ch);

						#region Set pre-order comparison for names.
						// Inserts before the first existing node whose text sorts after the new
						// name, using culture-sensitive CompareTo. Example: with "a" and "c"
						// present, "b" gets i=1.
						int i=0;
						foreach(TreeNode nnn in node.Nodes)
						{
							if(0<nnn.Text.CompareTo(text))
								break;
							i++;
						}
						#endregion
						
						TreeNode nd=new TreeNode(text);
						node.Nodes.Insert(i,nd);

						CheckState state=this.protectManager.StateDir(ch);
						//
						// Images for TreeView.
						SetImageIndex(state,nd,ch);

						nd.Tag=ch;
						_tagNode[nd.Tag]=nd;

						// Is node have a childs Fake node or node.
						if(0!=_iData.GetChildsForNode(ch).Count)
						{
							TreeNode fake=nd.Nodes.Add("");
							fake.Tag="+";
						}
					}
					this.Cursor=Cursors.Default;
					this.EndUpdate();
				}
			}
		}

		/// <summary>
		/// WARNING!!! Spetial nodes have to update always.
		/// Unprotect it!)
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected override void protectManager_ChangeState(object sender, ProtectManager.ProtectEventArgs e)
		{
			string path=e.Path;
			SetState(path);
			// Special node tags start with "spetial:", so they are never a prefix of a plain path
			// and SetState can't reach them. They are recomputed on every change instead.
			foreach(TreeNode node in _spetialList.Values)
			{
				CheckState cur_state=GetChecked(node);
				CheckState new_state=this.protectManager.StateSpetialNode(node);
				if(new_state!=cur_state)
					this.InternalSetChecked(node,new_state);
			}
		}

		public static string GetShortName(string pathName)
		{
			// Returns the last path segment and ignores one trailing backslash. "C:\Data\" gives
			// "Data", "C:\" gives "C:", and a name without a backslash is returned as is.
			int pos=pathName.LastIndexOfAny(ProtectManager.Separators);
			if(-1==pos)
				return pathName;

			string ret=(string)pathName.Clone();

			if(pos==pathName.Length-1)
			{
				ret=ret.Substring(0,ret.Length-1);
				pos=ret.LastIndexOfAny(ProtectManager.Separators);
				if(-1==pos)
					return ret;
			}

			ret=ret.Substring(pos+1,ret.Length-pos-1);
			return ret;
		}

		/// <summary>
		/// This event fire if setting one manager was change element from another manager.
		/// For example, if directory had deleting node and another 
		/// WARNING(!!!) protectManager is GUI thread protected. To _liveProtectManager you don't have any restrictions
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void protectManager_ChangeValue(object sender, ProtectManager.ProtectEventArgs e)
		{
			// A path no longer protected in protectManager is dropped from the live manager as
			// well.
			bool changed=protectManager.IsProtectFile(e.Path);

			if(false==changed)
			{
				if(e.IsFile)
					_liveProtectManager.RemoveProtectFile(e.Path);
				else
					_liveProtectManager.RemoveProtectDir(e.Path);
			}
		}
        

		/// <summary>
		/// Almost the same like protectManager_ChangeValue.
		/// For example, you delete it and create again with allmost the same name and in allmost the same place.
		/// For example you have to cope with GUI state.
		/// 
		/// WARNING!!! Use only for restore previus state.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void _liveProtectManager_ChangeValue(object sender, ProtectManager.ProtectEventArgs e)
		{
			// A path the live manager protects is put back into protectManager, which restores its
			// check state in the tree.
			bool changed=_liveProtectManager.IsProtectFile(e.Path);

			if(true==changed)
			{
				if(e.IsFile)
					protectManager.AddProtectFile(e.Path);
				else
					protectManager.AddProtectDir(e.Path);
			}
		}


	}
}
