// Stands in for the vendor's REST backend that the app reaches through RestAPIHelper (the
// "{URI_HTTPS}/{project}/{area}/{name}" endpoints of SolsaTor.Core.*, BRARENEX.Plugin.Audio and the
// EvveVo/CYRALIN controllers). Every reply is the RespBase envelope {code, msg, data}; code 1 is
// success, -1 not logged in, -2 signed in elsewhere, -4 wrong account or password, -5 phone held by
// another account, -8 WeChat token refused, -9 no permission, 0 any other refusal. The SMS gateway
// is replaced by writing each issued code to the console; payments always stay unpaid. As the
// vendor's file host, it serves the files that the audio catalogue, the schemes and the update
// entries name under /oss/<name>, each a blank placeholder of PlaceholderBytes bytes (an update's file
// starts with its version text, as a firmware image's header tells the device its version).
//
// Usage: Backend [--port 5080] [--seed seed.json] [--state state.json]
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Logging;

namespace Backend
{
    public enum Auth { None, User, UserAnyUuid }

    /// <summary>One request: its parameters from query, form or JSON body, and its session user.</summary>
    public class Call
    {
        public HttpContext Http;
        public Dictionary<string, string> P = new Dictionary<string, string>();
        public JsonElement Body;
        public IFormFileCollection Files;
        public string SessionId;
        public User User;

        public static async Task<Call> Read(HttpContext hc)
        {
            var c = new Call { Http = hc, SessionId = hc.Request.Cookies["JSESSIONID"] };
            foreach (var q in hc.Request.Query) c.P[q.Key] = q.Value.ToString();
            if (hc.Request.HasFormContentType)
            {
                var form = await hc.Request.ReadFormAsync();
                foreach (var f in form) c.P[f.Key] = f.Value.ToString();
                c.Files = form.Files;
            }
            else if (hc.Request.ContentType?.Contains("json") == true)
            {
                var text = await new StreamReader(hc.Request.Body).ReadToEndAsync();
                if (!string.IsNullOrWhiteSpace(text))
                {
                    c.Body = JsonDocument.Parse(text).RootElement.Clone();
                    if (c.Body.ValueKind == JsonValueKind.Object)
                        foreach (var p in c.Body.EnumerateObject())
                            c.P[p.Name] = p.Value.ValueKind == JsonValueKind.String ? p.Value.GetString()
                                : p.Value.ValueKind == JsonValueKind.Null ? null : p.Value.GetRawText();
                }
            }
            return c;
        }

        /// <summary>The first of the names that was sent.</summary>
        public string S(params string[] names)
        {
            foreach (var n in names)
                if (P.TryGetValue(n, out var v) && v != null) return v;
            return null;
        }

        public int? I(string name) => int.TryParse(S(name), out int v) ? v : (int?)null;

        public bool B(string name) => S(name) is string v && (v == "1" || v.Equals("true", StringComparison.OrdinalIgnoreCase));
    }

    public static class Program
    {
        static State st;
        static WebApplication app;

        public static IResult Ok(object data = null) => Results.Json(new { code = 1, msg = "", data }, State.Json);

        public static IResult Fail(int code, string msg, object data = null) => Results.Json(new { code, msg, data }, State.Json);

        static bool Empty(string s) => string.IsNullOrEmpty(s);

        const int PlaceholderBytes = 1024;

        /// <summary>This server's own address, as the request reached it.</summary>
        static string Own(Call c) => $"http://{c.Http.Request.Host}";

        /// <summary>A seed link relative to this server ("/oss/x.bin") made whole.</summary>
        static string Link(Call c, string url) => url != null && url.StartsWith("/") ? Own(c) + url : url;

        public static void Main(string[] args)
        {
            int port = 5080;
            string seedPath = Path.Combine(AppContext.BaseDirectory, "seed.json"), statePath = null;
            for (int i = 0; i < args.Length; i += 2)
            {
                var value = i + 1 < args.Length ? args[i + 1] : null;
                if (args[i] == "--port" && int.TryParse(value, out int p)) port = p;
                else if (args[i] == "--seed" && value != null) seedPath = value;
                else if (args[i] == "--state" && value != null) statePath = value;
                else
                {
                    Console.Error.WriteLine("usage: Backend [--port N] [--seed seed.json] [--state state.json]");
                    Environment.Exit(2);
                }
            }
            st = State.Load(seedPath, statePath);

            var builder = WebApplication.CreateBuilder(new WebApplicationOptions { ContentRootPath = AppContext.BaseDirectory });
            builder.Logging.ClearProviders();
            builder.Logging.AddConsole().SetMinimumLevel(LogLevel.Warning);
            builder.WebHost.UseUrls($"http://127.0.0.1:{port}");
            app = builder.Build();
            // The app puts its project path (or nothing, giving "//") before "{area}/{name}"; the
            // route is the last two segments.
            app.Use((ctx, next) =>
            {
                var segs = (ctx.Request.Path.Value ?? "").Split('/', StringSplitOptions.RemoveEmptyEntries);
                if (segs.Length >= 2) ctx.Request.Path = "/" + segs[^2] + "/" + segs[^1];
                return next();
            });
            app.UseRouting();

            MapLogin();
            MapBaseLogin();
            MapChannel();
            MapDevices();
            MapWifi();
            MapService();
            MapContent();
            MapFiles();

            Console.WriteLine($"Backend listening on http://127.0.0.1:{port} (seed {seedPath}{(statePath != null ? ", state " + statePath : "")})");
            app.Run();
        }

