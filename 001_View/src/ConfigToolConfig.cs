/// <summary>
/// Paths deserialized from JSON: the workbook to read and the output file.
/// </summary>
public class ConfigToolConfig  {
    public string input {
        get;
        set;
    }

    public string output
    {
        get;
        set;
    }
}
