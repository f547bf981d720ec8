using System.Windows.Forms;

namespace Agilent.B1500.GuiModels.Composition
{
    /// <summary>
    /// Base of the views shown in a FocusReactiveFolder. A view calls RouteMouseDownToUpper to
    /// let the folder react as if the view had been clicked; a collapsed view then opens.
    /// </summary>
    public class FocusReactiveFolderContent : UserControl
    {
        /// <summary>
        /// The Edit-menu requests of the view. The views of this module declare their own event
        /// of this name, which hides this one.
        /// </summary>
        public event EditMenuChangeRequestEventHandler EditMenuChangeRequest;

        /// <summary>
        /// Raises this view's MouseDown with e, whose location is in this view's coordinates;
        /// the folder holding the view handles it. sender is not used.
        /// </summary>
        public void RouteMouseDownToUpper(object sender, MouseEventArgs e)
        {
            this.OnMouseDown(e);
        }
    }
}
