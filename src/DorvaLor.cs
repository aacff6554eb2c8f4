public sealed partial class DorvaLor : ProtoBuf.Meta.TypeModel {
  /// <summary>
  /// Writes one object chosen by type key. Each case casts or unboxes value to the concrete type
  /// registered under that key, and the cast picks which Write overload the compiler calls. The
  /// writer goes along unchanged. Every case returns at once, so exactly one overload runs for each
  /// call.
  /// </summary>
  protected override void Serialize(int key, object value, ProtoBuf.ProtoWriter dest) {
    // Keys 0 to 72 form one table that the Deserialize switch shares. Each number must name the
    // same type in both switches, or data written as one type would be read back as another.
    // Adding a type means adding a case with the same new key to both switches.
    switch (key) {
      // For class types, a null value passes through the cast as null and reaches the overload. A
      // value whose runtime type does not match the key throws InvalidCastException here, before
      // anything is written.
      case 0: Write((global::Defiant.Data.AdventureCardData)value, dest); return;
      case 1: Write((global::Defiant.Data.TrialCardData)value, dest); return;
      case 2: Write((global::Defiant.Data.EncounterCardData)value, dest); return;
      case 3: Write((global::Defiant.Data.CompanionCardData)value, dest); return;
      case 4: Write((global::Defiant.Data.CardSortMethodEvenlyDistributeData)value, dest); return;
      case 5: Write((global::Defiant.Data.DungeonSizeEndlessData)value, dest); return;
      case 6: Write((global::Defiant.Data.DungeonSizeFitData)value, dest); return;
      // The key alone decides the overload, even when the runtime type of value would also match
      // another case. A CardData instance sent with key 7 always goes to the CardData overload.
      case 7: Write((global::Defiant.Data.CardData)value, dest); return;
      case 8: Write((global::Defiant.Data.AdventureData)value, dest); return;
      case 9: Write((global::Defiant.Data.AdventuresTrackingData)value, dest); return;
      case 10: Write((global::Defiant.Data.AdventureTrackingData)value, dest); return;
      case 11: Write((global::Defiant.Data.AnalyticsData)value, dest); return;
      case 12: Write((global::Defiant.Data.AnalyticsRewardDeckData)value, dest); return;
      case 13: Write((global::Defiant.Data.AnalyticsTrialOutcomeData)value, dest); return;
      case 14: Write((global::Defiant.Data.BlackboardData)value, dest); return;
      case 15: Write((global::Defiant.Data.BossCreatureSaveData)value, dest); return;
      case 16: Write((global::Defiant.Data.BossSaveData)value, dest); return;
      case 17: Write((global::Defiant.Data.CardSetData)value, dest); return;
      case 18: Write((global::Defiant.Data.CardSortMethodData)value, dest); return;
      case 19: Write((global::Defiant.Data.ChallengeData)value, dest); return;
      case 20: Write((global::Defiant.Data.ChallengeResultData)value, dest); return;
      case 21: Write((global::Defiant.Data.ChallengeSaveData)value, dest); return;
      case 22: Write((global::Defiant.Data.ChallengeStatsData)value, dest); return;
      case 23: Write((global::Defiant.Data.CombatStatsData)value, dest); return;
      case 24: Write((global::Defiant.Data.CompanionStatsData)value, dest); return;
      case 25: Write((global::Defiant.Data.CounterMetaModifierData)value, dest); return;
      case 26: Write((global::Defiant.Data.MetaModifierData)value, dest); return;
      case 27: Write((global::Defiant.Data.CustomisationData)value, dest); return;
      case 28: Write((global::Defiant.Data.DeckData)value, dest); return;
      case 29: Write((global::Defiant.Data.DungeonData)value, dest); return;
      case 30: Write((global::Defiant.Data.DungeonLevelData)value, dest); return;
      case 31: Write((global::Defiant.Data.DungeonSizeData)value, dest); return;
      case 32: Write((global::Defiant.Data.DungeonSizeFitComboData)value, dest); return;
      case 33: Write((global::Defiant.Data.EnumHintAttribute)value, dest); return;
      case 34: Write((global::Defiant.Data.EquipmentData)value, dest); return;
      case 35: Write((global::Defiant.Data.FactionRuleChangeData)value, dest); return;
      case 36: Write((global::Defiant.Data.GameData)value, dest); return;
      case 37: Write((global::Defiant.Data.KeyData)value, dest); return;
      case 38: Write((global::Defiant.Data.MapData)value, dest); return;
      case 39: Write((global::Defiant.Data.MapLayoutData)value, dest); return;
      // OrderMethodType is a nested enum, so this cast is an unboxing conversion. Unlike the class
      // cases above, value must be a non-null boxed enum here. Passing null fails at the cast and
      // never reaches Write.
      case 40: Write((global::Defiant.Data.MapLayoutData.OrderMethodType)value, dest); return;
      case 41: Write((global::Defiant.Data.MapSlotData)value, dest); return;
      case 42: Write((global::Defiant.Data.ModData)value, dest); return;
      case 43: Write((global::Defiant.Data.ObjectiveChannelData)value, dest); return;
      case 44: Write((global::Defiant.Data.ObjectiveData)value, dest); return;
      case 45: Write((global::Defiant.Data.PlayerData)value, dest); return;
      case 46: Write((global::Defiant.Data.PlayerDeckData)value, dest); return;
      case 47: Write((global::Defiant.Data.ProfileCollectionData)value, dest); return;
      case 48: Write((global::Defiant.Data.ProfileData)value, dest); return;
      case 49: Write((global::Defiant.Data.QuestCardMetaModifierData)value, dest); return;
      case 50: Write((global::Defiant.Data.RuleChangeData)value, dest); return;
      case 51: Write((global::Defiant.Data.SaveData)value, dest); return;
      case 52: Write((global::Defiant.Data.ScoreData)value, dest); return;
      case 53: Write((global::Defiant.Data.ScoreHistoryData)value, dest); return;
      case 54: Write((global::Defiant.Data.ScoreItemData)value, dest); return;
      case 55: Write((global::Defiant.Data.ShopData)value, dest); return;
      case 56: Write((global::Defiant.Data.SlotData)value, dest); return;
      case 57: Write((global::Defiant.Data.SpiceData)value, dest); return;
      case 58: Write((global::Defiant.Data.SuitData)value, dest); return;
      case 59: Write((global::Defiant.Data.TokenInstanceData)value, dest); return;
      case 60: Write((global::Defiant.Data.TokenOwnerData)value, dest); return;
      case 61: Write((global::Defiant.Data.TrialData)value, dest); return;
      case 62: Write((global::Defiant.Data.TrialOutcomeData)value, dest); return;
      case 63: Write((global::Defiant.Data.VoiceClipData)value, dest); return;
      // Keys 64 to 72 cover KeyValuePair instantiations, which are structs, so each cast unboxes.
      // Each one needs a non-null boxed pair with exactly these type arguments. For example, a
      // boxed KeyValuePair<string, int> will not unbox as KeyValuePair<string, float>.
      case 64: Write((global::System.Collections.Generic.KeyValuePair<string, global::System.Collections.Generic.List<int>>)value, dest); return;
      case 65: Write((global::System.Collections.Generic.KeyValuePair<string, int>)value, dest); return;
      case 66: Write((global::System.Collections.Generic.KeyValuePair<string, string>)value, dest); return;
      case 67: Write((global::System.Collections.Generic.KeyValuePair<string, float>)value, dest); return;
      case 68: Write((global::System.Collections.Generic.KeyValuePair<string, global::System.Collections.Generic.List<string>>)value, dest); return;
      case 69: Write((global::System.Collections.Generic.KeyValuePair<string, global::Defiant.Data.VoiceClipData>)value, dest); return;
      case 70: Write((global::System.Collections.Generic.KeyValuePair<string, global::Defiant.Data.BlackboardData>)value, dest); return;
      // Here the key type is int rather than string, and the value is a whole List of
      // ScoreItemData. The list is passed inside the pair, not copied element by element.
      case 71: Write((global::System.Collections.Generic.KeyValuePair<int, global::System.Collections.Generic.List<global::Defiant.Data.ScoreItemData>>)value, dest); return;
      case 72: Write((global::System.Collections.Generic.KeyValuePair<int, int>)value, dest); return;
      // A key outside 0 to 72 writes nothing and raises no error. A type missing from the table
      // therefore shows up only as data that is absent from the output.
      default: return;
    }
  }
  /// <summary>
  /// Reads one object chosen by type key. value is the existing instance or null, and it goes with
  /// the reader into the Read overload for the type under that key. Whatever that overload returns
  /// is handed back as object, boxed when it is a struct or enum.
  /// </summary>
  protected override object Deserialize(int key, object value, ProtoBuf.ProtoReader source) {
    // The numbering must match the Serialize switch case for case. Both switches rely on the same
    // key picking the same concrete type.
    switch(key) {
      // Class-typed cases cast a null value to null and pass it straight through. Creating an
      // instance when none exists is left to the Read overload.
      case 0: return Read((global::Defiant.Data.AdventureCardData)value, source);
      case 1: return Read((global::Defiant.Data.TrialCardData)value, source);
      case 2: return Read((global::Defiant.Data.EncounterCardData)value, source);
      case 3: return Read((global::Defiant.Data.CompanionCardData)value, source);
      case 4: return Read((global::Defiant.Data.CardSortMethodEvenlyDistributeData)value, source);
      case 5: return Read((global::Defiant.Data.DungeonSizeEndlessData)value, source);
      case 6: return Read((global::Defiant.Data.DungeonSizeFitData)value, source);
      case 7: return Read((global::Defiant.Data.CardData)value, source);
      case 8: return Read((global::Defiant.Data.AdventureData)value, source);
      case 9: return Read((global::Defiant.Data.AdventuresTrackingData)value, source);
      case 10: return Read((global::Defiant.Data.AdventureTrackingData)value, source);
      case 11: return Read((global::Defiant.Data.AnalyticsData)value, source);
      case 12: return Read((global::Defiant.Data.AnalyticsRewardDeckData)value, source);
      case 13: return Read((global::Defiant.Data.AnalyticsTrialOutcomeData)value, source);
      case 14: return Read((global::Defiant.Data.BlackboardData)value, source);
      case 15: return Read((global::Defiant.Data.BossCreatureSaveData)value, source);
      case 16: return Read((global::Defiant.Data.BossSaveData)value, source);
      case 17: return Read((global::Defiant.Data.CardSetData)value, source);
      case 18: return Read((global::Defiant.Data.CardSortMethodData)value, source);
      case 19: return Read((global::Defiant.Data.ChallengeData)value, source);
      case 20: return Read((global::Defiant.Data.ChallengeResultData)value, source);
      case 21: return Read((global::Defiant.Data.ChallengeSaveData)value, source);
      case 22: return Read((global::Defiant.Data.ChallengeStatsData)value, source);
      case 23: return Read((global::Defiant.Data.CombatStatsData)value, source);
      case 24: return Read((global::Defiant.Data.CompanionStatsData)value, source);
      case 25: return Read((global::Defiant.Data.CounterMetaModifierData)value, source);
      case 26: return Read((global::Defiant.Data.MetaModifierData)value, source);
      case 27: return Read((global::Defiant.Data.CustomisationData)value, source);
      case 28: return Read((global::Defiant.Data.DeckData)value, source);
      case 29: return Read((global::Defiant.Data.DungeonData)value, source);
      case 30: return Read((global::Defiant.Data.DungeonLevelData)value, source);
      case 31: return Read((global::Defiant.Data.DungeonSizeData)value, source);
      case 32: return Read((global::Defiant.Data.DungeonSizeFitComboData)value, source);
      case 33: return Read((global::Defiant.Data.EnumHintAttribute)value, source);
      case 34: return Read((global::Defiant.Data.EquipmentData)value, source);
      case 35: return Read((global::Defiant.Data.FactionRuleChangeData)value, source);
      case 36: return Read((global::Defiant.Data.GameData)value, source);
      case 37: return Read((global::Defiant.Data.KeyData)value, source);
      case 38: return Read((global::Defiant.Data.MapData)value, source);
      case 39: return Read((global::Defiant.Data.MapLayoutData)value, source);
      // Unboxing null to an enum would throw NullReferenceException, so a null value is first
      // replaced with the enum's zero value. A null value reaches Read as (OrderMethodType)0,
      // while a boxed existing value is unboxed as it is.
      case 40: return value == null ? Read((global::Defiant.Data.MapLayoutData.OrderMethodType)0, source) : Read((global::Defiant.Data.MapLayoutData.OrderMethodType)value, source);
      case 41: return Read((global::Defiant.Data.MapSlotData)value, source);
      case 42: return Read((global::Defiant.Data.ModData)value, source);
      case 43: return Read((global::Defiant.Data.ObjectiveChannelData)value, source);
      case 44: return Read((global::Defiant.Data.ObjectiveData)value, source);
      case 45: return Read((global::Defiant.Data.PlayerData)value, source);
      case 46: return Read((global::Defiant.Data.PlayerDeckData)value, source);
      case 47: return Read((global::Defiant.Data.ProfileCollectionData)value, source);
      case 48: return Read((global::Defiant.Data.ProfileData)value, source);
      case 49: return Read((global::Defiant.Data.QuestCardMetaModifierData)value, source);
      case 50: return Read((global::Defiant.Data.RuleChangeData)value, source);
      case 51: return Read((global::Defiant.Data.SaveData)value, source);
      case 52: return Read((global::Defiant.Data.ScoreData)value, source);
      case 53: return Read((global::Defiant.Data.ScoreHistoryData)value, source);
      case 54: return Read((global::Defiant.Data.ScoreItemData)value, source);
      case 55: return Read((global::Defiant.Data.ShopData)value, source);
      case 56: return Read((global::Defiant.Data.SlotData)value, source);
      case 57: return Read((global::Defiant.Data.SpiceData)value, source);
      case 58: return Read((global::Defiant.Data.SuitData)value, source);
      case 59: return Read((global::Defiant.Data.TokenInstanceData)value, source);
      case 60: return Read((global::Defiant.Data.TokenOwnerData)value, source);
      case 61: return Read((global::Defiant.Data.TrialData)value, source);
      case 62: return Read((global::Defiant.Data.TrialOutcomeData)value, source);
      case 63: return Read((global::Defiant.Data.VoiceClipData)value, source);
      // The struct pairs in keys 64 to 72 use the same null guard. A null value becomes a pair of
      // null or zero parts built here, which equals the default of that KeyValuePair; case 65, for
      // instance, starts from (null, 0). Structs are passed by value, so the result is carried
      // only by the pair that Read returns, which is then boxed.
      case 64: return value == null ? Read(new global::System.Collections.Generic.KeyValuePair<string, global::System.Collections.Generic.List<int>>(null, null), source) : Read((global::System.Collections.Generic.KeyValuePair<string, global::System.Collections.Generic.List<int>>)value, source);
      case 65: return value == null ? Read(new global::System.Collections.Generic.KeyValuePair<string, int>(null, 0), source) : Read((global::System.Collections.Generic.KeyValuePair<string, int>)value, source);
      case 66: return value == null ? Read(new global::System.Collections.Generic.KeyValuePair<string, string>(null, null), source) : Read((global::System.Collections.Generic.KeyValuePair<string, string>)value, source);
      // The float part starts at 0, converted from the int literal. The starting pair for a null
      // value is therefore (null, 0.0f).
      case 67: return value == null ? Read(new global::System.Collections.Generic.KeyValuePair<string, float>(null, 0), source) : Read((global::System.Collections.Generic.KeyValuePair<string, float>)value, source);
      case 68: return value == null ? Read(new global::System.Collections.Generic.KeyValuePair<string, global::System.Collections.Generic.List<string>>(null, null), source) : Read((global::System.Collections.Generic.KeyValuePair<string, global::System.Collections.Generic.List<string>>)value, source);
      case 69: return value == null ? Read(new global::System.Collections.Generic.KeyValuePair<string, global::Defiant.Data.VoiceClipData>(null, null), source) : Read((global::System.Collections.Generic.KeyValuePair<string, global::Defiant.Data.VoiceClipData>)value, source);
      case 70: return value == null ? Read(new global::System.Collections.Generic.KeyValuePair<string, global::Defiant.Data.BlackboardData>(null, null), source) : Read((global::System.Collections.Generic.KeyValuePair<string, global::Defiant.Data.BlackboardData>)value, source);
      // The int key starts at 0 and the list at null. Filling in the list is up to the Read
      // overload.
      case 71: return value == null ? Read(new global::System.Collections.Generic.KeyValuePair<int, global::System.Collections.Generic.List<global::Defiant.Data.ScoreItemData>>(0, null), source) : Read((global::System.Collections.Generic.KeyValuePair<int, global::System.Collections.Generic.List<global::Defiant.Data.ScoreItemData>>)value, source);
      // Both parts here are ints, so the starting pair is (0, 0).
      case 72: return value == null ? Read(new global::System.Collections.Generic.KeyValuePair<int, int>(0, 0), source) : Read((global::System.Collections.Generic.KeyValuePair<int, int>)value, source);
      // An unknown key returns null without touching source. The caller cannot tell this apart
      // from a read that produced null.
      default: return null;
    }
  }
  /// <summary>
  /// Performs case 40's null guard without going through the key switch. default(OrderMethodType)
  /// is the same zero value that case 40 builds by casting 0, so both routes start a null read from
  /// the same value.
  /// </summary>
  internal static object ReadOrderMethodType(object value, ProtoBuf.ProtoReader source) {
    return value == null ? Read(default(global::Defiant.Data.MapLayoutData.OrderMethodType), source) : Read((global::Defiant.Data.MapLayoutData.OrderMethodType)value, source);
  }
  /// <summary>
  /// Mirrors case 64. The default of this pair has a null string key and a null List&lt;int&gt;,
  /// the same as the (null, null) the switch builds.
  /// </summary>
  internal static object ReadStringIntListPair(object value, ProtoBuf.ProtoReader source) {
    return value == null ? Read(default(global::System.Collections.Generic.KeyValuePair<string, global::System.Collections.Generic.List<int>>), source) : Read((global::System.Collections.Generic.KeyValuePair<string, global::System.Collections.Generic.List<int>>)value, source);
  }
  /// <summary>
  /// Mirrors case 65. The default pair is (null, 0), so a null value starts from an empty key and a
  /// zero count.
  /// </summary>
  internal static object ReadStringIntPair(object value, ProtoBuf.ProtoReader source) {
    return value == null ? Read(default(global::System.Collections.Generic.KeyValuePair<string, int>), source) : Read((global::System.Collections.Generic.KeyValuePair<string, int>)value, source);
  }
  /// <summary>
  /// Mirrors case 66. Both string parts of the default pair are null, like the explicit (null,
  /// null) in the switch.
  /// </summary>
  internal static object ReadStringStringPair(object value, ProtoBuf.ProtoReader source) {
    return value == null ? Read(default(global::System.Collections.Generic.KeyValuePair<string, string>), source) : Read((global::System.Collections.Generic.KeyValuePair<string, string>)value, source);
  }
  /// <summary>
  /// Mirrors case 67. The default float is 0.0f, which matches the zero the switch converts from an
  /// int literal.
  /// </summary>
  internal static object ReadStringFloatPair(object value, ProtoBuf.ProtoReader source) {
    return value == null ? Read(default(global::System.Collections.Generic.KeyValuePair<string, float>), source) : Read((global::System.Collections.Generic.KeyValuePair<string, float>)value, source);
  }
  /// <summary>
  /// Mirrors case 68. The default pair holds a null key and a null List&lt;string&gt;.
  /// </summary>
  internal static object ReadStringStringListPair(object value, ProtoBuf.ProtoReader source) {
    return value == null ? Read(default(global::System.Collections.Generic.KeyValuePair<string, global::System.Collections.Generic.List<string>>), source) : Read((global::System.Collections.Generic.KeyValuePair<string, global::System.Collections.Generic.List<string>>)value, source);
  }
  /// <summary>
  /// Mirrors case 69. VoiceClipData is the same class written under key 63, and the default pair
  /// holds null for both the key and the clip.
  /// </summary>
  internal static object ReadStringVoiceClipPair(object value, ProtoBuf.ProtoReader source) {
    return value == null ? Read(default(global::System.Collections.Generic.KeyValuePair<string, global::Defiant.Data.VoiceClipData>), source) : Read((global::System.Collections.Generic.KeyValuePair<string, global::Defiant.Data.VoiceClipData>)value, source);
  }
  /// <summary>
  /// Mirrors case 70. The BlackboardData part is the type keyed 14, and it starts as null with a
  /// null string key.
  /// </summary>
  internal static object ReadStringBlackboardPair(object value, ProtoBuf.ProtoReader source) {
    return value == null ? Read(default(global::System.Collections.Generic.KeyValuePair<string, global::Defiant.Data.BlackboardData>), source) : Read((global::System.Collections.Generic.KeyValuePair<string, global::Defiant.Data.BlackboardData>)value, source);
  }
  /// <summary>
  /// Mirrors case 71. The default pair is (0, null), so the int key starts at zero and the
  /// ScoreItemData list is absent.
  /// </summary>
  internal static object ReadIntScoreItemListPair(object value, ProtoBuf.ProtoReader source) {
    return value == null ? Read(default(global::System.Collections.Generic.KeyValuePair<int, global::System.Collections.Generic.List<global::Defiant.Data.ScoreItemData>>), source) : Read((global::System.Collections.Generic.KeyValuePair<int, global::System.Collections.Generic.List<global::Defiant.Data.ScoreItemData>>)value, source);
  }
  /// <summary>
  /// Mirrors case 72, where the default is (0, 0). These helpers and the switch build their
  /// starting values separately, so a change to either must be copied to the other to keep both
  /// routes equal.
  /// </summary>
  internal static object ReadIntIntPair(object value, ProtoBuf.ProtoReader source) {
    return value == null ? Read(default(global::System.Collections.Generic.KeyValuePair<int, int>), source) : Read((global::System.Collections.Generic.KeyValuePair<int, int>)value, source);
  }
}
