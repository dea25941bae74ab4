// Stand-in for the game's server: answers 010_SpringComms' requests on 127.0.0.1:11000 from accounts, sessions and PixBoxes kept in memory.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Spring.Comms;
using Spring.Comms.Errors;
using Spring.Comms.Request;
using Spring.Comms.Response;
using Spring.Comms.TCP;
using Spring.Comms.Utils;

namespace GameServer
{
    class Account
    {
        public string PIXID, ATOK;
        public List<string> IDs = new List<string>();
        public List<Held> Inbox = new List<Held>(), Outbox = new List<Held>();
        public string Name = "", FriendCode, Army;
        public int[] Inventory;
        public Dictionary<int, int> BattleResults = new Dictionary<int, int>();
        // The id the game's own requests know this account by: its Vikings account id.
        public string GameID { get { return IDs.FirstOrDefault(i => SocialTypes.GetSocialTypeFromID(i) == SocialType.Vikings_UID) ?? PIXID; } }
    }

    class Entry
    {
        public string ID, Name;
        public int Score;
    }

    class Held
    {
        public string Id;
        public PixPackage P;
    }

    class Sess
    {
        public byte[] Key;
        public Account Acc;
    }

    class Server
    {
        // The keys the client's TCPMainLoop and RequestManager are built with.
        static byte[] TCPKey, GeneralKey;
        RSA Rsa = RSA.Create(1024);
        Dictionary<string, Account> Accounts = new Dictionary<string, Account>();
        Dictionary<string, Sess> Sessions = new Dictionary<string, Sess>();
        // Leaderboards by name ("LB", "PVP", "EV" + event id), each by player id; cloud saves by the bare id they were saved under.
        Dictionary<string, Dictionary<string, Entry>> Boards = new Dictionary<string, Dictionary<string, Entry>>();
        Dictionary<string, string> CloudSaves = new Dictionary<string, string>();
        Random Rnd = new Random();

        static void Main(string[] args)
        {
            StringCipher.GetRijndaelManaged("TCP_HASH_KEY_PLACEHOLDER", ref TCPKey);
            StringCipher.GetRijndaelManaged("YOUR_GENERAL_HASH_KEY", ref GeneralKey);
            var server = new Server();
            var listener = new TcpListener(IPAddress.Loopback, 11000);
            listener.Start();
            Console.WriteLine("GameServer (stand-in) listening on 127.0.0.1:11000");
            while (true)
            {
                var client = listener.AcceptTcpClient();
                new Thread(() => server.Serve(client)) { IsBackground = true }.Start();
            }
        }

        // Frame: length, packet id, body, terminator. Requests carry the cipher bytes, replies their Base64 text.
        void Serve(TcpClient client)
        {
            using (client)
            {
                var stream = client.GetStream();
                var reader = new BinaryReader(stream);
                try
                {
                    while (true)
                    {
                        int length = reader.ReadInt32(), packetID = reader.ReadInt32();
                        byte[] body = reader.ReadBytes(length);
                        reader.ReadBytes(TCPHelper.TERMINATELENGTH);
                        var envelope = JObject.Parse(StringCipher.Decrypt(Convert.ToBase64String(body), null, ref TCPKey));
                        string reply;
                        lock (this)
                            reply = Answer((string)envelope["EReq"], (string)envelope["PK"], (string)envelope["EData"]);
                        Console.WriteLine(envelope["EReq"]);
                        byte[] text = Encoding.ASCII.GetBytes(StringCipher.Encrypt(JsonConvert.SerializeObject(new DefaultResponse { Res = reply }), null, ref TCPKey));
                        var frame = new List<byte>();
                        frame.AddRange(BitConverter.GetBytes(text.Length));
                        frame.AddRange(BitConverter.GetBytes(packetID));
                        frame.AddRange(text);
                        frame.AddRange(TCPHelper.CharacterTerminate);
                        stream.Write(frame.ToArray(), 0, frame.Count);
                    }
                }
                catch (EndOfStreamException) { }
                catch (Exception e) { Console.WriteLine("connection closed: " + e.Message); }
            }
        }