        /// <summary>
        /// Maps one endpoint. A call with Auth needs a live JSESSIONID; with Auth.User a user id it
        /// sends (userUuid, user_uuid or uuid) must be the session's user.
        /// </summary>
        static void On(string methods, string path, Auth auth, Func<Call, IResult> handler)
        {
            app.MapMethods(path, methods.Split(','), async (HttpContext hc) =>
            {
                var c = await Call.Read(hc);
                lock (st)
                {
                    var session = Empty(c.SessionId) ? null : st.sessions.FirstOrDefault(s => s.id == c.SessionId);
                    c.User = session == null || session.kicked ? null : st.UserBy(session.uuid);
                    if (auth != Auth.None)
                    {
                        if (session != null && session.kicked) return Fail(-2, "账号已在别处登录");
                        if (c.User == null) return Fail(-1, "未登录");
                        var id = c.S("userUuid", "user_uuid", "uuid");
                        if (auth == Auth.User && !Empty(id) && id != c.User.uuid) return Fail(-9, "无权访问该用户");
                    }
                    var result = handler(c);
                    st.Save();
                    return result;
                }
            });
        }

        #region Users

        static object Reply(User u)
        {
            var ch = st.ChannelBy(u.channel_code);
            return new
            {
                u.uuid, u.nick_name, u.user_name, u.user_logo, u.user_gender, u.user_birth, u.user_phone,
                u.user_location, u.height, u.weight, u.apple_id, u.union_id, u.app_openid,
                u.phone_sys, u.phone_version, u.phone_brand, u.phone_model,
                u.channel_code, channel_id = ch?.channelId, channel_name = ch?.channelName, channel_url = ch?.channelUrl,
                enabled = true, u.create_date, createDate = u.create_date, u.valid_date,
            };
        }

        static User NewUser()
        {
            var u = new User { uuid = Guid.NewGuid().ToString("N"), create_date = DateTimeOffset.Now.ToUnixTimeMilliseconds() };
            st.users.Add(u);
            return u;
        }

        static void TakeCallInfo(Call c, User u)
        {
            if (st.ChannelBy(c.S("channelCode")) is Channel ch) u.channel_code = ch.channelCode;
            if (!Empty(c.S("devCode"))) u.dev_code = c.S("devCode");
            if (c.S("phoneSys") != null) u.phone_sys = c.S("phoneSys");
            if (c.S("phoneVersion") != null) u.phone_version = c.S("phoneVersion");
            if (c.S("phoneBrand") != null) u.phone_brand = c.S("phoneBrand");
            if (c.S("phoneModel") != null) u.phone_model = c.S("phoneModel");
        }

        /// <summary>An unknown channelCode refuses the call; none at all is fine.</summary>
        static IResult BadChannel(Call c) =>
            !Empty(c.S("channelCode")) && st.ChannelBy(c.S("channelCode")) == null ? Fail(0, "单位代码无效") : null;

        /// <summary>
        /// Opens a session; with kick, the user's earlier sessions are now signed in elsewhere (a
        /// device signed in by QR code leaves the phone's session alone).
        /// </summary>
        static IResult LoginOk(Call c, User u, bool kick = true)
        {
            if (kick)
                foreach (var s in st.sessions.Where(s => s.uuid == u.uuid)) s.kicked = true;
            var id = Guid.NewGuid().ToString("N").ToUpperInvariant();
            st.sessions.Add(new Session { id = id, uuid = u.uuid });
            c.Http.Response.Cookies.Append("JSESSIONID", id, new CookieOptions { Path = "/", HttpOnly = true });
            return Ok(new { user = Reply(u) });
        }

        static void RemoveUser(User u)
        {
            st.users.Remove(u);
            st.sessions.RemoveAll(s => s.uuid == u.uuid);
            foreach (var d in st.devices.Where(d => d.owner == u.uuid)) d.owner = null;
            foreach (var mac in st.wifiMacs.Where(m => m.Value == u.uuid).Select(m => m.Key).ToList()) st.wifiMacs.Remove(mac);
        }

        static string ValidDateText(User u) => u.valid_date.HasValue
            ? DateTimeOffset.FromUnixTimeMilliseconds(u.valid_date.Value).LocalDateTime.ToString("yyyy-MM-dd") : null;

