    /// <summary>
    /// Flat record of one search result's profile fields, all kept as strings, including degree,
    /// past role and seniority.
    /// </summary>
    public class SalesNavSearchItem
    {
        public string ProfileID;
        public string Name;
        public string Degree;
        public string Industry;
        public string Location;
        public string Past;
        public string Seniority;
    }
