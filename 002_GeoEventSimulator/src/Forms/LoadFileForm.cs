using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using GeoEvent.Simulator.Common;

namespace GeoEvent.Simulator.Forms
{
  /// <summary>
  /// The load-file dialog: which delimited file, its field separator, header lines to skip and time
  /// field, with a preview of the first lines split into fields. LoadFile reads the events.
  /// </summary>
  public partial class LoadFileForm : Form
  {
    private const int PREVIEW_LINE_COUNT = 10;

    public LoadFileForm()
    {
      InitializeComponent();
    }

    #region Properties

    public string FileName
    {
      get { return txtFileName.Text; }
      set { txtFileName.Text = value; }
    }

    public int SkipFirstLineCount
    {
      get { return (int)numSkip.Value; }
      set { numSkip.Value = value; }
    }

    public int TimeFieldIndex
    {
      get { return (int)numTimeField.Value; }
      set { numTimeField.Value = value; }
    }

    public FileProperties FileProperties
    {
      get
      {
        FileProperties fileProperties = new FileProperties();
        fileProperties.FileName = FileName;
        fileProperties.SkipFirstLineCount = SkipFirstLineCount;
        fileProperties.TimeFieldIndex = TimeFieldIndex;
        fileProperties.FieldSeparator = txtSeparator.Text;
        return fileProperties;
      }
    }
    #endregion

    /// <summary>
    /// One message a line, the first SkipFirstLineCount lines skipped, at most maxCount of them (-1:
    /// all). With keepEventSep each keeps its end of line, so that the receiver sees one event a
    /// line. Null when the file cannot be read.
    /// </summary>
    public List<string> LoadFile(FileProperties fileProperties, int maxCount, bool keepEventSep)
    {
      try
      {
        List<string> messages = new List<string>();
        using (StreamReader reader = new StreamReader(fileProperties.FileName))
        {
          string line;
          int lineIndex = 0;
          while ((maxCount < 0 || messages.Count < maxCount) && (line = reader.ReadLine()) != null)
          {
            if (lineIndex++ < fileProperties.SkipFirstLineCount)
              continue;
            messages.Add(keepEventSep ? Helper.NormalizeWithEOL(line) : line);
          }
        }
        return messages;
      }
      catch (Exception ex)
      {
        Log.TraceException("LoadFile", ex);
        return null;
      }
    }

    #region Preview

    private void UpdatePreview()
    {
      lvPreview.Clear();
      lblTimeStatus.Text = "";
      FileProperties fileProperties = FileProperties;
      if (!File.Exists(fileProperties.FileName))
        return;
      List<string> lines = LoadFile(fileProperties, PREVIEW_LINE_COUNT, false);
      if (lines == null || lines.Count == 0)
        return;

      List<string[]> rows = lines.Select(line => Helper.SplitMessageToFields(line, fileProperties.FieldSeparator, true)).ToList();
      int columnCount = rows.Max(row => row.Length);
      for (int i = 0; i < columnCount; i++)
        lvPreview.Columns.Add(i == fileProperties.TimeFieldIndex ? "#" + i + " (time)" : "#" + i, 100);
      foreach (string[] row in rows)
        lvPreview.Items.Add(new ListViewItem(row));

      bool bValidTime = lines.All(line => Helper.GetMessageTime(line, fileProperties.FieldSeparator, fileProperties.TimeFieldIndex, true) != null);
      lblTimeStatus.Text = bValidTime
        ? "Field #" + fileProperties.TimeFieldIndex + " reads as a time."
        : "Field #" + fileProperties.TimeFieldIndex + " does not read as a time.";
    }

    private void Preview_Changed(object sender, EventArgs e)
    {
      UpdatePreview();
    }

    private void btnBrowse_Click(object sender, EventArgs e)
    {
      if (File.Exists(FileName))
        openFileDialog.FileName = FileName;
      if (openFileDialog.ShowDialog(this) == DialogResult.OK)
        FileName = openFileDialog.FileName;
    }
    #endregion
  }
}