        // Session and its finalize go under the general key, the rest under the session's key;
        // errors always go under the general key, which is where the client looks for them.
        string Answer(string request, string pk, string data)
        {
            Sess sess;
            Sessions.TryGetValue(pk ?? "", out sess);
            bool general = request == nameof(Session) || request == nameof(SessionFinalizeRequest);
            byte[] key = general ? GeneralKey : sess?.Key;
            ErrorDataPacket edp;
            try
            {
                if (key == null)
                    Fail("NO SESSION");
                string json = StringCipher.Decrypt(data, null, ref key);
                return StringCipher.Encrypt(JsonConvert.SerializeObject(Handle(request, json, sess)), null, ref key);
            }
            catch (ErrorDataPacketException e) { edp = e.EDP; }
            catch (Exception e) { edp = Edp("BAD REQUEST", e.Message); }
            return StringCipher.Encrypt(JsonConvert.SerializeObject(edp), null, ref GeneralKey);
        }

        static ErrorDataPacket Edp(string head, string body)
        {
            var edp = new ErrorDataPacket() { ErrorPayload = 1 };
            edp.MsgHeadStacks.Add(head);
            edp.MsgBodyStacks.Add(body);
            return edp;
        }

        static void Fail(string head, string body = "")
        {
            throw new ErrorDataPacketException() { EDP = Edp(head, body) };
        }

        static T Read<T>(string json) { return JsonConvert.DeserializeObject<T>(json); }

        Account Find(string id)
        {
            Account acc;
            Accounts.TryGetValue(id ?? "", out acc);
            return acc;
        }

        void Link(Account acc, string id)
        {
            if (!acc.IDs.Contains(id)) acc.IDs.Add(id);
            Accounts[id] = acc;
        }

        Account LoggedIn(Sess sess)
        {
            if (sess.Acc == null) Fail("NOT LOGGED IN");
            return sess.Acc;
        }

        static string ErrorFor(SocialType type, string facebook, string google, string game)
        {
            return type == SocialType.Facebook ? facebook : type == SocialType.Google ? google : game;
        }

