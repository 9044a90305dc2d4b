/*
 * Base for menus shown through the game's MenuStack: show pushes the menu, hide pops the top one,
 * and the stack calls process on the top menu each frame. When isScrollable is set, vertical drags
 * move the menu and leave a fling velocity from the last 16 moves; process then applies momentum
 * and eases the menu back inside the range set by the base sprite's height. Helpers build the
 * rounded panel, labels and buttons.
 */
using UnityEngine;
using System;
public class MenuView : FContainer, FSingleTouchableInterface, FMultiTouchableInterface
{
  public KenoGame game;
  public bool isScrollable = false;
  public float extraValueA;
  public float velocity;
  public float extraValueB;
  public FSprite baseSprite;
  private Vector2 touchStart;
  private Vector2 dragStartPosition;
  private Vector2 targetPosition;
  private bool isTouching;
  /// <summary>
  /// Ring buffer of the last 16 per-move y changes; their mean becomes the fling velocity.
  /// </summary>
  private float[] recentDeltas = new float[16];
  private int deltaIndex;
  private bool isDragging;
  private bool isActive;
  public MenuView(KenoGame owner) {
    this.isScrollable = false;
    this.game = owner;
    this.EnableMultiTouch();
    this.EnableSingleTouch();
    for (int i = 0; i < 16; i++) {
      this.recentDeltas[i] = 0f;
    }
    this.deltaIndex = 0;
    this.velocity = 0f;
  }
  public void show() {
    this.game.menuStack.push(this);
  }
  public void hide() {
    this.game.menuStack.pop();
  }
  public void onShown() {
    this.isDragging = false;
    this.isActive = true;
  }
  public void onHidden() {
    this.isActive = false;
  }
  /// <summary>
  /// Returning true claims the touch for this menu.
  /// </summary>
  public bool HandleSingleTouchBegan(FTouch touch) {
    return true;
  }
  public void HandleSingleTouchMoved(FTouch touch) {
  }
  public void HandleSingleTouchEnded(FTouch touch) {
  }
  public void HandleSingleTouchCanceled(FTouch touch) {
  }
  public bool HandleMultiTouch(FTouch[] touches) {
    // Non-scrolling menus still report the touches as handled.
    if (this.isScrollable == false) {
      return true;
    }
    this.isTouching = true;
    foreach (FTouch touch in touches) {
      if (touch.phase == TouchPhase.Began) {
        this.touchStart = touch.position;
        this.dragStartPosition = this.GetPosition();
        for (int i = 0; i < 16; i++) {
          this.recentDeltas[i] = 0f;
        }
        this.deltaIndex = 0;
        this.isDragging = true;
      }
      if (touch.phase == TouchPhase.Moved) {
        if (this.isDragging == false) {
          return true;
        }
        Vector2 offset = new Vector2();
        offset.y = touch.position.y - this.touchStart.y;
        float previousY = this.y;
        // Follows the finger vertically only: y is the start position plus the finger's y offset
        // since the touch began.
        this.y = this.dragStartPosition.y + offset.y;
        float moved = this.y - previousY;
        this.recentDeltas[this.deltaIndex] = moved;
        this.deltaIndex++;
        if (this.deltaIndex >= 16) {
          this.deltaIndex = 0;
        }
        float average = 0f;
        for (int i = 0; i < 16; i++) {
          average += this.recentDeltas[i];
        }
        // Divides by 16 even just after a new touch, while slots are still zero, so early moves
        // give a small velocity: a single move of 32 gives 2.
        average /= 16f;
        this.velocity = average;
      }
      if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled) {
        this.isDragging = false;
        this.isTouching = false;
      }
    }
    return true;
  }
  public virtual FSliceSprite createBackground(float width, float height) {
    string elementName = "MS9";
    if (Futile.atlasManager.DoesContainElementWithName(elementName) == false) {
      TextureMaker textureMaker = new TextureMaker();
      // Built once per run and reused by name; 64 pixels times the resource scale, sliced with
      // 16-unit borders so the corners keep their size at any panel size.
      Texture2D texture = textureMaker.roundedPanel((int)(64.0f * (Futile.resourceScale)), (int)(64.0f * (Futile.resourceScale)));
      Futile.atlasManager.LoadAtlasFromTexture(elementName, texture);
    }
    FSliceSprite panel = new FSliceSprite(elementName, width, height, 16.0f, 16.0f, 16.0f, 16.0f);
    panel.SetAnchor(new UnityEngine.Vector2(0.5f, 0.5f));
    panel.x = 0f;
    panel.y = 0f;
    this.AddChild(panel);
    return panel;
  }
  /// <summary>
  /// Centres the menu on the screen on a green panel of the given size.
  /// </summary>
  public void createPanel(float panelWidth, float panelHeight) {
    this.x = this.game.screenWidth / 2f;
    this.y = this.game.screenHeight / 2f;
    FSprite panel = this.createBackground(panelWidth, panelHeight);
    panel.color = new Color(0f, 0.6f, 0f);
  }
  /// <summary>
  /// A label whose text "M" is the given height; its text is set after.
  /// </summary>
  public FLabel createLabel(float height, float y) {
    FLabel label = new FLabel("HelveticaStroke", "M");
    label.scale = height / label.textRect.height;
    label.y = y;
    this.AddChild(label);
    return label;
  }
  public SPButton createButton(string text, float height, float share, float x, float y, SPButton.ButtonSignalDelegate onRelease) {
    SPButton button = ButtonMaker.makeButton(text, height, share);
    button.x = x;
    button.y = y;
    // onRelease fires on the button's release signal.
    button.SignalRelease += onRelease;
    this.AddChild(button);
    return button;
  }
  public void closeHandler(SPButton button) {
    MySound.playClick();
    // hide pops whatever menu is on top of the stack, so this closes this menu when it is the top
    // one.
    this.hide();
  }
  public void createBase(float width, float height) {
    TextureMaker textureMaker = new TextureMaker();
    // A fully transparent base whose height sets how far the menu can scroll.
    Texture2D texture = textureMaker.solidColor(0, 0, 0, 0);
    Futile.atlasManager.LoadAtlasFromTexture("MenuSystemBG_SMALL", texture);
    this.baseSprite = new FSprite("MenuSystemBG_SMALL");
    this.baseSprite.SetAnchor(new UnityEngine.Vector2(0f, 0f));
    this.baseSprite.width = width;
    this.baseSprite.height = height;
    this.AddChild(this.baseSprite);
    this.targetPosition = this.GetPosition();
  }
  public virtual void process() {
    if (this.isScrollable == false) {
      return;
    }
    if (this.isTouching == false) {
      // After release, y keeps moving by velocity, which loses 1% each frame.
      this.y += this.velocity;
      this.velocity *= 0.99f;
    }
    float damping = 0.8f;
    this.targetPosition.y = this.y;
    if (this.y > 0) {
      this.targetPosition.y = 0;
      this.velocity *= damping;
    }
    // Lowest allowed y, keeping the content's top at the screen top; a base of 1280 on a 640
    // screen gives -640. Past either bound the velocity is cut by 20% each frame.
    float minY = ((System.Math.Abs(this.baseSprite.height)) - (Futile.screen.height)) * -1f;
    if (this.y < minY) {
      this.targetPosition.y = minY;
      this.velocity *= damping;
    }
    // Eases toward the bound by distance / (8 × (1 - |distance| / (2 × screen height))); on a 640
    // screen with y 64 above 0 the factor is 0.95, the divisor 7.6 and the step about -8.4. Inside
    // the bounds the target is y itself, so the step is 0.
    float distance = this.targetPosition.y - this.y;
    float factor = System.Math.Abs(distance) / (Futile.screen.height);
    factor /= 2f;
    factor = 1f - factor;
    float divisor = 8f * factor;
    float step = distance / divisor;
    this.y += step;
  }
  public virtual void createView(float width, float height) {
    this.createBase(width, height);
    float screenHeight = this.game.screenHeight;
    // Starts at the lowest y, which shows the top of the content: a height of 1280 on a 640 screen
    // gives y = -640.
    this.y = (height - screenHeight) * -1f;
    this.targetPosition.y = this.y * -1f;
  }
}
