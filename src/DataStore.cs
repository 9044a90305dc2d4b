using UnityEngine;
using System;
using System.Collections.Generic;
/// <summary>
/// Key/value settings kept in a local file and optionally merged with a remote copy.
/// </summary>
public class DataStore
{
  public string localPath;
  public string remoteUrl;
  private O2788 download;
  public string storeName = "NOT_ASSIGNED";
  public Dictionary<string, object> values;
  public DataStore() {
    values = new Dictionary<string, object>();
  }
  public void setDouble(string key, double value) {
    values[key] = value;
  }
  public double getDouble(string key) {
    // Throws if the key is absent; defaults from setAllDefaultValues are meant to supply every
    // key.
    object stored = values[key];
    double result = Convert.ToDouble(stored);
    return result;
  }
  public void setLong(string key, long value) {
    values[key] = value;
  }
  public long getLong(string key) {
    object stored = values[key];
    long result = Convert.ToInt64(stored);
    return result;
  }
  public virtual void setAllDefaultValues() {
  }
  public virtual void printAllValues() {
  }
  public void save() {
    if (UnityEngine.Application.isWebPlayer) {
      return;
    }
    O2698.O2712(values, localPath);
  }
  public void load(string path) {
    if (UnityEngine.Application.isWebPlayer) {
      return;
    }
    if (O2698.O2715(path) == false) {
      save();
      return;
    }
    values = O2698.O2726(values, path);
  }
  public void startDownload(string url) {
    this.remoteUrl = url;
    this.download = new O2788();
    this.download.O2792(url);
  }
  public void refresh() {
    if (this.remoteUrl != null) {
      startDownload(this.remoteUrl);
    }
  }
  /// <summary>
  /// Defaults are set before load, so a missing file is first written with defaults.
  /// </summary>
  public void init(string name, string fileName, string url) {
    this.storeName = name;
    this.localPath = O2698.O2717(fileName);
    this.remoteUrl = url;
    this.setAllDefaultValues();
    load(localPath);
    if (url != null) {
      startDownload(url);
    }
  }
  public void update() {
    // A finished download is merged into local values and saved only when it did not fail; either
    // way it is dropped so it is handled once.
    if (this.download != null && this.download.O2794() == true) {
      if (this.download.O2795() == false) {
        string json = this.download.O2797();
        var remoteValues = O2698.O2722(json);
        this.values = O2698.O2719(this.values, remoteValues);
        save();
      }
      this.download = null;
      this.printAllValues();
    }
  }
}
