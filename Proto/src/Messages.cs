namespace net.velmevel.proto
{
  // Messages of the main server that the client names only as MessageBody members. The fields
  // that the client reads or writes are in Members.cs.
  [global::ProtoBuf.ProtoContract(Name=@"MsgApplyFriendListReq")]
  public partial class MsgApplyFriendListReq { }

  [global::ProtoBuf.ProtoContract(Name=@"MsgApplyFriendListRsp")]
  public partial class MsgApplyFriendListRsp { }

  [global::ProtoBuf.ProtoContract(Name=@"MsgApplyFriendReplyReq")]
  public partial class MsgApplyFriendReplyReq { }

  [global::ProtoBuf.ProtoContract(Name=@"MsgApplyFriendReplyRsp")]
  public partial class MsgApplyFriendReplyRsp { }

  [global::ProtoBuf.ProtoContract(Name=@"MsgApplyFriendReq")]
  public partial class MsgApplyFriendReq { }

  [global::ProtoBuf.ProtoContract(Name=@"MsgApplyFriendRsp")]
  public partial class MsgApplyFriendRsp { }

  [global::ProtoBuf.ProtoContract(Name=@"MsgBetAutoBetReq")]
  public partial class MsgBetAutoBetReq { }

  [global::ProtoBuf.ProtoContract(Name=@"MsgBetAutoBetRsp")]
  public partial class MsgBetAutoBetRsp { }

  [global::ProtoBuf.ProtoContract(Name=@"MsgBetCancelBetReq")]
  public partial class MsgBetCancelBetReq { }

  [global::ProtoBuf.ProtoContract(Name=@"MsgBetCancelBetRsp")]
  public partial class MsgBetCancelBetRsp { }

  [global::ProtoBuf.ProtoContract(Name=@"MsgBetJoinBetReq")]
  public partial class MsgBetJoinBetReq { }

  [global::ProtoBuf.ProtoContract(Name=@"MsgBetJoinBetRsp")]
  public partial class MsgBetJoinBetRsp { }

  [global::ProtoBuf.ProtoContract(Name=@"MsgBetReceiveRewardReq")]
  public partial class MsgBetReceiveRewardReq { }

  [global::ProtoBuf.ProtoContract(Name=@"MsgBetReceiveRewardRsp")]
  public partial class MsgBetReceiveRewardRsp { }

  [global::ProtoBuf.ProtoContract(Name=@"MsgBetSyncDataReq")]
  public partial class MsgBetSyncDataReq { }

  [global::ProtoBuf.ProtoContract(Name=@"MsgBetSyncDataRsp")]
  public partial class MsgBetSyncDataRsp { }

  [global::ProtoBuf.ProtoContract(Name=@"MsgBiLog")]
  public partial class MsgBiLog { }

  [global::ProtoBuf.ProtoContract(Name=@"MsgBindAccountReq")]
  public partial class MsgBindAccountReq { }

  [global::ProtoBuf.ProtoContract(Name=@"MsgBindAccountRsp")]
  public partial class MsgBindAccountRsp { }

  [global::ProtoBuf.ProtoContract(Name=@"MsgClientError")]
  public partial class MsgClientError { }

  [global::ProtoBuf.ProtoContract(Name=@"MsgDeviceInfoUpdateReq")]
  public partial class MsgDeviceInfoUpdateReq { }

  [global::ProtoBuf.ProtoContract(Name=@"MsgExceptionRsp")]
  public partial class MsgExceptionRsp { }

  [global::ProtoBuf.ProtoContract(Name=@"MsgFollowListReq")]
  public partial class MsgFollowListReq { }

  [global::ProtoBuf.ProtoContract(Name=@"MsgFollowListRsp")]
  public partial class MsgFollowListRsp { }

  [global::ProtoBuf.ProtoContract(Name=@"MsgFollowPopupReq")]
  public partial class MsgFollowPopupReq { }

  [global::ProtoBuf.ProtoContract(Name=@"MsgFollowPopupRsp")]
  public partial class MsgFollowPopupRsp { }

  [global::ProtoBuf.ProtoContract(Name=@"MsgFollowReq")]
  public partial class MsgFollowReq { }

  [global::ProtoBuf.ProtoContract(Name=@"MsgFollowRsp")]
  public partial class MsgFollowRsp { }

  [global::ProtoBuf.ProtoContract(Name=@"MsgFollowSuggestNty")]
  public partial class MsgFollowSuggestNty { }

  [global::ProtoBuf.ProtoContract(Name=@"MsgFollowerListReq")]
  public partial class MsgFollowerListReq { }

  [global::ProtoBuf.ProtoContract(Name=@"MsgFollowerListRsp")]
  public partial class MsgFollowerListRsp { }

  [global::ProtoBuf.ProtoContract(Name=@"MsgFriendListReq")]
  public partial class MsgFriendListReq { }

  [global::ProtoBuf.ProtoContract(Name=@"MsgFriendListRsp")]
  public partial class MsgFriendListRsp { }

  [global::ProtoBuf.ProtoContract(Name=@"MsgGameDataUpdateNty")]
  public partial class MsgGameDataUpdateNty { }

  [global::ProtoBuf.ProtoContract(Name=@"MsgHeartbeatReq")]
  public partial class MsgHeartbeatReq { }

  [global::ProtoBuf.ProtoContract(Name=@"MsgHeartbeatRsp")]
  public partial class MsgHeartbeatRsp { }

  [global::ProtoBuf.ProtoContract(Name=@"MsgLeaderBoardReq")]
  public partial class MsgLeaderBoardReq { }

  [global::ProtoBuf.ProtoContract(Name=@"MsgLeaderBoardRsp")]
  public partial class MsgLeaderBoardRsp { }

  [global::ProtoBuf.ProtoContract(Name=@"MsgMailListRsp")]
  public partial class MsgMailListRsp { }

  [global::ProtoBuf.ProtoContract(Name=@"MsgMailOpReq")]
  public partial class MsgMailOpReq { }

  [global::ProtoBuf.ProtoContract(Name=@"MsgMailOpRsp")]
  public partial class MsgMailOpRsp { }

  [global::ProtoBuf.ProtoContract(Name=@"MsgMailSendReq")]
  public partial class MsgMailSendReq { }

  [global::ProtoBuf.ProtoContract(Name=@"MsgMasteryUpdateRsp")]
  public partial class MsgMasteryUpdateRsp { }

  [global::ProtoBuf.ProtoContract(Name=@"MsgMiniGameListReq")]
  public partial class MsgMiniGameListReq { }

  [global::ProtoBuf.ProtoContract(Name=@"MsgMiniGameListRsp")]
  public partial class MsgMiniGameListRsp { }

  [global::ProtoBuf.ProtoContract(Name=@"MsgNewPremiumShopConfirmReq")]
  public partial class MsgNewPremiumShopConfirmReq { }

  [global::ProtoBuf.ProtoContract(Name=@"MsgOnCallListWaitingReq")]
  public partial class MsgOnCallListWaitingReq { }

  [global::ProtoBuf.ProtoContract(Name=@"MsgOnCallListWaitingRsp")]
  public partial class MsgOnCallListWaitingRsp { }

  [global::ProtoBuf.ProtoContract(Name=@"MsgOneSignalTagNty")]
  public partial class MsgOneSignalTagNty { }

  [global::ProtoBuf.ProtoContract(Name=@"MsgPlayerAvailableCoursesReq")]
  public partial class MsgPlayerAvailableCoursesReq { }

  [global::ProtoBuf.ProtoContract(Name=@"MsgPlayerAvailableCoursesRsp")]
  public partial class MsgPlayerAvailableCoursesRsp { }

  [global::ProtoBuf.ProtoContract(Name=@"MsgPlayerChestOpenReq")]
  public partial class MsgPlayerChestOpenReq { }

  [global::ProtoBuf.ProtoContract(Name=@"MsgPlayerChestOpenRsp")]
  public partial class MsgPlayerChestOpenRsp { }

  [global::ProtoBuf.ProtoContract(Name=@"MsgPlayerGetPlayerReq")]
  public partial class MsgPlayerGetPlayerReq { }

  [global::ProtoBuf.ProtoContract(Name=@"MsgPlayerGetPlayerRsp")]
  public partial class MsgPlayerGetPlayerRsp { }

  [global::ProtoBuf.ProtoContract(Name=@"MsgPlayerGolfRewardsReq")]
  public partial class MsgPlayerGolfRewardsReq { }

  [global::ProtoBuf.ProtoContract(Name=@"MsgPlayerGolfRewardsRsp")]
  public partial class MsgPlayerGolfRewardsRsp { }

  [global::ProtoBuf.ProtoContract(Name=@"MsgPlayerLoadReq")]
  public partial class MsgPlayerLoadReq { }

  [global::ProtoBuf.ProtoContract(Name=@"MsgPlayerLoadRsp")]
  public partial class MsgPlayerLoadRsp { }

  [global::ProtoBuf.ProtoContract(Name=@"MsgPlayerMatchPollReq")]
  public partial class MsgPlayerMatchPollReq { }

  [global::ProtoBuf.ProtoContract(Name=@"MsgPlayerMatchPollRsp")]
  public partial class MsgPlayerMatchPollRsp { }

  [global::ProtoBuf.ProtoContract(Name=@"MsgPlayerPushEventNty")]
  public partial class MsgPlayerPushEventNty { }

  [global::ProtoBuf.ProtoContract(Name=@"MsgPlayerSelectCourseReq")]
  public partial class MsgPlayerSelectCourseReq { }

  [global::ProtoBuf.ProtoContract(Name=@"MsgPlayerSelectCourseRsp")]
  public partial class MsgPlayerSelectCourseRsp { }

  [global::ProtoBuf.ProtoContract(Name=@"MsgPlayerSelectWatchChannelReq")]
  public partial class MsgPlayerSelectWatchChannelReq { }

  [global::ProtoBuf.ProtoContract(Name=@"MsgPlayerSelectWatchChannelRsp")]
  public partial class MsgPlayerSelectWatchChannelRsp { }

  [global::ProtoBuf.ProtoContract(Name=@"MsgPlayerSetAvatarReq")]
  public partial class MsgPlayerSetAvatarReq { }

  [global::ProtoBuf.ProtoContract(Name=@"MsgPlayerSetAvatarRsp")]
  public partial class MsgPlayerSetAvatarRsp { }

  [global::ProtoBuf.ProtoContract(Name=@"MsgPlayerSetMessageReq")]
  public partial class MsgPlayerSetMessageReq { }

  [global::ProtoBuf.ProtoContract(Name=@"MsgPlayerSetMessageRsp")]
  public partial class MsgPlayerSetMessageRsp { }

  [global::ProtoBuf.ProtoContract(Name=@"MsgPlayerSetNameReq")]
  public partial class MsgPlayerSetNameReq { }

  [global::ProtoBuf.ProtoContract(Name=@"MsgPlayerSetNameRsp")]
  public partial class MsgPlayerSetNameRsp { }

  [global::ProtoBuf.ProtoContract(Name=@"MsgPlayerSoftCurrencyReq")]
  public partial class MsgPlayerSoftCurrencyReq { }

  [global::ProtoBuf.ProtoContract(Name=@"MsgPlayerSoftCurrencyRsp")]
  public partial class MsgPlayerSoftCurrencyRsp { }

  [global::ProtoBuf.ProtoContract(Name=@"MsgPreCalcResponse")]
  public partial class MsgPreCalcResponse { }

  [global::ProtoBuf.ProtoContract(Name=@"MsgPremiumShopBuyReq")]
  public partial class MsgPremiumShopBuyReq { }

  [global::ProtoBuf.ProtoContract(Name=@"MsgPremiumShopBuyRsp")]
  public partial class MsgPremiumShopBuyRsp { }

  [global::ProtoBuf.ProtoContract(Name=@"MsgPremiumShopConfirmReq")]
  public partial class MsgPremiumShopConfirmReq { }

  [global::ProtoBuf.ProtoContract(Name=@"MsgPremiumShopPreBuyReq")]
  public partial class MsgPremiumShopPreBuyReq { }

  [global::ProtoBuf.ProtoContract(Name=@"MsgPremiumShopUpdateReq")]
  public partial class MsgPremiumShopUpdateReq { }

  [global::ProtoBuf.ProtoContract(Name=@"MsgPremiumShopUpdateRsp")]
  public partial class MsgPremiumShopUpdateRsp { }

  [global::ProtoBuf.ProtoContract(Name=@"MsgRebindAccountReq")]
  public partial class MsgRebindAccountReq { }

  [global::ProtoBuf.ProtoContract(Name=@"MsgRecoverAccountReq")]
  public partial class MsgRecoverAccountReq { }

  [global::ProtoBuf.ProtoContract(Name=@"MsgRemoveFriendReq")]
  public partial class MsgRemoveFriendReq { }

  [global::ProtoBuf.ProtoContract(Name=@"MsgSearchFriendReq")]
  public partial class MsgSearchFriendReq { }

  [global::ProtoBuf.ProtoContract(Name=@"MsgSearchFriendRsp")]
  public partial class MsgSearchFriendRsp { }

  [global::ProtoBuf.ProtoContract(Name=@"MsgSessionCreatePlayerReq")]
  public partial class MsgSessionCreatePlayerReq { }

  [global::ProtoBuf.ProtoContract(Name=@"MsgSessionCreatePlayerRsp")]
  public partial class MsgSessionCreatePlayerRsp { }

  [global::ProtoBuf.ProtoContract(Name=@"MsgSessionCreateServerReq")]
  public partial class MsgSessionCreateServerReq { }

  [global::ProtoBuf.ProtoContract(Name=@"MsgSessionCreateServerRsp")]
  public partial class MsgSessionCreateServerRsp { }

  [global::ProtoBuf.ProtoContract(Name=@"MsgSessionQueryServerReq")]
  public partial class MsgSessionQueryServerReq { }

  [global::ProtoBuf.ProtoContract(Name=@"MsgSessionQueryServerRsp")]
  public partial class MsgSessionQueryServerRsp { }

  [global::ProtoBuf.ProtoContract(Name=@"MsgSkillResetReq")]
  public partial class MsgSkillResetReq { }

  [global::ProtoBuf.ProtoContract(Name=@"MsgSkillUpdateReq")]
  public partial class MsgSkillUpdateReq { }

  [global::ProtoBuf.ProtoContract(Name=@"MsgSkillUpdateRsp")]
  public partial class MsgSkillUpdateRsp { }

  [global::ProtoBuf.ProtoContract(Name=@"MsgSkillUpgradeReq")]
  public partial class MsgSkillUpgradeReq { }

  [global::ProtoBuf.ProtoContract(Name=@"MsgStoreBuyReq")]
  public partial class MsgStoreBuyReq { }

  [global::ProtoBuf.ProtoContract(Name=@"MsgStoreBuyRsp")]
  public partial class MsgStoreBuyRsp { }

  [global::ProtoBuf.ProtoContract(Name=@"MsgStoreEquipReq")]
  public partial class MsgStoreEquipReq { }

  [global::ProtoBuf.ProtoContract(Name=@"MsgStoreEquipRsp")]
  public partial class MsgStoreEquipRsp { }

  [global::ProtoBuf.ProtoContract(Name=@"MsgStoreUpdateReq")]
  public partial class MsgStoreUpdateReq { }

  [global::ProtoBuf.ProtoContract(Name=@"MsgStoreUpdateRsp")]
  public partial class MsgStoreUpdateRsp { }

  [global::ProtoBuf.ProtoContract(Name=@"MsgSystemMessageRsp")]
  public partial class MsgSystemMessageRsp { }

  [global::ProtoBuf.ProtoContract(Name=@"MsgTVChannelSelectReq")]
  public partial class MsgTVChannelSelectReq { }

  [global::ProtoBuf.ProtoContract(Name=@"MsgTVChannelSelectRsp")]
  public partial class MsgTVChannelSelectRsp { }

  [global::ProtoBuf.ProtoContract(Name=@"MsgTransferCodeReq")]
  public partial class MsgTransferCodeReq { }

  [global::ProtoBuf.ProtoContract(Name=@"MsgTransferCodeRsp")]
  public partial class MsgTransferCodeRsp { }

  [global::ProtoBuf.ProtoContract(Name=@"MsgTransferConfirmReq")]
  public partial class MsgTransferConfirmReq { }

  [global::ProtoBuf.ProtoContract(Name=@"MsgTransferConfirmRsp")]
  public partial class MsgTransferConfirmRsp { }

  [global::ProtoBuf.ProtoContract(Name=@"MsgTransferInfoReq")]
  public partial class MsgTransferInfoReq { }

  [global::ProtoBuf.ProtoContract(Name=@"MsgTransferInfoRsp")]
  public partial class MsgTransferInfoRsp { }

  [global::ProtoBuf.ProtoContract(Name=@"MsgTutorialProgressReq")]
  public partial class MsgTutorialProgressReq { }

  [global::ProtoBuf.ProtoContract(Name=@"MsgUnbindAccountReq")]
  public partial class MsgUnbindAccountReq { }

  [global::ProtoBuf.ProtoContract(Name=@"MsgUnfollowReq")]
  public partial class MsgUnfollowReq { }

  [global::ProtoBuf.ProtoContract(Name=@"MsgUnfollowRsp")]
  public partial class MsgUnfollowRsp { }

  [global::ProtoBuf.ProtoContract(Name=@"MsgUpdateRealTimeReq")]
  public partial class MsgUpdateRealTimeReq { }

  [global::ProtoBuf.ProtoContract(Name=@"MsgUpdateRealTimeRsp")]
  public partial class MsgUpdateRealTimeRsp { }
}
