using System.Text;

/// <summary>
/// Writes numbers with the digits of the language: Arabic-Indic for Arabic, Persian otherwise.
/// </summary>
public static class DateFormatter
{
    public static string ToLocalDigits(string text)
    {
        char zero = DisplayManager.Settings.GetGeneral().GetLanguage() == SettingsBundle.Language.Arabic ? '\u0660' : '\u06F0';
        StringBuilder result = new StringBuilder(text);
        for (int i = 0; i < result.Length; i++)
            if (result[i] >= '0' && result[i] <= '9')
                result[i] = (char)(zero + result[i] - '0');
        return result.ToString();
    }
}
