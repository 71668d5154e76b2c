/// <summary>
/// Writes one layer of the shared ExportWindow to two text files in the work folder. The first is
/// headed by the layer options' Name and filled from GetBuffer4; the second is headed by Value and
/// filled from GetBuffer13. Before writing, it sets the layer's row and column indices and copies
/// them into its top, bottom, right and depth counts.
/// </summary>
internal sealed class ExportWriter {
  public static MainForm ExportWindow;
  static public void ExportSeries(int layerIndex, int fileIndex) {
    string baseName = Paths.GetWorkFolder() + StringTable.Text09 + ResourceStringCache.GetString(123386426) + layerIndex;
    ExportWindow.Layers[layerIndex].SetRowIndex(1);
    // By default the range runs from row 1 to the buffer's entry count.
    ExportWindow.Layers[layerIndex].SetColumnIndex(ExportWindow.Layers[layerIndex].GetBuffer4().Count);
    if(ExportWindow.ModelData.Kind == ChartData.PlotMode.Custom) {
      float lower = 0;
      float upper = 0;
      SignalMath.ComputePercentileRange(ExportWindow.Layers[layerIndex].GetBuffer4(), ExportWindow.Layers[layerIndex].GetThreshold(), out lower, out upper, ExportWindow.ModelData.LowerPercentile, ExportWindow.ModelData.UpperPercentile);
      // Each percentile bound is divided by the threshold and truncated toward zero; e.g. lower
      // 0.52 and upper 2.37 with threshold 0.1 give 5 and 23.
      ExportWindow.Layers[layerIndex].SetRowIndex((int)( lower / ExportWindow.Layers[layerIndex].GetThreshold() ));
      ExportWindow.Layers[layerIndex].SetColumnIndex((int)( upper / ExportWindow.Layers[layerIndex].GetThreshold() ));
    }
    ExportWindow.Layers[layerIndex].SetRightCount(ExportWindow.Layers[layerIndex].GetColumnIndex());
    ExportWindow.Layers[layerIndex].SetTopCount(ExportWindow.Layers[layerIndex].GetRowIndex());
    ExportWindow.Layers[layerIndex].SetBottomCount(ExportWindow.Layers[layerIndex].GetRowIndex());
    ExportWindow.Layers[layerIndex].SetDepthCount(ExportWindow.Layers[layerIndex].GetColumnIndex());
    // The name appends layerIndex and then fileIndex as digits with nothing between them, so layer
    // 2 and file 5 add "25".
    System.IO.StreamWriter primaryWriter = System.IO.File.CreateText(baseName + ResourceStringCache.GetString(123386426) + layerIndex + fileIndex + ResourceStringCache.GetString(123355268));
    try {
      primaryWriter.WriteLine(ExportWindow.Layers[layerIndex].GetOptions().Name);
      primaryWriter.WriteLine(ResourceStringCache.GetString(123355280) + ExportWindow.Layers[layerIndex].GetLeftCount() + ResourceStringCache.GetString(123355297) + ExportWindow.Layers[layerIndex].GetThreshold());
      // Writes GetLeftCount() values rather than the buffer's count, so the buffer needs at least
      // that many entries; each value is padded on the left to 10 characters, and longer strings
      // stay whole.
      for(int index = 0; index < ExportWindow.Layers[layerIndex].GetLeftCount(); index++) {
        primaryWriter.WriteLine(ExportWindow.Layers[layerIndex].GetBuffer4()[index].ToString(ResourceStringCache.GetString(123355324)).PadLeft(10, ' '));
      }
      primaryWriter.Close();
    }
    finally {
      // Disposes the writer if a write throws; after Close, Dispose has no further effect.
      if(primaryWriter != null)
        ( (System.IDisposable)primaryWriter ).Dispose();

    }
    System.IO.StreamWriter secondaryWriter = System.IO.File.CreateText(baseName + ResourceStringCache.GetString(123386426) + layerIndex + fileIndex + ResourceStringCache.GetString(123355467));
    try {
      secondaryWriter.WriteLine(ExportWindow.Layers[layerIndex].GetOptions().Value);
      secondaryWriter.WriteLine(ResourceStringCache.GetString(123355280) + ExportWindow.Layers[layerIndex].GetLeftCount() + ResourceStringCache.GetString(123355297) + ExportWindow.Layers[layerIndex].GetThreshold());
      for(int index = 0; index < ExportWindow.Layers[layerIndex].GetLeftCount(); index++) {
        secondaryWriter.WriteLine(ExportWindow.Layers[layerIndex].GetBuffer13()[index].ToString(ResourceStringCache.GetString(123355324)).PadLeft(10, ' '));
      }
      secondaryWriter.Close();
    }
    finally {
      if(secondaryWriter != null)
        ( (System.IDisposable)secondaryWriter ).Dispose();

    }
  }
}
