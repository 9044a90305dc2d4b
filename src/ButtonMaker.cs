/*
 * Builds labelled SPButtons whose textures TextureMaker draws once and loads into Futile's atlas
 * under a name built from the size, plus the colour for colour buttons, so later buttons with the
 * same name reuse that element.
 */
using UnityEngine;

public class ButtonMaker {
	// A rounded button as wide as the given share of the screen.
	public static SPButton makeButton(string text, float height, float share) {
		float width = Futile.screen.width * share;
		// The name keeps the width truncated to whole points, so a 1280-wide screen at share 0.3
		// gives a 384-wide name part.
		string name = "RoundButton" + (int)width + "x" + (int)height;
		if (!Futile.atlasManager.DoesContainElementWithName(name)) {
			TextureMaker maker = new TextureMaker();
			// The texture is sized in pixels, points times resourceScale, while the name stays in
			// points.
			Futile.atlasManager.LoadAtlasFromTexture(name, maker.roundedPanel((int)(width * Futile.resourceScale), (int)(height * Futile.resourceScale)));
		}
		return labelled(name, text, height);
	}

	// A button of the given size and colour (0 to 255), framed in white.
	public static SPButton makeColorButton(string text, float width, float height, Vector3 rgb) {
		string name = "ColorButton" + (int)width + "x" + (int)height + "_" + rgb.x + "_" + rgb.y + "_" + rgb.z;
		if (!Futile.atlasManager.DoesContainElementWithName(name)) {
			TextureMaker maker = new TextureMaker();
			int w = (int)(width * Futile.resourceScale);
			int h = (int)(height * Futile.resourceScale);
			Futile.atlasManager.LoadAtlasFromTexture(name, maker.framedRect(w, h, (int)(h * 0.08f), (int)rgb.x, (int)rgb.y, (int)rgb.z, 255, 255, 255));
		}
		return labelled(name, text, height);
	}

	private static SPButton labelled(string element, string text, float height) {
		SPButton button = new SPButton(element);
		button.AddLabel("HelveticaStroke", text, new Color(1f, 1f, 1f));
		// The label is scaled from its own text height to 70 percent of the button height.
		button.myLabel.scale = height / button.myLabel.textRect.height * 0.7f;
		return button;
	}
}
