using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Agilent.B1500.Test.Operation.TracerTest
{
	/// <summary>
	/// A user-interface for pen options.
	/// </summary>
	public class PenOptionUI : UserControl, IPenOptionUI, IColorOptionUI
	{
		#region Private Fields

		private EventHandler updateColorCallback;
		private EventHandler updateThicknessCallback;
		private PenOptionType type;
		private EventHandler updateStyleCallback;
		private IContainer components;
		private FlowLayoutPanel baseArea;
		private Label title;
		private PictureBox colorOption;
		private ComboBox thicknessOption;
		private ComboBox styleOption;

		#endregion

		#region Public Properties

		/// <summary>
		/// Gets or sets a type of this option.
		/// <para>Default value is <see cref="PenOptionType.Thickness"/>.</para>
		/// </summary>
		public PenOptionType Type
		{
			get
			{
				return type;
			}
			set
			{
				type = value;

				// Exactly one of the two combo boxes is visible; any other value leaves the
				// visibility as it was.
				if (type == PenOptionType.Thickness)
				{
					thicknessOption.Visible = true;
					styleOption.Visible = false;
				}
				else if (type == PenOptionType.Style)
				{
					thicknessOption.Visible = false;
					styleOption.Visible = true;
				}
			}
		}

		#endregion

		#region ctors and methods

		/// <summary>
		/// Initializes a new instance of the <see cref="PenOptionUI"/> class.
		/// </summary>
		public PenOptionUI()
		{
			InitializeComponent();

			// Empty handlers let the change notifications be raised without null checks, even
			// after every subscriber is removed.
			updateColorCallback = (sender, args) => { /* do nothing */ };
			updateThicknessCallback = (sender, args) => { /* do nothing */ };
			updateStyleCallback = (sender, args) => { /* do nothing */ };

			// Default thickness choices; SetThicknesses replaces them.
			thicknessOption.Items.Add(1f);
			thicknessOption.Items.Add(2f);
			thicknessOption.Items.Add(3f);
			thicknessOption.Items.Add(4f);
			
			styleOption.Items.Add(DashStyle.Solid);
			styleOption.Items.Add(DashStyle.Dot);
			styleOption.Items.Add(DashStyle.Dash);
			styleOption.Items.Add(DashStyle.DashDot);
			

			// Set after the items are filled so the thickness box is shown and the style box
			// hidden from the start.
			Type = PenOptionType.Thickness;
		}

		#endregion

		#region IPenOption implementations

		/// <summary>
		/// Gets or sets a title text.
		/// </summary>
		public string Title
		{
			get
			{
				return title.Text;
			}

			set
			{
				// A null title is stored as an empty string, so the getter never returns null.
				title.Text = value == null ? string.Empty : value;
			}
		}

		/// <summary>
		/// Gets or sets a size of a title area.
		/// </summary>
		public Size TitleSize
		{
			get
			{
				return title.Size;
			}

			set
			{
				title.Size = value;
			}
		}

		/// <summary>
		/// Occurs when the color value of this option changed.
		/// </summary>
		public event EventHandler ColorChanged
		{
			add
			{
				updateColorCallback += value;
			}

			remove
			{
				updateColorCallback -= value;
			}
		}

		/// <summary>
		/// Gets or sets the selected color option.
		/// </summary>
		public Color Color
		{
			get
			{
				return colorOption.BackColor;
			}

			set
			{
				colorOption.BackColor = value;
			}
		}

		/// <summary>
		/// Occurs when the thickness value of this option changed.
		/// </summary>
		public event EventHandler ThicknessChanged
		{
			add
			{
				updateThicknessCallback += value;
			}

			remove
			{
				updateThicknessCallback -= value;
			}
		}

		/// <summary>
		/// Gets or sets the selected thickness value.
		/// </summary>
		public float Thickness
		{
			get
			{
				return GetThickness();
			}
			set
			{
				SetThickness(value);
			}
		}

		/// <summary>
		/// Sets a set of available thickness values.
		/// </summary>
		/// <param name="values">The available values of thicknesses.</param>
		public void SetThicknesses(IList<float> values)
		{
			// The list is checked before the items are cleared, so a null argument leaves the
			// current choices intact.
			Typesafe.ThrowForNull(values);

			// Clearing the items drops the selection, and the thickness then reads as 1 until a
			// value is chosen again.
			thicknessOption.Items.Clear();

			// Values are added in the given order, and duplicates are kept as separate entries.
			for (int i = 0; i < values.Count; ++i)
			{
				thicknessOption.Items.Add(values[i]);
			}
		}

		/// <summary>
		/// Occurs when the pen style value of this option changed.
		/// </summary>
		public event EventHandler PenStyleChanged
		{
			add
			{
				updateStyleCallback += value;
			}

			remove
			{
				updateStyleCallback -= value;
			}
		}

		/// <summary>
		/// Gets or sets the selected line dash style value.
		/// </summary>
		public DashStyle Style
		{
			get
			{
				return GetStyle();
			}
			set
			{
				SetStyle(value);
			}
		}

		/// <summary>
		/// Sets a set of available <see cref="DashStyle"/> values.
		/// </summary>
		/// <param name="values">The available values of styles.</param>
		public void SetStyle(IList<DashStyle> values)
		{
			Typesafe.ThrowForNull(values);

			styleOption.Items.Clear();

			for (int i = 0; i < values.Count; ++i)
			{
				styleOption.Items.Add(values[i]);
			}
		}

		#endregion

		#region Private methods

		/// <summary>
		/// Gets a thickness of the selected pen.
		/// </summary>
		/// <returns>The thickness of the selected pen.</returns>
		private float GetThickness()
		{
			int index = thicknessOption.SelectedIndex;

			if (index >= 0)
			{
				// The items must be floats, since the unboxing cast fails for any other type.
				return (float)thicknessOption.Items[index];
			}

			// With nothing selected the thickness reads as 1.
			return 1f;
		}

		/// <summary>
		/// Sets a thickness of the selected pen.
		/// </summary>
		/// <param name="value">The thickness to set.</param>
		private void SetThickness(float value)
		{
			// A value not in the list is ignored, leaving the previous selection and raising no
			// change event.
			int index = thicknessOption.Items.IndexOf(value);

			if (index < 0)
			{
				return;
			}

			// Changing the index raises SelectedIndexChanged, so setting Thickness in code also
			// fires ThicknessChanged.
			thicknessOption.SelectedIndex = index;
		}

		/// <summary>
		/// Changes a color of the sample.
		/// </summary>
		/// <param name="sender">The object of which this method is called.</param>
		/// <param name="args">Unused.</param>
		private void SelectColor(object sender, EventArgs args)
		{
			Color color = colorOption.BackColor;

			// A cancelled colour dialog leaves the colour unchanged and raises no event.
			if (!ColorSelector.Select(ref color))
			{
				return;
			}

			colorOption.BackColor = color;
			updateColorCallback(this, EventArgs.Empty);
		}

		/// <summary>
		/// Draws the picture of thickness.
		/// </summary>
		/// <param name="sender">The object of which this method is called.</param>
		/// <param name="args">The event argument.</param>
		private void DrawThicknessSample(object sender, DrawItemEventArgs args)
		{
			// The owner-draw combo box sends index -1 for an empty edit area; there is nothing to
			// draw then.
			if (args.Index < 0)
			{
				return;
			}

			Point s, t;
			PredicateThicknessSampleLine(args.Bounds, out s, out t);

			// The sample line uses the item value as the pen width, so each entry shows its own
			// thickness.
			using (Pen pen = new Pen(Brushes.Black, (float)thicknessOption.Items[args.Index]))
			{
				args.Graphics.DrawLine(pen, s, t);
			}
		}

		/// <summary>
		/// Updates the thickness.
		/// </summary>
		/// <param name="sender">The object of which this method is called.</param>
		/// <param name="args">Unused.</param>
		private void SelectThickness(object sender, EventArgs args)
		{
			updateThicknessCallback(this, EventArgs.Empty);
		}

		/// <summary>
		/// Predicates a line to be drawn in a thickness picture.
		/// </summary>
		/// <param name="rectangle">The bound of a thickness picture.</param>
		/// <param name="s">The first point of the line segment.</param>
		/// <param name="t">The second point of the line segment.</param>
		private void PredicateThicknessSampleLine(Rectangle rectangle, out Point s, out Point t)
		{
			// The line runs across the full item width at its vertical centre; for bounds from y
			// 10 to 24 that is y 17.
			s = new Point(rectangle.Left, (rectangle.Top + rectangle.Bottom) / 2);
			t = new Point(rectangle.Right, (rectangle.Top + rectangle.Bottom) / 2);
		}

		/// <summary>
		/// Gets a style of the selected pen.
		/// </summary>
		/// <returns>The pen style of the selected pen.</returns>
		private DashStyle GetStyle()
		{
			int index = styleOption.SelectedIndex;

			if (index >= 0)
			{
				return (DashStyle)styleOption.Items[index];
			}

			// With nothing selected the style reads as Solid.
			return DashStyle.Solid;
		}

		/// <summary>
		/// Sets a style of the selected pen.
		/// </summary>
		/// <param name="value">The style to set.</param>
		private void SetStyle(DashStyle value)
		{
			// A style not in the list is ignored and the selection stays unchanged.
			int index = styleOption.Items.IndexOf(value);

			if (index < 0)
			{
				return;
			}

			// As with thickness, this raises PenStyleChanged even when set from code.
			styleOption.SelectedIndex = index;
		}

		/// <summary>
		/// Draws the picture of DashStyle.
		/// </summary>
		/// <param name="sender">The object of which this method is called.</param>
		/// <param name="args">The event argument.</param>
		private void DrawStyleSample(object sender, DrawItemEventArgs args)
		{
			if (args.Index < 0)
			{
				return;
			}

			Point s, t;
			PredicateStyleSampleLine(args.Bounds, out s, out t);

			using (Pen pen = new Pen(Brushes.Black, 1f))
			{
				pen.DashStyle = (DashStyle)styleOption.Items[args.Index];
				args.Graphics.DrawLine(pen, s, t);
			}
		}

		/// <summary>
		/// Updates the pen style.
		/// </summary>
		/// <param name="sender">The object of which this method is called.</param>
		/// <param name="args">Unused.</param>
		private void SelectStyle(object sender, EventArgs args)
		{
			updateStyleCallback(this, EventArgs.Empty);
		}

		/// <summary>
		/// Predicates a line to be drawn in a DashStyle picture.
		/// </summary>
		/// <param name="rectangle">The bound of a DashStyle picture.</param>
		/// <param name="s">The first point of the line segment.</param>
		/// <param name="t">The second point of the line segment.</param>
		private void PredicateStyleSampleLine(Rectangle rectangle, out Point s, out Point t)
		{
			s = new Point(rectangle.Left, (rectangle.Top + rectangle.Bottom) / 2);
			t = new Point(rectangle.Right, (rectangle.Top + rectangle.Bottom) / 2);
		}

		/// <summary>
		/// Releases the resources that are used by this object.
		/// </summary>
		/// <param name="disposing"><c>true</c> if the managed resources should be disposed; otherwise, <c>false</c>. </param>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}

			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support.
		/// </summary>
		private void InitializeComponent()
		{
			this.baseArea = new System.Windows.Forms.FlowLayoutPanel();
			this.title = new System.Windows.Forms.Label();
			this.colorOption = new System.Windows.Forms.PictureBox();
			this.thicknessOption = new System.Windows.Forms.ComboBox();
			this.styleOption = new System.Windows.Forms.ComboBox();
			this.baseArea.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.colorOption)).BeginInit();
			this.SuspendLayout();
			// 
			// baseArea
			// 
			this.baseArea.Controls.Add(this.title);
			this.baseArea.Controls.Add(this.colorOption);
			this.baseArea.Controls.Add(this.thicknessOption);
			this.baseArea.Controls.Add(this.styleOption);
			this.baseArea.Dock = System.Windows.Forms.DockStyle.Fill;
			this.baseArea.Location = new System.Drawing.Point(0, 0);
			this.baseArea.Name = "baseArea";
			this.baseArea.Size = new System.Drawing.Size(199, 28);
			this.baseArea.TabIndex = 0;
			// 
			// title
			// 
			this.title.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.title.Location = new System.Drawing.Point(3, 3);
			this.title.Margin = new System.Windows.Forms.Padding(3);
			this.title.Name = "title";
			this.title.Size = new System.Drawing.Size(100, 22);
			this.title.TabIndex = 4;
			this.title.Text = "***************";
			this.title.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// colorOption
			// 
			this.colorOption.BackColor = System.Drawing.SystemColors.ControlDark;
			this.colorOption.Location = new System.Drawing.Point(109, 3);
			this.colorOption.Name = "colorOption";
			this.colorOption.Size = new System.Drawing.Size(31, 22);
			this.colorOption.TabIndex = 5;
			this.colorOption.TabStop = false;
			this.colorOption.Click += new System.EventHandler(this.SelectColor);
			// 
			// thicknessOption
			// 
			this.thicknessOption.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.thicknessOption.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.thicknessOption.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.thicknessOption.FormattingEnabled = true;
			this.thicknessOption.Location = new System.Drawing.Point(146, 3);
			this.thicknessOption.Name = "thicknessOption";
			this.thicknessOption.Size = new System.Drawing.Size(50, 23);
			this.thicknessOption.TabIndex = 6;
			this.thicknessOption.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.DrawThicknessSample);
			this.thicknessOption.SelectedIndexChanged += new System.EventHandler(this.SelectThickness);
			// 
			// styleOption
			// 
			this.styleOption.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.styleOption.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.styleOption.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.styleOption.FormattingEnabled = true;
			this.styleOption.Location = new System.Drawing.Point(3, 32);
			this.styleOption.Name = "styleOption";
			this.styleOption.Size = new System.Drawing.Size(50, 23);
			this.styleOption.TabIndex = 8;
			this.styleOption.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.DrawStyleSample);
			this.styleOption.SelectedIndexChanged += new System.EventHandler(this.SelectStyle);
			// 
			// PenOptionUI
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.Controls.Add(this.baseArea);
			this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "PenOptionUI";
			this.Size = new System.Drawing.Size(199, 28);
			this.baseArea.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.colorOption)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		#endregion

		/// <summary>
		/// Kinds of the pen option shown by this control.
		/// </summary>
		public enum PenOptionType
		{
			/// <summary>
			/// The thickness option is shown.
			/// </summary>
			Thickness = 0,

			/// <summary>
			/// The dash style option is shown.
			/// </summary>
			Style = 1,
		}
	}
}
