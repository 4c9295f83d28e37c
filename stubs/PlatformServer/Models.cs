/*
 * The stand-in's state as read from data.json, plus the runtime records (rentals, orders).
 */
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace PlatformServer
{
    public class SeedData
    {
        public string ClientVersion;
        public string ClientTitle;
        public List<User> Users = new List<User>();
        public List<Project> Projects = new List<Project>();
        public List<PoolMobile> Mobiles = new List<PoolMobile>();
        public List<Notice> Notices = new List<Notice>();
        public List<JObject> PayMethods = new List<JObject>();
        public List<JObject> Questions = new List<JObject>();
    }

    public class User
    {
        public string UserName, Password, UserIntegral = "0", UserLevelName, UsePlatMobile = "0", Agent;
        public string Qq, Email, AlipayAccount, AlipayName, SafeAnswer;
        public decimal UserCoin, UserTotalRecharge, UserTotalCommission, UserCommission;
        public int MaxMobileCount, ApiStatus, SafeQuestionId;
        public bool Disabled;
        public List<int> Favourites = new List<int>();
        public List<JObject> Exclusives = new List<JObject>();
        // Newest first.
        public List<Record> Transactions = new List<Record>();
        public List<Record> Recharges = new List<Record>();
    }

    public class Project
    {
        public int ProjectId, ProjectType, ProjectStatus = 1;
        public string ProjectName, ProjectPrice, Remark, Website, Owner;
    }

    public class PoolMobile
    {
        public string Mobile, Isp, Province, City;
        public bool Virtual;
    }

    public class Notice
    {
        public string Type, Title;
        public string[] Lines;
    }

    public class Record
    {
        public string CoinRemark, Coin, AddTime;
    }

    public class Rental
    {
        public User User;
        public int ProjectId, Number;
        public string Mobile, Sms;
        public bool Charged;
    }

    public class Order
    {
        public User User;
        public string OrderNumber, PayNumber;
        public decimal Amount;
        public bool Paid;
    }
}
