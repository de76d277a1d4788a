/*
 * Puts a folder tree above the file list inherited from the base pane, with one root node per
 * drive. Folder nodes are filled lazily: each starts with a placeholder child, and its real sub
 * folders are read on its first expansion. Selecting a node lists that folder's files in the base
 * list, and files opened there come back through OpenFiles to the documentOpen event.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace DRARINIX.DRARINIXControls
{
    /// <summary>
    /// Explorer pane: the drives and folders of the computer as a tree, and the files of the
    /// selected folder below it. Opening a file raises documentOpen.
    /// </summary>
    public class DRARINIXExplorerBar : DRARINIXFolderPaneBase
    {
        public delegate void Document_OpenFile(string[] files, bool isQuickView);

        public event Document_OpenFile documentOpen;

        private readonly Form m_owner;
        private readonly TreeView m_folderTree;

        public DRARINIXExplorerBar(Form owner)
        {
            m_owner = owner;
            this.Text = "Explorer";

            m_folderTree = new TreeView();
            m_folderTree.Dock = DockStyle.Fill;
            m_folderTree.HideSelection = false;
            m_folderTree.BeforeExpand += new TreeViewCancelEventHandler(FolderTree_BeforeExpand);
            m_folderTree.AfterSelect += new TreeViewEventHandler(FolderTree_AfterSelect);

            SplitContainer split = new SplitContainer();
            split.Dock = DockStyle.Fill;
            split.Orientation = Orientation.Horizontal;
            split.Panel1.Controls.Add(m_folderTree);
            split.Panel2.Controls.Add(m_fileList);
            this.Controls.Add(split);

            foreach (DriveInfo drive in DriveInfo.GetDrives())
            {
                AddFolderNode(m_folderTree.Nodes, drive.Name, drive.Name);
            }
        }

        private static void AddFolderNode(TreeNodeCollection nodes, string text, string path)
        {
            TreeNode node = new TreeNode(text);
            node.Tag = path;
            // A placeholder child gives the node its expand button; the real children are read
            // when the node is first expanded.
            node.Nodes.Add(new TreeNode());
            nodes.Add(node);
        }

        private void FolderTree_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            TreeNode node = e.Node;
            // A node still holding only the placeholder, a child with no Tag, is filled once;
            // afterwards its children carry paths, so later expansions read nothing.
            if (node.Nodes.Count == 1 && node.Nodes[0].Tag == null)
            {
                node.Nodes.Clear();
                try
                {
                    foreach (string dir in Directory.GetDirectories((string)node.Tag))
                    {
                        // Hidden sub folders are left out; a folder that can't be read or has
                        // vanished leaves the node with no children, because the catches below
                        // swallow the error.
                        if ((File.GetAttributes(dir) & FileAttributes.Hidden) == 0)
                            AddFolderNode(node.Nodes, Path.GetFileName(dir), dir);
                    }
                }
                catch (UnauthorizedAccessException)
                {
                }
                catch (IOException)
                {
                }
            }
        }

        private void FolderTree_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // False lists only files, since the tree itself already shows the sub folders.
            ShowFolder(e.Node.Tag as string, false);
        }

        protected override void OpenFiles(string[] files, bool isQuickView)
        {
            if (documentOpen != null)
                documentOpen(files, isQuickView);
        }
    }
}