        static void MapLogin()
        {
            // uuid or userName+password (GET), appleId (POST).
            On("GET,POST", "/login/login", Auth.None, c =>
            {
                if (BadChannel(c) is IResult bad) return bad;
                User u;
                if (!Empty(c.S("appleId")))
                {
                    u = st.users.FirstOrDefault(x => x.apple_id == c.S("appleId"));
                    if (u == null) { u = NewUser(); u.apple_id = c.S("appleId"); }
                }
                else if (!Empty(c.S("userName")))
                {
                    u = st.users.FirstOrDefault(x => x.user_name == c.S("userName"));
                    if (u == null || u.pwd != c.S("password")) return Fail(-4, "用户名或密码错误");
                }
                else if (!Empty(c.S("uuid")))
                {
                    u = st.UserBy(c.S("uuid"));
                    if (u == null) return Fail(-4, "用户不存在");
                }
                else return Fail(0, "缺少登录参数");
                TakeCallInfo(c, u);
                return LoginOk(c, u);
            });

            On("GET", "/login/vcodelogin", Auth.None, c =>
            {
                if (BadChannel(c) is IResult bad) return bad;
                var phone = c.S("mobilePhone");
                if (Empty(phone) || !st.TakeVCode(phone, c.S("vcode"))) return Fail(0, "验证码错误或已过期");
                var u = st.users.FirstOrDefault(x => x.user_phone == phone);
                if (u == null) { u = NewUser(); u.user_phone = phone; }
                TakeCallInfo(c, u);
                return LoginOk(c, u);
            });

            // Creates the account only; the app signs in with login/login afterwards.
            On("POST", "/login/registerUser", Auth.None, c =>
            {
                if (BadChannel(c) is IResult bad) return bad;
                if (Empty(c.S("userName")) || Empty(c.S("password"))) return Fail(0, "用户名和密码不能为空");
                if (st.users.Any(x => x.user_name == c.S("userName"))) return Fail(0, "用户名已存在");
                var u = NewUser();
                u.user_name = c.S("userName");
                u.pwd = c.S("password");
                TakeCallInfo(c, u);
                return Ok(new { user = Reply(u) });
            });

            On("POST", "/login/updateUserInfo", Auth.User, c =>
            {
                var u = c.User;
                if (c.S("nickName") != null) u.nick_name = c.S("nickName");
                if (c.I("userGender") is int g) u.user_gender = g;
                if (long.TryParse(c.S("userBirth"), out long birth)) u.user_birth = birth;
                if (c.S("userAddress") != null) u.user_location = c.S("userAddress");
                if (c.S("height") != null) u.height = c.S("height");
                if (c.S("weight") != null) u.weight = c.S("weight");
                return Ok(new { user = Reply(u) });
            });

            // The user's share code, made on first request and kept.
            On("GET", "/login/userQRcode", Auth.User, c =>
            {
                while (Empty(c.User.qrcode) || st.users.Any(x => x != c.User && x.qrcode == c.User.qrcode))
                    c.User.qrcode = Convert.ToHexString(RandomNumberGenerator.GetBytes(4));
                return Ok(new { user_qrcode = c.User.qrcode });
            });

            // Target of the device's QR code link: a signed-in user lets that device sign in as them.
            On("GET,POST", "/login/scanAuth", Auth.User, c =>
            {
                if (Empty(c.S("devCode"))) return Fail(0, "设备码不能为空");
                st.devAuth[c.S("devCode")] = c.User.uuid;
                return Ok();
            });

            // Polled by the device until a user has scanned its code; each scan signs in once.
            On("GET", "/login/scanDevLogin", Auth.None, c =>
            {
                var dev = c.S("devCode");
                if (Empty(dev) || !st.devAuth.TryGetValue(dev, out var uuid) || st.UserBy(uuid) == null) return Fail(0, "等待扫码授权");
                st.devAuth.Remove(dev);
                var u = st.UserBy(uuid);
                u.dev_code = dev;
                return LoginOk(c, u, false);
            });

            // The one free trial per account.
            On("GET", "/login/checkFree", Auth.User, c =>
            {
                if (c.User.free_used) return Fail(0, "已领取过免费体验");
                c.User.free_used = true;
                st.Extend(c.User, st.seed.freeTrialDays);
                return Ok();
            });

            On("GET", "/weixinapp/getAccessTokenByCode", Auth.None, c => Fail(-8, "微信accesstoken获取失败"));
        }

