using System.Collections;
using System.Windows.Forms;

namespace Agilent.B1500.GuiModels.Composition
{
    /// <summary>
    /// An ordered collection of editors, one per parameter proxy. Indices are positions in
    /// Controls.
    /// </summary>
    public interface IParamEditorCollectionUI : IEnumerable
    {
        IParamEditorUI this[int index] { get; }

        Control.ControlCollection Controls { get; }

        int Count { get; }

        /// <summary>
        /// Creates an editor for proxy, appends it and returns its index.
        /// </summary>
        int Add(ParamProxy proxy);

        void RemoveAt(int index);

        /// <summary>
        /// Moves the editor at source to destination, shifting the ones between.
        /// </summary>
        void MoveTo(int source, int destination);

        /// <summary>
        /// Indices of the selected editors, ascending.
        /// </summary>
        int[] SelectedIndices { get; }

        int IndexOf(IParamEditorUI gui);
    }
}
