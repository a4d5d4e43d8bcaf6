/*
 * Holds one nullable slot per payload type, each mapped by protobuf-net to a fixed field number. A
 * sender fills the slots it needs, and a receiver checks which slots came back non-null. Every
 * slot is optional and defaults to null, and protobuf-net writes only non-null slots, so an
 * envelope costs bytes only for what it carries. Field numbers are grouped by name prefix: player
 * from 99, store from 201, session from 300, bet from 421, friend from 501, follow from 601, and
 * onward up to 11002. Field numbers read from the wire that match no slot are kept in the
 * extension object at the end and written back when the object is serialized again.
 */
using System;
using System.ComponentModel;
namespace net.velmevel.proto
{
  /// <summary>
  /// The contract name is used when protobuf-net exports a schema. Binary encoding depends only on
  /// the ProtoMember numbers below, so renaming the C# class leaves the bytes unchanged.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"MessageBody")]
  [Serializable]
  public class MessageBody : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The null initializer matches the DefaultValue(null) below, and the two should stay in
    /// agreement, because protobuf-net compares a member against its DefaultValue when deciding
    /// whether to omit it.
    /// </summary>
    private MsgPlayerPushEventNty _playerPushEventNty = null;
    
    /// <summary>
    /// Tag 99 is the lowest number in this contract. Its wire key is 99 shifted left three bits
    /// plus wire type 2 for a length-delimited sub-message, which gives 794 and the varint bytes
    /// 0x9A 0x06. Only field numbers 1 to 15 fit in a one-byte key, so every tag here takes at
    /// least two bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(99, IsRequired = false, Name=@"playerPushEventNty", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public MsgPlayerPushEventNty playerPushEventNty
    {
      // Returns null when the received bytes did not include tag 99, so callers test for null to
      // learn whether this payload arrived.
      get { return _playerPushEventNty; }
      // Assigning null drops the payload from the next serialization. Assigning an empty instance
      // still writes the key plus a zero length, so a receiver sees a non-null object.
      set { _playerPushEventNty = value; }
    }

    /// <summary>
    /// Tags 100 through 121 form a contiguous run of player slots whose names alternate between Req
    /// and Rsp endings. playerPushEventNty at 99 stands outside that alternation.
    /// </summary>
    private MsgPlayerLoadReq _playerLoadReq = null;
    
