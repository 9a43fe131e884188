/*
 * Holds Chinese display names for UserLocation values in a city group and a village group, which
 * the static constructor copies into Address. GetAddress and GetAddressCode translate between a
 * code and its name.
 */
using System.Collections.Generic;

namespace SolsaTor.Core.User
{
	/// <summary> 地址帮助类
	/// 
	/// </summary>
	public static class AddressHelper
	{
		public static readonly Dictionary<UserLocation, string> Address = new Dictionary<UserLocation, string>();

		public static readonly Dictionary<UserLocation, string> AddressCity = new Dictionary<UserLocation, string>
		{
			{ UserLocation.BigCity, "大城市"},
			{ UserLocation.SmallCity, "中小城市"},
		};

		public static readonly Dictionary<UserLocation, string> AddressVillage = new Dictionary<UserLocation, string>
		{
			{ UserLocation.TypeAVillage, "一类农村"},
			{ UserLocation.TypeBVillage, "二类农村"},
			{ UserLocation.TypeCVillage, "三类农村"},
			{ UserLocation.TypeDVillage, "四类农村"},
		};

		/// <summary>
		/// Runs once before first use. Add throws if both groups share a key, so each location must
		/// appear in only one group.
		/// </summary>
		static AddressHelper()
		{
			foreach (var item in AddressCity)
				Address.Add(item.Key, item.Value);

			foreach (var item in AddressVillage)
				Address.Add(item.Key, item.Value);
		}

		/// <summary>
		/// Returns string.Empty for a location in neither group, such as UnknownCity.
		/// </summary>
		public static string GetAddress(UserLocation userLocation)
		{
			if (AddressCity.ContainsKey(userLocation))
				return AddressCity[userLocation];
			else if (AddressVillage.ContainsKey(userLocation))
				return AddressVillage[userLocation];
			else
				return string.Empty;
		}

		/// <summary>
		/// A linear scan over the values; for example, "大城市" gives BigCity, and any unmatched
		/// string gives UnknownCity.
		/// </summary>
		public static UserLocation GetAddressCode(string address)
		{
			if (AddressCity.ContainsValue(address))
			{
				foreach (var item in AddressCity)
				{
					if (item.Value == address)
						return item.Key;
				}
			}

			if (AddressVillage.ContainsValue(address))
			{
				foreach (var item in AddressVillage)
					if (item.Value == address)
						return item.Key;
			}

			return UserLocation.UnknownCity;
		}
	}
}
