namespace AdColony
{
	/// <summary>
	/// Ad zone type.
	/// </summary>
	public enum AdZoneType {
	  /// <summary>
	  /// Members take the values 0, 1, 2 in declaration order. Inserting or reordering members
	  /// changes the number behind existing names.
	  /// </summary>
	  AdColonyZoneTypeInterstitial,
	  AdColonyZoneTypeBanner,
	  AdColonyZoneTypeNative
	};

	/// <summary>
	/// Ad orientation type.
	/// </summary>
	public enum AdOrientationType {
	  AdColonyOrientationPortrait,
	  AdColonyOrientationLandscape,
	  AdColonyOrientationAll
	};

	/// <summary>
	/// The type of Engagement for an IAP opportunity
	/// </summary>
	public enum AdsIAPEngagementType {
	  AdColonyIAPEngagementEndCard,
	  AdColonyIAPEngagementOverlay
	};

	/// <summary>
	/// Allowed marital status values
	/// </summary>
	public enum AdMetadataMaritalStatusType {
	  /// <summary>
	  /// Unknown is 0, so an unset field of this type reads as Unknown.
	  /// </summary>
	  Unknown,
	  Single,
	  Married
	};
	
	/// <summary>
	/// Allowed gender values
	/// </summary>
	public enum AdMetadataGenderType {
	  Unknown,
	  Male,
	  Female
	}

	/// <summary>
	/// Allowed education values
	/// </summary>
	public enum AdMetadataEducationLevelType {
	  /// <summary>
	  /// Levels are listed from lowest to highest after Unknown. Adding a level in the middle
	  /// shifts the numbers of every level after it.
	  /// </summary>
	  Unknown,
	  GradeSchool,
	  SomeHighSchool,
	  HighSchool,
	  SomeCollege,
	  AssociateDegree,
	  BachelorDegree,
	  GraduateDegree
	}
}
