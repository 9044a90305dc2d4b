/*
 * Draws one numbered spot of the keno board as a container of a cell sprite (child 0), a number
 * label (child 1) and, while shown, a marker sprite (child 2). create positions the spot from its
 * column and row and returns its 0-based index. select, deselect and hit swap the cell's element
 * and show or hide the marker, with bounce giving a short scale tween; the child indexes above are
 * what these methods rely on.
 */
using UnityEngine;
public class KenoSpot : FContainer
{
  public float rowGap;
  public float cellSize;
  private bool isPicked;
  public bool hasMarker;
  /// <summary>
  /// Created in create but added as child 2 only while a marker is shown.
  /// </summary>
  private FSprite markerSprite;
  public KenoSpot() {
    this.isPicked = false;
  }
  public int create(int column, int row) {
    // Works out to (7 - row) × 10 + column, so row 7 is the top: row 7 column 0 is index 0 (label
    // 1) and row 0 column 9 is index 79 (label 80).
    int number = ((8 - row) * 10);
    number += column;
    number -= 10;
    int index = number;
    number++;
    FSprite cellSprite = new FSprite("whiteblue");
    cellSprite.SetAnchor(new UnityEngine.Vector2(0.5f, 0.5f));
    cellSprite.width = this.cellSize;
    cellSprite.height = cellSize;
    cellSprite.x = 0f;
    cellSprite.y = 0f;
    this.x = (((column * cellSprite.width)) + (cellSprite.width / 2f));
    this.y = (((row * cellSprite.height)) + (cellSprite.height / 2f));
    // The upper four rows, 4 to 7, are lifted by rowGap, splitting the board into two halves.
    if (row > 3) {
      this.y += rowGap;
    }
    this.AddChild(cellSprite);
    FLabel numberLabel = new FLabel("HelveticaStroke", ("" + number));
    numberLabel.set(new UnityEngine.Vector2(0.46f, 0.6f));
    numberLabel.x = cellSprite.x;
    numberLabel.y = cellSprite.y;
    // Scales the label to 65% of the cell's height.
    float labelScale = (cellSprite.height / numberLabel.textRect.height);
    numberLabel.scaleX = (labelScale * 0.65f);
    numberLabel.scaleY = (labelScale * 0.65f);
    numberLabel.color = new Color(0f, 1f, 0f);
    this.AddChild(numberLabel);
    this.markerSprite = new FSprite("rockwheel");
    this.markerSprite.SetAnchor(new UnityEngine.Vector2(0.5f, 0.5f));
    this.markerSprite.width = this.cellSize;
    this.markerSprite.height = cellSize;
    this.markerSprite.x = cellSprite.x;
    this.markerSprite.y = cellSprite.y;
    return index;
  }
  public void refresh() {
    if (this.isPicked) {
      this.select();
    }
     else {
      this.deselect();
    }
  }
  public void showMarker(string elementName) {
    int childCount = this.GetChildCount();
    // Adds the marker only when just the cell and label are children, so repeated calls don't add
    // it twice.
    if (2 ==  childCount) {
      this.markerSprite.SetElementByName(elementName);
      this.markerSprite.width = this.cellSize * 0.8f;
      this.markerSprite.height = this.cellSize * 0.8f;
      this.AddChild(this.markerSprite);
      FLabel numberLabel = (FLabel)this.GetChildAt(1);
      numberLabel.color = new Color(0f, 0f, 0f, 0f);
    }
  }
  public void hideMarker() {
    int childCount = this.GetChildCount();
    if (3 ==  childCount) {
      this.RemoveChild(this.markerSprite);
    }
    this.hasMarker = false;
  }
  public void select() {
    FSprite cellSprite = (FSprite)this.GetChildAt(0);
    FLabel numberLabel = (FLabel)this.GetChildAt(1);
    this.isPicked = true;
    // Width and height are set again after each element swap so the cell stays cellSize whatever
    // the new element's size.
    cellSprite.SetElementByName("KenoEggYellowBG");
    cellSprite.width = this.cellSize;
    cellSprite.height = this.cellSize;
    this.showMarker("rockwheel");
    numberLabel.color = new Color(0f, 0f, 0f, 0f);
  }
  public void deselect() {
    FSprite cellSprite = (FSprite)this.GetChildAt(0);
    FLabel numberLabel = (FLabel)this.GetChildAt(1);
    this.isPicked = false;
    cellSprite.SetElementByName("KenoEggYellowBG");
    cellSprite.width = this.cellSize;
    cellSprite.height = this.cellSize;
    // Unpicked spots show their number in a tan colour; picked ones hide it behind the marker.
    numberLabel.color = new Color(0.68f, 0.64f, 0.4f);
    this.hideMarker();
  }
  public void toggle() {
    if (this.isPicked == false) {
      this.select();
    }
     else {
      this.deselect();
    }
  }
  public void toggleWithSound() {
    toggle();
    MySound.playEffect("snd_ball");
    bounce();
  }
  public bool hit() {
    // Picked and unpicked spots both turn red; only a picked spot plays the win sound, bounces and
    // returns true to mark a match.
    FSprite cellSprite = (FSprite)this.GetChildAt(0);
    FLabel numberLabel = (FLabel)this.GetChildAt(1);
    bool wasPicked = false;
    if (this.hasMarker == true) {
      bounce();
      MySound.playEffect("snd_egghit");
    }
    if (this.isPicked == true) {
      MySound.playEffect("snd_got");
      cellSprite.SetElementByName("KenoEggRedBG");
      cellSprite.width = this.cellSize;
      cellSprite.height = this.cellSize;
      bounce();
      wasPicked = true;
    }
     else {
      cellSprite.SetElementByName("KenoEggRedBG");
      cellSprite.width = this.cellSize;
      cellSprite.height = this.cellSize;
    }
    return wasPicked;
  }
  public void bounce() {
    // Brought to front so the enlarged spot draws over its neighbours while it shrinks from 1.5
    // back to 1 over 0.2 seconds.
    this.MoveToFront();
    this.scale = 1.5f;
    Go.to(this, 0.2f, new TweenConfig().floatProp("scale", 1f, false).setEaseType(EaseType.BounceIn));
  }
}
