// Stand-in for the game's login server and game server: one process listening on two loopback ports.
// It reads the client's frames with the client's own frame code (SocketClient.ReadFrame/WriteFrame,
// Protocol.ReadRequest) and answers each request type of the boot path with the responses the
// client's scripts wait for, filled from memory: accounts, one player per account, sessions. Each
// area's requests are answered in a file of its own (GameServer.<Area>.cs, called from AnswerAreas).
// A request type that no part answers is logged and left unanswered.
// Run: GameServer [loginPort [gamePort]] (defaults 8001 and 8002; 0 takes a free port).
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using com.think.data.cache.player;
using com.think.io;
using com.think.messages;
using Thrift.Protocol;

public partial class GameServer
{
    // ServerRequest.Type: the ServerRequestType numbers (4: a role picked from the role list)
    public const byte GET_SERVERLIST_RQUEST = 1;
    public const byte PLAYER_NAME_REQUEST = 2;
    public const byte ENTER_GAME_RQUEST = 3;
    public const byte PICK_ROLE_REQUEST = 4;

    // The servers offered, all this process's game port on loopback: name, state (0 closed for upkeep,
    // 1 smooth, 2 good, 3 full), new or not; a server's id is its place in the list plus one.
    private static readonly string[] ServerNames = { "本机一服", "本机二服", "本机三服" };
    private static readonly int[] ServerStates = { 1, 2, 0 };
    private static readonly bool[] NewServers = { true, true, false };

    private partial class Account
    {
        public int Id;
        public string Name;
        public string Password;
        /// <summary>The role playing now (one of Roles).</summary>
        public PlayerResponse Player;
        /// <summary>The account's role on each server it made one on, by server id.</summary>
        public Dictionary<int, PlayerResponse> Roles = new Dictionary<int, PlayerResponse>();
        /// <summary>The server chosen last.</summary>
        public int ServerId = 1;
    }

    private readonly object gate = new object();
    private readonly Dictionary<string, Account> accounts = new Dictionary<string, Account>();
    private readonly Dictionary<string, Account> sessions = new Dictionary<string, Account>();
    private readonly List<TcpListener> listeners = new List<TcpListener>();
    private int nextId = 10001;

    public int LoginPort { get; private set; }
    public int GamePort { get; private set; }

    public GameServer(int loginPort, int gamePort)
    {
        LoginPort = Listen(loginPort, "login");
        GamePort = Listen(gamePort, "game");
        Veteran();
    }

    /// <summary>The stand-in's own account (veteran, password secret): one role on the first server,
    /// past the opening guide (its three steps done) and at level 30, as a role
    /// long played on a live server is.</summary>
    private void Veteran()
    {
        Account veteran = new Account();
        veteran.Id = accounts.Count + 1;
        veteran.Name = "veteran";
        veteran.Password = "secret";
        accounts[veteran.Name] = veteran;
        CreatePlayer(veteran, 1, "老将", 1, 0);
        veteran.GuideStep = 3;
        veteran.Player.PlayerLevel = 30;
        veteran.Player.ExpNextLevel = 100 * 30;
    }

    public static void Main(string[] args)
    {
        GameServer server = new GameServer(args.Length > 0 ? int.Parse(args[0]) : 8001, args.Length > 1 ? int.Parse(args[1]) : 8002);
        Console.WriteLine("login server 127.0.0.1:" + server.LoginPort + ", game server 127.0.0.1:" + server.GamePort);
        Thread.Sleep(Timeout.Infinite);
    }

    /// <summary>Stops listening; links already open run on until the client closes them.</summary>
    public void Stop()
    {
        foreach (TcpListener listener in listeners)
        {
            listener.Stop();
        }
    }

