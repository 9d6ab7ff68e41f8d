/*
 * Stores application settings as XML in the variable store under a single key looked up once. Load
 * reads that variable and deserializes it, or returns fresh default settings when nothing is
 * stored. Save serializes the settings and writes them back, while Serialize produces the same XML
 * text without storing it.
 */
using System.IO;
using System.Xml;
using System.Xml.Serialization;

internal sealed class SettingsSerializer
{
    public SettingsSerializer()
    {
    }

    /// <summary>
    /// Read once when the class is first used; Load and Save share it so they address the same
    /// variable.
    /// </summary>
    private static string settingsKey = StringTable.Lookup(-61947669);

    public static ApplicationSettings Load()
    {
        string valueOrDefault = VariableStore.GetVariableByName(settingsKey).Value;
        // Null or empty stored text yields default settings instead of a deserialization attempt.
        bool flag = !string.IsNullOrEmpty(valueOrDefault);
        XmlSerializer xmlSerializer;
        ApplicationSettings result;
        if (flag)
        {
			xmlSerializer = new XmlSerializer(typeof(ApplicationSettings));
            // The as cast yields null if the XML deserializes to some other type.
            result = (xmlSerializer.Deserialize(AppController.ToMemoryStream(valueOrDefault)) as ApplicationSettings);
        }
        else
        {
            result = new ApplicationSettings();
        }
        return result;
    }

    public static string Serialize(ApplicationSettings settings)
    {
        XmlSerializer xmlSerializer = new XmlSerializer(typeof(ApplicationSettings));
        ApplicationSettings graph = settings;
        StringWriter stringWriter = new StringWriter();
        string result;
        try
        {
            StringWriter writer = stringWriter;
            XmlWriterSettings xmlWriterSettings = new XmlWriterSettings();
            // Leaving out the XML declaration, together with the empty namespace list below, keeps
            // the output to the bare settings element with no xmlns attributes.
            xmlWriterSettings.OmitXmlDeclaration = true;
            using (XmlWriter xmlWriter = XmlWriter.Create(writer, xmlWriterSettings))
            {
                XmlSerializerNamespaces namespaces = new XmlSerializerNamespaces(new XmlQualifiedName[]
                {
                    XmlQualifiedName.Empty
                });
                xmlSerializer.Serialize(xmlWriter, graph, namespaces);
				// The StringWriter is read here, before the finally block disposes it.
				result = stringWriter.ToString();
				return result;
			}
		}
        finally
        {
            stringWriter.Dispose();
        }
    }

    public static void Save(ApplicationSettings settings)
    {
        XmlSerializer xmlSerializer = new XmlSerializer(typeof(ApplicationSettings));
        ApplicationSettings graph = settings;
        string Value = string.Empty;
        using (StringWriter stringWriter = new StringWriter())
        {
            using (XmlWriter xmlWriter = XmlWriter.Create(stringWriter, new XmlWriterSettings
            {
                OmitXmlDeclaration = true
            }))
            {
                XmlSerializerNamespaces namespaces = new XmlSerializerNamespaces(new XmlQualifiedName[]
                {
                    XmlQualifiedName.Empty
                });
                xmlSerializer.Serialize(xmlWriter, graph, namespaces);
                Value = stringWriter.ToString();
                VariableStore.UpsertVariable(settingsKey, Value);
                // After the settings are stored, a second variable is reset to empty text.
                VariableStore.UpsertVariable(StringTable.Lookup(-61947776), string.Empty);
            }
        }
	}
}