        static void MapBaseLogin()
        {
            On("GET", "/baseLogin/sendVcode", Auth.None, c =>
            {
                var phone = c.S("mobilePhone");
                if (Empty(phone) || !phone.All(char.IsDigit)) return Fail(0, "手机号格式错误");
                var code = Random.Shared.Next(0, 1000000).ToString("D6");
                st.vcodes.RemoveAll(v => v.phone == phone);
                st.vcodes.Add(new VCode { phone = phone, code = code, expires = DateTime.Now.AddMinutes(st.seed.vcodeMinutes) });
                Console.WriteLine($"[SMS] {phone} {code}");
                return Ok();
            });

            // Answers the account holding the phone (user is null when none does).
            On("GET", "/baseLogin/checkVcode", Auth.None, c =>
            {
                var phone = c.S("mobilePhone");
                if (Empty(phone) || !st.TakeVCode(phone, c.S("vcode"))) return Fail(0, "验证码错误或已过期");
                var u = st.users.FirstOrDefault(x => x.user_phone == phone);
                return Ok(new { user = u == null ? null : Reply(u) });
            });

            On("POST", "/baseLogin/bindMobilePhone", Auth.User, c =>
            {
                if (BadChannel(c) is IResult bad) return bad;
                var phone = c.S("mobilePhone");
                if (Empty(phone) || !st.TakeVCode(phone, c.S("vcode"))) return Fail(0, "验证码错误或已过期");
                var other = st.users.FirstOrDefault(x => x.user_phone == phone && x != c.User);
                if (other != null)
                    return Fail(-5, "该手机号已绑定其他账号，是否合并账号？", new { exist_uuid = other.uuid, has_wechat = !Empty(other.union_id) });
                c.User.user_phone = phone;
                TakeCallInfo(c, c.User);
                return Ok();
            });

            On("POST", "/baseLogin/bindUserName", Auth.User, c =>
            {
                if (BadChannel(c) is IResult bad) return bad;
                var name = c.S("userName");
                if (Empty(name) || Empty(c.S("password"))) return Fail(0, "用户名和密码不能为空");
                if (st.users.Any(x => x.user_name == name && x != c.User)) return Fail(0, "用户名已存在");
                c.User.user_name = name;
                c.User.pwd = c.S("password");
                TakeCallInfo(c, c.User);
                return Ok();
            });

            // orgUserUuid is merged into srcUserUuid and removed; the caller must be one of them.
            On("POST", "/baseLogin/mergeAccount", Auth.User, c =>
            {
                var gone = st.UserBy(c.S("orgUserUuid"));
                var keep = st.UserBy(c.S("srcUserUuid"));
                if (gone == null || keep == null || gone == keep) return Fail(0, "合并的账号不存在");
                if (c.User != gone && c.User != keep) return Fail(-9, "无权合并该账号");
                keep.user_phone ??= gone.user_phone;
                if (Empty(keep.user_name)) { keep.user_name = gone.user_name; keep.pwd = gone.pwd; }
                keep.apple_id ??= gone.apple_id;
                keep.union_id ??= gone.union_id;
                keep.app_openid ??= gone.app_openid;
                keep.nick_name ??= gone.nick_name;
                keep.user_logo ??= gone.user_logo;
                keep.user_gender ??= gone.user_gender;
                keep.user_birth ??= gone.user_birth;
                keep.user_location ??= gone.user_location;
                keep.height ??= gone.height;
                keep.weight ??= gone.weight;
                keep.channel_code ??= gone.channel_code;
                keep.valid_date = Math.Max(keep.valid_date ?? 0, gone.valid_date ?? 0) is long v && v > 0 ? v : (long?)null;
                keep.free_used |= gone.free_used;
                foreach (var d in st.devices.Where(d => d.owner == gone.uuid)) d.owner = keep.uuid;
                foreach (var x in st.uses.Where(x => x.uuid == gone.uuid)) x.uuid = keep.uuid;
                foreach (var x in st.reports.Where(x => x.uuid == gone.uuid)) x.uuid = keep.uuid;
                foreach (var x in st.coupons.Where(x => x.userUuid == gone.uuid)) x.userUuid = keep.uuid;
                foreach (var x in st.orders.Where(x => x.uuid == gone.uuid)) x.uuid = keep.uuid;
                foreach (var x in st.monitor.Where(x => x.uuid == gone.uuid)) x.uuid = keep.uuid;
                foreach (var mac in st.wifiMacs.Where(m => m.Value == gone.uuid).Select(m => m.Key).ToList()) st.wifiMacs[mac] = keep.uuid;
                RemoveUser(gone);
                return Ok(new { user = Reply(keep) });
            });

            // Closes the signed-in account, proven by phone+SMS code or by user name+password.
            On("GET,POST", "/baseLogin/closeUserAccount", Auth.User, c =>
            {
                var u = c.User;
                if (!Empty(c.S("mobilePhone")))
                {
                    if (c.S("mobilePhone") != u.user_phone) return Fail(-4, "手机号与当前账号不符");
                    if (!st.TakeVCode(u.user_phone, c.S("vcode"))) return Fail(0, "验证码错误或已过期");
                }
                else if (Empty(c.S("userName")) || c.S("userName") != u.user_name || c.S("password") != u.pwd)
                    return Fail(-4, "用户名或密码错误");
                RemoveUser(u);
                return Ok();
            });

            On("GET,POST", "/baseLogin/getSyncUserInfo", Auth.User, c => Ok(new { user = Reply(c.User) }));
        }

        #endregion

        #region Channel

        static object ChannelReply(Channel ch) => new
        {
            ch.channelId, ch.channelCode, ch.channelName, ch.channelUrl, ch.enableWechat, ch.enablePhone, ch.enablePwd, ch.enableReg,
        };

        static void MapChannel()
        {
            // By channelCode; else the channel listing devCode; with neither, this server's own (the first).
            On("GET", "/channel/getChannelInfo", Auth.None, c =>
            {
                var code = c.S("channelCode");
                var dev = c.S("devCode");
                var ch = !Empty(code) ? st.ChannelBy(code)
                    : !Empty(dev) ? st.seed.channels.FirstOrDefault(x => x.devCodes.Contains(dev))
                    : st.seed.channels.FirstOrDefault();
                return ch == null ? Fail(0, Empty(code) ? "设备码无效" : "单位代码无效") : Ok(ChannelReply(ch));
            });

            On("GET", "/channel/getUserChannelInfo", Auth.User, c =>
                st.ChannelBy(c.User.channel_code) is Channel ch ? Ok(ChannelReply(ch)) : Fail(0, "用户未加入单位"));
        }

