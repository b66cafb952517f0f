/*
 * A tree node for registry keys that adds only a SubFoldersAdded flag, false until set, marking
 * whether its subkey child nodes were already added. Both constructors pass straight to TreeNode.
 */
using System;
using System.Windows.Forms;

namespace RegPro.Library
{
    /// <summary>
    /// 子フォルダの取得状態を持つツリーノード
    /// </summary>
    public class TreeNodeEx : TreeNode
    {
        /// <summary>
        /// 子フォルダ（サブキー）のノードを取得済みか
        /// </summary>
        public bool SubFoldersAdded;

        public TreeNodeEx(string text)
            : base(text)
        {
        }

        public TreeNodeEx(string text, int imageIndex, int selectedImageIndex)
            : base(text, imageIndex, selectedImageIndex)
        {
        }
    }
}
