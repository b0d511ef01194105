using System.IO;
using System.Xml;

/// <summary>
/// Keys of one section kept as child elements of the file's root element, which is named after
/// the section. Changes reach the file only through Save().
/// </summary>
internal sealed class XmlSettingsStore
{
    private readonly string path;
    private readonly XmlDocument document = new XmlDocument();

    /// <summary>
    /// Reads the file when it exists; a missing file is an empty store when create is set and an
    /// error otherwise.
    /// </summary>
    public XmlSettingsStore(string path, bool create)
    {
        this.path = path;
        if (File.Exists(path) || !create)
            document.Load(path);
    }

    public string GetValue(string section, string key, string defaultValue)
    {
        XmlElement root = document.DocumentElement;
        XmlNode node = root != null && root.Name == section ? root[key] : null;
        return node == null ? defaultValue : node.InnerText;
    }

    public bool GetValue(string section, string key, bool defaultValue)
    {
        return XmlConvert.ToBoolean(GetValue(section, key, XmlConvert.ToString(defaultValue)));
    }

    /// <summary>
    /// Sets a key; with onlyIfMissing a key that is already there keeps its value.
    /// </summary>
    public void SetValue(string section, string key, string value, bool onlyIfMissing)
    {
        if (document.DocumentElement == null)
            document.AppendChild(document.CreateElement(section));
        XmlElement node = document.DocumentElement[key];
        if (node == null)
            node = (XmlElement)document.DocumentElement.AppendChild(document.CreateElement(key));
        else if (onlyIfMissing)
            return;
        node.InnerText = value ?? string.Empty;
    }

    public void SetValue(string section, string key, bool value, bool onlyIfMissing)
    {
        SetValue(section, key, XmlConvert.ToString(value), onlyIfMissing);
    }

    /// <summary>Writes the file; a store that was never set writes nothing.</summary>
    public void Save()
    {
        if (document.DocumentElement != null)
            document.Save(path);
    }
}