    /// <summary>
    /// An empty instance in this slot serializes to three bytes: the key 802 as 0xA2 0x06, then the
    /// length 0x00. A reader then gets a non-null object with every inner field at its default.
    /// </summary>
    [global::ProtoBuf.ProtoMember(100, IsRequired = false, Name=@"playerLoadReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public MsgPlayerLoadReq playerLoadReq
    {
      get { return _playerLoadReq; }
      set { _playerLoadReq = value; }
    }

    private MsgPlayerLoadRsp _playerLoadRsp = null;
    
    /// <summary>
    /// The key for tag 101 is 810, encoded as 0xAA 0x06. A 200-byte inner message adds the length
    /// varint 0xC8 0x01, so this slot alone would take 2 + 2 + 200 = 204 bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(101, IsRequired = false, Name=@"playerLoadRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public MsgPlayerLoadRsp playerLoadRsp
    {
      get { return _playerLoadRsp; }
      set { _playerLoadRsp = value; }
    }

    private MsgPlayerSetNameReq _playerSetNameReq = null;
    
    /// <summary>
    /// DataFormat.Default on a class-typed member means a nested length-delimited message rather
    /// than a group, and every slot in this class uses that format.
    /// </summary>
    [global::ProtoBuf.ProtoMember(102, IsRequired = false, Name=@"playerSetNameReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public MsgPlayerSetNameReq playerSetNameReq
    {
      get { return _playerSetNameReq; }
      set { _playerSetNameReq = value; }
    }

    private MsgPlayerSetNameRsp _playerSetNameRsp = null;
    
    /// <summary>
    /// IsRequired = false lets protobuf-net skip the member when it holds its default, which is
    /// null here. Turning it on would make the library always emit the member.
    /// </summary>
    [global::ProtoBuf.ProtoMember(103, IsRequired = false, Name=@"playerSetNameRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public MsgPlayerSetNameRsp playerSetNameRsp
    {
      get { return _playerSetNameRsp; }
      set { _playerSetNameRsp = value; }
    }

    private MsgPlayerAvailableCoursesReq _playerAvailableCoursesReq = null;
    
    /// <summary>
    /// Renumbering any tag breaks decoding against peers that still use the old number. Their bytes
    /// would land in a different slot or in the extension object, so a tag once used must stay
    /// fixed.
    /// </summary>
    [global::ProtoBuf.ProtoMember(104, IsRequired = false, Name=@"playerAvailableCoursesReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public MsgPlayerAvailableCoursesReq playerAvailableCoursesReq
    {
      get { return _playerAvailableCoursesReq; }
      set { _playerAvailableCoursesReq = value; }
    }

    private MsgPlayerAvailableCoursesRsp _playerAvailableCoursesRsp = null;
    
    /// <summary>
    /// The Name string matters only for schema export and name-based tooling. Changing it alters no
    /// bytes in the binary format, while changing 105 would.
    /// </summary>
    [global::ProtoBuf.ProtoMember(105, IsRequired = false, Name=@"playerAvailableCoursesRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public MsgPlayerAvailableCoursesRsp playerAvailableCoursesRsp
    {
      get { return _playerAvailableCoursesRsp; }
      set { _playerAvailableCoursesRsp = value; }
    }

    private MsgPlayerSelectCourseReq _playerSelectCourseReq = null;
    
    /// <summary>
    /// Slots hold plain references, so one MessageBody can be reused by reassigning slots. Any slot
    /// left over from an earlier use is sent again on the next write unless it is set back to null.
    /// </summary>
    [global::ProtoBuf.ProtoMember(106, IsRequired = false, Name=@"playerSelectCourseReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public MsgPlayerSelectCourseReq playerSelectCourseReq
    {
      get { return _playerSelectCourseReq; }
      set { _playerSelectCourseReq = value; }
    }

    private MsgPlayerSelectCourseRsp _playerSelectCourseRsp = null;
    
    [global::ProtoBuf.ProtoMember(107, IsRequired = false, Name=@"playerSelectCourseRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public MsgPlayerSelectCourseRsp playerSelectCourseRsp
    {
      get { return _playerSelectCourseRsp; }
      set { _playerSelectCourseRsp = value; }
    }

    /// <summary>
    /// Field order in this class has no effect on decoding, since protobuf readers accept fields in
    /// any order on the wire.
    /// </summary>
    private MsgPlayerMatchPollReq _playerMatchPollReq = null;
    
    /// <summary>
    /// When the same tag appears twice in one input, protobuf-net merges the second sub-message
    /// into the object built from the first rather than replacing it, following protobuf merge
    /// rules.
    /// </summary>
    [global::ProtoBuf.ProtoMember(108, IsRequired = false, Name=@"playerMatchPollReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public MsgPlayerMatchPollReq playerMatchPollReq
    {
      get { return _playerMatchPollReq; }
      set { _playerMatchPollReq = value; }
    }

    private MsgPlayerMatchPollRsp _playerMatchPollRsp = null;
    
    [global::ProtoBuf.ProtoMember(109, IsRequired = false, Name=@"playerMatchPollRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public MsgPlayerMatchPollRsp playerMatchPollRsp
    {
      get { return _playerMatchPollRsp; }
      set { _playerMatchPollRsp = value; }
    }

    private MsgPlayerGolfRewardsReq _playerGolfRewardsReq = null;
    
    [global::ProtoBuf.ProtoMember(110, IsRequired = false, Name=@"playerGolfRewardsReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public MsgPlayerGolfRewardsReq playerGolfRewardsReq
    {
      get { return _playerGolfRewardsReq; }
      set { _playerGolfRewardsReq = value; }
    }

    private MsgPlayerGolfRewardsRsp _playerGolfRewardsRsp = null;
    
    [global::ProtoBuf.ProtoMember(111, IsRequired = false, Name=@"playerGolfRewardsRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public MsgPlayerGolfRewardsRsp playerGolfRewardsRsp
    {
      get { return _playerGolfRewardsRsp; }
      set { _playerGolfRewardsRsp = value; }
    }

    private MsgPlayerSelectWatchChannelReq _playerSelectWatchChannelReq = null;
    
    /// <summary>
    /// Because 99 through 121 are all taken, a new player slot cannot be placed inside this run
    /// without renumbering. A new member needs an unused number elsewhere.
    /// </summary>
    [global::ProtoBuf.ProtoMember(112, IsRequired = false, Name=@"playerSelectWatchChannelReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public MsgPlayerSelectWatchChannelReq playerSelectWatchChannelReq
    {
      get { return _playerSelectWatchChannelReq; }
      set { _playerSelectWatchChannelReq = value; }
    }

    private MsgPlayerSelectWatchChannelRsp _playerSelectWatchChannelRsp = null;
    
    [global::ProtoBuf.ProtoMember(113, IsRequired = false, Name=@"playerSelectWatchChannelRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public MsgPlayerSelectWatchChannelRsp playerSelectWatchChannelRsp
    {
      get { return _playerSelectWatchChannelRsp; }
      set { _playerSelectWatchChannelRsp = value; }
    }

    /// <summary>
    /// A getter never creates an instance. Reading this property on an envelope that lacked tag 114
    /// returns null, and chaining a member access on that null throws NullReferenceException.
    /// </summary>
    private MsgPlayerGetPlayerReq _playerGetPlayerReq = null;
    
    [global::ProtoBuf.ProtoMember(114, IsRequired = false, Name=@"playerGetPlayerReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public MsgPlayerGetPlayerReq playerGetPlayerReq
    {
      get { return _playerGetPlayerReq; }
      set { _playerGetPlayerReq = value; }
    }

    private MsgPlayerGetPlayerRsp _playerGetPlayerRsp = null;
    
    [global::ProtoBuf.ProtoMember(115, IsRequired = false, Name=@"playerGetPlayerRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public MsgPlayerGetPlayerRsp playerGetPlayerRsp
    {
      get { return _playerGetPlayerRsp; }
      set { _playerGetPlayerRsp = value; }
    }

    private MsgPlayerSetMessageReq _playerSetMessageReq = null;
    
    [global::ProtoBuf.ProtoMember(116, IsRequired = false, Name=@"playerSetMessageReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public MsgPlayerSetMessageReq playerSetMessageReq
    {
      get { return _playerSetMessageReq; }
      set { _playerSetMessageReq = value; }
    }

    private MsgPlayerSetMessageRsp _playerSetMessageRsp = null;
    
    [global::ProtoBuf.ProtoMember(117, IsRequired = false, Name=@"playerSetMessageRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public MsgPlayerSetMessageRsp playerSetMessageRsp
    {
      get { return _playerSetMessageRsp; }
      set { _playerSetMessageRsp = value; }
    }

    /// <summary>
    /// The setter stores the reference it is given. Any change made to that object before the
    /// envelope is serialized is therefore also sent.
    /// </summary>
    private MsgPlayerSoftCurrencyReq _playerSoftCurrencyReq = null;
    
    [global::ProtoBuf.ProtoMember(118, IsRequired = false, Name=@"playerSoftCurrencyReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public MsgPlayerSoftCurrencyReq playerSoftCurrencyReq
    {
      get { return _playerSoftCurrencyReq; }
      set { _playerSoftCurrencyReq = value; }
    }

    private MsgPlayerSoftCurrencyRsp _playerSoftCurrencyRsp = null;
    
    [global::ProtoBuf.ProtoMember(119, IsRequired = false, Name=@"playerSoftCurrencyRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public MsgPlayerSoftCurrencyRsp playerSoftCurrencyRsp
    {
      get { return _playerSoftCurrencyRsp; }
      set { _playerSoftCurrencyRsp = value; }
    }

    private MsgPlayerSetAvatarReq _playerSetAvatarReq = null;
    
    [global::ProtoBuf.ProtoMember(120, IsRequired = false, Name=@"playerSetAvatarReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public MsgPlayerSetAvatarReq playerSetAvatarReq
    {
      get { return _playerSetAvatarReq; }
      set { _playerSetAvatarReq = value; }
    }

    /// <summary>
    /// This backing field and its property spell the suffix RSP, unlike every other Rsp member
    /// here. Code that looks up slots by name must use this spelling as it stands.
    /// </summary>
    private MsgPlayerSetAvatarRsp _playerSetAvatarRSP = null;
    

    /// <summary>
    /// Tag 121 closes the player run; its key 970 encodes as 0xCA 0x07. The Name also keeps RSP, so
    /// a schema exported by name shows it that way.
    /// </summary>
    [global::ProtoBuf.ProtoMember(121, IsRequired = false, Name=@"playerSetAvatarRSP", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public MsgPlayerSetAvatarRsp playerSetAvatarRSP
    {
      get { return _playerSetAvatarRSP; }
      set { _playerSetAvatarRSP = value; }
    }

    /// <summary>
    /// A second range opens at 150 after the unused numbers 122 to 149. If a peer sends a tag from
    /// such a gap, it is kept in extensionObject rather than dropped.
    /// </summary>
    private MsgGameDataUpdateNty _gameDataUpdateNty = null;
    
    /// <summary>
    /// The key for tag 150 is 1202, encoded as 0xB2 0x09.
    /// </summary>
    [global::ProtoBuf.ProtoMember(150, IsRequired = false, Name=@"gameDataUpdateNty", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public MsgGameDataUpdateNty gameDataUpdateNty
    {
      get { return _gameDataUpdateNty; }
      set { _gameDataUpdateNty = value; }
    }

    /// <summary>
    /// Tags 151 and 152 continue directly after gameDataUpdateNty as a Req and Rsp pair by name.
    /// Nothing in this class links the two, so the pairing exists only in calling code.
    /// </summary>
    private MsgUpdateRealTimeReq _updateRealTimeReq = null;
    
    [global::ProtoBuf.ProtoMember(151, IsRequired = false, Name=@"updateRealTimeReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public MsgUpdateRealTimeReq updateRealTimeReq
    {
      get { return _updateRealTimeReq; }
      set { _updateRealTimeReq = value; }
    }

    private MsgUpdateRealTimeRsp _updateRealTimeRsp = null;
    
    [global::ProtoBuf.ProtoMember(152, IsRequired = false, Name=@"updateRealTimeRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public MsgUpdateRealTimeRsp updateRealTimeRsp
    {
      get { return _updateRealTimeRsp; }
      set { _updateRealTimeRsp = value; }
    }

    /// <summary>
    /// biLog at 160 has no Req, Rsp or Nty suffix and no partner slot. It sits alone between the
    /// 150 range and the store range.
    /// </summary>
    private MsgBiLog _biLog = null;
    
    /// <summary>
    /// The key 1282 for tag 160 encodes as 0x82 0x0A. Every tag up to 2047 keeps a two-byte key,
    /// because 2047 × 8 + 2 = 16378 stays below the 16384 that two varint bytes can hold.
    /// </summary>
    [global::ProtoBuf.ProtoMember(160, IsRequired = false, Name=@"biLog", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public MsgBiLog biLog
    {
      get { return _biLog; }
      set { _biLog = value; }
    }

    /// <summary>
    /// Store slots run from 201 to 206 as three Req and Rsp pairs by name, leaving 161 to 200
    /// unused.
    /// </summary>
    private MsgStoreUpdateReq _storeUpdateReq = null;
    
    /// <summary>
    /// Tag 201 has key 1610, encoded as 0xCA 0x0C.
    /// </summary>
    [global::ProtoBuf.ProtoMember(201, IsRequired = false, Name=@"storeUpdateReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public MsgStoreUpdateReq storeUpdateReq
    {
      get { return _storeUpdateReq; }
      set { _storeUpdateReq = value; }
    }

    private MsgStoreUpdateRsp _storeUpdateRsp = null;
    
    [global::ProtoBuf.ProtoMember(202, IsRequired = false, Name=@"storeUpdateRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public MsgStoreUpdateRsp storeUpdateRsp
    {
      get { return _storeUpdateRsp; }
      set { _storeUpdateRsp = value; }
    }

    private MsgStoreBuyReq _storeBuyReq = null;
    
    [global::ProtoBuf.ProtoMember(203, IsRequired = false, Name=@"storeBuyReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public MsgStoreBuyReq storeBuyReq
    {
      get { return _storeBuyReq; }
      set { _storeBuyReq = value; }
    }

    private MsgStoreBuyRsp _storeBuyRsp = null;
    
    [global::ProtoBuf.ProtoMember(204, IsRequired = false, Name=@"storeBuyRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public MsgStoreBuyRsp storeBuyRsp
    {
      get { return _storeBuyRsp; }
      set { _storeBuyRsp = value; }
    }

    private MsgStoreEquipReq _storeEquipReq = null;
    
    [global::ProtoBuf.ProtoMember(205, IsRequired = false, Name=@"storeEquipReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public MsgStoreEquipReq storeEquipReq
    {
      get { return _storeEquipReq; }
      set { _storeEquipReq = value; }
    }

    private MsgStoreEquipRsp _storeEquipRsp = null;
    
    [global::ProtoBuf.ProtoMember(206, IsRequired = false, Name=@"storeEquipRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public MsgStoreEquipRsp storeEquipRsp
    {
      get { return _storeEquipRsp; }
      set { _storeEquipRsp = value; }
    }

    /// <summary>
    /// Session slots use 300 to 305, again as three Req and Rsp pairs by name.
    /// </summary>
    private MsgSessionCreateServerReq _sessionCreateServerReq = null;
    
    /// <summary>
    /// Tag 300 gives key 2402, encoded as 0xE2 0x12.
    /// </summary>
    [global::ProtoBuf.ProtoMember(300, IsRequired = false, Name=@"sessionCreateServerReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public MsgSessionCreateServerReq sessionCreateServerReq
    {
      get { return _sessionCreateServerReq; }
      set { _sessionCreateServerReq = value; }
    }

    private MsgSessionCreateServerRsp _sessionCreateServerRsp = null;
    
    [global::ProtoBuf.ProtoMember(301, IsRequired = false, Name=@"sessionCreateServerRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public MsgSessionCreateServerRsp sessionCreateServerRsp
    {
      get { return _sessionCreateServerRsp; }
      set { _sessionCreateServerRsp = value; }
    }

    private MsgSessionQueryServerReq _sessionQueryServerReq = null;
    
    [global::ProtoBuf.ProtoMember(302, IsRequired = false, Name=@"sessionQueryServerReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public MsgSessionQueryServerReq sessionQueryServerReq
    {
      get { return _sessionQueryServerReq; }
      set { _sessionQueryServerReq = value; }
    }

    private MsgSessionQueryServerRsp _sessionQueryServerRsp = null;
    
    [global::ProtoBuf.ProtoMember(303, IsRequired = false, Name=@"sessionQueryServerRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public MsgSessionQueryServerRsp sessionQueryServerRsp
    {
      get { return _sessionQueryServerRsp; }
      set { _sessionQueryServerRsp = value; }
    }

    private MsgSessionCreatePlayerReq _sessionCreatePlayerReq = null;
    
    [global::ProtoBuf.ProtoMember(304, IsRequired = false, Name=@"sessionCreatePlayerReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public MsgSessionCreatePlayerReq sessionCreatePlayerReq
    {
      get { return _sessionCreatePlayerReq; }
      set { _sessionCreatePlayerReq = value; }
    }

    private MsgSessionCreatePlayerRsp _sessionCreatePlayerRsp = null;
    
    [global::ProtoBuf.ProtoMember(305, IsRequired = false, Name=@"sessionCreatePlayerRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public MsgSessionCreatePlayerRsp sessionCreatePlayerRsp
    {
      get { return _sessionCreatePlayerRsp; }
      set { _sessionCreatePlayerRsp = value; }
    }

    /// <summary>
    /// Bet slots begin at 421, so 306 to 420 carry nothing in this contract.
    /// </summary>
    private MsgBetJoinBetReq _betJoinBetReq = null;
    
    /// <summary>
    /// The key 3370 for tag 421 encodes as 0xAA 0x1A.
    /// </summary>
    [global::ProtoBuf.ProtoMember(421, IsRequired = false, Name=@"betJoinBetReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public MsgBetJoinBetReq betJoinBetReq
    {
      get { return _betJoinBetReq; }
      set { _betJoinBetReq = value; }
    }

    private MsgBetJoinBetRsp _betJoinBetRsp = null;
    
    [global::ProtoBuf.ProtoMember(422, IsRequired = false, Name=@"betJoinBetRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public MsgBetJoinBetRsp betJoinBetRsp
    {
      get { return _betJoinBetRsp; }
      set { _betJoinBetRsp = value; }
    }

    private MsgBetCancelBetReq _betCancelBetReq = null;
    
    [global::ProtoBuf.ProtoMember(423, IsRequired = false, Name=@"betCancelBetReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public MsgBetCancelBetReq betCancelBetReq
    {
      get { return _betCancelBetReq; }
      set { _betCancelBetReq = value; }
    }

    private MsgBetCancelBetRsp _betCancelBetRsp = null;
    
    [global::ProtoBuf.ProtoMember(424, IsRequired = false, Name=@"betCancelBetRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public MsgBetCancelBetRsp betCancelBetRsp
    {
      get { return _betCancelBetRsp; }
      set { _betCancelBetRsp = value; }
    }

    private MsgBetReceiveRewardReq _betReceiveRewardReq = null;
    
    [global::ProtoBuf.ProtoMember(425, IsRequired = false, Name=@"betReceiveRewardReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public MsgBetReceiveRewardReq betReceiveRewardReq
    {
      get { return _betReceiveRewardReq; }
      set { _betReceiveRewardReq = value; }
    }

    private MsgBetReceiveRewardRsp _betReceiveRewardRsp = null;
    
    [global::ProtoBuf.ProtoMember(426, IsRequired = false, Name=@"betReceiveRewardRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public MsgBetReceiveRewardRsp betReceiveRewardRsp
    {
      get { return _betReceiveRewardRsp; }
      set { _betReceiveRewardRsp = value; }
    }

    private MsgBetSyncDataReq _betSyncDataReq = null;
    
    [global::ProtoBuf.ProtoMember(427, IsRequired = false, Name=@"betSyncDataReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public MsgBetSyncDataReq betSyncDataReq
    {
      get { return _betSyncDataReq; }
      set { _betSyncDataReq = value; }
    }

    private MsgBetSyncDataRsp _betSyncDataRsp = null;
    
    [global::ProtoBuf.ProtoMember(428, IsRequired = false, Name=@"betSyncDataRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public MsgBetSyncDataRsp betSyncDataRsp
    {
      get { return _betSyncDataRsp; }
      set { _betSyncDataRsp = value; }
    }

    /// <summary>
    /// Tags 429 and 430 close the bet range, which is ten consecutive numbers from 421 through 430.
    /// </summary>
    private MsgBetAutoBetReq _betAutoBetReq = null;
    
    [global::ProtoBuf.ProtoMember(429, IsRequired = false, Name=@"betAutoBetReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public MsgBetAutoBetReq betAutoBetReq
    {
      get { return _betAutoBetReq; }
      set { _betAutoBetReq = value; }
    }

    private MsgBetAutoBetRsp _betAutoBetRsp = null;
    
    [global::ProtoBuf.ProtoMember(430, IsRequired = false, Name=@"betAutoBetRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public MsgBetAutoBetRsp betAutoBetRsp
    {
      get { return _betAutoBetRsp; }
      set { _betAutoBetRsp = value; }
    }

    /// <summary>
    /// Friend slots occupy 501 to 512 with 510 absent. removeFriendReq at 509 has no Rsp member
    /// beside it.
    /// </summary>
    private MsgFriendListReq _friendListReq = null;
    
    /// <summary>
    /// Tag 501 has key 4010, encoded as 0xAA 0x1F.
    /// </summary>
    [global::ProtoBuf.ProtoMember(501, IsRequired = false, Name=@"friendListReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public MsgFriendListReq friendListReq
    {
      get { return _friendListReq; }
      set { _friendListReq = value; }
    }

    private MsgFriendListRsp _friendListRsp = null;
    
    [global::ProtoBuf.ProtoMember(502, IsRequired = false, Name=@"friendListRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public MsgFriendListRsp friendListRsp
    {
      get { return _friendListRsp; }
      set { _friendListRsp = value; }
    }

    private MsgApplyFriendReq _applyFriendReq = null;
    
    [global::ProtoBuf.ProtoMember(503, IsRequired = false, Name=@"applyFriendReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public MsgApplyFriendReq applyFriendReq
    {
      get { return _applyFriendReq; }
      set { _applyFriendReq = value; }
    }

    private MsgApplyFriendRsp _applyFriendRsp = null;
    
    [global::ProtoBuf.ProtoMember(504, IsRequired = false, Name=@"applyFriendRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public MsgApplyFriendRsp applyFriendRsp
    {
      get { return _applyFriendRsp; }
      set { _applyFriendRsp = value; }
    }

    private MsgApplyFriendReplyReq _applyFriendReplyReq = null;
    
    [global::ProtoBuf.ProtoMember(505, IsRequired = false, Name=@"applyFriendReplyReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public MsgApplyFriendReplyReq applyFriendReplyReq
    {
      get { return _applyFriendReplyReq; }
      set { _applyFriendReplyReq = value; }
    }

    private MsgApplyFriendReplyRsp _applyFriendReplyRsp = null;
    
    [global::ProtoBuf.ProtoMember(506, IsRequired = false, Name=@"applyFriendReplyRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public MsgApplyFriendReplyRsp applyFriendReplyRsp
    {
      get { return _applyFriendReplyRsp; }
      set { _applyFriendReplyRsp = value; }
    }

    private MsgApplyFriendListReq _applyFriendListReq = null;
    
    [global::ProtoBuf.ProtoMember(507, IsRequired = false, Name=@"applyFriendListReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public MsgApplyFriendListReq applyFriendListReq
    {
      get { return _applyFriendListReq; }
      set { _applyFriendListReq = value; }
    }

    private MsgApplyFriendListRsp _applyFriendListRsp = null;
    
    [global::ProtoBuf.ProtoMember(508, IsRequired = false, Name=@"applyFriendListRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public MsgApplyFriendListRsp applyFriendListRsp
    {
      get { return _applyFriendListRsp; }
      set { _applyFriendListRsp = value; }
    }

    private MsgRemoveFriendReq _removeFriendReq = null;
    
    [global::ProtoBuf.ProtoMember(509, IsRequired = false, Name=@"removeFriendReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public MsgRemoveFriendReq removeFriendReq
    {
      get { return _removeFriendReq; }
      set { _removeFriendReq = value; }
    }

    /// <summary>
    /// searchFriendReq resumes at 511, right after the skipped 510. A field numbered 510 arriving
    /// from a peer would be held in extensionObject.
    /// </summary>
    private MsgSearchFriendReq _searchFriendReq = null;
    
    [global::ProtoBuf.ProtoMember(511, IsRequired = false, Name=@"searchFriendReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public MsgSearchFriendReq searchFriendReq
    {
      get { return _searchFriendReq; }
      set { _searchFriendReq = value; }
    }

    private MsgSearchFriendRsp _searchFriendRsp = null;
    
    [global::ProtoBuf.ProtoMember(512, IsRequired = false, Name=@"searchFriendRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public MsgSearchFriendRsp searchFriendRsp
    {
      get { return _searchFriendRsp; }
      set { _searchFriendRsp = value; }
    }

    /// <summary>
    /// Follow slots use 601 to 611, and followSuggestNty at 609 is the only member in this run
    /// ending in Nty.
    /// </summary>
    private MsgFollowReq _followReq = null;
    
    /// <summary>
    /// The key for tag 601 is 4810, encoded as 0xCA 0x25.
    /// </summary>
    [global::ProtoBuf.ProtoMember(601, IsRequired = false, Name=@"followReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public MsgFollowReq followReq
    {
      get { return _followReq; }
      set { _followReq = value; }
    }

    private MsgFollowRsp _followRsp = null;
    
    [global::ProtoBuf.ProtoMember(602, IsRequired = false, Name=@"followRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public MsgFollowRsp followRsp
    {
      get { return _followRsp; }
      set { _followRsp = value; }
    }

    private MsgUnfollowReq _unfollowReq = null;
    
    [global::ProtoBuf.ProtoMember(603, IsRequired = false, Name=@"unfollowReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public MsgUnfollowReq unfollowReq
    {
      get { return _unfollowReq; }
      set { _unfollowReq = value; }
    }

    private MsgUnfollowRsp _unfollowRsp = null;
    
    [global::ProtoBuf.ProtoMember(604, IsRequired = false, Name=@"unfollowRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public MsgUnfollowRsp unfollowRsp
    {
      get { return _unfollowRsp; }
      set { _unfollowRsp = value; }
    }

    private MsgFollowListReq _followListReq = null;
    
    [global::ProtoBuf.ProtoMember(605, IsRequired = false, Name=@"followListReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public MsgFollowListReq followListReq
    {
      get { return _followListReq; }
      set { _followListReq = value; }
    }

    private MsgFollowListRsp _followListRsp = null;
    
    [global::ProtoBuf.ProtoMember(606, IsRequired = false, Name=@"followListRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public MsgFollowListRsp followListRsp
    {
      get { return _followListRsp; }
      set { _followListRsp = value; }
    }

    private MsgFollowerListReq _followerListReq = null;
    
    [global::ProtoBuf.ProtoMember(607, IsRequired = false, Name=@"followerListReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public MsgFollowerListReq followerListReq
    {
      get { return _followerListReq; }
      set { _followerListReq = value; }
    }

    private MsgFollowerListRsp _followerListRsp = null;
    
    [global::ProtoBuf.ProtoMember(608, IsRequired = false, Name=@"followerListRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public MsgFollowerListRsp followerListRsp
    {
      get { return _followerListRsp; }
      set { _followerListRsp = value; }
    }

    private MsgFollowSuggestNty _followSuggestNty = null;
    
    [global::ProtoBuf.ProtoMember(609, IsRequired = false, Name=@"followSuggestNty", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public MsgFollowSuggestNty followSuggestNty
    {
      get { return _followSuggestNty; }
      set { _followSuggestNty = value; }
    }

    private MsgFollowPopupReq _followPopupReq = null;
    
    [global::ProtoBuf.ProtoMember(610, IsRequired = false, Name=@"followPopupReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public MsgFollowPopupReq followPopupReq
    {
      get { return _followPopupReq; }
      set { _followPopupReq = value; }
    }

    private MsgFollowPopupRsp _followPopupRsp = null;
    
    [global::ProtoBuf.ProtoMember(611, IsRequired = false, Name=@"followPopupRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public MsgFollowPopupRsp followPopupRsp
    {
      get { return _followPopupRsp; }
      set { _followPopupRsp = value; }
    }

    /// <summary>
    /// Mail begins at 622 with mailListRsp, and this class has no mail list Req member. Tags 612 to
    /// 621 are unused.
    /// </summary>
    private MsgMailListRsp _mailListRsp = null;
    
    [global::ProtoBuf.ProtoMember(622, IsRequired = false, Name=@"mailListRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public MsgMailListRsp mailListRsp
    {
      get { return _mailListRsp; }
      set { _mailListRsp = value; }
    }

    private MsgMailOpReq _mailOpReq = null;
    
    [global::ProtoBuf.ProtoMember(623, IsRequired = false, Name=@"mailOpReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public MsgMailOpReq mailOpReq
    {
      get { return _mailOpReq; }
      set { _mailOpReq = value; }
    }

    private MsgMailOpRsp _mailOpRsp = null;
    
    [global::ProtoBuf.ProtoMember(624, IsRequired = false, Name=@"mailOpRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public MsgMailOpRsp mailOpRsp
    {
      get { return _mailOpRsp; }
      set { _mailOpRsp = value; }
    }

    private MsgMailSendReq _mailSendReq = null;
    
    [global::ProtoBuf.ProtoMember(625, IsRequired = false, Name=@"mailSendReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public MsgMailSendReq mailSendReq
    {
      get { return _mailSendReq; }
      set { _mailSendReq = value; }
    }

    /// <summary>
    /// oneSignalTagNty at 631 and deviceInfoUpdateReq at 632 have no Rsp members in this class.
    /// </summary>
    private MsgOneSignalTagNty _oneSignalTagNty = null;
    
    [global::ProtoBuf.ProtoMember(631, IsRequired = false, Name=@"oneSignalTagNty", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public MsgOneSignalTagNty oneSignalTagNty
    {
      get { return _oneSignalTagNty; }
      set { _oneSignalTagNty = value; }
    }

    private MsgDeviceInfoUpdateReq _deviceInfoUpdateReq = null;
    
    [global::ProtoBuf.ProtoMember(632, IsRequired = false, Name=@"deviceInfoUpdateReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public MsgDeviceInfoUpdateReq deviceInfoUpdateReq
    {
      get { return _deviceInfoUpdateReq; }
      set { _deviceInfoUpdateReq = value; }
    }

    /// <summary>
    /// The property names chestOpenReq and chestOpenRsp drop the Player prefix that their types
    /// carry. The wire depends only on tags 641 and 642.
    /// </summary>
    private MsgPlayerChestOpenReq _chestOpenReq = null;
    
    [global::ProtoBuf.ProtoMember(641, IsRequired = false, Name=@"chestOpenReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public MsgPlayerChestOpenReq chestOpenReq
    {
      get { return _chestOpenReq; }
      set { _chestOpenReq = value; }
    }

    private MsgPlayerChestOpenRsp _chestOpenRsp = null;
    
    [global::ProtoBuf.ProtoMember(642, IsRequired = false, Name=@"chestOpenRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public MsgPlayerChestOpenRsp chestOpenRsp
    {
      get { return _chestOpenRsp; }
      set { _chestOpenRsp = value; }
    }

    /// <summary>
    /// masteryUpdateRsp at 660 and tutorialProgressReq at 681 each stand alone, without a partner
    /// slot.
    /// </summary>
    private MsgMasteryUpdateRsp _masteryUpdateRsp = null;
    
    [global::ProtoBuf.ProtoMember(660, IsRequired = false, Name=@"masteryUpdateRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public MsgMasteryUpdateRsp masteryUpdateRsp
    {
      get { return _masteryUpdateRsp; }
      set { _masteryUpdateRsp = value; }
    }

    private MsgTutorialProgressReq _tutorialProgressReq = null;
    
    [global::ProtoBuf.ProtoMember(681, IsRequired = false, Name=@"tutorialProgressReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public MsgTutorialProgressReq tutorialProgressReq
    {
      get { return _tutorialProgressReq; }
      set { _tutorialProgressReq = value; }
    }

    /// <summary>
    /// The property spells tv in lower case while its type uses TV. Only tag 701 and the Name
    /// string reach the serializer.
    /// </summary>
    private MsgTVChannelSelectReq _tvChannelSelectReq = null;
    
    [global::ProtoBuf.ProtoMember(701, IsRequired = false, Name=@"tvChannelSelectReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public MsgTVChannelSelectReq tvChannelSelectReq
    {
      get { return _tvChannelSelectReq; }
      set { _tvChannelSelectReq = value; }
    }

    private MsgTVChannelSelectRsp _tvChannelSelectRsp = null;
    
    [global::ProtoBuf.ProtoMember(702, IsRequired = false, Name=@"tvChannelSelectRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public MsgTVChannelSelectRsp tvChannelSelectRsp
    {
      get { return _tvChannelSelectRsp; }
      set { _tvChannelSelectRsp = value; }
    }

    /// <summary>
    /// Leaderboard slots use 751 and 752, with the property names written as leaderBoard.
    /// </summary>
    private MsgLeaderBoardReq _leaderBoardReq = null;
    
    [global::ProtoBuf.ProtoMember(751, IsRequired = false, Name=@"leaderBoardReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public MsgLeaderBoardReq leaderBoardReq
    {
      get { return _leaderBoardReq; }
      set { _leaderBoardReq = value; }
    }

    private MsgLeaderBoardRsp _leaderBoardRsp = null;
    
    [global::ProtoBuf.ProtoMember(752, IsRequired = false, Name=@"leaderBoardRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public MsgLeaderBoardRsp leaderBoardRsp
    {
      get { return _leaderBoardRsp; }
      set { _leaderBoardRsp = value; }
    }

    /// <summary>
    /// Skill slots run from 801 to 804, and only the update pair has both a Req and an Rsp member.
    /// </summary>
    private MsgSkillUpgradeReq _skillUpgradeReq = null;
    
    [global::ProtoBuf.ProtoMember(801, IsRequired = false, Name=@"skillUpgradeReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public MsgSkillUpgradeReq skillUpgradeReq
    {
      get { return _skillUpgradeReq; }
      set { _skillUpgradeReq = value; }
    }

    private MsgSkillResetReq _skillResetReq = null;
    
    [global::ProtoBuf.ProtoMember(802, IsRequired = false, Name=@"skillResetReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public MsgSkillResetReq skillResetReq
    {
      get { return _skillResetReq; }
      set { _skillResetReq = value; }
    }

    private MsgSkillUpdateReq _skillUpdateReq = null;
    
    [global::ProtoBuf.ProtoMember(803, IsRequired = false, Name=@"skillUpdateReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public MsgSkillUpdateReq skillUpdateReq
    {
      get { return _skillUpdateReq; }
      set { _skillUpdateReq = value; }
    }

    private MsgSkillUpdateRsp _skillUpdateRsp = null;
    
    [global::ProtoBuf.ProtoMember(804, IsRequired = false, Name=@"skillUpdateRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public MsgSkillUpdateRsp skillUpdateRsp
    {
      get { return _skillUpdateRsp; }
      set { _skillUpdateRsp = value; }
    }

    /// <summary>
    /// Account slots start at 1101 and skip 1104 and 1112. As a result, unbindAccountReq at 1103
    /// and recoverAccountReq at 1111 have no Rsp member next to them.
    /// </summary>
    private MsgBindAccountReq _bindAccountReq = null;
    
    /// <summary>
    /// Tag 1101 has key 8810, encoded as 0xEA 0x44, which is still two bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1101, IsRequired = false, Name=@"bindAccountReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public MsgBindAccountReq bindAccountReq
    {
      get { return _bindAccountReq; }
      set { _bindAccountReq = value; }
    }

    private MsgBindAccountRsp _bindAccountRsp = null;
    
    [global::ProtoBuf.ProtoMember(1102, IsRequired = false, Name=@"bindAccountRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public MsgBindAccountRsp bindAccountRsp
    {
      get { return _bindAccountRsp; }
      set { _bindAccountRsp = value; }
    }

    private MsgUnbindAccountReq _unbindAccountReq = null;
    
    [global::ProtoBuf.ProtoMember(1103, IsRequired = false, Name=@"unbindAccountReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public MsgUnbindAccountReq unbindAccountReq
    {
      get { return _unbindAccountReq; }
      set { _unbindAccountReq = value; }
    }

    private MsgTransferCodeReq _transferCodeReq = null;
    
    [global::ProtoBuf.ProtoMember(1105, IsRequired = false, Name=@"transferCodeReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public MsgTransferCodeReq transferCodeReq
    {
      get { return _transferCodeReq; }
      set { _transferCodeReq = value; }
    }

    private MsgTransferCodeRsp _transferCodeRsp = null;
    
    [global::ProtoBuf.ProtoMember(1106, IsRequired = false, Name=@"transferCodeRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public MsgTransferCodeRsp transferCodeRsp
    {
      get { return _transferCodeRsp; }
      set { _transferCodeRsp = value; }
    }

    private MsgTransferInfoReq _transferInfoReq = null;
    
    [global::ProtoBuf.ProtoMember(1107, IsRequired = false, Name=@"transferInfoReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public MsgTransferInfoReq transferInfoReq
    {
      get { return _transferInfoReq; }
      set { _transferInfoReq = value; }
    }

    private MsgTransferInfoRsp _transferInfoRsp = null;
    
    [global::ProtoBuf.ProtoMember(1108, IsRequired = false, Name=@"transferInfoRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public MsgTransferInfoRsp transferInfoRsp
    {
      get { return _transferInfoRsp; }
      set { _transferInfoRsp = value; }
    }

    private MsgTransferConfirmReq _transferConfirmReq = null;
    
    [global::ProtoBuf.ProtoMember(1109, IsRequired = false, Name=@"transferConfirmReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public MsgTransferConfirmReq transferConfirmReq
    {
      get { return _transferConfirmReq; }
      set { _transferConfirmReq = value; }
    }

    private MsgTransferConfirmRsp _transferConfirmRsp = null;
    
    [global::ProtoBuf.ProtoMember(1110, IsRequired = false, Name=@"transferConfirmRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public MsgTransferConfirmRsp transferConfirmRsp
    {
      get { return _transferConfirmRsp; }
      set { _transferConfirmRsp = value; }
    }

    private MsgRecoverAccountReq _recoverAccountReq = null;
    
    [global::ProtoBuf.ProtoMember(1111, IsRequired = false, Name=@"recoverAccountReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public MsgRecoverAccountReq recoverAccountReq
    {
      get { return _recoverAccountReq; }
      set { _recoverAccountReq = value; }
    }

    private MsgRebindAccountReq _rebindAccountReq = null;
    
    [global::ProtoBuf.ProtoMember(1113, IsRequired = false, Name=@"rebindAccountReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public MsgRebindAccountReq rebindAccountReq
    {
      get { return _rebindAccountReq; }
      set { _rebindAccountReq = value; }
    }

    /// <summary>
    /// Premium shop slots use 1161 to 1169 with 1166 and 1168 skipped. newPremiumShopConfirmReq at
    /// 1169 is a separate member from premiumShopConfirmReq at 1165, and both can be set at once.
    /// </summary>
    private MsgPremiumShopUpdateReq _premiumShopUpdateReq = null;
    
    [global::ProtoBuf.ProtoMember(1161, IsRequired = false, Name=@"premiumShopUpdateReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public MsgPremiumShopUpdateReq premiumShopUpdateReq
    {
      get { return _premiumShopUpdateReq; }
      set { _premiumShopUpdateReq = value; }
    }

    private MsgPremiumShopUpdateRsp _premiumShopUpdateRsp = null;
    
    [global::ProtoBuf.ProtoMember(1162, IsRequired = false, Name=@"premiumShopUpdateRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public MsgPremiumShopUpdateRsp premiumShopUpdateRsp
    {
      get { return _premiumShopUpdateRsp; }
      set { _premiumShopUpdateRsp = value; }
    }

    private MsgPremiumShopBuyReq _premiumShopBuyReq = null;
    
    [global::ProtoBuf.ProtoMember(1163, IsRequired = false, Name=@"premiumShopBuyReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public MsgPremiumShopBuyReq premiumShopBuyReq
    {
      get { return _premiumShopBuyReq; }
      set { _premiumShopBuyReq = value; }
    }

    private MsgPremiumShopBuyRsp _premiumShopBuyRsp = null;
    
    [global::ProtoBuf.ProtoMember(1164, IsRequired = false, Name=@"premiumShopBuyRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public MsgPremiumShopBuyRsp premiumShopBuyRsp
    {
      get { return _premiumShopBuyRsp; }
      set { _premiumShopBuyRsp = value; }
    }

    private MsgPremiumShopConfirmReq _premiumShopConfirmReq = null;
    
    [global::ProtoBuf.ProtoMember(1165, IsRequired = false, Name=@"premiumShopConfirmReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public MsgPremiumShopConfirmReq premiumShopConfirmReq
    {
      get { return _premiumShopConfirmReq; }
      set { _premiumShopConfirmReq = value; }
    }

    private MsgPremiumShopPreBuyReq _premiumShopPreBuyReq = null;
    
    [global::ProtoBuf.ProtoMember(1167, IsRequired = false, Name=@"premiumShopPreBuyReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public MsgPremiumShopPreBuyReq premiumShopPreBuyReq
    {
      get { return _premiumShopPreBuyReq; }
      set { _premiumShopPreBuyReq = value; }
    }

    private MsgNewPremiumShopConfirmReq _newPremiumShopConfirmReq = null;
    
    [global::ProtoBuf.ProtoMember(1169, IsRequired = false, Name=@"newPremiumShopConfirmReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public MsgNewPremiumShopConfirmReq newPremiumShopConfirmReq
    {
      get { return _newPremiumShopConfirmReq; }
      set { _newPremiumShopConfirmReq = value; }
    }

    /// <summary>
    /// Mini game slots use 1201 and 1202. The key for 1201 is 9610, encoded as 0x8A 0x4B.
    /// </summary>
    private MsgMiniGameListReq _miniGameListReq = null;
    
    [global::ProtoBuf.ProtoMember(1201, IsRequired = false, Name=@"miniGameListReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public MsgMiniGameListReq miniGameListReq
    {
      get { return _miniGameListReq; }
      set { _miniGameListReq = value; }
    }

    private MsgMiniGameListRsp _miniGameListRsp = null;
    
    [global::ProtoBuf.ProtoMember(1202, IsRequired = false, Name=@"miniGameListRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public MsgMiniGameListRsp miniGameListRsp
    {
      get { return _miniGameListRsp; }
      set { _miniGameListRsp = value; }
    }

    /// <summary>
    /// The backing field is named _msgRsp while its type is MsgSystemMessageRsp. Serialization uses
    /// only tag 5000 and the Name msgRsp, never the type name.
    /// </summary>
    private MsgSystemMessageRsp _msgRsp = null;
    
    /// <summary>
    /// Tag 5000 is the first above 2047, so its key 40002 needs three bytes, 0xC2 0xB8 0x02. Every
    /// slot from here to the end costs one more key byte than the slots above.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5000, IsRequired = false, Name=@"msgRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public MsgSystemMessageRsp msgRsp
    {
      get { return _msgRsp; }
      set { _msgRsp = value; }
    }

    /// <summary>
    /// exceptionRsp through heartbeatRsp occupy 10000 to 10004 consecutively.
    /// </summary>
    private MsgExceptionRsp _exceptionRsp = null;
    
    /// <summary>
    /// The key for tag 10000 is 80002, encoded as 0x82 0xF1 0x04.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10000, IsRequired = false, Name=@"exceptionRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public MsgExceptionRsp exceptionRsp
    {
      get { return _exceptionRsp; }
      set { _exceptionRsp = value; }
    }

    private MsgClientError _clientError = null;
    
    /// <summary>
    /// clientError at 10001 and preCalcRsp at 10002 follow directly, each with a three-byte key
    /// like their neighbours.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10001, IsRequired = false, Name=@"clientError", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public MsgClientError clientError
    {
      get { return _clientError; }
      set { _clientError = value; }
    }

    private MsgPreCalcResponse _preCalcRsp = null;
    
    [global::ProtoBuf.ProtoMember(10002, IsRequired = false, Name=@"preCalcRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public MsgPreCalcResponse preCalcRsp
    {
      get { return _preCalcRsp; }
      set { _preCalcRsp = value; }
    }

    private MsgHeartbeatReq _heartbeatReq = null;
    
    /// <summary>
    /// An empty heartbeat instance in this slot serializes to four bytes: the key 80026 as 0x9A
    /// 0xF1 0x04, plus the length 0x00.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10003, IsRequired = false, Name=@"heartbeatReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public MsgHeartbeatReq heartbeatReq
    {
      get { return _heartbeatReq; }
      set { _heartbeatReq = value; }
    }

    private MsgHeartbeatRsp _heartbeatRsp = null;
    
    [global::ProtoBuf.ProtoMember(10004, IsRequired = false, Name=@"heartbeatRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public MsgHeartbeatRsp heartbeatRsp
    {
      get { return _heartbeatRsp; }
      set { _heartbeatRsp = value; }
    }

    /// <summary>
    /// The highest tags, 11001 and 11002, still sit below the 19000 to 19999 block that the
    /// protobuf format reserves. Any new number must avoid that block and stay at or below
    /// 536870911.
    /// </summary>
    private MsgOnCallListWaitingReq _onCallListWaitingReq = null;
    
    /// <summary>
    /// The key for 11001 is 88010, encoded as 0xCA 0xAF 0x05.
    /// </summary>
    [global::ProtoBuf.ProtoMember(11001, IsRequired = false, Name=@"onCallListWaitingReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public MsgOnCallListWaitingReq onCallListWaitingReq
    {
      get { return _onCallListWaitingReq; }
      set { _onCallListWaitingReq = value; }
    }

    private MsgOnCallListWaitingRsp _onCallListWaitingRsp = null;
    
    [global::ProtoBuf.ProtoMember(11002, IsRequired = false, Name=@"onCallListWaitingRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public MsgOnCallListWaitingRsp onCallListWaitingRsp
    {
      get { return _onCallListWaitingRsp; }
      set { _onCallListWaitingRsp = value; }
    }

    /// <summary>
    /// Stores fields that protobuf-net read but could not match to any ProtoMember above, such as a
    /// tag from one of the gaps. It stays null until the library first needs it, and its contents
    /// are written back out when this object is serialized again.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// An explicit implementation of IExtensible, reachable only through that interface.
    /// Extensible.GetExtensionObject returns the stored extension; when createIfMissing is true and
    /// the field is null, it creates one and stores it back through the ref parameter.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