        object Handle(string request, string json, Sess sess)
        {
            var j = JObject.Parse(json);
            switch (request)
            {
                case nameof(Session):
                    Sessions[Read<Session>(json).SCOMMKEY] = new Sess();
                    var rsa = Rsa.ExportParameters(false);
                    return new SessionResponse() { SMO = Convert.ToBase64String(rsa.Modulus), SEX = Convert.ToBase64String(rsa.Exponent) };
                case nameof(SessionFinalizeRequest):
                    var fin = Read<SessionFinalizeRequest>(json);
                    if (!Sessions.TryGetValue(fin.SCOMMKEY ?? "", out sess)) Fail("NO SESSION");
                    string commKey = Encoding.UTF8.GetString(Rsa.Decrypt(Convert.FromBase64String(fin.CSPK), RSAEncryptionPadding.OaepSHA1));
                    StringCipher.GetRijndaelManaged(commKey, ref sess.Key);
                    return new SessionFinalizeResponse() { SUCCED = true };
                case nameof(Login):
                case nameof(Sub_Login):
                    return Login(sess, Read<Sub_Login>(json), request == nameof(Login));
                case nameof(AddSAC):
                    var sac = Read<AddSAC>(json);
                    var owner = Find(sac.PID) ?? LoggedIn(sess);
                    var used = Find(sac.SID);
                    if (used != null && used != owner)
                        return new AddSACRes() { SACRes = SACResponse.SAC_ACCOUNT_USED, PID = used.PIXID, Message = "ACCOUNT USED" };
                    Link(owner, sac.SID);
                    return new AddSACRes() { SACRes = SACResponse.SAC_SUCCEDED, PID = owner.PIXID, Message = "" };
                case nameof(GetPixID):
                case nameof(GetSpecialID):
                    var found = Find((string)JObject.Parse(json)["PID"]);
                    if (found == null) Fail("NO ACCOUNT");
                    return new GetPixIDResponse() { PIXID = found.PIXID, SUBID = found.IDs.FirstOrDefault(i => i != found.PIXID) ?? "" };
                case nameof(Get_GameRegionVersion):
                    // No newer version of any game or region is published here.
                    return new Get_GameRegionVersionResponse() { V = "0" };
                case nameof(SendPixBoxPackage):
                    var send = Read<SendPixBoxPackage>(json);
                    var held = new Held() { Id = Guid.NewGuid().ToString(), P = send.PPCKG };
                    var res = new SendPixBoxPackageResponse() { PPID = held.Id, PLO = send.PPCKG.PLO, PLOH = send.PPCKG.PLOH };
                    Deliver(LoggedIn(sess), send.RECID, new List<Held>() { held }, res.REFAIL);
                    return res;
                case nameof(SendPixBoxConvoPack):
                    var convo = Read<SendPixBoxConvoPack>(json);
                    Deliver(LoggedIn(sess), convo.RECID, (convo.PMSGS ?? new List<PixPackage>()).Select(p => new Held() { Id = Guid.NewGuid().ToString(), P = p }).ToList(), new List<string>());
                    return new SendPixBoxConvoPackResponse() { IDPS = new List<MSGIDPair>(), MST = new List<MSGStatus>() };
                case nameof(CheckPixBoxInbox):
                    return new CheckPixBoxInboxResponse() { PMSG = Box(sess, json, true).Select(h => h.P).ToList() };
                case nameof(CheckPixBoxOutbox):
                    return new CheckPixBoxOutboxResponse() { PMSG = Box(sess, json, false).Select(h => h.P).ToList() };
                case nameof(ConfirmPixBoxInbox):
                    Confirm(Box(sess, json, true), Read<ConfirmPixBoxInbox>(json).MSGRec);
                    return new ConfirmPixBoxInboxResponse() { SUCCED = true };
                case nameof(ConfirmPixBoxOutbox):
                    var outbox = Box(sess, json, false);
                    Confirm(outbox, Read<ConfirmPixBoxOutbox>(json).MSGRec);
                    return new ConfirmPixBoxOutboxResponse() { PMSG = outbox.Select(h => h.P).ToList() };
                case nameof(ProcessPixBoxRequest):
                    var process = Box(sess, json, true).Find(h => h.Id == Read<ProcessPixBoxRequest>(json).MID);
                    return new ProcessPixBoxRequestResponse() { SUCCED = process != null, PMSG = process?.P };
                case nameof(ConfirmProcessPixBoxRequest):
                    string mid = Read<ConfirmProcessPixBoxRequest>(json).MID;
                    return new ConfirmProcessPixBoxRequestResponse() { SUCCED = Box(sess, json, true).RemoveAll(h => h.Id == mid) > 0 };
                // Nothing is ever paid here, so no purchase validates.
                case nameof(IAP_GoogleCheck):
                    LoggedIn(sess);
                    return new IAP_GoogleCheckResponse() { SUCCED = false };
                case nameof(IAP_IOSCheck):
                    LoggedIn(sess);
                    return new IAP_IOSCheckResponse() { SUCCED = false };
                // The game's own requests (013's Server folder).
                case "GetInbox":
                    var box = Find((string)j["PID"]) ?? LoggedIn(sess);
                    var mail = box.Inbox.Select(h => h.P).ToList();
                    box.Inbox.Clear();
                    return new { PMSG = mail, MST = new List<MSGStatus>() };
                case "CloudSaveOnServer":
                    CloudSaves[SocialTypes.StripPrepend(Key(sess, (string)j["ID"]))] = (string)j["CLOUDDATA"];
                    return new { SUCCED = "true" };
                case "GetCloudSaveFromServer":
                    string save;
                    if (!CloudSaves.TryGetValue(SocialTypes.StripPrepend(Key(sess, (string)j["ID"])), out save)) Fail("NO CLOUD SAVE");
                    return new { CLOUDDATA = save };
                case "GetCurrentEventFromServer":
                    // No event is ever published here.
                    Fail("EVENT IS NOT RUNNING");
                    break;
                case "UpdateEventFromServer":
                    var ev = Post("EV" + (string)j["EID"], Key(sess, null), (string)j["NAME"], (int)j["SC"], true);
                    return new { SUCCED = true, FULL_SCORE = ev.Score };
                case "AddUpdateToLeaderBoard":
                    Post("LB", Key(sess, (string)j["ID"]), (string)j["NAME"], (int)j["SCORE"], false);
                    return new { SUCCED = "true" };
                case "AddUpdateToPVPBoard":
                    Post("PVP", Key(sess, null), (string)j["NAME"], (int)j["SCORE"], false);
                    return new { SUCCED = true };
                case "GetLeaderBoard":
                    return new { LBES = Board("LB", j, sess) };
                case "GetPVPBoard":
                    return new { LBES = Board("PVP", j, sess) };
                case "GetEventBoard":
                    return new { LBES = Board("EV" + (string)j["EID"], j, sess) };
                case "UploadArmy":
                    var me = LoggedIn(sess);
                    if ((bool)j["UPARMY"]) me.Army = (string)j["AD"];
                    if ((bool)j["UPINV"]) me.Inventory = j["INV"].ToObject<int[]>();
                    if (!string.IsNullOrEmpty((string)j["NAME"])) me.Name = (string)j["NAME"];
                    return new { Succed = true };
                case "GetOpponent":
                    // An empty OPID asks for any other player who has uploaded an army.
                    var self = LoggedIn(sess);
                    string opid = (string)j["OPID"];
                    var foe = string.IsNullOrEmpty(opid) ? Accounts.Values.Distinct().Where(a => a != self && a.Army != null).OrderBy(a => Rnd.Next()).FirstOrDefault() : Find(opid);
                    if (foe == null) Fail("NO OPPONENT");
                    return new { AD = foe.Army, INV = foe.Inventory, NAME = foe.Name, ID = foe.GameID };
                case "UpdateBattleResult":
                    LoggedIn(sess);
                    var beaten = Find((string)j["VID"]);
                    if (beaten == null) Fail("NO ACCOUNT");
                    var mod = j["MOD"].ToObject<int[]>();
                    var ivo = j["IVO"].ToObject<int[]>();
                    for (int i = 0; i < Math.Min(mod.Length, ivo.Length); i++)
                        beaten.BattleResults[ivo[i]] = (beaten.BattleResults.TryGetValue(ivo[i], out int had) ? had : 0) + mod[i];
                    return new { };
                case "GetBattleResult":
                    var mine = LoggedIn(sess);
                    var results = mine.BattleResults;
                    mine.BattleResults = new Dictionary<int, int>();
                    return new { INVOR = results };
                case "GetFCodeRequest":
                    var coded = LoggedIn(sess);
                    if (coded.FriendCode == null)
                    {
                        do coded.FriendCode = Rnd.Next(10000000, 99999999).ToString(); while (Find(SocialTypes.PrependReturn(SocialType.FriendCode, coded.FriendCode)) != null);
                        Link(coded, SocialTypes.PrependReturn(SocialType.FriendCode, coded.FriendCode));
                    }
                    return new { FCOD = coded.FriendCode };
                case "GetVikIdFromFCodeRequest":
                    var friend = Find(SocialTypes.PrependReturn(SocialType.FriendCode, (string)j["FCOD"]));
                    if (friend == null) Fail("NO VIKING FRIEND");
                    return new { VIKID = friend.GameID, SELVANEX = friend.PIXID, DNAME = friend.Name };
                case "UpdateDisplayNameRequest":
                    LoggedIn(sess).Name = (string)j["NAME"];
                    return new { SUCCED = true };
                case "GetSocialDataFromFaceID":
                    LoggedIn(sess);
                    var map = new List<Dictionary<SocialType, string>>();
                    foreach (var known in j["FACEID"].ToObject<List<string>>().Select(Find).Where(a => a != null))
                        map.Add(new Dictionary<SocialType, string>() { { SocialType.Vikings_UID, known.GameID }, { SocialType.Selvanex, known.PIXID }, { SocialType.Facebook, known.IDs.FirstOrDefault(i => SocialTypes.GetSocialTypeFromID(i) == SocialType.Facebook) ?? "" } });
                    return new { RETURNMAP = map };
                case "GhostAccount":
                    // The ghost account's ids and the listed ones all move to the existing account.
                    var kept = Find((string)j["EPID"]);
                    var ghost = Find((string)j["GPID"]);
                    if (kept == null) Fail("NO ACCOUNT");
                    foreach (string id in (ghost?.IDs ?? new List<string>()).Concat(j["ID"]?.ToObject<List<string>>() ?? new List<string>()).ToList())
                        Link(kept, id);
                    return new { SUCCED = true };
            }
            Fail("UNKNOWN REQUEST", request);
            return null;
        }