        #endregion

        #region Devices and reports

        /// <summary>The newest firmware entry of the type above the device's version, or null.</summary>
        static object Firmware(Call c, int type, string version, string deviceId)
        {
            var e = st.LatestUpdate(type, null);
            if (e == null || State.CompareVersion(e.version, version) <= 0) return null;
            return new
            {
                e.id, device_code = deviceId, tenant_type = e.tenantType, update_type = 1, e.memo, e.date, e.enabled, e.version, url = Link(c, e.url),
                is_force = e.is_force != 0,
            };
        }

        static Device Owned(Call c, string kind, string id) =>
            st.devices.FirstOrDefault(d => d.kind == kind && d.id == id && d.owner == c.User.uuid);

        static IResult Bind(Call c, string kind, int firmwareType, string id, string mac, string cpu)
        {
            if (Empty(id)) return Fail(0, "设备编号不能为空");
            var d = st.devices.FirstOrDefault(x => x.kind == kind && x.id == id);
            if (d == null) st.devices.Add(d = new Device { kind = kind, id = id });
            d.owner = c.User.uuid;
            d.mac = mac ?? d.mac;
            d.cpu = cpu ?? d.cpu;
            d.version = c.S("version") ?? d.version;
            return Ok(new { d.coupon_used, update = Firmware(c, firmwareType, d.version, id) });
        }

        static IResult StartUse(Call c, string kind, string id, string start, int minutes)
        {
            if (Owned(c, kind, id) == null) return Fail(0, "设备未绑定到当前账号");
            foreach (var open in st.uses.Where(x => x.kind == kind && x.device == id && x.stopped == null)) open.stopped = DateTime.Now;
            st.uses.Add(new DeviceUse { kind = kind, device = id, uuid = c.User.uuid, start = start, minutes = minutes, started = DateTime.Now });
            return Ok();
        }

        static IResult StopUse(Call c, string kind, string id)
        {
            var open = st.uses.LastOrDefault(x => x.kind == kind && x.device == id && x.uuid == c.User.uuid && x.stopped == null);
            if (open == null) return Fail(0, "设备未在使用");
            open.stopped = DateTime.Now;
            return Ok();
        }

        /// <summary>Stores a report (JSON body); one sent again with its ReportId replaces the stored one.</summary>
        static IResult SubmitReport(Call c, string kind)
        {
            if (c.Body.ValueKind != JsonValueKind.Object) return Fail(0, "报告数据为空");
            long.TryParse(c.S("ReportId", "reportId"), out long rid);
            var r = st.reports.FirstOrDefault(x => rid > 0 && x.id == rid && x.kind == kind && x.uuid == c.User.uuid);
            if (r == null) st.reports.Add(r = new Report { id = st.NewId(), kind = kind, uuid = c.User.uuid });
            r.data = c.Body;
            r.received = DateTime.Now;
            return Ok(new { report_id = r.id });
        }

        static IResult SubmitFiles(Call c, string kind)
        {
            long.TryParse(c.S("reportId"), out long rid);
            var r = st.reports.FirstOrDefault(x => x.id == rid && x.kind == kind && x.uuid == c.User.uuid);
            if (r == null) return Fail(0, "报告不存在");
            foreach (var f in c.Files ?? (IEnumerable<IFormFile>)Array.Empty<IFormFile>())
                r.files.Add($"{f.Name}:{f.FileName}:{f.Length}");
            return Ok();
        }

