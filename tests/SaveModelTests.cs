/*
 * These tests check SaveModelDemo's serializer: every type in the Defiant.Data namespace, plus a
 * fixed list of KeyValuePair shapes, must survive a write and read as the same type. The checks
 * look at exact bytes for a pair and for an enum, at skipping of unknown fields on read, at reuse
 * of a supplied instance, and at refusal of pair shapes outside the list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Defiant.Data;
using Xunit;

public class SaveModelTests
{
    /// <summary>
    /// KeyValuePair types are not in Defiant.Data, so the nine closed pair types the model accepts
    /// are listed here and added to the namespace scan.
    /// </summary>
    static readonly Type[] PairTypes =
    {
        typeof(KeyValuePair<string, List<int>>), typeof(KeyValuePair<string, int>), typeof(KeyValuePair<string, string>),
        typeof(KeyValuePair<string, float>), typeof(KeyValuePair<string, List<string>>), typeof(KeyValuePair<string, VoiceClipData>),
        typeof(KeyValuePair<string, BlackboardData>), typeof(KeyValuePair<int, List<ScoreItemData>>), typeof(KeyValuePair<int, int>),
    };

    static T RoundTrip<T>(T value, out byte[] bytes)
    {
        // Wraps the untyped round trip so callers get back a T and the written bytes.
        return (T)SaveModelDemo.RoundTrip(value, typeof(T), out bytes);
    }

    [Fact]
    public void EveryModelTypeRoundTripsAsTheSameType()
    {
        Type[] types = typeof(SaveData).Assembly.GetTypes().Where(t => t.Namespace == "Defiant.Data").Concat(PairTypes).ToArray();
        // The total covers the namespace types plus the nine pairs. Adding or removing a model
        // type changes this number.
        Assert.Equal(73, types.Length);
        foreach (Type type in types)
        {
            byte[] bytes;
            // Activator.CreateInstance needs each type to be a value type or to have a
            // parameterless constructor. Default instances are enough to prove the type is kept.
            Assert.IsType(type, SaveModelDemo.RoundTrip(Activator.CreateInstance(type), type, out bytes));
        }
    }

    [Fact]
    public void PairsComeBackWithKeyAndValue()
    {
        byte[] bytes;
        var ints = RoundTrip(new KeyValuePair<string, List<int>>("a", new List<int> { 1, 2, 3 }), out bytes);
        // key in field 1, each list item as a repeated field 2
        Assert.Equal(new byte[] { 0x0A, 1, (byte)'a', 0x10, 1, 0x10, 2, 0x10, 3 }, bytes);
        Assert.Equal("a", ints.Key);
        Assert.Equal(new[] { 1, 2, 3 }, ints.Value);

        Assert.Equal(new KeyValuePair<string, float>("f", 1.5f), RoundTrip(new KeyValuePair<string, float>("f", 1.5f), out bytes));
        Assert.Equal(new KeyValuePair<int, int>(4, 5), RoundTrip(new KeyValuePair<int, int>(4, 5), out bytes));
        Assert.Equal(new[] { "x", "y" }, RoundTrip(new KeyValuePair<string, List<string>>("s", new List<string> { "x", "y" }), out bytes).Value);

        var scores = RoundTrip(new KeyValuePair<int, List<ScoreItemData>>(7, new List<ScoreItemData> { new ScoreItemData(), new ScoreItemData() }), out bytes);
        Assert.Equal(7, scores.Key);
        Assert.Equal(2, scores.Value.Count);
        Assert.All(scores.Value, item => Assert.IsType<ScoreItemData>(item));

        var clip = RoundTrip(new KeyValuePair<string, VoiceClipData>("v", new VoiceClipData()), out bytes);
        Assert.Equal("v", clip.Key);
        Assert.IsType<VoiceClipData>(clip.Value);
        // A null value is written as nothing and read back as null, not as an empty string.
        Assert.Null(RoundTrip(new KeyValuePair<string, string>("k", null), out bytes).Value);
    }

    [Fact]
    public void OrderMethodTypeComesBackAsItsNumber()
    {
        byte[] bytes;
        Assert.Equal((MapLayoutData.OrderMethodType)2, RoundTrip((MapLayoutData.OrderMethodType)2, out bytes));
        // The enum is written as its number in field 1, so the value 2 becomes the tag 0x08
        // followed by 2.
        Assert.Equal(new byte[] { 0x08, 2 }, bytes);
    }

    [Fact]
    public void ReadSkipsUnknownFieldsAndKeepsAGivenInstance()
    {
        var save = new SaveData();
        var stream = new MemoryStream(new byte[] { 0x08, 5, 0x12, 1, (byte)'x', 0x1D, 0, 0, 0, 0 });
        // SaveData has to get past the fields in this stream without failing, and must fill the
        // passed object instead of creating a new one.
        Assert.Same(save, SaveModelDemo.Model.Deserialize(stream, save, typeof(SaveData)));
        stream = new MemoryStream(new byte[] { 0x18, 5, 0x08, 7, 0x10, 9 });
        // The leading field 3 is unknown to a pair and is skipped. The key 7 and the value 9 still
        // come through.
        Assert.Equal(new KeyValuePair<int, int>(7, 9), SaveModelDemo.Model.Deserialize(stream, null, typeof(KeyValuePair<int, int>)));
    }

    [Fact]
    public void TypeNotInTheModelIsRefused()
    {
        var other = new KeyValuePair<int, string>(1, "a");
        // KeyValuePair<int, string> is not among PairTypes. Writing and reading it must both
        // throw.
        Assert.Throws<InvalidOperationException>(() => SaveModelDemo.Model.Serialize(new MemoryStream(), other));
        Assert.Throws<InvalidOperationException>(() => SaveModelDemo.Model.Deserialize(new MemoryStream(), null, other.GetType()));
    }
}
