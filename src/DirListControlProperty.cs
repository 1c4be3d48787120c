/*
 * Holds settings for a directory-list view. It provides fixed captions for special folders, plus
 * flags and sizes for network searching, image previews, performance limits and the kinds of
 * entries to show. Each public property is a plain get/set over a private field with a default
 * initializer. Setters store values as given without validation, and nothing in this class acts on
 * them. The System.ComponentModel attributes only shape how a PropertyGrid or designer presents
 * the properties: Category groups them, DisplayName relabels them, and Browsable(false) hides
 * them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace DigitalTextBox
{
    /// <summary>
    ///  Max control attribute
    /// </summary>
    public class DirListControlProperty
    {
        /// <summary>
        /// These internal read-only members return constant English text on every call and cannot
        /// be changed by callers outside the assembly.
        /// </summary>
        internal string MyComputer
        {
            get 
            {
                return "My Computer";
            }
        }

        internal string Desktop
        {
            get 
            {
                return "Desktop";
            }
        }

        internal string MyDocument
        {
            get 
            {
                return "My Documents";
            }
        }

        internal string MyHistory
        {
            get
            {
                return "History";
            }
        }

        internal string MyApplicationData
        {
            get
            {
                return "Application Data";
            }
        }

        internal string MyPicture
        {
            get
            {
                return "My Picture";
            }
        }

        internal string MyRecenet
        {
            get 
            {
                return "Recent Files";
            }
        }

        /// <summary>
        /// Returns the same text as MyApplicationData.
        /// </summary>
        internal string MyApplicationData3
        {
            get 
            {
                return "Application Data";
            }
        }

        /// <summary>
        /// Defaults to true. Because it carries no ComponentModel attributes, a PropertyGrid lists
        /// it under the default category with its plain property name.
        /// </summary>
        private bool x_IsSearchDirsInRemoteServer = true ;

        public bool X_IsSearchDirsInRemoteServer
        {
            get { return x_IsSearchDirsInRemoteServer; }
            set { x_IsSearchDirsInRemoteServer = value; }
        }

        private bool _isSupportSearchNetwork = false;

        /// <summary>
        /// Visible in the grid and defaults to false, so network searching starts switched off.
        /// </summary>
        [Browsable(true)]
        [ReadOnly(false)]
        [DisplayName("Is Supprot Network")]
        [Category("View Action")]
        public bool X_IsSupportSearchNetwork
        {
            get { return _isSupportSearchNetwork; }
            set { _isSupportSearchNetwork = value; }
        }

        /// <summary>
        /// Hidden by Browsable(false) yet sharing its display name with X_IsSupportSearchNetwork,
        /// so the grid shows only one entry with that label, bound to the search flag. The two also
        /// differ in default: this one starts true, the search flag false.
        /// </summary>
        private bool _isSupportNetwork = true;

        [Browsable(false)]
        [Category("View Action")]
        [DisplayName("Is Supprot Network")]
        [ReadOnly(false)]
        public bool X_IsSupportNetwork
        {
            get { return _isSupportNetwork; }
            set { _isSupportNetwork = value; }
        }

        /// <summary>
        /// Defaults to true and has no Browsable attribute, so it stays visible in the grid.
        /// </summary>
        private bool _isLaterDisplayImage  = true;

        [DisplayName("Is Later Display")]
        [ReadOnly(false)]
        [Category("View Action")]
        public bool X_IslaterDisplayImage
        {
            get { return _isLaterDisplayImage; }
            set { _isLaterDisplayImage = value; }
        }

        /// <summary>
        /// Thumbnails default to off.
        /// </summary>
        private bool _isUseThumbNailImage = false;

        [ReadOnly(false)]
        [DisplayName("Is Use ThumbNail")]
        [Category("View Action")]
        public bool X_IsUseThumbNailImage
        {
            get { return _isUseThumbNailImage; }
            set { _isUseThumbNailImage = value; }
        }



        /// <summary>
        /// The small preview defaults to 16 wide by 24 high, and the large preview defaults to 96
        /// by 59. Width and height are separate fields, so changing one never rescales the other,
        /// and zero or negative sizes are accepted.
        /// </summary>
        private int _imagePreviewSmallWidth = 16;

        public int X_ImagePreviewSmallWidth
        {
            get { return _imagePreviewSmallWidth; }
            set { _imagePreviewSmallWidth = value; }
        }

        private int _imagePreviewSmallHeight = 24;

        public int X_ImagePreviewSmallHeight
        {
            get { return _imagePreviewSmallHeight; }
            set { _imagePreviewSmallHeight = value; }
        }

        private int _imagePreviewWidth = 96;

        [ReadOnly(false)]
        [DisplayName("Preview Image Width")]
        [Category("View Action")]
        public int X_ImagePreviewWidth
        {
            get { return _imagePreviewWidth; }
            set { _imagePreviewWidth = value; }
        }

        /// <summary>
        /// Hidden from the grid, so it can only be changed from code; it defaults to true.
        /// </summary>
        private bool _needAdjustImageSize = true;

        [DisplayName("Is Need Adjust Preview Image")]
        [Browsable(false)]
        [ReadOnly(false)]
        [Category("View Action")]
        public bool X_NeedAdjustImageSize
        {
            get { return _needAdjustImageSize; }
            set { _needAdjustImageSize = value; }
        }

        private int _imagePreviewHeight = 59;

        [Category("View Action")]
        [DisplayName("Preview Image Height")]
        [ReadOnly(false)]
        public int X_ImagePreviewHeight
        {
            get { return _imagePreviewHeight; }
            set { _imagePreviewHeight = value; }
        }

        

      

        /// <summary>
        /// Choose this for avoid too large dir
        /// </summary>
        private bool _answeredForPerfromance = false;

        /// <summary>
        /// For Performance
        /// </summary>
        [ReadOnly(false)]
        [Browsable(false)]
        [Category("Performance Action")]
        [DisplayName("Is Answer When Large Dir")]
        public bool X_AnsweredForPerfromance
        {
            // Backs a Browsable(false) setting in the Performance Action group that starts false.
            get { return _answeredForPerfromance; }
            set { _answeredForPerfromance = value; }
        }

        /// <summary>
        /// Backing flag for X_OnlyShowList. That property is internal, so only code in this
        /// assembly can change it, and ReadOnly(true) also marks it as read-only for designers.
        /// </summary>
        private bool _onlyShowList = false;

        /// <summary>
        /// 是否是仅显示列表,仅仅显示Name不显示其他信息(大小，修改时间等)
        /// </summary>
        [Category("Performace Action")]
        [DisplayName("Only Show List")]
        [Browsable(false)]
        [ReadOnly(true)]
        internal bool X_OnlyShowList
        {
            get { return _onlyShowList; }
            set { _onlyShowList = value; }
        }

        /// <summary>
        /// Default threshold of 100000. It is an int with no lower bound, so 0 or a negative value
        /// is stored as is, and this class never compares it against any count.
        /// </summary>
        private int _onlyShowListMaxValue = 100000;

        /// <summary>
        /// 当前文件夹中的文件最大值，如果多于这个值，则为仅显示列表
        /// </summary>
        [DisplayName("Max Value Need Warning")]
        [Category("Performance Action")]
        [Browsable(false)]
        [ReadOnly(false)]
        public int X_OnlyShowListMaxValue
        {
            get { return _onlyShowListMaxValue; }
            set { _onlyShowListMaxValue = value; }
        }

        /// <summary>
        /// 是否在初始的时候就将所有的文件夹展开【方便起见，应该是false】
        /// </summary>
        private bool _isNeedShowFirstLayerDir = false;

        /// <summary>
        /// Hidden from the grid and starting false, so expanding the first layer up front must be
        /// switched on from code.
        /// </summary>
        [ReadOnly(false)]
        [Browsable(false)]
        [Category("Performance Action")]
        [DisplayName("Is Need Prepared the First Layer of Dir")]
        public bool X_IsNeedShowFirstLayerDir
        {
            get { return _isNeedShowFirstLayerDir; }
            set { _isNeedShowFirstLayerDir = value; }
        }


        /// <summary>
        /// 显示磁盘 Show Disk
        /// </summary>
        private bool _isShowDisk = true;

        /// <summary>
        /// 显示磁盘 Show Disk
        /// </summary>
        [Category("Performance Action")]
        [Browsable(false)]
        [ReadOnly(false)]
        [DisplayName("Is Show Disk")]
        public bool X_IsShowDisk
        {
            // X_IsShowDisk, X_IsShowDir, X_IsShowFile and X_ShowSpecialFolder all default to true
            // and are all Browsable(false). Every kind of entry therefore starts enabled, and any
            // of them can be switched off only from code, not from the grid.
            get { return _isShowDisk; }
            set { _isShowDisk = value; }
        }

        /// <summary>
        /// Default is false
        /// </summary>
        private bool _isAllowRecurise = false;



        /// <summary>
        /// Default is false
        /// </summary>
        [Category("Performance Action")]
        [DisplayName("Is Recurise")]
        [Browsable(false)]
        [ReadOnly(false)]
        public bool X_IsAllowRecurise
        {
            // Defaults to false; like the other Performance Action flags here, it is hidden from
            // the grid.
            get { return _isAllowRecurise; }
            set { _isAllowRecurise = value; }
        }

        private bool _isShowDir = true;
        /// <summary>
        /// 显示文件夹 Show Dir
        /// </summary>
        [Category("Performance Action")]
        [Browsable(false)]
        [ReadOnly(false)]
        [DisplayName("Is Show Dirs")]
        public bool X_IsShowDir
        {
            get { return _isShowDir; }
            set { _isShowDir = value; }
        }

        /// <summary>
        /// Show File
        /// </summary>
        private bool _isShowFile = true;

        /// <summary>
        /// Show File
        /// </summary>
        [ReadOnly(false)]
        [Browsable(false)]
        [DisplayName("Is Show File")]
        [Category("Performance Action")]
        public bool X_IsShowFile
        {
            get { return _isShowFile; }
            set { _isShowFile = value; }
        }

        /// <summary>
        /// 显示系统特殊的文件夹 Show Special Folder
        /// </summary>
        private bool _showSpecialFolder = true;

        /// <summary>
        ///  显示系统特殊的文件夹 Show Special Folder
        /// </summary>
        [Browsable(false)]
        [Category("Performance Action")]
        [ReadOnly(false)]
        [DisplayName("Is Show Special Folder")]
        public bool X_ShowSpecialFolder
        {
            get { return _showSpecialFolder; }
            set { _showSpecialFolder = value; }
        }
    }
}
