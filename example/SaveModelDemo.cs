/*
 * Run sends five sample values through Show, which round-trips each through the one shared
 * DorvaLor model and prints the original, the serialized bytes in hex and the value read back.
 * Format renders key-value pairs, lists, enums, floats, ints and strings recursively; any other
 * type prints as its name only, so SaveData and ScoreItemData show just their type names.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using Defiant.Data;

/// <summary>
/// The save-data model: writes save data through DorvaLor and reads it back, as saving and loading
/// a profile would.
/// </summary>
public static class SaveModelDemo
{
    public static readonly DorvaLor Model = new DorvaLor();

    public static object RoundTrip(object value, Type type, out byte[] bytes)
    {
        using (var stream = new MemoryStream())
        {
            Model.Serialize(stream, value);
            bytes = stream.ToArray();
            // Rewinds the stream just written so Deserialize reads from its first byte; without
            // this, reading would start at the end.
            stream.Position = 0;
            return Model.Deserialize(stream, null, type);
        }
    }

    public static void Run()
    {
        Show(new SaveData());
        // The cast yields an enum value Format prints as "OrderMethodType 2".
        Show((MapLayoutData.OrderMethodType)2);
        Show(new KeyValuePair<string, List<int>>("a", new List<int> { 1, 2, 3 }));
        Show(new KeyValuePair<string, float>("volume", 0.75f));
        Show(new KeyValuePair<int, List<ScoreItemData>>(7, new List<ScoreItemData> { new ScoreItemData(), new ScoreItemData() }));
    }

    static void Show(object value)
    {
        byte[] bytes;
        object back = RoundTrip(value, value.GetType(), out bytes);
        Console.WriteLine("Save model: " + Format(value) + " -> [" + BitConverter.ToString(bytes) + "] -> " + Format(back));
    }

    static string Format(object value)
    {
        if (value == null) return "null";
        Type type = value.GetType();
        if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(KeyValuePair<,>))
            return "(" + Format(type.GetProperty("Key").GetValue(value)) + ", " + Format(type.GetProperty("Value").GetValue(value)) + ")";
        if (value is IList list)
        {
            var items = new List<string>();
            foreach (object item in list) items.Add(Format(item));
            return "[" + string.Join(", ", items) + "]";
        }
        if (value is Enum) return type.Name + " " + Convert.ToInt32(value);
        // Invariant culture keeps 0.75 printed with a dot in any locale.
        if (value is float f) return f.ToString(System.Globalization.CultureInfo.InvariantCulture);
        if (value is int || value is string) return value.ToString();
        return type.Name;
    }
}
