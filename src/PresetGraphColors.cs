/*
 * Keeps a named set of ten graph colors (background, text, axis, grid, frame, marker, line and
 * three kinds of trace) and moves it between the graphic traits that draw the graph, the color
 * pickers of the traits UI and the static presets. GetColorsFromTraits takes a snapshot from
 * traits, SetColorsToTraits and SetColorsToGUI push the set back out, and Equivalent tells whether
 * the UI currently matches the set. ToString returns the label, so a control that lists presets
 * through ToString shows that label.
 */
using System;
using System.Drawing;

namespace Agilent.B1500.Test.Operation.TracerTest
{
    public class PresetGraphColors
    {
        private string displayLabel ;

        private Color bgColor ;
        private Color textColor;
        private Color axisColor ;
        private Color gridColor ;
        private Color frameColor ;
        private Color markerColor ;
        private Color lineColor ;
        private Color workingTraceColor ;
        private Color trackingTraceColor ;
        private Color referenceTraceColor ;

        public PresetGraphColors
        (
            string label,
            Color bg,
            Color text, 
            Color axis, Color grid, Color frame, 
            Color marker, 
            Color line,
            Color workingTrace, Color trackingTrace, Color referenceTrace
        )
        {
            displayLabel = label;
            
            bgColor = bg;
            textColor = text;
            axisColor = axis;
            gridColor = grid;
            frameColor = frame ;
            markerColor = marker ;
            lineColor = line ;
            workingTraceColor = workingTrace ;
            trackingTraceColor = trackingTrace ;
            referenceTraceColor = referenceTrace ;
        }

        /// <summary>
        /// Captures the current colors of traits with an empty label, so ToString on such an
        /// instance returns an empty string.
        /// </summary>
        public PresetGraphColors(IGraphicTraits traits)
        {
            displayLabel = String.Empty;

            GetColorsFromTraits(traits);
        }

        public override string ToString()
        {
            return displayLabel;
        }

        /// <summary>
        /// Replaces only the color of each element: each new pen takes the width of the pen it
        /// replaces, read from traits before the assignment, and the grid pen also keeps its dash
        /// style. Each temporary pen or brush is disposed as soon as its setter returns, so traits
        /// must not keep a reference to the object itself.
        /// </summary>
        public void SetColorsToTraits(IGraphicTraits traits)
        {
            traits.Background = bgColor; 
            using (SolidBrush brush = new SolidBrush(textColor))
            {
                traits.Text = brush;
            }
            using (Pen pen = new Pen(axisColor, traits.Axis.Width))
            {
                traits.Axis = pen;
            }
            using (Pen pen = new Pen(gridColor, traits.Grid.Width))
            {
                pen.DashStyle = traits.Grid.DashStyle;
                traits.Grid = pen;
            }
            using (Pen pen = new Pen(frameColor, traits.Frame.Width))
            {
                traits.Frame = pen;
            }
            using (Pen pen = new Pen(markerColor, traits.Marker.Width))
            {
                traits.Marker = pen;
            }
            using (Pen pen = new Pen(lineColor, traits.Line.Width))
            {
                traits.Line = pen;
            }
            using (Pen pen = new Pen(workingTraceColor, traits.WorkingTrace.Width))
            {
                traits.WorkingTrace = pen;
            }
            using (Pen pen = new Pen(trackingTraceColor, traits.TrackingTrace.Width))
            {
                traits.TrackingTrace = pen;
            }
            using (Pen pen = new Pen(referenceTraceColor, traits.ReferenceTrace.Width))
            {
                traits.ReferenceTrace = pen;
            }
        }

        public void SetColorsToGUI(IGraphicTraitsUI gui)
        {
            gui.Background.Color = bgColor;
            gui.Text.Color = textColor;
            gui.Axis.Color = axisColor;
            gui.Grid.Color = gridColor;
            gui.Frame.Color = frameColor;
            gui.Marker.Color = markerColor;
            gui.Line.Color = lineColor;
            gui.WorkingTrace.Color = workingTraceColor;
            gui.TrackingTrace.Color = trackingTraceColor;
            gui.ReferenceTrace.Color = referenceTraceColor;
        }

