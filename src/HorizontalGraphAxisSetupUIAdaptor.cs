/*
 * Adds a direction button to the axis setup toolbar for the horizontal axis. The direction is held
 * only as the button's image key, which the two Convert overloads map to and from AxisDirection.
 * Button clicks are forwarded directly as DirectionChange.
 */
namespace Agilent.B1500.Test.Operation.TracerTest {
using System;
using System.Windows.Forms;
using Agilent.B1500.GuiModels;

public class HorizontalGraphAxisSetupUIAdaptor : GraphAxisSetupUIAdaptor, IHorizontalAxisSetupUI {
	private GraphSetupUIButton directionButton;
	public HorizontalGraphAxisSetupUIAdaptor(ToolStrip target, ImageList imageList, IDescriptorFieldCoordinator fieldCoordinator, GraphSetupUIButton scaleButton, GraphSetupUIButton polarityButton, GraphSetupUIButton directionButton) : base(target, imageList, fieldCoordinator, scaleButton, polarityButton) {
		if(directionButton == null) throw new ArgumentNullException();
		this.directionButton = directionButton;
		this.directionButton.ImageList = imageList;
		// The button starts as LeftToRight, which reads back as Forward.
		this.directionButton.ImageKey = "LeftToRight";
	}
	public AxisDirection Direction {
		get { return GetDirection(); }
		set { SetDirection(value); }
	}
	public event EventHandler DirectionChange {
		add { directionButton.Click += value; }
		remove { directionButton.Click -= value; }
	}
	private AxisDirection GetDirection() {
		return Convert(directionButton.ImageKey);
	}
	private void SetDirection(AxisDirection value) {
		directionButton.ImageKey = Convert(value);
	}
	private String Convert(AxisDirection value) {
		switch(value) {
			case AxisDirection.Forward: return "LeftToRight";
			case AxisDirection.Reverse: return "RightToLeft";
			default: throw new ArgumentException();
		}
	}
	private AxisDirection Convert(String value) {
		switch(value) {
			case "LeftToRight": return AxisDirection.Forward;
			case "RightToLeft": return AxisDirection.Reverse;
			// Any other key throws, so Direction throws when read if the image key has been set
			// elsewhere to another value.
			default: throw new ArgumentException();
		}
	}
}
}
