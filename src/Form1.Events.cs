/*
 * Event handlers that connect the main form's menus, toolbar, tree, value list, search grids and
 * background workers to helper methods of the same form. Favourites live in the INI file at
 * _INI_FILE_PATH, in the sections favorite_item and favorite_folder, and every change there is
 * followed by InitFavorite so the menu matches the file. The OpenMenuStrip methods set each
 * command's Enabled state from the tree selection, the list selection and which of the two
 * controls has focus. Three background workers start after the form is shown or a file dialog is
 * accepted, and each hands its real work back to the UI thread through Invoke. Label editing and
 * the tree's ContextMenuStrip are switched on and off by several handlers here, so their state
 * depends on which handler ran last.
 */
using System;
using System.IO;
using System.Text;
using System.Threading;
using System.Security.Principal;
using System.Windows.Forms;
using Microsoft.Win32;
using System.ComponentModel;
using System.Drawing;
using RegPro.Library;
using RegPro.Dialog;
using RegPro.Properties;

namespace RegPro
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Builds one favourite menu entry. Name carries the INI key that the edit and delete
        /// commands later use, and ToolTipText carries the key path that a left click opens. Tag is
        /// not set, so FavoriteItem_MouseDown treats the entry as an item rather than a folder.
        /// </summary>
        private ToolStripMenuItem AddFavoriteItem(string name, string text, string tooltip)
        {
            ToolStripMenuItem item = new ToolStripMenuItem(imageList2.Images[8]);

            item.Name = name;
            item.Size = new Size(154, 22);
            item.Text = text;
            item.ToolTipText = tooltip;
            // MouseDown gives the handler both the button and the click position, which the
            // right-click branch needs to place contextMenuStrip4.
            item.MouseDown += new System.Windows.Forms.MouseEventHandler(FavoriteItem_MouseDown);
            return item;
        }

        /// <summary>
        /// A left click on an untagged entry opens its key. A right click instead prepares
        /// contextMenuStrip4 for this entry and shows it, so the later edit or delete runs against
        /// the entry that was right-clicked.
        /// </summary>
        private void FavoriteItem_MouseDown(object sender, MouseEventArgs e)
        {
            ToolStripMenuItem tsmi = (ToolStripMenuItem)sender;
            // Only a favourite item goes to its key; a folder (tagged 0) holds no key path.
            if (e.Button == MouseButtons.Left && tsmi.Tag == null)
            {
                FocusParticularKey(tsmi.ToolTipText, true);
            }
            if (e.Button == MouseButtons.Right)
            {
                // The click position is relative to the entry, so the favourites menu bounds are
                // added, and the Y value is also moved down by the context menu height less 5. For
                // example, e.X 12 with Bounds.X 40 gives X 52, and e.Y 6 with Bounds.Y 0 and a
                // menu height of 48 gives Y 49.
                Point point = new Point();
                point.X = e.X + お気に入りToolStripMenuItem.Bounds.X;
                point.Y = e.Y + お気に入りToolStripMenuItem.Bounds.Y + contextMenuStrip4.Bounds.Height - 5;
                // The handlers for these two commands receive the context-menu item, not the
                // favourite, so the favourite's INI key is copied onto both through Name.
                this.cms4_tsmi_参照先を修正.Name = tsmi.Name;
                this.cms4_tsmi_削除.Name = tsmi.Name;
                // The tag is "type,name": type 1 marks a favourite item and 0 a favourite folder
                // (InitFavorite tags folders 0), and DeleteFavorite picks the settings section from
                // it. The name is only used in the confirmation text.
                this.cms4_tsmi_削除.Tag = (tsmi.Tag ?? 1) + "," + tsmi.Text;
                contextMenuStrip4.Show(this, point.X, point.Y);
            }
        }

        /// <summary>
        /// Asks for a folder name and stores it as a key with an empty value in favorite_folder,
        /// then rebuilds the menu. If the name already exists, WritePrivateProfileString rewrites
        /// its value instead of adding a second key. The dialog is disposed whichever button closed
        /// it.
        /// </summary>
        private void AddFavoriteFolder()
        {
            // フォルダ名を入力して、空のフォルダを追加する
            NewKeyDialog dlg = new NewKeyDialog();
            dlg.Text = "フォルダを追加";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                WritePrivateProfileString("favorite_folder", dlg.textBox1.Text, "", this._INI_FILE_PATH);
                InitFavorite();
            }
            dlg.Dispose();
        }

        /// <summary>
        /// Reads the favourite stored under the entry's Name, shows its display name and path for
        /// editing, and writes the pair back under the same key. With a null default,
        /// GetPrivateProfileString yields an empty string for a missing key. The buffer holds at
        /// most 1024 characters, so a longer stored value comes back cut short.
        /// </summary>
        private void EditKeyShortCut(ToolStripMenuItem MenuItem)
        {
            String key = MenuItem.Name;

            StringBuilder strBuffer = new StringBuilder(1024);
            GetPrivateProfileString("favorite_item", key, null, strBuffer, (uint)strBuffer.Capacity, this._INI_FILE_PATH);
            String valueStr = strBuffer.ToString();

            String[] itemValues;
            String name, value;

            itemValues = SplitFavoriteValue(valueStr);
            // When the first part is empty, no dialog opens and the file is left as it was.
            if (!itemValues[0].Equals(""))
            {
                name = itemValues[0];
                value = itemValues[1];

                EditKeyShortCutDialog dlg = new EditKeyShortCutDialog();
                dlg.textBox1.Text = name;
                dlg.ActiveControl = dlg.textBox1;
                dlg.textBox2.Text = value;

                // The dialog's third button is given the currently selected key as a ready-made
                // path. This happens only when the selection is below the computer node, because
                // the computer node has no registry path.
                String selectedPath = treeView1.SelectedNode.FullPath;
                if (!selectedPath.Equals(_MY_COMPUTER_STR))
                {
                    // The first part is the root key and the second the path below it, the same
                    // way backgroundWorker1_DoWork passes them to RegMTN.
                    String[] val = SplitRegRootPath(selectedPath);
                    String defPath = val[0];
                    // With parts "HKEY_CURRENT_USER" and "Software" the path becomes
                    // "HKEY_CURRENT_USER\Software". A hive node has an empty second part and gives
                    // just the root, with no trailing backslash.
                    if (!val[1].Equals(""))
                    {
                        defPath = defPath + "\\" + val[1];
                    }
                    dlg.button3.Tag = defPath;
                }

                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    // All trailing backslashes are dropped, so "HKEY_CURRENT_USER\Software\\" is
                    // stored as "HKEY_CURRENT_USER\Software".
                    String valuePath = dlg.textBox2.Text.TrimEnd('\\');

                    // The name and path are joined with a comma; SplitFavoriteValue splits them
                    // before the hive name, so a comma inside the display name is kept.
                    WritePrivateProfileString("favorite_item", key, dlg.textBox1.Text + "," + valuePath, this._INI_FILE_PATH);
                    // The menu is rebuilt from the file so the new name and tooltip path take
                    // effect.
                    InitFavorite();
                }
                dlg.Dispose();
            }
        }

        /// <summary>
        /// Removes a favourite item or folder after the user confirms. It reads the "type,name" tag
        /// that FavoriteItem_MouseDown set on the delete command: type 0 selects favorite_folder
        /// and type 1 selects favorite_item. Only one key is removed, and nothing else in the file
        /// is touched.
        /// </summary>
        private void DeleteFavorite(ToolStripMenuItem MenuItem)
        {
            String section = "";
            String txtTag = MenuItem.Tag.ToString();
            String[] tagVals;
            uint fType;
            String name;

            // Split cuts at every comma, so a display name that contains a comma shows only up to
            // that comma in the confirmation text.
            tagVals = txtTag.Split(',');
            if ((tagVals != null) || (tagVals[0].Equals("")))
            {
                // The first part must be a number. Anything else makes Convert.ToUInt32 throw a
                // FormatException.
                fType = System.Convert.ToUInt32(tagVals[0]);
                name = tagVals[1];

                if (fType == 0)
                {
                    section = "favorite_folder";
                }
                else if (fType == 1)
                {
                    section = "favorite_item";
                }

                // The resource string holds the title before its first comma and the message after
                // it. Only those two parts are used.
                String[] msgStr = Resources.CFM_MSG_J_004.Split(',');
                DialogResult result = MessageBox.Show("「" + name + "」 " + msgStr[1] + "　　", msgStr[0], MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                if (result == DialogResult.Yes)
                {
                    // A null value makes WritePrivateProfileString delete the key from the
                    // section. MenuItem.Name is the INI key that FavoriteItem_MouseDown copied
                    // from the favourite.
                    WritePrivateProfileString(section, MenuItem.Name, null, this._INI_FILE_PATH);
                    InitFavorite();
                }
            }
        }

        /// <summary>
        /// Export is offered only when a node below the computer node is selected, because the
        /// computer node has no registry path to write out.
        /// </summary>
        private void OpenMenuStrip_File()
        {
            if (treeView1.SelectedNode == null || treeView1.SelectedNode.FullPath.Equals(_MY_COMPUTER_STR))
            {
                this.ms_エクスポート.Enabled = false;
            }
            else
            {
                this.ms_エクスポート.Enabled = true;
            }
        }

        /// <summary>
        /// Sets the Edit menu from the current state. Edit needs a selected list row whose first
        /// column is not _ENTRY_KITEI. New needs a selected node other than the computer node.
        /// Delete and rename follow the focused control: with the tree focused they need a node
        /// that is neither the computer node nor a hive; with the list focused they follow the same
        /// rule as edit; with neither focused they are off. Copy key name follows the same rule as
        /// New.
        /// </summary>
        private void OpenMenuStrip_Edit()
        {
            /* 修正 */
            if ((listView1.SelectedItems.Count > 0) && (!listView1.SelectedItems[0].SubItems[0].Text.Equals(_ENTRY_KITEI)))
            {
                this.ms_修正.Enabled = true;
            }
            else
            {
                this.ms_修正.Enabled = false;
            }

            /* 新規 */
            if (treeView1.SelectedNode == null || treeView1.SelectedNode.FullPath.Equals(_MY_COMPUTER_STR))
            {
                this.ms_新規.Enabled = false;
            }
            else
            {
                this.ms_新規.Enabled = true;
            }

            /* 削除 */
            if (treeView1.Focused)
            {
                // Hive nodes are recognised here by their Text alone, while
                // treeView1_BeforeLabelEdit compares full paths under the computer node.
                if (treeView1.SelectedNode == null || treeView1.SelectedNode.FullPath.Equals(_MY_COMPUTER_STR) ||
                    treeView1.SelectedNode.Text.Equals(_HKEY_CLASSES_ROOT) || treeView1.SelectedNode.Text.Equals(_HKEY_CURRENT_USER) ||
                    treeView1.SelectedNode.Text.Equals(_HKEY_LOCAL_MACHINE) || treeView1.SelectedNode.Text.Equals(_HKEY_USERS) || treeView1.SelectedNode.Text.Equals(_HKEY_CURRENT_CONFIG))
                {
                    this.ms_削除.Enabled = false;
                }
                else
                {
                    this.ms_削除.Enabled = true;
                }
            }
            else if (listView1.Focused)
            {
                if ((listView1.SelectedItems.Count > 0) && (!listView1.SelectedItems[0].SubItems[0].Text.Equals(_ENTRY_KITEI)))
                {
                    this.ms_削除.Enabled = true;
                }
                else
                {
                    this.ms_削除.Enabled = false;
                }
            }
            else
            {
                this.ms_削除.Enabled = false;
            }

            /* 名前の変更 */
            if (treeView1.Focused)
            {
                if (treeView1.SelectedNode == null || treeView1.SelectedNode.FullPath.Equals(_MY_COMPUTER_STR) ||
                    treeView1.SelectedNode.Text.Equals(_HKEY_CLASSES_ROOT) || treeView1.SelectedNode.Text.Equals(_HKEY_CURRENT_USER) ||
                    treeView1.SelectedNode.Text.Equals(_HKEY_LOCAL_MACHINE) || treeView1.SelectedNode.Text.Equals(_HKEY_USERS) || treeView1.SelectedNode.Text.Equals(_HKEY_CURRENT_CONFIG))
                {
                    this.ms_名前の変更.Enabled = false;
                }
                else
                {
                    this.ms_名前の変更.Enabled = true;
                }
            }
            else if (listView1.Focused)
            {
                if ((listView1.SelectedItems.Count > 0) && (!listView1.SelectedItems[0].SubItems[0].Text.Equals(_ENTRY_KITEI)))
                {
                    this.ms_名前の変更.Enabled = true;
                }
                else
                {
                    this.ms_名前の変更.Enabled = false;
                }
            }
            else
            {
                this.ms_名前の変更.Enabled = false;
            }

            /* キー名のコピー */
            if (treeView1.SelectedNode == null || treeView1.SelectedNode.FullPath.Equals(_MY_COMPUTER_STR))
            {
                this.ms_キー名のコピー.Enabled = false;
            }
            else
            {
                this.ms_キー名のコピー.Enabled = true;
            }
        }

        private void OpenMenuStrip_Display()
        {

        }

        /// <summary>
        /// Adding a favourite needs a real key or hive selected, the same test used for export.
        /// </summary>
        private void OpenMenuStrip_Favorite()
        {
            if (treeView1.SelectedNode == null || treeView1.SelectedNode.FullPath.Equals(_MY_COMPUTER_STR))
            {
                this.ms_お気に入りに追加.Enabled = false;
            }
            else
            {
                this.ms_お気に入りに追加.Enabled = true;
            }
        }

        private void OpenMenuStrip_Tool()
        {

        }

        private void OpenMenuStrip_Help()
        {

        }

        /// <summary>
        /// Sets contextMenuStrip1, which listView1_MouseUp shows when no list row is selected. New
        /// values can only be created under a selected key or hive.
        /// </summary>
        private void OpenMenuStrip_EntryRight()
        {
            if (treeView1.SelectedNode == null || treeView1.SelectedNode.FullPath.Equals(_MY_COMPUTER_STR))
            {
                this.cms1_tsmi_新規.Enabled = false;
            }
            else
            {
                this.cms1_tsmi_新規.Enabled = true;
            }
        }

        /// <summary>
        /// Sets contextMenuStrip2, which listView1_MouseUp shows when rows are selected. Delete and
        /// rename are both blocked for a first row whose first column is _ENTRY_KITEI.
        /// </summary>
        private void OpenMenuStrip_NoneRight()
        {
            /* 削除 */
            if ((listView1.SelectedItems.Count > 0) && (!listView1.SelectedItems[0].SubItems[0].Text.Equals(_ENTRY_KITEI)))
            {
                this.cms2_tsmi_削除.Enabled = true;
            }
            else
            {
                this.cms2_tsmi_削除.Enabled = false;
            }

            /* 名前の変更 */
            if ((listView1.SelectedItems.Count > 0) && (!listView1.SelectedItems[0].SubItems[0].Text.Equals(_ENTRY_KITEI)))
            {
                this.cms2_tsmi_名前の変更.Enabled = true;
            }
            else
            {
                this.cms2_tsmi_名前の変更.Enabled = false;
            }
        }

        /// <summary>
        /// Sets the tree's context menu, contextMenuStrip3, for the selected node. Expand is on
        /// only for a collapsed node that already has child nodes. The other commands use the same
        /// computer-node and hive tests as the Edit menu.
        /// </summary>
        private void OpenMenuStrip_RegKeyRight()
        {
            /* 展開するはマウス左クリック系イベントによって機能性が異なるので下記 */
            if (treeView1.SelectedNode.IsExpanded || treeView1.SelectedNode.Nodes.Count <= 0)
            {
                this.cms3_tsmi_展開する.Enabled = false;
            }
            else
            {
                this.cms3_tsmi_展開する.Enabled = true;
            }

            /* 新規キーについては、ルートキーの時は作成不能とする */
            if (treeView1.SelectedNode == null || treeView1.SelectedNode.FullPath.Equals(_MY_COMPUTER_STR))
            {
                this.cms3_tsmi_新規.Enabled = false;
            }
            else
            {
                this.cms3_tsmi_新規.Enabled = true;
            }

            /* 削除 */
            if (treeView1.SelectedNode == null || treeView1.SelectedNode.FullPath.Equals(_MY_COMPUTER_STR) ||
                treeView1.SelectedNode.Text.Equals(_HKEY_CLASSES_ROOT) || treeView1.SelectedNode.Text.Equals(_HKEY_CURRENT_USER) ||
                treeView1.SelectedNode.Text.Equals(_HKEY_LOCAL_MACHINE) || treeView1.SelectedNode.Text.Equals(_HKEY_USERS) || treeView1.SelectedNode.Text.Equals(_HKEY_CURRENT_CONFIG))
            {
                this.cms3_tsmi_削除.Enabled = false;
            }
            else
            {
                this.cms3_tsmi_削除.Enabled = true;
            }

            /* 名前の変更 */
            if (treeView1.SelectedNode == null || treeView1.SelectedNode.FullPath.Equals(_MY_COMPUTER_STR) ||
                treeView1.SelectedNode.Text.Equals(_HKEY_CLASSES_ROOT) || treeView1.SelectedNode.Text.Equals(_HKEY_CURRENT_USER) ||
                treeView1.SelectedNode.Text.Equals(_HKEY_LOCAL_MACHINE) || treeView1.SelectedNode.Text.Equals(_HKEY_USERS) || treeView1.SelectedNode.Text.Equals(_HKEY_CURRENT_CONFIG))
            {
                this.cms3_tsmi_名前の変更.Enabled = false;
            }
            else
            {
                this.cms3_tsmi_名前の変更.Enabled = true;
            }

            /* キー名のコピー & お気に入りに追加 & エクスポート */
            if (treeView1.SelectedNode == null || treeView1.SelectedNode.FullPath.Equals(_MY_COMPUTER_STR))
            {
                this.cms3_tsmi_キー名のコピー.Enabled = false;
                this.cms3_tsmi_お気に入りに追加.Enabled = false;
                this.cms3_tsmi_エクスポート.Enabled = false;
            }
            else
            {
                this.cms3_tsmi_キー名のコピー.Enabled = true;
                this.cms3_tsmi_お気に入りに追加.Enabled = true;
                this.cms3_tsmi_エクスポート.Enabled = true;
            }
        }

        /// <summary>
        /// Set by the field initializer when the form object is created, before the constructor
        /// body and InitializeComponent run. It holds the path of the system folder.
        /// </summary>
        public String _SYSTEM_ROOT = System.Environment.GetFolderPath(System.Environment.SpecialFolder.System);

        public Form1()
        {
            InitializeComponent();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            this.InitRegPro();
        }

        /// <summary>
        /// Shown is raised only the first time the form is displayed, so backgroundWorker1 starts
        /// once. It starts after the window is visible and does not hold up the first paint.
        /// </summary>
        private void Form1_Shown(object sender, EventArgs e)
        {
            this.flgFormShown = true;
            this.backgroundWorker1.RunWorkerAsync();
        }

        private void Form1_SizeChanged(object sender, EventArgs e)
        {
            this.FormSizeChanged();
        }

        private void Form1_LocationChanged(object sender, EventArgs e)
        {
            this.FormLocationChanged();
        }

        private void regProの終了ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        /// <summary>
        /// Deletes the temp folder under the application folder, together with everything in it.
        /// The Exists check skips the delete when the folder was never created.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            String tmpPath = this._APPLICATION_ROOT + "\\temp";
            if (Directory.Exists(tmpPath))
            {
                Directory.Delete(tmpPath, true);
            }
        }

        /// <summary>
        /// Pre-loads one level of subkeys for every key directly under HKEY_CLASSES_ROOT, so
        /// expanding those keys later finds their children already in place. The loop runs on the
        /// worker thread, but every registry read and node insertion runs on the UI thread through
        /// Invoke. If more than one top node has the HKEY_CLASSES_ROOT text, the last one is used.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            TreeNodeEx rNode = (TreeNodeEx)treeView1.Nodes[0];
            TreeNodeEx nodeClassRoot = null;

            foreach (TreeNodeEx tNode in rNode.Nodes)
            {
                if (_HKEY_CLASSES_ROOT.Equals(tNode.Text))
                {
                    nodeClassRoot = tNode;
                }
            }

            if (nodeClassRoot != null)
            {
                // TreeViewAddNodesForBackground adds one child with the given name under the given
                // node.
                ProcBridge bridge = new ProcBridge(TreeViewAddNodesForBackground);

                foreach (TreeNodeEx mNode in nodeClassRoot.Nodes)
                {
                    // The worker waits 100 ms before each key, which leaves the UI thread free for
                    // user input between keys. With 1,000 keys, this pause alone adds at least 100
                    // seconds.
                    System.Threading.Thread.Sleep(100);
                    // Each key is checked, filled and marked on the UI thread in one call, so an
                    // expansion by the user cannot fill it between the check and the mark.
                    this.Invoke((MethodInvoker)delegate
                    {
                        if (!mNode.SubFoldersAdded)
                        {
                            String[] tgtPaths = SplitRegRootPath(mNode.FullPath);
                            // When both parts of the path are empty there is nothing to open. The
                            // key is then left unmarked and is not read.
                            if (!tgtPaths[0].Equals("") || !tgtPaths[1].Equals(""))
                            {
                                RegMTN rm = new RegMTN(tgtPaths[0], false);
                                var items = rm.GetListSubKeyNames(tgtPaths[1]);
                                if (items != null)
                                {
                                    // Only lists longer than 30 names switch the cursor. For
                                    // example, 31 names set AppStarting and 30 names leave the
                                    // cursor unchanged.
                                    if (items.Length > 30)
                                    {
                                        Cursor.Current = Cursors.AppStarting;
                                    }

                                    foreach (String txtLine in items)
                                    {
                                        // Already on the UI thread, so Invoke adds each child
                                        // directly.
                                        this.Invoke(bridge, new Object[] { mNode, txtLine });
                                    }
                                }
                                // The key is marked even when GetListSubKeyNames returned null.
                                // Neither this loop nor a later expansion that checks
                                // SubFoldersAdded will query it again.
                                mNode.SubFoldersAdded = true;
                                rm.Close();
                            }
                        }
                    });
                }
            }
        }

        /// <summary>
        /// Startup sequence. The three paths are set first because InitFavorite and every favourite
        /// handler read and write _INI_FILE_PATH. The INI path is the startup folder plus the
        /// product name plus ".ini": for example, folder D:\App and product name Reg give
        /// D:\App\Reg.ini.
        /// </summary>
        private void InitRegPro()
        {
            this._PROJECT_NAME = Application.ProductName;
            this._APPLICATION_ROOT = Application.StartupPath;
            this._INI_FILE_PATH = this._APPLICATION_ROOT + "\\" + this._PROJECT_NAME + ".ini";

            // The image lists are prepared before the icons and favourites are set, because
            // AddFavoriteItem takes its image from imageList2.
            this.SetImageList();
            this.InitControl();
            this.SetControlIcon();
            this.InitFavorite();
            this.RefreshTreeView();
            this.RefreshListView();
            this.SetSettings();
        }

        /// <summary>
        /// Child nodes are added just before the node opens, so they are in place when it is drawn
        /// expanded.
        /// </summary>
        private void treeView1_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            TreeViewAddNodes((TreeNodeEx)e.Node);
        }

        private void treeView1_AfterExpand(object sender, TreeViewEventArgs e)
        {
            // Puts the cursor back after an expansion, including a large one in which the
            // background load set it to AppStarting.
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// A right click first selects the clicked node, so contextMenuStrip3 and its commands act
        /// on that node and not on the previous selection. The menu is assigned back here because
        /// treeView1_KeyDown clears it for the Apps key.
        /// </summary>
        private void treeView1_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.treeView1.SelectedNode = e.Node;
            }
            if (e.Button == MouseButtons.Right)
            {
                this.treeView1.SelectedNode = e.Node;

                this.treeView1.ContextMenuStrip = contextMenuStrip3;
            }
        }

        /// <summary>
        /// A double click and a selection change both load the node through TreeViewNodeClicked.
        /// </summary>
        private void treeView1_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            TreeViewNodeClicked((TreeNodeEx)e.Node);
        }

        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            TreeViewNodeClicked((TreeNodeEx)e.Node);
        }

        /// <summary>
        /// Renaming is refused for the computer node, for the five hive nodes and when no node is
        /// selected. Any other key may be renamed.
        /// </summary>
        private void treeView1_BeforeLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            if (treeView1.SelectedNode != null)
            {
                String nodePath = treeView1.SelectedNode.FullPath;
                // The hive roots are matched by their full path under the computer node.
                if (nodePath.Equals(_MY_COMPUTER_STR) ||
                    nodePath.Equals(_MY_COMPUTER_STR + "\\" + _HKEY_CLASSES_ROOT) || nodePath.Equals(_MY_COMPUTER_STR + "\\" + _HKEY_CURRENT_USER) ||
                    nodePath.Equals(_MY_COMPUTER_STR + "\\" + _HKEY_LOCAL_MACHINE) || nodePath.Equals(_MY_COMPUTER_STR + "\\" + _HKEY_USERS) || nodePath.Equals(_MY_COMPUTER_STR + "\\" + _HKEY_CURRENT_CONFIG))
                {
                    e.CancelEdit = true;
                }
            }
            else
            {
                e.CancelEdit = true;
            }
        }

        /// <summary>
        /// The rename is applied first. LabelEdit is then switched off so that ordinary clicks do
        /// not start an edit; edits start only from F2 or the rename commands, which switch it on.
        /// </summary>
        private void treeView1_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            this.AfterEditTreeViewItem(e);
            treeView1.LabelEdit = false;
        }

        /// <summary>
        /// F2 switches label editing on and starts editing the selected node. The Apps key clears
        /// the tree's ContextMenuStrip and shows contextMenuStrip3 beside the selected node; a
        /// right click in treeView1_NodeMouseClick assigns the menu back.
        /// </summary>
        private void treeView1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.F2 && treeView1.SelectedNode != null)
            {
                treeView1.LabelEdit = true;
                treeView1.SelectedNode.BeginEdit();
            }
            else if (e.KeyData == Keys.Apps && treeView1.SelectedNode != null)
            {
                this.treeView1.ContextMenuStrip = null;

                int x, y;
                // x is the node's horizontal centre and y is its top plus half the menu height,
                // less 5. For example, Bounds (20, 100, 80, …) and a menu height of 200 give (60,
                // 195), measured from the form.
                x = treeView1.SelectedNode.Bounds.X + (treeView1.SelectedNode.Bounds.Width / 2);
                y = treeView1.SelectedNode.Bounds.Y + (this.contextMenuStrip3.Height / 2) - 5;
                this.contextMenuStrip3.Show(this, new Point(x, y));
            }
        }

        /// <summary>
        /// Same keys for the value list. F2 renames the first selected row, and the Apps key shows
        /// contextMenuStrip2 relative to the list, 40 pixels in from the row's left edge and 5
        /// above its bottom. For example, Bounds (0, 34, …, 17) give (40, 46).
        /// </summary>
        private void listView1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.F2 && listView1.SelectedItems.Count > 0)
            {
                listView1.LabelEdit = true;
                listView1.SelectedItems[0].BeginEdit();
            }
            else if (e.KeyData == Keys.Apps && listView1.SelectedItems.Count > 0)
            {
                this.listView1.ContextMenuStrip = null;

                int x = listView1.SelectedItems[0].Bounds.X + 40;
                int y = listView1.SelectedItems[0].Bounds.Y + listView1.SelectedItems[0].Bounds.Height - 5;
                this.contextMenuStrip2.Show(listView1, new Point(x, y));
            }
        }

        /// <summary>
        /// The first row, index 0, can never be renamed in place.
        /// </summary>
        private void listView1_BeforeLabelEdit(object sender, LabelEditEventArgs e)
        {
            if (e.Item == 0)
            {
                e.CancelEdit = true;
            }
        }

        private void listView1_AfterLabelEdit(object sender, LabelEditEventArgs e)
        {
            this.AfterEditListViewItem(e.Label);
            // As in the tree, label editing is on only for one edit, by F2 or the rename commands
            // (on Mono this event also comes after a cancelled edit, with a null label).
            listView1.LabelEdit = false;
        }

        /// <summary>
        /// On a right click the menu is chosen by the list selection: contextMenuStrip1 (new value)
        /// when nothing is selected and contextMenuStrip2 (delete, rename) otherwise.
        /// </summary>
        private void listView1_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                int SelectedNum = listView1.SelectedItems.Count;
                if (SelectedNum == 0)
                {
                    this.listView1.ContextMenuStrip = this.contextMenuStrip1;
                }
                else
                {
                    this.listView1.ContextMenuStrip = this.contextMenuStrip2;
                }
            }
        }

        /// <summary>
        /// Updates the main menu's enabled states only when at least one row is selected. Clearing
        /// the selection leaves them as they were.
        /// </summary>
        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listView1.SelectedItems.Count > 0)
            {
                this.OpenMenuStrip_File();
                this.OpenMenuStrip_Edit();
                this.OpenMenuStrip_Display();
                this.OpenMenuStrip_Favorite();
                this.OpenMenuStrip_Tool();
                this.OpenMenuStrip_Help();
            }
        }

        /// <summary>
        /// Four menu handlers here all create a new key through CreateNewKey.
        /// </summary>
        private void キーToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CreateNewKey();
        }
        
        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            CreateNewKey();
        }

        private void キーToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            CreateNewKey();
        }

        private void キーKToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CreateNewKey();
        }

        /// <summary>
        /// Expand raises BeforeExpand, so treeView1_BeforeExpand loads the children before the node
        /// opens.
        /// </summary>
        private void 展開するToolStripMenuItem_Click(object sender, EventArgs e)
        {
            treeView1.SelectedNode.Expand();
        }

        /// <summary>
        /// Label editing is switched on just for this edit; treeView1_AfterLabelEdit switches it
        /// off again.
        /// </summary>
        private void 名前の変更ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            treeView1.LabelEdit = true;
            treeView1.SelectedNode.BeginEdit();
        }

        /// <summary>
        /// The command chooses what to delete by focus: the tree deletes a key and the list deletes
        /// a value. This relies on the tree or list keeping focus while the menu or toolbar is
        /// used. If neither has focus, nothing happens.
        /// </summary>
        private void 削除ToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            if (treeView1.Focused)
            {
                this.DeleteKey();
            }
            if (listView1.Focused)
            {
                this.DeleteValue();
            }
        }

        private void toolStripButton7_Click(object sender, EventArgs e)
        {
            if (treeView1.Focused)
            {
                this.DeleteKey();
            }
            if (listView1.Focused)
            {
                this.DeleteValue();
            }
        }

        /// <summary>
        /// The tree's context menu always deletes the key.
        /// </summary>
        private void 削除ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            this.DeleteKey();
        }

        /// <summary>
        /// Both edit commands open the editor for the selected value.
        /// </summary>
        private void 修正ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.EditValue();
        }

        private void 値の修正ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.EditValue();
        }

        /// <summary>
        /// A double click edits only when exactly one row is selected.
        /// </summary>
        private void listView1_DoubleClick(object sender, EventArgs e)
        {
            if (listView1.SelectedItems.Count == 1)
            {
                this.EditValue();
            }
        }

        /// <summary>
        /// The list's context menu renames the first selected row; listView1_AfterLabelEdit
        /// switches label editing off again.
        /// </summary>
        private void 名前の変更ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (listView1.SelectedItems.Count > 0)
            {
                listView1.LabelEdit = true;
                listView1.SelectedItems[0].BeginEdit();
            }
        }

        /// <summary>
        /// The Edit menu renames whatever the focused control has selected. The list also needs a
        /// row selected.
        /// </summary>
        private void 名前の変更ToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            if (treeView1.Focused)
            {
                treeView1.LabelEdit = true;
                treeView1.SelectedNode.BeginEdit();
            }
            if ((listView1.Focused) && (listView1.SelectedItems.Count > 0))
            {
                listView1.LabelEdit = true;
                listView1.SelectedItems[0].BeginEdit();
            }
        }

        /// <summary>
        /// The main menu, toolbar and both context menus route to one creation method per value
        /// type: string here, then binary, expandable string, multi-line string, DWORD and QWORD
        /// below, four handlers each.
        /// </summary>
        private void 文字列値ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            this.CreateStringValue();
        }

        private void 文字列値ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.CreateStringValue();
        }

        private void toolStripMenuItem3_Click(object sender, EventArgs e)
        {
            this.CreateStringValue();
        }

        private void 文字列値ToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            this.CreateStringValue();
        }

        private void tsmi_バイナリ値_Click(object sender, EventArgs e)
        {
            this.CreateBinaryValue();
        }

        private void ms_バイナリ値_Click(object sender, EventArgs e)
        {
            this.CreateBinaryValue();
        }

        private void cms1_tsmi_新規_バイナリー値_Click(object sender, EventArgs e)
        {
            this.CreateBinaryValue();
        }

        private void cms3_tsmi_新規_バイナリ値_Click(object sender, EventArgs e)
        {
            this.CreateBinaryValue();
        }

        private void 展開可能な文字列値ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.CreateExpandStrValue();
        }

        private void 展開可能な文字列値ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            this.CreateExpandStrValue();
        }

        private void toolStripMenuItem8_Click(object sender, EventArgs e)
        {
            this.CreateExpandStrValue();
        }

        private void 展開可能な文字列eToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.CreateExpandStrValue();
        }

        private void toolStripMenuItem7_Click(object sender, EventArgs e)
        {
            this.CreateMultiStrValue();
        }

        private void 複数行文字列値ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            this.CreateMultiStrValue();
        }

        private void 複数行文字列値ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.CreateMultiStrValue();
        }

        private void 複数行文字列値MToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.CreateMultiStrValue();
        }

        private void tsmi_DWORD値_Click(object sender, EventArgs e)
        {
            this.CreateDWordValue();
        }

        private void ms_DWORD値_Click(object sender, EventArgs e)
        {
            this.CreateDWordValue();
        }

        private void cms3_tsmi_新規_DWORD値_Click(object sender, EventArgs e)
        {
            this.CreateDWordValue();
        }

        private void cms1_tsmi_新規_DWORD値_Click(object sender, EventArgs e)
        {
            this.CreateDWordValue();
        }

        private void tsmi_QWORD値_Click(object sender, EventArgs e)
        {
            this.CreateQWordValue();
        }

        private void cms1_tsmi_新規_QWORD値_Click(object sender, EventArgs e)
        {
            this.CreateQWordValue();
        }

        private void cms3_tsmi_新規_QWORD値_Click(object sender, EventArgs e)
        {
            this.CreateQWordValue();
        }

        private void ms_QWORD値_Click(object sender, EventArgs e)
        {
            this.CreateQWordValue();
        }

        /// <summary>
        /// Both copy-key-name commands put the selected key's path on the clipboard.
        /// </summary>
        private void cms3_tsmi_キー名のコピー_Click(object sender, EventArgs e)
        {
            this.KeyPathToClipBoard();
        }

        private void ms_キー名のコピー_Click(object sender, EventArgs e)
        {
            this.KeyPathToClipBoard();
        }

        /// <summary>
        /// A click on the status bar copies the key name shown there. The second argument keeps the
        /// text on the clipboard after the program exits.
        /// </summary>
        private void statusStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            Clipboard.SetDataObject(this.tss_キー名.Text, true);
        }

        private void cms2_tsmi_削除_Click(object sender, EventArgs e)
        {
            this.DeleteValue();
        }

        /// <summary>
        /// Refresh follows focus. With the tree focused, it reloads from the top node. With the
        /// list focused, it reloads the values of the selected key.
        /// </summary>
        private void ms_最新の情報に更新_Click(object sender, EventArgs e)
        {
            if (treeView1.Focused)
            {
                TreeNodeEx rNode = (TreeNodeEx)treeView1.Nodes[0];
                UpdateTreeView(rNode);
            }

            if (listView1.Focused)
            {
                LoadToListView((TreeNodeEx)treeView1.SelectedNode);
            }
        }

        /// <summary>
        /// The button and the Enter key both open the path typed in the combo box. Empty text is
        /// ignored.
        /// </summary>
        private void tsButton_移動_Click(object sender, EventArgs e)
        {
            if (!tsCombo_キー.Text.Equals(""))
            {
                String txtLine = tsCombo_キー.Text;
                this.FocusParticularKey(txtLine, true);
            }
        }

        private void tsCombo_キー_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return && !tsCombo_キー.Text.Equals(""))
            {
                String txtLine = tsCombo_キー.Text;
                this.FocusParticularKey(txtLine, true);
            }
        }

        /// <summary>
        /// Moves the selection up to the parent key and loads it.
        /// </summary>
        private void tsButton_上へ_Click(object sender, EventArgs e)
        {
            if (treeView1.SelectedNode != null)
            {
                treeView1.SelectedNode = treeView1.SelectedNode.Parent;
                TreeViewNodeClicked((TreeNodeEx)treeView1.SelectedNode);
            }
        }

        /// <summary>
        /// Export only shows the save dialog; accepting a file raises FileOk, which starts the
        /// export. Cancelling does not raise FileOk.
        /// </summary>
        private void ms_エクスポート_Click(object sender, EventArgs e)
        {
            saveFileDialog1.ShowDialog();
        }

        private void cms3_tsmi_エクスポート_Click(object sender, EventArgs e)
        {
            saveFileDialog1.ShowDialog();
        }

        /// <summary>
        /// The chosen file is read later by ExportRegistry, which runs on the UI thread through
        /// backgroundWorker2.
        /// </summary>
        private void saveFileDialog1_FileOk(object sender, CancelEventArgs e)
        {
            backgroundWorker2.RunWorkerAsync();
        }

        /// <summary>
        /// After a 100 ms pause the worker asks the UI thread to run ExportRegistry. Invoke blocks
        /// the worker until the export returns, so the completion message below always follows a
        /// finished export.
        /// </summary>
        private void backgroundWorker2_DoWork(object sender, DoWorkEventArgs e)
        {
            System.Threading.Thread.Sleep(100);

            ImExBridge exBridge = new ImExBridge(ExportRegistry);
            this.Invoke(exBridge);

            // The resource string holds the title before the comma and the message after it, as in
            // DeleteFavorite.
            String[] msgStr = Resources.CFM_MSG_J_006.Split(',');
            // The completion message is shown on the UI thread once the export returns, so it is
            // modal and no second export can start the busy worker while it is open.
            this.Invoke(new Func<DialogResult>(() => MessageBox.Show(msgStr[1] + "　　", msgStr[0], MessageBoxButtons.OK, MessageBoxIcon.Information)));
        }

        /// <summary>
        /// Import mirrors export: openFileDialog1's FileOk starts backgroundWorker3.
        /// </summary>
        private void ms_インポート_Click(object sender, EventArgs e)
        {
            openFileDialog1.ShowDialog();
        }

        private void openFileDialog1_FileOk(object sender, CancelEventArgs e)
        {
            backgroundWorker3.RunWorkerAsync();
        }

        /// <summary>
        /// Runs ImportRegistry on the UI thread after a 100 ms pause. No completion message is
        /// shown here.
        /// </summary>
        private void backgroundWorker3_DoWork(object sender, DoWorkEventArgs e)
        {
            System.Threading.Thread.Sleep(100);

            ImExBridge imBridge = new ImExBridge(ImportRegistry);
            this.Invoke(imBridge);
        }

        /// <summary>
        /// The main menu and the tree's context menu pass true to SearchRegistry, while the toolbar
        /// button passes false.
        /// </summary>
        private void ms_検索_Click(object sender, EventArgs e)
        {
            this.SearchRegistry(true);
        }

        private void tsButton_検索_Click(object sender, EventArgs e)
        {
            this.SearchRegistry(false);
        }

        private void cms3_tsmi_検索_Click(object sender, EventArgs e)
        {
            this.SearchRegistry(true);
        }

        /// <summary>
        /// A double click on a data row opens the key stored in the first column. RowIndex is -1
        /// for the header row, which is ignored.
        /// </summary>
        private void dgv_検索_キー_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex > -1)
            {
                this.FocusParticularKey((String)dgv_検索_キー[0, e.RowIndex].Value, true);
            }
        }

        /// <summary>
        /// The key must be opened first so that the list holds its values. Only then can the value
        /// named in the second column be selected.
        /// </summary>
        private void dgv_検索_名前_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex > -1)
            {
                this.FocusParticularKey((String)dgv_検索_名前[0, e.RowIndex].Value, true);
                this.FocusParticularEntry((String)dgv_検索_名前[1, e.RowIndex].Value);
            }
        }

        private void dgv_検索_データ_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex > -1)
            {
                this.FocusParticularKey((String)dgv_検索_データ[0, e.RowIndex].Value, true);
                this.FocusParticularEntry((String)dgv_検索_データ[1, e.RowIndex].Value);
            }
        }

        /// <summary>
        /// Entering any cell selects its whole row, so the Enter-key handlers can read
        /// SelectedRows[0] as the current row.
        /// </summary>
        private void dgv_検索_キー_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            dgv_検索_キー.Rows[e.RowIndex].Selected = true;
        }

        /// <summary>
        /// Enter is suppressed so the grid keeps its row instead of moving down, and the selected
        /// row's key is opened.
        /// </summary>
        private void dgv_検索_キー_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                e.SuppressKeyPress = true;
                if (dgv_検索_キー.SelectedRows.Count > 0)
                {
                    int index = dgv_検索_キー.SelectedRows[0].Index;
                    if (index > -1)
                    {
                        this.FocusParticularKey((String)dgv_検索_キー[0, index].Value, true);
                    }
                }
            }
        }

        private void dgv_検索_名前_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            dgv_検索_名前.Rows[e.RowIndex].Selected = true;
        }

        /// <summary>
        /// Same as the key grid, but after opening the key it also selects the value named in the
        /// second column.
        /// </summary>
        private void dgv_検索_名前_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                e.SuppressKeyPress = true;
                if (dgv_検索_名前.SelectedRows.Count > 0)
                {
                    int index = dgv_検索_名前.SelectedRows[0].Index;
                    if (index > -1)
                    {
                        this.FocusParticularKey((String)dgv_検索_名前[0, index].Value, true);
                        this.FocusParticularEntry((String)dgv_検索_名前[1, index].Value);
                    }
                }
            }
        }

        /// <summary>
        /// Selects the whole row when a cell is entered, as in the other two search grids.
        /// </summary>
        private void dgv_検索_データ_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            dgv_検索_データ.Rows[e.RowIndex].Selected = true;
        }
    }
}
