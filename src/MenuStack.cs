using UnityEngine;
using System;
using System.Collections.Generic;
/// <summary>
/// Stacks menus above the game; a dark shade fades in under them, and only the top menu is
/// processed each frame.
/// </summary>
public class MenuStack : O486
{
  private O730 shade;
  private float targetAlpha;
  private float currentAlpha;
  private List<MenuView> menus = new List<MenuView>();
  public MenuStack() {
  }
  public bool isIdle() {
    if (this.targetAlpha == this.currentAlpha && 0f == this.targetAlpha) {
      return true;
    }
    return false;
  }
  public void init(float width, float height) {
    if (null == this.shade) {
      O1742 textureMaker = new O1742();
      // Black at alpha 180 of 255 dims the game behind menus.
      Texture2D shadeTexture = textureMaker.O1751(0, 0, 0, 180);
      Futile.atlasManager.O60("SHADE_BLOCKER_TEXTURE_SMALL", shadeTexture);
      this.shade = new O730("SHADE_BLOCKER_TEXTURE_SMALL");
      this.shade.O763(new UnityEngine.Vector2(0f, 0f));
      this.shade.O746 = width;
      this.shade.O747 = height;
    }
  }
  public void push(MenuView menu) {
    this.targetAlpha = 1f;
    // With no children yet, the shade is added first so it lies under the first menu.
    if (0 == O487.Count) {
      this.AddChild(this.shade);
    }
    this.menus.Add(menu);
    this.AddChild(menu);
    menu.onShown();
  }
  public void pop() {
    MenuView menu = (MenuView)O1410.Pop(this.menus);
    menu.onHidden();
    this.O498(menu);
    // Only the shade remains, so it starts fading out from full.
    if (1 == O487.Count) {
      this.targetAlpha = 0f;
      this.currentAlpha = 1f;
    }
  }
  private void updateShade() {
    if (this.shade == null) {
      return;
    }
    float difference = this.targetAlpha - this.currentAlpha;
    float distance = System.Math.Abs(difference);
    // Within 0.01 the alpha snaps to target; at zero with only the shade left, the shade is
    // removed.
    if (distance < 0.01f) {
      this.currentAlpha = this.targetAlpha;
      if ((this.targetAlpha) == 0f && 1 == O487.Count) {
        this.O498(this.shade);
      }
      difference = 0f;
    }
    // Moves 10% of the remaining gap each frame, an ease-out fade.
    this.currentAlpha += (difference * 0.1f);
    this.shade.alpha = this.currentAlpha;
  }
  public void update() {
    this.updateShade();
    int count = this.menus.Count;
    if (0 < count) {
      MenuView topMenu = this.menus[count - 1];
      topMenu.process();
    }
  }
}
