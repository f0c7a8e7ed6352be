/*
 * Native ad kinds; CustomTemplate is the only value declared.
 */
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public enum NativeAdType
	{
		CustomTemplate,
	}
}
