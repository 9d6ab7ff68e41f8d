/*
 * Text of a project action in JSON, with direction, plain and accessibility text, and untyped
 * attribute lists.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

    public class ServicesProjectText
    {
        public string textDirection { get; set; }

        public string text { get; set; }

        public List<object> attributesV2 { get; set; }

        public List<object> accessibilityTextAttributesV2 { get; set; }

        public string accessibilityText { get; set; }

        /// <summary>
        /// The JSON key is $type, which is not a legal C# name, so the attribute maps it onto Type.
        /// </summary>
        [JsonProperty("$type")]
        public string Type { get; set; }
    }