        static void MapDevices()
        {
            On("POST", "/mattress/checkAndBindMattress", Auth.User, c =>
                Bind(c, "mattress", 5, c.S("mattressId"), c.S("macAddress"), c.S("mattressCpu")));
            On("POST", "/bracelet/checkAndBindBracelet", Auth.User, c =>
                Bind(c, "bracelet", 7, c.S("braceletId", "bracelet_id"), c.S("macAddress", "mac_address"), c.S("braceletCpu", "bracelet_cpu")));
            On("GET", "/mattress/checkMattressDevice", Auth.None, c => Ok(new { update = Firmware(c, 5, c.S("version"), c.S("mattressId")) }));
            On("GET", "/bracelet/checkBraceletDevice", Auth.None, c => Ok(new { update = Firmware(c, 7, c.S("version"), c.S("braceletId")) }));

            On("POST", "/mattress/updateMattressDevice", Auth.None, c =>
            {
                var d = st.devices.FirstOrDefault(x => x.kind == "mattress" && x.id == c.S("mattressId"));
                if (d == null) return Fail(0, "设备不存在");
                d.version = c.S("version");
                return Ok();
            });

            // The coupon bundled with a mattress: once per mattress, adds deviceCouponDays to the user.
            On("POST", "/mattress/useMattressCoupon", Auth.User, c =>
            {
                var d = Owned(c, "mattress", c.S("mattressId"));
                if (d == null) return Fail(0, "设备未绑定到当前账号");
                if (d.coupon_used) return Fail(0, "该设备的优惠券已使用");
                d.coupon_used = true;
                st.Extend(c.User, st.seed.deviceCouponDays);
                var now = DateTimeOffset.Now.ToUnixTimeMilliseconds();
                st.coupons.Add(new Coupon
                {
                    id = st.NewId(), couponType = 2, couponCode = "M" + d.id, freeDays = st.seed.deviceCouponDays, userUuid = c.User.uuid,
                    userPhone = c.User.user_phone, isUsed = true, validDate = now, createDate = now, updateDate = now,
                });
                return Ok();
            });

            On("POST", "/mattress/startUseMattress", Auth.User, c => StartUse(c, "mattress", c.S("mattressId"), null, 0));
            On("POST", "/mattress/stopUseMattress", Auth.User, c => StopUse(c, "mattress", c.S("mattressId")));
            foreach (var area in new[] { "bracelet", "braceletData" })
            {
                On("POST", $"/{area}/startUseBracelet", Auth.User, c =>
                    StartUse(c, "bracelet", c.S("braceletId"), c.S("startTimeStr"), c.I("useMinute") ?? 0));
                On("POST", $"/{area}/stopUseBracelet", Auth.User, c => StopUse(c, "bracelet", c.S("braceletId")));
            }

            On("POST", "/mattress/submitMattressData", Auth.User, c => SubmitReport(c, "mattress"));
            On("POST", "/mattress/submitMattressFile", Auth.User, c => SubmitFiles(c, "mattress"));
            On("POST", "/bracelet/submitBraceletData", Auth.User, c => SubmitReport(c, "bracelet"));
            On("POST", "/bracelet/submitBraceletFile", Auth.User, c => SubmitFiles(c, "bracelet"));

            // Stores the record; duration is the whole minutes since start_time_str.
            On("POST", "/bracelet/submitMonitorData", Auth.User, c =>
            {
                if (!DateTime.TryParseExact(c.S("start_time_str"), "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out var start))
                    return Fail(0, "开始时间格式错误");
                st.monitor.Add(new MonitorRecord
                {
                    uuid = c.User.uuid, bracelet = c.S("bracelet_id"), start = c.S("start_time_str"), received = DateTime.Now,
                    fields = c.P.ToDictionary(p => p.Key, p => p.Value),
                });
                return Ok(new { duration = Math.Max(0, (int)(DateTime.Now - start).TotalMinutes) });
            });

            On("POST", "/bracelet/getBraceletEmotion", Auth.None, c =>
                st.seed.emotions.TryGetValue(c.S("type") ?? "", out var list) ? Ok(new { type = c.I("type"), list }) : Fail(0, "没有该类型的情绪数据"));
        }

        #endregion

        #region Wi-Fi device data

        static string Mac(JsonElement e) => e.TryGetProperty("wifi_mac", out var v) ? v.GetString() : null;
        static int Kind(JsonElement e) => e.TryGetProperty("type", out var v) && v.TryGetInt32(out int k) ? k : 0;
        static long Time(JsonElement e) => e.TryGetProperty("data_time", out var v) && v.TryGetInt64(out long t) ? t : 0;
        static string Day(long ms) => DateTimeOffset.FromUnixTimeMilliseconds(ms).LocalDateTime.ToString("yyyy-MM-dd");

        /// <summary>Milliseconds as sent, or a date text read as local time.</summary>
        static long? Ms(string s) => long.TryParse(s, out long v) ? v
            : DateTime.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.AssumeLocal, out var d) ? new DateTimeOffset(d).ToUnixTimeMilliseconds() : (long?)null;

        static IResult Diagnosis(Call c, int kind)
        {
            var mac = c.S("wifiMac");
            if (Empty(mac) || !st.wifiMacs.TryGetValue(mac, out var owner) || owner != c.User.uuid) return Fail(-9, "设备未绑定到当前账号");
            long from = Ms(c.S("startTime")) ?? long.MinValue, to = Ms(c.S("endTime")) ?? long.MaxValue;
            return Ok(new { list = st.seed.wifiData.Where(e => Mac(e) == mac && Kind(e) == kind && Time(e) >= from && Time(e) <= to).OrderBy(Time) });
        }

        static void MapWifi()
        {
            On("GET", "/wifiPersonal/bindWifiMac", Auth.User, c =>
            {
                if (Empty(c.S("wifiMac"))) return Fail(0, "设备地址不能为空");
                st.wifiMacs[c.S("wifiMac")] = c.User.uuid;
                return Ok();
            });

            // One period per device and day of the data held for the user's bound devices.
            On("GET", "/wifiPersonal/checkNeedCalcSleepData", Auth.User, c => Ok(new
            {
                list = st.seed.wifiData
                    .Where(e => Mac(e) != null && st.wifiMacs.TryGetValue(Mac(e), out var o) && o == c.User.uuid)
                    .GroupBy(e => (mac: Mac(e), kind: Kind(e), day: Day(Time(e))))
                    .OrderBy(g => g.Key.day)
                    .Select(g => new { start_time = g.Min(Time), end_time = g.Max(Time), g.Key.day, type = g.Key.kind, wifi_mac = g.Key.mac }),
            }));

            On("GET", "/wifiPersonal/getMatDiagnosisData", Auth.User, c => Diagnosis(c, 1));
            On("GET", "/wifiPersonal/getBraDiagnosisData", Auth.User, c => Diagnosis(c, 2));
            On("GET", "/wifiPersonal/getBraDiagnosisSleepData", Auth.User, c => Ok(new
            {
                list = st.seed.wifiData
                    .Where(e => Kind(e) == 2 && Mac(e) != null && st.wifiMacs.TryGetValue(Mac(e), out var o) && o == c.User.uuid && Day(Time(e)) == c.S("selectDay"))
                    .OrderBy(Time),
            }));
        }

        #endregion

        #region Services, coupons, payment

        static bool Mine(Coupon k, User u) =>
            k.userUuid == u.uuid || (Empty(k.userUuid) && !Empty(k.userPhone) && k.userPhone == u.user_phone);

        static string Md5(string s) => Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(s)));

