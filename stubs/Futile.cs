// Stand-in for the Futile 2D library: a scene graph with positions, scales and anchors, atlas
// elements, labels with a plain fixed-width metric, buttons, update listeners and touch dispatch.
// Nothing is drawn. Elements that no texture was loaded for (the atlas art is missing) are blank
// placeholders of one fixed size.
using System;
using System.Collections.Generic;
using UnityEngine;

public class FTouch
{
  public int fingerId;
  public Vector2 position;
  public TouchPhase phase;
}

public interface FSingleTouchableInterface
{
  bool HandleSingleTouchBegan(FTouch touch);
  void HandleSingleTouchMoved(FTouch touch);
  void HandleSingleTouchEnded(FTouch touch);
  void HandleSingleTouchCanceled(FTouch touch);
}

public interface FMultiTouchableInterface
{
  bool HandleMultiTouch(FTouch[] touches);
}

public class FNode
{
  public float x;
  public float y;
  public float scaleX = 1f;
  public float scaleY = 1f;
  public float alpha = 1f;
  public float rotation;
  public bool isVisible = true;
  public object userData;
  public FContainer container;
  public bool singleTouchEnabled;
  public bool multiTouchEnabled;

  public float scale {
    get { return scaleX; }
    set { scaleX = value; scaleY = value; }
  }

  public void EnableSingleTouch() {
    singleTouchEnabled = true;
  }

  public void EnableMultiTouch() {
    multiTouchEnabled = true;
  }

  public Vector2 GetPosition() {
    return new Vector2(x, y);
  }

  public bool isOnStage {
    get {
      FNode node = this;
      while (node.container != null) {
        node = node.container;
      }
      return node == Futile.stage;
    }
  }

  /// Turns a point of this node's space into stage space.
  public Vector2 LocalToGlobal(Vector2 local) {
    // This and GlobalToLocal apply only position and scale; rotation is never used, whereas Futile
    // folds each node's rotation into the matrices it converts with.
    for (FNode node = this; node != null; node = node.container) {
      local = new Vector2(node.x + local.x * node.scaleX, node.y + local.y * node.scaleY);
    }
    return local;
  }

  /// Turns a stage position into this node's own space.
  public Vector2 GlobalToLocal(Vector2 stagePosition) {
    if (container != null) {
      stagePosition = container.GlobalToLocal(stagePosition);
    }
    return new Vector2((stagePosition.x - x) / scaleX, (stagePosition.y - y) / scaleY);
  }

  public void MoveToFront() {
    if (container != null) {
      container.AddChild(this);
    }
  }

  public void ListenForUpdate(Action listener) {
    Futile.instance.updateListeners.Add(new KeyValuePair<FNode, Action>(this, listener));
  }
}

public class FContainer : FNode
{
  public List<FNode> _childNodes = new List<FNode>();
  public bool shouldSortByZ;

  public void AddChild(FNode node) {
    if (node.container != null) {
      node.container.RemoveChild(node);
    }
    _childNodes.Add(node);
    node.container = this;
  }

  public void RemoveChild(FNode node) {
    if (_childNodes.Remove(node)) {
      node.container = null;
    }
  }

  public int GetChildCount() {
    return _childNodes.Count;
  }

  public FNode GetChildAt(int index) {
    return _childNodes[index];
  }
}

public class FStage : FContainer
{
}

public class FShader
{
  public string name;
  public Shader shader;

  public static FShader CreateShader(string name, Shader shader) {
    FShader rv = new FShader();
    rv.name = name;
    rv.shader = shader;
    return rv;
  }
}

public class FSprite : FNode
{
  public string element;
  public Color color = Color.white;
  public Vector2 anchor = new Vector2(0.5f, 0.5f);
  public FShader shader;

  public FSprite(string elementName) {
    SetElementByName(elementName);
  }

  public void SetElementByName(string elementName) {
    element = elementName;
  }

  public float width {
    get { return Futile.atlasManager.ElementSize(element).x * scaleX; }
    set { scaleX = value / Futile.atlasManager.ElementSize(element).x; }
  }

  public float height {
    get { return Futile.atlasManager.ElementSize(element).y * scaleY; }
    set { scaleY = value / Futile.atlasManager.ElementSize(element).y; }
  }

  public void SetAnchor(Vector2 newAnchor) {
    anchor = newAnchor;
  }

  /// The element's rectangle in this node's own space.
  public Rect localRect {
    get {
      Vector2 size = Futile.atlasManager.ElementSize(element);
      return new Rect(-anchor.x * size.x, -anchor.y * size.y, size.x, size.y);
    }
  }
}

/// A sliced sprite: an FSprite stretched to the given size.
public class FSliceSprite : FSprite
{
  /// <summary>
  /// The four insets are ignored and the size is reached through scaleX and scaleY. Futile's
  /// FSliceSprite keeps its corners at the inset size, stretches only the middle and leaves the
  /// scale at 1.
  /// </summary>
  public FSliceSprite(string elementName, float width, float height, float insetTop, float insetRight, float insetBottom, float insetLeft) : base(elementName) {
    this.width = width;
    this.height = height;
  }
}

