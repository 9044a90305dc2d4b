// Stand-in for the GoKit tween library: float fields and properties tweened by name, with the
// easings the game uses. Tweens advance when the host calls Go.update once a frame.
using System;
using System.Collections.Generic;
using System.Reflection;

public enum EaseType { Linear, BackIn, BackOut, BounceIn, BounceOut }

public class AbstractTween
{
  public object target;
  public float duration;
  public float elapsed;
  public TweenConfig config;
  public float[] startValues;
}

public class TweenConfig
{
  public List<string> names = new List<string>();
  public List<float> values = new List<float>();
  public List<bool> relatives = new List<bool>();
  public EaseType easeType = EaseType.Linear;
  public float delay;
  public Action<AbstractTween> onCompleteHandler;

  public TweenConfig floatProp(string propertyName, float endValue, bool isRelative) {
    names.Add(propertyName);
    values.Add(endValue);
    relatives.Add(isRelative);
    return this;
  }

  public TweenConfig setEaseType(EaseType easeType) {
    this.easeType = easeType;
    return this;
  }

  public TweenConfig setDelay(float seconds) {
    delay = seconds;
    return this;
  }

  public TweenConfig onComplete(Action<AbstractTween> handler) {
    onCompleteHandler = handler;
    return this;
  }
}

public static class Go
{
  private static List<AbstractTween> tweens = new List<AbstractTween>();

  public static AbstractTween to(object target, float duration, TweenConfig config) {
    AbstractTween tween = new AbstractTween();
    tween.target = target;
    tween.duration = duration;
    tween.config = config;
    tween.elapsed = -config.delay;
    tweens.Add(tween);
    return tween;
  }

  /// Moves every tween on by the given seconds; a finished one is set to its end and dropped.
  public static void update(float deltaTime) {
    foreach (AbstractTween tween in tweens.ToArray()) {
      tween.elapsed += deltaTime;
      if (tween.elapsed < 0f) {
        continue;
      }
      TweenConfig config = tween.config;
      if (tween.startValues == null) {
        tween.startValues = new float[config.names.Count];
        for (int i = 0; i < config.names.Count; i++) {
          tween.startValues[i] = Get(tween.target, config.names[i]);
        }
      }
      float t = Math.Min(1f, tween.elapsed / tween.duration);
      float eased = Ease(config.easeType, t);
      for (int i = 0; i < config.names.Count; i++) {
        float start = tween.startValues[i];
        float end = config.relatives[i] ? start + config.values[i] : config.values[i];
        Set(tween.target, config.names[i], start + (end - start) * eased);
      }
      if (t >= 1f) {
        tweens.Remove(tween);
        if (config.onCompleteHandler != null) {
          config.onCompleteHandler(tween);
        }
      }
    }
  }

  public static float Ease(EaseType type, float t) {
    const float back = 1.70158f;
    switch (type) {
      case EaseType.BackIn:
        return t * t * ((back + 1f) * t - back);
      case EaseType.BackOut:
        t -= 1f;
        return t * t * ((back + 1f) * t + back) + 1f;
      case EaseType.BounceIn:
        return 1f - BounceOut(1f - t);
      case EaseType.BounceOut:
        return BounceOut(t);
      default:
        return t;
    }
  }

  private static float BounceOut(float t) {
    if (t < 1f / 2.75f) {
      return 7.5625f * t * t;
    }
    if (t < 2f / 2.75f) {
      t -= 1.5f / 2.75f;
      return 7.5625f * t * t + 0.75f;
    }
    if (t < 2.5f / 2.75f) {
      t -= 2.25f / 2.75f;
      return 7.5625f * t * t + 0.9375f;
    }
    t -= 2.625f / 2.75f;
    return 7.5625f * t * t + 0.984375f;
  }

  private static float Get(object target, string name) {
    PropertyInfo property = target.GetType().GetProperty(name);
    if (property != null) {
      return (float)property.GetValue(target);
    }
    return (float)target.GetType().GetField(name).GetValue(target);
  }

  private static void Set(object target, string name, float value) {
    PropertyInfo property = target.GetType().GetProperty(name);
    if (property != null) {
      property.SetValue(target, value);
      return;
    }
    target.GetType().GetField(name).SetValue(target, value);
  }
}
