// Namespaces that using directives name but that hold no type the module needs. An empty
// declaration is enough for the compiler to know them.

namespace Agilent.B1500.Nls.CoreTextResources
{
}

namespace Agilent.B1500.Nls.TestTextResources
{
}

namespace Agilent.B1500.Test.Methods.ServiceInterface
{
}

namespace Agilent.B1500.GuiModels.Applications.TestWindow
{
}