        // The id a request names (a known account's by its game id, whichever of its ids is named), or else the logged-in account's own.
        string Key(Sess sess, string id)
        {
            return string.IsNullOrEmpty(id) ? LoggedIn(sess).GameID : Find(id)?.GameID ?? id;
        }

        // Keeps a player's best score on a board, or adds to it on an event board.
        Entry Post(string board, string id, string name, int score, bool add)
        {
            if (!Boards.ContainsKey(board)) Boards[board] = new Dictionary<string, Entry>();
            Entry e;
            if (!Boards[board].TryGetValue(id, out e)) Boards[board][id] = e = new Entry() { ID = id, Score = add ? 0 : int.MinValue };
            e.Score = add ? e.Score + score : Math.Max(e.Score, score);
            if (!string.IsNullOrEmpty(name)) e.Name = name;
            return e;
        }

        // Ranked best first; Friends lists only the ids asked for and the asker, AllPlayers a window
        // from START places above the asker, the rest from START places below the top; NOENT 0 means all.
        object Board(string board, JObject j, Sess sess)
        {
            Dictionary<string, Entry> entries;
            Boards.TryGetValue(board, out entries);
            var ranked = (entries?.Values ?? Enumerable.Empty<Entry>()).OrderByDescending(e => e.Score).Select((e, rank) => new { e.ID, e.Score, Rank = rank, e.Name }).ToList();
            string me = Key(sess, (string)j["ID"]);
            int type = (int?)j["LTYPE"] ?? 0, start = (int?)j["START"] ?? 0, count = (int?)j["NOENT"] ?? 0;
            if (type == 0)
            {
                var ids = (j["IDSTOGET"]?.ToObject<List<string>>() ?? new List<string>()).Select(id => Key(sess, id)).ToList();
                return ranked.Where(e => e.ID == me || ids.Contains(e.ID)).ToList();
            }
            if (type == 1)
                start = ranked.FindIndex(e => e.ID == me) - start;
            var page = ranked.Skip(Math.Max(0, start));
            return (count > 0 ? page.Take(count) : page).ToList();
        }

