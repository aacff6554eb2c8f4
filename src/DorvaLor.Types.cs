/*
 * Maps each serialized data type to a numeric key for the ProtoBuf writer and reader, and gives
 * each type a Write and Read pair. The data classes write nothing and their readers skip every
 * field, so only the OrderMethodType enum and the KeyValuePair types carry content. Pairs go
 * through WritePair and ReadPair. These pick a format for each part by its runtime or declared
 * type through WriteField and ReadField, and a part that is itself a message goes back to the
 * library under the key that KeyOf finds in s_types. Keys are positions in that table, so
 * inserting a type in the middle shifts the key of every type after it.
 */
using System.Collections;
using System.Collections.Generic;
using Defiant.Data;
using ProtoBuf;

public sealed partial class DorvaLor {
  /// <summary>
  /// The model's types by key; the index of each must match its case in Serialize and Deserialize.
  /// </summary>
  static readonly System.Type[] s_types = {
    typeof(AdventureCardData), // 0
    typeof(TrialCardData),
    typeof(EncounterCardData),
    typeof(CompanionCardData),
    typeof(CardSortMethodEvenlyDistributeData),
    typeof(DungeonSizeEndlessData),
    typeof(DungeonSizeFitData),
    typeof(CardData),
    typeof(AdventureData),
    typeof(AdventuresTrackingData),
    typeof(AdventureTrackingData), // 10
    typeof(AnalyticsData),
    typeof(AnalyticsRewardDeckData),
    typeof(AnalyticsTrialOutcomeData),
    typeof(BlackboardData),
    typeof(BossCreatureSaveData),
    typeof(BossSaveData),
    typeof(CardSetData),
    typeof(CardSortMethodData),
    typeof(ChallengeData),
    typeof(ChallengeResultData), // 20
    typeof(ChallengeSaveData),
    typeof(ChallengeStatsData),
    typeof(CombatStatsData),
    typeof(CompanionStatsData),
    typeof(CounterMetaModifierData),
    typeof(MetaModifierData),
    typeof(CustomisationData),
    typeof(DeckData),
    typeof(DungeonData),
    typeof(DungeonLevelData), // 30
    typeof(DungeonSizeData),
    typeof(DungeonSizeFitComboData),
    typeof(EnumHintAttribute),
    typeof(EquipmentData),
    typeof(FactionRuleChangeData),
    typeof(GameData),
    typeof(KeyData),
    typeof(MapData),
    typeof(MapLayoutData),
    typeof(MapLayoutData.OrderMethodType), // 40
    typeof(MapSlotData),
    typeof(ModData),
    typeof(ObjectiveChannelData),
    typeof(ObjectiveData),
    typeof(PlayerData),
    typeof(PlayerDeckData),
    typeof(ProfileCollectionData),
    typeof(ProfileData),
    typeof(QuestCardMetaModifierData),
    typeof(RuleChangeData), // 50
    typeof(SaveData),
    typeof(ScoreData),
    typeof(ScoreHistoryData),
    typeof(ScoreItemData),
    typeof(ShopData),
    typeof(SlotData),
    typeof(SpiceData),
    typeof(SuitData),
    typeof(TokenInstanceData),
    typeof(TokenOwnerData), // 60
    typeof(TrialData),
    typeof(TrialOutcomeData),
    typeof(VoiceClipData),
    typeof(KeyValuePair<string, List<int>>),
    typeof(KeyValuePair<string, int>),
    typeof(KeyValuePair<string, string>),
    typeof(KeyValuePair<string, float>),
    typeof(KeyValuePair<string, List<string>>),
    typeof(KeyValuePair<string, VoiceClipData>),
    typeof(KeyValuePair<string, BlackboardData>), // 70
    typeof(KeyValuePair<int, List<ScoreItemData>>),
    typeof(KeyValuePair<int, int>),
  };
  /// <summary>
  /// Delegates to KeyOf, so a type's key is its position in s_types, and a type absent from the
  /// table gets -1.
  /// </summary>
  protected override int GetKeyImpl(System.Type key) {
    return KeyOf(key);
  }
  // The data types hold no members, so each message has no fields to write, and reading one only
  // skips whatever fields the stream holds.
  static void Write(AdventureCardData value, ProtoWriter dest) { }
  /// <summary>
  /// Each Read passes its argument to ReadMessage, which keeps a non-null instance and makes one
  /// otherwise, so the result is never null.
  /// </summary>
  static AdventureCardData Read(AdventureCardData value, ProtoReader source) { return ReadMessage(value, source); }
  static void Write(TrialCardData value, ProtoWriter dest) { }
  static TrialCardData Read(TrialCardData value, ProtoReader source) { return ReadMessage(value, source); }
  static void Write(EncounterCardData value, ProtoWriter dest) { }
  static EncounterCardData Read(EncounterCardData value, ProtoReader source) { return ReadMessage(value, source); }
  static void Write(CompanionCardData value, ProtoWriter dest) { }
  static CompanionCardData Read(CompanionCardData value, ProtoReader source) { return ReadMessage(value, source); }
  static void Write(CardSortMethodEvenlyDistributeData value, ProtoWriter dest) { }
  static CardSortMethodEvenlyDistributeData Read(CardSortMethodEvenlyDistributeData value, ProtoReader source) { return ReadMessage(value, source); }
  static void Write(DungeonSizeEndlessData value, ProtoWriter dest) { }
  static DungeonSizeEndlessData Read(DungeonSizeEndlessData value, ProtoReader source) { return ReadMessage(value, source); }
  static void Write(DungeonSizeFitData value, ProtoWriter dest) { }
  static DungeonSizeFitData Read(DungeonSizeFitData value, ProtoReader source) { return ReadMessage(value, source); }
  static void Write(CardData value, ProtoWriter dest) { }
  static CardData Read(CardData value, ProtoReader source) { return ReadMessage(value, source); }
  static void Write(AdventureData value, ProtoWriter dest) { }
  static AdventureData Read(AdventureData value, ProtoReader source) { return ReadMessage(value, source); }
  static void Write(AdventuresTrackingData value, ProtoWriter dest) { }
  static AdventuresTrackingData Read(AdventuresTrackingData value, ProtoReader source) { return ReadMessage(value, source); }
  static void Write(AdventureTrackingData value, ProtoWriter dest) { }
  static AdventureTrackingData Read(AdventureTrackingData value, ProtoReader source) { return ReadMessage(value, source); }
  static void Write(AnalyticsData value, ProtoWriter dest) { }
  static AnalyticsData Read(AnalyticsData value, ProtoReader source) { return ReadMessage(value, source); }
  static void Write(AnalyticsRewardDeckData value, ProtoWriter dest) { }
  static AnalyticsRewardDeckData Read(AnalyticsRewardDeckData value, ProtoReader source) { return ReadMessage(value, source); }
  static void Write(AnalyticsTrialOutcomeData value, ProtoWriter dest) { }
  static AnalyticsTrialOutcomeData Read(AnalyticsTrialOutcomeData value, ProtoReader source) { return ReadMessage(value, source); }
  static void Write(BlackboardData value, ProtoWriter dest) { }
  static BlackboardData Read(BlackboardData value, ProtoReader source) { return ReadMessage(value, source); }
  static void Write(BossCreatureSaveData value, ProtoWriter dest) { }
  static BossCreatureSaveData Read(BossCreatureSaveData value, ProtoReader source) { return ReadMessage(value, source); }
  static void Write(BossSaveData value, ProtoWriter dest) { }
  static BossSaveData Read(BossSaveData value, ProtoReader source) { return ReadMessage(value, source); }
  static void Write(CardSetData value, ProtoWriter dest) { }
  static CardSetData Read(CardSetData value, ProtoReader source) { return ReadMessage(value, source); }
  static void Write(CardSortMethodData value, ProtoWriter dest) { }
  static CardSortMethodData Read(CardSortMethodData value, ProtoReader source) { return ReadMessage(value, source); }
  static void Write(ChallengeData value, ProtoWriter dest) { }
  static ChallengeData Read(ChallengeData value, ProtoReader source) { return ReadMessage(value, source); }
  static void Write(ChallengeResultData value, ProtoWriter dest) { }
  static ChallengeResultData Read(ChallengeResultData value, ProtoReader source) { return ReadMessage(value, source); }
  static void Write(ChallengeSaveData value, ProtoWriter dest) { }
  static ChallengeSaveData Read(ChallengeSaveData value, ProtoReader source) { return ReadMessage(value, source); }
  static void Write(ChallengeStatsData value, ProtoWriter dest) { }
  static ChallengeStatsData Read(ChallengeStatsData value, ProtoReader source) { return ReadMessage(value, source); }
  static void Write(CombatStatsData value, ProtoWriter dest) { }
  static CombatStatsData Read(CombatStatsData value, ProtoReader source) { return ReadMessage(value, source); }
  static void Write(CompanionStatsData value, ProtoWriter dest) { }
  static CompanionStatsData Read(CompanionStatsData value, ProtoReader source) { return ReadMessage(value, source); }
  static void Write(CounterMetaModifierData value, ProtoWriter dest) { }
  static CounterMetaModifierData Read(CounterMetaModifierData value, ProtoReader source) { return ReadMessage(value, source); }
  static void Write(MetaModifierData value, ProtoWriter dest) { }
  static MetaModifierData Read(MetaModifierData value, ProtoReader source) { return ReadMessage(value, source); }
  static void Write(CustomisationData value, ProtoWriter dest) { }
  static CustomisationData Read(CustomisationData value, ProtoReader source) { return ReadMessage(value, source); }
  static void Write(DeckData value, ProtoWriter dest) { }
  static DeckData Read(DeckData value, ProtoReader source) { return ReadMessage(value, source); }
  static void Write(DungeonData value, ProtoWriter dest) { }
  static DungeonData Read(DungeonData value, ProtoReader source) { return ReadMessage(value, source); }
  static void Write(DungeonLevelData value, ProtoWriter dest) { }
  static DungeonLevelData Read(DungeonLevelData value, ProtoReader source) { return ReadMessage(value, source); }
  static void Write(DungeonSizeData value, ProtoWriter dest) { }
  static DungeonSizeData Read(DungeonSizeData value, ProtoReader source) { return ReadMessage(value, source); }
  static void Write(DungeonSizeFitComboData value, ProtoWriter dest) { }
  static DungeonSizeFitComboData Read(DungeonSizeFitComboData value, ProtoReader source) { return ReadMessage(value, source); }
  /// <summary>
  /// Like every type read through ReadMessage, EnumHintAttribute needs a public parameterless
  /// constructor to satisfy the new() constraint.
  /// </summary>
  static void Write(EnumHintAttribute value, ProtoWriter dest) { }
  static EnumHintAttribute Read(EnumHintAttribute value, ProtoReader source) { return ReadMessage(value, source); }
  static void Write(EquipmentData value, ProtoWriter dest) { }
  static EquipmentData Read(EquipmentData value, ProtoReader source) { return ReadMessage(value, source); }
  static void Write(FactionRuleChangeData value, ProtoWriter dest) { }
  static FactionRuleChangeData Read(FactionRuleChangeData value, ProtoReader source) { return ReadMessage(value, source); }
  static void Write(GameData value, ProtoWriter dest) { }
  static GameData Read(GameData value, ProtoReader source) { return ReadMessage(value, source); }
  static void Write(KeyData value, ProtoWriter dest) { }
  static KeyData Read(KeyData value, ProtoReader source) { return ReadMessage(value, source); }
  static void Write(MapData value, ProtoWriter dest) { }
  static MapData Read(MapData value, ProtoReader source) { return ReadMessage(value, source); }
  static void Write(MapLayoutData value, ProtoWriter dest) { }
  static MapLayoutData Read(MapLayoutData value, ProtoReader source) { return ReadMessage(value, source); }
  static void Write(MapSlotData value, ProtoWriter dest) { }
  static MapSlotData Read(MapSlotData value, ProtoReader source) { return ReadMessage(value, source); }
  static void Write(ModData value, ProtoWriter dest) { }
  static ModData Read(ModData value, ProtoReader source) { return ReadMessage(value, source); }
  static void Write(ObjectiveChannelData value, ProtoWriter dest) { }
  static ObjectiveChannelData Read(ObjectiveChannelData value, ProtoReader source) { return ReadMessage(value, source); }
  static void Write(ObjectiveData value, ProtoWriter dest) { }
  static ObjectiveData Read(ObjectiveData value, ProtoReader source) { return ReadMessage(value, source); }
  static void Write(PlayerData value, ProtoWriter dest) { }
  static PlayerData Read(PlayerData value, ProtoReader source) { return ReadMessage(value, source); }
  static void Write(PlayerDeckData value, ProtoWriter dest) { }
  static PlayerDeckData Read(PlayerDeckData value, ProtoReader source) { return ReadMessage(value, source); }
  static void Write(ProfileCollectionData value, ProtoWriter dest) { }
  static ProfileCollectionData Read(ProfileCollectionData value, ProtoReader source) { return ReadMessage(value, source); }
  static void Write(ProfileData value, ProtoWriter dest) { }
  static ProfileData Read(ProfileData value, ProtoReader source) { return ReadMessage(value, source); }
  static void Write(QuestCardMetaModifierData value, ProtoWriter dest) { }
  static QuestCardMetaModifierData Read(QuestCardMetaModifierData value, ProtoReader source) { return ReadMessage(value, source); }
  static void Write(RuleChangeData value, ProtoWriter dest) { }
  static RuleChangeData Read(RuleChangeData value, ProtoReader source) { return ReadMessage(value, source); }
  static void Write(SaveData value, ProtoWriter dest) { }
  static SaveData Read(SaveData value, ProtoReader source) { return ReadMessage(value, source); }
  static void Write(ScoreData value, ProtoWriter dest) { }
  static ScoreData Read(ScoreData value, ProtoReader source) { return ReadMessage(value, source); }
  static void Write(ScoreHistoryData value, ProtoWriter dest) { }
  static ScoreHistoryData Read(ScoreHistoryData value, ProtoReader source) { return ReadMessage(value, source); }
  static void Write(ScoreItemData value, ProtoWriter dest) { }
  static ScoreItemData Read(ScoreItemData value, ProtoReader source) { return ReadMessage(value, source); }
  static void Write(ShopData value, ProtoWriter dest) { }
  static ShopData Read(ShopData value, ProtoReader source) { return ReadMessage(value, source); }
  static void Write(SlotData value, ProtoWriter dest) { }
  static SlotData Read(SlotData value, ProtoReader source) { return ReadMessage(value, source); }
  static void Write(SpiceData value, ProtoWriter dest) { }
  static SpiceData Read(SpiceData value, ProtoReader source) { return ReadMessage(value, source); }
  static void Write(SuitData value, ProtoWriter dest) { }
  static SuitData Read(SuitData value, ProtoReader source) { return ReadMessage(value, source); }
  static void Write(TokenInstanceData value, ProtoWriter dest) { }
  static TokenInstanceData Read(TokenInstanceData value, ProtoReader source) { return ReadMessage(value, source); }
  static void Write(TokenOwnerData value, ProtoWriter dest) { }
  static TokenOwnerData Read(TokenOwnerData value, ProtoReader source) { return ReadMessage(value, source); }
  static void Write(TrialData value, ProtoWriter dest) { }
  static TrialData Read(TrialData value, ProtoReader source) { return ReadMessage(value, source); }
  static void Write(TrialOutcomeData value, ProtoWriter dest) { }
  static TrialOutcomeData Read(TrialOutcomeData value, ProtoReader source) { return ReadMessage(value, source); }
  static void Write(VoiceClipData value, ProtoWriter dest) { }
  /// <summary>
  /// The data types' methods follow s_types order, except the enum at key 40, whose pair comes
  /// after this one at key 63.
  /// </summary>
  static VoiceClipData Read(VoiceClipData value, ProtoReader source) { return ReadMessage(value, source); }
  /// <summary>
  /// The enum is written as its number in field 1, the way the library wraps a value that is not a
  /// message; the library reads that field's header before it calls Read, so Read takes only the
  /// number.
  /// </summary>
  static void Write(MapLayoutData.OrderMethodType value, ProtoWriter dest) {
    // The header for field 1 with wire type Variant is the tag (1 << 3) | 0 = 0x08, so an enum
    // number of 2 writes the two bytes 0x08 0x02.
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
    // The cast writes the enum's underlying number as a varint; a negative number takes ten bytes,
    // because WriteInt32 sign-extends it.
    ProtoWriter.WriteInt32((int)value, dest);
  }
  /// <summary>
  /// The value argument is ignored: an enum has nothing to merge into, so the number read replaces
  /// it.
  /// </summary>
  static MapLayoutData.OrderMethodType Read(MapLayoutData.OrderMethodType value, ProtoReader source) {
    // A number with no named member still casts, giving an OrderMethodType outside the declared
    // ones rather than an error.
    return (MapLayoutData.OrderMethodType)source.ReadInt32();
  }
  /// <summary>
  /// Each pair overload calls WritePair or ReadPair with TKey and TValue inferred from the
  /// argument, so the pair's key and value types decide how each field is written and read.
  /// </summary>
  static void Write(KeyValuePair<string, List<int>> value, ProtoWriter dest) { WritePair(value, dest); }
  static KeyValuePair<string, List<int>> Read(KeyValuePair<string, List<int>> value, ProtoReader source) { return ReadPair(value, source); }
  static void Write(KeyValuePair<string, int> value, ProtoWriter dest) { WritePair(value, dest); }
  static KeyValuePair<string, int> Read(KeyValuePair<string, int> value, ProtoReader source) { return ReadPair(value, source); }
  static void Write(KeyValuePair<string, string> value, ProtoWriter dest) { WritePair(value, dest); }
  static KeyValuePair<string, string> Read(KeyValuePair<string, string> value, ProtoReader source) { return ReadPair(value, source); }
  static void Write(KeyValuePair<string, float> value, ProtoWriter dest) { WritePair(value, dest); }
  static KeyValuePair<string, float> Read(KeyValuePair<string, float> value, ProtoReader source) { return ReadPair(value, source); }
  static void Write(KeyValuePair<string, List<string>> value, ProtoWriter dest) { WritePair(value, dest); }
  static KeyValuePair<string, List<string>> Read(KeyValuePair<string, List<string>> value, ProtoReader source) { return ReadPair(value, source); }
  static void Write(KeyValuePair<string, VoiceClipData> value, ProtoWriter dest) { WritePair(value, dest); }
  static KeyValuePair<string, VoiceClipData> Read(KeyValuePair<string, VoiceClipData> value, ProtoReader source) { return ReadPair(value, source); }
  static void Write(KeyValuePair<string, BlackboardData> value, ProtoWriter dest) { WritePair(value, dest); }
  static KeyValuePair<string, BlackboardData> Read(KeyValuePair<string, BlackboardData> value, ProtoReader source) { return ReadPair(value, source); }
  static void Write(KeyValuePair<int, List<ScoreItemData>> value, ProtoWriter dest) { WritePair(value, dest); }
  static KeyValuePair<int, List<ScoreItemData>> Read(KeyValuePair<int, List<ScoreItemData>> value, ProtoReader source) { return ReadPair(value, source); }
  static void Write(KeyValuePair<int, int> value, ProtoWriter dest) { WritePair(value, dest); }
  static KeyValuePair<int, int> Read(KeyValuePair<int, int> value, ProtoReader source) { return ReadPair(value, source); }
  /// <summary>
  /// The class and new() constraints require T to be a reference type with a public parameterless
  /// constructor.
  /// </summary>
  static T ReadMessage<T>(T value, ProtoReader source) where T : class, new() {
    // An instance handed in to merge into is kept; otherwise a new T is made here.
    if (value == null) value = new T();
    while (source.ReadFieldHeader() > 0) source.SkipField();
    // Skipped fields leave the value untouched, so an instance passed in keeps whatever it held
    // before the read.
    return value;
  }
  /// <summary>
  /// A pair is a message with the key in field 1 and the value in field 2. A null part writes no
  /// field, and a list writes one field per item.
  /// </summary>
  static void WritePair<TKey, TValue>(KeyValuePair<TKey, TValue> value, ProtoWriter dest) {
    // The key goes first as field 1. For example, KeyValuePair<string, int>("ab", 3) writes 0x0A
    // 0x02 'a' 'b' for the key, then 0x10 0x03 for the value, each tag being field << 3 | wire
    // type.
    WriteField(1, value.Key, dest);
    // A zero int or float still writes a field, because WriteField leaves out only null.
    WriteField(2, value.Value, dest);
  }
  /// <summary>
  /// Chooses the wire type from the runtime type of the boxed value. String, int and float are
  /// written inline, a list repeats the field once per item, and anything else that is non-null is
  /// written as an embedded message.
  /// </summary>
  static void WriteField(int field, object value, ProtoWriter dest) {
    if (value is string) {
      // Wire type String is length-delimited: the header is followed by the byte length and then
      // the UTF-8 bytes.
      ProtoWriter.WriteFieldHeader(field, WireType.String, dest);
      ProtoWriter.WriteString((string)value, dest);
    } else if (value is int) {
      ProtoWriter.WriteFieldHeader(field, WireType.Variant, dest);
      // The value is written as a varint, so a small non-negative number is short, e.g. 3 is 0x03
      // and 300 is 0xAC 0x02.
      ProtoWriter.WriteInt32((int)value, dest);
    } else if (value is float) {
      ProtoWriter.WriteFieldHeader(field, WireType.Fixed32, dest);
      // Fixed32 takes four bytes after the header, whatever the float's value.
      ProtoWriter.WriteSingle((float)value, dest);
    } else if (value is IList) {
      // Each item gets its own header with the same field number, giving an unpacked repeated
      // field. An empty list writes nothing, and a null item inside the list falls through every
      // branch and writes nothing.
      foreach (object item in (IList)value) WriteField(field, item, dest);
    } else if (value != null) {
      // A nested message is length-delimited too, so its header uses wire type String ahead of the
      // body that WriteObject writes.
      ProtoWriter.WriteFieldHeader(field, WireType.String, dest);
      // KeyOf matches the exact runtime type, so a value whose exact type is not in s_types gets
      // key -1. Each item of a list of messages, such as List<ScoreItemData>, reaches this line
      // with that item's key.
      ProtoWriter.WriteObject(value, KeyOf(value.GetType()), dest);
    }
  }
  /// <summary>
  /// The incoming value supplies the starting key and value, so a part missing from the stream
  /// stays as it was; for example, a default &lt;string, int&gt; pair with no fields reads back as
  /// (null, 0).
  /// </summary>
  static KeyValuePair<TKey, TValue> ReadPair<TKey, TValue>(KeyValuePair<TKey, TValue> value, ProtoReader source) {
    // Boxing the starting parts keeps value-type parts non-null, so the casts back to TKey and
    // TValue cannot fail when an int or float field is missing.
    object key = value.Key, item = value.Value;
    int field;
    // ReadFieldHeader returns 0 at the end of the pair's message, which ends the loop; fields may
    // arrive in any order or repeat.
    while ((field = source.ReadFieldHeader()) > 0) {
      // Field 1 is read as TKey and field 2 as TValue, each passed the part read so far, so a list
      // part grows with each repeated field 2.
      if (field == 1) key = ReadField(typeof(TKey), key, source);
      else if (field == 2) item = ReadField(typeof(TValue), item, source);
      else source.SkipField();
    }
    // The casts rely on ReadField returning the declared part type, or on the starting part when
    // its field never came.
    return new KeyValuePair<TKey, TValue>((TKey)key, (TValue)item);
  }
  /// <summary>
  /// Reads one field as type; a list gets the item appended (made when current is null).
  /// </summary>
  static object ReadField(System.Type type, object current, ProtoReader source) {
    // A scalar is read fresh and current is dropped, so when a scalar field repeats only its last
    // value is kept.
    if (type == typeof(string)) return source.ReadString();
    // These checks test the declared type, not the wire type, so each part must arrive in the
    // format WriteField gives that type.
    if (type == typeof(int)) return source.ReadInt32();
    if (type == typeof(float)) return source.ReadSingle();
    // The element type comes from the first generic argument, so a list part must be a generic
    // list type, as List<int>, List<string> and List<ScoreItemData> are.
    if (typeof(IList).IsAssignableFrom(type)) {
      // Activator.CreateInstance needs a public parameterless constructor, which List<T> has; the
      // list is made on the first item and reused for the rest.
      IList list = (IList)(current ?? System.Activator.CreateInstance(type));
      // Items are read with no current instance, so each entry becomes a separate value or a new
      // message, never merged into an earlier one.
      list.Add(ReadField(type.GetGenericArguments()[0], null, source));
      return list;
    }
    // A message part, such as VoiceClipData or BlackboardData, goes back to the library by key
    // with current passed along, so a repeated field merges into the same instance.
    return ProtoReader.ReadObject(current, KeyOf(type), source);
  }
  static int KeyOf(System.Type type) {
    // IndexOf compares types by equality, so closed generic types such as KeyValuePair<string,
    // int> and KeyValuePair<string, float> get different keys; for example,
    // typeof(KeyValuePair<int, int>) is found at 72, the last of the 73 entries.
    return System.Array.IndexOf(s_types, type);
  }
}