public class FLabel : FNode
{
  public const float CHAR_WIDTH = 16f;
  public const float LINE_HEIGHT = 32f;
  public string font;
  public string text;
  public Color color = Color.white;
  public Vector2 anchor = new Vector2(0.5f, 0.5f);

  public FLabel(string fontName, string text) {
    this.font = fontName;
    this.text = text;
  }

  /// Each character is CHAR_WIDTH wide and each line LINE_HEIGHT high, before scaling.
  public Rect textRect {
    get {
      string[] lines = (text ?? string.Empty).Split('\n');
      int longest = 0;
      foreach (string line in lines) {
        longest = Math.Max(longest, line.Length);
      }
      float width = longest * CHAR_WIDTH;
      float height = lines.Length * LINE_HEIGHT;
      return new Rect(-anchor.x * width, -anchor.y * height, width, height);
    }
  }

  public void set(Vector2 newAnchor) {
    anchor = newAnchor;
  }

  public void SetPivot(float anchorX, float anchorY) {
    anchor = new Vector2(anchorX, anchorY);
  }
}

public class SPButton : FContainer, FSingleTouchableInterface
{
  public delegate void ButtonSignalDelegate(SPButton button);
  public event ButtonSignalDelegate SignalPress;
  public event ButtonSignalDelegate SignalRelease;
  public FSprite sprite;
  public FLabel myLabel;
  private Color upColor = Color.white;
  private Color downColor = Color.white;

  public SPButton(string upElementName) {
    sprite = new FSprite(upElementName);
    AddChild(sprite);
    EnableSingleTouch();
  }

  public void AddLabel(string fontName, string text, Color color) {
    myLabel = new FLabel(fontName, text);
    myLabel.color = color;
    AddChild(myLabel);
    PlaceLabel();
  }

  public void SetColors(Color up, Color down) {
    upColor = up;
    downColor = down;
    sprite.color = up;
  }

  public void SetAnchor(float anchorX, float anchorY) {
    sprite.SetAnchor(new Vector2(anchorX, anchorY));
    PlaceLabel();
  }

  private void PlaceLabel() {
    if (myLabel != null) {
      Rect rect = sprite.localRect;
      myLabel.x = (rect.x + rect.width / 2f) * sprite.scaleX;
      myLabel.y = (rect.y + rect.height / 2f) * sprite.scaleY;
    }
  }

  private bool Contains(FTouch touch) {
    Vector2 local = sprite.GlobalToLocal(touch.position);
    Rect rect = sprite.localRect;
    return local.x >= rect.x && local.x <= rect.x + rect.width && local.y >= rect.y && local.y <= rect.y + rect.height;
  }

  public bool HandleSingleTouchBegan(FTouch touch) {
    if (!Contains(touch)) {
      return false;
    }
    sprite.color = downColor;
    if (SignalPress != null) {
      SignalPress(this);
    }
    return true;
  }

  public void HandleSingleTouchMoved(FTouch touch) {
  }

  public void HandleSingleTouchEnded(FTouch touch) {
    sprite.color = upColor;
    if (Contains(touch) && SignalRelease != null) {
      SignalRelease(this);
    }
  }

  public void HandleSingleTouchCanceled(FTouch touch) {
    sprite.color = upColor;
  }
}

public class FutileParams
{
  public List<float[]> levels = new List<float[]>();
  public Vector2 origin = new Vector2(0.5f, 0.5f);
  public Color backgroundColor;

  /// <summary>
  /// The four orientation flags are dropped; Futile keeps them to choose which screen orientations
  /// the game may turn to.
  /// </summary>
  public FutileParams(bool landscapeLeft, bool landscapeRight, bool portrait, bool portraitUpsideDown) {
  }

  /// A resolution level: used when the screen's longer side is at most maxLength pixels.
  public void AddResolutionLevel(float maxLength, float displayScale, float resourceScale, string suffix) {
    // The suffix is dropped; Futile adds a level's suffix to atlas and font file names to load the
    // art made for that resolution.
    levels.Add(new float[] { maxLength, displayScale, resourceScale });
  }
}

public class FScreen
{
  public float width;
  public float height;
}

public class FAtlasManager
{
  public const float PLACEHOLDER_SIZE = 64f;
  private Dictionary<string, Vector2> elements = new Dictionary<string, Vector2>();
  public List<string> atlases = new List<string>();

  public bool DoesContainElementWithName(string elementName) {
    return elements.ContainsKey(elementName);
  }

  public void LoadAtlasFromTexture(string elementName, Texture2D texture) {
    elements[elementName] = new Vector2(texture.width / Futile.resourceScale, texture.height / Futile.resourceScale);
  }

  public void LoadAtlas(string atlasPath) {
    // Only the path is recorded. Futile reads the atlas image and its data and registers every
    // element in it, so here those elements keep the placeholder size.
    atlases.Add(atlasPath);
  }

