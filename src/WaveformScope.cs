using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using Agilent.B1500.DataModels;
using Agilent.B1500.GuiModels;
using Agilent.B1500.Test.Methods.TracerTest.ServiceInterface;

namespace Agilent.B1500.Test.Operation.TracerTest
{
	/// <summary>
	/// Represents opertaion of waveform scope.
	/// </summary>
	/// <remarks>This operation can accept IWaveformScopeTraceSource instance(s).This operation deploy these instances and offers 
	/// to operate these by the consistant interface</remarks>
	public class WaveformScope : IRetentiveOperation, IMessaging, IDisposable
	{
		#region members (4) 

		// private (4) 

		#region events (2) 

		private event EventHandler renderingErrorOccurred = (sender, args) => { };

		/// <summary>
		/// Starts with an empty handler so it can be raised without a null check, even when nobody
		/// has subscribed.
		/// </summary>
		private event EventHandler autoTimingChanged = (sender, args) => { };

		#endregion events 

		#region fields (3) 
		
		private GraphCanvas canvas;

		private IFixture working;

		private MouseTracker mouseTracker;

		#endregion fields 

		// public (10) 

		/// <summary>
		/// Constructor of this class.
		/// </summary>
		/// <param name="canvas">GraphCanvas instance of scope to draw image of trace</param>
		/// <exception cref="System.ArgumentNullException">GraphCanvas instance is null</exception>
		public WaveformScope(GraphCanvas canvas)
		{
			// Checked before anything is wired, so a null canvas fails before any handler is
			// attached.
			this.canvas = Typesafe.ThrowForNull(canvas);
			// Every repaint of the canvas goes through Render, which draws the scene onto the
			// paint surface.
			this.canvas.Paint += Render;
			// A resize re-sites the mapper to the new canvas size through Remap, then preprocesses
			// and repaints.
			this.canvas.Resize += Remap;

			// The fixture builds the scene and its coordinators against the same canvas this
			// object draws on.
			working = new Fixture(this.canvas);
			// A change of the time domain (norm, offset or scaling) must remap just like a resize
			// does, or the trace stays drawn at the old scale.
			working.Control.Plane.DomainChanged += Remap;

			// Mouse input reaches the scene only through TrackMouse.
			mouseTracker = new MouseTracker(this.canvas);
			mouseTracker.Tracked += TrackMouse;
		}

        #region implementation of IRetentiveOperation

        /// <summary>
        /// Get ready to be operated.
        /// </summary>		
        public void SuspendOperation() { working.Control.Plane.SuspendOperation(); }

		/// <summary>
		/// Ready to be operated.
		/// </summary>		
		public void ResumeOperation() { working.Control.Plane.ResumeOperation(); }

		/// <summary>
		/// Finished to be opeerated.
		/// </summary>
		public void FinishOperation() { working.Control.Plane.FinishOperation(); }

		#endregion

		#region safely implementation of IRestorable

		/// <summary>
		/// Saves the state of the Window.
		/// </summary>
		/// <param name="traits">Traits to save.</param>
		public void SaveTo(WaveformMonitorDomainTraits traits)
		{
			// The null check runs before any field is read, so a null argument writes nothing.
			Typesafe.ThrowForNull(traits);
			traits.Norm = working.Control.Plane.Mapper.Domain.Norm;
			traits.Offset = working.Control.Plane.Mapper.Domain.Offset;
			traits.Marker = working.Control.Marker.Time;
			traits.AutoTimeScale = working.Control.Plane.Mapper.Domain.AutoScale;
			traits.TimeScalingOption = working.Control.Plane.Mapper.Domain.ScalingOption;
		}