        static void MapService()
        {
            On("GET", "/hcService/getHcServiceList", Auth.None, c => Ok(new { priceList = st.seed.services }));
            On("GET", "/hcService/getUserinfo", Auth.User, c => Ok(new { eUser = new { valid_date = ValidDateText(c.User) } }));

            // isUsed=1 lists used coupons, else unused ones; overdue=1 lists expired ones, else valid ones.
            On("POST", "/coupon/getCoupons", Auth.User, c =>
            {
                var now = DateTimeOffset.Now.ToUnixTimeMilliseconds();
                bool used = c.B("isUsed"), overdue = c.B("overdue");
                IEnumerable<Coupon> list = st.coupons
                    .Where(k => Mine(k, c.User) && k.isUsed == used && (k.validDate < now) == overdue)
                    .OrderBy(k => k.validDate);
                if (c.I("page") is int page && page > 0 && c.I("pageSize") is int size && size > 0)
                    list = list.Skip((page - 1) * size).Take(size);
                return Ok(new { coupons = list });
            });

            // An exchange coupon (couponType 2) adds its freeDays to the user.
            On("POST", "/coupon/useCoupon", Auth.User, c =>
            {
                var k = st.coupons.FirstOrDefault(x => x.couponCode == c.S("couponCode") && Mine(x, c.User));
                if (k == null) return Fail(0, "优惠券码无效");
                if (k.isUsed) return Fail(0, "优惠券已使用");
                if (k.validDate < DateTimeOffset.Now.ToUnixTimeMilliseconds()) return Fail(0, "优惠券已过期");
                k.isUsed = true;
                k.userUuid = c.User.uuid;
                k.updateDate = DateTimeOffset.Now.ToUnixTimeMilliseconds();
                if (k.couponType == 2) st.Extend(c.User, k.freeDays);
                return Ok();
            });

            // A price plan (serviceId) or a test (table_code, test_id) order; it is never paid.
            On("GET", "/payment/hcWxPayOrder", Auth.UserAnyUuid, c =>
            {
                var sid = c.I("serviceId");
                JsonElement? service = sid == null ? null : st.seed.services.Select(s => (JsonElement?)s).FirstOrDefault(s =>
                    s.Value.TryGetProperty("id", out var id) && id.TryGetInt32(out int n) && n == sid);
                if (sid != null && service == null) return Fail(0, "服务项目不存在");
                if (sid == null && Empty(c.S("table_code"))) return Fail(0, "缺少订单项目");
                // Unlike a real WeChat Pay merchant server, which gets prepay_id from WeChat's
                // unified order, this stub makes the prepayid up locally. WeChat itself knows no
                // such prepayment, even though paySign below is built in the form WeChat's app
                // payment expects.
                var order = new Order
                {
                    out_trade_no = DateTime.Now.ToString("yyyyMMddHHmmss") + st.NewId().ToString("D6"), uuid = c.User.uuid,
                    appOpenId = c.S("appOpenId"), serviceId = sid, tableCode = c.S("table_code"), testId = c.I("test_id"),
                    orderType = c.I("orderType") ?? 0, created = DateTime.Now, prepayid = "wx" + Convert.ToHexString(RandomNumberGenerator.GetBytes(14)).ToLowerInvariant(),
                    fee = service != null && service.Value.TryGetProperty("fee", out var fee) && fee.TryGetDouble(out double f) ? f : 0,
                };
                st.orders.Add(order);
                var pay = st.seed.pay;
                var nonce = Convert.ToHexString(RandomNumberGenerator.GetBytes(16));
                var ts = DateTimeOffset.Now.ToUnixTimeSeconds().ToString();
                var sign = Md5($"appid={pay.appId}&noncestr={nonce}&package=Sign=WXPay&partnerid={pay.partnerId}&prepayid={order.prepayid}&timestamp={ts}&key={pay.key}");
                return Ok(new
                {
                    partnerid = pay.partnerId, appId = pay.appId, timeStamp = ts, signType = "MD5", package = "Sign=WXPay",
                    nonceStr = nonce, paySign = sign, prepayid = order.prepayid, order.out_trade_no,
                });
            });

            On("GET", "/payment/orderQuery", Auth.UserAnyUuid, c =>
            {
                var o = st.orders.FirstOrDefault(x => x.out_trade_no == c.S("out_trade_no") && x.uuid == c.User.uuid);
                if (o == null)
                    return Ok(new { return_code = "SUCCESS", return_msg = "OK", result_code = "FAIL", err_code = "ORDERNOTEXIST", err_code_des = "此交易订单号不存在", out_trade_no = c.S("out_trade_no") });
                return Ok(new { return_code = "SUCCESS", return_msg = "OK", result_code = "SUCCESS", o.out_trade_no, trade_state = "NOTPAY", trade_state_desc = "订单未支付" });
            });
        }

