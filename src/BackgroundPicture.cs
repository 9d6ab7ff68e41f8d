/*
 * Same shape as ProfilePicture, for the background picture: Fields fills only the type string,
 * while a profile entry also fills the image reference, URN and filter settings.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

public class BackgroundPicture
{
    public string type { get; set; }
    public DisplayImageReference displayImageReference { get; set; }
    [JsonProperty("$recipeTypes")]
    public List<string> RecipeTypes { get; set; }
    public string displayImageUrn { get; set; }
    public PhotoFilterEditInfo photoFilterEditInfo { get; set; }
    [JsonProperty("$type")]
    public string Type { get; set; }
}
