/*
 * Holds the state of one keno card: which of the 80 spots are picked and which are hit, plus a
 * card count capped at 10. Only the picks are persisted, as a JSON object with keys SPOT0 to
 * SPOT79, in a per-card text file under the persistent data path. setCardIndex chooses that file
 * and must come before load or save; in a web player build neither touches disk.
 */
using UnityEngine;
using System.IO;
using System.Collections.Generic;
public class KenoCard
{
  public int cardCount;
  private bool isDone;
  private string filePath;
  /// <summary>
  /// Indexed 0 to 79, one entry per spot; callers must stay in that range.
  /// </summary>
  public bool[] pickedSpots = new bool[80];
  public bool[] hitSpots = new bool[80];
  public KenoCard() {
    this.cardCount = 1;
    this.isDone = false;
    this.clearAll();
    // Default file for a single card; setCardIndex replaces it per card.
    this.filePath = UnityEngine.Application.persistentDataPath + "/kenoCard.txt";
    this.pickedSpots = new bool[80];
    this.hitSpots = new bool[80];
    this.clearAll();
  }
  public bool isSpotFree(int spot) {
    if (this.pickedSpots[spot] == false && this.hitSpots[spot] == false) {
      return true;
    }
    return false;
  }
  public void clearHit(int spot) {
    this.hitSpots[spot] = false;
  }
  public void setHit(int spot) {
    this.hitSpots[spot] = true;
  }
  public bool isPicked(int spot) {
    return this.pickedSpots[spot];
  }
  public void togglePick(int spot) {
    if (this.pickedSpots[spot] == true) {
      this.pickedSpots[spot] = false;
    }
     else {
      this.pickedSpots[spot] = true;
    }
  }
  public void unpick(int spot) {
    this.pickedSpots[spot] = false;
  }
  public int countPicked() {
    int count = 0;
    for (int i = 0; i < 80; i++) {
      if (this.pickedSpots[i] == true) {
        count++;
      }
    }
    return count;
  }
  public void setCardIndex(int cardIndex) {
    // For example index 2 gives kenoCard2.txt.
    this.filePath = (((UnityEngine.Application.persistentDataPath + "/kenoCard") + cardIndex) + ".txt");
  }
  public bool getIsDone() {
    return this.isDone;
  }
  public void clearAll() {
    for (int i = 0; i < 80; i++) {
      this.pickedSpots[i] = false;
      this.hitSpots[i] = false;
    }
  }
  public void setCardCount(int count) {
    this.cardCount = count;
  }
  public int nextCardCount() {
    this.cardCount++;
    // Capped at 10: 9 becomes 10, and 10 stays 10.
    if (this.cardCount > 10) {
      this.cardCount = 10;
    }
    return this.cardCount;
  }
  public void markDone() {
    this.isDone = true;
  }
  public void load() {
    if (UnityEngine.Application.isWebPlayer) {
      return;
    }
    // No file yet: write the current picks so later loads find one.
    if (File.Exists(filePath) == false) {
      save();
      return;
    }
    var values = new Dictionary<string, object>();
    using (StreamReader reader = new StreamReader(filePath)) {
      string json = reader.ReadToEnd();
      values = Json.Deserialize(json) as Dictionary<string, object>;
      reader.Close();
    }
    // Every key from SPOT0 to SPOT79 must be present as a bool; only picks are restored, and hits
    // keep whatever they held.
    for (int i = 0; i < 80; i++) {
      bool picked = (bool)values["SPOT" + i];
      this.pickedSpots[i] = picked;
    }
  }
  public void save() {
    if (UnityEngine.Application.isWebPlayer) {
      return;
    }
    var values = new Dictionary<string, object>();
    for (int i = 0; i < 80; i++) {
      values.Add("SPOT" + i, this.pickedSpots[i]);
    }
    string json = Json.Serialize(values);
    using (StreamWriter writer = new StreamWriter(filePath)) {
      writer.WriteLine(json);
      writer.Close();
    }
  }
}
