using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.IO;
using Agilent.B1500.DataModels;
using Agilent.B1500.GuiModels;
using Agilent.B1500.Test.Methods.TracerTest.ServiceInterface;

namespace Agilent.B1500.Test.Operation.TracerTest
{
	/// <summary>
	/// Represents retentive operation of the whole scope.
	/// </summary>
	public class WaveformScopeCoordinator : IRetentiveOperation, IItemizing, IMessaging
	{
		#region fields (3) 

		/// <summary>
		/// Not readonly, because Charge with an argument replaces the stored list.
		/// </summary>
		private IList<IWaveformScopeTraceSource> monitorables;

		/// <summary>
		/// Provides the canvas to draw on and the background colour.
		/// </summary>
		private readonly IWaveformScopeUI gui;

		/// <summary>
		/// Built once in the constructor on the GUI's canvas; every call here forwards to it.
		/// </summary>
		private readonly WaveformScope scope;

		#endregion fields 

		// public (10) 

		/// <summary>
		/// Constructor of this class.
		/// </summary>
		/// <param name="monitorables">The set of trace source.</param>
		/// <param name="gui">GUI of the scope.</param>
		public WaveformScopeCoordinator(IList<IWaveformScopeTraceSource> monitorables, IWaveformScopeUI gui)
		{
			// Both arguments are checked before the scope is built, so a null leaves no half-wired
			// scope.
			this.monitorables = Typesafe.ThrowForNull(monitorables);
			// The scope is created and charged right away, so traces exist before any caller
			// subscribes or calls Trace.
			this.gui = Typesafe.ThrowForNull(gui);
			(scope = new WaveformScope(this.gui.Canvas)).Charge(this.monitorables);
		}

		#region implementation of IWaveformScopeControl

		/// <summary>
		/// Occurs when hit to trace is tested acceptable and passed to objective site.
		/// </summary>
		public event GenericEventHandler<object, GenericEventArgs<int>> Reading
		{
			// Handlers are attached to the scope, so they are kept if the list is recharged.
			add { scope.Reading += value; }
			remove { scope.Reading -= value; }
		}

		/// <summary>
		/// Occurs when a scaling request is tested acceptable and passed to objective site.
		/// </summary>
		public event GenericEventHandler<object, GenericEventArgs<int>> Scaling
		{
			// Forwarded like Reading; the marker coordinator inside the scope holds the handlers.
			add { scope.Scaling += value; }
			remove { scope.Scaling -= value; }
		}

		/// <summary>
		/// Occurs when value of TimeAutoScale is changed.
		/// </summary>
		public event EventHandler AutoScaleChanged
		{
			// Raised per trace during each preprocessing pass, not only when the value flips.
			add { scope.AutoScaleChanged += value; }
			remove { scope.AutoScaleChanged -= value; }
		}

		/// <summary>
		/// Occurs when value of AutoTiming is changed.
		/// </summary>
		public event EventHandler AutoTimingChanged
		{
			// Raised on every Trace and Remap, whether or not the timing changed.
			add { scope.AutoTimingChanged += value; }
			remove { scope.AutoTimingChanged -= value; }
		}

		/// <summary>
		/// Whether or not time is auto-scaled.
		/// </summary>
		public bool TimeAutoScale { get { return scope.TimeAutoScale; } }

		#endregion

		#region implementation of IRetentiveOperation

		/// <summary>
		/// Get ready to be operated.
		/// </summary>		
		void IRetentiveOperation.SuspendOperation() { scope.SuspendOperation(); }

		/// <summary>
		/// Ready to be operated.
		/// </summary>		
		void IRetentiveOperation.ResumeOperation() { scope.ResumeOperation(); }

		/// <summary>
		/// Finished to be opeerated.
		/// </summary>
		void IRetentiveOperation.FinishOperation() { scope.FinishOperation(); }

		#endregion

		#region implementation of IItemizing

		/// <summary>
		/// Sets itemizer.
		/// </summary>
		/// <param name="itemizer">Itemizer.</param>
		public void SetItemizer(IItemizer itemizer)
		{
			
		}

		#endregion

		#region implementation of IMessaging

		/// <summary>
		/// Sets final destination of messages.
		/// </summary>
		/// <param name="messenger">Messenger.</param>
		public void SetMessenger(IMessenger messenger) { scope.SetMessenger(messenger); }

