/*
 * Extends the labelled text box with a button that opens a file dialog, writes the chosen path
 * into the inherited text box and then raises AfterOpenFileDialogOK.
 */
using System;
using System.Windows.Forms;

namespace DigitalTextBox
{
    public partial class CombinedTextBoxWithButton : CombinedCommonTextBox
    {
        public CombinedTextBoxWithButton()
        {
            InitializeComponent();
        }
        /// <summary>
        /// A filter string pairs a display text with a pattern, separated by '|'; this default
        /// shows every file.
        /// </summary>
        private string setFilter = "*.*(*.*)|*.*";


        public string X_SettingFilter
        {
            get { return setFilter; }
            set { setFilter = value; }
        }

        public event EventHandler AfterOpenFileDialogOK;

        private void but_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog ofg = new OpenFileDialog())
            {
                ofg.Filter = setFilter;
                if (ofg.ShowDialog() == DialogResult.OK)
                {
                    this.X_TextBoxValue = ofg.FileName;
                    //响应结果
                    if (AfterOpenFileDialogOK != null)
                    {
                        // Raised only on OK, after the path is already in the text box, and with
                        // null event data.
                        AfterOpenFileDialogOK(this, null);
                    }
                }
            }
        }
    }
}
