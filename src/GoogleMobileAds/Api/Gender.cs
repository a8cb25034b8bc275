namespace GoogleMobileAds.Api
{
    /// <summary>Gender values that may be used when making ad requests.</summary>
    public enum Gender
    {
        /// <summary>Unknown gender.</summary>
        Unknown,

        /// <summary>Male gender.</summary>
        Male,

        /// <summary>Female gender.</summary>
        Female
    }
}
