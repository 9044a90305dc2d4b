using UnityEngine;
/// <summary>
/// One board cell: child 0 is the cell sprite, child 1 the number label, and an optional child 2
/// the marker. Other methods rely on these positions.
/// </summary>
public class KenoSpot : O486
{
  public float rowGap;
  public float cellSize;
  private bool isPicked;
  public bool hasMarker;
  private O730 markerSprite;
  public KenoSpot() {
    this.isPicked = false;
  }
  /// <summary>
  /// Row 8 is the top row. E.g. column 0, row 7 gives index 0 and label 1; column 9, row 0 gives
  /// index 79 and label 80.
  /// </summary>
  public int create(int column, int row) {
    int number = ((8 - row) * 10);
    number += column;
    number -= 10;
    int index = number;
    number++;
    O730 cellSprite = new O730("whiteblue");
    cellSprite.O763(new UnityEngine.Vector2(0.5f, 0.5f));
    cellSprite.O746 = this.cellSize;
    cellSprite.O747 = cellSize;
    cellSprite.x = 0f;
    cellSprite.y = 0f;
    this.x = (((column * cellSprite.O746)) + (cellSprite.O746 / 2f));
    this.y = (((row * cellSprite.O747)) + (cellSprite.O747 / 2f));
    // Rows above 3 are lifted by rowGap, splitting the grid into two blocks of 40.
    if (row > 3) {
      this.y += rowGap;
    }
    this.AddChild(cellSprite);
    O559 numberLabel = new O559("HelveticaStroke", ("" + number));
    numberLabel.set(new UnityEngine.Vector2(0.46f, 0.6f));
    numberLabel.x = cellSprite.x;
    numberLabel.y = cellSprite.y;
    // Label is scaled to 65% of the cell height.
    float labelScale = (cellSprite.O747 / numberLabel.textRect.height);
    numberLabel.O630 = (labelScale * 0.65f);
    numberLabel.O631 = (labelScale * 0.65f);
    numberLabel.O580 = new Color(0f, 1f, 0f);
    this.AddChild(numberLabel);
    this.markerSprite = new O730("rockwheel");
    this.markerSprite.O763(new UnityEngine.Vector2(0.5f, 0.5f));
    this.markerSprite.O746 = this.cellSize;
    this.markerSprite.O747 = cellSize;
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
  /// <summary>
  /// Adds the marker only while just cell and label are present, so repeated calls never add it
  /// twice.
  /// </summary>
  public void showMarker(string elementName) {
    int childCount = this.O501();
    if (2 ==  childCount) {
      this.markerSprite.O531(elementName);
      this.markerSprite.O746 = this.cellSize * 0.8f;
      this.markerSprite.O747 = this.cellSize * 0.8f;
      this.AddChild(this.markerSprite);
      O559 numberLabel = (O559)this.O502(1);
      // Label is made fully transparent while the marker covers the cell.
      numberLabel.O580 = new Color(0f, 0f, 0f, 0f);
    }
  }
  /// <summary>
  /// Removes the marker only if it was added as the third child.
  /// </summary>
  public void hideMarker() {
    int childCount = this.O501();
    if (3 ==  childCount) {
      this.O498(this.markerSprite);
    }
    this.hasMarker = false;
  }
  public void select() {
    O730 cellSprite = (O730)this.O502(0);
    O559 numberLabel = (O559)this.O502(1);
    this.isPicked = true;
    cellSprite.O531("KenoEggYellowBG");
    cellSprite.O746 = this.cellSize;
    cellSprite.O747 = this.cellSize;
    this.showMarker("rockwheel");
    numberLabel.O580 = new Color(0f, 0f, 0f, 0f);
  }
  public void deselect() {
    O730 cellSprite = (O730)this.O502(0);
    O559 numberLabel = (O559)this.O502(1);
    this.isPicked = false;
    cellSprite.O531("KenoEggYellowBG");
    cellSprite.O746 = this.cellSize;
    cellSprite.O747 = this.cellSize;
    numberLabel.O580 = new Color(0.68f, 0.64f, 0.4f);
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
    O2751.O2765("snd_ball");
    bounce();
  }
  /// <summary>
  /// Marks the spot drawn; returns true only if the player had picked it.
  /// </summary>
  public bool hit() {
    O730 cellSprite = (O730)this.O502(0);
    O559 numberLabel = (O559)this.O502(1);
    bool wasPicked = false;
    if (this.hasMarker == true) {
      bounce();
      O2751.O2765("snd_egghit");
    }
    if (this.isPicked == true) {
      O2751.O2765("snd_got");
      cellSprite.O531("KenoEggRedBG");
      cellSprite.O746 = this.cellSize;
      cellSprite.O747 = this.cellSize;
      bounce();
      wasPicked = true;
    }
     else {
      cellSprite.O531("KenoEggRedBG");
      cellSprite.O746 = this.cellSize;
      cellSprite.O747 = this.cellSize;
    }
    return wasPicked;
  }
  /// <summary>
  /// Jumps to 1.5x then tweens back to 1 over 0.2 s.
  /// </summary>
  public void bounce() {
    this.O696();
    this.scale = 1.5f;
    Go.to(this, 0.2f, new TweenConfig().floatProp("scale", 1f, false).setEaseType(EaseType.BounceIn));
  }
}
