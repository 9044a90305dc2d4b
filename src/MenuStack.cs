/*
 * Stacks menus over the game behind a dimming shade. push adds the shade as the first child when
 * the stack is empty and fades it in; pop removes the top menu and starts a fade-out once only the
 * shade is left. update runs the fade each frame and calls process on the top menu alone. init
 * must run before the first push so the shade exists.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
public class MenuStack : FContainer
{
  private FSprite shade;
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
      TextureMaker textureMaker = new TextureMaker();
      // Black at alpha 180 of 255, created once and sized to the screen with a bottom-left anchor.
      Texture2D shadeTexture = textureMaker.solidColor(0, 0, 0, 180);
      Futile.atlasManager.LoadAtlasFromTexture("SHADE_BLOCKER_TEXTURE_SMALL", shadeTexture);
      this.shade = new FSprite("SHADE_BLOCKER_TEXTURE_SMALL");
      this.shade.SetAnchor(new UnityEngine.Vector2(0f, 0f));
      this.shade.width = width;
      this.shade.height = height;
    }
  }
  public void push(MenuView menu) {
    this.targetAlpha = 1f;
    // If the shade is still a child while fading out, it is not added again and simply fades back
    // up.
    if (0 == _childNodes.Count) {
      this.AddChild(this.shade);
    }
    this.menus.Add(menu);
    this.AddChild(menu);
    menu.onShown();
  }
  public void pop() {
    MenuView menu = ListHelper.Pop(this.menus);
    menu.onHidden();
    this.RemoveChild(menu);
    // Only the shade remains: fade it from 1 to 0.
    if (1 == _childNodes.Count) {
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
    if (distance < 0.01f) {
      this.currentAlpha = this.targetAlpha;
      if ((this.targetAlpha) == 0f && 1 == _childNodes.Count) {
        this.RemoveChild(this.shade);
      }
      difference = 0f;
    }
    // Moves 10% of the remaining distance per frame, so 0 toward 1 goes 0.1, 0.19, 0.271; within
    // 0.01 it snaps, and a faded-out shade with no menus is removed.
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
