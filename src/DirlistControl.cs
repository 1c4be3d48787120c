/*
 * Shows local folders and, optionally, one network share in a TreeView, and passes the image files
 * of a chosen folder to whatever the host hooks onto the public delegates. LoadDirInfo builds the
 * roots, the special folders and the drive list. Selecting a node clears it and lists it again
 * through ShowDirInfoByPath, which adds file nodes and then folder nodes and may recurse into
 * them. ShowFilesInDir opens each file to test whether it is an image, collects the paths and,
 * unless only the list is wanted, previews into two ImageLists, then calls one of the list
 * delegates. A path typed into the text box lists a folder or shows a file the same way, without
 * touching the tree. The fields selectItem, files, dirInfo and i are shared between these methods,
 * and imageProp's flags steer every step; some of those flags are also written during a listing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace DigitalTextBox
{
    public partial class DirListControl : UserControl

    {
        public enum LoginResultType
        {
            LogonCancel = 0,
            LogonOk,
            HasLogon,
            InvalidServerName,
            InvalidUsrenameOrPwd,
            InvalidLogon
        }

        /// <summary>
        /// Key and label of the single fixed share node that LoadDirInfo puts under the Network
        /// root and lists at once.
        /// </summary>
        private const string TestNetworkNode = @"\\fileserver.example\Temporary_Storage";

        private string localNodeName = "Local";

        private string networkNodeName = "Network";

        /// <summary>
        /// Changing this after the tree is built doesn't rename the existing root; only Refresh,
        /// through LoadDirInfo, rebuilds it under the new name, while treeView1_AfterSelect
        /// compares node texts against the new value straight away.
        /// </summary>
        public string LocalNodeName
        {
            get { return localNodeName; }
            set { localNodeName = value; }
        }

        /// <summary>
        /// ShowRemoteDir finds the Network root by this key, so the value must match the root that
        /// LoadDirInfo last built.
        /// </summary>
        public string NetworkNodeName
        {
            get { return networkNodeName; }
            set { networkNodeName = value; }
        }

        /// <summary>
        /// Callbacks the host assigns; each one stays null until set, and every call site checks
        /// for null before calling.
        /// </summary>
        public delegate void Del_ShowSelectedImage(string imageFile);
        /// <summary>
        /// Receives the small and large preview lists, with images keyed by full file path,
        /// together with the paths of the image files in the listed folder.
        /// </summary>
        public delegate void Del_ShowSelectedImageListInDir(ImageList smallImageList, ImageList largeImageList, string[] imageURL);
        /// <summary>
        /// Used instead of the list delegate when X_IslaterDisplayImage is set; no previews are
        /// loaded then, and the receiver gets the paths alone.
        /// </summary>
        public delegate void Del_ShowSelectedImageListInDir_LaterDisplay(string[] imageURL);
        public Del_ShowSelectedImage ShowSelectedImage = null;
        public Del_ShowSelectedImageListInDir ShowSelectedImageListInDir = null;
        public Del_ShowSelectedImageListInDir_LaterDisplay ShowSelectedImageListInDir_LaterDisplay = null;
        /// <summary>
        /// Read by every listing step; X_OnlyShowList and X_AnsweredForPerfromance are also written
        /// during a listing and reset on each selection.
        /// </summary>
        public DirListControlProperty imageProp = new DirListControlProperty();

        public DirListControl()
        {
            InitializeComponent();
            // The bar is made visible only while ShowFilesInDir reads a folder.
            progressBar1.Visible = false;
            // Field initializers have already run, so the first tree is built from imageProp's
            // defaults; settings the host changes later appear only after Refresh.
            LoadDirInfo();
        }

        public override void Refresh()
        {
            base.Refresh();
            // Rebuilds the whole tree from scratch, dropping every listing made so far, except
            // while Enabled is changing.
            if (!enabledChanging) LoadDirInfo();
        }

        // Mono refreshes every control of a form that a dialog enables or disables: that only repaints.
        private bool enabledChanging;

        protected override void OnEnabledChanged(EventArgs e)
        {
            // The flag brackets the base call so that a Refresh it triggers only repaints; finally
            // clears the flag even if a handler throws.
            enabledChanging = true;
            try
            {
                base.OnEnabledChanged(e);
            }
            finally
            {
                enabledChanging = false;
            }
        }

        public void CollpasseAll()
        {
            this.treeView1.CollapseAll();
        }

        public void ExpandAll()
        {
            // Expands only nodes that already have children; a folder gets children only once it
            // is listed, so unlisted folders show nothing.
            this.treeView1.ExpandAll();
        }

        /// <summary>
        /// Returns the server part of a UNC path by searching for a backslash from index 2, past
        /// the leading pair: for \\srv\share\a it finds index 5 and returns \\srv. A path with no
        /// further backslash throws.
        /// </summary>
        private string GetServerNameFromFullPath(string FullPath)
        {
            string result = string.Empty;
            int i = FullPath.IndexOf(@"\", 2);
            if (i != -1)
            {
                result = FullPath.Substring(0, i);
            }
            else
            {
                throw new Exception("not valid path");

            }
            return result;
        }

        private void ShowDirStructInRemoteComputerInThisNode(TreeNode node)
        {
        }

        /// <summary>
        /// True only for a bare server path that starts with two backslashes, has more characters
        /// and contains no further backslash: \\srv is true, while \\ and \\srv\share are false.
        /// </summary>
        private bool IsRemoteComputer(string input)
        {
            bool ret = false;
            if (input.StartsWith(@"\\"))
            {
                if (input.IndexOf(@"\", 2) == -1 && input.Length > 2)
                {
                    ret = true;
                }
            }
            return ret;
        }

        /// <summary>
        /// The counterpart for a path below a server: \\srv\share is true, \\srv is false.
        /// </summary>
        private bool IsRemoteDirectory(string input)
        {
            bool ret = false;
            if (input.StartsWith(@"\\"))
            {
                if (input.IndexOf(@"\", 2) != -1 && input.Length > 2)
                {
                    ret = true;
                }
            }
            return ret;
        }

        private void ShowRemoteDir(string remotePath)
        {
            // Adds a node keyed and labelled by the path, with icon 8, under the Network root;
            // paths shorter than three characters are ignored. LoadDirInfo creates that root only
            // when X_IsSupportNetwork is set.
            if (remotePath.Length < 3) return;
            string server = string.Empty;
            int i = remotePath.IndexOf(@"\", 2);
            if (i != -1)
            {
                server = remotePath.Substring(0, i);
            }
            treeView1.Nodes[networkNodeName].Nodes.Add(remotePath, remotePath, 8, 8);
        }
        private void LoadDirInfo()
        {
            // Starting from an empty tree, it adds the Local root, the optional Network root, the
            // MyComputer node, the special folders and then the drives.
            this.treeView1.Nodes.Clear();

            TreeNode localParentNode = new TreeNode(localNodeName, 4, 4);
            localParentNode.Name = localNodeName;

            treeView1.Nodes.Add(localParentNode);

            // The share node is listed as soon as it is added, so every rebuild reads the share
            // over the network.
            if (imageProp.X_IsSupportNetwork)
            {
                TreeNode networkParentNode = new TreeNode(networkNodeName, 4, 4);
                treeView1.Nodes.Add(networkParentNode);
                networkParentNode.Name = networkNodeName;

                networkParentNode.Nodes.Add(TestNetworkNode, TestNetworkNode, 8, 8);
                TreeNode networkNode = networkParentNode.Nodes[TestNetworkNode];
                ShowDirInfoByPath(networkNode);
            }

            // The key imageProp.MyComputer is what ShowDirInfoByPath recognises in order to fill
            // this node with drives instead of reading a directory.
            localParentNode.Nodes.Add(imageProp.MyComputer, imageProp.MyComputer, 2, 2);


            // Each special folder is keyed by its resolved path, labelled with imageProp's display
            // name and listed at once; its icon index picks Desktop.ico, MyDocument2.png,
            // History.png, folder_gear.ico or folder_document.ico from imageList1.
            if (imageProp.X_ShowSpecialFolder)
            {
                string tempKey = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
                localParentNode.Nodes.Add(tempKey, imageProp.Desktop, 3, 3);
                TreeNode Desktop = localParentNode.Nodes[tempKey];
                ShowDirInfoByPath(Desktop);

                tempKey = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                localParentNode.Nodes.Add(tempKey, imageProp.MyDocument, 6, 6);
                TreeNode MyDocument = localParentNode.Nodes[tempKey];
                ShowDirInfoByPath(MyDocument);

                tempKey = Environment.GetFolderPath(Environment.SpecialFolder.History);
                localParentNode.Nodes.Add(tempKey, imageProp.MyHistory, 7, 7);
                TreeNode history = localParentNode.Nodes[tempKey];
                ShowDirInfoByPath(history);

                tempKey = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                localParentNode.Nodes.Add(tempKey, imageProp.MyApplicationData, 8, 8);
                TreeNode application = localParentNode.Nodes[tempKey];
                ShowDirInfoByPath(application);

                tempKey = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);
                localParentNode.Nodes.Add(tempKey, imageProp.MyPicture, 9, 9);
                TreeNode myPicture = localParentNode.Nodes[tempKey];
                ShowDirInfoByPath(myPicture);
            }

            if (imageProp.X_IsShowDisk)
            {
                // The drives are added here so that the loop below has nodes to walk; with
                // X_IsShowDisk off, that loop finds no children.
                GetDiskInfo(localParentNode.Nodes[imageProp.MyComputer]);
            }

            if (imageProp.X_IsNeedShowFirstLayerDir)
            {
                // Each drive root is listed one level down, or through its whole tree when
                // X_IsAllowRecurise is set; ShowDirInfoByPath logs its own failures, so a drive
                // that can't be read keeps an empty node.
                foreach (TreeNode subNode in localParentNode.Nodes[imageProp.MyComputer].Nodes)
                {
                    try
                    {
                        ShowDirInfoByPath(subNode);
                        // A drive keeps the icon that GetDiskInfo gave its type.
                        subNode.ImageIndex = subNode.SelectedImageIndex;
                    }
                    catch (System.Exception ex)
                    {

                        System.Diagnostics.Debug.WriteLine(ex.Message);
                    }
                }
            }
        }

        private void GetDiskInfo(TreeNode myComputer)
        {
            // Each root string, such as C:\, becomes both key and text of a node. The icon is 18
            // for optical drives, 17 for removable ones and 2 for the rest; the switch names all
            // seven DriveType values, so every drive gets a node.
            string[] disks = Environment.GetLogicalDrives();

            foreach (string disk in disks)
            {
                DriveInfo diskCtrl = new DriveInfo(disk);

                switch (diskCtrl.DriveType)
                {
                    case DriveType.CDRom:
                        myComputer.Nodes.Add(disk, disk, 18, 18);
                        break;
                    case DriveType.Fixed:
                        myComputer.Nodes.Add(disk, disk, 2, 2);
                        break;
                    case DriveType.Network:
                        myComputer.Nodes.Add(disk, disk, 2, 2);
                        break;
                    case DriveType.NoRootDirectory:
                        myComputer.Nodes.Add(disk, disk, 2, 2);
                        break;
                    case DriveType.Ram:
                        myComputer.Nodes.Add(disk, disk, 2, 2);
                        break;
                    case DriveType.Removable:
                        myComputer.Nodes.Add(disk, disk, 17, 17);
                        break;
                    case DriveType.Unknown:
                        myComputer.Nodes.Add(disk, disk, 2, 2);
                        break;
                }
            }
        }

        private void ShowDirInfoByPath(TreeNode parentNode)
        {
            try
            {
                //just support show first folder.
                if (parentNode.Nodes.Count > 0) return;

                // selectItem passes the path to ShowImageObjectDirectlyBySelectedKey, which reads
                // the field and takes no parameter; recursion below overwrites it with each
                // child's path.
                selectItem = parentNode.Name;

                // The MyComputer node has no path of its own, so its key sends it to the drive
                // list.
                if (selectItem == imageProp.MyComputer)
                {
                    GetDiskInfo(parentNode);
                    return;
                }

                // A name that is not an existing directory is taken as a file and sent to
                // ShowSelectedImage if it opens as an image. The directory calls after it then
                // throw for that file, and the catch ends the call with the bar hidden.
                if(!IsDirectory(selectItem))
                {
                    ShowImageObjectDirectlyBySelectedKey();
                }
                ShowFilesInDir(parentNode);

                // If a list delegate threw inside ShowFilesInDir, this line and the recursion are
                // skipped, so the node keeps its files but gets no subfolders.
                ShowDir(Directory.GetDirectories(selectItem), parentNode);//一定是必须在file处理之后,因为需要调用事件是生成的treenode对应treeview
                                                                          //显示文件夹的其它方法不行
                //将所有的节点展开一层。
                //这个是顺序执行，执行完成之后，则执行子节点，一层一层Expand.

                //增加对于子目录是否也要执行相应的事件。
                ShowDirsOrFilesRecurise(parentNode);

                progressBar1.Visible = false;
            }
            catch (Exception ex)
            {
                progressBar1.Visible = false;
                // Every failure inside a listing, including the wrapped delegate errors, is only
                // written to the debug output.
                System.Diagnostics.Debug.WriteLine(ex.Message);
            }

        }

        private void ShowFilesInDir(TreeNode parentNode)
        {
            // Reads the folder named by the node's key, adds one document-icon node for every
            // file, image or not, and gathers the images for the delegates.
            if (imageProp.X_IsShowFile)
            {
                // dirInfo and files are fields, and the later loops read this.files through them.
                // Another listing that runs in between replaces them.
                dirInfo = new DirectoryInfo(parentNode.Name); //仍然需要调用一次,得到一个实际的结果.不能在event里面传递参数,时机问题...
                files = dirInfo.GetFiles();
                progressBar1.Visible = true;
                progressBar1.Maximum = files.Length;
                progressBar1.Minimum = 0;
                ImageList largerImgLst = new ImageList();
                largerImgLst.ColorDepth = ColorDepth.Depth24Bit;
                largerImgLst.ImageSize = new Size(imageProp.X_ImagePreviewWidth, imageProp.X_ImagePreviewHeight);
                
                ImageList smaller = new ImageList();
                smaller.ColorDepth = ColorDepth.Depth24Bit;
                smaller.ImageSize = new Size(imageProp.X_ImagePreviewSmallWidth, imageProp.X_ImagePreviewSmallHeight);
                LinkedList<string> imgLists = new LinkedList<string>();
                int i = 0;
                foreach (FileInfo file in files)
                {
                    i++;
                    // The file name is the text and the full path the key, so selecting this node
                    // later goes through ShowDirInfoByPath's file branch.
                    TreeNode node = new TreeNode(file.Name);
                    node.Name = file.FullName;
                    node.ImageIndex = 0;
                    node.SelectedImageIndex = 0;
                    parentNode.Nodes.Add(node);
                  
                    // All files are counted, not only images. For example, with
                    // X_OnlyShowListMaxValue at 100 and 150 files, the question comes on the first
                    // file, and X_AnsweredForPerfromance keeps it from coming again until the next
                    // selection. Yes sets X_OnlyShowList, so from then on AddImageFile stores
                    // paths only.
                    if (this.files.Length > imageProp.X_OnlyShowListMaxValue)
                    {
                        if (!(imageProp.X_OnlyShowList || imageProp.X_AnsweredForPerfromance))
                        {
                            imageProp.X_AnsweredForPerfromance = true;
                            if (System.Windows.Forms.MessageBox.Show("The dir has large mount of image files ,Recommend you press 'Yes' to See the image list only.", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                imageProp.X_OnlyShowList = true;
                            }
                        }
                    }
                    AddImageFile(file, imgLists, smaller, largerImgLst);
                
                    // i runs from 1 to files.Length, which equals Maximum, so Value stays in range.
                    // An empty folder skips the loop and leaves Maximum at 0.
                    progressBar1.Value = i;
                }

                // Copies the paths in insertion order, which follows the order that GetFiles
                // returned.
                string[] imgList = new string[imgLists.Count];
                i = 0;
                foreach (string s in imgLists)
                {
                    imgList[i] = s;
                    i++;
                }

                //显示list,同时如果是自动显示第一项,则显示第一项的图片.
                //不是自动显示第一项的话,则不显示第一项的略缩图
                if (imageProp.X_IslaterDisplayImage) 
                {
                        {
                            if (ShowSelectedImageListInDir_LaterDisplay!=null)
                            {

                                try
                                {
                                    // Exceptions from this handler are logged and swallowed here,
                                    // whereas the string overload rethrows them.
                                    ShowSelectedImageListInDir_LaterDisplay(imgList);
                                }
                                catch(Exception ex)
                                {
                                    System.Diagnostics.Debug.WriteLine(ex.Message);
                                }
                            }
                        }

                    }
            else
                    {
                        if (this.ShowSelectedImageListInDir!=null)
                        {
                            try
                            {
                                this.ShowSelectedImageListInDir(smaller, largerImgLst, imgList);
                            }
                            catch
                            {
                                // Any handler exception is replaced by a generic Exception, and
                                // only that message reaches ShowDirInfoByPath's catch.
                                throw new Exception("External Delegate Hander Error");
                            }
                        }
                    }

            }
        }

        private void ShowFilesInDir(string path)
        {

            // Same flow as the TreeNode overload but for a typed path: no nodes are added, and a
            // path that isn't a directory gets a message box instead of an exception.
            if (imageProp.X_IsShowFile)
            {
                if (!IsDirectory(path))
                {
                    MessageBox.Show("Invalid Directory");
                }
                else
                {
                    dirInfo = new DirectoryInfo(path); //仍然需要调用一次,得到一个实际的结果.不能在event里面传递参数,时机问题...
                    files = dirInfo.GetFiles();
                    progressBar1.Visible = true;
                    progressBar1.Maximum = files.Length;
                    progressBar1.Minimum = 0;
                    ImageList largerImgLst = new ImageList();
                    largerImgLst.ColorDepth = ColorDepth.Depth24Bit;
                    largerImgLst.ImageSize = new Size(imageProp.X_ImagePreviewWidth, imageProp.X_ImagePreviewHeight);
                    ImageList smaller = new ImageList();
                    smaller.ColorDepth = ColorDepth.Depth24Bit;
                    smaller.ImageSize = new Size(imageProp.X_ImagePreviewSmallWidth, imageProp.X_ImagePreviewSmallHeight);
                    LinkedList<string> imgLists = new LinkedList<string>();
                    int i = 0;
                    foreach (FileInfo file in files)
                    {
                        i++;
           
                        // Asks the same one-time question, with the same flags, as the TreeNode
                        // overload.
                        if (this.files.Length > imageProp.X_OnlyShowListMaxValue)
                        {
                            if (!(imageProp.X_OnlyShowList || imageProp.X_AnsweredForPerfromance))
                            {
                                imageProp.X_AnsweredForPerfromance = true;
                                if (System.Windows.Forms.MessageBox.Show("The dir has large mount of image files ,Recommend you press 'Yes' to See the image list only.", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                {
                                    imageProp.X_OnlyShowList = true;
                                }
                            }
                        }
                        AddImageFile(file, imgLists, smaller, largerImgLst);

                        // The bar climbs to files.Length; textBox1_KeyPress hides it once the call
                        // returns.
                        progressBar1.Value = i;
                    }

                    string[] imgList = new string[imgLists.Count];
                    i = 0;
                    foreach (string s in imgLists)
                    {
                        imgList[i] = s;
                        i++;
                    }

                    //显示list,同时如果是自动显示第一项,则显示第一项的图片.
                    //不是自动显示第一项的话,则不显示第一项的略缩图
                    if (imageProp.X_IslaterDisplayImage)
                    {
                        {
                            if (ShowSelectedImageListInDir_LaterDisplay != null)
                            {

                                try
                                {
                                    ShowSelectedImageListInDir_LaterDisplay(imgList);
                                }
                                catch (Exception ex)
                                {
                                    // Rethrown, so textBox1_KeyPress shows the message in a
                                    // message box.
                                    throw ex;
                                }
                            }
                        }

                    }
                    else
                    {
                        if (this.ShowSelectedImageListInDir != null)
                        {
                            try
                            {
                                this.ShowSelectedImageListInDir(smaller, largerImgLst, imgList);
                            }
                            catch
                            {
                                throw new Exception("External Delegate Hander Error");
                            }
                        }
                    }

                }
            }
        }

        /// <summary>
        /// An image file goes into imgLists by its full path and, where the ImageLists are handed on
        /// and not the list only is wanted, its preview into both ImageLists under that path.
        /// </summary>
        private void AddImageFile(FileInfo imageFile, LinkedList<string> imgLists, ImageList smaller, ImageList largerImgLst)
        {
            Image image = null;
            // Every file in the folder is opened once for this test, even when only paths are
            // wanted.
            if (!IsImageFile(imageFile.FullName, out image)) return;
            imgLists.AddLast(imageFile.FullName);
            if (imageProp.X_IslaterDisplayImage || imageProp.X_OnlyShowList) return;
            // IsImageFile's using block has already disposed the image it hands back, so the file
            // is opened again for the preview.
            image = Image.FromFile(imageFile.FullName);
            if (imageProp.X_NeedAdjustImageSize)
            {
                // AdjustImage swaps in a preview-sized bitmap through ref and disposes the loaded
                // image.
                AdjustImage(ref image);
            }
            // The same Image instance goes into both lists under the full path, the same key the
            // list receivers get.
            largerImgLst.Images.Add(imageFile.FullName, image);
            smaller.Images.Add(imageFile.FullName, image);
        }

        private void ShowDirsOrFilesRecurise(TreeNode parentNode)
        {
            // Each child, file or folder, goes through ShowDirInfoByPath, which recurses again.
            // The whole subtree is read at once, and every image file node in it is also sent to
            // ShowSelectedImage.
            if (imageProp.X_IsAllowRecurise)
            {
                foreach (TreeNode node in parentNode.Nodes)
                {
                    ShowDirInfoByPath(node);
                }
            }
        }
        private void ShowDir(string[] dirs, TreeNode parentNode)
        {
            System.Diagnostics.Debug.WriteLine(dirs.Length);
            if (imageProp.X_IsShowDir)
            {
                // Each full path becomes a folder-icon node keyed by that path and labelled with
                // the part after the last backslash: C:\Photos\Trip gives Trip, and a path with no
                // backslash gets -1 and keeps its whole text.
                foreach (string s in dirs)
                {
                    // This i is the class field; the loops in ShowFilesInDir declare their own
                    // local i.
                    i = s.LastIndexOf(@"\");
                    TreeNode node = new TreeNode(s.Substring(i + 1, s.Length - i - 1));
                    node.ImageIndex = 1;
                    node.SelectedImageIndex = 1;
                    node.Name = s;
                    parentNode.Nodes.Add(node);

                }
            }
        }
        /// <summary>
        /// Key of the node that ShowDirInfoByPath is handling, written there and read by
        /// ShowImageObjectDirectlyBySelectedKey.
        /// </summary>
        private string selectItem;

        private System.IO.FileInfo[] files;
        private int i;
        private System.IO.DirectoryInfo dirInfo;
        private void ShowImageObjectDirectlyBySelectedKey()
        {
            try
            {
                Image image = null;
                // Any failure here, such as a missing file or a handler exception, is rethrown as
                // one generic Exception that ShowDirInfoByPath logs.
                if (IsImageFile(selectItem, out image))
                {
                    ShowDestObjectDirectly(selectItem);
                }

            }
            catch
            {
                throw new Exception("Delegate error when show file directly");
            }
        }

        private void RestoreViewStatus()
        {
            // Sets list-only mode and marks the large-folder question as answered;
            // treeView1_AfterSelect clears both flags again on the next selection.
            imageProp.X_AnsweredForPerfromance = true;
            imageProp.X_OnlyShowList = true;
        }

        private void AdjustImage(ref Image targetImage)
        {
            if (targetImage == null) return;
            // Draws the image, scaled by Calc, centred on a new bitmap of preview size, then hands
            // that bitmap back through ref; a null image is left as it is.
            Bitmap image = new Bitmap(imageProp.X_ImagePreviewWidth, imageProp.X_ImagePreviewHeight);
            Graphics gc = Graphics.FromImage(image);
            
            int width = 0;
            int height = 0;
            Calc(targetImage, out width, out height);
            // With a 100 by 80 preview and a 400 by 200 image, Calc gives 100 by 50, so the image
            // is drawn at (0, 15), half the spare space on each side, with integer division.
            Rectangle source = new Rectangle(new Point((imageProp.X_ImagePreviewWidth - width) / 2, (imageProp.X_ImagePreviewHeight - height) / 2), new Size(width, height));
            //将一副新的图片画到指定大小，并且等比例放缩的矩形区域
            gc.DrawImage(targetImage, source);
            gc.Dispose();
            targetImage.Dispose();
            targetImage = image;
        }

        private void Calc(Image targetImage, out int width, out int height)
        {
            width = 0;
            height = 0;

            //fix image.
            if (targetImage.Width > targetImage.Height)
            {
                // The longer side takes the preview's matching side and the other is scaled in
                // proportion: 200 * 100 / 400 = 50. A square image takes the else branch and gets
                // the preview height for both sides.
                height = targetImage.Height * imageProp.X_ImagePreviewWidth / targetImage.Width;
                width = imageProp.X_ImagePreviewWidth;
            }
            else
            {
                width = targetImage.Width * imageProp.X_ImagePreviewHeight / targetImage.Height;
                height = imageProp.X_ImagePreviewHeight;
            }
        }

        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Both flags are reset on every selection, so the large-folder question can be asked
            // again for the new node.
            imageProp.X_AnsweredForPerfromance = false;
            imageProp.X_OnlyShowList = false;
            if (treeView1.SelectedNode == null) return;
            //解决localNodeName等等不会增加新的节点。
            if (treeView1.SelectedNode.Text.Length == 0) return;
            if (treeView1.SelectedNode.Parent != null)
            {
                // Nodes directly under the Network root are never listed again on selection; they
                // keep what LoadDirInfo or ShowRemoteDir gave them.
                if (e.Node.Parent.Text == networkNodeName)
                {
                    return;
                }
            }
            if (treeView1.SelectedNode.Name == null) return;

            {
                // Clearing forces a fresh listing when a node is reselected, because
                // ShowDirInfoByPath returns early once a node has children. The Local and Network
                // roots are excluded, since their children are the fixed entries built in LoadDirInfo.
                if ((treeView1.SelectedNode.Nodes.Count != 0) && (treeView1.SelectedNode.Text != localNodeName) && (treeView1.SelectedNode.Text != networkNodeName))
                {
                    treeView1.SelectedNode.Nodes.Clear();
                }


                // Lists the node again: file nodes, folder nodes, the list sent to the delegates
                // and, if X_IsAllowRecurise is set, the whole subtree.
                ShowDirInfoByPath(treeView1.SelectedNode);

            }
        }

        private bool IsDirectory(string para)
        {
            // True only for an existing directory; a file path and a missing path both give false.
            return new DirectoryInfo(para).Exists;

        }
        private bool IsImageFile(string filename,out Image image)
        {
            // Image.FromFile reports a file it can't decode as OutOfMemoryException, which counts
            // as not an image; any other exception, such as a missing file, reaches the caller.
            // The image returned through out has already been disposed by the using block.
            image = null;
            try
            {
                using(image = Image.FromFile(filename))
                {
                    return image != null;
                }
            }
            catch (OutOfMemoryException)
            {
                if(image!=null)
                {
                    image.Dispose ();
                }
                return false; //不是图片
            }
        }
        private void ShowDestObjectDirectly(string fileName)
        {
            // An empty name is ignored; otherwise the path goes to the handler as it is, and
            // nothing happens if no handler is set.
            if (fileName.Length == 0) return;

            if (ShowSelectedImage != null)
            {
                ShowSelectedImage(fileName);
            }

        }
        private void textBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter arrives as a carriage return; any other key only hides the progress bar.
            if (e.KeyChar == '\r')
            {
                string dealPath = txt_DirInput.Text.Trim();
                if (dealPath.Length == 0)
                {
                    return;
                }

                try
                {
                                // A folder is listed through the string overload, leaving the tree
                                // unchanged; an existing file goes to ShowSelectedImage without
                                // the image test.
                                if (IsDirectory(dealPath))
                                {
                                    ShowFilesInDir(dealPath);
                                }
                                else if (File.Exists(dealPath))
                                {
                                    ShowDestObjectDirectly(dealPath);
                                }
                }
                catch (Exception ex)
                {
                    // Errors from listing and errors rethrown from the handlers surface here as a
                    // message box.
                    MessageBox.Show(ex.Message);
                }

            }

            // Runs on every key press, so the bar shown during a listing is hidden when the
            // listing ends.
            progressBar1.Visible = false;
        }

    }
}
