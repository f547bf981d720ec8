/*
 * Binds a tracer test setup profile to a title setup UI. It builds a TitleSetupProxy over the
 * profile and hands that proxy's name and title proxies to the UI's field coordinators. It answers
 * the information button with a modal description dialog. Validation, itemizer and messenger calls
 * all go to the title field coordinator.
 */
using System;
using System.Windows.Forms;
using Agilent.B1500.Test.Methods.TracerTest.ServiceInterface;
using Agilent.B1500.GuiModels;
using Agilent.B1500.InterOpModels;
using Agilent.B1500.GuiModels.Applications;

namespace Agilent.B1500.Test.Operation.TracerTest {
  public class TitleSetupEditor : SingleAutoRefHolder, IItemizing, IMessaging {
    private ITracerTestSetupProfile abs;
    private TitleSetupProxy proxy;
    private ITitleSetupUI gui;

    /// <summary>
    /// Throws ArgumentNullException if either argument is null. The proxy is built before the
    /// coordinators are wired because they receive its proxies.
    /// </summary>
    public TitleSetupEditor(ITracerTestSetupProfile abs, ITitleSetupUI gui) {
      if ((abs == null) || (gui == null)) {
        throw new ArgumentNullException();
      }
      this.abs = abs;
      this.proxy = new TitleSetupProxy(this.abs);
      this.gui = gui;
      this.gui.NameFieldCoordinator.Proxy = this.proxy.NameProxy;
      this.gui.TitleFieldCoordinator.Proxy = this.proxy.TitleProxy;
      this.gui.InformationButtonClicked += this.gui_InformationButtonClicked;
    }

    public void SetupTitleValidateField() {
      if (this.gui.TitleFieldCoordinator != null) {
        ((ITextFieldCoordinator) this.gui.TitleFieldCoordinator).ValidateField();
      }
    }

    public void SetItemizer(IItemizer itemizer) {
      ((ITextFieldCoordinator) this.gui.TitleFieldCoordinator).Itemizer = itemizer;
    }

    public void SetMessenger(IMessenger messenger) {
      ((ITextFieldCoordinator) this.gui.TitleFieldCoordinator).Messenger = messenger;
    }

    /// <summary>
    /// The dialog is owned by the form that contains the UI and is disposed once closed. Its
    /// caption uses the test profile's name, not the editable setup name.
    /// </summary>
    private void gui_InformationButtonClicked(object sender, EventArgs args) {
      using (DescriptionDialog dialog = new DescriptionDialog(this.gui.FindForm())) {
        dialog.Title = "About " + this.proxy.Title;
        dialog.Description = this.proxy.Description;
        dialog.ShowDialog();
      }
    }
  }
}
