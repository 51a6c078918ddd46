namespace GeoEvent.Simulator.Common
{
  /// <summary>
  /// How a delimited events file is read: which file, how many header lines to skip, which field
  /// holds the time and what separates the fields.
  /// </summary>
  public class FileProperties
  {
    public string FileName { get; set; }
    public int SkipFirstLineCount { get; set; }
    /// <summary>Zero-based, like the form's Time Field # box (default 1).</summary>
    public int TimeFieldIndex { get; set; }
    private string _fieldSeparator = ",";
    /// <summary>Typed escapes such as \t become their characters; empty text gives ",".</summary>
    public string FieldSeparator
    {
      get { return _fieldSeparator; }
      set { _fieldSeparator = Helper.UxTextToRegEx(value, ","); }
    }

    public FileProperties()
    {
      FileName = "";
      SkipFirstLineCount = 0;
      TimeFieldIndex = 1;
    }
  }
}
