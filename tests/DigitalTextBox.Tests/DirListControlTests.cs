/*
 * Creates a temporary folder with a PNG, a JPEG, a text file and a subfolder, and points
 * XDG_DESKTOP_DIR at it so that the tree's Desktop node is that folder. Each test then selects
 * nodes or types paths and checks what DirListControl passes to its three callbacks, which are
 * recorded in fields. It also checks the warning shown before a large folder and what Refresh
 * leaves out when settings are off. Dispose restores the variable and deletes the folder.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static DigitalTextBox.Tests.Host;

namespace DigitalTextBox.Tests
{
    /// <summary>
    /// A folder with two images, a text file and a subfolder, shown as the tree's Desktop.
    /// </summary>
    public class DirListControlTests : IDisposable
    {
        readonly string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        readonly string[] images;
        /// <summary>
        /// The previous value is kept so that Dispose can restore it.
        /// </summary>
        readonly string desktop = Environment.GetEnvironmentVariable("XDG_DESKTOP_DIR");
        readonly DirListControl dir;
        readonly TreeView tree;
        /// <summary>
        /// handed, small, large and shown record what the callbacks received; null or empty means
        /// that callback was not called.
        /// </summary>
        string[] handed;
        ImageList small, large;
        readonly List<string> shown = new List<string>();

        public DirListControlTests()
        {
            Directory.CreateDirectory(Path.Combine(folder, "sub"));
            images = new[] { Path.Combine(folder, "a.png"), Path.Combine(folder, "b.jpg") };
            using (var bitmap = new Bitmap(40, 20))
            {
                bitmap.Save(images[0], ImageFormat.Png);
                bitmap.Save(images[1], ImageFormat.Jpeg);
            }
            File.WriteAllText(Path.Combine(folder, "note.txt"), "not an image");
            // Set before the control is created and shown, so the tree takes this folder as
            // Desktop.
            Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", folder);
            dir = new DirListControl();
            Show(dir);
            tree = Find<TreeView>(dir);
            dir.ShowSelectedImage = path => shown.Add(path);
            dir.ShowSelectedImageListInDir_LaterDisplay = paths => handed = paths;
            dir.ShowSelectedImageListInDir = (smallList, largeList, paths) => { small = smallList; large = largeList; handed = paths; };
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", desktop);
            Directory.Delete(folder, true);
        }

        TreeNode Desktop
        {
            // Nodes are keyed by full path, with the Desktop folder placed under the Local root.
            get { return tree.Nodes["Local"].Nodes[folder]; }
        }

        static IEnumerable<string> Names(TreeNode node)
        {
            return node.Nodes.Cast<TreeNode>().Select(n => n.Name);
        }

        void Enter(string path)
        {
            TextBox input = Find<TextBox>(dir);
            input.Text = path;
            // A carriage return typed into the path box acts as pressing Enter.
            Type(input, "\r");
        }

        void AssertImagesHanded(bool withImageLists)
        {
            // Only the two image files are handed, not note.txt or the subfolder; a.png sorts
            // before b.jpg, so images is already in order.
            Assert.Equal(images, handed.OrderBy(p => p));
            if (withImageLists)
            {
                foreach (ImageList list in new[] { small, large })
                {
                    // Both image lists are keyed by each image's full path.
                    Assert.Equal(images, list.Images.Keys.Cast<string>().OrderBy(p => p));
                }
            }
        }

        [Fact]
        public void SelectingTheFolderListsItAndHandsOverItsImages()
        {
            tree.SelectedNode = Desktop;
            // Desktop's child nodes are named by full path and include plain files and the
            // subfolder.
            Assert.Equal(new[] { "a.png", "b.jpg", "note.txt", "sub" }.Select(n => Path.Combine(folder, n)), Names(Desktop).OrderBy(n => n));
            AssertImagesHanded(false);
            // With the default later-display setting, only paths are handed and no image lists.
            Assert.Null(small);

            dir.imageProp.X_IslaterDisplayImage = false;
            handed = null;
            // Selecting Local first makes the Desktop selection a real change, so the callbacks
            // run again under the new setting.
            tree.SelectedNode = tree.Nodes["Local"];
            tree.SelectedNode = Desktop;
            AssertImagesHanded(true);
        }

        [Fact]
        public void SelectingAnImageFileShowsIt()
        {
            tree.SelectedNode = Desktop.Nodes[images[1]];
            // Selecting an image file node shows just that file, once.
            Assert.Equal(new[] { images[1] }, shown);
        }

        [Fact]
        public void EnterOnATypedPathHandsOverWhatItNames()
        {
            dir.imageProp.X_IslaterDisplayImage = false;
            Enter(folder);
            AssertImagesHanded(true);
            Enter(images[0]);
            Assert.Equal(new[] { images[0] }, shown);

            handed = null;
            Enter("");
            Enter(Path.Combine(folder, "missing"));
            // Neither an empty path nor a missing one reaches any callback.
            Assert.Null(handed);
            Assert.Single(shown);
        }

        [Fact]
        public void ALargeFolderAsksOnceAndADialogKeepsTheTree()
        {
            dir.imageProp.X_IslaterDisplayImage = false;
            // A limit of 1 makes the folder's two images exceed it, so a warning is expected.
            dir.imageProp.X_OnlyShowListMaxValue = 1;
            TreeNode local = tree.Nodes[0];
            var captions = new List<string>();
            Answer(box =>
            {
                captions.Add(box.Text);
                // Every dialog that opens is confirmed, and its caption is recorded.
                Find<Button>(box, b => b.Text == "Yes" || b.Text == "OK").PerformClick();
            }, () => Enter(folder));
            Assert.Equal(new[] { "Warning" }, captions);
            // After confirming, the paths are still handed, but both image lists stay empty.
            AssertImagesHanded(false);
            Assert.Empty(small.Images);
            Assert.Empty(large.Images);
            // The same root node object shows that the tree was not rebuilt.
            Assert.Same(local, tree.Nodes[0]);
        }

        [Fact]
        public void RefreshLeavesOutWhatTheSettingsTurnOff()
        {
            dir.imageProp.X_IsShowFile = false;
            dir.Refresh();
            // With files hidden, Desktop lists only its subfolder.
            Assert.Equal(new[] { Path.Combine(folder, "sub") }, Names(Desktop));

            dir.imageProp.X_ShowSpecialFolder = false;
            dir.imageProp.X_IsShowDisk = false;
            dir.imageProp.X_IsSupportNetwork = false;
            dir.Refresh();
            TreeNode local = Assert.Single(tree.Nodes.Cast<TreeNode>());
            TreeNode computer = Assert.Single(local.Nodes.Cast<TreeNode>());
            // With special folders, disks and network turned off, only Local remains, with one
            // child that has no nodes.
            Assert.Empty(computer.Nodes);
        }

        [Fact]
        public void SelectingTheNetworkRootKeepsTheShare()
        {
            TreeNode network = tree.Nodes["Network"];
            tree.SelectedNode = network;
            // After selection, the network root still holds exactly its one preset share node.
            Assert.Equal(new[] { @"\\fileserver.example\Temporary_Storage" }, Names(network));
        }
    }
}
