using UnityEngine;

namespace Shark
{
    /// <summary>
    /// Colour helpers for table values.
    /// </summary>
    public static class FittingTool
    {
        /// <summary>A table colour written as 0xRRGGBB.</summary>
        public static Color ConvetIntToColor(int nColor)
        {
            float r = ((nColor >> 16) & 0xFF) / 255f;
            float g = ((nColor >> 8) & 0xFF) / 255f;
            float b = (nColor & 0xFF) / 255f;
            return new Color(r, g, b, 1f);
        }
    }
}
