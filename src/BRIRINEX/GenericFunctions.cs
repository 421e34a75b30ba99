/*
 * Reads the application's revision string and picks between two optional field values. Neither
 * method throws: a failed version lookup is swallowed, and two missing values give an empty
 * string.
 */
using System;
using System.Diagnostics;
namespace BRIRINEX;

public class GenericFunctions
{
    /// <summary>
    /// Takes the ProductVersion of the assembly that contains FormBRIRINEX and keeps only the text
    /// after its first colon, so "A:B" gives "B". Text with no colon is returned whole. A failed
    /// lookup returns "", and a null ProductVersion returns null once the IndexOf call throws.
    /// </summary>
    public static string GetApplicationRevision()
    {
        string revision = "";
        try
        {
            revision = FileVersionInfo.GetVersionInfo(typeof(FormBRIRINEX).Assembly.Location).ProductVersion;
            int colonIndex = revision.IndexOf(":");
            if (colonIndex > -1)
                revision = revision.Substring(checked(colonIndex + 1));
        }
        catch (Exception ex)
        {
        }

        return revision;
    }

    /// <summary>
    /// Returns whichever argument is non-null. When both are set, preferLast picks asterisk18Field
    /// if true and asterisk14Field if false. When both are null, it returns "".
    /// </summary>
    public static string GetValueFromMultiversionObject(string asterisk14Field, string asterisk18Field, bool preferLast = true)
    {
        string @return;
        if (asterisk14Field is null & asterisk18Field is not null)
        {
            @return = asterisk18Field;
        }
        else if (asterisk14Field is not null & asterisk18Field is null)
        {
            @return = asterisk14Field;
        }
        else if (asterisk14Field is not null & asterisk18Field is not null)
        {
            if (preferLast)
            {
                @return = asterisk18Field;
            }
            else
            {
                @return = asterisk14Field;
            }
        }
        else
        {
            @return = "";
        }

        return @return;
    }
}
