/*
 * Draws dated values as a line chart over a grid inside a margin of the control. PushData swaps in
 * a new series, and LayOutPlotArea recomputes the plot rectangle from the client size and the
 * ControlProperties margins, clears the cached point positions and invalidates. Each paint fills
 * the background, draws the day columns while caching each column's X in
 * ControlProperties.SortedX, draws the horizontal lines, then plots the values, so DrawData
 * depends on DrawVGrid having run earlier in the same paint. The constructor loads a built-in
 * sample series.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
namespace DigitalTextBox
{
    public class FlatChart : UserControl
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FlatChart
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Name = "UserControl1";
            this.Size = new System.Drawing.Size(531, 354);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Assigning a new settings object lays the plot area out again; changing a member of the
        /// current object does not, until the next resize or assignment.
        /// </summary>
        [Category("X_Velvatra")]
        public ControlProperties X_Properties
        {
            get { return cp; }
            set { cp = value; LayOutPlotArea(); }
        }
        private IContainer components = null;
        private ControlProperties cp = new ControlProperties();
        /// <summary>
        /// Plot area in client coordinates: the client rectangle shrunk by HSpace on the left and
        /// right and by VSpace on top and bottom.
        /// </summary>
        private Rectangle MainRect = Rectangle.Empty;
        private SortedList<DateTime, double> showData = new SortedList<DateTime, double>();
        /// <summary>
        /// Set by the first paint that caches column X and point Y positions; while true the draw
        /// methods skip adding, so the same keys are not added twice.
        /// </summary>
        private bool HasStoredX = false;
        private bool HasStoredY = false;
        public FlatChart()
        {
            this.InitializeComponent();
            Init();
        }

        public void PushData(SortedList<DateTime, double> testData)
        {
            // Null or empty input is ignored and the previous series stays on screen.
            if (testData == null)
                return;
            if (testData.Count == 0)
                return;
            // The list is kept by reference and read on every paint, so later changes the caller
            // makes to it show on the next repaint.
            this.showData = testData;
            LayOutPlotArea();
            // Refresh paints at once rather than waiting for the invalidation queued by the
            // layout.
            this.Refresh();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // A new size changes the plot area, so the cached positions are dropped and rebuilt on
            // the next paint.
            LayOutPlotArea();
        }

        // The plot area follows the control's size and settings, and the next paint lays the data out in it again.
        private void LayOutPlotArea()
        {
            MainRect = new Rectangle(ClientRectangle.X + cp.HSpace, ClientRectangle.Y + cp.VSpace,
                                     ClientRectangle.Width - cp.HSpace * 2, ClientRectangle.Height - cp.VSpace * 2);
            // Clearing must go with resetting the flags: DrawVGrid and DrawData add keys 0, 1, 2
            // and so on again, and SortedList.Add throws on a key already present.
            cp.SortedX.Clear();
            cp.SortedY.Clear();
            HasStoredX = false;
            HasStoredY = false;
            this.Invalidate();
        }

        //测试标志
        void Init()
        {
            // Double buffering draws each paint off screen first, so the full redraw does not
            // flicker.
            this.DoubleBuffered = true;
            // The plot area starts from the client size at construction, 531-100 by 354-100 = 431
            // by 254; LayOutPlotArea computes it again on each new size or settings object.
            MainRect = new Rectangle(new Point(ClientRectangle.Location.X + cp.HSpace, ClientRectangle.Location.Y + cp.VSpace),
                                          new Size(ClientRectangle.Width - cp.HSpace * 2,
                                                   ClientRectangle.Height - cp.VSpace * 2));

            //测试数据
            SortedList<DateTime, double> testData = new SortedList<DateTime, double>();
            // Entries go in out of date order; the SortedList orders them by key, so the earliest
            // is index 0 and the chart runs left to right in time.
            testData[DateTime.Parse("2007-03-06")] = 4.5;
            testData[DateTime.Parse("2007-03-07")] = 4.8;
            testData[DateTime.Parse("2007-03-05")] = 4.1;
            testData[DateTime.Parse("2007-03-04")] = 4.1;
            testData[DateTime.Parse("2007-03-03")] = 4.8;
            testData[DateTime.Parse("2007-03-02")] = 4.7;
            testData[DateTime.Parse("2007-03-01")] = 4.4;
            testData[DateTime.Parse("2007-02-28")] = 5.0;


            //用自定义方法测试
            PushData(testData);

        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            //画背景
            DrawBG(e.Graphics);


            //画横线与横标记
            DrawVGrid(e.Graphics);

            DrawHGrid(e.Graphics);

            DrawData(e.Graphics);
        }
        //纵向坐标  暂定20等分   H / 20
        private void DrawHGrid(Graphics graphics)
        {
            //首先得到每个等分代表的高度，等分多少取决于常量
            if (showData == null)
                return;
            if (showData.Count == 0)
                return;
            // Integer division happens before the float assignment: a 254-pixel area with
            // VGridEachStep 20 gives 254 / 21 = 12, so the 21 lines fall at 12, 24, ... 252 below
            // the top, and the top edge itself gets none.
            float vStepHeight = MainRect.Height / (cp.VGridEachStep + 1);

            using (Pen p = new Pen(cp.BgGridLineColor))
            {
                for (int i = 0; i < (cp.VGridEachStep + 1); i++)
                {
                    graphics.DrawLine(p,new Point(MainRect.Location.X,MainRect.Location.Y + (int) (vStepHeight * (i +1)) ),new Point(MainRect.Location.X + MainRect.Width, MainRect.Location.Y + (int) (vStepHeight * (i +1))));
                }
            }         
        }

        //横向坐标 按天数  W/ (showData.Count + 1)
        private void DrawVGrid(Graphics graphics)
        {
            if (showData == null)
                return;
            if (showData.Count == 0)
                return;
            // The same integer division runs across: 431 pixels and 8 entries give 431 / 9 = 47,
            // so columns sit at 47, 94, ... 376 from the left, leaving a blank step at each end.
            float vStepWidth = MainRect.Width / (showData.Count + 1);
            using (Brush b = new SolidBrush(cp.GridTextColor))
            using (Pen p = new Pen(cp.BgGridLineColor))
            using (Font f = new Font("Arial", 9))
            {
                for (int i = 0; i < showData.Count; i++)
                {
                    // Debug.WriteLine is compiled only into builds with DEBUG defined.
                    Debug.WriteLine(showData.Keys[i] + " is " + showData.Values[i]);
                    Point startPoint = new Point(MainRect.Location.X + (int) (vStepWidth * (i +1)), MainRect.Location.Y);
                    Point endPoint = new Point(startPoint.X, startPoint.Y + MainRect.Height);
                    graphics.DrawLine(p, startPoint, endPoint);

                    // X positions are recorded keyed by index on the first paint after PushData,
                    // which clears them for the data it is given.
                    if(!HasStoredX)
                    cp.SortedX.Add(i, startPoint.X);


                    // The label is month/day without the year, drawn 10 pixels left of and below
                    // the column's foot, under the plot area.
                    string date = showData.Keys[i].Month + "/" + showData.Keys[i].Day;
                    graphics.DrawString(date, f, b,new Point(endPoint.X -10 ,endPoint.Y + 10) );
                }
                HasStoredX = true;
            }
        }

        //画数据  
        private void DrawData(Graphics graphics)
        {
            //要求先得到排序表，按数据值得到
            List<double> orderData;
            if (showData == null)
                return;
            if (showData.Count == 0)
                return;
            // A sorted ascending copy: orderData[0] is the smallest value and the last entry the
            // largest.
            orderData = GetOrderedData(showData);
            // A smallest value of zero or below gives no scale, so all values are lifted until the
            // smallest equals the data's range, or 1 when all are equal.
            double lift = orderData[0] > 0 ? 0 : Math.Max(orderData[orderData.Count - 1] - orderData[0], 1) - orderData[0];
            //根据排序表画出基点值，剩下的换算
             double BaseHeightPerScale = MainRect.Height * cp.BasePointScale / (orderData[0] + lift);

             // With the sample data the smallest value 4.1 is positive, so lift is 0 and the scale
             // is 254 * 0.4 / 4.1, about 24.8 pixels per unit: 4.1 sits 101 pixels above the
             // bottom and 5.0 sits 123. For the values -2 and 3 the lift is 5 - (-2) = 7, putting
             // -2 at 5 units.
             Point lastPoint = Point.Empty;
             // A single entry's label stands at its own point, as the loop below never runs.
             Point nextPoint = new Point(cp.SortedX.Values[0], MainRect.Bottom - (int)((showData.Values[0] + lift) * BaseHeightPerScale));
            using (Brush b = new SolidBrush(cp.DataTextForeColor))
            using(Pen p = new Pen(cp.DataLineForeColor))
            using (Font f = new Font("Arial", 9))
            {
                // Each pass draws the segment from point i to point i+1 and the label of point i;
                // the last label is drawn after the loop from nextPoint.
                for (int i = 0; i < showData.Count - 1; i++)
                {
                    // Y is measured up from the bottom of the plot area, where the grid is.
                    lastPoint = new Point(cp.SortedX.Values[i], MainRect.Bottom - (int)((showData.Values[i] + lift) * BaseHeightPerScale));
                    // SortedY receives indexes 0 to Count - 2 only, since the last point is never
                    // a lastPoint.
                    if (!HasStoredY)
                        cp.SortedY.Add(i, lastPoint.Y);
                    nextPoint = new Point(cp.SortedX.Values[i+1], MainRect.Bottom - (int)((showData.Values[i + 1] + lift) * BaseHeightPerScale));
                    graphics.DrawLine(p, lastPoint, nextPoint);
                    // Labels sit OffsetTextOfDataX pixels left of and OffsetTextOfDataY pixels
                    // below their point.
                    graphics.DrawString(showData.Values[i].ToString(), f,b,new Point(lastPoint.X - cp.OffsetTextOfDataX,lastPoint.Y + cp.OffsetTextOfDataY));
                }
                graphics.DrawString(showData.Values[showData.Count - 1].ToString(), f, b, new Point(nextPoint.X - cp.OffsetTextOfDataX,nextPoint.Y + cp.OffsetTextOfDataY));
                HasStoredY = true;
            }
            
        }

        /// <summary>
        /// Copies showData's values and sorts them ascending; DrawData calls it with showData
        /// itself, so the count and the values come from the same list.
        /// </summary>
        private List<double> GetOrderedData(SortedList<DateTime, double> data)
        {
            List<double> result = new List<double>();
            for (int i = 0; i < data.Count;i++)
            {
                result.Add(showData.Values[i]);
            }
            result.Sort();
            return result;
        }


        private void DrawBG(Graphics graphics)
        {
            using (Brush b = new SolidBrush(cp.OuterBorderBgColor))
            {
                // Only the plot area is filled; the margins keep the control's own background.
                graphics.FillRectangle(b, MainRect);
            }
        }
    }

    /// <summary>
    /// Holds the chart's colors, margins, scale and label offsets, plus the column X and point Y
    /// positions the chart caches per data index while painting.
    /// </summary>
    public class ControlProperties
    {
        private int _offsetTextOfDataY = 10;

        public int OffsetTextOfDataY
        {
            get { return _offsetTextOfDataY; }
            set { _offsetTextOfDataY = value; }
        }

        private int _offsetTextOfDataX = 10;

        public int OffsetTextOfDataX
        {
            get { return _offsetTextOfDataX; }
            set { _offsetTextOfDataX = value; }
        }
        private SortedList<int,int> _sortedY = new SortedList<int, int>();

        public SortedList<int, int> SortedY
        {
            get { return _sortedY; }
            set { _sortedY = value; }
        }
        private SortedList<int,int> _sortedX = new SortedList<int, int>();

        /// <summary>
        /// Keyed by data index; the chart fills and clears it itself, so its entries are valid only
        /// after a paint.
        /// </summary>
        public SortedList<int, int> SortedX
        {
            get { return _sortedX; }
            set { _sortedX = value; }
        }
        private Color _dataTextForeColor = Color.Yellow;

        public Color DataTextForeColor
        {
            get { return _dataTextForeColor; }
            set { _dataTextForeColor = value; }
        }
        private Color _dataLineForeColor = Color.Red;

        public Color DataLineForeColor
        {
            get { return _dataLineForeColor; }
            set { _dataLineForeColor = value; }
        }
        /// <summary>
        /// The fraction of the plot height at which the smallest value is drawn; other values scale
        /// linearly from it, so with 0.4 a value 2.5 times the smallest reaches the top.
        /// </summary>
        private float _basePointScale = 0.4f;//基准比例

        public float BasePointScale
        {
            get { return _basePointScale; }
            set { _basePointScale = value; }
        }

        private Color _gridTextColor = Color.Black;

        public Color GridTextColor
        {
            get { return _gridTextColor; }
            set { _gridTextColor = value; }
        }
        /// <summary>
        /// The number of horizontal grid steps; DrawHGrid draws one line more than this.
        /// </summary>
        private int _vGridEachStep = 20;

        public int VGridEachStep
        {
            get { return _vGridEachStep; }
            set { _vGridEachStep = value; }
        }

        private Color _bgGridLineColor = Color.Green;
        public Color BgGridLineColor
        {
            get { return _bgGridLineColor; }
            set { _bgGridLineColor = value; }
        }

        private float _detailShowAreaRatio = 0.8f;
        public float DetailShowAreaRatio
        {
            get { return _detailShowAreaRatio; }
            set { _detailShowAreaRatio = value; }
        }

        private Color _outerBorderBgColor = Color.Black;
        public Color OuterBorderBgColor
        {
            get { return _outerBorderBgColor; }
            set { _outerBorderBgColor = value; }
        }

        private int _vSpace = 50;

        /// <summary>
        /// The margin in pixels above and below the plot area; HSpace is the margin to its left and
        /// right.
        /// </summary>
        public int VSpace
        {
            get { return _vSpace; }
            set { _vSpace = value; }
        }
        private int _hSpace = 50;

        public int HSpace
        {
            get { return _hSpace; }
            set { _hSpace = value; }
        }
    }


}
