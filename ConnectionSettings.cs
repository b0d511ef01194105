using System;
using System.Data.Common;
using System.Windows.Forms;
using System.Xml;

/// <summary>
/// Settings profile of one catalog, stored as XML at BuildFilePath under the root element
/// "Profile". A new instance starts with a blank name and description, unlocked, and dated now.
/// </summary>
internal sealed class ConnectionSettings
{
    private AppContext2 _host;
    private string _baseName;
    private bool _isNew;
    private string _displayName;
    private string _title;
    private string _description;
    private bool _isLocked;
    //PCIM DateModified
    private DateTime _lastModified;
    private string _validationMessage;
    //Constructors

    //'''<summary>
    //'''Método para construir objetos de la clase ConnectionSettings
    //'''</summary>
    //'''<param name="host">Información de profile</param>
    public ConnectionSettings(AppContext2 host, string baseName)
    {
        this.SetHost(host);
        this.SetBaseName(baseName);
        this.InitializeProperties();
    }

    //Properties

    public AppContext2 GetHost()
    {
        return _host;
    }

    public void SetHost(AppContext2 host)
    {
        _host = host;
    }

    public static string GetFileExtension()
    {
        return "ICLVer";
    }

    public string GetBaseName()
    {
        return _baseName;
    }

    public void SetBaseName(string baseName)
    {
        _baseName = baseName;
    }

    public bool GetIsNew()
    {
        return _isNew;
    }

    public void SetIsNew(bool isNew)
    {
        _isNew = isNew;
    }

    public string GetDisplayName()
    {
        return _displayName;
    }

    public void SetDisplayName(string displayName)
    {
        _displayName = displayName;
    }

    public string GetTitle()
    {
        return _title;
    }

    public void SetTitle(string title)
    {
        _title = title;
    }

    public string GetDescription()
    {
        return _description;
    }

    public void SetDescription(string description)
    {
        _description = description;
    }

    public bool GetIsLocked()
    {
        return _isLocked;
    }

    public void SetIsLocked(bool isLocked)
    {
        _isLocked = isLocked;
    }

    public DateTime GetLastModified()
    {
        return _lastModified;
    }

    public void SetLastModified(DateTime lastModified)
    {
        _lastModified = lastModified;
    }

    public string BuildFilePath()
    {
        // With GetDataFolder() returning C:\Data and base name Cat1, this gives C:\Data/Cat1.ICLVer.
        // The separator is joined as written.
        string pcimCompleto = "{0}/{1}.{2}";
        return string.Format(pcimCompleto, this.GetHost().GetDataFolder(), this.GetBaseName(), ConnectionSettings.GetFileExtension());
    }

    public string GetRootElementName()
    {
        return "Profile";
    }

    public string GetValidationMessage()
    {
        return _validationMessage;
    }

    private void SetValidationMessage(string validationMessage)
    {
        _validationMessage = validationMessage;
    }

    //'''<summary>
    //'''Obtiene las propiedades del catálogo
    //'''Si obtenemos las propiedades del catálogo regresamos verdadero
    //'''</summary>
    //'''<returns>Verdadero o falso</returns>
    public bool LoadFromXml()
    {
        var pcimProfile = new XmlSettingsStore(this.BuildFilePath(), true);
        // Missing keys fall back to an empty name and description, the current local time and
        // false.
        this.SetDisplayName(pcimProfile.GetValue(this.GetRootElementName(), "friendlyname", string.Empty));
        this.SetDescription(pcimProfile.GetValue(this.GetRootElementName(), "description", string.Empty));
        // The date is read with XmlConvert in Local mode, the same mode SaveToXml writes with. A
        // stored value XmlConvert cannot parse throws FormatException.
        this.SetLastModified(XmlConvert.ToDateTime(pcimProfile.GetValue(this.GetRootElementName(), "datemodified", XmlConvert.ToString(DateTime.Now, XmlDateTimeSerializationMode.Local)), XmlDateTimeSerializationMode.Local));
        // The currentPCIM key is held in IsLocked.
        this.SetIsLocked(pcimProfile.GetValue(this.GetRootElementName(), "currentPCIM", false));
        // Returns true whenever no exception is thrown.
        return true;
    }

    //'''<summary>
    //'''Upgrade de las propiedades del catálogo
    //'''</summary>
    //'''<returns>Verdadero si todo va bien</returns>
    public bool SaveToXml()
    {
        // Nothing is written when the display name is null or empty. The reason is left in
        // GetValidationMessage.
        if (!this.ValidateSettings())
            return false;
        var pcimProfile = new XmlSettingsStore(this.BuildFilePath(), true);
        pcimProfile.SetValue(this.GetRootElementName(), "friendlyname", this.GetDisplayName(), false);
        pcimProfile.SetValue(this.GetRootElementName(), "description", this.GetDescription(), false);
        pcimProfile.SetValue(this.GetRootElementName(), "currentPCIM", this.GetIsLocked(), false);
        pcimProfile.SetValue(this.GetRootElementName(), "datemodified", XmlConvert.ToString(this.GetLastModified(), XmlDateTimeSerializationMode.Local), false);
        // Save runs only after all four keys have been set.
        pcimProfile.Save();
        return true;
    }

    //'''<summary>
    //'''Upgrade del catálogo
    //'''</summary>
    //'''<returns>Verdadero si todo va bien</returns>
    public bool ConfirmEdit()
    {
        // This only reports whether the dialog was accepted with OK; it does not save anything.
        if (!this.ShowSettingsDialog())
            return false;
        return true;
    }

    //'''<summary>
    //'''Upgrade de las propiedades y del catálogo
    //'''</summary>
    //'''<returns>Verdadero si todo va bien</returns>
    public bool LoadAndEdit()
    {
        if (!this.LoadFromXml())
        {
            this.GetHost().ShowError(string.Format("El archivo {0} no existe.", this.GetValidationMessage()));
            return false;
        }

        if (!this.ShowSettingsDialog())
            return false;
        return true;
    }

    private bool ValidateSettings()
    {
        if (string.IsNullOrEmpty(this.GetDisplayName()))
        {
            this.SetValidationMessage("El nombre del catálogo no puede estar en blanco.");
            return false;
        }

        return true;
    }

    //'''<summary>
    //'''Upgrade del catálogo
    //'''</summary>
    //'''<returns>Verdadero en todo va bien</returns>
    private bool ShowSettingsDialog()
    {
        bool ret = default;
        // The dialog is disposed in finally, so it is released even if SetProfile or ShowDialog throws.
        var lcModal = new SettingsDialog();
        try
        {
            // Variables
            lcModal.SetProfile(this);
            // visto bueno del usuario
            if (lcModal.ShowDialog() == DialogResult.OK)
            {
                ret = true;
            }
        }
        finally
        {
            lcModal.Dispose();
        }

        return ret;
    }

    //'''<summary>
    //'''Inicializamos las propiedades
    //'''</summary>
    private void InitializeProperties()
    {
        // IsNew starts as true, and this class never sets it back to false.
        this.SetIsNew(true);
        this.SetDisplayName(string.Empty);
        this.SetDescription(string.Empty);
        this.SetIsLocked(false);
        this.SetLastModified(DateTime.Now);
    }
}
