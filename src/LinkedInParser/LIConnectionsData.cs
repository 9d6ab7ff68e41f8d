/*
 * Carries the summary block of a connections reply: a total count, an entity URN and a set of
 * facet groups, with each facet and per-facet count kept as an untyped object. Json.NET binds each
 * property to the key of the same name and falls back to a case-insensitive match when there is no
 * exact one, so renaming a property changes which key it reads. Untyped members receive whatever
 * token arrives; for example, a JSON array becomes a JArray and a bare integer becomes a boxed
 * long, so callers must inspect or convert them before use.
 */
using Newtonsoft.Json;

namespace LinkedInParser
{
    public class LIConnectionsData
    {
        /// <summary>
        /// Like the other object members, this is null when its key is absent or null; a direct
        /// (int) cast of a value such as 42 read here throws InvalidCastException, because the
        /// value is a boxed long.
        /// </summary>
        private object numConnectionsOfGeoRegionFacetsValue;

        private object numConnectionsOfIndustryFacetsValue;

        private object geoRegionFacetsValue;

        private object numConnectionsOfCurrentCompanyFacetsValue;

        private object numConnectionsOfPastCompanyFacetsValue;

        private object industryFacetsValue;

        /// <summary>
        /// This is a value type, so an absent key leaves 0 and looks the same as a real count of 0;
        /// a JSON null here makes Json.NET throw instead of storing a value.
        /// </summary>
        private int numConnectionsValue;

        private object schoolFacetsValue;

        private object currentCompanyFacetsValue;

        private object pastCompanyFacetsValue;

        /// <summary>
        /// Kept as raw text; no part of the URN is split out here.
        /// </summary>
        private string entityUrnValue;

        private object numConnectionsOfProfileLanguageFacetsValue;

        private object profileLanguageFacetsValue;

        private object numConnectionsOfSchoolFacetsValue;

        public object numConnectionsOfGeoRegionFacets
        {
            get { return this.numConnectionsOfGeoRegionFacetsValue; }
            set { this.numConnectionsOfGeoRegionFacetsValue = value; }
        }

        public object numConnectionsOfIndustryFacets
        {
            get { return this.numConnectionsOfIndustryFacetsValue; }
            set { this.numConnectionsOfIndustryFacetsValue = value; }
        }

        public object geoRegionFacets
        {
            get { return this.geoRegionFacetsValue; }
            set { this.geoRegionFacetsValue = value; }
        }

        public object numConnectionsOfCurrentCompanyFacets
        {
            get { return this.numConnectionsOfCurrentCompanyFacetsValue; }
            set { this.numConnectionsOfCurrentCompanyFacetsValue = value; }
        }

        public object numConnectionsOfPastCompanyFacets
        {
            get { return this.numConnectionsOfPastCompanyFacetsValue; }
            set { this.numConnectionsOfPastCompanyFacetsValue = value; }
        }

        public object industryFacets
        {
            get { return this.industryFacetsValue; }
            set { this.industryFacetsValue = value; }
        }

        public int numConnections
        {
            get { return this.numConnectionsValue; }
            set { this.numConnectionsValue = value; }
        }

        public object schoolFacets
        {
            get { return this.schoolFacetsValue; }
            set { this.schoolFacetsValue = value; }
        }

        public object currentCompanyFacets
        {
            get { return this.currentCompanyFacetsValue; }
            set { this.currentCompanyFacetsValue = value; }
        }

        public object pastCompanyFacets
        {
            get { return this.pastCompanyFacetsValue; }
            set { this.pastCompanyFacetsValue = value; }
        }

        public string entityUrn
        {
            get { return this.entityUrnValue; }
            set { this.entityUrnValue = value; }
        }

        public object numConnectionsOfProfileLanguageFacets
        {
            get { return this.numConnectionsOfProfileLanguageFacetsValue; }
            set { this.numConnectionsOfProfileLanguageFacetsValue = value; }
        }

        public object profileLanguageFacets
        {
            get { return this.profileLanguageFacetsValue; }
            set { this.profileLanguageFacetsValue = value; }
        }

        public object numConnectionsOfSchoolFacets
        {
            get { return this.numConnectionsOfSchoolFacetsValue; }
            set { this.numConnectionsOfSchoolFacetsValue = value; }
        }
    }
}