		#endregion

		#region safe implementation of IWaveformScopeControl

		/// <summary>
		/// Applies appearance to screen.
		/// </summary>
		public void ApplyGraphicTraits()
		{
			// Only the background colour is applied; the scaling settings are untouched.
			gui.ApplyBackgroundColor();
		}

		/// <summary>
		/// Associates the scope to the current monitorables.
		/// </summary>
		public void Charge() { scope.Charge(monitorables); }

		/// <summary>
		/// Associates the scope to the monitorables.
		/// </summary>
		/// <param name="monitorables">Another set of waveform scope monitorables.</param>
		/// <exception cref="System.ArgumentNullException">Argument instance is null</exception>
		/// <exception cref="System.ArgumentException">Argument instance is empty.</exception>
		/// <exception cref="System.ArgumentNullException">The collection whose argument is specified contains some null.</exception>
		/// <exception cref="System.ArgumentException">The instance of the argument is not consisted of same objects or some duplicated objects.</exception>
		public void Charge(IList<IWaveformScopeTraceSource> monitorables) { scope.Charge(this.monitorables = Typesafe.ThrowForNull(monitorables)); }

		/// <summary>
		/// Associates the scope to a source of common settings.
		/// </summary>
		/// <param name="aperture">Source of common settings.</param>
		/// <exception cref="System.ArgumentNullException">Argument instance is null.</exception>
		public void Sight(ISmuMonitorCommonSetting aperture) { scope.Sight(aperture); }

		/// <summary>
		/// Repaints the scope.
		/// </summary>
		public void Trace() { scope.Trace(); }

		#region coordination

		/// <summary>
		/// Actives to start scoping of a time axis.
		/// </summary>
		public void StartDomainScoping() { scope.StartDomainScoping(); }

		/// <summary>
		/// Changes time scale.
		/// </summary>
		/// <param name="value">Time scale.</param>
		public void AdjustDomainNorm(IQualifiedDouble value) { scope.AdjustDomainNorm(value); }

		/// <summary>
		/// Updates time auto-scale.
		/// </summary>
		/// <param name="autoScale">Whether or not auto scale is enable.</param>
		public void SetTimeAutoScale(bool autoScale) { scope.SetTimeAutoScale(autoScale); }

		/// <summary>
		/// Updates scaling option.
		/// </summary>
		/// <param name="value">Scaling option value.</param>
		public void SetTimeScalingOption(ScalingOption value) { scope.SetTimeScalingOption(value); }

		#endregion coordination

		/// <summary>
		/// Sets a marker on the plane.
		/// </summary>
		/// <param name="value">Time.</param>
		public void AdjustMarker(IQualifiedDouble value) { scope.AdjustMarker(value); }

		#region image dumping

		/// <summary>
		/// Renders trace and passes image into the specified stream as raster image.
		/// </summary>
		/// <param name="stream">Objective stream.</param>
		/// <param name="format">Wrapping image format.</param>
		/// <exception cref="System.ArgumentNullException">The argument instance(s) is null.</exception>
		/// <exception cref="System.ArgumentException">The argument instance is empty or stub.</exception>		
		public void DumpAsLasterImage(Stream stream, ImageFormat format) { scope.DumpAsLasterImage(stream, format); }

		/// <summary>
		/// Renders trace and passes image into the specified stream as vector image.
		/// </summary>
		/// <param name="stream">Objective stream.</param>
		/// <exception cref="System.ArgumentNullException">The argument instance(s) is null.</exception>
		/// <exception cref="System.ArgumentException">The argument instance is empty or stub.</exception>		
		public void DumpAsVectorImage(Stream stream) { scope.DumpAsVectorImage(stream); }

		#endregion

		#region safe implementation of IRestorable

		/// <summary>
		/// Saves the state of the WaveformScopeFacility.
		/// </summary>
		/// <param name="traits">Settings to save.</param>
		public void SaveTo(WaveformMonitorDomainTraits traits) { scope.SaveTo(traits); }

		/// <summary>
		/// Restores the WaveformScopeFacility into its previous state, applying specified settings.
		/// </summary>
		/// <param name="traits">Settings to restore.</param>
		public void RestoreFrom(WaveformMonitorDomainTraits traits) { scope.RestoreFrom(traits); }

		#endregion 

		#endregion implementation of IWaveformScopeControl

	}	
}
