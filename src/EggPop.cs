/*
 * Animates one egg sprite in three steps. play puts it at position at 1.5 times baseScale and
 * bounces it down to baseScale in 0.2 s. After a 1 s delay it fades out over 2 s while rising
 * riseDistance from where it stands, and then it is hidden.
 */
using UnityEngine;

public class EggPop {
	public FSprite sprite;
	public Vector2 position;
	public float baseScale;
	public float riseDistance;
	
	public EggPop() {
		riseDistance = 5f;
	}
	
	private void OnFadeOutComplete() {
		sprite.isVisible = false;
	}
	
	private void FadeOut() {		
		TweenConfig config = new TweenConfig();
		config.floatProp("alpha", 0f, false);
		config.floatProp("y", riseDistance, true);
		config.setEaseType(EaseType.Linear);
		config.onComplete(delegate(AbstractTween tween) {
			OnFadeOutComplete();
		});
		config.setDelay(1f);
		
		Go.to(sprite, 2f, config);
	}
	
	public void hide() {
		sprite.isVisible = false;
	}
	
	public void play() {
		sprite.x = position.x;
		sprite.y = position.y;
		sprite.scale = baseScale * 1.5f;
		sprite.alpha = 1f;
		sprite.isVisible = true;
		
		TweenConfig config = new TweenConfig();
		config.floatProp("scale", baseScale, false);
		config.setEaseType(EaseType.BounceOut);
		config.onComplete(delegate(AbstractTween tween) {
			FadeOut();
		});
		
		Go.to(sprite, 0.2f, config);
	}
}
