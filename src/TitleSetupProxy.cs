/*
 * Exposes a setup profile's naming to UI fields. A read-only proxy shows the underlying test
 * profile's name, while an editable proxy reads and writes the setup profile's own name. Title and
 * Description are also read from the test profile.
 */
using System;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;
using Agilent.B1500.Test.Methods.ServiceInterface;
using Agilent.B1500.Test.Methods.TracerTest.ServiceInterface;

namespace Agilent.B1500.Test.Operation.TracerTest {
  public class TitleSetupProxy : ParamProxy {
    private ITracerTestSetupProfile setupProfile;
    private ITracerTestProfile testProfile;
    private StringReadProxy nameProxy;
    private StringProxy titleProxy;
	
    /// <summary>
    /// The test profile is taken once from setup.TestProfile and registered with AddAutoRef. Later
    /// reads all go through this captured reference.
    /// </summary>
    public TitleSetupProxy(ITracerTestSetupProfile setup) : base(setup) {
      if (setup == null) {
        throw new ArgumentNullException();
      }
      this.setupProfile = setup;
      AddAutoRef(this.testProfile = setup.TestProfile);
      this.nameProxy = null;
      this.titleProxy = null;
    }

    public string Title {
      get { return this.testProfile.Name; }
    }

    public string Description {
      get { return this.testProfile.Description; }
    }

    /// <summary>
    /// Both proxies are created on first access and then reused, so repeated reads return the same
    /// instance bound to these getters and setters.
    /// </summary>
    public IStringReadProxy NameProxy {
      get { return this.nameProxy ?? (this.nameProxy = new StringReadProxy(this.GetNameValue)); }
    }

    public IStringProxy TitleProxy {
      get { return this.titleProxy ?? (this.titleProxy = new StringProxy(this.SetTitleValue, this.GetTitleValue, null, null, null)); }
    }

    private string GetNameValue() {
      return this.testProfile.Name;
    }

    private void SetTitleValue(string value) {
      this.setupProfile.Name = value;
    }

    private string GetTitleValue() {
      return this.setupProfile.Name;
    }

  }
}
