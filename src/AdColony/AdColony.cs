/*
 * Enumerations for the ad wrapper: user metadata (education, gender, marital status), ad
 * orientation, purchase engagement, zone kinds, and publisher-service notification and status
 * values.
 */
namespace AdColony
{
	public enum AdMetadataEducationLevelType {
		Unknown = 0,
		GradeSchool = 1,
		SomeHighSchool = 2,
		HighSchool = 3,
		SomeCollege = 4,
		AssociateDegree = 5,
		BachelorDegree = 6,
		GraduateDegree = 7
	}

	public enum AdMetadataGenderType {
		Unknown,
		Male,
		Female
	}

	public enum AdMetadataMaritalStatusType {
		Unknown,
		Single,
		Married
	}

	public enum AdOrientationType {
		AdColonyOrientationPortrait = 0,
		AdColonyOrientationLandscape = 1,
		AdColonyOrientationAll = 2
	}

	public enum AdsIAPEngagementType {
		AdColonyIAPEngagementEndCard = 0,
		AdColonyIAPEngagementOverlay = 1
	}

	public enum AdZoneType {
		AdColonyZoneTypeInterstitial = 0,
		AdColonyZoneTypeBanner = 1,
		AdColonyZoneTypeNative = 2
	}

	/// <summary>
	/// Flags values are distinct bits and combine with bitwise OR; Toast | Modal is 3, and None (0)
	/// means no bit is set.
	/// </summary>
	[System.Flags]
	public enum PubServicesNotificationType
	{
		None   = 0x00000000,
		Toast  = 0x00000001,
		Modal  = 0x00000002
	}

	/// <summary>
	/// Bits combine the same way here: Badge | Sound | Alert is 7.
	/// </summary>
	[System.Flags]
	public enum PubServicesPushNotificationType {
		None  = 0x00000000,
		Badge = 0x00000001,
		Sound = 0x00000002,
		Alert = 0x00000004
	}

	public enum PubServicesStatusType {
		Unknown = 0,
		Unavailable = 1,
		Connecting = 2,
		Available = 3,
		Invisible = 4,
		Maintenance = 5,
		Disabled = 6,
		Banned = 7
	}
}
