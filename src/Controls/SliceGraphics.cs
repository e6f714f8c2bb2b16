/*
 * Draws a vertical value scale with labelled ticks, and a slanted parallelogram slice for every
 * value in two value sets, each slice placed at the height of its value. Setting either value set
 * or the tick step rebuilds the shared tick list in UpdateTicks, which invalidates measure and
 * render. MeasureOverride then replaces all children with one templated label per tick and records
 * the widest label, ArrangeOverride centres each label on its tick, and OnRender draws the axis,
 * the ticks, a half-transparent reference slice along the top and the value slices. Values map
 * linearly from 0 just below the top band down to the largest tick at the bottom edge.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Rendario.Applications.Perseus.Plugin.SEM.Views.Controls
{
    public class SliceGraphics : Panel
    {
        #region Dependency Properties

        /// <summary>
        /// The callback runs only when a different collection is assigned; adding to or changing
        /// the same collection in place leaves the ticks and drawing as they were.
        /// </summary>
        public static readonly DependencyProperty PrimaryValuesProperty =
            DependencyProperty.Register("PrimaryValues", typeof (IEnumerable<double>), typeof (SliceGraphics),
                new FrameworkPropertyMetadata(null,
                    FrameworkPropertyMetadataOptions.AffectsMeasure | FrameworkPropertyMetadataOptions.AffectsArrange |
                    FrameworkPropertyMetadataOptions.AffectsRender, OnPrimaryValuesChanged));

        public static readonly DependencyProperty SecondaryValuesProperty =
            DependencyProperty.Register("SecondaryValues", typeof (IEnumerable<double>), typeof (SliceGraphics),
                new FrameworkPropertyMetadata(null,
                    FrameworkPropertyMetadataOptions.AffectsMeasure | FrameworkPropertyMetadataOptions.AffectsArrange |
                    FrameworkPropertyMetadataOptions.AffectsRender, OnSecondaryValuesChanged));

        /// <summary>
        /// Base increment for the scale: the step actually used is the smallest multiple of this
        /// value that gives at most 20 intervals.
        /// </summary>
        public static readonly DependencyProperty TickStepSizeProperty = DependencyProperty.Register("TickStepSize",
            typeof (double), typeof (SliceGraphics), new FrameworkPropertyMetadata(10.0,
                FrameworkPropertyMetadataOptions.AffectsMeasure | FrameworkPropertyMetadataOptions.AffectsArrange |
                FrameworkPropertyMetadataOptions.AffectsRender, TickStepChanged));

        /// <summary>
        /// Applied to each tick label, a bare Control whose DataContext is that tick's value.
        /// </summary>
        public static readonly DependencyProperty LabelTemplateProperty = DependencyProperty.Register("LabelTemplate",
            typeof (ControlTemplate), typeof (SliceGraphics), new FrameworkPropertyMetadata(null,
                FrameworkPropertyMetadataOptions.AffectsMeasure | FrameworkPropertyMetadataOptions.AffectsArrange |
                FrameworkPropertyMetadataOptions.AffectsRender));

        public static readonly DependencyProperty PrimaryBrushProperty = DependencyProperty.Register("PrimaryBrush",
            typeof (Brush), typeof (SliceGraphics),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender));

        public static readonly DependencyProperty PrimaryStrokeBrushProperty =
            DependencyProperty.Register("PrimaryStrokeBrush", typeof (Brush), typeof (SliceGraphics),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender));

        public static readonly DependencyProperty SecondaryBrushProperty = DependencyProperty.Register("SecondaryBrush",
            typeof (Brush), typeof (SliceGraphics),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender));

        public static readonly DependencyProperty SecondaryStrokeBrushProperty =
            DependencyProperty.Register("SecondaryStrokeBrush", typeof (Brush), typeof (SliceGraphics),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender));

        public double TickStepSize
        {
            get => (double) GetValue(TickStepSizeProperty);
            set => SetValue(TickStepSizeProperty, value);
        }

        public ControlTemplate LabelTemplate
        {
            get => (ControlTemplate) GetValue(LabelTemplateProperty);
            set => SetValue(LabelTemplateProperty, value);
        }

        public Brush PrimaryBrush
        {
            get => (Brush) GetValue(PrimaryBrushProperty);
            set => SetValue(PrimaryBrushProperty, value);
        }

        public Brush PrimaryStrokeBrush
        {
            get => (Brush) GetValue(PrimaryStrokeBrushProperty);
            set => SetValue(PrimaryStrokeBrushProperty, value);
        }

        public IEnumerable<double> PrimaryValues
        {
            get => (IEnumerable<double>) GetValue(PrimaryValuesProperty);
            set => SetValue(PrimaryValuesProperty, value);
        }

        public Brush SecondaryBrush
        {
            get => (Brush) GetValue(SecondaryBrushProperty);
            set => SetValue(SecondaryBrushProperty, value);
        }

        public Brush SecondaryStrokeBrush
        {
            get => (Brush) GetValue(SecondaryStrokeBrushProperty);
            set => SetValue(SecondaryStrokeBrushProperty, value);
        }

        public IEnumerable<double> SecondaryValues
        {
            get => (IEnumerable<double>) GetValue(SecondaryValuesProperty);
            set => SetValue(SecondaryValuesProperty, value);
        }

        #endregion

        /// <summary>
        /// Height of the top reference band and of each primary slice; the whole tick scale is
        /// shifted down by this amount.
        /// </summary>
        private const double PRIMARY_SLICE_DRAWING_HEIGHT = 10.0;
        /// <summary>
        /// Secondary slices are drawn at this fraction of the full slice width, centred
        /// horizontally.
        /// </summary>
        private const double SECONDARY_SLICE_SIZE_RATIO = 0.6;

        private const double PRIMARY_STROKE_THICKNESS = 1.0;
        private const double SECONDARY_STROKE_THICKNESS = 1.0;

        /// <summary>
        /// Length of each horizontal tick mark, and the distance the axis line runs past the first
        /// and last tick.
        /// </summary>
        private const double TICK_SIZE = 5.0;
        private static readonly Action emptyDelegate = () => {};
        private static SliceGraphics currentInstance = null;
        /// <summary>
        /// Tick values 0, step, 2·step and so on; filled by UpdateTicks, and child i is always
        /// created as the label for ticks[i].
        /// </summary>
        private readonly List<double> ticks = new List<double>();
        /// <summary>
        /// Widest label width from the last measure pass; the tick marks start here, and the axis
        /// and slices start TICK_SIZE to the right of it.
        /// </summary>
        private double maxLabelWidth;

        #region Events

        private static void OnPrimaryValuesChanged(DependencyObject o, DependencyPropertyChangedEventArgs ea)
        {
            currentInstance = o as SliceGraphics;

            ((SliceGraphics) o).UpdateTicks();
        }

        private static void TickStepChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            ((SliceGraphics) sender).UpdateTicks();
        }

        private static void OnSecondaryValuesChanged(DependencyObject o, DependencyPropertyChangedEventArgs ea)
        {
            currentInstance = o as SliceGraphics;

            ((SliceGraphics) o).UpdateTicks();
        }

        /// <summary>
        /// The range always starts at 0; max comes from whichever value sets are non-null and
        /// non-empty. With neither, the list is left empty and nothing further happens. Example
        /// with TickStepSize 10 and max 235: step 10 gives 24 intervals (over 20), step 20 gives
        /// 12, so the ticks are 0, 20, …, 240, 13 values in all.
        /// </summary>
        private void UpdateTicks()
        {
            ticks.Clear();

            var min = 0d;
            double max;
            if (PrimaryValues != null && SecondaryValues != null && PrimaryValues.Any() && SecondaryValues.Any())
                max = PrimaryValues.Concat(SecondaryValues).Max();
            else if (PrimaryValues != null && PrimaryValues.Any())
                max = PrimaryValues.Max();
            else if (SecondaryValues != null && SecondaryValues.Any())
                max = SecondaryValues.Max();
            else
                return;

            // Starting above 20 forces at least one pass, so step is never left at 0. With every
            // value 0, the first pass gives 0 intervals and the only tick is 0.
            var nTicks = 21;
            var step = 0.0;
            while (nTicks > 20)
            {
                step += TickStepSize;
                nTicks = GetTickCount(max, min, step);
            }

            for (var i = 0; i <= nTicks; ++i)
                ticks.Add(i * step);

            InvalidateMeasure();
            InvalidateVisual();
        }

        /// <summary>
        /// Rounds range/step up to whole intervals, e.g. 235/20 truncates to 11, and the remainder
        /// 15 adds one, giving 12, while 240/20 stays 12. The 1e-10 tolerance keeps floating-point
        /// residue from adding an extra interval.
        /// </summary>
        private int GetTickCount(double max, double min, double tickStepSize)
        {
            var valueRange = max - min;
            var nTicks = (int) (valueRange / tickStepSize);
            if (valueRange % tickStepSize > 0.0000000001)
                ++nTicks;
            return nTicks;
        }

        #endregion

        #region Base Func Impl

        /// <summary>
        /// Labels are rebuilt from scratch on every measure pass, so Children always mirrors the
        /// current tick list. Every label must be measured before maxLabelWidth can be taken from
        /// their desired sizes.
        /// </summary>
        protected override Size MeasureOverride(Size availableSize)
        {
            Children.Clear();

            foreach (var tick in ticks)
            {
                var tickLabel = new Control
                {
                    Template = LabelTemplate,
                    DataContext = tick
                };

                Children.Add(tickLabel);
            }

            foreach (UIElement child in Children)
                child.Measure(availableSize);

            if (Children.Count > 0)
                maxLabelWidth = Children.Cast<UIElement>().Max(c => c.DesiredSize.Width);
            else
            {
                maxLabelWidth = 0.0;
                // With no labels the control asks for no height at all, and for an infinite width
                // only TICK_SIZE.
                availableSize.Height = 0.0;
            }

            // Returns the available size, but an infinite side (in a StackPanel or ScrollViewer)
            // takes what the labels need: their widest plus the tick marks, their stacked heights
            // plus the top slice band.
            if (double.IsInfinity(availableSize.Width))
                availableSize.Width = maxLabelWidth + TICK_SIZE;
            if (double.IsInfinity(availableSize.Height))
                availableSize.Height = PRIMARY_SLICE_DRAWING_HEIGHT + Children.Cast<UIElement>().Sum(c => c.DesiredSize.Height);
            return availableSize;
        }

        /// <summary>
        /// Uses the same mapping as DrawTicks, so each label is centred on its tick mark. Example:
        /// a final height of 250 with ticks up to 240 gives bottom 240 and scale 1, so the label
        /// for tick 120 is centred at y = 130.
        /// </summary>
        protected override Size ArrangeOverride(Size finalSize)
        {
            if (ticks.Count == 0)
                return finalSize;

            var bottom = finalSize.Height - PRIMARY_SLICE_DRAWING_HEIGHT;
            var min = 0.0;
            var max = ticks.Max() - min;

            // With all values 0 the only tick is 0, which maps to the top.
            var scale = max > 0 ? bottom / max : 0;

            // If the ticks changed after the last measure, labels would pair with the wrong
            // values, so they are left unarranged until the measure pass that UpdateTicks
            // requested has run.
            if (ticks.Count != Children.Count)
                return finalSize;

            for (var i = 0; i < ticks.Count; i++)
            {
                var tick = ticks[i];

                var element = Children[i];

                var arrangeX = 0.0;
                var arrangeY = PRIMARY_SLICE_DRAWING_HEIGHT + (tick - min) * scale - element.DesiredSize.Height / 2;
                element.Arrange(new Rect(arrangeX, arrangeY, maxLabelWidth, element.DesiredSize.Height));
            }

            return finalSize;
        }

        protected override void OnRender(DrawingContext drawingContext)
        {
            // Nothing is drawn unless both value sets are present.
            if (PrimaryValues == null || SecondaryValues == null)
                return;

            base.OnRender(drawingContext);

            DrawTicks(drawingContext);


            // A half-transparent copy of the stroke brush, if one is set, fills the top reference
            // slice; cloning leaves the shared brush unchanged.
            var strokeBrush = PrimaryStrokeBrush?.Clone();
            if (strokeBrush != null)
                strokeBrush.Opacity = 0.5;

            // Converts one physical pixel into device-independent units, so the slice outlines
            // stay one device pixel wide under any display scaling. For example, at 150% M11 is
            // 1.5 and the pen is about 0.667 units thick.
            var presentationSource = PresentationSource.FromVisual(this);
            var compositionTarget = presentationSource.CompositionTarget;
            var transformToDevice = compositionTarget.TransformToDevice;

            var wpfUnit = 1.0 / transformToDevice.M11;

            var primaryPen = new Pen(PrimaryStrokeBrush, PRIMARY_STROKE_THICKNESS * wpfUnit);
            var secondaryPen = new Pen(SecondaryStrokeBrush, SECONDARY_STROKE_THICKNESS * wpfUnit);

            // Slices start at the axis line and fill the remaining width of the control.
            var left = maxLabelWidth + TICK_SIZE;
            var width = ActualWidth - left;

            if (ticks.Any())
            {
                // primary slice
                DrawSlice(drawingContext,
                    new Rect(new Point(left, 0), new Size(width, PRIMARY_SLICE_DRAWING_HEIGHT)),
                    strokeBrush, primaryPen);
            }
            // Each value is tagged true for primary or false for secondary so both sets can be
            // sorted together. Sorting by descending value draws the lowest slices first, so the
            // smaller values, drawn later, end up on top where slices overlap.
            var primaryComponents = from v in PrimaryValues select new KeyValuePair<bool, double>(true, v);
            var secondaryComponents = from v in SecondaryValues select new KeyValuePair<bool, double>(false, v);
            // ReSharper disable once PossibleMultipleEnumeration
            var slices = primaryComponents.Concat(secondaryComponents).OrderBy(i => -i.Value).ToArray();
            // A slice's top sits at value·(ActualHeight − 10)/maxTick, so the bottom edge of a
            // primary slice lines up with the tick for the same value, drawn at 10 + value·scale.
            var maxSliceValue = 0.0;
            if (ticks.Any())
                maxSliceValue = ticks.Max();
            foreach (var i in slices)
            {
                var y = (ActualHeight - PRIMARY_SLICE_DRAWING_HEIGHT) * (i.Value / maxSliceValue);
                // With no ticks or a zero top tick, the division gives NaN for a 0 value or
                // infinity for a positive one, and such slices are skipped.
                if (double.IsInfinity(y) || double.IsNaN(y))
                    continue;
                var x = 0.0;
                if (i.Key)
                {
                    DrawSlice(drawingContext,
                        new Rect(new Point(left + x, y), new Size(width, PRIMARY_SLICE_DRAWING_HEIGHT)), PrimaryBrush,
                        primaryPen);
                }
                else
                {
                    // if it is a secondary slice reduce size reduce height as well
                    y += 2;
                    // Centres the narrower slice. For example, a width of 200 gives an offset of
                    // 200·0.4/2 = 40, so the slice runs from 40 to 160.
                    x += width * (1.0 - SECONDARY_SLICE_SIZE_RATIO) / 2;
                    // With y moved down 2 and a height of 6, a secondary slice spans y+2 to y+8,
                    // inside the band a primary slice of the same value would fill.
                    DrawSlice(drawingContext,
                        new Rect(new Point(left + x, y), new Size(width * SECONDARY_SLICE_SIZE_RATIO, 6)), SecondaryBrush,
                        secondaryPen);
                }
            }
        }

        #endregion

        #region Private Helpers

        /// <summary>
        /// Axis and ticks use a fixed 1-unit pen rather than the pixel-sized pen used for the
        /// slices. The value-to-y mapping is the same one ArrangeOverride uses for the labels.
        /// </summary>
        private void DrawTicks(DrawingContext drawingContext)
        {
            if (ticks.Count == 0)
                return;

            var bottom = ActualHeight - PRIMARY_SLICE_DRAWING_HEIGHT;
            var min = 0.0;
            var max = ticks.Max();
            var range = max - min;

            var scale = range > 0 ? bottom / range : 0;

            var pen = new Pen(PrimaryStrokeBrush, PRIMARY_STROKE_THICKNESS);
            var halfThickness = pen.Thickness / 2;

            // A guideline at the line centre plus half the thickness snaps the 1-unit line onto
            // whole device pixels so it renders sharp rather than blurred across two pixels; each
            // push is matched by a Pop.
            var guideLines = new GuidelineSet();
            guideLines.GuidelinesX.Add(maxLabelWidth + TICK_SIZE + halfThickness);
            drawingContext.PushGuidelineSet(guideLines);
            drawingContext.DrawLine(
                pen,
                new Point(maxLabelWidth + TICK_SIZE,
                    (min) * scale + PRIMARY_SLICE_DRAWING_HEIGHT - TICK_SIZE),
                new Point(maxLabelWidth + TICK_SIZE,
                    (max) * scale + PRIMARY_SLICE_DRAWING_HEIGHT + TICK_SIZE));
            drawingContext.Pop();

            for (var index = 0; index < ticks.Count; index++)
            {
                // tick
                var tick = ticks[index];

                // Tick 0 sits at y = 10, directly under the top reference band, and the largest
                // tick sits at the bottom edge.
                var y = PRIMARY_SLICE_DRAWING_HEIGHT + (tick - min) * scale;

                guideLines = new GuidelineSet();
                guideLines.GuidelinesY.Add(y + halfThickness);
                drawingContext.PushGuidelineSet(guideLines);
                drawingContext.DrawLine(pen, new Point(maxLabelWidth, y),
                    new Point(maxLabelWidth + TICK_SIZE, y));
                drawingContext.Pop();
            }
        }

        private void DrawSlice(DrawingContext drawingContext,
            Rect rectangle, Brush brush, Pen pen)
        {
            // The horizontal lean is twice the slice height, so primary slices (height 10) shift
            // by 20 and secondary slices (height 6) by 12.
            var slantOffset = rectangle.Height * 2;
            var segments = new PathSegment[]
            {
                new PolyLineSegment(new[]
                {
                    new Point(rectangle.Right, rectangle.Top),
                    new Point(rectangle.Right - slantOffset, rectangle.Bottom),
                    new Point(rectangle.Left, rectangle.Bottom)
                }, true)
            };
            // The parallelogram's top edge starts slantOffset in from the left, and its bottom edge
            // ends slantOffset short of the right.
            var figure = new PathFigure(new Point(slantOffset + rectangle.Left, rectangle.Top),
                segments, true);
            var geometry = new PathGeometry(new[] {figure});

            // Guidelines on the bounding rectangle's edges snap the horizontal edges and outer
            // corners to device pixels; the slanted edges are not snapped.
            var halfThickness = pen.Thickness / 2;
            var guideLines = new GuidelineSet();
            guideLines.GuidelinesX.Add(rectangle.Left + halfThickness);
            guideLines.GuidelinesX.Add(rectangle.Right + halfThickness);
            guideLines.GuidelinesY.Add(rectangle.Top + halfThickness);
            guideLines.GuidelinesY.Add(rectangle.Bottom + halfThickness);
            drawingContext.PushGuidelineSet(guideLines);
            drawingContext.DrawGeometry(brush, pen, geometry);
            drawingContext.Pop();
        }

        #endregion
    }
}
