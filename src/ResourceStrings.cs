/// <summary>
/// The program's hidden-string store. This stand-in holds none of the strings: each lookup answers
/// with the id's own text.
/// </summary>
internal static class ResourceStrings
{
    public static string LookupString(int id)
    {
        return id.ToString();
    }
}
