/*
 * Drives the labelled field controls through their inner parts, which are found with Host.Find,
 * the way a user would. The tests cover the text field's label, value, length and mask, and the
 * button field taking a file from a timer-answered open dialog, raising AfterOpenFileDialogOK only
 * on Open. They also cover the date field's label, value and format, and the number field's key
 * filtering and value bounds.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using static DigitalTextBox.Tests.Host;

namespace DigitalTextBox.Tests
{
    public class FieldControlTests
    {
        [Fact]
        public void CommonTextBoxShowsLabelValueLengthAndMask()
        {
            var box = new CombinedCommonTextBox { X_LabelText = "Name", X_TextBoxValue = "abc", X_MaxLenght = 5 };
            TextBox text = Find<TextBox>(box);
            Assert.Equal("Name", Find<Label>(box).Text);
            Assert.Equal("abc", text.Text);
            Assert.Equal(5, text.MaxLength);
            text.Text = "typed";
            // X_TextBoxValue reads back whatever the inner text box now holds.
            Assert.Equal("typed", box.X_TextBoxValue);
            box.X_IsPasswordStyle = true;
            Assert.Equal('*', text.PasswordChar);
            box.X_IsPasswordStyle = false;
            // Turning the mask off sets the inner PasswordChar back to '\0', meaning no masking.
            Assert.Equal('\0', text.PasswordChar);
        }

        /// <summary>
        /// Presses ".." and lets the open dialog be answered from a timer, as a user would answer it.
        /// </summary>
        static void PressButton(CombinedTextBoxWithButton box, Action<Form> answer)
        {
            Answer(answer, () => Find<Button>(box, b => b.Text == "..").PerformClick());
        }

        [Fact]
        public void ButtonTakesTheFileChosenInTheDialog()
        {
            // A random .txt name under the temp path, so the text filter lists it.
            string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".txt");
            File.WriteAllText(file, "x");
            var box = new CombinedTextBoxWithButton { X_SettingFilter = "Text files (*.txt)|*.txt|All files (*.*)|*.*" };
            Show(box);
            var senders = new List<object>();
            box.AfterOpenFileDialogOK += (sender, e) => senders.Add(sender);
            string shownFilter = null;
            PressButton(box, dialog =>
            {
                // The filter box shows only the display part of the first filter, before its '|';
                // the empty combo box is where the file name is typed.
                shownFilter = Find<ComboBox>(dialog, c => c.Text.StartsWith("Text")).Text;
                Find<ComboBox>(dialog, c => c.Text == "").Text = file;
                Find<Button>(dialog, b => b.Text == "Open").PerformClick();
            });
            Assert.Equal("Text files (*.txt)", shownFilter);
            Assert.Equal(file, box.X_TextBoxValue);
            Assert.Equal(new object[] { box }, senders);

            PressButton(box, dialog => Find<Button>(dialog, b => b.Text == "Cancel").PerformClick());
            Assert.Equal(file, box.X_TextBoxValue);
            // Cancel leaves the value as it was and raises no second event.
            Assert.Single(senders);
            File.Delete(file);
        }

        [Fact]
        public void DateTimerShowsLabelValueAndFormat()
        {
            var date = new CombinedDateTimer { X_LabelText = "Born", X_SetFormat = DateTimePickerFormat.Long };
            Show(date);
            date.X_TimerValue = new DateTime(1999, 12, 31);
            Assert.Equal("Born", Find<Label>(date).Text);
            Assert.Equal(new DateTime(1999, 12, 31), date.X_TimerValue);
            Assert.Equal(DateTimePickerFormat.Long, Find<DateTimePicker>(date).Format);
        }

        [Fact]
        public void NumberBoxLetsThroughOnlyWhatANumberTakes()
        {
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // Under the invariant culture '.' is the decimal separator, which DTextBox reads from
            // the current culture.
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            try
            {
                var box = new CombinedDTextBox();
                Show(box);
                var pressed = new List<char>();
                box.TextBoxKeyPress = e => pressed.Add(e.KeyChar);
                Type(box.dTextBox1, "1a2.3.45");
                Assert.Equal("12.345", box.dTextBox1.Text);
                // Typing "1a2.3.45" drops 'a' and the second '.', yet the forwarded handler still
                // sees all eight keys.
                Assert.Equal("1a2.3.45", new string(pressed.ToArray()));

                box.dTextBox1.Text = "";
                box.X_RoundGene = 2;
                box.dTextBox1.X_AppendixChar.Add('-');
                Type(box.dTextBox1, "-1.234");
                // With two decimals allowed and '-' as an extra character, the final '4' is
                // refused: "-1.234" has its separator at index 2, and 6 - 2 - 1 = 3 digits is more
                // than 2.
                Assert.Equal("-1.23", box.dTextBox1.Text);
            }
            finally
            {
                // The thread's culture is restored even when an assertion fails.
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void NumberBoxValueKeepsToItsBoundsAndReadsBadTextAsZero()
        {
            var box = new CombinedDTextBox { X_MinValue = 0, X_MaxValue = 10 };
            box.X_TextBoxValue = 12;
            Assert.Equal(10, box.X_TextBoxValue);
            box.X_TextBoxValue = -3;
            // Out-of-range values are clamped: 12 becomes 10 and -3 becomes 0.
            Assert.Equal(0, box.X_TextBoxValue);
            box.X_TextBoxValue = 4;
            Assert.Equal(4, box.X_TextBoxValue);
            box.dTextBox1.Text = "";
            Assert.Equal(0, box.X_TextBoxValue);
            box.dTextBox1.Text = "4x";
            // Empty text and unparsable text such as "4x" both read as 0.
            Assert.Equal(0, box.X_TextBoxValue);
        }
    }
}
