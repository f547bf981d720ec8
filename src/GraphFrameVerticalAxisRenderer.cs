namespace Agilent.B1500.Test.Operation.TracerTest
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;

    using Agilent.B1500.DataModels;

    /// <summary>
    /// A renderer of graph frame vertical axis information. 
    /// </summary>
    public class GraphFrameVerticalAxisRenderer
    {
        #region --- field - defined -------------------------------------------
        #region format string
        /// <summary>
        /// Axis data name format without unit,
        /// </summary>
        private const string dataNameFormatWithoutUnit = "{0}";

        /// <summary>
        /// Axis division format without unit,
        /// </summary>
        private const string divisionFormatWithoutUnit = "{0}/div.";
        #endregion
        #endregion

        #region --- field - undefined -----------------------------------------
        #region value
        /// <summary>
        /// Axis data name.
        /// </summary>
        private GraphText dataName;

        /// <summary>
        /// Axis minimum value.
        /// </summary>
        private KeyValuePair<GraphText, SizeF> min;

        /// <summary>
        /// Axis maximum value.
        /// </summary>
        private KeyValuePair<GraphText, SizeF> max;

        /// <summary>
        /// Axis label.
        /// </summary>
        private KeyValuePair<GraphText, SizeF> division;
        #endregion
        #endregion

        #region --- constructor -----------------------------------------------
        /// <summary>
        /// Initializes a new instance of the <see cref="GraphFrameVerticalAxisRenderer"/> class.
        /// </summary>
        /// <param name="definition">
        /// Axis data definition of rendered axis.
        /// </param>
        /// <param name="mapper">
        /// An instance of <see cref="Agilent.B1500.Test.Operation.TracerTest.GraphMapper"/> that describe measurement definition.
        /// </param>
        /// <param name="graphics">
        /// An instance of <see cref="System.Drawing.Graphics"/>.
        /// </param>
        /// <exception cref="System.ArgumentNullException">
        /// The speciffied argument is null.
        /// </exception>
        public GraphFrameVerticalAxisRenderer(AxisDatumDefinition definition, GraphMapper mapper, Graphics graphics)
        {
            // A null argument gives an ArgumentNullException with no parameter name, before any
            // text is measured.
            if (definition == null || mapper == null || graphics == null)
            {
                throw new ArgumentNullException();
            }

            // As on the horizontal renderer, the constructor does a full layout, so the instance
            // can render right away.
            this.dataName = CreateDataNameText(definition.Datum.Name, mapper, graphics);
            this.min = CreateMinText(definition.Unit.ToString(), mapper, graphics);
            this.max = CreateMaxText(definition.Unit.ToString(), mapper, graphics);
            // The division text is taken from the vertical axis mapper's tick generator, so it
            // reflects the vertical tick spacing.
            this.division = CreateDivisionText(mapper.VerticalAxisMapper.GetTickGenerator().CreateDivisionText(definition.Unit.ToString()), mapper, graphics);
        }
        #endregion

        #region --- method - open ---------------------------------------------
        /// <summary>
        /// Prepare render graphic elements.
        /// </summary>
        /// <param name="definition">
        /// Axis data definition of rendered axis.
        /// </param>
        /// <param name="mapper">
        /// An instance of <see cref="Agilent.B1500.Test.Operation.TracerTest.GraphMapper"/> that describe measurement definition.
        /// </param>
        /// <param name="graphics">
        /// An instance of <see cref="System.Drawing.Graphics"/>.
        /// </param>
        /// <exception cref="System.ArgumentNullException">
        /// The speciffied argument is null.
        /// </exception>
        public void PreRender(AxisDatumDefinition definition, GraphMapper mapper, Graphics graphics)
        {
            // PreRender repeats the constructor's layout; call it whenever the mapper's areas or
            // scale change, because Render draws only cached positions.
            if (definition == null || mapper == null || graphics == null)
            {
                throw new ArgumentNullException();
            }

            // All four labels are rebuilt together, so their positions stay consistent with one
            // another and with the current mapper.
            this.dataName = CreateDataNameText(definition.Datum.Name, mapper, graphics);
            this.min = CreateMinText(definition.Unit.ToString(), mapper, graphics);
            this.max = CreateMaxText(definition.Unit.ToString(), mapper, graphics);
            this.division = CreateDivisionText(mapper.VerticalAxisMapper.GetTickGenerator().CreateDivisionText(definition.Unit.ToString()), mapper, graphics);
        }

        /// <summary>
        /// Render graphic elements.
        /// </summary>
        /// <param name="graphics">
        /// An instance of <see cref="System.Drawing.Graphics"/>.
        /// </param>
        /// <exception cref="System.ArgumentNullException">
        /// The specified graphics is null.
        /// </exception>
        public void Render(Graphics graphics)
        {
            // Render takes no layout input and draws the cached texts in a fixed order; the labels
            // do not overlap, so the order does not change the result.
            this.min.Key.Render(graphics);
            this.max.Key.Render(graphics);
            this.dataName.Render(graphics);
            this.division.Key.Render(graphics);
        }
        #endregion

        #region --- method - open ---------------------------------------------
        /// <summary>
        /// Tests if a minimum value point lies within the text area defined by this \c GraphFrameVerticalAxisRenderer.
        /// </summary>
        /// <param name="point">
        /// The point to test.
        /// </param>
        /// <returns>
        /// This method returns true if the point lies within the minimum value area of this \c GraphFrameVerticalAxisRenderer; otherwise false.
        /// </returns>
        public bool MinTextAreaContains(Point point)
        {
            // The min label is not rotated, so its measured size is its on-screen box.
            var content = new RectangleF(this.min.Key.Location, this.min.Value);
            return content.Contains(point.X, point.Y);
        }

        /// <summary>
        /// Tests if a maximum value point lies within the text area defined by this \c GraphFrameVerticalAxisRenderer.
        /// </summary>
        /// <param name="point">
        /// The point to test.
        /// </param>
        /// <returns>
        /// This method returns true if the point lies within the maximum value area of this \c GraphFrameVerticalAxisRenderer; otherwise false.
        /// </returns>
        public bool MaxTextAreaContains(Point point)
        {
            // The max label uses the same unrotated box rule as the min label.
            var content = new RectangleF(this.max.Key.Location, this.max.Value);
            return content.Contains(point.X, point.Y);
        }

        /// <summary>
        /// Tests if a division point lies within the text area defined by this \c GraphFrameVerticalAxisRenderer.
        /// </summary>
        /// <param name="point">
        /// The point to test.
        /// </param>
        /// <returns>
        /// This method returns true if the point lies within the division area of this \c GraphFrameVerticalAxisRenderer; otherwise false.
        /// </returns>
        public bool DivisionTextAreaContains(Point point)
        {
            // Swap width and height because text is rotated.
            var content = new RectangleF(
                new PointF(this.division.Key.Location.X, this.division.Key.Location.Y - this.division.Value.Width),
                new SizeF(this.division.Value.Height, this.division.Value.Width));
            // The box is built from the rotated anchor. For example, an anchor at (10, 200) with a
            // measured size of 60x12 gives the box x 10..22, y 140..200, since the text runs
            // upward from its anchor.
            return content.Contains(point.X, point.Y);
        }
        #endregion

        #region --- method - private helper -----------------------------------
        /// <summary>
        /// Creates an instance of <see cref="Agilent.B1500.Test.Operation.TracerTest.GraphText"/>
        /// that describes measured text, and so on, for axis data name.
        /// The created text is located left side on an instance of <see cref="Agilent.B1500.Test.Operation.TracerTest.GraphFrame"/>.
        /// </summary>
        /// <param name="name">
        /// Axis property name written in text.
        /// </param>
        /// <param name="mapper">
        /// An instance of <see cref="Agilent.B1500.Test.Operation.TracerTest.GraphMapper"/>
        /// to create instance of <see cref="Agilent.B1500.Test.Operation.TracerTest.GraphText"/>.
        /// </param>
        /// <param name="graphics">
        /// An instance of <see cref="System.Drawing.Graphics"/> to create instance of <see cref="Agilent.B1500.Test.Operation.TracerTest.GraphText"/>.
        /// </param>
        /// <returns>
        /// An instance of <see cref="Agilent.B1500.Test.Operation.TracerTest.GraphText"/> to describe
        /// measured text, and so on, for axis data name.
        /// </returns>
        private static GraphText CreateDataNameText(string name, GraphMapper mapper, Graphics graphics)
        {
            // The data name is drawn rotated by -90 degrees, so its measured width runs vertically
            // on screen and its height horizontally.
            var text = new GraphText(string.Format(dataNameFormatWithoutUnit, name));
            var size = text.MeasureText(graphics);
            // X is moved right by one text height because rotated text extends left of its anchor.
            // Y is the grid's vertical centre plus half the text width, so the upward-running text
            // is centred. For example, a grid top of 50, a grid height of 200 and a text width of
            // 60 give Y = 180.
            text.Location = new PointF(
                mapper.VerticalAxisArea.Left + size.Height,
                (mapper.GraphGridArea.Height / 2) + mapper.GraphGridArea.Top + (size.Width / 2.0f));
            // The rotation must match what DivisionTextAreaContains assumes for its swapped box;
            // the data name has no hit test of its own.
            text.Rotation = -90.0f;
            return text;
        }

        /// <summary>
        /// Creates an instance of <see cref="Agilent.B1500.Test.Operation.TracerTest.GraphText"/>
        /// that describes measured text, and so on, for axis minimum value.
        /// The created text is located left of the graph area, centered on the mapped minimum value.
        /// </summary>
        /// <param name="unit">
        /// Axis unit value written in text.
        /// </param>
        /// <param name="mapper">
        /// An instance of <see cref="Agilent.B1500.Test.Operation.TracerTest.GraphMapper"/>
        /// to create instance of <see cref="Agilent.B1500.Test.Operation.TracerTest.GraphText"/>.
        /// </param>
        /// <param name="graphics">
        /// An instance of <see cref="System.Drawing.Graphics"/> to create instance of <see cref="Agilent.B1500.Test.Operation.TracerTest.GraphText"/>.
        /// </param>
        /// <returns>
        /// An instance of <see cref="Agilent.B1500.Test.Operation.TracerTest.GraphText"/> to describe
        /// measured text, and so on, for axis minimum value.
        /// </returns>
        private static KeyValuePair<GraphText, SizeF> CreateMinText(string unit, GraphMapper mapper, Graphics graphics)
        {
            // The min and max labels stay horizontal and are right-aligned against the left edge
            // of the graph area.
            var axis = mapper.VerticalAxisMapper;

            var value = axis.ScaleRange.Min;
            // The position is the pixel Y of the range minimum. The text is centred on it
            // vertically by subtracting half its height.
            var position = axis.Map(value);
            var text = new GraphText(UnitPrefixConverter.ConvertToString(new QualifiedDouble(value)) + unit);
            var size = text.MeasureText(graphics);

            // Placing the label's left edge at GraphArea.Left minus the text width makes its right
            // edge touch the graph area, whatever the text length.
            text.Location = new PointF(
                mapper.GraphArea.Left - size.Width,
                position - (size.Height / 2.0f));
            return new KeyValuePair<GraphText, SizeF>(text, size);
        }

        /// <summary>
        /// Creates an instance of <see cref="Agilent.B1500.Test.Operation.TracerTest.GraphText"/>
        /// that describes measured text, and so on, for axis maximum value.
        /// The created text is located left of the graph area, centered on the mapped maximum value.
        /// </summary>
        /// <param name="unit">
        /// Axis unit value written in text.
        /// </param>
        /// <param name="mapper">
        /// An instance of <see cref="Agilent.B1500.Test.Operation.TracerTest.GraphMapper"/>
        /// to create instance of <see cref="Agilent.B1500.Test.Operation.TracerTest.GraphText"/>.
        /// </param>
        /// <param name="graphics">
        /// An instance of <see cref="System.Drawing.Graphics"/> to create instance of <see cref="Agilent.B1500.Test.Operation.TracerTest.GraphText"/>.
        /// </param>
        /// <returns>
        /// An instance of <see cref="Agilent.B1500.Test.Operation.TracerTest.GraphText"/> to describe
        /// measured text, and so on, for axis maximum value.
        /// </returns>
        private static KeyValuePair<GraphText, SizeF> CreateMaxText(string unit, GraphMapper mapper, Graphics graphics)
        {
            var axis = mapper.VerticalAxisMapper;

            // The maximum uses the same layout as the minimum, so long labels at either end extend
            // further left rather than into the grid.
            var value = axis.ScaleRange.Max;
            var position = axis.Map(value);
            var text = new GraphText(UnitPrefixConverter.ConvertToString(new QualifiedDouble(value)) + unit);
            var size = text.MeasureText(graphics);

            // The label is right-aligned and vertically centred on the mapped maximum, as with the
            // minimum.
            text.Location = new PointF(
                mapper.GraphArea.Left - size.Width,
                position - (size.Height / 2.0f));
            return new KeyValuePair<GraphText, SizeF>(text, size);
        }

        /// <summary>
        /// Creates an instance of <see cref="Agilent.B1500.Test.Operation.TracerTest.GraphText"/>
        /// that describes measured text, and so on, for axis division.
        /// The created text is rotated and located left of the graph area, centered along the grid.
        /// </summary>
        /// <param name="division">
        /// Axis division written in text.
        /// </param>
        /// <param name="mapper">
        /// An instance of <see cref="Agilent.B1500.Test.Operation.TracerTest.GraphMapper"/>
        /// to create instance of <see cref="Agilent.B1500.Test.Operation.TracerTest.GraphText"/>.
        /// </param>
        /// <param name="graphics">
        /// An instance of <see cref="System.Drawing.Graphics"/> to create instance of <see cref="Agilent.B1500.Test.Operation.TracerTest.GraphText"/>.
        /// </param>
        /// <returns>
        /// An instance of <see cref="Agilent.B1500.Test.Operation.TracerTest.GraphText"/> to describe
        /// measured text, and so on, for axis division division.
        /// </returns>
        private static KeyValuePair<GraphText, SizeF> CreateDivisionText(string division, GraphMapper mapper, Graphics graphics)
        {
            // The text format matches the horizontal axis: "<value>/div.".
            var text = new GraphText(string.Format(divisionFormatWithoutUnit, division));
            var size = text.MeasureText(graphics);
            // The rotated label is placed one text height left of the graph area and centred along
            // the grid height. These numbers must agree with the swapped box in
            // DivisionTextAreaContains.
            text.Location = new PointF(
                mapper.GraphArea.Left - size.Height,
                (mapper.GraphGridArea.Height / 2) + mapper.GraphGridArea.Top + (size.Width / 2.0f));
            // Changing this angle requires changing the swapped width and height in
            // DivisionTextAreaContains.
            text.Rotation = -90.0f;
            return new KeyValuePair<GraphText, SizeF>(text, size);
        }
        #endregion
    }
}