        // Makes or finds the account for the given Selvanex id and sub account id (sent as "id:display name"), and checks its token.
        // A Facebook token is Facebook's, which nothing here can check; a Facebook id's first sign-in ties it to the session's account.
        object Login(Sess sess, Sub_Login login, bool primary)
        {
            string sub = login.SubAccID?.Split(':')[0];
            bool facebook = login.SType == SocialType.Facebook;
            if (string.IsNullOrEmpty(login.PIXID) && string.IsNullOrEmpty(sub))
                Fail(LoginError.GAME_PIX_ID_NOT_THERE);
            var byPix = Find(login.PIXID);
            var bySub = Find(sub);
            if (!string.IsNullOrEmpty(login.PIXID) && byPix == null)
                Fail(LoginError.PIX_NO_SUB_ACCOUNT);
            if (byPix != null && bySub != null && byPix != bySub)
                Fail(ErrorFor(login.SType, LoginError.FACEBOOK_PIX_ID_CONFLICT, LoginError.GOOGLE_PIX_ID_CONFLICT, LoginError.GAME_PIX_ID_CONFLICT));
            var acc = byPix ?? bySub ?? (facebook ? sess.Acc : null);
            bool isNew = acc == null;
            if (isNew)
            {
                acc = new Account() { PIXID = SocialTypes.PrependReturn(SocialType.Selvanex, Guid.NewGuid().ToString("N")), ATOK = string.IsNullOrEmpty(login.ATokenID) ? Guid.NewGuid().ToString("N") : login.ATokenID };
                Link(acc, acc.PIXID);
            }
            else if (!facebook && acc.ATOK != login.ATokenID)
                Fail(LoginError.PIX_ACCES_TOKEN_WRONG);
            if (!string.IsNullOrEmpty(sub))
                Link(acc, sub);
            sess.Acc = acc;
            if (primary)
                return new LoginResponse() { NEW = isNew, PIXID = acc.PIXID, ATOK = acc.ATOK, SType = login.SType };
            // A Facebook sign-in hands back the account's game id and token after its own, which the game takes for its own.
            if (facebook)
                return new Sub_LoginResponse() { NEW = isNew, PIXID = acc.PIXID + ":" + acc.GameID, ATOK = acc.ATOK + ":" + acc.ATOK, SType = login.SType };
            return new Sub_LoginResponse() { NEW = isNew, PIXID = acc.PIXID, ATOK = acc.ATOK, SType = login.SType };
        }

        // Each known recipient gets the packages in its inbox; unknown ones are listed as failed.
        void Deliver(Account from, List<string> recipients, List<Held> packages, List<string> failed)
        {
            foreach (string id in recipients ?? new List<string>())
            {
                var to = Find(id);
                if (to == null)
                    failed.Add(id);
                else
                    to.Inbox.AddRange(packages);
            }
            from.Outbox.AddRange(packages);
        }

        List<Held> Box(Sess sess, string json, bool inbox)
        {
            var acc = Find((string)JObject.Parse(json)["PID"]) ?? LoggedIn(sess);
            return inbox ? acc.Inbox : acc.Outbox;
        }

        static void Confirm(List<Held> box, List<PixPackage> received)
        {
            foreach (var p in received ?? new List<PixPackage>())
                box.RemoveAll(h => h.P.PLO == p.PLO && h.P.PLOH == p.PLOH);
        }
    }
}
