/*
 * Saves soil curves as pipe-delimited text lines in a folder under the work folder, and reads them
 * back. SaveSeries writes one file per curve, named by an index, an underscore and the curve name.
 * LoadSeries rebuilds form.Markers from those files in index order, after a default curve it
 * creates itself, and then calls LoadSeriesPoints. SaveSeriesPoints and LoadSeriesPoints cover a
 * subfolder for each marker whose useLogScale is true, holding one node file per layer and
 * sub-index. ReadSeriesFiles parses the same per-curve format from any folder into a new list and
 * leaves the form untouched.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Windows.Forms;
using ZedGraph;

sealed class SeriesStorage
{
    //-####################################################################################################################
    public static void SaveSeries(SoilCurve curve, int index)
    {
        // The name is the index, an underscore, the curve name and a suffix from
        // ResourceStringCache; LoadSeries splits it on '_' and parses the first piece as an int,
        // so the index must stay first and stay numeric. The StreamWriter overwrites any file
        // already at that path.
        using (StreamWriter writer = new StreamWriter(Paths.GetWorkFolder() + StringTable.Text06 + "\\" + index.ToString() + "_" + curve.name + ResourceStringCache.GetString(123366524)))
        {
            //写入对象名称
            writer.WriteLine("+Name|" + curve.name);
            //写入界面参数
            writer.WriteLine("+DisplayItem|" + curve.useLogScale.ToString());
            // Each key is paired with the field written on its line, and all three readers map the
            // same key back to the same field, so a key and its field must be changed together in
            // every place.
            writer.WriteLine("+DisplayModel|" + curve.modelKind);
            writer.WriteLine("+FontSizeX|" + curve.upperLimit);
            writer.WriteLine("+FontSizeY|" + curve.lowerLimit);
            writer.WriteLine("+ScaleFontSizeX|" + curve.coefficientA);
            writer.WriteLine("+ScaleFontSizeY|" + curve.coefficientB);
            writer.WriteLine("+BorderFontSizeX|" + curve.sampleCount);
            writer.WriteLine("+CurveWidth|" + curve.coefficientC.ToString());
            //写入液滴的节点数据
            if (curve.primaryPoints != null)
                foreach (var node in curve.primaryPoints)
                {
                    // X and Y are written with the current culture's number format and read back
                    // through Convert.ToSingle, so they return as float values with about seven
                    // significant digits.
                    writer.WriteLine("+Node|" + node.X + "|" + node.Y);
                }
            //写入喷嘴的节点数据
            if (curve.secondaryPoints != null)
                foreach (var node in curve.secondaryPoints)
                {
                    writer.WriteLine("+NodeNozzle|" + node.X + "|" + node.Y);
                }
            writer.Close();
        }
    }
    //---------------------------------------------------------
    public static void SaveSeriesPoints(MainForm form)
    {
        // The subfolder is named by the marker's position in form.Markers, and LoadSeriesPoints
        // uses the same useLogScale test and position to find it again.
        for (int index = 0; index < form.Markers.Count(); index++)
            if (form.Markers[index].useLogScale == true)
            {
                //____________________________________________
                string path0 = Paths.GetWorkFolder() + StringTable.Text06 + "\\" + index.ToString() + "\\";
                //路径文件夹如果没有，就创建
                System.IO.Directory.CreateDirectory(path0);
                //---------------------------------------------------------保存节点数据
                for (int layer = 0; layer < form.Layers.Count(); layer++)
                    for (int subIndex = 0; subIndex < form.Layers[layer].GetMultiplier(); subIndex++)
                    {
                        // One file per layer and per sub-index below that layer's GetMultiplier();
                        // for example, layer 2 with a multiplier of 3 gives 2_0-node.txt,
                        // 2_1-node.txt and 2_2-node.txt.
                        using (StreamWriter writer = new StreamWriter(path0 + "\\" + layer + "_" + subIndex + "-node.txt"))
                        {
                            //写入对象名称
                            writer.WriteLine("+Name|" + form.Markers[index].name);
                            // NestedResults is indexed [marker][layer][subIndex], so it must
                            // already hold an entry for every marker, layer and sub-index this
                            // loop reaches.
                            for (int pointIndex = 0; pointIndex < form.NestedResults[index][layer][subIndex].PrimaryPoints.Count(); pointIndex++)
                            {
                                PointPair point = form.NestedResults[index][layer][subIndex].PrimaryPoints[pointIndex];
                                writer.WriteLine("+Node|" + point.X + "|" + point.Y);
                            }
                            //保存NozzlePart的节点数据
                            for (int pointIndex = 0; pointIndex < form.NestedResults[index][layer][subIndex].SecondaryPoints.Count(); pointIndex++)
                            {
                                PointPair point = form.NestedResults[index][layer][subIndex].SecondaryPoints[pointIndex];
                                writer.WriteLine("+NodeNozzle|" + point.X + "|" + point.Y);
                            }
                            writer.Close();
                        }
                    }
            }
    }
    //-####################################################################################################################
    //-####################################################################################################################
    public static void LoadSeries(MainForm form)
    {
        // Replaces the whole marker list, and the default curve is built in code rather than read
        // from a file, so the loaded curves follow it at positions 1 and up, in sorted file order.
        form.Markers = new List<SoilCurve>();
        form.Markers.Add(new SoilCurve("标配喷嘴液滴特征"));
        //---------------------------------------------------------读取文件夹
        string path0 = Paths.GetWorkFolder() + StringTable.Text06;
        // The folder is created first because Directory.EnumerateFiles throws when the folder is
        // missing, for example on a first run.
        if (!Directory.Exists(path0))
            Directory.CreateDirectory(path0);
        List<FileEntry> pathb = new List<FileEntry>();
        foreach (string path1 in Directory.EnumerateFiles(path0, "*.txt"))
        {
            // The text before the first underscore must parse as an int; "3_Clay.txt" gives key 3
            // and fileName "Clay.txt". A name without a numeric prefix makes Convert.ToInt32 throw
            // and stops the whole load.
            int key = Convert.ToInt32(Path.GetFileName(path1).Split('_')[0]);
            string fullPath = Path.GetFullPath(path1);
            string fileName = Path.GetFileName(path1).Split('_')[1];
            pathb.Add(new FileEntry(key, fullPath, fileName));
        }
        //list排序
        List<FileEntry> paths = pathb.OrderBy(p => p.GetIndex()).ToList();
        //---------------------------------------------------------依次读取
        foreach (var path in paths)
        {
            // Each file gets a new curve, so any field with no matching line keeps the value set
            // by the SoilCurve constructor.
            SoilCurve curve = new SoilCurve();
            using (StreamReader reader = new StreamReader(path.GetFullPath()))
            {
                // Peek returns -1 at the end of the stream, so the loop reads every line.
                while (reader.Peek() > -1)
                {
                    // With RemoveEmptyEntries, "+Node|1.5|2" splits into three tokens. Every value
                    // key is checked for at least two tokens before its value is read.
                    String[] tokens = reader.ReadLine().Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                    //对象名称
                    if (tokens.Count() > 1 && tokens[0] == "+Name")
                    {
                        curve.name = tokens[1];
                    }
                    //界面设定参数
                    if (tokens.Count() > 1 && tokens[0] == "+DisplayItem")
                    {
                        curve.useLogScale = Convert.ToBoolean(tokens[1]);
                    }
                    if (tokens.Count() > 1 && tokens[0] == "+DisplayModel")
                    {
                        curve.modelKind = Geometry.ParseEnum<SoilCurve.SoilModelKind>(tokens[1]);
                    }
                    if (tokens.Count() > 1 && tokens[0] == "+FontSizeX")
                    {
                        curve.upperLimit = Convert.ToDouble(tokens[1]);
                    }
                    if (tokens.Count() > 1 && tokens[0] == "+FontSizeY")
                    {
                        curve.lowerLimit = Convert.ToDouble(tokens[1]);
                    }
                    if (tokens.Count() > 1 && tokens[0] == "+ScaleFontSizeX")
                    {
                        curve.coefficientA = Convert.ToDouble(tokens[1]);
                    }
                    if (tokens.Count() > 1 && tokens[0] == "+ScaleFontSizeY")
                    {
                        curve.coefficientB = Convert.ToDouble(tokens[1]);
                    }
                    if (tokens.Count() > 1 && tokens[0] == "+BorderFontSizeX")
                    {
                        curve.sampleCount = Convert.ToInt32(tokens[1]);
                    }
                    if (tokens.Count() > 1 && tokens[0] == "+CurveWidth")
                    {
                        curve.coefficientC = Convert.ToDouble(tokens[1]);
                    }
                    //液滴点
                    if (tokens[0] == "+Node")
                    {
                        // +Node lines are appended to primaryPoints and +NodeNozzle lines to
                        // secondaryPoints, in file order. The lists from the constructor are
                        // extended, not replaced.
                        curve.primaryPoints.Add(Convert.ToSingle(tokens[1]), Convert.ToSingle(tokens[2]));
                    }
                    //喷嘴点
                    if (tokens[0] == "+NodeNozzle")
                    {
                        curve.secondaryPoints.Add(Convert.ToSingle(tokens[1]), Convert.ToSingle(tokens[2]));
                    }
                }
                reader.Close();
            }
            //变量添加
            form.Markers.Add(curve);
        }
        //继续添加
        LoadSeriesPoints(form);
    }
    //-####################################################################################################################
    public static void LoadSeriesPoints(MainForm form)
    {
        // The nested results are reset and then filled by GraphInitializer before any file is
        // read. The loop below indexes straight into [index][layer][subIndex] and replaces only
        // the entries that have a file.
        form.NestedResults = new List<List<List<CurveData>>>();
        //添加配件
        GraphInitializer.InitializeNestedResults(form);
        //赋值节点
        for (int index = 0; index < form.Markers.Count(); index++)
            if (form.Markers[index].useLogScale == true)
            {
                // The marker's subfolder must exist whenever its useLogScale is true, because
                // EnumerateFiles throws on a missing folder.
                foreach (var path in Directory.EnumerateFiles(Paths.GetWorkFolder() + StringTable.Text06 + "\\" + index.ToString() + "\\", "*.txt"))
                {
                    //读取ij
                    var filenames = Path.GetFileNameWithoutExtension(path).Split('_');
                    // The file name is the layer, an underscore, then the sub-index, as written by
                    // SaveSeriesPoints, for example "2_1-node.txt" giving layer 2 and sub-index
                    // 1.
                    int layer = Convert.ToInt32(filenames[0]);
                    int subIndex = Convert.ToInt32(filenames[1].Split('-')[0]);
                    //读取数据
                    var pointlist0 = new PointPairList();
                    // Both lists are built new and assigned after the file is read, so any points
                    // already in the slot are replaced rather than added to.
                    var pointlist1 = new PointPairList();
                    using (StreamReader reader = new StreamReader(path))
                    {
                        while (reader.Peek() > -1)
                        {
                            String[] tokens = reader.ReadLine().Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                            //对象名称
                            if (tokens.Count() > 1 && tokens[0] == "+Name")
                            {
                                // The +Name line sets the curve name of this slot only. The name
                                // on the matching SoilCurve in form.Markers is left unchanged.
                                form.NestedResults[index][layer][subIndex].CurveName = tokens[1];
                            }
                            //液滴点
                            if (tokens[0] == "+Node")
                            {
                                pointlist0.Add(Convert.ToSingle(tokens[1]), Convert.ToSingle(tokens[2]));
                            }
                            //喷嘴点
                            if (tokens[0] == "+NodeNozzle")
                            {
                                pointlist1.Add(Convert.ToSingle(tokens[1]), Convert.ToSingle(tokens[2]));
                            }
                        }
                        reader.Close();
                    }
                    //变量添加
                    form.NestedResults[index][layer][subIndex].PrimaryPoints = pointlist0;
                    form.NestedResults[index][layer][subIndex].SecondaryPoints = pointlist1;
                }
            }
    }
    //-####################################################################################################################
    public static List<SoilCurve> ReadSeriesFiles(string path0)
    {
        // Unlike LoadSeries, this takes files in the order EnumerateFiles returns them, does not
        // parse file names and adds no default curve, so an empty folder gives an empty list.
        List<SoilCurve> curves = new List<SoilCurve>();
        foreach (string path1 in Directory.EnumerateFiles(path0, "*.txt"))
        {
            //变量初始化
            SoilCurve curve = new SoilCurve();
            using (StreamReader reader = new StreamReader(path1))
            {
                while (reader.Peek() > -1)
                {
                    String[] tokens = reader.ReadLine().Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                    //对象名称
                    if (tokens.Count() > 1 && tokens[0] == "+Name")
                    {
                        curve.name = tokens[1];
                    }
                    //界面设定参数
                    if (tokens.Count() > 1 && tokens[0] == "+DisplayItem")
                    {
                        curve.useLogScale = Convert.ToBoolean(tokens[1]);
                    }
                    if (tokens.Count() > 1 && tokens[0] == "+DisplayModel")
                    {
                        curve.modelKind = Geometry.ParseEnum<SoilCurve.SoilModelKind>(tokens[1]);
                    }
                    if (tokens.Count() > 1 && tokens[0] == "+FontSizeX")
                    {
                        curve.upperLimit = Convert.ToDouble(tokens[1]);
                    }
                    if (tokens.Count() > 1 && tokens[0] == "+FontSizeY")
                    {
                        curve.lowerLimit = Convert.ToDouble(tokens[1]);
                    }
                    if (tokens.Count() > 1 && tokens[0] == "+ScaleFontSizeX")
                    {
                        curve.coefficientA = Convert.ToDouble(tokens[1]);
                    }
                    if (tokens.Count() > 1 && tokens[0] == "+ScaleFontSizeY")
                    {
                        curve.coefficientB = Convert.ToDouble(tokens[1]);
                    }
                    if (tokens.Count() > 1 && tokens[0] == "+BorderFontSizeX")
                    {
                        curve.sampleCount = Convert.ToInt32(tokens[1]);
                    }
                    if (tokens.Count() > 1 && tokens[0] == "+CurveWidth")
                    {
                        curve.coefficientC = Convert.ToDouble(tokens[1]);
                    }
                    //液滴点
                    if (tokens[0] == "+Node")
                    {
                        curve.primaryPoints.Add(Convert.ToSingle(tokens[1]), Convert.ToSingle(tokens[2]));
                    }
                    //喷嘴点
                    if (tokens[0] == "+NodeNozzle")
                    {
                        curve.secondaryPoints.Add(Convert.ToSingle(tokens[1]), Convert.ToSingle(tokens[2]));
                    }
                }
                reader.Close();
                // A curve is added only after its whole file has been read, which gives exactly
                // one curve per .txt file in the folder.
                curves.Add(curve);
            }
        }
        return curves;
    }
    //-####################################################################################################################
}
