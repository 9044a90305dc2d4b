// The per-device settings fetched from the game's service.
public class O2200 : DataStore {
}
