namespace Agilent.B1500.Test.Operation.TracerTest
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;

    using Agilent.B1500.DataModels;

    /// <summary>
    /// A renderer class of graph frame horizontal axis information.
    /// </summary>
    public class GraphFrameHorizontalAxisRenderer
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
        /// Initializes a new instance of the <see cref="GraphFrameHorizontalAxisRenderer"/> class.
        /// </summary>
        /// <param name="definition">
        /// Specify an instance of <see cref="Agilent.B1500.Test.Operation.TracerTest.AxisDatumDefinition"/> that describe definition.
        /// </param>
        /// <param name="mapper">
        /// Specify an instance of <see cref="Agilent.B1500.Test.Operation.TracerTest.GraphMapper"/> that maps graph elements.
        /// </param>
        /// <param name="graphics">
        /// Specify an instance of <see cref="System.Drawing.Graphics"/> to draw.
        /// </param>
        /// <exception cref="System.ArgumentNullException">
        /// Assert that argument are null.
        /// </exception>
        public GraphFrameHorizontalAxisRenderer(AxisDatumDefinition definition, GraphMapper mapper, Graphics graphics)
        {
            // Each argument is checked before any text is built, so a null argument leaves the
            // instance unbuilt and no label has been measured.
            Typesafe.ThrowForNull(definition);
            Typesafe.ThrowForNull(mapper);
            Typesafe.ThrowForNull(graphics);

            // The constructor does the same work as PreRender, so a new renderer is ready to draw
            // without a separate PreRender call.
            this.dataName = CreateDataNameText(definition.Datum.Name, mapper, graphics);
            // The unit string is appended directly after the prefixed number, so the label reads
            // as the converted value followed by the unit with no separator.
            this.min = CreateMinText(definition.Unit.ToString(), mapper, graphics);
            this.max = CreateMaxText(definition.Unit.ToString(), mapper, graphics);
            // The division text comes from the tick generator of the horizontal axis mapper, so it
            // follows the current tick spacing rather than the scale range alone.
            this.division = CreateDivisionText(mapper.HorizontalAxisMapper.GetTickGenerator().CreateDivisionText(definition.Unit.ToString()), mapper, graphics);
        }
        #endregion

        #region --- method - open ---------------------------------------------
        /// <summary>
        /// Cache render graphic elements.
        /// </summary>
        /// <param name="definition">
        /// Specify an instance of <see cref="Agilent.B1500.Test.Operation.TracerTest.AxisDatumDefinition"/> that describe definition.
        /// </param>
        /// <param name="mapper">
        /// Specify an instance of <see cref="Agilent.B1500.Test.Operation.TracerTest.GraphMapper"/> that maps graph elements.
        /// </param>
        /// <param name="graphics">
        /// Specify an instance of <see cref="System.Drawing.Graphics"/> to draw.
        /// </param>
        /// <exception cref="System.ArgumentNullException">
        /// Assert that argument are null.
        /// </exception>
        public void PreRender(AxisDatumDefinition definition, GraphMapper mapper, Graphics graphics)
        {
            // Unlike the constructor, this check throws an ArgumentNullException with no parameter
            // name, so a caller cannot tell which argument was null.
            if (definition == null || mapper == null || graphics == null)
            {
                throw new ArgumentNullException();
            }

            // All four labels are rebuilt together, because their positions depend on the mapper's
            // areas and scale range, which may have changed since the last layout.
            this.dataName = CreateDataNameText(definition.Datum.Name, mapper, graphics);
            this.min = CreateMinText(definition.Unit.ToString(), mapper, graphics);
            this.max = CreateMaxText(definition.Unit.ToString(), mapper, graphics);
            this.division = CreateDivisionText(mapper.HorizontalAxisMapper.GetTickGenerator().CreateDivisionText(definition.Unit.ToString()), mapper, graphics);
        }

        /// <summary>
        /// Render graphic elements.
        /// </summary>
        /// <param name="graphics">
        /// Specify an instance of <see cref="System.Drawing.Graphics"/> to draw.
        /// </param>
        /// <exception cref="System.ArgumentNullException">
        /// The specified graphics is null.
        /// </exception>
        public void Render(Graphics graphics)
        {
            // Render uses only the positions cached by the constructor or PreRender, so PreRender
            // must run after any change to the mapper or the labels will be drawn at stale places.
            this.min.Key.Render(graphics);
            this.max.Key.Render(graphics);
            this.dataName.Render(graphics);
            this.division.Key.Render(graphics);
        }
        #endregion

        #region --- method - open ---------------------------------------------
        /// <summary>
        /// Tests if a minimum value point lies within the text area defined by this \c GraphFrameHorizontalAxisRenderer.
        /// </summary>
        /// <param name="point">
        /// The point to test.
        /// </param>
        /// <returns>
        /// This method returns true if the point lies within the minimum value area of this \c GraphFrameHorizontalAxisRenderer; otherwise false.
        /// </returns>
        public bool MinTextAreaContains(Point point)
        {
            // The hit box is the cached location plus the size measured at layout time, so it
            // matches the drawn text only while no rotation is applied, as on this axis.
            var content = new RectangleF(this.min.Key.Location, this.min.Value);
            return content.Contains(point.X, point.Y);
        }

        /// <summary>
        /// Tests if a maximum value point lies within the text area defined by this \c GraphFrameHorizontalAxisRenderer.
        /// </summary>
        /// <param name="point">
        /// The point to test.
        /// </param>
        /// <returns>
        /// This method returns true if the point lies within the maximum value area of this \c GraphFrameHorizontalAxisRenderer; otherwise false.
        /// </returns>
        public bool MaxTextAreaContains(Point point)
        {
            var content = new RectangleF(this.max.Key.Location, this.max.Value);
            return content.Contains(point.X, point.Y);
        }

        /// <summary>
        /// Tests if a division point lies within the text area defined by this \c GraphFrameHorizontalAxisRenderer.
        /// </summary>
        /// <param name="point">
        /// The point to test.
        /// </param>
        /// <returns>
        /// This method returns true if the point lies within the division area of this \c GraphFrameHorizontalAxisRenderer; otherwise false.
        /// </returns>
        public bool DivisionTextAreaContains(Point point)
        {
            // The division label is not rotated on this axis, so its measured width and height can
            // be used directly as the hit box.
            var content = new RectangleF(this.division.Key.Location, this.division.Value);

            return content.Contains(point.X, point.Y);
        }
        #endregion

        #region --- method - private helper -----------------------------------
        /// <summary>
        /// Creates an instance of <see cref="Agilent.B1500.Test.Operation.TracerTest.GraphText"/>
        /// that describes measured text, and so on, for axis data name.
        /// The created text is centered at the bottom of the horizontal axis area.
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
            // The name is centred horizontally over the grid, not over the whole axis area, so it
            // lines up with the plotted data.
            var text = new GraphText(string.Format(dataNameFormatWithoutUnit, name));
            var size = text.MeasureText(graphics);
            // The label's top is placed one text height above the bottom of the axis area, which
            // keeps it as the lowest line of the axis labels.
            text.Location = new PointF(
                (mapper.GraphGridArea.Width / 2) + mapper.GraphGridArea.Left - (size.Width / 2.0f),
                mapper.HorizontalAxisArea.Bottom - size.Height);
            return text;
        }

        /// <summary>
        /// Creates an instance of <see cref="Agilent.B1500.Test.Operation.TracerTest.GraphText"/>
        /// that describes measured text, and so on, for axis minimum value.
        /// The created text is centered on the mapped minimum value at the top of the horizontal axis area.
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
            // The min and max labels share one layout rule; only the end of ScaleRange differs.
            var axis = mapper.HorizontalAxisMapper;

            var value = axis.ScaleRange.Min;
            // The position is the pixel X of the range minimum, and the label is centred on it.
            // For example, a position of 100 and a text width of 40 put the left edge at 80.
            var position = axis.Map(value);
            var text = new GraphText(UnitPrefixConverter.ConvertToString(new QualifiedDouble(value)) + unit);
            var size = text.MeasureText(graphics);

            // Both value labels sit at the top of the axis area, so they share a baseline with the
            // division label in the centre.
            text.Location = new PointF(
                (position - (size.Width / 2.0f)),
                mapper.HorizontalAxisArea.Top);
            // The measured size is kept with the text, because the hit tests need it and the text
            // only stores its location.
            return new KeyValuePair<GraphText, SizeF>(text, size);
        }

        /// <summary>
        /// Creates an instance of <see cref="Agilent.B1500.Test.Operation.TracerTest.GraphText"/>
        /// that describes measured text, and so on, for axis maximum value.
        /// The created text is centered on the mapped maximum value at the top of the horizontal axis area.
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
            var axis = mapper.HorizontalAxisMapper;

            // The maximum is mapped the same way as the minimum, so near the right end half of its
            // text can extend past the grid edge.
            var value = axis.ScaleRange.Max;
            var position = axis.Map(value);
            var text = new GraphText(UnitPrefixConverter.ConvertToString(new QualifiedDouble(value)) + unit);
            var size = text.MeasureText(graphics);

            text.Location = new PointF(
                (position - (size.Width / 2.0f)),
                mapper.HorizontalAxisArea.Top);
            return new KeyValuePair<GraphText, SizeF>(text, size);
        }

        /// <summary>
        /// Creates an instance of <see cref="Agilent.B1500.Test.Operation.TracerTest.GraphText"/>
        /// that describes measured text, and so on, for axis division.
        /// The created text is centered under the grid at the top of the horizontal axis area.
        /// </summary>
        /// <param name="division">
        /// Axis division text written in text.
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
        /// measured text, and so on, for axis division text.
        /// </returns>
        private static KeyValuePair<GraphText, SizeF> CreateDivisionText(string division, GraphMapper mapper, Graphics graphics)
        {
            // The division text is formatted as "<value>/div.", for example "2V/div." when the
            // generator returns "2V".
            var text = new GraphText(string.Format(divisionFormatWithoutUnit, division));
            var size = text.MeasureText(graphics);
            // It is centred under the grid like the data name, but at the top of the axis area, so
            // it shares a row with the min and max labels.
            text.Location = new PointF(
                (mapper.GraphGridArea.Width / 2) + mapper.GraphGridArea.Left - (size.Width / 2.0f),
                mapper.HorizontalAxisArea.Top);
            return new KeyValuePair<GraphText, SizeF>(text, size);
        }
        #endregion
    }
}
