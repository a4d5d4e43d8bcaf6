/*
 * Holds the latest list of players waiting for on-call service, as received from the main server.
 * SendOnCallListWaitingReq sends a request built from count. The response is passed to
 * SetOnCallWaitingList, which replaces the list that the getters read. Initialize must run before
 * any other call because it creates the list.
 */
using System.Collections.Generic;
using UnityEngine;
using net.velmevel.proto;

public class OnCallMgr : IManager
{
    //current waiting user list
    private List<MemOnCallServicePlayerInfo> m_waitingList;

    public OnCallMgr() { }

    // IManager overrides
    public override void Initialize()
    {
        m_waitingList = new List<MemOnCallServicePlayerInfo>();
    }

    public override void StartManager() { }

    public override void Shutdown() { m_waitingList.Clear(); }

    public List<MemOnCallServicePlayerInfo> GetWaitingList()
    {
        return m_waitingList;
    }

    public MemOnCallServicePlayerInfo GetWaitingPlayer(int index)
    {
        // An out-of-range index returns null instead of throwing.
        return (index >= 0 && index < m_waitingList.Count) ? m_waitingList[index] : null;
    }

    public void SetOnCallWaitingList(HttpOnCallListWaitingRsp rsp)
    {
        ClearWaitingList();

        if (rsp.Players == null || rsp.Players.Count == 0)
        {
            Debug.LogFormat("OnCallListWaiting: no one");
        }
        else
        {
            foreach (var player in rsp.Players)
            {
                // Wait seconds are printed as 0 when the response did not set them.
                Debug.LogFormat("OnCallListWaiting: {0} waiting on {1}(IsLive={2}) for {3} seconds.",
                    player.playerId, player.courseId,
                    player.isLive, player.waitSecondsSpecified ? player.waitSeconds : 0);
            }

            // When players are present, the field takes the response's list itself; with no
            // players, the cleared list stays.
            m_waitingList = rsp.Players;
        }
    }

    public void ClearWaitingList()
    {
        m_waitingList.Clear();
    }

    public void SendOnCallListWaitingReq(int count)
    {
        HttpOnCallListWaitingReq req = new HttpOnCallListWaitingReq(count);
        GameEngine.SendMainServer(req);
    }
}
