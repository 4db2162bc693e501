// Stand-in for the DirectTap ad SDK's Android plug-in. There is no ad network here: views print
// what would be on screen, overlays with a listener can't be shown ("No applications") and the
// ads icon fails to receive ads.
using System;
using System.Collections.Generic;
using UnityEngine;

public class DirectTapPluginAndroid
{
	public static Action onStartWaiting, onShow;
	public static Action<int> onShowNotPossible, onDismiss, onFailedToReceiveAds;
	public static Action<List<DirectTapAd>> onReceiveAds;
	public static Func<int, bool> isQuitOnShowNotPossible;

	static void Print(string what) { Console.WriteLine("[DirectTap] " + what); }

	public class Starter
	{
		readonly string code;
		public Starter(string applicationCode) { code = applicationCode; }
		public Starter SetIconSize(int size) { return this; }
		public Starter SetIconPosition(string position) { return this; }
		public Starter SetFullScreenOrientation(int orientation) { return this; }
		public Starter SetTestMode(bool testMode) { return this; }
		public void Start() { Print("started for " + code); }
	}

	// The icon and banners: shown, hidden, moved, dismissed and refreshed.
	public class View<T> where T : View<T>
	{
		public T SetRefreshTimeInterval(long interval) { return (T)this; }
		public T SetIconSize(int size) { return (T)this; }
		public T SetBannerPosition(string position) { return (T)this; }
		public void Show() { Print(typeof(T).Name + " shown"); }
		public static void MakeVisible(bool visible) { Print(typeof(T).Name + (visible ? " visible" : " hidden")); }
		public static void ChangePosition(string position) { Print(typeof(T).Name + " moved to " + position); }
		public static void Dismiss() { Print(typeof(T).Name + " dismissed"); }
		public static void Refresh() { Print(typeof(T).Name + " refreshed"); }
	}

	public class Icon : View<Icon> { }
	public class Banner : View<Banner> { }
	public class LargeBanner : View<LargeBanner> { }
	public class LandscapeBanner : View<LandscapeBanner> { }

	// Full screen overlays: none can be shown here.
	public class Overlay<T> where T : Overlay<T>
	{
		protected bool listener;
		public T SetUseListener(bool useListener) { listener = useListener; return (T)this; }
		public T SetNoWait(bool noWait) { return (T)this; }
		public virtual void Show()
		{
			Print(typeof(T).Name + ": no ads to show");
			if (listener && onShowNotPossible != null) onShowNotPossible(0);
		}
	}

	public class FullScreen : Overlay<FullScreen> { }

	public class FinishScreen : Overlay<FinishScreen>
	{
		public override void Show()
		{
			base.Show();
			if (listener && isQuitOnShowNotPossible != null && isQuitOnShowNotPossible(0)) Application.Quit();
		}
	}

	public class AdsIcon
	{
		public void Get()
		{
			Print("AdsIcon: no ads to receive");
			if (onFailedToReceiveAds != null) onFailedToReceiveAds(0);
		}
	}

	public class DirectTapAd
	{
		public string Name;
		public void Tap() { Print("tapped " + Name); }
	}
}
