// Stand-in glue: clears the NGUI and plug-in stand-ins' static state on the engine's reset.
namespace UnityEngine {
	public static partial class Engine {
		static partial void ResetPlugins() {
			Unibiller.Reset();
			Advertisements.Advertisement.s_bInitialised = false;
			Advertisements.Advertisement.allowPrecache = false;
			ChartboostSDK.Chartboost.s_bCached = false;
			EtceteraAndroidManager.Reset();
			UICamera.s_hovered = null;
		}
	}
}
