/*
 * Keeps two views of one bias channel's settings in step through a shared setup proxy. The
 * collapsed view has source, compliance and polarity, and the expanded view adds pulse base,
 * width, delay and output voltage compensation. The constructor binds each field coordinator to a
 * proxy and subscribes to its ValueChanged event. Each handler then calls AssertValueChange on the
 * proxies of the fields that depend on the edited one, and may raise PulseTimingChanged. Update
 * re-reads the mode flags and redraws both views, and the Set methods push one shared service into
 * each of the eight coordinators.
 */
using System;

using Agilent.B1500.GuiModels;

namespace Agilent.B1500.Test.Operation.TracerTest
{
  public class BiasChannelSetupEditor : IItemizing, IMessaging
  {
    public BiasChannelSetupEditor(
              IBiasChannelSetupProxy proxy,
              ICollapsedBiasChannelSetupUI collapsedGui,
              IExpandedBiasChannelSetupUI expandedGui
      )
    {
      // Any null argument throws before a field is assigned, so no half-wired editor is produced.
      if (proxy == null || collapsedGui == null || expandedGui == null )
        throw new ArgumentNullException();
      this.proxy = proxy;

      this.collapsedGui = collapsedGui;
      // Pulsed is copied once here, so after the proxy's output mode changes, Update must be
      // called for either view to show it.
      this.collapsedGui.Pulsed = this.proxy.IsOutputModePulsed;
      this.collapsedGui.SourceFieldCoordinator.Proxy = this.proxy.SourceProxy;
      this.collapsedGui.SourceFieldCoordinator.ValueChanged += UpdateDependentOnCollapsedSourceField;
      this.collapsedGui.ComplianceFieldCoordinator.Proxy = this.proxy.ComplianceProxy;
      this.collapsedGui.ComplianceFieldCoordinator.ValueChanged += UpdateDependentOnCollapsedComplianceField;

      // Both views share one polarity proxy, so a polarity edit is stored once, and the
      // PolarityChanged subscription below listens on both controls.
      this.collapsedGui.SourcePolarity.Proxy = this.proxy.SourcePolarityProxy;

      this.expandedGui = expandedGui;
      this.expandedGui.Pulsed = this.proxy.IsOutputModePulsed;
      this.expandedGui.OutputVCompOperable = this.proxy.OutputVCompOperable;
      this.expandedGui.PulseBaseFieldCoordinator.Proxy = this.proxy.PulseBaseProxy;
      this.expandedGui.PulseBaseFieldCoordinator.ValueChanged += UpdateDependentOnExpandedPulseBaseField;
      this.expandedGui.PulseWidthFieldCoordinator.Proxy = this.proxy.PulseWidthProxy;
      this.expandedGui.PulseWidthFieldCoordinator.ValueChanged += UpdateDependentOnExpandedPulseWidthField;
      this.expandedGui.PulseDelayFieldCoordinator.Proxy = this.proxy.PulseDelayProxy;
      this.expandedGui.PulseDelayFieldCoordinator.ValueChanged += NotifyPulseTimingChange;
      this.expandedGui.SourceFieldCoordinator.Proxy = this.proxy.CreateSourceProxy();      // SourceProxy must be separate from the one pointed at by the collapased field.
      this.expandedGui.SourceFieldCoordinator.ValueChanged += UpdateDependentOnExpandedSourceField;
      this.expandedGui.ComplianceFieldCoordinator.Proxy = this.proxy.CreateComplianceProxy();     // ComplianceProxy must be separate from the one pointed at by the collapsed field.
      this.expandedGui.ComplianceFieldCoordinator.ValueChanged += UpdateDependentOnExpandedComplianceField;
      this.expandedGui.OutputVCompFieldCoordinator.Proxy = this.proxy.OutputVCompProxy;

      this.expandedGui.SourcePolarity.Proxy = this.proxy.SourcePolarityProxy;
      // Starting with an empty delegate lets the handlers invoke pulseTimingChanged with no null
      // check. Removing subscribers can never make it null, because the empty delegate itself
      // cannot be removed.
      pulseTimingChanged = delegate { };
    }

    /// <summary>
    /// Subscriptions are kept in the private delegate, which the field-change handlers invoke with
    /// this editor as sender.
    /// </summary>
    public event EventHandler PulseTimingChanged
    {
      add { pulseTimingChanged += value; }
      remove { pulseTimingChanged -= value; }
    }

    /// <summary>
    /// One handler is attached to both views' polarity controls, so it fires whichever view is
    /// edited. Removing it with the same delegate detaches it from both.
    /// </summary>
    public event EventHandler PolarityChanged
    {
      add 
      {
        collapsedGui.SourcePolarity.PolarityChanged += value; 
        expandedGui.SourcePolarity.PolarityChanged += value; 
      }
      remove 
      {
        collapsedGui.SourcePolarity.PolarityChanged -= value; 
        expandedGui.SourcePolarity.PolarityChanged -= value; 
      }
    }

