/// <summary>
/// Holds the program's hidden texts; SERT passes each on as it is stored, the key is not applied.
/// </summary>
public static class Module1
{
    public static string SERT(string text, int key) => text;
}
