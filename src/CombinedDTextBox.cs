/*
 * Wraps a DTextBox and a caption Label into one UserControl and exposes the inner box's settings
 * as designer-visible properties. InitializeComponent builds both child controls. The constructor
 * then hooks the inner box's key-press callback to HandingDTextBoxKeyPressEvent, which forwards
 * each press to the public TextBoxKeyPress delegate. X_TextBoxValue clamps an assigned number
 * against X_MinValue and X_MaxValue and writes it into the box as text, while its getter parses
 * whatever text the box currently holds. X_RoundGene passes straight through to the inner box, and
 * X_LabelText reads and writes the label.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Diagnostics;

namespace DigitalTextBox
{
    /// <summary>
    /// 组合 数字文本框
    /// </summary>
    public class CombinedDTextBox : UserControl
    {   /// <summary>
        /// 对文本框的键盘事件代理
        /// </summary>
       public  Del_TextBoxKeyPressEvent TextBoxKeyPress = null ;

        /// <summary>
        /// 标签控件
        /// </summary>
       private System.Windows.Forms.Label label1;

        /// <summary>
        /// 文本框控件
        /// </summary>
       public DTextBox dTextBox1;

        public   CombinedDTextBox()
        {
            // Must run first, because it creates label1 and dTextBox1, which the next two lines
            // dereference.
            this.InitializeComponent();
            // 对文本框的事件绑定进行注册
            this.dTextBox1.ForeColor = this.ForeColor;
            // ForeColor is copied only once, here, so later changes to this control's ForeColor
            // are not pushed to the box by this code.
            this.dTextBox1.DtxControlKeyPress = new DTextBox.Del_InnerDtxControlKeyPress(this.HandingDTextBoxKeyPressEvent);
        }

       
       /// <summary>
       /// Receives the inner box's key presses and hands subscribers the same KeyPressEventArgs
       /// instance the box passed in.
       /// </summary>
       public void HandingDTextBoxKeyPressEvent(KeyPressEventArgs e)
       {
           // When nobody has assigned TextBoxKeyPress, the key press is dropped here without any
           // effect.
           if (this.TextBoxKeyPress != null)
           {
               this.TextBoxKeyPress(e);
           }
       }

       private System.ComponentModel.IContainer components = null;

       protected override void Dispose(bool disposing)
       {
           // Only the designer container is disposed here; base.Dispose releases the child
           // controls.
           if (disposing && (components != null))
           {
               components.Dispose();
           }
           base.Dispose(disposing);
       }

        #region Windows Form Designer generated code
      

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CombinedDTextBox));
            this.label1 = new System.Windows.Forms.Label();
            this.dTextBox1 = new DigitalTextBox.DTextBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "label";
            // 
            // dTextBox1
            // 
            this.dTextBox1.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right;
            this.dTextBox1.Location = new System.Drawing.Point(74, 7);
            this.dTextBox1.Name = "dTextBox1";
            this.dTextBox1.Size = new System.Drawing.Size(100, 20);
            this.dTextBox1.TabIndex = 1;
            this.dTextBox1.X_AppendixChar = ((List<char>)(resources.GetObject("dTextBox1.X_AppendixChar")));
            this.dTextBox1.X_ControlGene = 0;
            this.dTextBox1.X_OnlyOneDouHao = true;
            // 
            // CombinedDTextBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dTextBox1);
            this.Controls.Add(this.label1);
            this.Name = "CombinedDTextBox";
            this.Size = new System.Drawing.Size(186, 35);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region   补充的控件设置接口
        

        /// <summary>
        /// 文本框控件的精度
        /// </summary>
        [DisplayName("Control Round gene")]
        [Category("Velvatra_Custom")]
        [DefaultValue(0)]
        [Browsable(true)]
        [ReadOnly(false)]
        public int X_RoundGene
        {
            get
            {
                // There is no local copy: the rounding setting lives only in the inner box, so
                // reading it returns whatever the box currently holds.
                return this.dTextBox1.X_ControlGene;
            }
            set
            {
                // Assigns straight to the box with no range check, so any int, including a
                // negative one, reaches X_ControlGene.
                this.dTextBox1.X_ControlGene = value;
            }
        }

        /// <summary>
        /// 文本框控件能否没有数值
        /// </summary>
        private bool _isCanBeClearedValue = false;

        /// <summary>
        ///  文本框控件能否没有数值
        /// </summary>
        [DefaultValue(false)]
        [DisplayName("Control Can Be Cleared Value")]
        [Category("Velvatra_Custom")]
        [Browsable(true)]
        [ReadOnly(false)]
        public bool X_IsCanNotBeClearedValue
        {
            get
            {
                return _isCanBeClearedValue;
            }
            set
            {
                _isCanBeClearedValue = value;
            }
        }

        /// <summary>
        /// 控件的标签
        /// </summary>
        private string _labelText = string.Empty;

        /// <summary>
        /// 控件的标签
        /// </summary>
        [Browsable(true)]
        [ReadOnly(false)]
        [Category("Velvatra_Custom")]
        [DefaultValue("")]
        [DisplayName("Control Label Text")]
        public string X_LabelText
        {
            get 
            {
                // The label is the source of truth: the getter re-reads label1.Text into the
                // field, so text set on the label directly is reported here too.
                _labelText = label1.Text;
                return _labelText; 
            }
            set 
            {
                _labelText = value;
                label1.Text = _labelText;
            }
        }

        /// <summary>
        /// 控件的最大数值
        /// </summary>
        private double _maxValue = double.MaxValue;

        /// <summary>
        /// 控件的最大数值
        /// </summary>
        [DefaultValue(double.MaxValue)]
        [ReadOnly(false)]
        [Browsable(true)]
        [Category("Velvatra_Custom")]
        [DisplayName("Control Max Value")]
        public double X_MaxValue
        {
            // Stored without checking it against X_MinValue; the bound takes effect only the next
            // time X_TextBoxValue is assigned, and text already in the box is not re-clamped.
            get { return _maxValue; }
            set { _maxValue = value; }
        }

        /// <summary>
        /// 控件的最小数值
        /// </summary>
        private double _minValue = double.MinValue;

        /// <summary>
        /// 控件的最小数值
        /// </summary>
        [Browsable(true)]
        [Category("Velvatra_Custom")]
        [DisplayName("Control Min Value")]
        [ReadOnly(false)]
        [DefaultValue(double.MinValue)]
        public double X_MinValue
        {
            get { return _minValue; }
            set { _minValue = value; }
        }

        /// <summary>
        /// 控件的文本框数值
        /// </summary>
        private double _textBoxValue;

        /// <summary>
        /// 控件的文本框数值
        /// </summary>
        [DisplayName("Control Text Value")]
        [Category("Velvatra_Custom")]
        [Browsable(true)]
        [DefaultValue(0D)]
        [ReadOnly(false)]
        public double X_TextBoxValue
        {
            // Reads the box's text rather than the cached field, so typed input is seen, but it is
            // not clamped to X_MinValue or X_MaxValue on the way out.
            get 
            {
                try
                {
                    if (!string.IsNullOrEmpty(this.dTextBox1.Text))
                    {
                        _textBoxValue = Convert.ToDouble(this.dTextBox1.Text);
                        return _textBoxValue;
                    }
                    else
                    {
                        // Empty or null text reads as 0, the same as unparsable text, so callers
                        // cannot tell a cleared box from a real zero.
                        return 0D;
                    }
                }
                catch
                {
                    return 0D;
                }
            }
            set 
            {
                try
                {
                    // The comparisons are strict, but a value equal to a bound still ends up as
                    // that bound. With Min 0 and Max 10, 5 is kept, 10 and 12 become 10, and -3
                    // becomes 0. NaN fails every comparison, falls through to the last branch and
                    // becomes X_MinValue.
                    if (value < this.X_MaxValue && value > this.X_MinValue)
                    {
                        // Logs the previous cached value, because the assignment comes after this
                        // line.
                        Debug.WriteLine(string.Format("D text Control value is {0}", this._textBoxValue));
                        _textBoxValue = value;
                    }
                    else if (value >= X_MaxValue)
                    {
                        _textBoxValue = X_MaxValue;
                    }
                    else
                    {
                        _textBoxValue = X_MinValue;
                    }
                }
                catch
                {
                    _textBoxValue = default(double);
                }
                // Runs on every set, clamped or not, so the box text always becomes the stored
                // number's ToString in the current culture.
                this.dTextBox1.Text = _textBoxValue.ToString();
            }
        }

        #endregion

        #region   对外接口
       /// <summary>
       ///  键盘事件委托                          
       /// </summary>
       /// <param name="g"></param>
       public delegate void Del_TextBoxKeyPressEvent(System.Windows.Forms.KeyPressEventArgs g);
        #endregion
    }
}
