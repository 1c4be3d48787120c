using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

namespace DigitalTextBox
{
    /// <summary>
    /// 数字文本框: only digits, the culture's decimal separator and the appendix characters can be typed
    /// </summary>
    public class DTextBox : TextBox
    {
        /// <summary>
        /// 内部键盘事件委托
        /// </summary>
        public delegate void Del_InnerDtxControlKeyPress(KeyPressEventArgs e);

        /// <summary>
        /// Receives every key press typed into the box, after the filter has set e.Handled
        /// </summary>
        public Del_InnerDtxControlKeyPress DtxControlKeyPress = null;

        /// <summary>
        /// 允许输入的附加字符
        /// </summary>
        private List<char> _appendixChar = new List<char>();

        /// <summary>
        /// 允许输入的附加字符
        /// </summary>
        [Browsable(true)]
        [Category("Velvatra_Custom")]
        [DisplayName("Velvatra_Appendix Char")]
        [ReadOnly(false)]
        public List<char> X_AppendixChar
        {
            get { return _appendixChar; }
            set { _appendixChar = value; }
        }

        /// <summary>
        /// 小数点只能出现一次
        /// </summary>
        private bool _onlyOneDouHao = false;

        /// <summary>
        /// 小数点只能出现一次
        /// </summary>
        [Browsable(true)]
        [Category("Velvatra_Custom")]
        [DefaultValue(false)]
        [DisplayName("Velvatra_Only One Decimal Separator")]
        [ReadOnly(false)]
        public bool X_OnlyOneDouHao
        {
            get { return _onlyOneDouHao; }
            set { _onlyOneDouHao = value; }
        }

        /// <summary>
        /// 精度: digits allowed after the decimal separator, 0 for no limit
        /// </summary>
        private int _controlGene = 0;

        /// <summary>
        /// 精度: digits allowed after the decimal separator, 0 for no limit
        /// </summary>
        [Browsable(true)]
        [Category("Velvatra_Custom")]
        [DefaultValue(0)]
        [DisplayName("Velvatra_Control Round gene")]
        [ReadOnly(false)]
        public int X_ControlGene
        {
            get { return _controlGene; }
            set { _controlGene = value; }
        }

        /// <summary>
        /// Refuses a typed character by the rules above, judged on the text it would give
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            string separator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            string key = e.KeyChar.ToString();
            string result = this.Text.Remove(this.SelectionStart, this.SelectionLength).Insert(this.SelectionStart, key);
            int point = result.IndexOf(separator);
            if (char.IsControl(e.KeyChar) || _appendixChar.Contains(e.KeyChar))
            {
            }
            else if (!char.IsDigit(e.KeyChar) && key != separator)
            {
                e.Handled = true;
            }
            else if (_onlyOneDouHao && point != result.LastIndexOf(separator))
            {
                e.Handled = true;
            }
            else if (_controlGene > 0 && point >= 0 && result.Length - point - separator.Length > _controlGene)
            {
                e.Handled = true;
            }
            base.OnKeyPress(e);
            if (DtxControlKeyPress != null)
            {
                DtxControlKeyPress(e);
            }
        }
    }
}
