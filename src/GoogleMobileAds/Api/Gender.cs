/*
 * Gender options for ads: Unknown, Male and Female, in that order.
 */
using UnityEngine;
namespace GoogleMobileAds.Api
{
	public enum Gender
	{
		Unknown, Male, Female
	}
}