        /// <summary>
        /// Reads colors only; pen widths and dash styles stay in traits and are not part of the
        /// set.
        /// </summary>
        public void GetColorsFromTraits(IGraphicTraits traits)
        {
            bgColor = traits.Background ;
            textColor = traits.Text.Color;
            axisColor = traits.Axis.Color;
            gridColor = traits.Grid.Color;
            frameColor = traits.Frame.Color ;
            markerColor = traits.Marker.Color ;
            lineColor = traits.Line.Color;
            workingTraceColor = traits.WorkingTrace.Color;
            trackingTraceColor = traits.TrackingTrace.Color;
            referenceTraceColor = traits.ReferenceTrace.Color; 
        }

        /// <summary>
        /// Compares colors component by component instead of with Color.Equals, which also compares
        /// whether a color is named, so Color.White and Color.FromArgb(255, 255, 255) count as
        /// equal here. Alpha is included, so a color with the same RGB and a different alpha does
        /// not match.
        /// </summary>
        public bool Equivalent(IGraphicTraitsUI gui)
        {
            return 
                IsEqualARGB(gui.Background.Color, bgColor)
                && IsEqualARGB(gui.Text.Color, textColor)
                && IsEqualARGB(gui.Axis.Color, axisColor)
                && IsEqualARGB(gui.Grid.Color, gridColor)
                && IsEqualARGB(gui.Frame.Color, frameColor)
                && IsEqualARGB(gui.Marker.Color, markerColor)
                && IsEqualARGB(gui.Line.Color, lineColor)
                && IsEqualARGB(gui.WorkingTrace.Color, workingTraceColor)
                && IsEqualARGB(gui.TrackingTrace.Color, trackingTraceColor)
                && IsEqualARGB(gui.ReferenceTrace.Color, referenceTraceColor);
        }

        private static bool IsEqualARGB(Color color1, Color color2)
        {
            return
                (color1.A == color2.A)
                && (color1.R == color2.R)
                && (color1.G == color2.G)
                && (color1.B == color2.B);
        }

        /// <summary>
        /// Its label, and so its ToString, is "Standard", not the field name.
        /// </summary>
        public static readonly PresetGraphColors TracerTest = new PresetGraphColors
        (
            "Standard", Color.Black, Color.White, 
            Color.White, Color.DimGray, Color.DimGray, Color.Pink, Color.Pink,
            Color.Yellow, Color.Lime, Color.Aqua
        );
        /// <summary>
        /// Static initializers run in textual order, so this field must stay above ClassicTest and
        /// Grayscale, which use it; moved below them, it would still be Color.Empty when they are
        /// built.
        /// </summary>
        private static Color black = Color.FromArgb(255, 0x00, 0x00, 0x01); 

        /// <summary>
        /// Color.FromArgb with three arguments gives an opaque color with alpha 255, so Equivalent
        /// matches these entries only against opaque UI colors.
        /// </summary>
        public static readonly PresetGraphColors ClassicTest = new PresetGraphColors
        (
            "Classic Test", Color.White,  black, 
            Color.FromArgb(200, 200, 200),
            Color.FromArgb(200, 200, 200),
            Color.FromArgb(200, 200, 200),
            Color.FromArgb(0, 0, 180),
            Color.FromArgb(255, 0, 200),
            Color.FromArgb(0, 0, 180),
            Color.FromArgb(255, 100, 0),
            Color.FromArgb(0, 180, 0)
        );

        public static readonly PresetGraphColors Grayscale = new PresetGraphColors
        (
            "Grayscale", Color.White, black, 
            Color.LightGray, Color.LightGray, Color.LightGray,
            black, Color.Gray,
            Color.FromArgb(0, 0, 0),
            Color.FromArgb(128, 128, 128),
            Color.FromArgb(160, 160, 160)
        );
    }
}
