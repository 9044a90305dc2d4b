// The per-device settings fetched from the game's service.
public class NetworkConfig : DataStore {
}
