/// <summary>
/// Exposes the device's unique identifier raw, as a hex hash and as a numeric hash, computing each
/// hash once and caching it in static fields for later calls.
/// </summary>
public class DeviceIdentity
{
  private static int cachedNumericId = -1;
  private static string cachedHashedId;
  public DeviceIdentity() {
  }
  public static string getDeviceId() {
    return UnityEngine.SystemInfo.deviceUniqueIdentifier;
  }
  public static string getHashedDeviceId() {
    if (null == cachedHashedId) {
      cachedHashedId = GameUtil.hexHash(UnityEngine.SystemInfo.deviceUniqueIdentifier);
    }
    return cachedHashedId;
  }
  public static int getNumericDeviceId() {
    // -1 means the numeric hash is not yet computed.
    if (cachedNumericId == -1) {
      cachedNumericId = GameUtil.stableHash(UnityEngine.SystemInfo.deviceUniqueIdentifier);
    }
    return cachedNumericId;
  }
}
