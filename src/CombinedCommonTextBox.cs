/*
 * Pairs a caption label with a text box in one user control and exposes the text box's length
 * limit, multiline mode, password masking and text, plus the caption text, as designer-visible
 * properties under one category. Each property reads or writes the child control directly, so the
 * child stays the source of truth and the backing fields only mirror it after a get or set. The
 * text box field is protected so that derived controls can reach and lay out it.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace DigitalTextBox
{
    public partial class CombinedCommonTextBox : UserControl
    {

        public CombinedCommonTextBox()
        {
            InitializeComponent();
        }

        #region 自定义属性

        [Category("Velvatra_Custom")]
        [DefaultValue(50)]
        [Browsable(true)]
        [DisplayName("Velvatra_Max Text Length")]
        [ReadOnly(false)]
        public int X_MaxLenght
        {
            // The length limit is passed straight through to the TextBox, so its own rules for
            // MaxLength apply, including 0 meaning the system maximum.
            get { return textBox1.MaxLength; }
            set { textBox1.MaxLength = value; }
        }
        /// <summary>
        /// 是否多行
        /// </summary>
        private bool _IsMultiLine = false;
        [Browsable(true)]
        [Category("Velvatra_Custom")]
        [DefaultValue(false)]
        [ReadOnly(false)]
        [DisplayName("Velvatra_Is MultiLine")]
        public bool X_IsMultiLine
        {
            get
            {
                return _IsMultiLine;
            }
            set
            {
                // The chained assignment gives the field and the text box the same value in one
                // step.
                _IsMultiLine = textBox1.Multiline = value;
                // Every set, true or false, turns on both scroll bars and IME input.
                this.textBox1.ScrollBars = ScrollBars.Both;
                this.textBox1.ImeMode = System.Windows.Forms.ImeMode.On;
            }
        }

        private bool _isPasswordStyle = false;
        [ReadOnly(false)]
        [Category("Velvatra_Custom")]
        [Browsable(true)]
        [DefaultValue(false)]
        [DisplayName("Velvatra_Is Password style")]
        public bool X_IsPasswordStyle
        {
            get { return _isPasswordStyle; }
            set
            {
                _isPasswordStyle = value;
                // True masks each typed character with '*'; the null character clears the mask so
                // the text shows again.
                if (value)
                {
                    textBox1.PasswordChar = '*';
                }
                else
                {
                    textBox1.PasswordChar = '\0';
                }

            }
        }

        //对于该文本框不可以清空值
        /// <summary>
        /// 是否可以清空控件值
        /// </summary>
        private bool _isCanBeClearedValue = false;
        [ReadOnly(false)]
        [DefaultValue(false)]
        [Browsable(true)]
        [Category("Velvatra_Custom")]
        [DisplayName("Velvatra_Is Can Be Cleared Value")]
        public bool X_IsCanNotBeClearedValue
        {
            get { return _isCanBeClearedValue; }
            set { _isCanBeClearedValue = value; }
        }

        private string _labelText = String.Empty;
        [Browsable(true)]
        [DefaultValue("")]
        [Category("Velvatra_Custom")]
        [DisplayName("Velvatra_Control Label Text")]
        [ReadOnly(false)]
        public string X_LabelText
        {
            get
            {
                // The getter re-reads the label, so the field reflects changes made to label1
                // directly as well as through this property.
                _labelText = label1.Text;
                return _labelText;
            }
            set
            {
                _labelText = value;
                label1.Text = _labelText;
            }
        }

        private string _textBoxValue = String.Empty;
        [DisplayName("Velvatra_Control Text Value")]
        [DefaultValue("XXXX")]
        [Browsable(true)]
        [Category("Velvatra_Custom")]
        [ReadOnly(false)]
        public string X_TextBoxValue
        {
            get
            {
                // As with the caption, the value read is always the box's current text, whether
                // typed by the user or set in code.
                _textBoxValue = textBox1.Text;
                return _textBoxValue;
            }
            set
            {
                _textBoxValue = value;
                textBox1.Text = _textBoxValue;
            }
        }
        #endregion
    }
}