  public void LoadFont(string fontName, string elementName, string configPath, float offsetX, float offsetY) {
    // Only the font name is recorded, in the same list as atlases; Futile parses the font's config
    // file into per-character sizes and offsets.
    atlases.Add(fontName);
  }

  public void LogAllElementNames() {
    Debug.Log("Atlases: " + string.Join(", ", atlases) + "; elements from textures: " + elements.Count);
  }

  public Vector2 ElementSize(string elementName) {
    Vector2 size;
    if (elements.TryGetValue(elementName, out size)) {
      return size;
    }
    return new Vector2(PLACEHOLDER_SIZE, PLACEHOLDER_SIZE);
  }
}

public class Futile : MonoBehaviour
{
  private static Futile theInstance;
  public static FAtlasManager atlasManager = new FAtlasManager();
  public static FStage stage = new FStage();
  public static FScreen screen = new FScreen();
  public static float resourceScale = 1f;
  public static float displayScale = 1f;
  public Vector2 origin;
  public List<KeyValuePair<FNode, Action>> updateListeners = new List<KeyValuePair<FNode, Action>>();
  private Dictionary<int, FSingleTouchableInterface> claims = new Dictionary<int, FSingleTouchableInterface>();

  public static Futile instance {
    get {
      // Made on first use here; in Futile, instance is set when the Futile component wakes and is
      // null before that.
      if (theInstance == null) {
        theInstance = new Futile();
      }
      return theInstance;
    }
  }

  /// Starts afresh: a new stage and atlas, and the resolution level that fits Screen's size.
  public void Init(FutileParams futileParams) {
    theInstance = this;
    updateListeners.Clear();
    claims.Clear();
    atlasManager = new FAtlasManager();
    stage = new FStage();
    float longest = Math.Max(Screen.width, Screen.height);
    float[] level = futileParams.levels[futileParams.levels.Count - 1];
    foreach (float[] candidate in futileParams.levels) {
      if (longest <= candidate[0]) {
        level = candidate;
        break;
      }
    }
    displayScale = level[1];
    resourceScale = level[2];
    screen.width = Screen.width / displayScale;
    screen.height = Screen.height / displayScale;
    origin = futileParams.origin;
  }

  /// One frame: the touches of UnityEngine.Input, then every update listener on stage.
  public void Update() {
    DispatchTouches(Input.touches);
    foreach (KeyValuePair<FNode, Action> listener in updateListeners.ToArray()) {
      if (listener.Key.isOnStage) {
        listener.Value();
      }
    }
  }

  /// Every node on stage and shown, back-most first.
  public static List<FNode> NodesOnStage() {
    List<FNode> nodes = new List<FNode>();
    AddShown(stage, nodes);
    return nodes;
  }

  private static void AddShown(FNode node, List<FNode> nodes) {
    if (!node.isVisible) {
      return;
    }
    nodes.Add(node);
    FContainer parent = node as FContainer;
    if (parent != null) {
      foreach (FNode child in parent._childNodes.ToArray()) {
        AddShown(child, nodes);
      }
    }
  }

  private void DispatchTouches(Touch[] touches) {
    if (touches.Length == 0) {
      return;
    }
    FTouch[] fTouches = new FTouch[touches.Length];
    for (int i = 0; i < touches.Length; i++) {
      FTouch fTouch = new FTouch();
      fTouch.fingerId = touches[i].fingerId;
      fTouch.phase = touches[i].phase;
      fTouch.position = new Vector2(touches[i].position.x / displayScale - screen.width * origin.x, touches[i].position.y / displayScale - screen.height * origin.y);
      fTouches[i] = fTouch;
    }
    List<FNode> nodes = NodesOnStage();
    nodes.Reverse();
    foreach (FTouch fTouch in fTouches) {
      FSingleTouchableInterface claimed;
      claims.TryGetValue(fTouch.fingerId, out claimed);
      if (fTouch.phase == TouchPhase.Began) {
        foreach (FNode node in nodes) {
          FSingleTouchableInterface target = node as FSingleTouchableInterface;
          if (node.singleTouchEnabled && target != null && target.HandleSingleTouchBegan(fTouch)) {
            claims[fTouch.fingerId] = target;
            break;
          }
        }
      } else if (claimed != null && fTouch.phase == TouchPhase.Ended) {
        claims.Remove(fTouch.fingerId);
        claimed.HandleSingleTouchEnded(fTouch);
      } else if (claimed != null && fTouch.phase == TouchPhase.Canceled) {
        claims.Remove(fTouch.fingerId);
        claimed.HandleSingleTouchCanceled(fTouch);
      } else if (claimed != null) {
        claimed.HandleSingleTouchMoved(fTouch);
      }
    }
    foreach (FNode node in nodes) {
      FMultiTouchableInterface target = node as FMultiTouchableInterface;
      if (node.multiTouchEnabled && target != null) {
        target.HandleMultiTouch(fTouches);
      }
    }
  }
}
