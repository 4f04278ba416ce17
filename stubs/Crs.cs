// Stand-in for the maker's library Sbg.Crs (not to be had): a geodetic position
// and the great-circle distance, as Base Manager calls them.
using System;

namespace Sbg.Crs
{
    public static class CrsDefs
    {
        public const double DEG_2_RAD = Math.PI / 180.0;
        public const double RAD_2_DEG = 180.0 / Math.PI;
        private const double EARTH_RADIUS = 6371000.0; // metres

        /// <summary>Great-circle distance in metres.</summary>
        public static double Distance2D(Geodetic from, Geodetic to)
        {
            double[] a = from.ToRadians();
            double[] b = to.ToRadians();
            double sinLat = Math.Sin((b[0] - a[0]) / 2);
            double sinLon = Math.Sin((b[1] - a[1]) / 2);
            double h = sinLat * sinLat + Math.Cos(a[0]) * Math.Cos(b[0]) * sinLon * sinLon;
            return 2 * EARTH_RADIUS * Math.Asin(Math.Min(1.0, Math.Sqrt(h)));
        }
    }

    /// <summary>
    /// Position as positive degrees with hemisphere characters (N/S, E/W) and height in metres.
    /// </summary>
    public struct Geodetic
    {
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public double Height { get; set; }
        public char LatitudeHemisphere { get; set; }
        public char LongitudeHemisphere { get; set; }

        public bool IsValid
        {
            get
            {
                return !(Latitude == 0 && Longitude == 0)
                    && Latitude >= 0 && Latitude <= 90 && Longitude >= 0 && Longitude <= 180;
            }
        }

        /// <summary>Sets the position from signed radians and height.</summary>
        public void FromRadians(double lat, double lon, double height)
        {
            Latitude = Math.Abs(lat) * CrsDefs.RAD_2_DEG;
            Longitude = Math.Abs(lon) * CrsDefs.RAD_2_DEG;
            Height = height;
            LatitudeHemisphere = lat < 0 ? 'S' : 'N';
            LongitudeHemisphere = lon < 0 ? 'W' : 'E';
        }

        /// <summary>Signed latitude and longitude in radians, and height.</summary>
        public double[] ToRadians()
        {
            double lat = (LatitudeHemisphere == 'S' ? -1 : 1) * Latitude * CrsDefs.DEG_2_RAD;
            double lon = (LongitudeHemisphere == 'W' ? -1 : 1) * Longitude * CrsDefs.DEG_2_RAD;
            return new[] { lat, lon, Height };
        }
    }
}
