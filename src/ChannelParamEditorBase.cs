/*
 * Turns control change notifications into ParamEditEventArgs events raised by the editor itself
 * for four kinds of change, and carries a checked list of extra item names. Each public event
 * passes subscriptions through to a private backing event that starts with an empty handler, so
 * the protected raisers can call it with no null check even when nobody has subscribed.
 */
using System;
using System.Windows.Forms;

using Agilent.B1500.GuiModels.Composition;

namespace Agilent.B1500.Test.Operation.TracerTest
{
    public class ChannelParamEditorBase : ParamEditor
    {
        /// <summary>
        /// Seeding each backing event with the private Fallback keeps its invocation list
        /// non-empty, because outside code cannot remove that handler.
        /// </summary>
        public ChannelParamEditorBase()
        {
            onUnitChanged = Fallback;
            onDataNameChanged = Fallback;
            onModeChanged = Fallback;
            onFunctionChanged = Fallback;
        }


        public event ParamEditEventHandler UnitChanged
        {
            add { onUnitChanged += value; }
            remove { onUnitChanged -= value; }
        }
        public event ParamEditEventHandler DataNameChanged
        {
            add { onDataNameChanged += value; }
            remove { onDataNameChanged -= value; }
        }
        public event ParamEditEventHandler ModeChanged
        {
            add { onModeChanged += value; }
            remove { onModeChanged -= value; }
        }
        public event ParamEditEventHandler FunctionChanged
        {
            add { onFunctionChanged += value; }
            remove { onFunctionChanged -= value; }
        }


        private event ParamEditEventHandler onUnitChanged;
        private event ParamEditEventHandler onDataNameChanged;
        private event ParamEditEventHandler onModeChanged;
        private event ParamEditEventHandler onFunctionChanged;
        /// <summary>
        /// The (object, EventArgs) signature lets subclasses attach these methods to ordinary
        /// control events. The incoming sender and args are ignored, and subscribers receive this
        /// editor as both sender and payload.
        /// </summary>
        protected void OnUnitChanged(object sender, EventArgs args)
        {
            onUnitChanged(this, new ParamEditEventArgs(this));
        }
        protected void OnDataNameChanged(object sender, EventArgs args)
        {
            onDataNameChanged(this, new ParamEditEventArgs(this));
        }
        protected void OnModeChanged(object sender, EventArgs args)
        {
            onModeChanged(this, new ParamEditEventArgs(this));
        }
        protected void OnFunctionChanged(object sender, EventArgs args)
        {
            onFunctionChanged(this, new ParamEditEventArgs(this));
        }
        private static void Fallback(object sender, ParamEditEventArgs args)
        {
        }
    }

    public class EnumerateAdditionalItemsEventArgs : EventArgs
    {
        /// <summary>
        /// Starting with an empty array means ItemNames is not null before any set.
        /// </summary>
        public EnumerateAdditionalItemsEventArgs()
        {
            itemNames = new string[0];
        }


        public string[] ItemNames
        {
            get { return itemNames; }
            set { SetItemNames(value); }
        }


        private string[] itemNames;
        /// <summary>
        /// Both a null array and any null or empty entry throw ArgumentNullException. For example,
        /// {"A", ""} fails at index 1 and keeps the previous names. A valid array is stored by
        /// reference.
        /// </summary>
        private void SetItemNames(string[] itemNames)
        {
            #region Input parameter validation
            if (itemNames == null)
            {
                throw new ArgumentNullException();
            }
            for (int itemNameIdx = 0; itemNameIdx < itemNames.Length; itemNameIdx++)
            {
                if (string.IsNullOrEmpty(itemNames[itemNameIdx]))
                {
                    throw new ArgumentNullException();
                }
            }
            #endregion

            this.itemNames = itemNames;
        }
    }
}
