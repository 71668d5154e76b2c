// Replacement for the netDxf library, written for this project: a drawing that is saved as an
// ASCII DXF file (HEADER with $ACADVER, TABLES with the active viewport, the layers and the text
// styles, ENTITIES) and loaded from one. Load gives null for a file that is not an ASCII DXF.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace netDxf
{
    using netDxf.Collections;
    using netDxf.Entities;
    using netDxf.Header;
    using netDxf.Tables;

    public class DxfDocument
    {
        public Layers Layers { get; } = new Layers();
        public DrawingEntities Entities { get; }
        public HeaderVariables DrawingVariables { get; } = new HeaderVariables();
        public VPort Viewport { get; } = new VPort();

        public DxfDocument()
        {
            Entities = new DrawingEntities(Layers);
        }

        public void Save(string file)
        {
            List<TextStyle> styles = new List<TextStyle> { new TextStyle("Standard", "txt") };
            foreach (Text text in Entities.All.OfType<Text>())
                if (!styles.Exists(s => string.Equals(s.Name, text.Style.Name, StringComparison.OrdinalIgnoreCase)))
                    styles.Add(text.Style);
            // Before AutoCAD 2007 a DXF is in the ANSI code page (Latin-1 here), other characters as \U+XXXX.
            bool ansi = DrawingVariables.AcadVer < DxfVersion.AutoCad2007;
            using (StreamWriter writer = new StreamWriter(file, false, ansi ? Encoding.GetEncoding(28591) : new UTF8Encoding(false)))
            {
                writer.NewLine = "\r\n";
                Action<int, object> pair = (code, value) =>
                {
                    writer.WriteLine(code.ToString(CultureInfo.InvariantCulture).PadLeft(3));
                    string text = value is double d ? d.ToString("R", CultureInfo.InvariantCulture) : Convert.ToString(value, CultureInfo.InvariantCulture);
                    writer.WriteLine(ansi ? Regex.Replace(text, @"[^\x00-\xFF]", m => "\\U+" + ((int)m.Value[0]).ToString("X4")) : text);
                };
                pair(0, "SECTION");
                pair(2, "HEADER");
                pair(9, "$ACADVER");
                pair(1, "AC" + (int)DrawingVariables.AcadVer);
                pair(0, "ENDSEC");
                pair(0, "SECTION");
                pair(2, "TABLES");
                Action<string, int> table = (name, count) =>
                {
                    pair(0, "TABLE");
                    pair(2, name);
                    pair(100, "AcDbSymbolTable");
                    pair(70, count);
                };
                Action<string, string, string> entry = (kind, subclass, name) =>
                {
                    pair(0, kind);
                    pair(100, "AcDbSymbolTableRecord");
                    pair(100, subclass);
                    pair(2, name);
                    pair(70, 0);
                };
                table("VPORT", 1);
                entry("VPORT", "AcDbViewportTableRecord", "*Active");
                pair(76, Viewport.ShowGrid ? 1 : 0);
                pair(0, "ENDTAB");
                table("LAYER", Layers.Items.Count());
                foreach (Layer layer in Layers.Items)
                {
                    entry("LAYER", "AcDbLayerTableRecord", layer.Name);
                    layer.Color.Write(pair);
                }
                pair(0, "ENDTAB");
                table("STYLE", styles.Count);
                foreach (TextStyle style in styles)
                {
                    entry("STYLE", "AcDbTextStyleTableRecord", style.Name);
                    pair(40, 0.0);
                    pair(41, 1.0);
                    pair(3, style.FontFile);
                }
                pair(0, "ENDTAB");
                pair(0, "ENDSEC");
                pair(0, "SECTION");
                pair(2, "ENTITIES");
                foreach (EntityObject entity in Entities.All)
                    entity.Write(pair);
                pair(0, "ENDSEC");
                pair(0, "EOF");
            }
        }

        public static DxfDocument Load(string file)
        {
            byte[] bytes = File.ReadAllBytes(file);
            string content;
            try
            {
                content = new UTF8Encoding(false, true).GetString(bytes);
            }
            catch (DecoderFallbackException)
            {
                content = Encoding.GetEncoding(28591).GetString(bytes);
            }
            try
            {
                return Read(content.TrimStart('\uFEFF').Split('\n'));
            }
            catch (FormatException)
            {
                return null;
            }
            catch (OverflowException)
            {
                return null;
            }
        }

        // Splits the group code / value line pairs into records that each start at a code 0.
        static DxfDocument Read(string[] lines)
        {
            List<List<KeyValuePair<int, string>>> records = new List<List<KeyValuePair<int, string>>>();
            for (int i = 0; i + 1 < lines.Length; i += 2)
            {
                int code = int.Parse(lines[i].Trim(), CultureInfo.InvariantCulture);
                if (code == 0 || records.Count == 0)
                    records.Add(new List<KeyValuePair<int, string>>());
                string value = Regex.Replace(lines[i + 1].TrimEnd('\r'), @"\\U\+([0-9A-Fa-f]{4})", m => ((char)Convert.ToInt32(m.Groups[1].Value, 16)).ToString());
                records[records.Count - 1].Add(new KeyValuePair<int, string>(code, value));
            }
            if (!records.Exists(r => r[0].Key == 0 && r[0].Value.Trim() == "SECTION"))
                return null;
            DxfDocument document = new DxfDocument();
            string section = null;
            EntityObject polyline = null;
            foreach (List<KeyValuePair<int, string>> record in records)
            {
                string name = record[0].Value.Trim();
                if (name == "SECTION")
                {
                    section = (Value(record, 2) ?? "").Trim();
                    int k = record.FindIndex(p => p.Key == 9 && p.Value.Trim() == "$ACADVER");
                    int version;
                    if (k >= 0 && k + 1 < record.Count && int.TryParse(record[k + 1].Value.Trim().TrimStart('A', 'C'), out version))
                        document.DrawingVariables.AcadVer = (DxfVersion)version;
                }
                else if (section == "TABLES" && name == "LAYER" && Value(record, 2) != null)
                {
                    Layer layer = document.Layers.Add(new Layer(Value(record, 2).Trim()));
                    foreach (KeyValuePair<int, string> p in record)
                        layer.Color = AciColor.Read(layer.Color, p.Key, p.Value);
                }
                else if (section == "ENTITIES")
                {
                    EntityObject entity = name == "LINE" ? new Line() : name == "LWPOLYLINE" ? new Polyline2D() : name == "TEXT" ? new Text()
                        : name == "CIRCLE" ? new Circle() : name == "ARC" ? new Arc() : name == "SOLID" ? (EntityObject)new Solid() : null;
                    if (name == "POLYLINE")
                    {
                        int flags = (int)Number(Value(record, 70) ?? "0");
                        // Flag 8 is a 3D polyline, 16 and 64 are meshes, which are not read.
                        entity = polyline = (flags & 8) != 0 ? new Polyline3D() : (flags & 80) == 0 ? new Polyline2D() : null;
                    }
                    else if (name == "VERTEX" && polyline != null && ((int)Number(Value(record, 70) ?? "0") & 16) == 0)
                    {
                        double x = Number(Value(record, 10) ?? "0"), y = Number(Value(record, 20) ?? "0");
                        if (polyline is Polyline3D)
                            ((Polyline3D)polyline).Vertexes.Add(new Vector3(x, y, Number(Value(record, 30) ?? "0")));
                        else
                            ((Polyline2D)polyline).Vertexes.Add(new Polyline2DVertex { Position = new Vector2(x, y) });
                    }
                    else if (name == "SEQEND")
                        polyline = null;
                    if (entity == null)
                        continue;
                    // A POLYLINE's own point only holds its elevation.
                    foreach (KeyValuePair<int, string> p in record.Skip(1))
                        if (name != "POLYLINE" || (p.Key != 10 && p.Key != 20))
                            entity.Read(p.Key, p.Value);
                    document.Entities.Add(entity);
                }
            }
            return document;
        }

        static string Value(List<KeyValuePair<int, string>> record, int code)
        {
            int k = record.FindIndex(p => p.Key == code);
            return k < 0 ? null : record[k].Value;
        }

        internal static double Number(string value)
        {
            return double.Parse(value, NumberStyles.Float, CultureInfo.InvariantCulture);
        }

        internal static void WritePoint(Action<int, object> pair, int code, Vector2 point)
        {
            pair(code, point.X);
            pair(code + 10, point.Y);
            pair(code + 20, 0.0);
        }

        internal static Vector2 ReadPoint(Vector2 point, int code, int read, string value)
        {
            if (read == code)
                return new Vector2(Number(value), point.Y);
            if (read == code + 10)
                return new Vector2(point.X, Number(value));
            return point;
        }
    }
}
