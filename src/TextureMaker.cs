using System;
using UnityEngine;

public class TextureMaker {
	// A small texture of one colour, values 0 to 255.
	public Texture2D solidColor(int r, int g, int b, int a) {
		Texture2D tex = new Texture2D(4, 4);
		Color color = new Color(r / 255f, g / 255f, b / 255f, a / 255f);
		for (int y = 0; y < tex.height; y++) {
			for (int x = 0; x < tex.width; x++) {
				tex.SetPixel(x, y, color);
			}
		}
		tex.Apply();
		return tex;
	}

	// A white panel whose corners are rounded off to a quarter of its shorter side.
	public Texture2D roundedPanel(int width, int height) {
		Texture2D tex = new Texture2D(width, height);
		float radius = Math.Min(width, height) / 4f;
		for (int y = 0; y < height; y++) {
			for (int x = 0; x < width; x++) {
				float dx = Math.Max(0f, Math.Max(radius - x, x + 1 - (width - radius)));
				float dy = Math.Max(0f, Math.Max(radius - y, y + 1 - (height - radius)));
				float alpha = (dx * dx + dy * dy) <= radius * radius ? 1f : 0f;
				tex.SetPixel(x, y, new Color(1f, 1f, 1f, alpha));
			}
		}
		tex.Apply();
		return tex;
	}

	// A rectangle filled with one colour and framed by an edge of another, edge pixels wide.
	public Texture2D framedRect(int width, int height, int edge, int r, int g, int b, int edgeR, int edgeG, int edgeB) {
		Texture2D tex = new Texture2D(width, height);
		Color fill = new Color(r / 255f, g / 255f, b / 255f);
		Color frame = new Color(edgeR / 255f, edgeG / 255f, edgeB / 255f);
		for (int y = 0; y < height; y++) {
			for (int x = 0; x < width; x++) {
				bool onEdge = x < edge || y < edge || x >= width - edge || y >= height - edge;
				tex.SetPixel(x, y, onEdge ? frame : fill);
			}
		}
		tex.Apply();
		return tex;
	}
}