    /// <summary>
    /// A new array is built on each call, holding the collapsed source field first and then the
    /// expanded one.
    /// </summary>
    public INumericTextFieldCoordinator[] GetForceSideFields()
    {
      return new INumericTextFieldCoordinator[]{
        collapsedGui.SourceFieldCoordinator,
        expandedGui.SourceFieldCoordinator
      };
    }

    /// <summary>
    /// Only the expanded view has an output voltage compensation field, so this array has three
    /// entries where the source-only array has two.
    /// </summary>
    public INumericTextFieldCoordinator[] GetForceSideAndOvcFields()
    {
      return new INumericTextFieldCoordinator[]{
        collapsedGui.SourceFieldCoordinator,
        expandedGui.SourceFieldCoordinator,
        expandedGui.OutputVCompFieldCoordinator
      };
    }

    public INumericTextFieldCoordinator[] GetComplianceSideFields()
    {
      return new INumericTextFieldCoordinator[]{
        collapsedGui.ComplianceFieldCoordinator,
        expandedGui.ComplianceFieldCoordinator
      };
    }

    public INumericTextFieldCoordinator[] GetComplianceSideAndOvcFields()
    {
      return new INumericTextFieldCoordinator[]{
        collapsedGui.ComplianceFieldCoordinator,
        expandedGui.ComplianceFieldCoordinator,
        expandedGui.OutputVCompFieldCoordinator
      };
    }

    /// <summary>
    /// The Pulsed and OutputVCompOperable flags are set before UpdateFields, so the fields redraw
    /// with the current mode rather than the previous one.
    /// </summary>
    public void Update()
    {
      collapsedGui.Pulsed = proxy.IsOutputModePulsed;
      expandedGui.Pulsed = proxy.IsOutputModePulsed;
      expandedGui.OutputVCompOperable = proxy.OutputVCompOperable;
      collapsedGui.UpdateFields();
      expandedGui.UpdateFields();
    }

    /// <summary>
    /// The same itemizer goes to all eight coordinators, matching the eight bound to proxies in the
    /// constructor.
    /// </summary>
    public void SetItemizer(IItemizer itemizer)
    {
      collapsedGui.SourceFieldCoordinator.Itemizer = itemizer;
      collapsedGui.ComplianceFieldCoordinator.Itemizer = itemizer;
      expandedGui.PulseBaseFieldCoordinator.Itemizer = itemizer;
      expandedGui.PulseWidthFieldCoordinator.Itemizer = itemizer;
      expandedGui.PulseDelayFieldCoordinator.Itemizer = itemizer;
      expandedGui.SourceFieldCoordinator.Itemizer = itemizer;
      expandedGui.ComplianceFieldCoordinator.Itemizer = itemizer;
      expandedGui.OutputVCompFieldCoordinator.Itemizer = itemizer;
    }

    public void SetMessenger(IMessenger messenger)
    {
      collapsedGui.SourceFieldCoordinator.Messenger = messenger;
      collapsedGui.ComplianceFieldCoordinator.Messenger = messenger;
      expandedGui.PulseBaseFieldCoordinator.Messenger = messenger;
      expandedGui.PulseWidthFieldCoordinator.Messenger = messenger;
      expandedGui.PulseDelayFieldCoordinator.Messenger = messenger;
      expandedGui.SourceFieldCoordinator.Messenger = messenger;
      expandedGui.ComplianceFieldCoordinator.Messenger = messenger;
      expandedGui.OutputVCompFieldCoordinator.Messenger = messenger;
    }

    /// <summary>
    /// Each coordinator is handed the same keypad instance, so one keypad serves every numeric
    /// field in both views.
    /// </summary>
    public void SetKeypad(NumericKeyPad keypad)
    {
      collapsedGui.SourceFieldCoordinator.SetKeypad(keypad);
      collapsedGui.ComplianceFieldCoordinator.SetKeypad(keypad);
      expandedGui.PulseBaseFieldCoordinator.SetKeypad(keypad);
      expandedGui.PulseWidthFieldCoordinator.SetKeypad(keypad);
      expandedGui.PulseDelayFieldCoordinator.SetKeypad(keypad);
      expandedGui.SourceFieldCoordinator.SetKeypad(keypad);
      expandedGui.ComplianceFieldCoordinator.SetKeypad(keypad);
      expandedGui.OutputVCompFieldCoordinator.SetKeypad(keypad);
    }

    /// <summary>
    /// A collapsed source edit re-asserts the expanded source as well, because that field reads a
    /// separate proxy from CreateSourceProxy. Pulse delay and output voltage compensation are left
    /// alone here.
    /// </summary>
    private void UpdateDependentOnCollapsedSourceField(object sender, EventArgs args)
    {
      ((INumericProxyManip)collapsedGui.ComplianceFieldCoordinator.Proxy).AssertValueChange();

      ((INumericProxyManip)expandedGui.PulseBaseFieldCoordinator.Proxy).AssertValueChange();
      ((INumericProxyManip)expandedGui.SourceFieldCoordinator.Proxy).AssertValueChange();
      ((INumericProxyManip)expandedGui.ComplianceFieldCoordinator.Proxy).AssertValueChange();
      ((INumericProxyManip)expandedGui.PulseWidthFieldCoordinator.Proxy).AssertValueChange();
      pulseTimingChanged(this, EventArgs.Empty);
    }

