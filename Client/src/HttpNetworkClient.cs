/*
 * Each HttpReq subclass wraps one protobuf MessageBody with a single request member set. Send
 * serializes that envelope on the caller's thread, posts it from a pool task and queues the reply
 * bytes. Update drains the queue on the frame, and Handle passes each response member on: a player
 * load reply sets the login flag, and an on-call waiting list goes to OnCallMgr. Initialize has to
 * run before Send, since it reads the server URL that every post uses.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using net.velmevel.proto;
using UnityEngine;

/// <summary>
/// A request to the main server: one MessageBody envelope with the request's member set.
/// </summary>
public abstract class HttpReq
{
    public MessageBody Message { get; private set; }

    protected HttpReq(MessageBody message)
    {
        Message = message;
    }
}

public class HttpPlayerLoadReq : HttpReq
{
    public HttpPlayerLoadReq() : base(new MessageBody { playerLoadReq = new MsgPlayerLoadReq() }) { }
}

public class HttpOnCallListWaitingReq : HttpReq
{
    public HttpOnCallListWaitingReq(int count) : base(new MessageBody { onCallListWaitingReq = new MsgOnCallListWaitingReq { count = count } }) { }
}

public class HttpDeviceInfoUpdateReq : HttpReq
{
    public HttpDeviceInfoUpdateReq(string deviceId) : base(new MessageBody { deviceInfoUpdateReq = new MsgDeviceInfoUpdateReq { deviceId = deviceId } }) { }
}

public class HttpOnCallListWaitingRsp
{
    public List<MemOnCallServicePlayerInfo> Players { get; private set; }

    public HttpOnCallListWaitingRsp(MsgOnCallListWaitingRsp rsp)
    {
        // Players is the decoded message's own list, not a copy.
        Players = rsp.players;
    }
}

/// <summary>
/// Posts MessageBody envelopes to the main server at GameConfig's MainServerUrl. Replies are
/// decoded on the game's frame and each response member is handed to the manager it belongs to.
/// </summary>
public class HttpNetworkClient : IManager
{
    private static readonly HttpClient s_http = new HttpClient();
    /// <summary>
    /// Pool threads fill this from Send's tasks while only Update empties it on the frame, so it
    /// has to be usable from both threads at once.
    /// </summary>
    private readonly ConcurrentQueue<byte[]> m_replies = new ConcurrentQueue<byte[]>();
    private string m_url;
    /// <summary>
    /// Set only by Handle on a player load reply and never cleared.
    /// </summary>
    private bool m_login;

    public override void Initialize()
    {
        m_url = GameConfigData.GetString("MainServerUrl", string.Empty);
    }

    public override void StartManager() { }

    public override void Shutdown() { }

    public bool IsLogin()
    {
        return m_login;
    }

    /// <summary>
    /// Logs the player in; IsLogin is true once the main server answers.
    /// </summary>
    public void Login()
    {
        Send(new HttpPlayerLoadReq());
    }

    public void Send(HttpReq req)
    {
        var stream = new MemoryStream();
        // Serializing here, before the task starts, means the task works on fixed bytes instead of
        // on the request object.
        ProtoBuf.Serializer.Serialize(stream, req.Message);
        byte[] body = stream.ToArray();
        // Send returns at once; the reply only reaches Handle on a later frame, and the caller
        // gets no result or error back.
        System.Threading.Tasks.Task.Run(async () =>
        {
            try
            {
                HttpResponseMessage response = await s_http.PostAsync(m_url, new ByteArrayContent(body));
                // A non-success status throws into the catch, so only the bodies of successful
                // replies are queued.
                response.EnsureSuccessStatusCode();
                m_replies.Enqueue(await response.Content.ReadAsByteArrayAsync());
            }
            catch (System.Exception e)
            {
                Debug.LogError("HttpNetworkClient: request to " + m_url + " failed: " + e.Message);
            }
        });
    }

    void Update()
    {
        byte[] reply;
        // Every reply that arrived since the last frame is handled now, in the order the posts
        // finished.
        while (m_replies.TryDequeue(out reply))
        {
            Handle(ProtoBuf.Serializer.Deserialize<MessageBody>(new MemoryStream(reply)));
        }
    }

    /// <summary>
    /// Each member is checked on its own, so an envelope carrying both responses runs both
    /// branches.
    /// </summary>
    private void Handle(MessageBody body)
    {
        if (body.playerLoadRsp != null)
        {
            Debug.Log("HttpNetworkClient: logged in to the main server");
            m_login = true;
            RemoteNotificationMgr.CheckForDeviceInfoUpdate();
        }
        if (body.onCallListWaitingRsp != null)
        {
            GameEngine.OnCallMgr.SetOnCallWaitingList(new HttpOnCallListWaitingRsp(body.onCallListWaitingRsp));
        }
    }
}
