using UnityEngine;

public class O2008 {
	public O730 O2009;
	public Vector2 O2010;
	public float O2011;
	public float O2012;
	
	public O2008() {
		O2012 = 5f;
	}
	
	private void OnFadeOutComplete() {
		O2009.O628 = false;
	}
	
	private void FadeOut() {		
		TweenConfig config = new TweenConfig();
		config.floatProp("alpha", 0f, false);
		config.floatProp("y", O2012, true);
		config.setEaseType(EaseType.Linear);
		config.onComplete(delegate(AbstractTween tween) {
			OnFadeOutComplete();
		});
		config.setDelay(1f);
		
		Go.to(O2009, 2f, config);
	}
	
	public void O2015() {
		O2009.O628 = false;
	}
	
	public void O2016() {
		O2009.x = O2010.x;
		O2009.y = O2010.y;
		O2009.scale = O2011 * 1.5f;
		O2009.alpha = 1f;
		O2009.O628 = true;
		
		TweenConfig config = new TweenConfig();
		config.floatProp("scale", O2011, false);
		config.setEaseType(EaseType.BounceOut);
		config.onComplete(delegate(AbstractTween tween) {
			FadeOut();
		});
		
		Go.to(O2009, 0.2f, config);
	}
}
