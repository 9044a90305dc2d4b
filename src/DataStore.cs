/*
 * Keeps a string-keyed table of values that is saved as JSON at localPath and can be refreshed
 * from a remote URL. init sets defaults through the overridable setAllDefaultValues, combines them
 * with the local file, then starts a WebRequest if a URL is given. update must be polled each
 * frame so a finished download is merged in and saved.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
public class DataStore
{
  public string localPath;
  public string remoteUrl;
  private WebRequest download;
  public string storeName = "NOT_ASSIGNED";
  public Dictionary<string, object> values;
  public DataStore() {
    values = new Dictionary<string, object>();
  }
  public void setDouble(string key, double value) {
    values[key] = value;
  }
  public double getDouble(string key) {
    // The key must already be present; Convert accepts any numeric type stored under it, so a long
    // from setLong reads back as a double.
    return Convert.ToDouble(values[key]);
  }
  public void setLong(string key, long value) {
    values[key] = value;
  }
  public long getLong(string key) {
    return Convert.ToInt64(values[key]);
  }
  public virtual void setAllDefaultValues() {
  }
  public virtual void printAllValues() {
  }
  public void save() {
    // In a web player build nothing is read from or written to disk.
    if (UnityEngine.Application.isWebPlayer) {
      return;
    }
    GameUtil.saveJson(values, localPath);
  }
  public void load(string path) {
    if (UnityEngine.Application.isWebPlayer) {
      return;
    }
    // With no file yet, the current values are written out as the first save; when called from
    // init these are the defaults.
    if (GameUtil.fileExists(path) == false) {
      save();
      return;
    }
    values = GameUtil.mergeFile(values, path);
  }
  public void startDownload(string url) {
    this.remoteUrl = url;
    this.download = new WebRequest();
    this.download.startGet(url);
  }
  public void refresh() {
    if (this.remoteUrl != null) {
      startDownload(this.remoteUrl);
    }
  }
  public void init(string name, string fileName, string url) {
    this.storeName = name;
    this.localPath = GameUtil.dataPath(fileName);
    this.remoteUrl = url;
    this.setAllDefaultValues();
    load(localPath);
    if (url != null) {
      startDownload(url);
    }
  }
  public void update() {
    if (this.download != null && this.download.isDone() == true) {
      if (this.download.hasFailed() == false) {
        string json = this.download.getText();
        var remoteValues = GameUtil.parseJson(json);
        this.values = GameUtil.merge(this.values, remoteValues);
        save();
      }
      // Cleared even after a failure, so a failed download is not retried until refresh or
      // startDownload runs.
      this.download = null;
      this.printAllValues();
    }
  }
}
