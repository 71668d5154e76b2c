using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

/// <summary>
/// Writes each layer's settings to its own file in the layers folder and reads them back into the
/// layer list. A file holds one "field|value" line per field, nested fields as "field.field|value"
/// and lists of numbers, flags or texts as "field|a;b;c"; numbers use the invariant culture.
/// </summary>
internal sealed class SeriesSettingsStore
{
    private const BindingFlags Fields = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

    public SeriesSettingsStore()
    {
    }

    public static void Save(SeriesSettings settings, int index)
    {
        using (StreamWriter writer = new StreamWriter(Paths.GetWorkFolder() + StringTable.Text05 + ResourceStringCache.GetString(123386426) + index + ".layer"))
        {
            WriteFields(writer, settings, "");
        }
    }

    /// <summary>
    /// Replaces the layer list with the saved layers, in the order of their file numbers.
    /// </summary>
    public static void Load(MainForm form)
    {
        form.Layers = new List<SeriesSettings>();
        if (!Directory.Exists(Paths.GetWorkFolder() + StringTable.Text05))
        {
            return;
        }
        foreach (string path in Directory.GetFiles(Paths.GetWorkFolder() + StringTable.Text05, "*.layer").OrderBy(p => Convert.ToInt32(Path.GetFileNameWithoutExtension(p))))
        {
            SeriesSettings settings = new SeriesSettings();
            ReadFields(path, settings);
            form.Layers.Add(settings);
        }
    }

    /// <summary>
    /// Writes the fields of item that hold values: texts, numbers, flags, enums, lists and arrays of
    /// those (a list of such lists as "field|a;b/c;d"), and the fields of structs and of this
    /// program's own plain classes, two levels deep. Null fields and lists of anything else are left out.
    /// </summary>
    internal static void WriteFields(TextWriter writer, object item, string prefix)
    {
        foreach (FieldInfo field in item.GetType().GetFields(Fields))
        {
            object value = field.GetValue(item);
            if (value == null)
            {
                continue;
            }
            string text = ToText(field.FieldType, value);
            if (text != null)
            {
                writer.WriteLine(prefix + field.Name + "|" + text);
            }
            else if (!(value is IEnumerable) && prefix.Count(c => c == '.') < 2 && CanNest(field.FieldType))
            {
                WriteFields(writer, value, prefix + field.Name + ".");
            }
        }
    }

    /// <summary>
    /// Sets the fields named in a file WriteFields wrote; names it does not know are skipped.
    /// </summary>
    internal static void ReadFields(string path, object item)
    {
        foreach (string line in File.ReadAllLines(path))
        {
            int bar = line.IndexOf('|');
            if (bar > 0)
            {
                SetField(item, line.Substring(0, bar).Split('.'), 0, line.Substring(bar + 1));
            }
        }
    }

    /// <summary>
    /// Structs and this program's own plain classes; never forms or controls.
    /// </summary>
    private static bool CanNest(Type type)
    {
        return type.IsValueType || (type.Assembly == typeof(SeriesSettingsStore).Assembly && !typeof(System.ComponentModel.Component).IsAssignableFrom(type));
    }

    private static bool IsSimple(Type type)
    {
        return type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(decimal);
    }

    private static Type ElementType(Type type)
    {
        return type.IsArray ? type.GetElementType() : type.IsGenericType ? type.GetGenericArguments()[0] : null;
    }

    private static string ToText(Type type, object value)
    {
        if (IsSimple(type))
        {
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }
        Type element = ElementType(type);
        if (element == null || !(value is IList))
        {
            return null;
        }
        if (IsSimple(element))
        {
            return string.Join(";", ((IList)value).Cast<object>().Select(v => Convert.ToString(v, CultureInfo.InvariantCulture)));
        }
        if (ElementType(element) != null && IsSimple(ElementType(element)))
        {
            return string.Join("/", ((IList)value).Cast<object>().Select(v => ToText(element, v)));
        }
        return null;
    }

    private static object FromText(Type type, string text)
    {
        if (type.IsEnum)
        {
            return Enum.Parse(type, text);
        }
        if (IsSimple(type))
        {
            return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
        }
        Type element = ElementType(type);
        string[] parts = text.Split(IsSimple(element) ? ';' : '/');
        if (text.Length == 0)
        {
            parts = new string[0];
        }
        IList list = type.IsArray ? (IList)Array.CreateInstance(element, parts.Length) : (IList)Activator.CreateInstance(type);
        for (int i = 0; i < parts.Length; i++)
        {
            object value = FromText(element, parts[i]);
            if (type.IsArray)
            {
                list[i] = value;
            }
            else
            {
                list.Add(value);
            }
        }
        return list;
    }

    /// <summary>
    /// Returns target with the field set, so a struct on the way down is stored back into its
    /// owner.
    /// </summary>
    private static object SetField(object target, string[] names, int level, string text)
    {
        FieldInfo field = target.GetType().GetField(names[level], Fields);
        if (field == null || (level < names.Length - 1 && !CanNest(field.FieldType)))
        {
            return target;
        }
        if (level == names.Length - 1)
        {
            field.SetValue(target, FromText(field.FieldType, text));
        }
        else
        {
            field.SetValue(target, SetField(field.GetValue(target) ?? Activator.CreateInstance(field.FieldType, true), names, level + 1, text));
        }
        return target;
    }
}