        #endregion

        #region Content: updates, schemes, audio, banners

        static void MapContent()
        {
            On("GET", "/sysUpdate/getSysUpdateData", Auth.None, c => UpdateReply(c, st.LatestUpdate(c.I("updateType") ?? 0, c.S("channelCode"))));
            On("GET", "/update/findEvveVoAppUpdate", Auth.None, c => UpdateReply(c, st.LatestUpdate(4, null)));

            On("GET", "/scheme/getSleepScheme", Auth.None, c =>
                st.seed.schemes.TryGetValue(c.S("flag") ?? "", out var s) ? Ok(new { s.scheme, s.scheme_msg, s.time }) : Fail(0, "没有该模式的方案"));
            On("GET", "/scheme/getSleepAudio", Auth.None, c => Ok(new { list = st.seed.sleepAudio }));

            // Contents only when the held version is newer than the one sent.
            foreach (var path in new[] { "/audio/getAudioVersionVerify", "/api/evveVoAudioVersionVerify" })
                On("GET,POST", path, Auth.None, c =>
                {
                    var a = st.seed.audio;
                    if (a == null) return Fail(0, "没有音频配置");
                    return State.CompareVersion(a.version, c.S("version")) > 0
                        ? Ok(new { isNewest = 0, a.version, a.aiJson, a.audioJson, a.volumeJson })
                        : Ok(new { isNewest = 1, a.version });
                });

            // One download link per file name, in the order sent.
            On("GET,POST", "/oSSClient/getOSSClientUrlList", Auth.None, c =>
            {
                var names = c.Body.ValueKind == JsonValueKind.Object && c.Body.TryGetProperty("list", out var l) && l.ValueKind == JsonValueKind.Array
                    ? l.EnumerateArray().Select(x => x.GetString()).ToList() : new List<string>();
                var expires = DateTimeOffset.Now.AddHours(1).ToUnixTimeSeconds();
                var baseUrl = (st.seed.ossBaseUrl ?? Own(c) + "/oss").TrimEnd('/');
                return Ok(new { list = names.Select(n => $"{baseUrl}/{Uri.EscapeDataString(n ?? "")}?Expires={expires}") });
            });

            On("GET", "/activity/getActivity", Auth.None, c =>
                Ok(st.seed.activities.FirstOrDefault(a => a.activityId == c.S("activityId")) is Activity a ? new { a.url } : null));
            On("GET", "/banner/getAllBannerList", Auth.None, c => Ok(new { list = st.seed.banners }));

            On("POST", "/pushRecord/openPushRecord", Auth.None, c =>
            {
                if (Empty(c.S("resourceId"))) return Fail(0, "资源编号不能为空");
                st.pushOpens.Add(new PushOpen { resourceId = c.S("resourceId"), uuid = c.User?.uuid, time = DateTime.Now });
                return Ok();
            });
        }

        static IResult UpdateReply(Call c, UpdateEntry e) => Ok(new
        {
            success = e != null,
            update = e == null ? null : new { e.memo, e.enabled, e.version, url = Link(c, e.url), e.is_force },
        });

        /// <summary>The names in a JSON list's field (split at '|', as audio_name holds several); none when it is no list.</summary>
        static IEnumerable<string> Named(string json, string field)
        {
            try
            {
                return JsonDocument.Parse(json ?? "").RootElement.EnumerateArray()
                    .SelectMany(e => e.TryGetProperty(field, out var v) ? v.GetString().Split('|') : Array.Empty<string>()).ToList();
            }
            catch (Exception e) when (e is JsonException || e is InvalidOperationException)
            {
                return Array.Empty<string>();
            }
        }

        /// <summary>The file host: a name the seed holds answers a blank placeholder; any other is not found.</summary>
        static void MapFiles()
        {
            app.MapGet("/oss/{name}", (string name) =>
            {
                lock (st)
                {
                    var names = Named(st.seed.audio?.audioJson, "audio_name")
                        .Concat(st.seed.schemes.Values.SelectMany(s => Named(s.scheme, "FileNameWithExtension")));
                    var update = st.seed.updates.FirstOrDefault(u => Path.GetFileName(u.url) == name);
                    if (update == null && !names.Contains(name)) return Results.NotFound();
                    var bytes = new byte[PlaceholderBytes];
                    if (update != null) Encoding.UTF8.GetBytes(update.version ?? "").CopyTo(bytes, 0);
                    return Results.Bytes(bytes, "application/octet-stream");
                }
            });
        }

        #endregion
    }
}
