/*
 * Holds an image as a root URL and a list of artifacts, both filled by Json.NET from keys of the
 * same name; only deserialization creates the list, so it is null when absent.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace LinkedInParser
{
    public class LIConnectionVectorImage
    {
        private string rootUrlValue;

        private List<LIConnectionArtifact> artifactsValue;

        public string rootUrl
        {
            get { return this.rootUrlValue; }
            set { this.rootUrlValue = value; }
        }

        public List<LIConnectionArtifact> artifacts
        {
            get { return this.artifactsValue; }
            set { this.artifactsValue = value; }
        }
    }
}
