/*
 * Pairs a caption label with a DateTimePicker and re-raises the picker's value changes from the
 * user control itself, so a form subscribes once to the composite rather than to its child. The
 * caption, value and display format are passed through to the child controls as designer-visible
 * properties.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace DigitalTextBox
{
    public partial class CombinedDateTimer : UserControl
    {
        public CombinedDateTimer()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Raised with this control as sender whenever dateTimePicker1's value changes.
        /// </summary>
        [Description("Can't be deleted")]
        public event EventHandler ValueChanged = null;

        private void dateTimePicker1_ValueChanged(object sender, EventArgs e)
        {
            // With no subscribers the event field is null, so the check keeps the forwarder from
            // throwing when nobody listens.
            if (ValueChanged != null)
            {
                ValueChanged(this, e);
            }
        }

        private string _labelText = String.Empty;
        [Browsable(true)]
        [DefaultValue("")]
        [Category("Velvatra_Custom")]
        [DisplayName("Control Label Text")]
        [ReadOnly(false)]
        public string X_LabelText
        {
            get
            {
                _labelText = label1.Text;
                return _labelText;
            }
            set
            {
                _labelText = value;
                label1.Text = _labelText;
            }
        }

        private DateTime _timerValue;
        [DisplayName("Control Text Value")]
        [ReadOnly(false)]
        [Browsable(true)]
        [Category("Velvatra_Custom")]
        public DateTime X_TimerValue
        {
            get
            {
                // An empty picker text yields the current time instead of the picker value, and
                // the field keeps its previous value in that case.
                if (!string.IsNullOrEmpty(dateTimePicker1.Text))
                {
                    _timerValue = dateTimePicker1.Value;
                    return _timerValue;
                }
                else
                {
                    return DateTime.Now;
                }
            }
            set
            {
                _timerValue = value;
                // The picker rejects values outside its MinDate and MaxDate with an
                // ArgumentOutOfRangeException; the field has already taken the new value by then.
                dateTimePicker1.Value = _timerValue;
            }
        }

        [ReadOnly(false)]
        [Browsable(true)]
        [Category("Velvatra_Custom")]
        [DisplayName("Control Text Value")]
        public DateTimePickerFormat X_SetFormat
        {
            // The format changes only how the date is shown, not the Value the picker holds.
            get { return dateTimePicker1.Format; }
            set { dateTimePicker1.Format = value; }
        }
    }
}
