// Stands in for the vendor's REST backend: its data store. Holds what the app sends (users,
// login sessions, devices and their use sessions, reports, coupons, orders, SMS codes) in memory,
// optionally saved to a JSON file, plus the seed data read at start (channels, price list, update
// entries and the other content the backend hands out).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Backend
{
    public class User
    {
        public string uuid, nick_name, user_name, pwd, user_logo, user_phone, user_location, height, weight;
        public int? user_gender;
        public long? user_birth, valid_date;
        public long create_date;
        public string channel_code, apple_id, union_id, app_openid, dev_code, qrcode;
        public string phone_sys, phone_version, phone_brand, phone_model;
        public bool free_used;
    }

    public class Session { public string id, uuid; public bool kicked; }

    public class VCode { public string phone, code; public DateTime expires; }

    public class Device
    {
        public string kind, id, mac, cpu, version, owner;
        public bool coupon_used;
    }

    public class DeviceUse
    {
        public string kind, device, uuid, start;
        public int minutes;
        public DateTime started;
        public DateTime? stopped;
    }

    public class Report
    {
        public long id;
        public string kind, uuid;
        public DateTime received;
        public JsonElement data;
        public List<string> files = new List<string>();
    }

    public class Coupon
    {
        public long id;
        public int couponType, freeDays, permissionType;
        public string couponCode, userPhone, userUuid, channelId, memo, activityId;
        public double valueFee;
        public long validDate, createDate, updateDate;
        public bool isUsed;
    }

    public class Order
    {
        public string out_trade_no, uuid, appOpenId, tableCode, prepayid;
        public int? serviceId, testId;
        public int orderType;
        public double fee;
        public DateTime created;
    }

    public class MonitorRecord
    {
        public string uuid, bracelet, start;
        public DateTime received;
        public Dictionary<string, string> fields;
    }

    public class PushOpen { public string resourceId, uuid; public DateTime time; }

    public class Channel
    {
        public string channelId, channelCode, channelName, channelUrl;
        public bool enableWechat, enablePhone, enablePwd, enableReg;
        public List<string> devCodes = new List<string>();
    }

    public class UpdateEntry
    {
        public int id, updateType, is_force;
        public string channelCode, version, url, memo, tenantType;
        public bool enabled = true;
        public long date;
    }

    public class Scheme { public string scheme; public List<string> scheme_msg; public int time; }

    public class AudioEntry { public string version, aiJson, audioJson, volumeJson; }

    public class Activity { public string activityId, url; }

    public class PayInfo { public string appId = "", partnerId = "", key = ""; }

    /// <summary>The seed file; every section is optional.</summary>
    public class Seed
    {
        public List<Channel> channels = new List<Channel>();
        public List<JsonElement> services = new List<JsonElement>();
        public List<UpdateEntry> updates = new List<UpdateEntry>();
        public List<Coupon> coupons = new List<Coupon>();
        public Dictionary<string, Scheme> schemes = new Dictionary<string, Scheme>();
        public string sleepAudio;
        public AudioEntry audio;
        public List<Activity> activities = new List<Activity>();
        public List<JsonElement> banners = new List<JsonElement>();
        public Dictionary<string, string> emotions = new Dictionary<string, string>();
        public List<JsonElement> wifiData = new List<JsonElement>();
        public int freeTrialDays = 7, deviceCouponDays = 30, vcodeMinutes = 5;
        public string ossBaseUrl;
        public PayInfo pay = new PayInfo();
    }

    public class State
    {
        public static readonly JsonSerializerOptions Json = new JsonSerializerOptions
        {
            IncludeFields = true,
            Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping,
            PropertyNamingPolicy = null,
            PropertyNameCaseInsensitive = true,
            ReadCommentHandling = JsonCommentHandling.Skip,
            AllowTrailingCommas = true,
            DefaultIgnoreCondition = JsonIgnoreCondition.Never,
        };

        [JsonIgnore] public Seed seed = new Seed();
        [JsonIgnore] public string path;

        public List<User> users = new List<User>();
        public List<Session> sessions = new List<Session>();
        public List<VCode> vcodes = new List<VCode>();
        public List<Device> devices = new List<Device>();
        public List<DeviceUse> uses = new List<DeviceUse>();
        public List<Report> reports = new List<Report>();
        public List<Coupon> coupons = new List<Coupon>();
        public List<Order> orders = new List<Order>();
        public List<MonitorRecord> monitor = new List<MonitorRecord>();
        public Dictionary<string, string> wifiMacs = new Dictionary<string, string>();
        public Dictionary<string, string> devAuth = new Dictionary<string, string>();
        public List<PushOpen> pushOpens = new List<PushOpen>();
        public long nextId = 1;

        /// <summary>
        /// Loads the seed and, when a state file is named and exists, the saved state; coupons of
        /// the seed are added unless a coupon with the same code is already held.
        /// </summary>
        public static State Load(string seedPath, string statePath)
        {
            var state = statePath != null && File.Exists(statePath)
                ? JsonSerializer.Deserialize<State>(File.ReadAllText(statePath), Json)
                : new State();
            state.path = statePath;
            state.seed = JsonSerializer.Deserialize<Seed>(File.ReadAllText(seedPath), Json);
            var now = DateTimeOffset.Now.ToUnixTimeMilliseconds();
            foreach (var c in state.seed.coupons.Where(c => !state.coupons.Any(h => h.couponCode == c.couponCode)))
            {
                // A seed coupon without a date stays valid for a year from the start.
                c.id = state.NewId();
                c.createDate = c.updateDate = now;
                if (c.validDate == 0) c.validDate = now + 365 * 86400000L;
                state.coupons.Add(c);
            }
            return state;
        }

        public long NewId() => nextId++;

        public void Save()
        {
            if (path != null)
                File.WriteAllText(path, JsonSerializer.Serialize(this, Json));
        }

        public User UserBy(string uuid) => string.IsNullOrEmpty(uuid) ? null : users.FirstOrDefault(u => u.uuid == uuid);

        public Channel ChannelBy(string code) => string.IsNullOrEmpty(code) ? null : seed.channels.FirstOrDefault(c => c.channelCode == code);

        /// <summary>Checks and consumes the SMS code last issued to the phone.</summary>
        public bool TakeVCode(string phone, string code)
        {
            var v = vcodes.FirstOrDefault(x => x.phone == phone);
            if (v == null || string.IsNullOrEmpty(code) || v.code != code || v.expires < DateTime.Now)
                return false;
            vcodes.Remove(v);
            return true;
        }

        /// <summary>Extends the user's paid-up date by days, counted from today when it has run out.</summary>
        public void Extend(User u, int days)
        {
            var now = DateTimeOffset.Now.ToUnixTimeMilliseconds();
            u.valid_date = Math.Max(u.valid_date ?? 0, now) + days * 86400000L;
        }

        /// <summary>The newest enabled entry of a type, an entry for the channel before a general one.</summary>
        public UpdateEntry LatestUpdate(int type, string channelCode)
        {
            var list = seed.updates.Where(e => e.enabled && e.updateType == type).ToList();
            var mine = list.Where(e => !string.IsNullOrEmpty(channelCode) && e.channelCode == channelCode).ToList();
            if (mine.Count == 0) mine = list.Where(e => string.IsNullOrEmpty(e.channelCode)).ToList();
            return mine.OrderByDescending(e => e.version, Comparer<string>.Create(CompareVersion)).FirstOrDefault();
        }

        /// <summary>Compares dotted versions number by number ("1.10" is after "1.9").</summary>
        public static int CompareVersion(string a, string b)
        {
            var x = (a ?? "").Split('.');
            var y = (b ?? "").Split('.');
            for (int i = 0; i < Math.Max(x.Length, y.Length); i++)
            {
                var p = i < x.Length ? x[i] : "0";
                var q = i < y.Length ? y[i] : "0";
                int c = int.TryParse(p, out int m) && int.TryParse(q, out int n) ? m.CompareTo(n) : string.CompareOrdinal(p, q);
                if (c != 0) return c;
            }
            return 0;
        }
    }
}
