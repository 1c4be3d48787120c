/*
 * Builds one window holding the four labelled field controls, a chart fed six days of sample
 * values, and a directory tree whose callbacks fill a path list and a picture box; Application.Run
 * then keeps it open until it is closed. Picking a file through the button control writes the
 * chosen path into the status label.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DigitalTextBox;

namespace DigitalTextBox.Example
{
    /// <summary>
    /// One form holding each control of the library; what DirListControl hands over is shown on the right.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            var form = new Form { Text = "DigitalTextBox example", ClientSize = new Size(1130, 560) };
            var name = new CombinedCommonTextBox { X_LabelText = "Name", Location = new Point(10, 10) };
            var file = new CombinedTextBoxWithButton { X_LabelText = "File", Location = new Point(10, 50) };
            var date = new CombinedDateTimer { X_LabelText = "Date", Location = new Point(10, 90) };
            // X_RoundGene 2 limits typing to two digits after the decimal separator, as the
            // number-box test shows with -1.234 stopping at -1.23.
            var number = new CombinedDTextBox { X_LabelText = "Number", X_RoundGene = 2, Location = new Point(10, 130) };
            var status = new Label { Location = new Point(10, 175), Size = new Size(200, 40) };
            file.AfterOpenFileDialogOK += (sender, e) => status.Text = "Chosen: " + file.X_TextBoxValue;

            var chart = new FlatChart { Location = new Point(220, 10) };
            var days = new SortedList<DateTime, double>();
            for (int i = 0; i < 6; i++)
            {
                // Keys run from five days ago to today; (i % 3) / 2.0 divides by a double, so the
                // values cycle 4, 4.5, 5, 4, 4.5, 5.
                days[DateTime.Today.AddDays(i - 5)] = 4 + (i % 3) / 2.0;
            }
            chart.PushData(days);

            var dirs = new DirListControl { Location = new Point(10, 230), Size = new Size(200, 320) };
            var paths = new ListBox { Location = new Point(870, 10), Size = new Size(250, 330) };
            var picture = new PictureBox { Location = new Point(870, 350), Size = new Size(250, 200), SizeMode = PictureBoxSizeMode.Zoom, BorderStyle = BorderStyle.FixedSingle };
            dirs.ShowSelectedImage = path => picture.ImageLocation = path;
            // Both list callbacks replace the path list with the handed paths; this one gets only
            // the paths.
            dirs.ShowSelectedImageListInDir_LaterDisplay = urls => { paths.Items.Clear(); paths.Items.AddRange(urls); };
            // The two image lists handed here are not used; only the paths go into the list.
            dirs.ShowSelectedImageListInDir = (small, large, urls) => { paths.Items.Clear(); paths.Items.AddRange(urls); };
            // Choosing a path in the list loads that file into the picture box, as the tree's own
            // image selection does.
            paths.SelectedIndexChanged += (sender, e) => picture.ImageLocation = (string)paths.SelectedItem;

            form.Controls.AddRange(new Control[] { name, file, date, number, status, chart, dirs, paths, picture });
            Application.Run(form);
        }
    }
}
