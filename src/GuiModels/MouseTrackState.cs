namespace Agilent.B1500.GuiModels
{
    /// <summary>
    /// Step of a mouse gesture reported by <see cref="MouseTracker"/>. A gesture starts with Down
    /// (or MouseDoubleClicked), goes on with Dragging and ends with Up or Cancel. Wheel stands
    /// alone and comes only while no gesture is in progress.
    /// </summary>
    public enum MouseTrackState
    {
        /// <summary>The left or middle button went down.</summary>
        Down,
        /// <summary>The button went down for the second time of a double-click.</summary>
        MouseDoubleClicked,
        /// <summary>The pointer moved while the button is held.</summary>
        Dragging,
        /// <summary>The held button was released.</summary>
        Up,
        /// <summary>The wheel turned; the notches are in the Wheel value.</summary>
        Wheel,
        /// <summary>The gesture was broken off: the control lost the mouse capture or the focus,
        /// or Escape was pressed while the button was held.</summary>
        Cancel,
    }
}
