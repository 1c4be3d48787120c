/*
 * Checks that FlatChart lays out each pushed series of daily values inside its margins, leaves its
 * drawing unchanged on null or empty pushes, keeps negative values in the plot, and lays out again
 * after new properties and a resize. A second test checks that CombinedDateTimer raises
 * ValueChanged once per distinct value. Exceptions raised while painting are collected from
 * Application.ThreadException, so a layout failure fails the test instead of passing unseen.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using static DigitalTextBox.Tests.Host;

namespace DigitalTextBox.Tests
{
    public class ChartAndDateTests
    {
        static SortedList<DateTime, double> Days(int count)
        {
            var data = new SortedList<DateTime, double>();
            for (int i = 0; i < count; i++)
            {
                // Consecutive days from a fixed start, with values cycling 3, 4, 5, 6.
                data[new DateTime(2026, 1, 1).AddDays(i)] = 3 + i % 4;
            }
            return data;
        }

        /// <summary>
        /// Renders the control to PNG bytes so that two renders can be compared byte for byte.
        /// </summary>
        static byte[] Picture(Control control)
        {
            using (var bitmap = new Bitmap(control.Width, control.Height))
            using (var stream = new MemoryStream())
            {
                control.DrawToBitmap(bitmap, new Rectangle(Point.Empty, control.Size));
                bitmap.Save(stream, ImageFormat.Png);
                return stream.ToArray();
            }
        }

        [Fact]
        public void ChartLaysOutEachPushOfDays()
        {
            var chart = new FlatChart();
            Show(chart);
            Exception failed = null;
            ThreadExceptionEventHandler paintFailed = (sender, e) => failed = e.Exception;
            Application.ThreadException += paintFailed;
            try
            {
                ControlProperties cp = chart.X_Properties;
                foreach (int days in new[] { 5, 12 })
                {
                    chart.PushData(Days(days));
                    Assert.Null(failed);
                    IList<int> xs = cp.SortedX.Values;
                    Assert.Equal(days, xs.Count);
                    Assert.True(xs.First() > cp.HSpace && xs.Last() < chart.Width - cp.HSpace);
                    // Sorting and removing duplicates must give back the same sequence, so the x
                    // positions are strictly increasing.
                    Assert.Equal(xs.OrderBy(x => x).Distinct(), xs);
                }

                byte[] charted = Picture(chart);
                // Neither a null nor an empty series may change what is drawn.
                chart.PushData(null);
                chart.PushData(new SortedList<DateTime, double>());
                Assert.Equal(charted, Picture(chart));

                var belowZero = new SortedList<DateTime, double>();
                foreach (double value in new[] { 3, 0, -2, 1 })
                {
                    // The key uses the current Count, so the four values 3, 0, -2, 1 fall on
                    // consecutive days.
                    belowZero[new DateTime(2026, 2, 1).AddDays(belowZero.Count)] = value;
                }
                chart.PushData(belowZero);
                Assert.Null(failed);
                // Even the -2 point must stay between the top and bottom margins.
                Assert.All(cp.SortedY.Values, y => Assert.InRange(y, cp.VSpace, chart.Height - cp.VSpace));

                // New settings and a new size lay the chart out again, and the plot area fills the control.
                chart.X_Properties = cp = new ControlProperties();
                chart.Refresh();
                Assert.Null(failed);
                // The chart keeps its last four points and lays them out into the new properties.
                Assert.Equal(belowZero.Count, cp.SortedX.Count);
                chart.Size = new Size(800, 500);
                using (var bitmap = new Bitmap(chart.Width, chart.Height))
                {
                    chart.DrawToBitmap(bitmap, new Rectangle(Point.Empty, chart.Size));
                    // A pixel three inside the bottom-right margins of the resized 800x500 control
                    // must show the plot background, so the plot area has grown with the control.
                    Assert.Equal(cp.OuterBorderBgColor.ToArgb(), bitmap.GetPixel(chart.Width - cp.HSpace - 3, chart.Height - cp.VSpace - 3).ToArgb());
                }
            }
            finally
            {
                // The handler is attached to an application-wide event, so it is removed even when
                // an assertion fails.
                Application.ThreadException -= paintFailed;
            }
        }

        [Fact]
        public void DateTimerRaisesValueChangedOncePerNewValue()
        {
            var date = new CombinedDateTimer();
            var senders = new List<object>();
            date.ValueChanged += (sender, e) => senders.Add(sender);
            date.X_TimerValue = new DateTime(2020, 5, 17);
            date.X_TimerValue = new DateTime(2020, 5, 17);
            // Setting the same value twice gives exactly one event, and its sender is the control
            // itself.
            Assert.Equal(new object[] { date }, senders);
        }
    }
}