    /// <summary>
    /// This mirrors the collapsed source handler, with the collapsed source field, not the
    /// compliance field, re-asserted in the collapsed view.
    /// </summary>
    private void UpdateDependentOnCollapsedComplianceField(object sender, EventArgs args)
    {
      ((INumericProxyManip)collapsedGui.SourceFieldCoordinator.Proxy).AssertValueChange();

      ((INumericProxyManip)expandedGui.PulseBaseFieldCoordinator.Proxy).AssertValueChange();
      ((INumericProxyManip)expandedGui.SourceFieldCoordinator.Proxy).AssertValueChange();
      ((INumericProxyManip)expandedGui.ComplianceFieldCoordinator.Proxy).AssertValueChange();
      ((INumericProxyManip)expandedGui.PulseWidthFieldCoordinator.Proxy).AssertValueChange();
      pulseTimingChanged(this, EventArgs.Empty);
    }

    /// <summary>
    /// A pulse base edit refreshes source and compliance in both views, but unlike those handlers
    /// it raises no pulse timing event.
    /// </summary>
    private void UpdateDependentOnExpandedPulseBaseField(object sender, EventArgs args)
    {
      ((INumericProxyManip)collapsedGui.SourceFieldCoordinator.Proxy).AssertValueChange();
      ((INumericProxyManip)collapsedGui.ComplianceFieldCoordinator.Proxy).AssertValueChange();

      ((INumericProxyManip)expandedGui.SourceFieldCoordinator.Proxy).AssertValueChange();
      ((INumericProxyManip)expandedGui.ComplianceFieldCoordinator.Proxy).AssertValueChange();
    }

    /// <summary>
    /// The edited field skips itself, while its collapsed counterpart is refreshed because the two
    /// read separate proxies.
    /// </summary>
    private void UpdateDependentOnExpandedSourceField(object sender, EventArgs args)
    {
      ((INumericProxyManip)collapsedGui.SourceFieldCoordinator.Proxy).AssertValueChange();
      ((INumericProxyManip)collapsedGui.ComplianceFieldCoordinator.Proxy).AssertValueChange();

      ((INumericProxyManip)expandedGui.PulseBaseFieldCoordinator.Proxy).AssertValueChange();
      ((INumericProxyManip)expandedGui.ComplianceFieldCoordinator.Proxy).AssertValueChange();
      ((INumericProxyManip)expandedGui.PulseWidthFieldCoordinator.Proxy).AssertValueChange();
      pulseTimingChanged(this, EventArgs.Empty);
    }

    /// <summary>
    /// This matches the expanded source handler, with the roles of source and compliance swapped.
    /// </summary>
    private void UpdateDependentOnExpandedComplianceField(object sender, EventArgs args)
    {
      ((INumericProxyManip)collapsedGui.SourceFieldCoordinator.Proxy).AssertValueChange();
      ((INumericProxyManip)collapsedGui.ComplianceFieldCoordinator.Proxy).AssertValueChange();

      ((INumericProxyManip)expandedGui.PulseBaseFieldCoordinator.Proxy).AssertValueChange();
      ((INumericProxyManip)expandedGui.SourceFieldCoordinator.Proxy).AssertValueChange();
      ((INumericProxyManip)expandedGui.PulseWidthFieldCoordinator.Proxy).AssertValueChange();
      pulseTimingChanged(this, EventArgs.Empty);
    }

    /// <summary>
    /// Of all the handlers, only a width change refreshes pulse delay, and only delay is refreshed
    /// here before timing listeners are told.
    /// </summary>
    private void UpdateDependentOnExpandedPulseWidthField(object sender, EventArgs args)
    {
      ((INumericProxyManip)expandedGui.PulseDelayFieldCoordinator.Proxy).AssertValueChange();
      pulseTimingChanged(this, EventArgs.Empty);
    }

    /// <summary>
    /// A delay edit changes no other field, so it only forwards the timing notification.
    /// </summary>
    private void NotifyPulseTimingChange(object sender, EventArgs args)
    {
      pulseTimingChanged(this, EventArgs.Empty);
    }
    #region - Private Fields -
    /// <summary>
    /// The single setup proxy that supplies the per-field proxies and the mode flags read by
    /// Update.
    /// </summary>
    private IBiasChannelSetupProxy proxy;

    private ICollapsedBiasChannelSetupUI collapsedGui;
    private IExpandedBiasChannelSetupUI expandedGui;

    /// <summary>
    /// The backing delegate for PulseTimingChanged; after the constructor it always holds at least
    /// the empty delegate.
    /// </summary>
    private EventHandler pulseTimingChanged;
    #endregion
  }
}