		/// <summary>
		/// Restores the GUI into its previous state, applying specified traits.
		/// </summary>
		/// <param name="traits">Traits to restore.</param>
		public void RestoreFrom(WaveformMonitorDomainTraits traits)
		{
			// The null check runs before any field is set, so a null argument leaves the view
			// unchanged.
			Typesafe.ThrowForNull(traits);
			working.Control.Plane.Mapper.Domain.Norm = traits.Norm;
			working.Control.Plane.Mapper.Domain.Offset = traits.Offset;
			// Goes through Place, the same path Mark uses, rather than setting the time directly.
			working.Control.Marker.Place(traits.Marker);
			// If auto scale is restored as on, the next Trace or Remap recomputes Norm and Offset
			// from the data, replacing the values just restored.
			working.Control.Plane.Mapper.Domain.AutoScale = traits.AutoTimeScale;
			working.Control.Plane.Mapper.Domain.ScalingOption = traits.TimeScalingOption;
		}

		#endregion


		// protected (1) 

		/// <summary>
		/// Releases resources used by this object.
		/// </summary>
		/// <param name="disposing">flag to identify invoked by dispose() if true.</param>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				// The handlers are detached and the fixture released; the canvas is passed in by
				// the caller and is not disposed.
				canvas.Paint -= Render;
				canvas.Resize -= Remap;
				working.Control.Plane.DomainChanged -= Remap;
				mouseTracker.Tracked -= TrackMouse;
				working.Dispose();
			}
		}

		#region implementations of IWaveformScopeControl

		/// <summary>
		/// Occurs when some exception was thrown.
		/// </summary>
		public event EventHandler RenderingErrorOccurred
		{
			add { renderingErrorOccurred += value; }
			remove { renderingErrorOccurred -= value; }
		}

		/// <summary>
		/// Occurs when a hit to trace is tested acceptable and passed to objective site.
		/// </summary>
		public event GenericEventHandler<object, GenericEventArgs<int>> Reading
		{
			// The marker coordinator owns the handler lists; this class only forwards
			// subscriptions to it.
			add { working.Control.Marker.Reading += value; }
			remove { working.Control.Marker.Reading -= value; }
		}

		/// <summary>
		/// Occurs when a scaling request is tested acceptable and passed to objective site.
		/// </summary>
		public event GenericEventHandler<object, GenericEventArgs<int>> Scaling
		{
			add { working.Control.Marker.Scaling += value; }
			remove { working.Control.Marker.Scaling -= value; }
		}

		/// <summary>
		/// Occurs when value of TimeAutoScale is changed.
		/// </summary>
		public event EventHandler AutoScaleChanged
		{
			add { working.Control.AutoScaleChanged += value; }
			remove { working.Control.AutoScaleChanged -= value; }
		}

		/// <summary>
		/// Occurs when value of AutoTiming is changed.
		/// </summary>
		public event EventHandler AutoTimingChanged
		{
			add { autoTimingChanged += value; }
			remove { autoTimingChanged -= value; }
		}

		/// <summary>
		/// Whether or not time is auto-scaled.
		/// </summary>
		public bool TimeAutoScale { get { return working.Control.Plane.Mapper.Domain.AutoScale; } }

		#endregion

		#region implementations of IDisposable

		/// <summary>
		/// Disposes the object.
		/// </summary>
		public void Dispose() { Dispose(true); }

		#endregion

		#region implementations of IMessaging

		/// <summary>
		/// Sets final destination of messages.
		/// </summary>
		/// <param name="messenger">Messenger.</param>
		public void SetMessenger(IMessenger messenger) { working.Control.Plane.SetMessenger(messenger); }

		#endregion

		#region safe impzementations of IWaveformScopeControl

		/// <summary>
		/// Sets a marker on the plane.
		/// </summary>
		/// <param name="time">Time.</param>
		public void Mark(double time) { working.Control.Marker.Place(time); }

		/// <summary>
		/// Associate aperture and scope.
		/// </summary>
		/// <param name="aperture">Source of common settings.</param>
		public void Sight(ISmuMonitorCommonSetting aperture) { working.Control.Aperture.Sight(aperture); }

		/// <summary>
		/// Associates monitoring source with the scope.
		/// </summary>
		/// <param name="monitorables">The set of monitoring source.</param>
		public void Charge(IList<IWaveformScopeTraceSource> monitorables) { working.Control.Charge(monitorables); }

		/// <summary>
		/// Renders trace and invalidates.
		/// </summary>
		public void Trace()
		{
			// The order matters: auto scaling first sets Norm and Offset, preprocessing then uses
			// them, and invalidation comes last so the paint sees the prepared state.
			try
			{
				AutoTimeScaling();
				working.Control.PreprocessRendering();
				canvas.Invalidate();
			}
			catch (Exception ex)
			{
				// Subscribers are told of the failure and the exception is logged, then it is
				// thrown on to the caller.
				renderingErrorOccurred(this, EventArgs.Empty);
				System.Diagnostics.Trace.WriteLine(ex.ToString());
				throw ex;
			}
		}

		#region coordination

		/// <summary>
		/// Actives to start scoping of a time axis.
		/// </summary>
		public void StartDomainScoping() { working.Control.Plane.StartDomainScoping(); }

		/// <summary>
		/// Adjusts time offset.
		/// </summary>
		/// <param name="value">Time offset.</param>
		public void AdjustDomainOffset(IQualifiedDouble value) { working.Control.Plane.AdjustDomainOffset(value); }

		/// <summary>
		/// Adjusts time norming-factor.
		/// </summary>
		/// <param name="value">Time scale.</param>
		public void AdjustDomainNorm(IQualifiedDouble value) { working.Control.Plane.AdjustDomainNorm(value); }

		/// <summary>
		/// Sets value to enable--or disable--auto scale.
		/// </summary>
		/// <param name="value">value to enable--or disable--auto scale.</param>
		public void SetTimeAutoScale(bool value) { working.Control.Plane.SetDomainAutoScale(value); }

		/// <summary>
		/// Sets scaling option.
		/// </summary>
		/// <param name="value">Scaling option value.</param>
		public void SetTimeScalingOption(ScalingOption value) { working.Control.Plane.SetTimeScalingOption(value); }

		#endregion coordination

		/// <summary>
		/// Sets a marker on the plane.
		/// </summary>
		/// <param name="value">Time.</param>
		public void AdjustMarker(IQualifiedDouble value) { working.Control.Marker.Place(Typesafe.ThrowForNull(value).Value); }

		#region image dumping

		/// <summary>
		/// Renders trace and passes image into the specified stream as raster image.
		/// </summary>
		/// <param name="stream">Objective stream.</param>
		/// <param name="format">Wrapping image format.</param>
		/// <exception cref="System.ArgumentNullException">The argument instance(s) is null.</exception>
		/// <exception cref="System.ArgumentException">The argument instance is empty or stub.</exception>	
		public void DumpAsLasterImage(Stream stream, ImageFormat format)
		{
			// The bitmap has the canvas's current pixel size, so the export matches what is on
			// screen.
			using (Bitmap bitmap = new Bitmap(canvas.Width, canvas.Height))
			{
				using (Graphics graph = Graphics.FromImage(bitmap))
				{
					// A new bitmap is fully transparent, so it is filled with the canvas
					// background first to look like the screen.
					graph.Clear(canvas.BackColor);
					working.Scene.Render(graph);
				}
				// The arguments are checked only after rendering, so a null stream or format still
				// costs one render before it throws.
				bitmap.Save(Typesafe.ThrowForNull(stream), Typesafe.ThrowForNull(format));
			}
		}

		/// <summary>
		/// Renders trace and passes image into the specified stream as vector image.
		/// </summary>
		/// <param name="stream">Objective stream.</param>
		/// <exception cref="System.ArgumentNullException">The argument instance(s) is null.</exception>
		/// <exception cref="System.ArgumentException">The argument instance is empty or stub.</exception>	
		public void DumpAsVectorImage(Stream stream)
		{
			// Unlike the raster export, no background is cleared, so only what the layers draw
			// goes into the metafile.
			using (Metafile metafile = CreateMetafile(Typesafe.ThrowForNull(stream)))
			{
				using (Graphics graph = Graphics.FromImage(metafile))
				{
					working.Scene.Render(graph);
				}
			}
		}

		#endregion

		#endregion implementation of IWaveformScopeControl

		// private (8) 

		#region method (5)

		private Metafile CreateMetafile(Stream stream)
		{
			// The canvas's device context serves as the reference device for the metafile's
			// resolution.
			using (Graphics graph = canvas.CreateGraphics())
			{
				// The HDC must be released before the Graphics is disposed; the finally block does
				// this even if the Metafile constructor throws.
				IntPtr hdc = graph.GetHdc();
				try
				{
					// The frame is the canvas bounds in pixels, so the vector image has the same
					// extent as the control.
					return new Metafile(stream, hdc, canvas.Bounds, MetafileFrameUnit.Pixel);
				}
				finally
				{
					graph.ReleaseHdc(hdc);
				}
			}
		}

		/// <summary>
		/// Paint handler; a failure raises RenderingErrorOccurred and is logged before it is thrown
		/// on.
		/// </summary>
		private void Render(object sender, PaintEventArgs args)
		{
			try
			{
				working.Scene.Render(args.Graphics);
			}
			catch (Exception ex)
			{
				renderingErrorOccurred(this, EventArgs.Empty);
				System.Diagnostics.Trace.WriteLine(ex.ToString());
				throw ex;
			}
		}

		/// <summary>
		/// Resize and DomainChanged handler.
		/// </summary>
		private void Remap(object sender, EventArgs args)
		{
			try
			{
				// Auto scaling runs before Site, so the new norm is computed from the division
				// count the mapper had before this resize.
				AutoTimeScaling();
				// The mapper must be sited to the new size before preprocessing, or traces would
				// be laid out for the old size.
				working.Control.Plane.Mapper.Site(canvas.Size);
				working.Control.PreprocessRendering();
				canvas.Invalidate();
			}
			catch (Exception ex)
			{
				renderingErrorOccurred(this, EventArgs.Empty);
				System.Diagnostics.Trace.WriteLine(ex.ToString());
				throw ex;
			}
		}

		/// <summary>
		/// Passes mouse tracking to the scene, with the same error handling as Render.
		/// </summary>
		private void TrackMouse(object sender, MouseTrackedEventArgs args)
		{
			try
			{
				working.Scene.Process(args);
			}
			catch (Exception ex)
			{
				renderingErrorOccurred(this, EventArgs.Empty);
				System.Diagnostics.Trace.WriteLine(ex.ToString());
				throw ex;
			}
		}

		/// <summary>
		/// Shared by Trace and Remap.
		/// </summary>
		private void AutoTimeScaling()
		{
			working.Control.AutoTimeScaling();
			// Called even when auto scale is off and nothing changed.
			working.Control.Plane.AssertValueChange();
			// Raised on every call, whether or not the domain actually changed.
			autoTimingChanged(this, EventArgs.Empty);
		}

		#endregion method

		#region types (4)

		/// <summary>
		/// Pairs the scene with the control that coordinates it; both are built from one canvas.
		/// </summary>
		private interface IFixture : IDisposable
		{
			GraphScene Scene { get; }

			IScopeControl Control { get; } 
		}

		/// <summary>
		/// Owns the scene and its scope control.
		/// </summary>
		private class Fixture : IFixture
		{
			// private (2) 

			#region fields (2) 

			private GraphScene scene;

			private IScopeControl control;

			#endregion fields 

			// public (3) 


			public Fixture(GraphCanvas canvas)
			{
				// The scene asks this factory for its layers; their array order is the order they
				// are handed to the scene.
				scene = new GraphScene(Typesafe.ThrowForNull(canvas), CreateScopeLayers);
				control = new ScopeControl(scene);
			}

			public IScopeControl Control { get { return control; } }

			public GraphScene Scene { get { return scene; } }

			/// <summary>
			/// Only the control is disposed; the scene is not disposed here.
			/// </summary>
			public void Dispose() { control.Dispose(); }


			// private (1) 

			#region method (1)

			private static GraphLayer[] CreateScopeLayers(GraphLayer.CreateGraphicsMethod createGraphics, GraphLayer.BeginInvalidateMethod beginInvalidate, GraphLayer.EndInvalidateMethod endInvalidate, GraphLayer.GetCursorMethod getCursor, GraphLayer.SetCursorMethod setCursor)
			{
				GraphLayer[] results = new GraphLayer[]
				{
					new GraphGridLayer(createGraphics, beginInvalidate, endInvalidate, getCursor, setCursor),
					new GraphApertureLayer(createGraphics, beginInvalidate, endInvalidate, getCursor, setCursor),
					new GraphPlaneLayer(createGraphics, beginInvalidate, endInvalidate, getCursor, setCursor),
					new GraphTraceLayer(createGraphics, beginInvalidate, endInvalidate, getCursor, setCursor),
					new GraphTraceMarkerLayer(createGraphics, beginInvalidate, endInvalidate, getCursor, setCursor)
				};
				return results;
			}

			#endregion method 
		}

		/// <summary>
		/// The coordinator set behind WaveformScope: plane, aperture, marker and one coordinator
		/// per trace.
		/// </summary>
		private interface IScopeControl : IDisposable
		{
			#region events (1) 

			event EventHandler AutoScaleChanged;

			#endregion events 

			WaveformScopePlaneCoordinator Plane { get; }

			WaveformScopeApertureCoordinator Aperture { get; }

			WaveformScopeMarkerCoordinator Marker { get; }

			void Charge(IList<IWaveformScopeTraceSource> monitorables);

			void PreprocessRendering();

			void AutoTimeScaling();
		}

		/// <summary>
		/// Trace coordinators are rebuilt on every Charge; the other coordinators live as long as
		/// this object.
		/// </summary>
		private class ScopeControl : IScopeControl
		{
			#region members (2) 

			// private (2) 

			#region events (1) 

			private event EventHandler autoScaleChanged = (sender, args) => { };

			#endregion events 

			#region fields (6) 

			private GraphScene scene;

			private WaveformScopePlaneCoordinator plane;

			private WaveformScopeGridCoordinator grid;

			private WaveformScopeApertureCoordinator aperture;

			private IList<WaveformScopeTraceCoordinator> traces;

			private WaveformScopeMarkerCoordinator marker;

			#endregion fields 

			// public (3) 

			public ScopeControl(GraphScene scene)
			{
				this.scene = Typesafe.ThrowForNull(scene);
				plane = new WaveformScopePlaneCoordinator(this.scene);
				grid = new WaveformScopeGridCoordinator(this.scene);
				aperture = new WaveformScopeApertureCoordinator(this.scene);
				traces = new List<WaveformScopeTraceCoordinator>();
				marker = new WaveformScopeMarkerCoordinator(this.scene);
			}

			#region implementations of IWaveformScopeControl

			/// <summary>
			/// Occurs when value of <see cref="Agilent.B1500.Test.Operation.TracerTest.WaveformScope.TimeAutoScale"/> is changed.
			/// </summary>
			event EventHandler IScopeControl.AutoScaleChanged
			{
				add { autoScaleChanged += value; }
				remove { autoScaleChanged -= value; }
			}

			/// <summary>
			/// Gets plane coordinator.
			/// </summary>
			public WaveformScopePlaneCoordinator Plane { get { return plane; } }

			/// <summary>
			/// Gets aperture coordinator.
			/// </summary>
			public WaveformScopeApertureCoordinator Aperture { get { return aperture; } }

			public WaveformScopeMarkerCoordinator Marker { get { return marker; } }
			
			#endregion
 
			#region implementations of IDisposable

			/// <summary>
			/// Releases all resources used by this object.
			/// </summary>
			public void Dispose()
			{
				// The marker is released first, then traces, then grid and plane.
				marker.Dispose();
				for (int k = 0; k < traces.Count; k++)
				{
					traces[k].Dispose();
				}
				grid.Dispose();
				plane.Dispose();
			}

			#endregion

			/// <summary>
			/// Associates the scope to the monitorables.
			/// </summary>
			/// <param name="monitorables">The set of WaveformScopeTraceSource.</param>
			/// <exception cref="System.ArgumentNullException">Argument instance is null</exception>
			/// <exception cref="System.ArgumentException">Argument instance is empty.</exception>
			public void Charge(IList<IWaveformScopeTraceSource> monitorables)
			{
				// The null check comes first, so a null list leaves the existing traces untouched.
				Typesafe.ThrowForNull(monitorables);
				for (int k = 0; k < traces.Count; k++)
				{
					// The old coordinators are disposed before the list is cleared, so none are
					// left attached to the scene.
					traces[k].Dispose();
				}
				traces.Clear();
				// An empty list leaves the scope with no traces; auto scaling then leaves the
				// domain as it was.
				for (int k = 0; k < monitorables.Count; k++)
				{
					traces.Add(new WaveformScopeTraceCoordinator(monitorables[k], scene));
				}
				// The marker gets the same list, so its indices line up with the traces.
				marker.Charge(monitorables);
			}

			public void PreprocessRendering()
			{
				// One Graphics is shared by every step and disposed once at the end.
				using (Graphics graph = scene.CreateGraphics())
				{
					// The plane must be prepared first, because every later step reads
					// plane.Mapper.
					plane.PreprocessRendering(graph);
					grid.PreprocessRendering(plane.Mapper);
					aperture.PreprocessRendering(plane.Mapper);
					for (int k = 0; k < traces.Count; k++)
					{
						traces[k].AutoScaling(plane.Mapper);
						// Raised once per trace, so with no traces it is never raised.
						autoScaleChanged(this, EventArgs.Empty);
						traces[k].PreprocessRendering(plane.Mapper);
					}
					marker.PreprocessRendering(plane.Mapper, graph);
				}
			}

			/// <summary>
			/// Does nothing while auto scale is off, so manual Norm and Offset stay as set.
			/// </summary>
			public void AutoTimeScaling()
			{
				if (plane.Mapper.Domain.AutoScale)
				{
					AutoTimeScalingAboutCenter();
				}
			}

			// private (1) 

			#region method (1)		

			private void AutoTimeScalingAboutCenter()
			{
				// Only the first trace is checked for emptiness; other empty traces simply add no
				// points.
				if (traces.Count > 0 && traces[0].ScopeTrace.GetTrace().Count > 0)
				{
					// Sentinel values: the first point overwrites both. For X values 0, 2e-3 and
					// 5e-3 the result is min 0 and max 5e-3.
					double minTime = double.MaxValue;
					double maxTime = double.MinValue;
					for (int j = 0; j < traces.Count; j++)
					{
						ITrace<double, double> trace = traces[j].ScopeTrace.GetTrace();
						for (int k = 0; k < trace.Count; k++)
						{
							if (minTime > trace[k].X) { minTime = trace[k].X; }
							if (maxTime < trace[k].X) { maxTime = trace[k].X; }
						}
					}
					WaveformScopeTranslation domain = plane.Mapper.Domain;
					// Passes one less than the horizontal division count; for 11 divisions this is
					// 10.
					domain.Norm = domain.AutoScaleNorm(plane.Mapper.Division.X - 1, minTime, maxTime);
					// The offset is stored negated relative to what AutoScaleOffset returns.
					domain.Offset = -domain.AutoScaleOffset(minTime, maxTime, domain.Norm);
				}
			}

			#endregion method 

			#endregion members
		}

		#endregion types 

		#endregion members
	}
}