    private int Listen(int port, string name)
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        listeners.Add(listener);
        Thread accept = new Thread(() =>
        {
            try
            {
                while (true)
                {
                    TcpClient client = listener.AcceptTcpClient();
                    Thread link = new Thread(() => Serve(client, name));
                    link.IsBackground = true;
                    link.Start();
                }
            }
            catch (SocketException)
            {
                // stopped
            }
        });
        accept.IsBackground = true;
        accept.Start();
        return ((IPEndPoint)listener.LocalEndpoint).Port;
    }

    private void Serve(TcpClient client, string name)
    {
        Account account = null;
        try
        {
            using (client)
            {
                NetworkStream stream = client.GetStream();
                byte type;
                string session;
                byte[] body;
                while (SocketClient.ReadFrame(stream, true, out type, out session, out body))
                {
                    TBase request = Protocol.ReadRequest(type, body);
                    Console.WriteLine(name + " <- " + type + " " + request);
                    List<KeyValuePair<byte, TBase>> replies = new List<KeyValuePair<byte, TBase>>();
                    lock (gate)
                    {
                        Account known;
                        if (account == null && sessions.TryGetValue(session, out known))
                        {
                            account = known;
                        }
                        Answer(type, request, ref account, replies);
                    }
                    if (replies.Count == 0)
                    {
                        Console.WriteLine(name + " -- " + type + " not answered");
                    }
                    foreach (KeyValuePair<byte, TBase> reply in replies)
                    {
                        Console.WriteLine(name + " -> " + reply.Key + " " + reply.Value);
                        SocketClient.WriteFrame(stream, reply.Key, null, reply.Value);
                    }
                }
            }
        }
        catch (Exception e)
        {
            Console.WriteLine(name + " link error: " + e.Message);
        }
        Console.WriteLine(name + " link closed");
    }

    private void Answer(byte type, TBase request, ref Account account, List<KeyValuePair<byte, TBase>> replies)
    {
        if (type == 5)
        {
            Login((LoginRequest)request, ref account, replies);
            return;
        }
        if (account == null)
        {
            Warn(replies, "请先登录");
            return;
        }
        if (type == 4)
        {
            ChooseServer((ServerRequest)request, account, replies);
            return;
        }
        if (account.Player == null)
        {
            Warn(replies, "请先创建角色");
            return;
        }
        if (type == 6)
        {
            EnterGameResponse enter = new EnterGameResponse();
            // the last guide step done (Config.FIRST_GUIDE for a new role: the client starts the guide)
            enter.Opration_id = account.GuideStep;
            enter.Ui_id = 0;
            enter.Player = account.Player;
            Add(replies, Protocol.ResType_Play_Me, enter);
        }
        AnswerAreas(type, request, account, replies);
    }

    /// <summary>Each area answers the request types of its jobs (type 6, entering the game, goes to all).</summary>
    private void AnswerAreas(byte type, TBase request, Account account, List<KeyValuePair<byte, TBase>> replies)
    {
        AnswerCity(type, request, account, replies);
        AnswerGenerals(type, request, account, replies);
        AnswerGeneralSkills(type, request, account, replies);
        AnswerItems(type, request, account, replies);
        AnswerDungeons(type, request, account, replies);
        AnswerBoss(type, request, account, replies);
        AnswerWorld(type, request, account, replies);
        AnswerPvp(type, request, account, replies);
        AnswerCountry(type, request, account, replies);
        AnswerSocial(type, request, account, replies);
        AnswerTasks(type, request, account, replies);
        AnswerShop(type, request, account, replies);
        AnswerGuide(type, request, account, replies);
        AnswerCooldowns(type, request, account, replies);
    }

    private void Login(LoginRequest request, ref Account account, List<KeyValuePair<byte, TBase>> replies)
    {
        string name = request.UserName ?? "";
        string password = request.Password ?? "";
        Account found;
        accounts.TryGetValue(name, out found);
        switch (request.Type)
        {
            case LoginRequest.REGISTRATION_LOGIN_REQUEST:
                if (name.Length == 0 || password.Length == 0)
                {
                    Warn(replies, "用户名或密码不能为空!");
                    return;
                }
                if (found != null)
                {
                    Warn(replies, "该账号已被注册");
                    return;
                }
                found = new Account();
                found.Id = accounts.Count + 1;
                found.Name = name;
                found.Password = password;
                accounts[name] = found;
                break;
            case LoginRequest.NORMAL_LOGIN_REQUEST:
                if (found == null || found.Password != password)
                {
                    Warn(replies, "用户名或密码错误");
                    return;
                }
                break;
            case LoginRequest.NORMAL_LOGIN_REQUEST | LoginRequest.FAST_LOGIN_REQUEST:
                // quick start: a new account named by the stand-in, which the client saves
                found = new Account();
                found.Id = accounts.Count + 1;
                found.Name = "guest" + found.Id;
                while (accounts.ContainsKey(found.Name))
                {
                    found.Name += "_";
                }
                found.Password = new Random().Next(100000, 1000000).ToString();
                accounts[found.Name] = found;
                break;
            case LoginRequest.MODIFY_PASSWORD_REQUEST:
                if (found == null || found.Password != password || string.IsNullOrEmpty(request.NewPassword))
                {
                    Warn(replies, "用户名或密码错误");
                    return;
                }
                found.Password = request.NewPassword;
                Add(replies, Protocol.ResType_Account, AccountOf(found));
                Warn(replies, "密码修改成功");
                return;
            default:
                return;
        }
        account = found;
        Add(replies, Protocol.ResType_Account, AccountOf(found));
        Add(replies, Protocol.ResType_Login, ServerOf(found, found.ServerId));
    }

    private void ChooseServer(ServerRequest request, Account account, List<KeyValuePair<byte, TBase>> replies)
    {
        ServerListResponse list = new ServerListResponse();
        list.NewServerResponseList = new List<ServerResponse>();
        list.HasLoginServerResponseList = new List<ServerResponse>();
        list.RoleList = new List<ServerRole>();
        PlayerResponse role;
        account.Roles.TryGetValue(request.Server_id, out role);
        if (request.Type != GET_SERVERLIST_RQUEST && (request.Server_id < 1 || request.Server_id > ServerNames.Length || ServerStates[request.Server_id - 1] == 0))
        {
            Warn(replies, "该服务器正在维护");
            return;
        }
        switch (request.Type)
        {
            case GET_SERVERLIST_RQUEST:
                list.ResType = 0;
                for (int id = 1; id <= ServerNames.Length; id++)
                {
                    list.NewServerResponseList.Add(ServerOf(account, id));
                    if (account.Roles.ContainsKey(id))
                    {
                        list.HasLoginServerResponseList.Add(ServerOf(account, id));
                    }
                }
                Add(replies, Protocol.ResType_ServerList, list);
                return;
            case PLAYER_NAME_REQUEST:
                string nickName = request.NickName ?? "";
                if (role != null)
                {
                    Warn(replies, "该账号已有角色");
                    return;
                }
                if (nickName.Trim().Length == 0 || TakenName(nickName))
                {
                    Warn(replies, "该名字已被使用");
                    return;
                }
                CreatePlayer(account, request.Server_id, nickName, request.Sax, request.HeadIcon);
                break;
            case ENTER_GAME_RQUEST:
                // the account's roles on the server, to pick one (PlayerListView)
                if (role == null)
                {
                    Warn(replies, "请先创建角色");
                    return;
                }
                ServerRole card = new ServerRole();
                card.UserId = role.User_id;
                card.UserName = role.UserName;
                card.Level = role.PlayerLevel;
                card.Icon = role.Icon;
                list.ResType = 1;
                list.RoleList.Add(card);
                Add(replies, Protocol.ResType_ServerList, list);
                return;
            case PICK_ROLE_REQUEST:
                if (role == null || role.User_id != request.User_id)
                {
                    Warn(replies, "该角色不存在");
                    return;
                }
                account.Player = role;
                break;
            default:
                return;
        }
        account.ServerId = request.Server_id;
        string session = Guid.NewGuid().ToString("N");
        sessions[session] = account;
        LoginResponse login = new LoginResponse();
        login.ServerId = account.ServerId;
        login.SessionId = session;
        Add(replies, Protocol.ResType_LoginServer, login);
    }

    private bool TakenName(string nickName)
    {
        foreach (Account a in accounts.Values)
        {
            foreach (PlayerResponse p in a.Roles.Values)
            {
                if (p.UserName == nickName)
                {
                    return true;
                }
            }
        }
        return false;
    }

    private void CreatePlayer(Account account, int serverId, string nickName, byte sex, byte icon)
    {
        PlayerAttributeResponse attribute = new PlayerAttributeResponse();
        attribute.BagSize = 40;
        attribute.MaxTokenNum = 20;
        attribute.PlayerCDTime = new PlayerCDTime();
        PlayerResourcesResponse resources = new PlayerResourcesResponse();
        resources.Food = 5000;
        resources.MaxFood = 10000;
        resources.Forces = 1000;
        resources.MaxForces = 2000;
        resources.Loyalty = 100;

        PlayerResponse p = new PlayerResponse();
        p.User_id = nextId++;
        p.User_long_id = p.User_id;
        p.Account_id = account.Id;
        p.UserName = nickName;
        p.Name = nickName;
        p.Signal = "";
        p.ServerName = ServerNames[serverId - 1];
        p.Sex = sex;
        p.Icon = icon;
        p.PlayerLevel = 1;
        p.ExpNextLevel = 100;
        p.Gold = 100;
        p.Money = 10000;
        p.Token = 20;
        p.Map_id = 1;
        p.Game_year = "";
        p.Population = "0";
        p.Area = "";
        p.PlayerAttribute = attribute;
        p.PlayerResources = resources;
        account.Player = p;
        account.Roles[serverId] = p;
    }

    private ServerResponse ServerOf(Account account, int id)
    {
        ServerResponse server = new ServerResponse();
        server.Server_id = id;
        server.Server_name = ServerNames[id - 1];
        server.State = ServerStates[id - 1];
        server.Remote_host = "127.0.0.1";
        server.Remote_port = GamePort;
        server.IsNewServer = NewServers[id - 1];
        server.IsHasRole = account.Roles.ContainsKey(id);
        return server;
    }

    private static AccountResponse AccountOf(Account account)
    {
        AccountResponse response = new AccountResponse();
        response.UserName = account.Name;
        response.Password = account.Password;
        return response;
    }

    private static void Warn(List<KeyValuePair<byte, TBase>> replies, string text)
    {
        WarningResponse warning = new WarningResponse();
        warning.Type = 0;
        warning.WarningContent = text;
        warning.Self_closing = false;
        Add(replies, Protocol.ResType_Warning, warning);
    }

    /// <summary>Takes gold and money from the player where it has them, and tells the client its new
    /// numbers; else the warning, and false.</summary>
    private static bool Pay(Account account, List<KeyValuePair<byte, TBase>> replies, int gold, long money)
    {
        PlayerResponse p = account.Player;
        if (p.Gold < gold)
        {
            Warn(replies, "元宝不足");
            return false;
        }
        if (p.Money < money)
        {
            Warn(replies, "银币不足");
            return false;
        }
        p.Gold -= gold;
        p.Money -= money;
        Changed(replies, Property.gold, p.Gold);
        Changed(replies, Property.money, p.Money);
        return true;
    }

    /// <summary>Tells the client one of the player's numbers (UpdatePlayerAttributeResponse).</summary>
    private static void Changed(List<KeyValuePair<byte, TBase>> replies, Property property, long value)
    {
        UpdatePlayerAttributeResponse update = new UpdatePlayerAttributeResponse();
        update.Attribute_id = (byte)property;
        update.Attribute_value = (int)value;
        update.Attribute_value_long = value;
        Add(replies, Protocol.ResType_UpdatePlayerAttribute, update);
    }

    /// <summary>The player's experience grows; each ExpNextLevel reached is a level up (the next one
    /// asks for 100 more a level), and the client is told the new numbers.</summary>
    private static void GainExp(Account account, List<KeyValuePair<byte, TBase>> replies, int exp)
    {
        PlayerResponse p = account.Player;
        for (p.Exp += exp; p.Exp >= p.ExpNextLevel; p.ExpNextLevel = 100 * p.PlayerLevel)
        {
            p.Exp -= p.ExpNextLevel;
            p.PlayerLevel++;
            Changed(replies, Property.playerLevel, p.PlayerLevel);
        }
        Changed(replies, Property.expNextLevel, p.ExpNextLevel);
        Changed(replies, Property.exp, p.Exp);
    }

    private static void Add(List<KeyValuePair<byte, TBase>> replies, byte type, TBase response)
    {
        replies.Add(new KeyValuePair<byte, TBase>(type, response));
    }
}
