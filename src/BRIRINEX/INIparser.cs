namespace BRIRINEX;

/// <summary>
   /// INIFile parser that can be used to read 
   /// and write values from a standard windows INI file.  
   /// </summary>
public class INIparser
{
    private string defaultReturnValue;
    private string filename;
    /// <summary> 
    /// Constructor, passing in the name of the INI file to manage 
    /// </summary> 
    public INIparser(string iniFile)
    {
        // Returned by the API for a key or section that is not in the file.
        defaultReturnValue = "undefined";
        filename = "myapp.ini";
        FileName = iniFile;
    }

    public string DefaultReturnValue
    {
        get
        {
            return defaultReturnValue;
        }

        set
        {
            defaultReturnValue = value;
        }
    }

    /// <summary> 
    /// The INI file to parse 
    /// </summary> 
    public string FileName
    {
        get
        {
            return filename;
        }

        set
        {
            filename = value;
        }
    }

    // Sub-routine to read a value from the Ini file.
    public string GetINIValue(ref string sSection, ref string sKeyName)
    {
        // A 255-character buffer, so longer values come back truncated.
        var ret = new System.Text.StringBuilder(255);
        NativeMethods.GetPrivateProfileStringA(sSection, sKeyName, defaultReturnValue, ret, ret.Capacity, filename);
        // The value ends at the first NUL, where the buffer's text ends. A missing key yields
        // DefaultReturnValue rather than an empty string.
        return ret.ToString();
    }

    // Sub-routine to write a value to the Ini file.
    public bool WriteINIValue(ref string sSection, ref string sKeyName, ref string sValue)
    {
        // A non-zero result from the API means the write succeeded.
        return NativeMethods.WritePrivateProfileStringA(sSection, sKeyName, sValue, filename) != 0;
    }
}
