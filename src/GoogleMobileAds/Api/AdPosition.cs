namespace GoogleMobileAds.Api
{
    using GoogleMobileAds.Common;

    using UnityEngine;

    /// <summary>Specifies the position of the banner on the screen.</summary>
    public enum AdPosition
    {
        /// <summary>Positions a banner ad at the top of the screen.</summary>
        Top = 0,
     
        /// <summary>Positions a banner ad at the bottom of the screen.</summary>
        Bottom,

        /// <summary>Positions a banner ad at the top-left of the screen.</summary>
        TopLeft,

        /// <summary>Positions a banner ad at the top-right of the screen.</summary>
        TopRight,

        /// <summary>Positions a banner ad at the bottom-left of the screen.</summary>
        BottomLeft,

        /// <summary>Positions a banner ad at the bottom-right of the screen.</summary>
        BottomRight
    }
}
